/*
 * Passes site operations straight to its own SiteDao without extra checks, so storage rules such
 * as credential encryption and insert defaults all live in SiteDao.
 */
using BreadDesktop.Utils;
using System.Collections.Generic;

namespace BreadDesktop.Data.Site
{
    public class SiteService
    {
        private SiteDao siteDao;

        public SiteService()
        {
            this.siteDao = new SiteDao();
        }

        /// <summary>
        /// Returns the new row id, which serves as the site's SiteNumber.
        /// </summary>
        public int insert(Site site)
        {
            return siteDao.insert(site);
        }

        public void updateAuth(int siteNumber, string isAutoLogin, string id, string password)
        {
            siteDao.updateAuth(siteNumber, isAutoLogin, id, password);
        }

        public void updateOrder(int siteNumber, int orderIndex)
        {
            siteDao.updateOrder(siteNumber, orderIndex);
        }

        public void delete(int siteNumber)
        {
            siteDao.delete(siteNumber);
        }

        public List<Site> list()
        {
            return siteDao.list();
        }
    }
}
