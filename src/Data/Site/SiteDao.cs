/*
 * Stores sites in the site table through SQLiteHelper.Instance and rebuilds Site objects from it.
 * insert creates a site from only its title and domain, updateAuth and updateOrder later change
 * its credentials and position, and list returns all sites sorted. Id and password are
 * AES-encrypted with GlobalVar.Instance.aesKey when written and decrypted with it when read, so
 * both sides must use the same key.
 */
using BreadDesktop.Utils;
using System;
using System.Collections.Generic;
using System.Data.SQLite;
using System.Linq;

namespace BreadDesktop.Data.Site
{
    public class SiteDao
    {
        private SQLiteHelper sqlLite;

        public SiteDao()
        {
            this.sqlLite = SQLiteHelper.Instance;
        }

        /// <summary>
        /// Only Title and Domain are taken from site; because Title falls back to Domain, an
        /// untitled site is stored with its domain as title. Auto-login starts as N, credentials as
        /// null and order_value as 9999, so a new site sorts after sites given smaller order
        /// values. Returns the new row id, which is used as the site number.
        /// </summary>
        public int insert(Site site)
        {
            string query = @"
                    insert into site
                    (title, order_value, domain, is_auto_login, id, password, order_value) 
                    values
                    (@title, @order_value, @domain, @is_auto_login, @id, @password, @order_value) 
                ";

            Dictionary<string, string> param = new Dictionary<string, string>()
            {
                { "@title", site.Title },
                { "@domain", site.Domain },
                { "@is_auto_login", "N" },
                { "@id", null },
                { "@password", null },
                { "@order_value", "9999" }
            };

            return sqlLite.execLastInsertRowid(query, param);
        }

        /// <summary>
        /// isAutoLogin is stored as given, while id and password are encrypted first.
        /// </summary>
        public void updateAuth(int siteNumber, string isAutoLogin, string id, string password)
        {
            string query = @"
                    update site
                       set is_auto_login = @is_auto_login,
                           id = @id,
                           password = @password

                     where site_number = @site_number
                ";

            Dictionary<string, string> param = new Dictionary<string, string>()
            {
                { "@is_auto_login", isAutoLogin },
                { "@id", AES256Cipher.AES_encrypt(id, GlobalVar.Instance.aesKey) },
                { "@password", AES256Cipher.AES_encrypt(password, GlobalVar.Instance.aesKey) },
                { "@site_number", siteNumber.ToString() },
            };

            sqlLite.exec(query, param);
        }

        /// <summary>
        /// order_value is the value list sorts by, with site_number breaking ties between equal
        /// values.
        /// </summary>
        public void updateOrder(int siteNumber, int orderIndex)
        {
            string query = @"
                    update site
                       set order_value = @order_value

                     where site_number = @site_number
                ";

            Dictionary<string, string> param = new Dictionary<string, string>()
            {
                { "@order_value", orderIndex.ToString() },
                { "@site_number", siteNumber.ToString() }
            };

            sqlLite.exec(query, param);
        }

        public void delete(int siteNumber)
        {
            string query = @"
                delete 
                  from site 
                 where site_number = @site_number
            ";

            Dictionary<string, string> param = new Dictionary<string, string>()
            {
                { "@site_number", siteNumber.ToString() }
            };

            sqlLite.exec(query, param);
        }

        /// <summary>
        /// Sorted by order_value, then by site_number, so sites still at the insert default of 9999
        /// appear in site number order after reordered ones.
        /// </summary>
        public List<Site> list()
        {
            string query = @"
                select site_number,
                       title, 
                       domain, 
                       is_auto_login, 
                       id, 
                       password,
                       order_value

                  from site 

              order by order_value asc, site_number asc 
            ";

            List<Dictionary<string, string>> result = sqlLite.query(query, null);
            List<Site> resultList = new List<Site>();
            foreach (Dictionary<string, string> map in result)
            {
                // Guards the int.Parse below; the 0 affects only the object, because the query has
                // already fixed the row order.
                if (map["order_value"] == null || map["order_value"].Equals(""))
                {
                    map["order_value"] = "0";
                }

                Site site = new Site();
                site.SiteNumber = int.Parse(map["site_number"]);
                site.Title = map["title"];
                site.Domain = map["domain"];
                site.IsAutoLogin = map["is_auto_login"];
                // Rows never passed to updateAuth still hold the null credentials written by
                // insert.
                site.Id = AES256Cipher.AES_decrypt(map["id"], GlobalVar.Instance.aesKey);
                site.Password = AES256Cipher.AES_decrypt(map["password"], GlobalVar.Instance.aesKey);
                site.OrderValue = int.Parse(map["order_value"]);

                resultList.Add(site);
            }

            return resultList;
        }
    }
}
