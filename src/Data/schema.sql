create table if not exists config (
    key text primary key,
    value text
);

create table if not exists site (
    site_number integer primary key autoincrement,
    title text,
    domain text,
    is_auto_login text,
    id text,
    password text,
    order_value integer
);

create table if not exists tel (
    tel_key integer primary key autoincrement,
    tel_idx text,
    division text,
    tel_number text,
    tel_extension text,
    caller_number text,
    is_success text,
    register_date text,
    tel_start_date text,
    tel_end_date text
);

create table if not exists tel_caller (
    caller_key integer primary key autoincrement,
    tel_key integer,
    site_number integer,
    caller_name text,
    staff_name text,
    staff_extension text,
    url text
);
