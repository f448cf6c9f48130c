/*
 * Tests for the settings dialog and the account check, each run through Ui.Run on the shared UI
 * thread. Tests open ConfigForm directly or through the main form's config button, fill its
 * controls by field name and press buttons with Ui.Click. They then read back what ConfigService
 * and the registry hold, the message-box texts Ui recorded, the main form's labels and tabs, and
 * the addresses the system opener logged. Two tests repoint CENTREX_API_URL for their duration and
 * restore it in a finally block, because Ui's static constructor sets it once for the whole run.
 */
using BreadDesktop.Data.Base;
using BreadDesktop.Forms;
using BreadDesktop.Utils;
using Microsoft.Win32;
using System;
using System.Linq;
using System.Net;
using System.Threading;
using System.Windows.Forms;
using Xunit;

namespace BreadDesktop.Tests
{
    public class SettingsTests
    {
        /// <summary>
        /// The config button opens a modal dialog, so the dialog is filled by Ui.OnDialog once Ui's
        /// timer sees it; every assertion after the click runs only after that dialog has closed.
        /// </summary>
        [Fact]
        public void Settings_ACheckedAccountIsSavedEncryptedThePhoneReconnectsAndTheTabsAreRebuilt()
        {
            Ui.Run(() =>
            {
                Ui.AddSite("Shop", "example.com");
                MainForm main = Ui.StartMain();
                SiteTabPage before = Ui.SitePage(main, 1);
                // The autofill state is read before saving; the dialog clears edgeDataNotSaveCb,
                // and the rebuilt tab is expected to have autofill turned on.
                Assert.False(before.webBrowser.CoreWebView2.Settings.IsGeneralAutofillEnabled);
                Ui.OnDialog = dialog =>
                {
                    Ui.Field<CheckBox>(dialog, "autoRunCb").Checked = false;
                    Ui.Field<CheckBox>(dialog, "edgeDataNotSaveCb").Checked = false;
                    Ui.Field<CheckBox>(dialog, "telUseCb").Checked = true;
                    Ui.Field<TextBox>(dialog, "telIdTb").Text = Ui.TelId;
                    Ui.Field<TextBox>(dialog, "telExtensionTb").Text = "5678";
                    Ui.Field<TextBox>(dialog, "telPasswordTb").Text = Ui.TelPassword;
                    Ui.Field<TextBox>(dialog, "returnName12Tb").Text = "상담실";
                    Ui.Field<TextBox>(dialog, "returnTel12Tb").Text = "1234";
                    // The account check answers with a message box. Waiting until it is recorded
                    // makes the check finish before save, since save refuses credentials that were
                    // not checked (see the next test).
                    Ui.Click(dialog, "telAuthCheckBtn");
                    Ui.Until(() => Ui.Messages.Count > 0);
                    Ui.Click(dialog, "saveBtn");
                };

                Ui.Click(main, "configBtn");

                Assert.Equal(new[] { "정장적으로 확인 되었습니다." }, Ui.Messages);
                // A new ConfigService reads back what the dialog stored; telLGIMS is expected as N
                // although the dialog never touched it.
                var config = new ConfigService();
                Assert.Equal(new[] { "Y", Ui.TelId, "5678", Ui.TelPassword, "N", "상담실", "1234" },
                    new[] { "telUse", "telId", "telExtension", "telPassword", "telLGIMS", "returnName12", "returnTel12" }.Select(key => config.get(key)));
                // get returns the id and password as typed, but neither may appear verbatim in any
                // stored value, so they are kept in a transformed form.
                Assert.DoesNotContain(config.list(), stored => stored.Value == Ui.TelPassword || stored.Value == Ui.TelId);
                // Clearing autoRunCb must both store N in the registry and remove the app's value
                // from the current user's Run key.
                Assert.Equal("N", new RegUtil().GetValue("isAutoRun", ""));
                using (RegistryKey run = Registry.CurrentUser.OpenSubKey(@"Software\Microsoft\Windows\CurrentVersion\Run"))
                {
                    Assert.Null(run.GetValue("BreadDesktop"));
                }
                // The phone connects after the save without blocking it, so the label is polled
                // for up to Until's default 5 seconds.
                Assert.True(Ui.Until(() => Ui.Field<Label>(main, "telConnectLb").Text == "전화기에 정상적으로 접속 되었습니다."));
                SiteTabPage after = Ui.SitePage(main, 1);
                // A different page object shows the site tabs were rebuilt, not updated in place.
                Assert.NotSame(before, after);
                Assert.True(after.webBrowser.CoreWebView2.Settings.IsGeneralAutofillEnabled);
            });
        }

