/*
 * Drives the phone path end to end. Settings are saved and the connect button pressed, then lines
 * of the phone control's text protocol are handed to the AxLGUBaseOpenApi inside the
 * LgCentrexWrapper, by FeedLine or over a TCP socket. Each test then checks what that path left:
 * today's rows from TelService.list, RingForm and RingCallerForm popups, scripts the site pages'
 * browsers received, the telDebugTb log and messages. Most tests start through Connected, so a
 * change to it reaches all of those.
 */
using AxLGUBASEOPENAPILib;
using BreadDesktop.Data.Base;
using BreadDesktop.Data.Site;
using BreadDesktop.Data.Tel;
using BreadDesktop.Forms;
using BreadDesktop.Utils;
using System;
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Net.Sockets;
using System.Reflection;
using System.Windows.Forms;
using Xunit;

namespace BreadDesktop.Tests
{
    public class PhoneTests
    {
        /// <summary>
        /// These describe one incoming call from 0212345678 on channels 11 and 12. Answer and
        /// HangUp name the same channels, and the channels are what ties them to that call: a
        /// CHANNELOUT naming other channels leaves the call open.
        /// </summary>
        private const string Ring = "RING|ISDIAL:0|CALLERID:0212345678|CHANNEL:11|RECHANNEL:12";
        private const string Answer = "CHANNELLIST|CALLER1ID:0212345678|CHANNEL1:11|CHANNEL2:12";
        private const string HangUp = "CHANNELOUT|CHANNEL:11|RECHANNEL:12";

        /// <summary>Phone linking saved as the settings save it, then "전화기 접속" on a started main window.</summary>
        private static MainForm Connected(string password = Ui.TelPassword)
        {
            // These are saved before StartMain. The ring test shows returnName1 and returnTel1
            // becoming the first transfer button of the popup, and telExtension being stored as
            // each call's extension.
            var config = new ConfigService();
            config.set("telUse", "Y");
            config.set("telId", Ui.TelId);
            config.set("telExtension", "5678");
            config.set("telPassword", password);
            config.set("returnName1", "상담실");
            config.set("returnTel1", "010-1111-2222");
            MainForm main = Ui.StartMain();
            Ui.Click(main, "telConnectBtn");
            // Waits until the wrapper reports a connection and telConnectBackgroundWorker is no
            // longer busy. If the wait fails, the test fails here rather than at a later step.
            Assert.True(Ui.Until(() => Wrapper(main).IsConnect && !Ui.Field<System.ComponentModel.BackgroundWorker>(main, "telConnectBackgroundWorker").IsBusy));
            Ui.Pump(50);
            return main;
        }

        /// <summary>
        /// Wrapper reads the main window's lgCentrexWrapper, and Phone reads that wrapper's lguApi,
        /// the control the tests feed lines into.
        /// </summary>
        private static LgCentrexWrapper Wrapper(MainForm main)
        {
            return Ui.Field<LgCentrexWrapper>(main, "lgCentrexWrapper");
        }

        private static AxLGUBaseOpenApi Phone(MainForm main)
        {
            return Ui.Field<AxLGUBaseOpenApi>(Wrapper(main), "lguApi");
        }

        private static string Log(MainForm main)
        {
            return Ui.Field<TextBox>(main, "telDebugTb").Text;
        }

        /// <summary>
        /// Returns today's calls through the same list the history view uses, latest first.
        /// </summary>
        private static List<Tel> Calls()
        {
            string today = DateTime.Now.ToString("yyyy-MM-dd");
            return new TelService().list(today, today);
        }

        /// <summary>
        /// Matches the function name plus "(", so asking for telRing2 skips the telRing2Start(...)
        /// and telRing2End(...) scripts.
        /// </summary>
        private static IEnumerable<string> Scripts(MainForm main, int tab, string function)
        {
            return Ui.SitePage(main, tab).webBrowser.CoreWebView2.ExecutedScripts.Where(script => script.StartsWith(function + "("));
        }

