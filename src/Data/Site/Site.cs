/*
 * One stored site with its login settings and sort position, as loaded by SiteDao.list.
 */
namespace BreadDesktop.Data.Site
{
    /// <summary>
    /// 사이트 리스트 저장 객체
    /// </summary>
    public class Site
    {
        public int SiteNumber;
        private string title;

        public string Domain;
        public string IsAutoLogin;
        public string Id;
        public string Password;
        /// <summary>
        /// Sort position, ascending in SiteDao.list; a null or empty stored value reads as 0.
        /// </summary>
        public int OrderValue;

        /// <summary>
        /// An empty or null title reads back as Domain, so an untitled site still shows its domain.
        /// </summary>
        public string Title
        {
            get
            {
                if (title == null || title.Equals(""))
                {
                    return Domain;
                }
                return title;
            }
            set
            {
                this.title = value;
            }
        }
    }
}
