/*
 * Tests for the site tabs of the main form: adding and removing sites, the start address built
 * from a domain, drag reordering, the navigation buttons, saved logins and the calls a page makes
 * through its jsCallbacks host object. Sites are mostly seeded with Ui.AddSite before the main
 * form starts. Results are read back through SiteService, the tab control and each page's
 * CoreWebView2, whose Source and ExecutedScripts show what was loaded and injected. Tab 0 is the
 * phone tab, so site tabs start at index 1.
 */
using BreadDesktop.Data.Site;
using BreadDesktop.Data.Tel;
using BreadDesktop.Forms;
using BreadDesktop.Utils;
using System;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using Xunit;

namespace BreadDesktop.Tests
{
    public class SiteTests
    {
        /// <summary>
        /// Path and query expected after every site's root address when its tab first opens.
        /// </summary>
        private const string Admin = "/admin?app_code=taxi&division=&version=0.629";

        [Fact]
        public void AddSite_TheDialogShownAtAStartWithoutSitesAddsARowAndATabAtTheAdminAddress()
        {
            // With no sites stored, starting the main form is expected to open the add-site dialog
            // by itself, which OnDialog fills; two tabs, phone plus the new site, show it was
            // handled.
            Ui.Run(() =>
            {
                Ui.OnDialog = dialog =>
                {
                    Ui.Field<TextBox>(dialog, "titleTb").Text = "Shop";
                    // The surrounding spaces check that the domain is stored trimmed.
                    Ui.Field<TextBox>(dialog, "domainTb").Text = " example.com ";
                    Ui.Click(dialog, "okBtn");
                };
                MainForm main = Ui.StartMain();
                Assert.True(Ui.Until(() => Ui.Tabs(main).TabCount == 2));

                Site site = new SiteService().list().Single();
                Assert.Equal("Shop", site.Title);
                Assert.Equal("example.com", site.Domain);
                SiteTabPage page = Ui.SitePage(main, 1);
                Assert.Equal("Shop", page.Text);
                Assert.Same(page, Ui.Tabs(main).SelectedTab);
                // A bare domain gets the http scheme and a www prefix before Admin.
                Assert.Equal("http://www.example.com" + Admin, page.webBrowser.CoreWebView2.Source);
            });
        }

        [Fact]
        public void AddSite_AnEmptyDomainIsRefusedAndCancelAddsNothing()
        {
            Ui.Run(() =>
            {
                Ui.AddSite("Old", "old.example.com");
                MainForm main = Ui.StartMain();
                // stayedOpen is taken right after OK: an empty domain must leave the dialog
                // visible with no result, and only then does Cancel close it.
                bool stayedOpen = false;
                Ui.OnDialog = dialog =>
                {
                    Ui.Field<TextBox>(dialog, "titleTb").Text = "No domain";
                    Ui.Click(dialog, "okBtn");
                    stayedOpen = dialog.Visible && dialog.DialogResult == DialogResult.None;
                    Ui.Click(dialog, "cancelBtn");
                };

                Ui.Click(main, "siteAddBtn");

                Assert.True(stayedOpen);
                Assert.Equal(new[] { "도메인을 입력해 주세요." }, Ui.Messages);
                Assert.Single(new SiteService().list());
                // Still the phone tab and the one seeded site.
                Assert.Equal(2, Ui.Tabs(main).TabCount);
            });
        }

        /// <summary>
        /// A domain with a scheme keeps scheme and host and drops its path; test.co.kr gets www;
        /// a.test.co.kr, which already has a subdomain, does not; the null case expects no site
        /// tab, only the phone tab.
        /// </summary>
        [Theory]
        [InlineData("https://shop.example.com/login", "https://shop.example.com")]
        [InlineData("test.co.kr", "http://www.test.co.kr")]
        [InlineData("a.test.co.kr", "http://a.test.co.kr")]
        [InlineData("semuportal.com", null)]
        public void SiteAddress_FollowsTheSchemeAndWwwRules(string domain, string expected)
        {
            Ui.Run(() =>
            {
                Ui.AddSite("Site", domain);
                MainForm main = Ui.StartMain();

                if (expected == null)
                {
                    Assert.Equal(1, Ui.Tabs(main).TabCount);
                }
                else
                {
                    Assert.Equal(expected + Admin, Ui.SitePage(main, 1).webBrowser.CoreWebView2.Source);
                }
            });
        }