        /// <summary>
        /// One form is driven through every refusal in turn and then saved successfully; the final
        /// Messages list holds one entry per refused save or check, in the order the steps run, and
        /// the last save adds none.
        /// </summary>
        [Fact]
        public void Settings_SaveRefusesAnEmptyIdOrPasswordAndUncheckedOrWrongCredentialsAndThenWritesNothing()
        {
            Ui.Run(() =>
            {
                // Stored credentials matching what is typed at the end let that last save pass
                // with no check.
                var config = new ConfigService();
                config.set("telId", Ui.TelId);
                config.set("telPassword", "stored");
                var form = new ConfigForm();
                form.Show();
                Ui.Field<CheckBox>(form, "telUseCb").Checked = true;
                Ui.Field<CheckBox>(form, "edgeDataNotSaveCb").Checked = false;
                TextBox id = Ui.Field<TextBox>(form, "telIdTb"), password = Ui.Field<TextBox>(form, "telPasswordTb");
                // Each check waits only for one message more than before its click, so it cannot
                // pick up an earlier check's result.
                Action check = () =>
                {
                    int shown = Ui.Messages.Count;
                    Ui.Click(form, "telAuthCheckBtn");
                    Ui.Until(() => Ui.Messages.Count > shown);
                };

                // An id of one space is expected to be refused as empty.
                id.Text = " ";
                Ui.Click(form, "saveBtn");
                id.Text = Ui.TelId;
                password.Text = " ";
                Ui.Click(form, "saveBtn");
                password.Text = "changed";
                // A changed password that was never checked is refused.
                Ui.Click(form, "saveBtn");
                check();
                // A failed check does not unlock saving, so this save is refused again.
                Ui.Click(form, "saveBtn");
                password.Text = Ui.TelPassword;
                check();
                // Editing the password after a successful check voids that check, so the next save
                // is refused.
                password.Text = "typo";
                Ui.Click(form, "saveBtn");
                // An unknown id is expected to come back as the generic error, with code and
                // server message appended after a blank line.
                id.Text = "0299999999";
                check();
                // None of the refused saves closed the form, changed the stored password or wrote
                // the edge-data registry value.
                Assert.Equal(DialogResult.None, form.DialogResult);
                Assert.Equal("stored", config.get("telPassword"));
                Assert.Equal("", new RegUtil().GetValue("isEdgeDataNotSave", ""));

                // With the stored id and password typed back, save succeeds without a new check
                // and flags the edge-data setting as changed.
                id.Text = Ui.TelId;
                password.Text = "stored";
                Ui.Click(form, "saveBtn");
                Assert.Equal(DialogResult.OK, form.DialogResult);
                Assert.True(form.isEdgeDataNotSaveChange);
                Assert.Equal(new[]
                {
                    "전화번호를 입력해 주세요.",
                    "비밀번호를 입력해 주세요.",
                    "계정검증 버튼을 눌러 검증해 주세요.",
                    "전화번호의 LG센트릭스 비밀번호가 맞지 않습니다.\n\n1004:wrong password",
                    "계정검증 버튼을 눌러 검증해 주세요.",
                    "정장적으로 확인 되었습니다.",
                    "계정검증 버튼을 눌러 검증해 주세요.",
                    "LG센트릭스 연동 오류\n\n1001:unknown id",
                }, Ui.Messages);
            });
        }