        /// <summary>
        /// A wrong password still connects, and the status and button text change. Only afterwards
        /// does a message report the failed account check with the service's code and text.
        /// </summary>
        [Fact]
        public void Connect_SignsInChecksTheAccountReconnectsAtStartAndDisconnects()
        {
            Ui.Run(() =>
            {
                Ui.AddSite("Shop", "example.com");
                MainForm main = Connected("wrong");
                Label status = Ui.Field<Label>(main, "telConnectLb");
                Button button = Ui.Field<Button>(main, "telConnectBtn");
                Assert.Equal("전화기에 정상적으로 접속 되었습니다.", status.Text);
                Assert.Equal("전화기 접속 종료", button.Text);
                Assert.True(Ui.Until(() => Ui.Messages.Count > 0));
                Assert.Equal("전화번호와 LG센트릭스 비밀번호가 맞지 않습니다.(1004:wrong password)", Ui.Messages.Single());

                // A fresh main window reconnects by itself. Pressing the button then disconnects,
                // restores both texts and saves telConnectSuccess as N.
                main.Dispose();
                main = Ui.StartMain();
                Assert.True(Ui.Until(() => Wrapper(main).IsConnect));

                Ui.Click(main, "telConnectBtn");
                Assert.False(Wrapper(main).IsConnect);
                Assert.Equal("전화기 접속", Ui.Field<Button>(main, "telConnectBtn").Text);
                Assert.Equal("전화기에 접속 되지 않았습니다.", Ui.Field<Label>(main, "telConnectLb").Text);
                Assert.Equal("N", new ConfigService().get("telConnectSuccess"));
            });
        }

        /// <summary>
        /// Two sites share example.com. The ring script reaches only the first of them (tab 1, not
        /// tab 2), and reaches the other domain's page on tab 3 once.
        /// </summary>
        [Fact]
        public void Ring_StoresTheCallPopsUpRingFormAndTellsEachSiteOnce()
        {
            Ui.Run(() =>
            {
                Site shop = Ui.AddSite("Shop", "example.com");
                Ui.AddSite("Shop again", "example.com");
                Site other = Ui.AddSite("Other", "other.example.org");
                MainForm main = Connected();

                // The ring line arrives here over a TCP connection to the local line port, and the
                // popup appearing shows it was processed.
                using (var client = new TcpClient("127.0.0.1", Ui.LinePort))
                using (var writer = new StreamWriter(client.GetStream()))
                {
                    writer.WriteLine(Ring);
                }
                Assert.True(Ui.Until(() => Ui.OpenForm<RingForm>() != null));

                Tel call = Calls().Single();
                // A ringing call is stored as incoming, with the raw caller number, the configured
                // line and extension, and N until it is answered.
                Assert.Equal(new[] { "수신", "0212345678", Ui.TelId, "5678", "N" }, new[] { call.Division, call.CallerNumber, call.TelNumber, call.TelExtension, call.IsSuccess });
                Assert.Equal("02-1234-5678", Ui.Field<ListView>(main, "telListView").Items[0].SubItems[3].Text);
                RingForm popup = Ui.OpenForm<RingForm>();
                Assert.StartsWith("02-1234-5678\n수신 ", Ui.Field<Label>(popup, "infoLabel").Text);
                Assert.Equal("상담실", Ui.Field<Button>(popup, "return1Btn").Text);
                Assert.False(Ui.Field<Button>(popup, "return2Btn").Enabled);
                // telRing2 gets the call key, site number, division, line id, extension and raw
                // caller number, each quoted, in that order.
                Assert.Equal("telRing2('" + call.TelKey + "', '" + shop.SiteNumber + "', '수신', '" + Ui.TelId + "', '5678', '0212345678')", Scripts(main, 1, "telRing2").Single());
                Assert.Empty(Scripts(main, 2, "telRing2"));
                Assert.Contains("'" + other.SiteNumber + "'", Scripts(main, 3, "telRing2").Single());
            });
        }

        [Fact]
        public void AnswerAndHangUp_StoreTheTimesClosePopUpsTellTheSitesAndShowTheLength()
        {
            Ui.Run(() =>
            {
                Ui.AddSite("Shop", "example.com");
                MainForm main = Connected();
                // The answer sets IsSuccess to Y, adds a start date and sends telRing2Start once.
                Phone(main).FeedLine(Ring);
                Phone(main).FeedLine(Answer);
                Tel call = Calls().Single();
                Assert.Equal("Y", call.IsSuccess);
                Assert.NotNull(call.TelStartDate);
                Assert.Single(Scripts(main, 1, "telRing2Start"));

                // About 1.1 s pass between answer and hang-up, so the length the row detail shows
                // is 1 or 2 seconds depending on timing, and the pattern accepts either. Hang-up
                // sets the end date, closes the popup and sends telRing2End.
                Ui.Pump(1100);
                Phone(main).FeedLine(HangUp);
                Assert.NotNull(Calls().Single().TelEndDate);
                Assert.Null(Ui.OpenForm<RingForm>());
                Assert.Single(Scripts(main, 1, "telRing2End"));

                Ui.Tabs(main).SelectedIndex = 0;
                ListView list = Ui.Field<ListView>(main, "telListView");
                Rectangle row = list.Items[0].Bounds;
                Ui.Raise(list, "OnMouseClick", new MouseEventArgs(MouseButtons.Left, 1, row.X + 5, row.Y + 5, 0));
                Assert.Matches(@"통화시간:[12]초$", Ui.Field<Label>(main, "telCallerTimeLb").Text);
            });
        }

