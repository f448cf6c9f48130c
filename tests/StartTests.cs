/*
 * Tests for what the main form restores and shows at start, for starting through Program.Main with
 * the auto-run argument, and for hiding to and exiting from the tray. Window place, size and
 * selected tab are seeded in the registry through RegUtil, sites and calls in the database.
 * Results are read from the form's fields, the tab control and the current user's Run key.
 */
using BreadDesktop.Data.Tel;
using BreadDesktop.Forms;
using BreadDesktop.Utils;
using Microsoft.Win32;
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using Xunit;

namespace BreadDesktop.Tests
{
    public class StartTests
    {
        [Fact]
        public void Start_ShowsVersionPlaceSitesInSavedOrderAndTheLastWeeksCalls()
        {
            Ui.Run(() =>
            {
                var reg = new RegUtil();
                reg.SetValue("mainFormLocationX", "50");
                reg.SetValue("mainFormLocationY", "60");
                reg.SetValue("mainFormSizeWidth", "1200");
                reg.SetValue("mainFormSizeHeight", "820");
                reg.SetValue("mainFormTabSelectedIndex", "1");
                // Sites are added B then A, but updateOrder gives A order 0 and B order 1, so the
                // tabs are expected as A before B.
                var sites = new Data.Site.SiteService();
                sites.updateOrder(Ui.AddSite("B site", "b.example.com").SiteNumber, 1);
                sites.updateOrder(Ui.AddSite("A site", "a.example.com").SiteNumber, 0);
                // One call is recorded now and one inserted directly with a date ten days back;
                // only the recent one is expected in the list, its number shown with dashes.
                new TelService().insert(new Tel { Division = "수신", CallerNumber = "0212345678" });
                SQLiteHelper.Instance.exec("insert into tel (caller_number, is_success, register_date) values ('0311234567', 'N', @date)",
                    new Dictionary<string, string> { { "@date", DateTime.Now.AddDays(-10).ToString("yyyy-MM-dd HH:mm:ss") } });

                MainForm main = Ui.StartMain();

                Assert.Equal("version 0.629", Ui.Field<Label>(main, "versionLb").Text);
                Assert.Equal(new Point(50, 60), main.Location);
                Assert.Equal(new Size(1200, 820), main.Size);
                Assert.Equal(new[] { "전화", "A site", "B site" }, Ui.Tabs(main).TabPages.Cast<TabPage>().Select(page => page.Text));
                Assert.Equal(1, Ui.Tabs(main).SelectedIndex);
                ListView calls = Ui.Field<ListView>(main, "telListView");
                Assert.Equal("02-1234-5678", calls.Items.Cast<ListViewItem>().Single().SubItems[3].Text);
                // A normal start is expected to register the app in the Run key, with the auto-run
                // argument after the quoted executable path.
                using (RegistryKey run = Registry.CurrentUser.OpenSubKey(@"Software\Microsoft\Windows\CurrentVersion\Run"))
                {
                    Assert.EndsWith("\" " + AppUtil.AUTO_RUN_ARG, (string)run.GetValue("BreadDesktop"));
                }
            });
        }

        [Fact]
        public void AutoStart_HidesTheWindowAndShowsANoticeThatClosesItself()
        {
            // Program.Main runs its own message loop and blocks, so a timer on the same thread
            // watches it. The timer notes the main form hidden while the notice is open, then the
            // notice going away, and clicks exit to end Main; after 20 seconds it exits anyway so
            // the test fails instead of hanging.
            Ui.Run(() =>
            {
                Ui.AddSite("Shop", "example.com");
                bool hiddenWithNotice = false, noticeClosed = false;
                DateTime giveUp = DateTime.Now.AddSeconds(20);
                var timer = new Timer { Interval = 100 };
                timer.Tick += (s, e) =>
                {
                    MainForm main = Ui.OpenForm<MainForm>();
                    bool notice = Ui.OpenForm<MessageAlertForm>() != null;
                    if (!hiddenWithNotice && notice)
                    {
                        hiddenWithNotice = !main.Visible;
                    }
                    // noticeClosed can only become true after the hidden-with-notice state was
                    // seen.
                    noticeClosed = hiddenWithNotice && !notice;
                    if (noticeClosed || DateTime.Now > giveUp)
                    {
                        timer.Stop();
                        Ui.Click(main, "exitBtn");
                    }
                };
                timer.Start();

                // Main is non-public, so it is found by reflection and invoked with the auto-run
                // argument.
                MethodInfo programMain = typeof(MainForm).Assembly.GetType("BreadDesktop.Program").GetMethod("Main", BindingFlags.Static | BindingFlags.NonPublic);
                programMain.Invoke(null, new object[] { new[] { AppUtil.AUTO_RUN_ARG } });

                Assert.True(hiddenWithNotice);
                Assert.True(noticeClosed);
            });
        }

        [Fact]
        public void Tray_CloseHidesTheWindowShowBringsItBackExitSavesThePlace()
        {
            Ui.Run(() =>
            {
                Ui.AddSite("Shop", "example.com");
                MainForm main = Ui.StartMain();
                var reg = new RegUtil();

                // Closing is expected to hide the form without disposing it and to save the window
                // position.
                main.Close();
                Assert.False(main.IsDisposed);
                Assert.False(main.Visible);
                Assert.Equal(main.Location.Y.ToString(), reg.GetValue("mainFormLocationY", ""));

                Ui.Field<ToolStripMenuItem>(main, "showToolStripMenuItem").PerformClick();
                Assert.True(main.Visible);
                main.Close();
                // The tray icon's double-click handler is invoked by reflection and must show the
                // hidden form again.
                Ui.Call(main, "notifyIcon1_DoubleClick", main, EventArgs.Empty);
                Assert.True(main.Visible);

                main.Location = new Point(40, 30);
                // Exit from the tray menu saves the moved location and closes the form; Pump lets
                // the close finish before the checks.
                Ui.Field<ToolStripMenuItem>(main, "exitToolStripMenuItem").PerformClick();
                Ui.Pump(100);
                Assert.Equal("40", reg.GetValue("mainFormLocationX", ""));
                Assert.Null(Ui.OpenForm<MainForm>());
            });
        }
    }
}
