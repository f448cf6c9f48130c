/*
 * Reads and writes the config table through the shared SQLiteHelper.Instance, sending every value
 * as a named parameter in a string dictionary. Each method builds its SQL text and parameter map,
 * then hands both to exec or query. find and list turn the returned rows, keyed by column name,
 * into a single value or into Config objects. Values are stored and returned exactly as given, so
 * any encryption happens in ConfigService, not here.
 */
using BreadDesktop.Utils;
using System.Collections.Generic;
using System.Data.SQLite;
using System.Linq;

namespace BreadDesktop.Data.Base
{
    public class ConfigDao
    {
        private SQLiteHelper sqlLite;

        public ConfigDao()
        {
            this.sqlLite = SQLiteHelper.Instance;
        }

        /// <summary>
        /// Does not check for an existing key; ConfigService.set deletes the key first so only one
        /// row remains.
        /// </summary>
        public void insert(string key, string value)
        {
            string query = @"
                    insert into config
                    (key, value) 
                    values
                    (@key, @value) 
                ";

            Dictionary<string, string> param = new Dictionary<string, string>()
            {
                { "@key", key },
                { "@value", value },
            };

            sqlLite.exec(query, param);
        }

        /// <summary>
        /// Changes every row holding the key and adds nothing when the key is absent.
        /// </summary>
        public void update(string key, string value)
        {
            string query = @"
                    update config
                       set value = @value

                     where key = @key
                ";

            Dictionary<string, string> param = new Dictionary<string, string>()
            {
                { "@value", value },
                { "@key", key }
            };

            sqlLite.exec(query, param);
        }

        public void delete(string key)
        {
            string query = @"
                delete 
                  from config 
                 where key = @key
            ";

            Dictionary<string, string> param = new Dictionary<string, string>()
            {
                { "@key", key }
            };

            sqlLite.exec(query, param);
        }

        /// <summary>
        /// Returns the value of the first row found, or null when none matches; the query has no
        /// order by, so with duplicate keys the database decides which row comes first.
        /// </summary>
        public string find(string key)
        {
            string query = @"
                select key, 
                       value
                  from config 
                 where key = @key
            ";

            Dictionary<string, string> param = new Dictionary<string, string>();
            param.Add("@key", key);

            List<Dictionary<string, string>> result = sqlLite.query(query, param);
            if (result.Count > 0)
            {
                return result[0]["value"];
            }

            return null;
        }

        public List<Config> list()
        {
            string query = @"
                select key, 
                       value
                  from config
            ";

            // The query has no placeholders, so no parameter map is passed.
            List<Dictionary<string, string>> result = sqlLite.query(query, null);
            List<Config> resultList = new List<Config>();
            foreach (Dictionary<string, string> map in result)
            {
                Config config = new Config();
                config.Key = map["key"];
                config.Value = map["value"];

                resultList.Add(config);
            }

            return resultList;
        }
    }
}