        [Fact]
        public void RemoveSite_AskedNoKeepsItYesDeletesTheRowAndTheTab()
        {
            Ui.Run(() =>
            {
                Ui.AddSite("Shop", "example.com");
                MainForm main = Ui.StartMain();
                // Selecting the site tab makes it the one the remove button acts on.
                Ui.Tabs(main).SelectedIndex = 1;

                // MessageAnswer answers the confirmation box, and No must keep the row.
                Ui.MessageAnswer = DialogResult.No;
                Ui.Click(main, "siteRemoveBtn");
                Assert.Single(new SiteService().list());

                Ui.MessageAnswer = DialogResult.Yes;
                Ui.Click(main, "siteRemoveBtn");
                Assert.Equal(new[] { "삭제하시겠습니까?", "삭제하시겠습니까?" }, Ui.Messages);
                Assert.Empty(new SiteService().list());
                Assert.Equal(1, Ui.Tabs(main).TabCount);
            });
        }

        [Fact]
        public void Reorder_DraggingALaterTabOntoAnEarlierOneSwapsThemKeepsEveryTabAndTheNextStartKeepsTheOrder()
        {
            Ui.Run(() =>
            {
                Ui.AddSite("Alpha", "a.example.com");
                Ui.AddSite("Bravo", "b.example.com");
                Ui.AddSite("Charlie", "c.example.com");
                MainForm main = Ui.StartMain();
                DraggableTabControl tabs = Ui.Tabs(main);
                SiteTabPage charlie = Ui.SitePage(main, 3);
                tabs.SelectedTab = charlie;

                // The mouse-down arguments carry 0,0, so the pressed tab comes from
                // Cursor.Position, set over tab 3 (Charlie). DragOver and DragDrop then carry the
                // page itself as data with the cursor over tab 1 (Alpha).
                Cursor.Position = tabs.PointToScreen(Center(tabs.GetTabRect(3)));
                Ui.Raise(tabs, "OnMouseDown", new MouseEventArgs(MouseButtons.Left, 1, 0, 0, 0));
                Cursor.Position = tabs.PointToScreen(Center(tabs.GetTabRect(1)));
                var drag = new DragEventArgs(new DataObject(charlie), 1, Cursor.Position.X, Cursor.Position.Y, DragDropEffects.Move, DragDropEffects.None);
                Ui.Raise(tabs, "OnDragOver", drag);
                Ui.Raise(tabs, "OnDragDrop", drag);
                // Data that is not a tab page, here plain text, must get no drop effect.
                var file = new DragEventArgs(new DataObject(DataFormats.Text, "a file"), 1, Cursor.Position.X, Cursor.Position.Y, DragDropEffects.Move, DragDropEffects.None);
                Ui.Raise(tabs, "OnDragOver", file);
                Assert.Equal(DragDropEffects.None, file.Effect);

                // Charlie and Alpha trade places while Bravo stays in the middle: a swap, where a
                // move would have shifted Bravo.
                string[] swapped = { "전화", "Charlie", "Bravo", "Alpha" };
                Assert.Equal(swapped, tabs.TabPages.Cast<TabPage>().Select(page => page.Text));
                Assert.Same(charlie, tabs.SelectedTab);
                // OrderValue is rewritten as 0, 1, 2 in the new tab order, which the restart below
                // reads.
                Assert.Equal(new[] { "Charlie:0", "Bravo:1", "Alpha:2" }, new SiteService().list().Select(site => site.Title + ":" + site.OrderValue));
                main.Dispose();
                main = Ui.StartMain();
                Assert.Equal(swapped, Ui.Tabs(main).TabPages.Cast<TabPage>().Select(page => page.Text));
            });
        }

        /// <summary>
        /// Integer midpoint of a tab's rectangle, so the cursor lands inside the tab; X 10 and
        /// Width 81 give 10 + 40 = 50.
        /// </summary>
        private static Point Center(Rectangle rectangle)
        {
            return new Point(rectangle.X + rectangle.Width / 2, rectangle.Y + rectangle.Height / 2);
        }

