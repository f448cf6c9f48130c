/*
 * Keeps caller notes in the tel_caller table, each tied to a call by tel_key and to a site by
 * site_number, using SQLiteHelper.Instance. insert returns the new caller_key, update rewrites
 * only the text fields, and find and list turn rows back into TelCaller objects, parsing the key
 * columns with int.Parse. list also reads the site title through a join, which find does not.
 */
using BreadDesktop.Utils;
using System.Collections.Generic;
using System.Data.SQLite;
using System.Linq;

namespace BreadDesktop.Data.Tel
{
    public class TelCallerDao
    {
        private SQLiteHelper sqlLite;

        public TelCallerDao()
        {
            this.sqlLite = SQLiteHelper.Instance;
        }

        /// <summary>
        /// SiteTitle and CallerKey are not stored; the returned row id becomes CallerKey, which
        /// JSCallbacks.telCallerName sets on the object after inserting.
        /// </summary>
        public int insert(TelCaller telCaller)
        {
            string query = @"
                    insert into tel_caller
                    (tel_key, site_number, caller_name, staff_name, staff_extension, url) 
                    values
                    (@tel_key, @site_number, @caller_name, @staff_name, @staff_extension, @url) 
                ";

            // Integer keys are sent as text, like every other parameter in this map.
            Dictionary<string, string> param = new Dictionary<string, string>()
            {
                { "@tel_key", telCaller.TelKey.ToString() },
                { "@site_number", telCaller.SiteNumber.ToString() },
                { "@caller_name", telCaller.CallerName },
                { "@staff_name", telCaller.StaffName },
                { "@staff_extension", telCaller.StaffExtension },
                { "@url", telCaller.Url },
            };

            return sqlLite.execLastInsertRowid(query, param);
        }

        /// <summary>
        /// tel_key and site_number stay unchanged; only the caller name, staff and url columns are
        /// replaced.
        /// </summary>
        public void update(int callerKey, string callerName, string staffName, string staffExtension, string url)
        {
            string query = @"
                    update tel_caller
                       set caller_name = @caller_name,
                           staff_name = @staff_name,
                           staff_extension = @staff_extension,
                           url = @url

                     where caller_key = @caller_key
                ";

            Dictionary<string, string> param = new Dictionary<string, string>()
            {
                { "@caller_name", callerName },
                { "@staff_name", staffName },
                { "@staff_extension", staffExtension },
                { "@url", url },
                { "@caller_key", callerKey.ToString() }
            };

            sqlLite.exec(query, param);
        }

        /// <summary>
        /// Removes the note with this caller_key only.
        /// </summary>
        public void delete(int callerKey)
        {
            string query = @"
                delete 
                  from tel_caller 
                 where caller_key = @caller_key
            ";

            Dictionary<string, string> param = new Dictionary<string, string>()
            {
                { "@caller_key", callerKey.ToString() }
            };

            sqlLite.exec(query, param);
        }

        /// <summary>
        /// Returns the first matching row, or null when caller_key is unknown; SiteTitle is left
        /// unset because this query has no site join.
        /// </summary>
        public TelCaller find(int callerKey)
        {
            string query = @"
                select caller_key, 
                       tel_key, 
                       site_number, 
                       caller_name, 
                       staff_name, 
                       staff_extension, 
                       url

                  from tel_caller 

                 where caller_key = @caller_key

              order by caller_number asc
            ";

            Dictionary<string, string> param = new Dictionary<string, string>();
            param.Add("@caller_key", callerKey.ToString());

            List<Dictionary<string, string>> result = sqlLite.query(query, param);
            if (result.Count > 0)
            {
                TelCaller telCaller = new TelCaller()
                {
                    CallerKey = int.Parse(result[0]["caller_key"]),
                    TelKey = int.Parse(result[0]["tel_key"]),
                    SiteNumber = int.Parse(result[0]["site_number"]),
                    CallerName = result[0]["caller_name"],
                    StaffName = result[0]["staff_name"],
                    StaffExtension = result[0]["staff_extension"],
                    Url = result[0]["url"]
                };

                return telCaller;
            }

            return null;
        }

        /// <summary>
        /// Returns every note for one call, in no set order because the query has no order by, and
        /// an empty list when the call has none.
        /// </summary>
        public List<TelCaller> list(int telKey)
        {
            // The left join keeps notes whose site_number matches no site row, leaving site_title
            // without a value for them.
            string query = @"
                select tel_caller.caller_key, 
                       tel_caller.tel_key, 
                       tel_caller.site_number,
                       site.title site_title, 
                       tel_caller.caller_name, 
                       tel_caller.staff_name, 
                       tel_caller.staff_extension, 
                       tel_caller.url

                  from tel_caller

             left join site
                    on site.site_number = tel_caller.site_number

                 where tel_caller.tel_key = @tel_key
            ";

            Dictionary<string, string> param = new Dictionary<string, string>()
            {
                { "@tel_key", telKey.ToString() }
            };

            List<Dictionary<string, string>> result = sqlLite.query(query, param);
            List<TelCaller> resultList = new List<TelCaller>();
            foreach (Dictionary<string, string> map in result)
            {
                TelCaller telCaller = new TelCaller();
                telCaller.CallerKey = int.Parse(map["caller_key"]);
                telCaller.TelKey = int.Parse(map["tel_key"]);
                // site_number must hold a number, even for notes without a matching site.
                telCaller.SiteNumber = int.Parse(map["site_number"]);
                telCaller.SiteTitle = map["site_title"];
                telCaller.CallerName = map["caller_name"];
                telCaller.StaffName = map["staff_name"];
                telCaller.StaffExtension = map["staff_extension"];
                telCaller.Url = map["url"];

                resultList.Add(telCaller);
            }

            return resultList;
        }
    }
}
