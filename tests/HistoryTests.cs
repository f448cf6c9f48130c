/*
 * Checks call history from stored rows to the screen. AddCall writes calls and their callers
 * through TelService and TelCallerService. The first test then starts the main window and walks
 * the history list, its search box and filter combo, the detail a row click shows, and the popups
 * and site navigation that follow. The second test calls TelService.list directly to pin down its
 * day range, keyword, answer filter, order and caller counts. The last two check TelUtil.telFormat
 * grouping, AES256Cipher round trips and a ConfigService default, without the main window.
 */
using BreadDesktop.Data.Base;
using BreadDesktop.Data.Site;
using BreadDesktop.Data.Tel;
using BreadDesktop.Forms;
using BreadDesktop.Utils;
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using Xunit;

namespace BreadDesktop.Tests
{
    public class HistoryTests
    {
        /// <summary>
        /// Stores one incoming call from number with Ui.TelId as TelNumber and returns its key.
        /// Only an answered call gets a start date, and only such calls are found by the "Y" filter
        /// of TelService.list. Each caller becomes a TelCaller row of the given site whose address
        /// ends in the length of the name, so 홍길동 and 김철수 both give .../member/3.
        /// </summary>
        private static int AddCall(string number, bool answered, int siteNumber = 0, params string[] callers)
        {
            var tels = new TelService();
            int telKey = tels.insert(new Tel { Division = "수신", CallerNumber = number, TelNumber = Ui.TelId });
            if (answered)
            {
                tels.updateStartDate(telKey);
            }
            // With no callers the call has none, which the list reports as a null CallerName and a
            // CallerCnt of 0.
            foreach (string caller in callers)
            {
                new TelCallerService().insert(new TelCaller { TelKey = telKey, SiteNumber = siteNumber, CallerName = caller, Url = "http://www.example.com/admin/member/" + caller.Length });
            }
            return telKey;
        }

        /// <summary>
        /// One answered call with two callers on the shop site and one missed call with none. Each
        /// later step relies on the list state the step before it left.
        /// </summary>
        [Fact]
        public void History_ListsMarksMissedCallsFiltersAndShowsACallsDetailAndCallers()
        {
            Ui.Run(() =>
            {
                // The first site added is reached as tab 1 further down, while tab 0 holds the
                // history list.
                Site site = Ui.AddSite("Shop", "example.com");
                int answered = AddCall("0212345678", true, site.SiteNumber, "홍길동", "김철수");
                AddCall("0311234567", false);
                MainForm main = Ui.StartMain();
                ListView list = Ui.Field<ListView>(main, "telListView");
                Ui.Tabs(main).SelectedIndex = 0;

                // Rows come latest-inserted first, so the missed call added second is row 0.
                // Column 3 shows numbers grouped as telFormat groups them.
                Assert.Equal(new[] { "031-123-4567", "02-1234-5678" }, list.Items.Cast<ListViewItem>().Select(item => item.SubItems[3].Text));
                // Column 2 of the missed call is painted red.
                Assert.Equal(Color.Red, list.Items[0].SubItems[2].BackColor);
                // Column 1 of the answered call ends with a suffix counting its two callers.
                Assert.EndsWith(" 외 2건", list.Items[1].SubItems[1].Text);

                // The search runs on Enter, raised here as a key press of '\r'. The dashed keyword
                // still finds 0311234567, which is stored without dashes.
                Ui.Field<TextBox>(main, "telSearchKeywordTb").Text = "031-123";
                Ui.Raise(Ui.Field<TextBox>(main, "telSearchKeywordTb"), "OnKeyPress", new KeyPressEventArgs('\r'));
                Assert.Equal("031-123-4567", list.Items.Cast<ListViewItem>().Single().SubItems[3].Text);
                // The keyword is cleared first so that only the combo narrows the list, and it
                // does so as soon as its index changes. Index 2 leaves the answered call alone,
                // whose key is in column 10.
                Ui.Field<TextBox>(main, "telSearchKeywordTb").Text = "";
                Ui.Field<ComboBox>(main, "telSearchCb").SelectedIndex = 2;
                Assert.Equal(answered.ToString(), list.Items.Cast<ListViewItem>().Single().SubItems[10].Text);

                // Clicking 5 px inside row 0, which is now the answered call, fills the detail
                // labels and the caller list. In that list column 0 names the site and column 1
                // the caller.
                Rectangle row = list.Items[0].Bounds;
                Ui.Raise(list, "OnMouseClick", new MouseEventArgs(MouseButtons.Left, 1, row.X + 5, row.Y + 5, 0));
                Assert.Equal("02-1234-5678", Ui.Field<Label>(main, "telCallerNumberLb").Text);
                ListView callers = Ui.Field<ListView>(main, "telCallerListView");
                Assert.Equal(new[] { "홍길동", "김철수" }, callers.Items.Cast<ListViewItem>().Select(item => item.SubItems[1].Text));
                Assert.Equal("Shop", callers.Items[0].Text);

                // Clicking the number label copies it and leaves exactly one message.
                Ui.Click(main, "telCallerNumberLb");
                Assert.Equal(new[] { "발신번호가 복사 되었습니다." }, Ui.Messages);

                // Reopening the selected row opens one ring popup plus one caller popup per stored
                // caller, two here.
                list.Items[0].Selected = true;
                Ui.Click(main, "telCallerReOpenBtn");
                Assert.Single(Application.OpenForms.OfType<RingForm>());
                Assert.Equal(2, Application.OpenForms.OfType<RingCallerForm>().Count());

                // Double-clicking the second caller, 김철수, selects the shop's tab and sends its
                // browser to that caller's address, which is .../member/3 by AddCall's rule.
                callers.Items[1].Selected = true;
                Ui.Raise(callers, "OnDoubleClick", EventArgs.Empty);
                Assert.Same(Ui.SitePage(main, 1), Ui.Tabs(main).SelectedTab);
                Assert.Equal("http://www.example.com/admin/member/3", Ui.SitePage(main, 1).webBrowser.CoreWebView2.Source);
            });
        }