        [Fact]
        public void Wrapper_AnAnswerWithoutRingIsAnIncomingCallOtherChannelsDoNotEndItAndRingsDuringItAreIgnored()
        {
            Ui.Run(() =>
            {
                Ui.AddSite("Shop", "example.com");
                MainForm main = Connected();
                // An answer line with no ring before it starts an incoming call from its CALLER1ID
                // on channels 21 and 22. The Ring that follows adds no second call, and a
                // CHANNELOUT naming 31 and 32 leaves the call open.
                Phone(main).FeedLine("CHANNELLIST|CALLER1ID:0311234567|CHANNEL1:21|CHANNEL2:22");
                Phone(main).FeedLine(Ring);
                Phone(main).FeedLine("CHANNELOUT|CHANNEL:31|RECHANNEL:32");

                Tel call = Calls().Single();
                Assert.Equal(new[] { "수신", "0311234567", "Y" }, new[] { call.Division, call.CallerNumber, call.IsSuccess });
                Assert.Null(call.TelEndDate);
                Assert.True(Wrapper(main).IsCall);
                Assert.NotNull(Ui.OpenForm<RingForm>());

                // Channel 22 is the answer's CHANNEL2, so this line ends the call even though its
                // RECHANNEL, 99, matches neither channel.
                Phone(main).FeedLine("CHANNELOUT|CHANNEL:22|RECHANNEL:99");
                Assert.NotNull(Calls().Single().TelEndDate);
            });
        }

        [Fact]
        public void Wrapper_WithoutADebugCallbackStillDialsAndReportsTheCall()
        {
            Ui.Run(() =>
            {
                // The wrapper sits on a bare Form and has only the three call callbacks set, with
                // no debug callback. Dialing 02-1234-5678 reports an outgoing call with digits
                // only, then the answer and hang-up lines on channels 10 and 11 give start and
                // end, in that order.
                var form = new Form();
                form.Show();
                var wrapper = new LgCentrexWrapper(form);
                var events = new List<string>();
                wrapper.TelCallbackRing = (telIdx, telId, telExtension, callerNumber, division, isStart) => events.Add(division + callerNumber);
                wrapper.TelCallbackRingStart = telIdx => events.Add("start");
                wrapper.TelCallbackRingEnd = telIdx => events.Add("end");

                wrapper.telCall("02-1234-5678");
                AxLGUBaseOpenApi phone = Ui.Field<AxLGUBaseOpenApi>(wrapper, "lguApi");
                phone.FeedLine("CHANNELLIST|CALLER1ID:0212345678|CHANNEL1:10|CHANNEL2:11");
                phone.FeedLine("CHANNELOUT|CHANNEL:10|RECHANNEL:11");

                Assert.Equal(new[] { "발신0212345678", "start", "end" }, events);
            });
        }

        [Fact]
        public void ClickToCall_DialsTheFormattedNumberByButtonEnterOrDoubleClickAndRefusesWhenItCannot()
        {
            Ui.Run(() =>
            {
                Ui.AddSite("Shop", "example.com");
                MainForm main = Connected();
                TextBox number = Ui.Field<TextBox>(main, "telCallNumberTb");

                // A blank number on Enter gives the first message and dials nothing. The button
                // then dials, rewrites the box in grouped form, saves it as telCallNumber, stores
                // an outgoing call with raw digits and logs the dial command.
                number.Text = " ";
                Ui.Raise(number, "OnKeyPress", new KeyPressEventArgs('\r'));
                number.Text = "0212345678";
                Ui.Click(main, "telCallBtn");
                Assert.Equal("02-1234-5678", number.Text);
                Assert.Equal("02-1234-5678", new ConfigService().get("telCallNumber"));
                Tel call = Calls().Single();
                Assert.Equal(new[] { "발신", "0212345678" }, new[] { call.Division, call.CallerNumber });
                Assert.Contains("1&0212345678&10&11", Log(main));

                // The call is hung up on channels 10 and 11, the ones in the logged command. A
                // double-click on its history row then dials it again, which makes two calls.
                Phone(main).FeedLine("CHANNELOUT|CHANNEL:10|RECHANNEL:11");
                Ui.Tabs(main).SelectedIndex = 0;
                ListView list = Ui.Field<ListView>(main, "telListView");
                list.Items[0].Selected = true;
                Ui.Raise(list, "OnDoubleClick", EventArgs.Empty);
                Assert.Equal(2, Calls().Count);

                // After disconnecting, the call button refuses with the second message, so exactly
                // two messages exist.
                Ui.Click(main, "telConnectBtn");
                Ui.Click(main, "telCallBtn");
                Assert.Equal(new[] { "전화번호를 입력해 주세요.", "전화기에 접속 되지 않았습니다." }, Ui.Messages);
            });
        }