        [Fact]
        public void Browse_BackForwardReloadAndNewWindowsFollowTheirRules()
        {
            Ui.Run(() =>
            {
                Ui.AddSite("Shop", "example.com");
                MainForm main = Ui.StartMain();
                SiteTabPage page = Ui.SitePage(main, 1);
                Ui.Tabs(main).SelectedTab = page;
                TextBox address = (TextBox)page.Controls.Find("urlText", true).Single();
                string admin = "http://www.example.com" + Admin;
                Assert.Equal(admin, address.Text);

                // The history holds about:blank and then the admin page. Back reaches about:blank,
                // a second Back shows the first-page message, Forward returns, a second Forward
                // shows the last-page message, and Reload leaves the address as it is.
                Ui.Click(main, "webPrevBtn");
                Assert.Equal("about:blank", address.Text);
                Ui.Click(main, "webPrevBtn");
                Ui.Click(main, "webNextBtn");
                Assert.Equal(admin, address.Text);
                Ui.Click(main, "webNextBtn");
                Ui.Click(main, "webReloadBtn");
                Assert.Equal(new[] { "처음 입니다.", "마지막 입니다." }, Ui.Messages);
                Assert.Equal(admin, address.Text);

                // ieWindowOpen is expected to hand an address on another host to the system
                // browser and to load one on the site's own host in the same tab.
                Ui.Page(main, 1).ieWindowOpen("https://other.example.org/page", "_blank", "width=100");
                Assert.Equal(new[] { "https://other.example.org/page" }, Ui.Opened());
                Assert.Equal(admin, address.Text);
                Ui.Page(main, 1).ieWindowOpen("http://www.example.com/admin/list", "_blank", "");
                Assert.Equal("http://www.example.com/admin/list", address.Text);
            });
        }

        [Fact]
        public void AutoLogin_ASavedLoginIsStoredEncryptedAndPostedAtTheNextOpen()
        {
            Ui.Run(() =>
            {
                Site site = Ui.AddSite("Shop", "example.com");
                MainForm main = Ui.StartMain();

                // The site number is passed as text, and Y turns auto login on.
                Ui.Page(main, 1).saveAuth(site.SiteNumber.ToString(), "Y", "admin", "p@ss w0rd");

                // The raw row is read so the check sees the id and password as stored, not as
                // SiteService would return them.
                var row = SQLiteHelper.Instance.query("select id, password from site", null).Single();
                Assert.DoesNotContain("admin", row["id"]);
                Assert.DoesNotContain("p@ss", row["password"]);
                main.Dispose();
                main = Ui.StartMain();
                // On the next start the tab stays on about:blank and runs exactly one script that
                // posts a form to the login URL. The body is form-URL-encoded, so @ becomes %40
                // and the space +, and return_url carries the encoded Admin path.
                var view = Ui.SitePage(main, 1).webBrowser.CoreWebView2;
                Assert.Equal("about:blank", view.Source);
                string script = view.ExecutedScripts.Single();
                Assert.Contains("form.action = 'http://www.example.com/admin/member/loginSubmit'", script);
                Assert.Contains("id=admin&password=p%40ss+w0rd&return_url=%2Fadmin%3Fapp_code%3Dtaxi", script);
            });
        }

        [Fact]
        public void PageCalls_AnswerYShowErrorsStoreCallersAndOpenWindows()
        {
            Ui.Run(() =>
            {
                Site site = Ui.AddSite("Shop", "example.com");
                int telKey = new TelService().insert(new Tel { Division = "수신", CallerNumber = "0212345678" });
                MainForm main = Ui.StartMain();
                JSCallbacks page = Ui.Page(main, 1);

                // Each capability query answers Y.
                Assert.Equal(new[] { "Y", "Y", "Y" }, new[] { page.isApplication(), page.isFensabexApplication(), page.isIeWindowOpen() });
                page.errorMsg("결제 오류");
                Assert.Equal("결제 오류", Ui.Field<TextBox>(Ui.OpenForm<ErrorForm>(), "msgTb").Text);

                // telCallerName links the call stored above to the site and opens a ring popup
                // showing the caller name and a return button labelled with the staff name.
                page.telCallerName(telKey, site.SiteNumber, "홍길동", "김직원", "5678", "http://www.example.com/admin/member/1");
                TelCaller caller = new TelCallerService().list(telKey).Single();
                Assert.Equal(new[] { "Shop", "홍길동", "김직원", "5678" }, new[] { caller.SiteTitle, caller.CallerName, caller.StaffName, caller.StaffExtension });
                RingCallerForm popup = Ui.OpenForm<RingCallerForm>();
                Assert.Equal("홍길동", Ui.Field<Label>(popup, "infoLabel").Text);
                Assert.Equal("김직원 돌려주기", Ui.Field<Button>(popup, "returnBtn").Text);

                // No phone is connected here, so telCall and recordDownload each show a message.
                // Two addresses reach the opener, one from externalWebBrowserOpen, and they are
                // sorted before comparing.
                page.telCall("0212345678");
                page.recordDownload();
                page.externalWebBrowserOpen("https://pay.example.net/");
                Assert.Equal(new[] { "전화기에 접속 되지 않았습니다.", "LG 센트릭스에 로그인 하시면 다운로드 할 수 있습니다." }, Ui.Messages);
                Assert.Equal(new[] { "http://centrex.uplus.co.kr", "https://pay.example.net/" }, Ui.Opened(2).OrderBy(url => url));
            });
        }
    }
}
