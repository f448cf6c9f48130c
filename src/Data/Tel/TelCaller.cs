/*
 * One caller note linked to a call by TelKey; SiteTitle comes only from TelCallerDao.list.
 */
namespace BreadDesktop.Data.Tel
{
    public class TelCaller
    {
        public int CallerKey;
        public int TelKey;
        public int SiteNumber;
        public string SiteTitle;
        public string CallerName;
        public string StaffName;
        public string StaffExtension;
        public string Url;
    }
}