        [Fact]
        public void Transfer_RingFormButtonsGoToTheirTargetsAndRingCallerFormToTheStaffExtension()
        {
            Ui.Run(() =>
            {
                Site site = Ui.AddSite("Shop", "example.com");
                MainForm main = Connected();
                Phone(main).FeedLine(Ring);
                RingForm popup = Ui.OpenForm<RingForm>();

                // Before the answer, the first return button sends TRANSFER to returnTel1 with its
                // dashes removed. With afterCb checked and the call answered, it sends ATXFER
                // instead.
                Ui.Click(popup, "return1Btn");
                Assert.Contains("TRANSFER|NUMBER:01011112222", Log(main));

                Ui.Field<CheckBox>(popup, "afterCb").Checked = true;
                Phone(main).FeedLine(Answer);
                Ui.Click(popup, "return1Btn");
                Assert.Contains("ATXFER|NUMBER:01011112222", Log(main));

                // Naming a staff member on the site page opens a RingCallerForm. Its return button
                // sends ATXFER to the given extension, 5678.
                Ui.Page(main, 1).telCallerName(Calls().Single().TelKey, site.SiteNumber, "홍길동", "김직원", "5678", "");
                Ui.Click(Ui.OpenForm<RingCallerForm>(), "returnBtn");
                Assert.Contains("ATXFER|NUMBER:5678", Log(main));
            });
        }

        [Fact]
        public void Wrapper_TransfersAnOutgoingCallOnlyWhileInTheCallAndAnIncomingOneAtOnceBeforeTheAnswer()
        {
            Ui.Run(() =>
            {
                Ui.AddSite("Shop", "example.com");
                MainForm main = Connected();
                LgCentrexWrapper wrapper = Wrapper(main);

                // While an outgoing call only dials, telTransfer returns false and logs nothing.
                // Once the CHANNELLIST answer arrives, it sends TRANSFER.
                wrapper.telCall("0212345678");
                Assert.False(wrapper.telTransfer("1234", false));
                Assert.DoesNotContain("NUMBER:1234", Log(main));
                Phone(main).FeedLine("CHANNELLIST|CALLER1ID:0212345678|CHANNEL1:10|CHANNEL2:11");
                Assert.True(wrapper.telTransfer("1234", false));
                Assert.Contains("TRANSFER|NUMBER:1234", Log(main));
                Phone(main).FeedLine("CHANNELOUT|CHANNEL:10|RECHANNEL:11");

                // With true as its second argument, telTransfer sends TRANSFER for an incoming
                // call that has only rung.
                Phone(main).FeedLine(Ring);
                Assert.True(wrapper.telTransfer("5678", true));
                Assert.Contains("TRANSFER|NUMBER:5678", Log(main));
            });
        }

        [Fact]
        public void Recording_ButtonsDriveThePhoneAndDownloadOpensThePhoneServicesSite()
        {
            Ui.Run(() =>
            {
                Ui.AddSite("Shop", "example.com");
                MainForm main = Connected();
                // Each recording button puts its command in the log. The download button shows a
                // message and opens the phone service's site instead of downloading.
                Ui.Click(main, "telRecordStartBtn");
                Ui.Click(main, "telRecordEndBtn");
                Ui.Click(main, "telRecordDownBtn");

                Assert.Contains("STARTRECORD", Log(main));
                Assert.Contains("STOPRECORD", Log(main));
                Assert.Equal(new[] { "LG 센트릭스에 로그인 하시면 다운로드 할 수 있습니다." }, Ui.Messages);
                Assert.Equal(new[] { "http://centrex.uplus.co.kr" }, Ui.Opened());
            });
        }

