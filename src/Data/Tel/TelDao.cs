/*
 * Records calls in the tel table through SQLiteHelper.Instance and reads them back as Tel objects.
 * A call is inserted with is_success N and a register time, updateStartDate later marks it Y with
 * a start time, and updateEndDate stamps the end time. Times are written as yyyy-MM-dd HH:mm:ss
 * text, which compares in time order, so list can filter a date range with plain string
 * comparisons. list also joins a per-call summary of tel_caller notes and can filter by keyword
 * and success flag.
 */
using BreadDesktop.Utils;
using System;
using System.Collections.Generic;
using System.Data.SQLite;
using System.Linq;

namespace BreadDesktop.Data.Tel
{
    public class TelDao
    {
        private SQLiteHelper sqlLite;

        public TelDao()
        {
            this.sqlLite = SQLiteHelper.Instance;
        }

        /// <summary>
        /// is_success starts as N and both call times as null; register_date is the current local
        /// time. Returns the new row id, which is used as tel_key.
        /// </summary>
        public int insert(Tel tel)
        {
            string query = @"
                    insert into tel
                    (tel_idx, division, tel_number, tel_extension, caller_number, is_success, register_date, tel_start_date, tel_end_date) 
                    values
                    (@tel_idx, @division, @tel_number, @tel_extension, @caller_number, @is_success, @register_date, @tel_start_date, @tel_end_date) 
                ";

            Dictionary<string, string> param = new Dictionary<string, string>()
            {
                { "@tel_idx", tel.TelIdx },
                { "@division", tel.Division },
                { "@tel_number", tel.TelNumber },
                { "@tel_extension", tel.TelExtension },
                { "@caller_number", tel.CallerNumber},
                { "@is_success", "N" },
                { "@register_date", DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss") },
                { "@tel_start_date", null },
                { "@tel_end_date", null },
            };

            return sqlLite.execLastInsertRowid(query, param);
        }

        /// <summary>
        /// is_success becomes Y only here, so a call never passed to this method keeps N.
        /// </summary>
        public void updateStartDate(int telKey)
        {
            string query = @"
                    update tel
                       set is_success = @is_success,
                           tel_start_date = @tel_start_date

                     where tel_key = @tel_key
                ";

            Dictionary<string, string> param = new Dictionary<string, string>()
            {
                { "@is_success", "Y" },
                { "@tel_start_date", DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss") },
                { "@tel_key", telKey.ToString() }
            };

            sqlLite.exec(query, param);
        }

        /// <summary>
        /// Sets only the end time; it leaves is_success and the start time untouched.
        /// </summary>
        public void updateEndDate(int telKey)
        {
            string query = @"
                    update tel
                       set tel_end_date = @tel_end_date

                     where tel_key = @tel_key
                ";

            Dictionary<string, string> param = new Dictionary<string, string>()
            {
                { "@tel_end_date", DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss") },
                { "@tel_key", telKey.ToString() }
            };

            sqlLite.exec(query, param);
        }

        public void delete(int telKey)
        {
            string query = @"
                delete 
                  from tel 
                 where tel_key = @tel_key
            ";

            Dictionary<string, string> param = new Dictionary<string, string>()
            {
                { "@tel_key", telKey.ToString() }
            };

            sqlLite.exec(query, param);
        }

        /// <summary>
        /// Returns null for an unknown key; CallerName and CallerCnt stay unset because this query
        /// has no tel_caller join.
        /// </summary>
        public Tel find(int telKey)
        {
            string query = @"
                 select tel_key,
                        tel_idx,
                        division, 
                        tel_number, 
                        tel_extension, 
                        caller_number, 
                        is_success, 
                        register_date, 
                        tel_start_date, 
                        tel_end_date 

                   from tel
                  where tel_key = @tel_key
            ";

            Dictionary<string, string> param = new Dictionary<string, string>()
            {
                { "@tel_key", telKey.ToString() }
            };

            List<Dictionary<string, string>> result = sqlLite.query(query, param);
            if (result.Count > 0)
            {
                Tel tel = new Tel()
                {
                    TelKey = int.Parse(result[0]["tel_key"]),
                    TelIdx = result[0]["tel_idx"],
                    Division = result[0]["division"],
                    TelNumber = result[0]["tel_number"],
                    TelExtension = result[0]["tel_extension"],  
                    CallerNumber = result[0]["caller_number"],
                    IsSuccess = result[0]["is_success"],
                    RegisterDate = result[0]["register_date"],
                    TelStartDate = result[0]["tel_start_date"],
                    TelEndDate = result[0]["tel_end_date"]
                };

                return tel;
            }

            return null;
        }

        /// <summary>
        /// 리스트 출력 기본
        /// </summary>
        /// <param name="startDate"></param>
        /// <param name="endDate"></param>
        /// <param name="keyword">검색 키워드</param>
        /// <param name="is_success">Y/N</param>
        /// <returns></returns>
        public List<Tel> list(string startDate, string endDate, string keyword = "", string is_success = "")
        {
            // startDate and endDate are day strings, and the appended times make the range cover
            // both whole days; for example, passing the same day D twice gives D 00:00:00 to D
            // 23:59:59.
            Dictionary<string, string> param = new Dictionary<string, string>()
            {
                { "@start_date", startDate + " 00:00:00" },
                { "@end_date", endDate + " 23:59:59" }
            };

            // The subquery groups notes per call: caller_cnt counts them, and caller_name is a
            // bare column, so SQLite takes it from one row of the group instead of listing all
            // names. Calls without notes get a null name and, through ifnull, a count of 0.
            string query = @"
                 select tel.tel_key,
                        tel.tel_idx,
                        tel.division, 
                        tel.tel_number, 
                        tel.tel_extension, 
                        tel.caller_number, 
                        tel.is_success, 
                        tel.register_date, 
                        tel.tel_start_date, 
                        tel.tel_end_date,
						tel_caller.caller_name,
						ifnull(tel_caller.caller_cnt, 0) caller_cnt

                   from tel

		      left join (
							select tel_key, caller_name, count(tel_key) caller_cnt from tel_caller
		   		 	      group by tel_key
						  order by tel_key desc
			            ) tel_caller
			         on tel_caller.tel_key = tel.tel_key

                  where tel.register_date >= @start_date
                    and tel.register_date <= @end_date
            ";

            // Null, empty or blank keywords skip this filter. Otherwise a call matches when any of
            // its notes has a caller name containing the keyword, or when its caller number
            // contains it once hyphens are removed on both sides; for example, keyword 12-34
            // becomes %1234% and matches 5512-3456.
            if (keyword != null && !keyword.Trim().Equals(""))
            {
                query += "and (exists (select 1 from tel_caller matched where matched.tel_key = tel.tel_key and matched.caller_name like @keyword) or replace(tel.caller_number, '-', '') like @keyword)\n";
                param.Add("@keyword", "%" + keyword.Replace("-", "") + "%");
            }

            // Exact match on the flag, skipped for null or blank values.
            if (is_success != null && !is_success.Trim().Equals(""))
            {
                query += "and tel.is_success = @is_success\n";
                param.Add("@is_success", is_success);
            }

            // Appended last so it follows whatever filters were added above.
            query += "order by tel.tel_key desc\n";

            List<Dictionary<string, string>> result = sqlLite.query(query, param);
            List<Tel> resultList = new List<Tel>();
            // Rows arrive with the highest tel_key first.
            foreach (Dictionary<string, string> map in result)
            {
                Tel tel = new Tel();
                tel.TelKey = int.Parse(map["tel_key"]);
                tel.TelIdx = map["tel_idx"];
                tel.Division = map["division"];
                tel.TelNumber = map["tel_number"];
                tel.TelExtension = map["tel_extension"];
                tel.CallerNumber = map["caller_number"];
                tel.IsSuccess = map["is_success"];
                tel.RegisterDate = map["register_date"];
                tel.TelStartDate = map["tel_start_date"];
                tel.TelEndDate = map["tel_end_date"];

                // Calls without notes keep CallerName null and CallerCnt 0; a grouped row whose
                // chosen name is null also leaves the count at 0.
                if (map["caller_name"] != null)
                {
                    tel.CallerName = map["caller_name"];
                    tel.CallerCnt = int.Parse(map["caller_cnt"]);
                }

                resultList.Add(tel);
            }

            return resultList;
        }
    }
}
