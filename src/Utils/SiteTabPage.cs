/*
 * Tab page carrying a Site object and its WebView2 browser; drag code casts to this type.
 */
using BreadDesktop.Data.Site;
using Microsoft.Web.WebView2.WinForms;

namespace BreadDesktop.Utils
{
    public class SiteTabPage : System.Windows.Forms.TabPage
    {
        public Site siteObj { get; set; }
        public WebView2 webBrowser { get; set; }
    }
}