        [Fact]
        public void DebugPanel_CtrlShiftDShowsItsTestButtonsRingAndOpenNewWindows()
        {
            Ui.Run(() =>
            {
                Ui.AddSite("Shop", "example.com");
                MainForm main = Ui.StartMain();
                Ui.Tabs(main).SelectedIndex = 0;
                // As on a machine where the phone module is not registered: no wrapper.
                typeof(MainForm).GetField("lgCentrexWrapper", BindingFlags.Instance | BindingFlags.NonPublic).SetValue(main, null);

                // Ctrl+Shift+D shows the debug panel even with the wrapper set to null. Its ring
                // button then stores a call from 0502-1234-1234 and pops it up, keeping the number
                // in grouped form unlike numbers from phone lines, and the log names
                // telCallbackRing.
                Ui.Raise(main, "OnKeyDown", new KeyEventArgs(Keys.D | Keys.Shift | Keys.Control));
                Assert.True(Ui.Field<Panel>(main, "areaTelDebugPanel").Visible);
                Ui.Click(main, "telRing1Btn");
                // newWindowTest1Btn accounts for the single opened address checked below.
                Ui.Click(main, "newWindowTest1Btn");
                Ui.OnDialog = dialog => Ui.Click(dialog, "saveBtn");
                Ui.Click(main, "configBtn");

                Tel call = Calls().Single();
                Assert.Equal(new[] { "수신", "0502-1234-1234" }, new[] { call.Division, call.CallerNumber });
                Assert.StartsWith("0502-1234-1234\n수신", Ui.Field<Label>(Ui.OpenForm<RingForm>(), "infoLabel").Text);
                Assert.Contains("telCallbackRing", Log(main));
                Assert.Equal(new[] { "http://www.sample-office.example/" }, Ui.Opened());
            });
        }

        [Fact]
        public void PopUps_AreDraggedCopyTheNumberCloseTogetherAndOpenTheCallersAddress()
        {
            Ui.Run(() =>
            {
                Site site = Ui.AddSite("Shop", "example.com");
                MainForm main = Ui.StartMain();
                // The debug ring button works without connecting, which gives a call and a popup
                // to position and drag.
                Ui.Click(main, "telRing1Btn");
                RingForm popup = Ui.OpenForm<RingForm>();
                Point start = popup.Location;
                Rectangle area = Screen.PrimaryScreen.WorkingArea;
                // The default popup sits 10 px from the right edge of the working area. The
                // left-top one sits 10 px from the left.
                Assert.Equal(area.Width - popup.Width - 10, start.X);
                var leftTop = new RingForm(RingForm.RING_POSITION_LEFT_TOP, Calls().Single());
                var rightTop = new RingForm(RingForm.RING_POSITION_RIGHT_TOP, Calls().Single());
                leftTop.showOnTop();
                rightTop.showOnTop();
                Assert.Equal(new[] { 10, area.Width - rightTop.Width - 10 }, new[] { leftTop.Left, rightTop.Left });
                Label number = Ui.Field<Label>(popup, "infoLabel");
                // Pressing at (10, 10) and moving to (40, 25) moves the popup by the same offset,
                // (30, 15).
                Ui.Raise(number, "OnMouseDown", new MouseEventArgs(MouseButtons.Left, 1, 10, 10, 0));
                Ui.Raise(number, "OnMouseMove", new MouseEventArgs(MouseButtons.Left, 0, 40, 25, 0));
                Assert.Equal(new Point(start.X + 30, start.Y + 15), popup.Location);
                // Clicking the number label copies it, as it does on the history detail.
                Ui.Raise(number, "OnClick", EventArgs.Empty);
                Assert.Equal(new[] { "발신번호가 복사 되었습니다." }, Ui.Messages);

                int telKey = Calls().Single().TelKey;
                // telCallerName opens a caller popup for the stored call. A separately built
                // left-bottom one is placed 10 px from the left.
                Ui.Page(main, 1).telCallerName(telKey, site.SiteNumber, "홍길동", "김직원", "5678", "http://www.example.com/admin/member/7");
                var leftBottom = new RingCallerForm(RingCallerForm.RING_CALLER_POSITION_LEFT_BOTTOM, new TelCallerService().list(telKey).Single());
                leftBottom.showOnTop();
                Assert.Equal(10, leftBottom.Left);
                // The caller popup's info button shows the hidden main window, selects the site's
                // tab and sends its browser to the caller's address.
                main.Visible = false;
                Ui.Click(Ui.OpenForm<RingCallerForm>(), "infoBtn");
                Assert.True(main.Visible);
                Assert.Same(Ui.SitePage(main, 1), Ui.Tabs(main).SelectedTab);
                Assert.Equal("http://www.example.com/admin/member/7", Ui.SitePage(main, 1).webBrowser.CoreWebView2.Source);

                // Closing the ring popup also closes the caller popups.
                Ui.Click(popup, "closeBtn");
                Assert.Null(Ui.OpenForm<RingForm>());
                Assert.Null(Ui.OpenForm<RingCallerForm>());
            });
        }
    }
}