        [Fact]
        public void AccountCheck_AReplyWithoutAResultCodeIsShownAsAnErrorInTheSettingsAndAtConnect()
        {
            // A local HttpListener answers every request with the body {}, a JSON object with no
            // result code, and CENTREX_API_URL points both the settings check and the main form's
            // connect at it.
            int port = Ui.FreePort();
            string api = Environment.GetEnvironmentVariable("CENTREX_API_URL");
            var listener = new HttpListener();
            listener.Prefixes.Add("http://127.0.0.1:" + port + "/");
            listener.Start();
            // The listener thread ends when Stop makes GetContext throw; both exception types are
            // caught so the background thread exits quietly.
            new Thread(() =>
            {
                try
                {
                    while (true)
                    {
                        HttpListenerContext context = listener.GetContext();
                        context.Response.OutputStream.Write(new byte[] { (byte)'{', (byte)'}' }, 0, 2);
                        context.Response.Close();
                    }
                }
                catch (HttpListenerException) { }
                catch (ObjectDisposedException) { }
            }) { IsBackground = true }.Start();
            Environment.SetEnvironmentVariable("CENTREX_API_URL", "http://127.0.0.1:" + port);
            try
            {
                Ui.Run(() =>
                {
                    var form = new ConfigForm();
                    form.Show();
                    Ui.Field<TextBox>(form, "telIdTb").Text = Ui.TelId;
                    Ui.Field<TextBox>(form, "telPasswordTb").Text = Ui.TelPassword;
                    Ui.Click(form, "telAuthCheckBtn");
                    Assert.True(Ui.Until(() => Ui.Messages.Count == 1));
                    // After the error reply the save button stays enabled.
                    Assert.True(Ui.Field<Button>(form, "saveBtn").Enabled);

                    // Stored settings with telUse Y and the test credentials let the connect
                    // button reach the same listener, so the second message comes from the connect
                    // path.
                    var config = new ConfigService();
                    config.set("telUse", "Y");
                    config.set("telId", Ui.TelId);
                    config.set("telPassword", Ui.TelPassword);
                    Ui.Click(Ui.StartMain(), "telConnectBtn");
                    Assert.True(Ui.Until(() => Ui.Messages.Count == 2));
                    Assert.All(Ui.Messages, message => Assert.StartsWith("LG센트릭스 연동 오류\n\n", message));
                });
            }
            finally
            {
                listener.Stop();
                Environment.SetEnvironmentVariable("CENTREX_API_URL", api);
            }
        }

        /// <summary>
        /// authCheck is called directly against the server Ui started: valid credentials give 0000,
        /// a wrong password 1004.
        /// </summary>
        [Fact]
        public void AuthCheck_AnswersFromTheRestApiAndAFailedRequestAlike()
        {
            Assert.Equal("0000", LgCentrexUtil.authCheck(Ui.TelId, Ui.TelPassword, "N")["SVC_RT"]);
            Assert.Equal("1004", LgCentrexUtil.authCheck(Ui.TelId, "wrong", "Y")["SVC_RT"]);
            string api = Environment.GetEnvironmentVariable("CENTREX_API_URL");
            try
            {
                // Nothing normally listens on loopback port 1, so the request fails and authCheck
                // is expected to return code 9999 with a non-empty message instead of throwing.
                Environment.SetEnvironmentVariable("CENTREX_API_URL", "http://127.0.0.1:1");
                var failed = LgCentrexUtil.authCheck(Ui.TelId, Ui.TelPassword, "N");
                Assert.Equal("9999", failed["SVC_RT"]);
                Assert.False(string.IsNullOrEmpty(failed["SVC_MSG"]));
            }
            finally
            {
                Environment.SetEnvironmentVariable("CENTREX_API_URL", api);
            }
        }

        /// <summary>
        /// Help buttons on both forms hand their pages to the system opener that Ui's script logs.
        /// Opened(3) waits for three lines, and sorting makes the comparison independent of the
        /// order the openers finish.
        /// </summary>
        [Fact]
        public void HelpLinks_OpenTheirPagesInTheBrowser()
        {
            Ui.Run(() =>
            {
                Ui.AddSite("Shop", "example.com");
                MainForm main = Ui.StartMain();
                Ui.Click(main, "helpBtn");
                Ui.Click(main, "remoteSupportBtn");
                var settings = new ConfigForm();
                settings.Show();
                Ui.Click(settings, "helpBtn");

                Assert.Equal(new[]
                {
                    "https://939.co.kr/support-desk/",
                    "https://help.example/desktop-start/memo-tab-guide",
                    "https://help.example/semuline2-start/03-semulain2-naebu-samusil-gwanli-sayongbeob/01-memo-taeb-hwal-yongbangbeob",
                }, Ui.Opened(3).OrderBy(url => url));
            });
        }
    }
}