        [Fact]
        public void TelList_FiltersByDayRangeKeywordAndAnswerAndCountsCallers()
        {
            Ui.Run(() =>
            {
                // Two caller rows share one name, and the count checked below shows both are
                // counted rather than merged.
                int withCallers = AddCall("010-1234-5678", true, 0, "홍길동", "홍길동");
                int missed = AddCall("0311234567", false);
                // This raw insert adds a missed call dated the last second of yesterday, so both
                // day bounds can be checked.
                SQLiteHelper.Instance.exec("insert into tel (caller_number, is_success, register_date) values ('0299998888', 'N', @date)",
                    new Dictionary<string, string> { { "@date", DateTime.Now.AddDays(-1).ToString("yyyy-MM-dd") + " 23:59:59" } });
                var tels = new TelService();
                string today = DateTime.Now.ToString("yyyy-MM-dd"), yesterday = DateTime.Now.AddDays(-1).ToString("yyyy-MM-dd");
                Func<List<Tel>, IEnumerable<string>> numbers = list => list.Select(tel => tel.CallerNumber);

                // Order follows insertion, latest first, not the date. In the "N" case the raw
                // row, inserted last, comes before 0311234567 although it is a day older.
                Assert.Equal(new[] { "0311234567", "010-1234-5678" }, numbers(tels.list(today, today)));
                // The yesterday range catches the 23:59:59 row, so the end day counts as a whole
                // day.
                Assert.Equal(new[] { "0299998888" }, numbers(tels.list(yesterday, yesterday)));
                // Keyword matching ignores the dashes in the stored number, and it also searches
                // caller names, here by a part of 홍길동.
                Assert.Equal(new[] { "010-1234-5678" }, numbers(tels.list(yesterday, today, "12345678")));
                Assert.Equal(new[] { "010-1234-5678" }, numbers(tels.list(yesterday, today, "길동")));
                Assert.Equal(new[] { "0299998888", "0311234567" }, numbers(tels.list(yesterday, today, "", "N")));

                // A call with callers has CallerName set to the name and CallerCnt 2. A call
                // without callers has a null CallerName and CallerCnt 0.
                Tel counted = tels.list(today, today, "", "Y").Single();
                Assert.Equal(new object[] { withCallers, "홍길동", 2 }, new object[] { counted.TelKey, counted.CallerName, counted.CallerCnt });
                Tel alone = tels.list(today, today, "", "N").Single();
                Assert.Equal(new object[] { missed, null, 0 }, new object[] { alone.TelKey, alone.CallerName, alone.CallerCnt });
            });
        }

        /// <summary>
        /// Numbers are grouped by prefix. 02 numbers split 2-4-4, 010 numbers 3-4-4, 0502 numbers
        /// 4-4-4, and an eight-digit 1588 number 4-4. A dashed number and a four-digit one come
        /// back as given, and null yields an empty string.
        /// </summary>
        [Theory]
        [InlineData("0212345678", "02-1234-5678")]
        [InlineData("01012345678", "010-1234-5678")]
        [InlineData("050212341234", "0502-1234-1234")]
        [InlineData("15881234", "1588-1234")]
        [InlineData("010-1234-5678", "010-1234-5678")]
        [InlineData("5678", "5678")]
        [InlineData(null, "")]
        public void TelFormat_GroupsKoreanNumbersByTheirPrefix(string number, string expected)
        {
            Assert.Equal(expected, TelUtil.telFormat(number));
        }

        /// <summary>
        /// Text sealed with the shared key must not show its plain part and must open back to the
        /// same text. Null encrypts to null and an empty string decrypts to empty, while
        /// ConfigService.get returns the given default for a name never set.
        /// </summary>
        [Fact]
        public void Cipher_RoundTripsPassesNullAndEmptyThroughAndGivesDefaultsForUnsetSettings()
        {
            string key = GlobalVar.Instance.aesKey;
            string sealedText = AES256Cipher.AES_encrypt("비밀 password", key);
            Assert.DoesNotContain("password", sealedText);
            Assert.Equal("비밀 password", AES256Cipher.AES_decrypt(sealedText, key));
            Assert.Null(AES256Cipher.AES_encrypt(null, key));
            Assert.Equal("", AES256Cipher.AES_decrypt("", key));
            Ui.Run(() => Assert.Equal("N", new ConfigService().get("never-set", "N")));
        }
    }
}
