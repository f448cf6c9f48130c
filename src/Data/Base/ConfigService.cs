/*
 * Keeps settings encrypted with GlobalVar.Instance.aesKey and stores them through ConfigDao. set
 * replaces the rows for a key, get decrypts what is stored, and get with a default covers null or
 * empty results.
 */
using BreadDesktop.Data.Tel;
using BreadDesktop.Utils;
using System;
using System.Collections.Generic;

namespace BreadDesktop.Data.Base
{
    public class ConfigService
    {
        private ConfigDao configDao;

        public ConfigService()
        {
            this.configDao = new ConfigDao();
        }

        /// <summary>
        /// Deleting before inserting leaves one row per key, because ConfigDao.insert never checks
        /// for duplicates.
        /// </summary>
        public void set(string key, string value)
        {
            configDao.delete(key);
            configDao.insert(key, AES256Cipher.AES_encrypt(value, GlobalVar.Instance.aesKey));
        }

        public string get(string key)
        {
            return AES256Cipher.AES_decrypt(configDao.find(key), GlobalVar.Instance.aesKey);
        }

        public string get(string key, string pDefault)
        {
            string value = get(key);
            if (value == null || value.Equals(""))
            {
                return pDefault;
            }

            return value;
        }

        /// <summary>
        /// Returns stored rows without decrypting them, so Value holds the encrypted text.
        /// </summary>
        public List<Config> list()
        {
            return configDao.list();
        }
    }
}
