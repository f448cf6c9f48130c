/*
 * Main window of a desktop shell that pairs a telephone tab with one embedded browser tab per
 * saved site. Load restores window placement, wires the phone wrapper's callbacks, fills the call
 * history and then has siteTabInit rebuild the site tabs through siteTabAdd. siteTabAdd gives each
 * site a WebView2 on a shared profile folder, then either navigates to the site's admin path or
 * posts a login form. Phone events arrive through LgCentrexWrapper callbacks; the Ring, RingStart
 * and RingEnd handlers share the current call in telTemp, store it through telService, refresh the
 * history list and run a page script in one tab per distinct domain. Closing the window only hides
 * it; applicationExit saves placement and ends the message loop.
 */
using BreadDesktop.Data.Base;
using BreadDesktop.Data.Site;
using BreadDesktop.Data.Tel;
using BreadDesktop.Utils;
using Microsoft.Web.WebView2.Core;
using Microsoft.Web.WebView2.WinForms;
using Newtonsoft.Json.Linq;
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Drawing;
using System.Linq;
using System.Runtime.InteropServices;
using System.Text.RegularExpressions;
using System.Windows.Forms;

namespace BreadDesktop.Forms
{
    public partial class MainForm : Form
    {
        /// <summary>
        /// Shown in versionLb and also sent as the version query parameter of every site's admin
        /// path built in siteTabAdd.
        /// </summary>
        string version = "0.629";

        /// <summary>
        /// Key/value settings store with per-key defaults; it holds window placement, the selected
        /// tab index and the browser-profile options read in siteTabAdd.
        /// </summary>
        RegUtil reg;
        SiteService siteService;
        TelService telService;
        TelCallerService telCallerService;
        ConfigService configService;
		/// <summary>
		/// Created only in MainForm_Load, and only when LgCentrexUtil reports the module as
		/// registered, so it can stay null; most phone handlers test for null before using it.
		/// </summary>
		LgCentrexWrapper lgCentrexWrapper;

        /// <summary>
        /// The call currently being tracked. mainForm_TelCallbackRing replaces it on every ring,
        /// and RingStart and RingEnd use its TelKey to stamp the start and end times on the stored
        /// row.
        /// </summary>
        Data.Tel.Tel telTemp;

        /// <summary>
        /// Shared by every address box created in siteTabAdd. It records whether the first mouse-up
        /// after focus has already happened, so the box can tell a click that selects all from a
        /// later click that clears the selection.
        /// </summary>
        private bool _textBoxClicked = false;
        /// <summary>
        /// Win32 edit-control message that sets the grey placeholder text; MainForm_Load sends it
        /// to the keyword search box.
        /// </summary>
        private const int EM_SETCUEBANNER = 0x1501;
        /// <summary>
        /// P/Invoke of the Win32 SendMessage with a wide-string lParam, used only to pass the
        /// placeholder text for EM_SETCUEBANNER.
        /// </summary>
        [DllImport("user32.dll", CharSet = CharSet.Auto)]
        private static extern int SendMessage(
          IntPtr hWnd,
          int msg,
          int wParam,
          [MarshalAs(UnmanagedType.LPWStr)] string lParam);


        //전화연동
        bool isTelAuth = false;
        /// <summary>
        /// Written by telConnectBackgroundWorker_DoWork on the worker thread and read in
        /// RunWorkerCompleted on the UI thread. It must hold the SVC_RT and SVC_MSG keys for the
        /// failure message.
        /// </summary>
        Dictionary<string, string> telAuthResult;


        /// <summary>
        /// Only the data services are built here. The phone wrapper is wired later in
        /// MainForm_Load, because it needs the form and depends on the module check.
        /// </summary>
        public MainForm()
        {
            // Must run first: it creates every designer control that the rest of the form touches.
            InitializeComponent();
            reg = new RegUtil();
            siteService = new SiteService();
            telService = new TelService();
            telCallerService = new TelCallerService();
            configService = new ConfigService();
        }

        /// <summary>
        /// Startup order matters. Placement is set before the window appears, the phone wrapper
        /// exists before siteTabInit hands it to each tab's JSCallbacks, and the history list runs
        /// after the date pickers get their range.
        /// </summary>
        private void MainForm_Load(object sender, EventArgs e)
        {
            // The version field is only shown here; it does not come from assembly metadata.
            versionLb.Text = "version " + version;

            // Must run while the form is still hidden, because it switches StartPosition to
            // Manual.
            this.mainFormViewSetting();

            //isAutoRun
            if (reg.GetValue("isAutoRun", "Y").Equals("N")==true)
			{
                // The stored default is "Y", so auto-run is switched off only when the value is
                // exactly "N".
                AppUtil.autoRunSetting(false);
			}
			else
			{
                // Any value other than "N", including a missing key, turns auto-run on.
                AppUtil.autoRunSetting(true);
			}

			//전화연동 초기화
			telCallNumberTb.Text = configService.get("telCallNumber", "");

            // When the phone module is not registered, all phone controls stay disabled and
            // lgCentrexWrapper stays null for the life of the form.
            if (LgCentrexUtil.IsAlreadyRegistered() == false)
			{
                // Shows a failure message and disables connecting, the number box and the call
                // button.
                telConnectLb.Text = "전화연동 모듈 실패(관리자에게 문의 하세요.)";
                telConnectLb.ForeColor = Color.Red;
                // The connect button stays off here; no other code in this form turns it on
                // without a wrapper callback.
                telConnectBtn.Enabled = false;
                telCallNumberTb.Enabled = false;
                telCallBtn.Enabled = false;
            }
			else
			{
                // Starting state before any connection attempt; telConnectView changes this text
                // once a callback reports the outcome.
                telConnectLb.Text = "전화기에 접속 되지 않았습니다.";
                telConnectLb.ForeColor = Color.Red;

                //전화연결
                lgCentrexWrapper = new LgCentrexWrapper(this);
                // Every callback is set before any connect attempt, so the first login result
                // already has a handler.
                lgCentrexWrapper.TelCallbackLogin = mainForm_TelCallbackLogin;
                lgCentrexWrapper.TelCallbackLoginFail = mainForm_TelCallbackLoginFail;
                lgCentrexWrapper.TelCallbackInternetFail = mainForm_TelCallbackInternetFail;
                lgCentrexWrapper.TelCallbackConnectFail = mainForm_TelCallbackConnectFail;
                lgCentrexWrapper.TelCallbackDisconect = mainForm_TelCallbackDisconect;
                lgCentrexWrapper.TelCallbackCmdError = mainForm_TelCallbackCmdError;
                lgCentrexWrapper.TelCallbackRing = mainForm_TelCallbackRing;
                lgCentrexWrapper.TelCallbackRingStart = mainForm_TelCallbackRingStart;
                lgCentrexWrapper.TelCallbackRingEnd = mainForm_TelCallbackRingEnd;
                // The debug sink writes into telDebugTb, which is only visible after Ctrl+Shift+D.
                lgCentrexWrapper.TelCallbackDebug = telCallbackDebug;

				//prog는 전화연동 자동 연결 사용 하고 실제 연결이 되었으면
				if (configService.get("telUse", "N").Equals("Y")==true && configService.get("telConnectSuccess", "N").Equals("Y") == true)
				{
				    // Auto-connect needs both flags. telUse comes from configuration, and
				    // telConnectSuccess is written as Y or N by telConnectView and
				    // telConnectFailView after each attempt.
				    telConnect();
				}
            }

			//발신내역 초기화
			startDateTimePicker.Value = DateTime.Now.AddDays(-7);
            // Together with the start picker, the history opens on the last seven days, counted
            // from the current time.
            endDateTimePicker.Value = DateTime.Now;

            // Runs before the site tabs are built, so the phone tab's list is filled even while
            // the WebView2 controls are still starting.
            telList();

            // Not awaited because it is async void. Load returns while the site tabs are still
            // being created one after another.
            siteTabInit();

            // Puts the placeholder text into the empty keyword box; the box's Text stays empty, so
            // telList still searches with an empty keyword.
            SendMessage(telSearchKeywordTb.Handle, EM_SETCUEBANNER, 0, "키워드");
        }


        /// <summary>
        /// Rebuilds every site tab from siteService.list and is also called from configBtn_Click
        /// when the browser-data option changes. Tab page 0, the phone tab, is always kept.
        /// </summary>
        private async void siteTabInit() {
			

            //사이트 탭 세팅
            //기존 리스트 제거
            int cnt = this.tabControl.TabPages.Count;
            // Runs cnt minus 1 times and always takes the control at index 1, because each removal
            // moves the next site tab down into that slot.
            for (int i = 1; i < cnt; i++)
            {
                // The cast assumes every page after index 0 is a SiteTabPage, which holds because
                // only siteTabAdd adds pages.
                SiteTabPage tabPage = (SiteTabPage)tabControl.GetControl(1);
                this.tabControl.TabPages.Remove(tabPage);
                // Disposing the page also releases its WebView2 child, since the browser was
                // parented to the page.
                tabPage.Dispose();
            }

            //탭추가
            List<Site> siteList = siteService.list();
            // Awaited one at a time, so tabs are added in list order even though each one waits on
            // WebView2 start-up.
            foreach (Site site in siteList)
            {
                // siteTabAdd selects each new tab as it is added; the saved index below replaces
                // that selection once all tabs exist.
                await siteTabAdd(site);
            }

            //마지막 선택 됐던 TAB 보여주기
            int selectedIdx = Convert.ToInt32(reg.GetValue("mainFormTabSelectedIndex", "0"));
            // Restores the tab saved by mainFormInfoSave. The default "0" opens the phone tab.
            this.tabControl.SelectedIndex = selectedIdx;
        }

        //Main Form이 다 보여진 다음 실행 되는부분 (Application.Run() 이 된다음)
		private void MainForm_Shown(object sender, EventArgs e)
		{
			// With no saved sites, the add-site dialog opens as soon as the window is first shown.
			if (siteService.list().Count() <= 0)
			{
                // Reuses the button handler, so a confirmed dialog both stores the site and adds
                // its tab.
                siteAddBtn_Click(sender, e);
			}
		}


        //화면 배치 설정
        private void mainFormViewSetting() {
            // Saved placement is read back with these defaults: 100,100 for position and 1200 x
            // 700 for size.
            int locationX = Convert.ToInt32(reg.GetValue("mainFormLocationX", "100"));
            int locationY = Convert.ToInt32(reg.GetValue("mainFormLocationY", "100"));
            int width = Convert.ToInt32(reg.GetValue("mainFormSizeWidth", "1200"));
            int height = Convert.ToInt32(reg.GetValue("mainFormSizeHeight", "700"));

            // Starts from the working area of the screen under the form's current location; the
            // loop below widens it to the bounding box of every screen.
            int TopScreenTop = Screen.FromPoint(this.Location).WorkingArea.Top;
            int TopScreenRight = Screen.FromPoint(this.Location).WorkingArea.Right;
            int TopScreenBottom = Screen.FromPoint(this.Location).WorkingArea.Bottom;
            int TopScreenLeft = Screen.FromPoint(this.Location).WorkingArea.Left;
  
            // Takes the smallest left and top and the largest right and bottom over all screens'
            // working areas, giving one rectangle that covers the whole desktop.
            foreach (Screen s in Screen.AllScreens)
            {
                TopScreenLeft = s.WorkingArea.Left < TopScreenLeft ? s.WorkingArea.Left : TopScreenLeft;
                TopScreenRight = s.WorkingArea.Right > TopScreenRight ? s.WorkingArea.Right : TopScreenRight;
                TopScreenTop = s.WorkingArea.Top < TopScreenTop ? s.WorkingArea.Top : TopScreenTop;
                TopScreenBottom = s.WorkingArea.Bottom > TopScreenBottom ? s.WorkingArea.Bottom : TopScreenBottom;
            }

            // Clamping keeps the window inside that rectangle. With left 0, right 1920 and width
            // 1200, a saved X of 1000 is above 720, so X becomes 720.
            if (locationX < TopScreenLeft)
            {
                locationX = TopScreenLeft;
            }
            else if (locationX > (TopScreenRight - width))
            {
                // If the saved width is wider than the whole desktop, this value drops below the
                // left edge, because the left check has already been passed.
                locationX = TopScreenRight-width;
            }

            // Vertical clamping works the same way: with top 0, bottom 1040 and height 700, a
            // saved Y of 500 becomes 340.
            if (locationY < TopScreenTop)
            {
                locationY = TopScreenTop;
            }
            else if (locationY > (TopScreenBottom - height))
            {
                // A Y past bottom minus height is pulled up so the bottom edge of the window stays
                // on the desktop.
                locationY = TopScreenBottom-height;
            }

            // Without Manual, Windows would ignore the Location set on the next line.
            this.StartPosition = FormStartPosition.Manual;
            this.Location = new Point(locationX, locationY);
            this.Size = new Size(width, height);
        }

        //사이트 추가
        private async void siteAddBtn_Click(object sender, EventArgs e)
        {
            // Modal dialog; its title and domain fields are read only when it returns OK.
            SiteAddForm siteAddForm = new SiteAddForm();
            siteAddForm.ShowDialog();

            if (siteAddForm.DialogResult == DialogResult.OK)
            {
                // The new site is stored before its tab is built, so the key returned by insert is
                // known before siteTabAdd runs.
                Site site = new Site();
                site.Title = siteAddForm.title;
                // 9999 places the site late until a tab drag rewrites every site's order through
                // updateOrder with indexes 0, 1, 2 and so on.
                site.OrderValue = 9999;
                site.Domain = siteAddForm.domain;
                // New sites start without auto-login, so siteTabAdd navigates straight to the
                // admin path instead of posting a login form.
                site.IsAutoLogin = "N";
                // insert returns the stored key. siteRemoveBtn_Click, telInfoUrl and the ring
                // scripts use it to find the site later.
                int siteNumber = siteService.insert(site);
                site.SiteNumber = siteNumber;

                // Awaited so any failure while the tab is set up surfaces in this handler.
                await siteTabAdd(site);
            }
        }

        /// <summary>
        /// Builds one site tab: a WebView2 on a per-application profile folder, a read-only address
        /// bar, a host object for page script, a new-window policy, and then either direct
        /// navigation or a scripted login post. The page is added to tabControl only at the end.
        /// </summary>
        async System.Threading.Tasks.Task siteTabAdd(Site site)
        {
            SiteTabPage tabPage = new SiteTabPage();
            tabPage.Text = site.Title;
            // siteObj is what the remove, reorder, ring and telInfoUrl code read to match a tab to
            // its stored site.
            tabPage.siteObj = site;


            WebView2 webBrowser = new WebView2();


            // The profile folder name is the process's friendly name cut at its first dot; for
            // example "App.exe" gives "App".
            var applicationName = System.AppDomain.CurrentDomain.FriendlyName;
            applicationName = applicationName.Substring(0, applicationName.IndexOf('.'));
            // SpecialFolder.ApplicationData is the user's roaming application-data folder, so
            // every tab shares one profile under it.
            var localAppData = Environment.GetFolderPath(Environment.SpecialFolder.ApplicationData);
            var userDataFolder = localAppData + System.IO.Path.DirectorySeparatorChar + applicationName;

            // All tabs pass the same user data folder, so cookies and logins are shared between
            // site tabs.
            CoreWebView2Environment environment = await CoreWebView2Environment.CreateAsync(null, userDataFolder, null);
            // CoreWebView2 is null until this completes; every use of webBrowser.CoreWebView2
            // below depends on it.
            await webBrowser.EnsureCoreWebView2Async(environment);

            // With the default "Y", form autofill is turned off for this tab's browser.
            if (reg.GetValue("isEdgeDataNotSave", "Y").Equals("Y") == true)
            {
                webBrowser.CoreWebView2.Settings.IsGeneralAutofillEnabled = false;
            }

            // Gives the control a blank document first, so the login script further down has a
            // page body to attach its form to.
            webBrowser.Source = new Uri("about:blank");

            // The name "wb" is the key that the ring handlers, telInfoUrl, ieWindowOpen and the
            // test button use to find the browser inside a tab through Controls["wb"].
            webBrowser.Name = "wb";
            webBrowser.Parent = tabPage;
            webBrowser.Dock = DockStyle.Fill;

            // Each tab gets its own JSCallbacks, holding this tab's site plus the shared services
            // and phone wrapper; the wrapper is null when the phone module is missing.
            JSCallbacks jsc = new JSCallbacks(siteService, telCallerService, lgCentrexWrapper);
            jsc.siteObj = site;
            // Page script can reach this object under the name "jsCallbacks".
            webBrowser.CoreWebView2.AddHostObjectToScript("jsCallbacks", jsc);

            tabPage.webBrowser = webBrowser;

            // Docked at the top, the 18-pixel address strip takes its space first and the browser
            // fills the rest.
            Panel addressPanel = new Panel();
            addressPanel.Parent = tabPage;
            addressPanel.Height = 18;
            addressPanel.Padding = new Padding(2);
            addressPanel.BackColor = Color.FromArgb(224, 224, 224);
            addressPanel.Dock = DockStyle.Top;

            TextBox urlText = new TextBox();
            urlText.Name = "urlText";
            urlText.Parent = addressPanel;
            urlText.Dock = DockStyle.Top;
            urlText.ReadOnly = true;
            urlText.BackColor = Color.White;
            urlText.BorderStyle = BorderStyle.None;
            // These three handlers share _textBoxClicked to choose between select-all and deselect
            // on clicks in the read-only address box.
            urlText.Click += TextBox_GotFocus;
            urlText.MouseUp += TextBox_MouseUp;
            urlText.LostFocus += TextBox_LostFocus;


            // Keeps the address box in step with the browser's current address after every
            // navigation.
            webBrowser.SourceChanged += (sender, e) =>
            {
                urlText.Text = webBrowser.CoreWebView2.Source;
            };


            // For domains that contain either of these two strings, the method returns here. No
            // navigation happens, no new-window handler is set, and the page is never added to
            // tabControl.
            string chkDomain = site.Domain;
            if (chkDomain.IndexOf("semuportal.com") >= 0)
            {
                return;
            }
            else if (chkDomain.IndexOf("semuportal.co.kr") >= 0)
            {
                return;
            }


            //http://,https:// 확인
            chkDomain = chkDomain.Trim();
            // The scheme check only runs on strings of 8 or more characters; shorter domains are
            // left without a scheme.
            if (chkDomain.Length >= 8)
			{
                if (!chkDomain.Substring(0, 7).ToLower().Equals("http://"))
				{
                    if (!chkDomain.Substring(0, 8).ToLower().Equals("https://"))
                    {
                        chkDomain = "http://"+chkDomain;
                    }
				}
			}
            // Stays the base address for navigation, login posting and the same-host test in
            // NewWindowRequested.
            String domain = "";

            try
            {
                // Text that cannot form an absolute Uri, such as a short domain left without a
                // scheme, throws here and ends in the catch that sets about:blank.
                Uri uri = new Uri(chkDomain);
                // Splits the host and port part on dots. A host with a single label makes
                // hosts.Length - 2 negative, and the resulting exception is caught below.
                string[] hosts = uri.Authority.Split('.');
                string hostsLast = hosts[hosts.Length - 2] + "." + hosts[hosts.Length - 1];
                bool isAddWWW = false;
                switch (hostsLast)
                {
                    case "co.kr":
                    case "or.kr":
                    case "go.kr":
                    case "ne.kr":
                    case "re.kr":
                    case "pe.kr":
                    case "mil.kr":
                    case "ac.kr":
                    case "hs.kr":
                    case "ms.kr":
                    case "es.kr":
                    case "sc.kr":
                        if (hosts.Length == 3) isAddWWW = true;
                        break;
                    default:
                        if (hosts.Length == 2) isAddWWW = true;
                        break;
                }
                
                // Any path in the stored domain is dropped. Only scheme, the optional www and
                // Authority remain, and Authority keeps a non-default port.
                domain = uri.Scheme + "://" + (isAddWWW ? "www." : "") + uri.Authority;
            }
            catch (Exception ex)
            {
                // Any parse failure sends the tab to about:blank, and the admin path is then
                // appended to that value.
                domain = "about:blank";
            }



            // New-window requests on the same host are not handled here, so WebView2 opens its own
            // popup. Requests for another host are cancelled and sent to the external browser.
            webBrowser.CoreWebView2.NewWindowRequested += async (sender, e) =>
            {
                // Host returns an empty string when there is no match, so two addresses without a
                // matching host compare equal and keep the default popup.
                if (Host(domain) != Host(e.Uri))
                {
                    // Marking the request as handled stops WebView2 from opening its own window
                    // for this address.
                    e.Handled = true;

                    string url = e.Uri;
                    Uri newWindowUri;
                    // Only absolute http and https addresses are passed to the external browser;
                    // any other address is dropped without a message.
                    if (!Uri.TryCreate(url, UriKind.Absolute, out newWindowUri)
                        || (newWindowUri.Scheme != Uri.UriSchemeHttp && newWindowUri.Scheme != Uri.UriSchemeHttps))
                    {
                        return;
                    }
                    try
                    {
                        // 시스템 브라우저로 실행
                        AppUtil.internetExplorerOpen(newWindowUri.AbsoluteUri);
                    }
                    catch (System.ComponentModel.Win32Exception noBrowser)
                    {
                        // For a Win32Exception, the message is shown only for this one error code;
                        // any other code is swallowed silently.
                        if (noBrowser.ErrorCode == -2147467259)
                            MessageBox.Show(noBrowser.Message);
                    }
                    catch (System.Exception other)
                    {
                        // Any other failure to start the external browser is reported to the user.
                        MessageBox.Show(other.Message);
                    }
                }
            };


            // Every site opens its admin page with a fixed app_code and the current version as
            // query values.
            String adminPath = "/admin?app_code=taxi&division=&version=" + version;
            if (!(site.IsAutoLogin.Equals("Y")))
            {
                // Without auto-login, the tab goes straight to the admin page.
                webBrowser.CoreWebView2.Navigate(domain + adminPath);
            }
            else
            {
                // Auto-login posts id, password and return_url to the site's login-submit path,
                // with return_url pointing back to the admin path.
                string actionUrl = domain + "/admin/member/loginSubmit";

                var formData = new Dictionary<string, string>
                {
                    { "id", site.Id },
                    { "password", site.Password },
                    { "return_url", adminPath }
                };

                // Builds an encoded key=value&... string. WebUtility.UrlEncode turns spaces into
                // "+", which the script undoes with replace before decodeURIComponent.
                var formDataString = string.Join("&", formData.Select(kv => System.Net.WebUtility.UrlEncode(kv.Key) + "=" + System.Net.WebUtility.UrlEncode(kv.Value)));

                // The script splits each pair at its first two "=" parts only; this works because
                // encoding has already turned any "=" inside a value into %3D.
                var script = $@"
                    var form = document.createElement('form');
                    form.method = 'POST';
                    form.action = '{actionUrl}';
                    var formData = '{formDataString}';
                    formData.split('&').forEach(function (param) {{
                        var parts = param.split('=');
                        var input = document.createElement('input');
                        input.type = 'hidden';
                        input.name = decodeURIComponent(parts[0]);
                        input.value = decodeURIComponent(parts[1].replace(/\+/g, ' '));
                        form.appendChild(input);
                    }});
                    document.body.appendChild(form);
                    form.submit();
                ";

                // Runs inside the blank document set earlier; form.submit then navigates the tab
                // to the login target.
                await webBrowser.CoreWebView2.ExecuteScriptAsync(script);
            }



            // Added and selected only after the browser is ready and navigation has started, so
            // tabs appear in the order siteTabInit awaits them.
            this.tabControl.TabPages.Add(tabPage);
            this.tabControl.SelectedTab = tabPage;
        }

        /// <summary>
        /// Wired to Click, so it reacts to clicks rather than keyboard focus. It selects all text
        /// only while the first-click flag is still false and nothing is selected.
        /// </summary>
        private void TextBox_GotFocus(object sender, EventArgs e)
        {
            if (_textBoxClicked == false)
            {
                TextBox txtBox = (TextBox)sender;
                if (txtBox.SelectionLength == 0)
                    txtBox.SelectAll();
            }
        }

        /// <summary>
        /// The first mouse-up after focus only sets the flag and keeps the select-all. From then
        /// on, a mouse-up while all text is selected clears the selection.
        /// </summary>
        private void TextBox_MouseUp(object sender, MouseEventArgs e)
        {
            if (!_textBoxClicked)
            {
                _textBoxClicked = true;
                return;
            }

            var txtBox = (TextBox)sender;
            if (txtBox.SelectionLength == txtBox.Text.Length)
                txtBox.DeselectAll();
        }

        /// <summary>
        /// Resets the shared flag, so the next click in any address box selects all again.
        /// </summary>
        private void TextBox_LostFocus(object sender, EventArgs e)
        {
            TextBox txtBox = (TextBox)sender;
            txtBox.DeselectAll();
            _textBoxClicked = false;
        }



        /// <summary>
        /// Deletes the selected site after confirmation. The phone tab is skipped because it is not
        /// a SiteTabPage.
        /// </summary>
        private void siteRemoveBtn_Click(object sender, EventArgs e)
        {
            // Exact type test: only SiteTabPage instances can be deleted.
            if (this.tabControl.SelectedTab.GetType() != typeof(SiteTabPage))
            {
                return;
            }

            SiteTabPage tabPage = (SiteTabPage)this.tabControl.SelectedTab;

            if (tabPage == null)
            {
                return;
            }
            // Nothing is deleted unless the user answers Yes.
            if (System.Windows.Forms.MessageBox.Show("삭제하시겠습니까?", "Confirm delete", MessageBoxButtons.YesNo) == DialogResult.Yes)
            {
                // The stored site is deleted before its tab is removed and disposed.
                siteService.delete(tabPage.siteObj.SiteNumber);
                this.tabControl.TabPages.Remove(tabPage);
                tabPage.Dispose();
            }
        }

        /// <summary>
        /// Placement is saved on every close. A close by the user is cancelled and the window is
        /// hidden, so the process and the tray icon stay alive.
        /// </summary>
        private void MainForm_FormClosing(object sender, FormClosingEventArgs e)
        {
            this.mainFormInfoSave();

            // Only UserClosing is intercepted. Application.ExitThread closes forms with a
            // different reason, so applicationExit is not cancelled here.
            if(e.CloseReason == CloseReason.UserClosing)
            {
                //닫기만 하고 프로세스는 유지
                e.Cancel = true;
                this.Visible = false;
            }
            
        }

        /// <summary>
        /// Real exit path used by the tray menu and the exit button. Placement is saved here and
        /// again when FormClosing runs during the exit.
        /// </summary>
        private void applicationExit()
        {
            this.mainFormInfoSave();

            // Ends this thread's message loop and closes its forms, which lets FormClosing run
            // without cancelling.
            Application.ExitThread();
        }

        /// <summary>
        /// Writes the values that mainFormViewSetting and siteTabInit read back at the next start.
        /// </summary>
        private void mainFormInfoSave() {
            reg.SetValue("mainFormSizeWidth", this.Size.Width.ToString());
            reg.SetValue("mainFormSizeHeight", this.Size.Height.ToString());
            reg.SetValue("mainFormLocationX", this.Location.X.ToString());
            reg.SetValue("mainFormLocationY", this.Location.Y.ToString());
            // The index is saved as is. If the site tabs later change, it may point at a different
            // site.
            reg.SetValue("mainFormTabSelectedIndex", this.tabControl.SelectedIndex.ToString());
        }

        /// <summary>
        /// Shows the hidden window again and brings it out of the minimized state before activating
        /// it.
        /// </summary>
        private void notifyIcon1_DoubleClick(object sender, EventArgs e)
        {
            this.Visible = true;
            if (this.WindowState == FormWindowState.Minimized)
            {
                this.WindowState = FormWindowState.Normal;
            }
            this.Activate();
        }

        /// <summary>
        /// Same steps as the tray double-click: show, restore if minimized, then activate.
        /// </summary>
        private void showToolStripMenuItem_Click(object sender, EventArgs e)
        {
            this.Visible = true;
            if (this.WindowState == FormWindowState.Minimized)
            {
                this.WindowState = FormWindowState.Normal;
            }
            this.Activate();
        }

        /// <summary>
        /// Tray menu Exit: a real shutdown, unlike closing the window.
        /// </summary>
        private void exitToolStripMenuItem_Click(object sender, EventArgs e)
        {
            this.applicationExit();
        }

        /// <summary>
        /// Toolbar exit button: the same real shutdown as the tray menu.
        /// </summary>
        private void exitBtn_Click(object sender, EventArgs e)
        {
            this.applicationExit();
        }


        /// <summary>
        /// After the settings dialog returns OK, any live phone connection is dropped and, if phone
        /// use is on, a new connection is scheduled; site tabs are rebuilt when the browser-data
        /// option changed.
        /// </summary>
        private void configBtn_Click(object sender, EventArgs e)
        {
            ConfigForm cf = new ConfigForm();
            cf.ShowDialog();

            if (cf.DialogResult == DialogResult.OK)
            {
                //전화연동
                if (lgCentrexWrapper != null && lgCentrexWrapper.IsConnect)
				{
                    //접속된상태면 끊고
                    lgCentrexWrapper.telDisconnect();
                }

                //전화 사용이면
                if (lgCentrexWrapper != null && configService.get("telUse", "N").Equals("Y") == true)
                {
                    //전화 접속 버튼 비활성화
                    this.telConnectBtn.Enabled = false;

                    //0.1초 타이머
                    configTelTimer.Interval = 100;
                    // One-shot 100 ms delay: the tick handler turns the timer off before it calls
                    // telConnect, so the reconnect runs outside this handler.
                    configTelTimer.Start();
                }

                if (cf.isEdgeDataNotSaveChange)
                {
                    // Not awaited; siteTabInit removes and rebuilds every site tab so the new
                    // autofill setting applies.
                    siteTabInit();
                }
            }

        }

        /// <summary>
        /// Stopping the timer first makes each Start in configBtn_Click produce exactly one
        /// telConnect.
        /// </summary>
        private void configTelTimer_Tick(object sender, EventArgs e)
        {
            configTelTimer.Enabled = false;
            // telConnect chooses between connecting and disconnecting from the connect button's
            // text, which telConnectView sets when the disconnect callback arrives.
            telConnect();
        }

        /// <summary>
        /// After a tab drag, every site is renumbered in its on-screen order: 0, 1, 2 and so on.
        /// The phone tab is skipped and does not take a number.
        /// </summary>
        private void tabControl_DragDrop(object sender, DragEventArgs e)
        {
            int i = 0;
            foreach (TabPage tPage in tabControl.TabPages)
            {
                if (tPage.GetType() == typeof(SiteTabPage))
                {
                    SiteTabPage siteTabPage = (SiteTabPage)tPage;
                    // The post-increment gives the first site tab 0 even when the phone tab comes
                    // before it.
                    siteService.updateOrder(siteTabPage.siteObj.SiteNumber, i++);
                }
            }
        }



        /// <summary>
        /// Runs the history query with the current date range, keyword and status filter.
        /// </summary>
        private void telListBtn_Click(object sender, EventArgs e)
        {
            telList();
        }


        //전화연동
        void mainForm_TelCallbackLogin(bool isConnectValue, bool isAnotherLogined, string anotherLoginIp)
        {
            // A login that succeeded while another session is active elsewhere shows that
            // session's IP before the view is updated.
            if (isAnotherLogined)
			{
                MessageBox.Show("다른 곳에서 로그인 중입니다.(IP:" + anotherLoginIp + ")");
			}
            // The connected flag both redraws the controls and records telConnectSuccess, which
            // auto-connect reads at the next start.
            telConnectView(isConnectValue);
        }

        void mainForm_TelCallbackLoginFail()
		{
            // A failed login is written to the debug log only; no message box is shown.
            telCallbackDebug("login_fail", "로그인 실패");
            
            telConnectView(false);

		}
        void mainForm_TelCallbackInternetFail()
        {
            // The same timestamped text goes to a message box and to the debug log.
            MessageBox.Show("인터넷에 접속 할 수 없습니다.(" + DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss") + ")");
            telCallbackDebug("internet", "인터넷에 접속 할 수 없습니다.(" + DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss") + ")");
            telConnectView(false);
        }

        void mainForm_TelCallbackConnectFail()
        {
            // A dropped connection is reported the same way and resets the view to disconnected.
            MessageBox.Show("전화기와의 접속이 종료 되었습니다.(" + DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss") + ")");
            telCallbackDebug("ConnectFail", "전화기와의 접속이 종료 되었습니다.(" + DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss") + ")");
            telConnectView(false);
        }


        /// <summary>
        /// A normal disconnect only resets the view and records telConnectSuccess as N.
        /// </summary>
        void mainForm_TelCallbackDisconect() {
            telConnectView(false);
        }

        /// <summary>
        /// Both branches turn the connect button back on after telConnect disabled it. The button
        /// text is the state that telConnect reads to choose between connecting and disconnecting.
        /// </summary>
        void telConnectView(bool isConnectValue) {
            if (isConnectValue)
            {
                // Connected: the button now ends the connection, and telConnectSuccess=Y lets the
                // next start connect on its own.
                telConnectBtn.Enabled = true;
				telConnectBtn.Text = "전화기 접속 종료";
				telConnectLb.Text = "전화기에 정상적으로 접속 되었습니다.";
                telConnectLb.ForeColor = Color.Black;
                
                //manaul 추가
                configService.set("telConnectSuccess", "Y");
            }
            else
            {
                // Disconnected: the button text goes back to the value telConnect treats as
                // "connect".
                telConnectBtn.Enabled = true;
                telConnectBtn.Text = "전화기 접속";
                telConnectLb.Text = "전화기에 접속 되지 않았습니다.";
				telConnectLb.ForeColor = Color.Red;

                //manaul 추가
                configService.set("telConnectSuccess", "N");
			}
        }

        /// <summary>
        /// Same reset as the disconnected view, but with a failure message.
        /// </summary>
        void telConnectFailView() {
			telConnectBtn.Enabled = true;
			telConnectBtn.Text = "전화기 접속";
			telConnectLb.Text = "전화기에 접속 실패!";
			telConnectLb.ForeColor = Color.Red;

			//manaul 추가
			configService.set("telConnectSuccess", "N");
		}

        /// <summary>
        /// Command errors from the wrapper are shown and logged with a timestamp.
        /// </summary>
        void mainForm_TelCallbackCmdError(string cmd) {
            MessageBox.Show("CmdError : " + cmd + "("+DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss") + ")");


            telCallbackDebug("CmdError", cmd + "(" + DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss") + ")");
        }
        /// <summary>
        /// Handles a new ring. It stores the call, refreshes the history, replaces any open ring
        /// windows with a new RingForm, then runs telRing2 in one tab per distinct site domain. The
        /// debug buttons call it too.
        /// </summary>
        async void mainForm_TelCallbackRing(string telIdx, string telId, string telExtension, string callerNumber, string division, bool isStart) {

            //전화 Debug
            telCallbackDebug("telCallbackRing", telIdx + "&" + telId + "&" + telExtension + "&" + callerNumber + "&" + division + "&" + isStart.ToString());
            //전화 Debug end

            telTemp = new Data.Tel.Tel();
            // telTemp is replaced before the insert, so later start and end callbacks refer to
            // this call.
            telTemp.TelIdx = telIdx;
            telTemp.Division = division;
            telTemp.TelNumber = telId;
            telTemp.TelExtension = telExtension;
            telTemp.CallerNumber = callerNumber;

            // insert returns the row key. RingStart and RingEnd use it, and it is the first
            // argument passed to the page scripts.
            telTemp.TelKey = telService.insert(telTemp);


            // Moves the end date to now and clears the keyword and filter, so the new call appears
            // in the refreshed list.
            endDateTimePicker.Value = DateTime.Now;
            telSearchKeywordTb.Text = "";
            // If the index was not already 0, this change raises telSearchCb_SelectedIndexChanged,
            // which calls telList on its own, so the list can load twice.
            telSearchCb.SelectedIndex = 0;
            telList();


            //닫기
            //열린 폼 닫기
            List<Form> callerRingFormList = new List<Form>();
            // Forms are collected first and closed in a second loop, because closing a form while
            // enumerating Application.OpenForms changes that collection.
            foreach (Form form in Application.OpenForms)
            {
                // Exact type matches: only RingForm and RingCallerForm windows are closed.
                if (form.GetType() == typeof(BreadDesktop.Forms.RingForm))
                {
                    callerRingFormList.Add(form);
                }
                else if (form.GetType() == typeof(BreadDesktop.Forms.RingCallerForm))
                {
                    callerRingFormList.Add(form);
                }
            }



            foreach (Form form in callerRingFormList)
            {
                form.Close();
            }

            //알림창
            //수신 연결
            BreadDesktop.Forms.RingForm rf = new BreadDesktop.Forms.RingForm(BreadDesktop.Forms.RingForm.RING_POSITION_RIGHT_BOTTOM,telTemp);
            // The new ring window shows the stored telTemp, including its key.
            rf.showOnTop();

            //처음부터 시작인 사이트를 골라서 실행
            List<string> uniqueDomains = new List<string>();

            // Tabs are scanned in display order, and only the first tab for each domain string
            // gets the script; for example, two tabs with the same domain produce one call.
            foreach (TabPage tPage in tabControl.TabPages)
            {
                if (tPage.GetType() == typeof(SiteTabPage))
                {
                    SiteTabPage siteTabPage = (SiteTabPage)tPage;
                    int siteNumber = siteTabPage.siteObj.SiteNumber;
                    string siteDomain = siteTabPage.siteObj.Domain;

                    //도메인이 같으면 무시
                    if (!uniqueDomains.Contains(siteDomain))
                    {
                        uniqueDomains.Add(siteDomain);
                        // Looks the browser up by the name "wb" set in siteTabAdd.
                        WebView2 WebViewControl = (WebView2)siteTabPage.Controls["wb"];

                        // Calls the page function telRing2 with six quoted arguments: key, site
                        // number, division, line number, extension and caller number.
                        string telRingScript = "telRing2('" + telTemp.TelKey.ToString() + "', '" + siteNumber.ToString() + "', '" + telTemp.Division + "', '" + telTemp.TelNumber + "', '" + telTemp.TelExtension + "', '" + telTemp.CallerNumber + "')";
                        // Each await finishes before the next tab's script starts, so tabs are
                        // notified one after another.
                        await WebViewControl.CoreWebView2.ExecuteScriptAsync(telRingScript);
                    }
                }
            }
        }

        /// <summary>
        /// Marks the current call as started and forwards telRing2Start to one tab per domain. If
        /// no ring has created telTemp yet, only the debug line is written.
        /// </summary>
        async void mainForm_TelCallbackRingStart(string telIdx) {

            //전화 Debug
            telCallbackDebug("telCallbackRingStart", telIdx);

			if (telTemp != null)
			{
                // Stamps the start time on the row created by the ring handler, using its key.
                telService.updateStartDate(telTemp.TelKey);
                this.telList();

                //처음부터 시작인 사이트를 골라서 실행
                List<string> uniqueDomains = new List<string>();

                // Same once-per-domain scan as the ring handler.
                foreach (TabPage tPage in tabControl.TabPages)
                {
                    if (tPage.GetType() == typeof(SiteTabPage))
                    {
                        SiteTabPage siteTabPage = (SiteTabPage)tPage;
                        int siteNumber = siteTabPage.siteObj.SiteNumber;
                        string siteDomain = siteTabPage.siteObj.Domain;

                        //도메인이 같으면 무시
                        if (!uniqueDomains.Contains(siteDomain))
                        {
                            uniqueDomains.Add(siteDomain);
                            WebView2 WebViewControl = (WebView2)siteTabPage.Controls["wb"];

                            // Same six arguments as telRing2, sent to the page function
                            // telRing2Start.
                            string telRingScript = "telRing2Start('" + telTemp.TelKey.ToString() + "', '" + siteNumber.ToString() + "', '" + telTemp.Division + "', '" + telTemp.TelNumber + "', '" + telTemp.TelExtension + "', '" + telTemp.CallerNumber + "')";
                            await WebViewControl.CoreWebView2.ExecuteScriptAsync(telRingScript);
						}
                    }
                }
            }
        }

        /// <summary>
        /// Closes every ring window, stamps the end time on the current call and forwards
        /// telRing2End to one tab per domain. telTemp is not cleared, so a later end without a new
        /// ring updates the same row.
        /// </summary>
        async void mainForm_TelCallbackRingEnd(string telIdx) {

            //전화 Debug
            telCallbackDebug("telCallbackRingEnd", telIdx);

			//열린 폼 닫기
			List<Form> callerRingFormList = new List<Form>();
            // Collected first and closed afterwards, for the same OpenForms enumeration reason as
            // in the ring handler.
            foreach (Form form in Application.OpenForms)
            {
				if (form.GetType() == typeof(BreadDesktop.Forms.RingForm))
				{
					callerRingFormList.Add(form);
				}
                else if (form.GetType() == typeof(BreadDesktop.Forms.RingCallerForm))
                {
                    callerRingFormList.Add(form);
                }
			}

			foreach (Form form in callerRingFormList)
			{
				form.Close();
			}


            //끝난 시간 입력
			if (telTemp != null)
			{
				// Stores the end time against the same key that RingStart used.
				telService.updateEndDate(telTemp.TelKey);
				this.telList();

                //처음부터 시작인 사이트를 골라서 실행
                List<string> uniqueDomains = new List<string>();

                // Same once-per-domain scan as the ring handler.
                foreach (TabPage tPage in tabControl.TabPages)
				{
					if (tPage.GetType() == typeof(SiteTabPage))
					{
						SiteTabPage siteTabPage = (SiteTabPage)tPage;
						int siteNumber = siteTabPage.siteObj.SiteNumber;
						string siteDomain = siteTabPage.siteObj.Domain;

						//도메인이 같으면 무시
						if (!uniqueDomains.Contains(siteDomain))
						{
							uniqueDomains.Add(siteDomain);
							WebView2 WebViewControl = (WebView2)siteTabPage.Controls["wb"];

                            // Same six arguments, sent to the page function telRing2End.
                            string telRingScript = "telRing2End('" + telTemp.TelKey.ToString() + "', '" + siteNumber.ToString() + "', '" + telTemp.Division + "', '" + telTemp.TelNumber + "', '" + telTemp.TelExtension + "', '" + telTemp.CallerNumber + "')";
                            await WebViewControl.CoreWebView2.ExecuteScriptAsync(telRingScript);

                        }
					}
				}
			}
		}

        /// <summary>
        /// Adds one line to the hidden debug box: time, ring flag, call flag, the key padded to 25
        /// characters, then the message.
        /// </summary>
        void telCallbackDebug(string key,string msg) {
            string strDebug = "";
            strDebug += DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss") + "/";

            // A null wrapper is shown the same as not ringing and not in a call.
            strDebug += (lgCentrexWrapper != null && lgCentrexWrapper.IsRing == true ? "벨O" : "벨X") + "/";
            strDebug += (lgCentrexWrapper != null && lgCentrexWrapper.IsCall == true ? "통화O" : "통화X") + "/";



            // {0,-25} left-aligns the key in 25 characters so the messages line up in the
            // monospaced debug font.
            strDebug += string.Format("{0,-25}", key) + msg + "\r\n";
            telDebugTb.AppendText(strDebug);
        }

        private void telConnectBtn_Click(object sender, EventArgs e)
        {
            telConnect();
        }
        /// <summary>
        /// The button text decides the action. The connect text starts the background login; any
        /// other text disconnects. Both branches disable the button until a callback re-enables it
        /// through telConnectView.
        /// </summary>
        private void telConnect() {
			if (telConnectBtn.Text.Equals("전화기 접속"))
			{
                // Connecting needs telUse set to Y in configuration.
                if (!configService.get("telUse", "N").Equals("Y"))
                {
                    MessageBox.Show("전화연동 설정이 되지 않았습니다.");
                    return;
                }
                
                telConnectLb.Text = "전화기에 접속중...";
                telConnectLb.ForeColor = Color.Blue;

                telConnectBtn.Enabled = false;
                // The login and the auth check run on the worker so the UI thread stays
                // responsive.
                telConnectBackgroundWorker.RunWorkerAsync();
			}
			else
			{
                telConnectBtn.Enabled = false;
				// Disconnect text implies a live wrapper; only the disconnect callback re-enables
				// the button here.
				lgCentrexWrapper.telDisconnect();
            }
        }

        /// <summary>
        /// Runs on a worker thread: it reads the four phone settings, starts the wrapper's
        /// connection, then runs a separate auth check whose result sets isTelAuth.
        /// </summary>
        private void telConnectBackgroundWorker_DoWork(object sender, System.ComponentModel.DoWorkEventArgs e)
		{
			string telId = configService.get("telId", "");
            string telExtension = configService.get("telExtension", "");
			string telPassword = configService.get("telPassword", "");
			string telLGIMS = configService.get("telLGIMS", "");
			// The connection's success or failure arrives through the wrapper callbacks, not
			// through this method's result.
			lgCentrexWrapper.telConnect(telId, telExtension, telPassword, telLGIMS);

			
			// Runs after the connect call, whatever its result; the returned dictionary is kept
			// for the failure message.
			telAuthResult = LgCentrexUtil.authCheck(telId, telPassword, telLGIMS);

            // Only the code "0000" counts as authenticated.
            if (telAuthResult["SVC_RT"].Equals("0000"))
			{
                isTelAuth = true;
			}
			else
			{
                isTelAuth = false;
			}

		}

        /// <summary>
        /// Runs on the UI thread. An exception from DoWork is shown first; otherwise a failed auth
        /// check shows its code and message. Success shows nothing here, because the login callback
        /// updates the view.
        /// </summary>
        private void telConnectBackgroundWorker_RunWorkerCompleted(object sender, System.ComponentModel.RunWorkerCompletedEventArgs e)
		{
            if (e.Error != null)
            {
                System.Windows.Forms.MessageBox.Show("LG센트릭스 연동 오류\n\n" + e.Error.Message);
            }
            else if (this.isTelAuth == false)
			{
                System.Windows.Forms.MessageBox.Show("전화번호와 LG센트릭스 비밀번호가 맞지 않습니다.(" + telAuthResult["SVC_RT"] + ":" + telAuthResult["SVC_MSG"] + ")");
			}
		}





        /// <summary>
        /// Places a call to the number in the text box after checking the connection and that the
        /// box is not empty.
        /// </summary>
        private void telCall_Click(object sender, EventArgs e)
        {
            //전화 걸기 버튼
            if (!lgCentrexWrapper.IsConnect)
            {
                System.Windows.Forms.MessageBox.Show("전화기에 접속 되지 않았습니다.");
                return;
            }

            if (this.telCallNumberTb.Text.Trim().Equals(""))
            {
                System.Windows.Forms.MessageBox.Show("전화번호를 입력해 주세요.");
                return;
            }
			// The number is formatted by TelUtil.telFormat, written back to the box, dialled, then
			// saved as telCallNumber, which MainForm_Load puts back in the box at the next start.
			string number = this.telCallNumberTb.Text.Trim();
			number = TelUtil.telFormat(number);
			this.telCallNumberTb.Text = number;
            lgCentrexWrapper.telCall(number);
            
            configService.set("telCallNumber", number);
        }

		//수신전화시 내선 눌렀을경우 콜백
        public bool telReturn(string number, bool isAfterReturn) {
            // Public so code outside this form can ask for a transfer; it returns false when there
            // is no live connection and otherwise passes on the wrapper's result.
            if (lgCentrexWrapper == null || !lgCentrexWrapper.IsConnect)
			{
                MessageBox.Show("전화기에 접속 되지 않았습니다.");
                return false;
            }


            return lgCentrexWrapper.telTransfer(number, isAfterReturn);
        }

        //수신전화시 주소 누를경우 콜백
        public void telInfoUrl(int siteNumber, String url)
        {
            //표시
			WebView2 WebViewControl = null;
            // Selects the first site tab whose stored SiteNumber matches, then navigates that
            // tab's browser to the given address.
            foreach (TabPage tPage in tabControl.TabPages)
            {
                if (tPage.GetType() == typeof(SiteTabPage))
                {
                    SiteTabPage siteTabPage = (SiteTabPage)tPage;
                    if (siteNumber == siteTabPage.siteObj.SiteNumber)
                    {
                        tabControl.SelectedTab = tPage;
                        WebViewControl = (WebView2)siteTabPage.Controls["wb"];
                        break;
                    }
                }
            }

            // No matching site tab: show a message and do nothing else.
            if (WebViewControl == null)
            {
                MessageBox.Show("사이트가 없습니다.");
                return;
            }
            
            WebViewControl.CoreWebView2.Navigate(url);
        }


        /// <summary>
        /// Debug-panel test: simulates an incoming ring with fixed values, which stores a real row
        /// and runs the page scripts.
        /// </summary>
        private void telRing1Btn_Click(object sender, EventArgs e)
        {
            mainForm_TelCallbackRing("1", "07012345678", "5678", "0502-1234-1234", "수신",false);
        }

        /// <summary>
        /// Same test with the outgoing division value.
        /// </summary>
        private void telRing2Btn_Click(object sender, EventArgs e)
        {
            mainForm_TelCallbackRing("1", "07012345678", "5678", "0502-1234-1234", "발신", false);
        }

        /// <summary>
        /// Rebuilds the history list from telService using the picker dates, keyword and status
        /// filter. The column order here sets the subitem indexes that the click handlers read,
        /// such as index 10 for the key.
        /// </summary>
        private void telList() {

			//발신내역
			String startDate = startDateTimePicker.Value.ToString("yyyy-MM-dd");
			String endDate = endDateTimePicker.Value.ToString("yyyy-MM-dd");
            String keyword = telSearchKeywordTb.Text; 

            // Filter index 1 gives "N", 2 gives "Y", and anything else, including 0 or no
            // selection, gives an empty value.
            String isSuccess = "";
            if(telSearchCb.SelectedIndex==1)
            {
                isSuccess = "N";
            }else if (telSearchCb.SelectedIndex == 2)
            {
                isSuccess = "Y";
            }


			telListView.Items.Clear();
            List<Data.Tel.Tel> list = telService.list(startDate, endDate, keyword, isSuccess);
            // The first column shows a running row number starting at 1; the designer gives it
            // width zero.
            int cnt = 1;
            foreach (var ent in list)
            {
				string callerName = ent.CallerName;
                if (ent.CallerName != null)
				{
                    if (ent.CallerCnt > 1)
					{
                        // When more than one caller matches, the count is added; for example
                        // CallerName "A" with CallerCnt 3 shows "A 외 3건".
                        callerName = ent.CallerName + " 외 " + ent.CallerCnt.ToString() + "건";
					}
				}

                System.Windows.Forms.ListViewItem lvitem = new System.Windows.Forms.ListViewItem(cnt.ToString());
                lvitem.SubItems.Add(callerName);
                lvitem.SubItems.Add(ent.Division);
                lvitem.SubItems.Add(TelUtil.telFormat(ent.CallerNumber));
                // RegisterDate must parse as a date; it is shown as month-day and hours:minutes.
                DateTime regDate = DateTime.Parse(ent.RegisterDate);
                lvitem.SubItems.Add(regDate.ToString("MM-dd HH:mm"));
                lvitem.SubItems.Add(ent.IsSuccess);
                lvitem.SubItems.Add(ent.TelStartDate);
                lvitem.SubItems.Add(ent.TelEndDate);
                lvitem.SubItems.Add(TelUtil.telFormat(ent.TelNumber));
                lvitem.SubItems.Add(TelUtil.telFormat(ent.TelExtension));
                // Index 10 holds the stored key. telListView_MouseClick and reOpenBtn_Click parse
                // it back with int.Parse.
                lvitem.SubItems.Add(ent.TelKey.ToString());

                //실패면 붉은색 표시
                if (ent.IsSuccess != null)
                {
                    if (ent.IsSuccess.Equals("N"))
                    {
                        // Turning off the item style lets a single subitem keep its own colors.
                        lvitem.UseItemStyleForSubItems = false;
                        // Index 2 is the division column, so a failed call is marked by a red cell
                        // in that column.
                        lvitem.SubItems[2].ForeColor = Color.White;
                        lvitem.SubItems[2].BackColor = Color.Red;
                    }
                }


                telListView.Items.Add(lvitem);
                cnt++;
            }
        }

        /// <summary>
        /// Loads the details of the clicked row, using the key kept in subitem 10.
        /// </summary>
        private void telListView_MouseClick(object sender, System.Windows.Forms.MouseEventArgs e)
        {
            int selectedIndex = telListView.HitTest(e.X, e.Y).Item.Index;
            int telKey = int.Parse(telListView.Items[selectedIndex].SubItems[10].Text);
            telCaller(telKey);
        }

        /// <summary>
        /// Double-click dials the row's caller number from subitem 3, in the formatted form telList
        /// stored. Nothing happens without a live connection or with an empty number.
        /// </summary>
        private void telListView_DoubleClick(object sender, EventArgs e)
        {
            if (telListView.SelectedItems.Count == 1)
            {
                string phoneNumber = telListView.SelectedItems[0].SubItems[3].Text;
                
                if (lgCentrexWrapper == null || !lgCentrexWrapper.IsConnect)
				{
                    return;
                }
                if (phoneNumber.Trim().Equals(""))
				{
                    return;
                }
                
                lgCentrexWrapper.telCall(phoneNumber);
            }
        }

        /// <summary>
        /// Fills the right-hand detail area for one stored call: number, division, time, optional
        /// call length and the matching caller rows. It also copies the number into the dial box.
        /// </summary>
        private void telCaller(int telKey) {

            // These controls start hidden in the designer and appear from the first selected call
            // onward.
            telCallerDivisionLb.Visible = true;
            telCallerNumberLb.Visible = true;
            telCallerTimeLb.Visible = true;
            telCallerReOpenBtn.Visible = true;
            telCallerListView.Visible = true;


            BreadDesktop.Data.Tel.Tel tel = telService.find(telKey);


            telCallNumberTb.Text = TelUtil.telFormat(tel.CallerNumber);
            telCallerDivisionLb.Text = tel.Division;
            telCallerNumberLb.Text = TelUtil.telFormat(tel.CallerNumber);
            DateTime regDate = DateTime.Parse(tel.RegisterDate);
            telCallerTimeLb.Text = regDate.ToString("yyyy-MM-dd HH:mm");


            // A successful call is shown in plain colors; any other value, including null, is
            // shown in white on red.
            if (tel.IsSuccess != null && tel.IsSuccess.Equals("Y"))
            {
				telCallerNumberLb.BackColor = Color.Transparent;
				telCallerNumberLb.ForeColor = Color.Black;
				// The length is added only when an end time exists. For example, a start at
				// 10:00:00 and an end at 10:02:05 give 125초.
				if (tel.TelEndDate != null && tel.TelEndDate.Equals("") == false)
				{
					DateTime startDateTime = DateTime.Parse(tel.TelStartDate);
					TimeSpan ts = DateTime.Parse(tel.TelEndDate) - startDateTime;
					telCallerTimeLb.Text = telCallerTimeLb.Text + " / 통화시간:" + ((int)ts.TotalSeconds).ToString() + "초";
				}
			}
			else
			{
				telCallerNumberLb.BackColor = Color.Red;
				telCallerNumberLb.ForeColor = Color.White;
			}
			

            // The caller rows come from telCallerService for this key. The site number and address
            // go in subitems 4 and 5, which have width zero in the designer.
            telCallerListView.Items.Clear();
            List<TelCaller> callerList = telCallerService.list(telKey);
            foreach (var ent in callerList)
            {
                System.Windows.Forms.ListViewItem lvitem = new System.Windows.Forms.ListViewItem(ent.SiteTitle);
                lvitem.SubItems.Add(ent.CallerName);
                lvitem.SubItems.Add(ent.StaffName);
                lvitem.SubItems.Add(TelUtil.telFormat(ent.StaffExtension));
                lvitem.SubItems.Add(ent.SiteNumber.ToString());
                lvitem.SubItems.Add(ent.Url);

                telCallerListView.Items.Add(lvitem);
            }
        }

        /// <summary>
        /// Double-clicking a caller row opens its address in that site's tab through telInfoUrl.
        /// </summary>
        private void telCallerListView_DoubleClick(object sender, EventArgs e)
        {
            if (telCallerListView.SelectedItems.Count == 1)
            {
                System.Windows.Forms.ListViewItem lvitem = telCallerListView.SelectedItems[0];

                // Reads the site number and address from the zero-width columns filled in
                // telCaller.
                int siteNumber = int.Parse(lvitem.SubItems[4].Text);
                string url = lvitem.SubItems[5].Text;
                
                telInfoUrl(siteNumber, url);
            }
        }

        private void telCallerBtn_Click(object sender, EventArgs e)
        {
        }

        /// <summary>
        /// Clicking the number label copies its trimmed text to the clipboard; the message is shown
        /// before the copy.
        /// </summary>
        private void telCallerNumberLb_Click(object sender, EventArgs e)
        {
            if (!telCallerNumberLb.Text.Trim().Equals(""))
            {
                MessageBox.Show("발신번호가 복사 되었습니다.");
                Clipboard.SetText(this.telCallerNumberLb.Text.Trim());
            }
        }

        /// <summary>
        /// Reopens the ring windows for the selected history row: it closes any open ones, shows a
        /// RingForm for the stored call, then one RingCallerForm for each matching caller.
        /// </summary>
        private void reOpenBtn_Click(object sender, EventArgs e)
        {
            if (telListView.SelectedItems.Count == 1)
            {
                // The key comes from subitem 10, as set in telList.
                int telKey = int.Parse(telListView.SelectedItems[0].SubItems[10].Text);

                Data.Tel.Tel tel = telService.find(telKey);
                if (tel != null)
                {

                    //닫기
                    //열린 폼 닫기
                    List<Form> callerRingFormList = new List<Form>();
                    // Collected, then closed in a separate loop, because closing changes
                    // Application.OpenForms.
                    foreach (Form form in Application.OpenForms)
                    {
                        if (form.GetType() == typeof(BreadDesktop.Forms.RingForm))
                        {
                            callerRingFormList.Add(form);
                        }
                        else if (form.GetType() == typeof(BreadDesktop.Forms.RingCallerForm))
                        {
                            callerRingFormList.Add(form);
                        }
                    }


                    foreach (Form form in callerRingFormList)
                    {
                        form.Close();
                    }

                    //알림창
                    //수신 연결
                    BreadDesktop.Forms.RingForm rf = new BreadDesktop.Forms.RingForm(BreadDesktop.Forms.RingForm.RING_POSITION_RIGHT_BOTTOM,tel);
                    rf.showOnTop();

                    // One caller window is opened per caller row; with no rows, only the main ring
                    // window appears.
                    List<TelCaller> callerList = telCallerService.list(tel.TelKey);
                    foreach(var callerTemp in callerList)
					{
                        BreadDesktop.Forms.RingCallerForm rcf = new BreadDesktop.Forms.RingCallerForm(BreadDesktop.Forms.RingCallerForm.RING_CALLER_POSITION_RIGHT_BOTTOM, callerTemp);
                        rcf.showOnTop();
                    }

                }

            }
        }


        /// <summary>
        /// Ctrl+Shift+D toggles the debug panel. KeyPreview is on in the designer, so the form sees
        /// the key even when a child control has focus.
        /// </summary>
        private void MainForm_KeyDown(object sender, KeyEventArgs e)
        {

            if (e.KeyData == (Keys.D | Keys.Shift | Keys.Control))
            {
                if (areaTelDebugPanel.Visible==false)
				{
                    // Each time the panel is shown it is resized to 800 x 300, with a 260-pixel
                    // log box.
                    areaTelDebugPanel.Size = new Size(800, 300);
                    telDebugTb.Size = new Size(800, 260);


                    areaTelDebugPanel.Show();
                }else
				{
                    areaTelDebugPanel.Hide();
				}

            }
        }

        private void MainForm_ResizeEnd(object sender, EventArgs e)
        {
            // Centers the 1000-pixel phone panel horizontally; with a client width of 1184, Left
            // becomes 92.
            areaTelMainPn.Left = (this.ClientSize.Width - areaTelMainPn.Width) / 2;
        }

        private void tabControl_SelectedIndexChanged(object sender, EventArgs e)
        {
            //TABINDEX CHANGE
            areaTelMainPn.Left = (this.ClientSize.Width - areaTelMainPn.Width) / 2;
        }

        /// <summary>
        /// Enter in the dial box places the call, the same as the call button.
        /// </summary>
        private void telCallNumberTb_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (e.KeyChar == Convert.ToChar(Keys.Enter))
            {
                telCall_Click(sender, e);
            }
        }

		/// <summary>
		/// Enter in the keyword box runs the search, the same as the search button.
		/// </summary>
		private void telSearchKeywordTb_KeyPress(object sender, KeyPressEventArgs e)
		{
			if (e.KeyChar == Convert.ToChar(Keys.Enter))
			{
                telListBtn_Click(sender, e);
			}
		}


        /// <summary>
        /// Changing the status filter reloads the list at once.
        /// </summary>
        private void telSearchCb_SelectedIndexChanged(object sender, EventArgs e)
        {
            telList();
        }

        /// <summary>
        /// Back button for the selected site tab; it is ignored on the phone tab and shows a
        /// message when there is no history to go back to.
        /// </summary>
        private void webPrevBtn_Click(object sender, EventArgs e)
        {
            if (this.tabControl.SelectedTab.GetType() != typeof(SiteTabPage))
            {
                return;
            }
            SiteTabPage tabPage = (SiteTabPage)this.tabControl.SelectedTab;
            if (tabPage.webBrowser.CanGoBack)
			{
                tabPage.webBrowser.GoBack();
			}
			else
			{
                System.Windows.Forms.MessageBox.Show("처음 입니다.");
			}
        }
        /// <summary>
        /// Forward button; same tab check, with a message when there is nothing to go forward to.
        /// </summary>
        private void webNextBtn_Click(object sender, EventArgs e)
        {
            if (this.tabControl.SelectedTab.GetType() != typeof(SiteTabPage))
            {
                return;
            }

            SiteTabPage tabPage = (SiteTabPage)this.tabControl.SelectedTab;
            if (tabPage.webBrowser.CanGoForward)
            {
                tabPage.webBrowser.GoForward();
            }
            else
            {
                System.Windows.Forms.MessageBox.Show("마지막 입니다.");
            }
        }

        /// <summary>
        /// Reloads the selected site tab; it is ignored on the phone tab.
        /// </summary>
        private void webReloadBtn_Click(object sender, EventArgs e)
        {
            if (this.tabControl.SelectedTab.GetType() != typeof(SiteTabPage))
            {
                return;
            }

            SiteTabPage tabPage = (SiteTabPage)this.tabControl.SelectedTab;
            tabPage.webBrowser.CoreWebView2.Reload();
        }

        /// <summary>
        /// Public entry that opens a window through window.open in the selected tab's browser. The
        /// arguments are pasted into the script between single quotes.
        /// </summary>
        public async void ieWindowOpen(string url,string target,string windowOptions)
		{
            telCallbackDebug("ieWindowOpen", url + "/" + target + "/" + windowOptions);

			try
			{
				// On the phone tab there is no "wb" control, so webView is null, the next use
				// throws, and the catch below takes over.
				WebView2 webView = (WebView2)tabControl.SelectedTab.Controls["wb"];
				string script =
                    @"window.open('"+url+@"',
				'"+target+@"',
             '"+windowOptions+@"')";


				// A cross-host address opened this way reaches the NewWindowRequested handler set
				// in siteTabAdd.
				await webView.CoreWebView2.ExecuteScriptAsync(script);
			}
			catch (Exception ex)
			{
				// Fallback: the address is started through the shell as an msedge.exe argument,
				// with double quotes inside it changed to %22 so it stays one quoted argument.
				System.Diagnostics.Process process;
				process = new System.Diagnostics.Process();
				process.StartInfo.UseShellExecute = true;
				process.StartInfo.FileName = "msedge.exe"; // Edge 브라우저를 실행시킵니다.
				process.StartInfo.Arguments = "-- \"" + (url ?? "").Replace("\"", "%22") + "\"";
				process.StartInfo.WindowStyle = System.Diagnostics.ProcessWindowStyle.Normal;

				process.Start();
			}
        }

        /// <summary>
        /// Opens a fixed help page in the external browser.
        /// </summary>
        private void helpBtn_Click(object sender, EventArgs e)
		{
			AppUtil.internetExplorerOpen("https://help.example/desktop-start/memo-tab-guide");
        }

		/// <summary>
		/// Opens a fixed remote-support page in the external browser.
		/// </summary>
		private void remoteSupportBtn_Click(object sender, EventArgs e)
		{
			AppUtil.internetExplorerOpen("https://939.co.kr/support-desk/");
		}

        /// <summary>
        /// Debug test: runs window.open in the first site tab, index 1. Errors, including the
        /// absence of any site tab, are shown in a message box.
        /// </summary>
        private async void newWindowTest1Btn_Click(object sender, EventArgs e)
        {
            try
            {
                string URL = "http://www.sample-office.example";
                string target = "_blank";
                string windowOptions = "width=750,height=580,top=200,left=585,toolbar=no,location=no,scrollbars=yes,resizable=yes" ;

                       // Index 1 is the first tab after the phone tab.
                       WebView2 webView = (WebView2)tabControl.TabPages[1].Controls["wb"];

                       var script =
	                       @"window.open('"+URL+@"',
				       '"+target+@"',
				       '"+windowOptions+@"')";
                       await webView.CoreWebView2.ExecuteScriptAsync(script);
            }
            catch (Exception o)
            {
                System.Windows.Forms.MessageBox.Show(o.Message);
            }
        }

        /// <summary>
        /// Debug test: opens the sample address through cmd's start command.
        /// </summary>
        private void newWindowTest2Btn_Click(object sender, EventArgs e)
        {


            string url = "http://www.sample-office.example";
            try
            {
                System.Diagnostics.Process process;
                process = new System.Diagnostics.Process();
                process.StartInfo.FileName = "cmd.exe"; // 명령 프롬프트를 실행시킵니다.
                process.StartInfo.Arguments = "/c start msedge " + url;
                process.StartInfo.WindowStyle = System.Diagnostics.ProcessWindowStyle.Normal;

                process.Start();
            }
            catch (Exception ex)
            {
                System.Windows.Forms.MessageBox.Show(ex.Message);
            }
        }

        /// <summary>
        /// Starts recording through the wrapper, but only when it exists and is connected.
        /// </summary>
        private void telRecordStartBtn_Click(object sender, EventArgs e)
        {
            if (lgCentrexWrapper == null || !lgCentrexWrapper.IsConnect)
            {
                System.Windows.Forms.MessageBox.Show("전화기에 접속 되지 않았습니다.");
                return;
            }

            lgCentrexWrapper.recordStart();
        }

        /// <summary>
        /// Ends recording, with the same connection check.
        /// </summary>
        private void telRecordEndBtn_Click(object sender, EventArgs e)
        {
            if (lgCentrexWrapper == null || !lgCentrexWrapper.IsConnect)
            {
                System.Windows.Forms.MessageBox.Show("전화기에 접속 되지 않았습니다.");
                return;
            }

            lgCentrexWrapper.recordEnd();
        }

        /// <summary>
        /// Shows a message, then opens the phone service's web page in the external browser.
        /// </summary>
        private void telRecordDownBtn_Click(object sender, EventArgs e)
        {
            System.Windows.Forms.MessageBox.Show("LG 센트릭스에 로그인 하시면 다운로드 할 수 있습니다.");
            AppUtil.internetExplorerOpen("http://centrex.uplus.co.kr");
        }

        internal static string Host(string text)
        {

            // The lookbehind keeps the scheme out of the match. The pattern has no ignore-case
            // option, so only lowercase letters, digits, dots and hyphens match, and the last
            // label must be two or more letters.
            string strRegex = @"(?<=https?://)([a-z0-9]+(-[a-z0-9]+)*\.)+[a-z]{2,}";

            Regex re = new Regex(strRegex);

            string result = "";

            // Only the first match is used; the loop stops after it.
            foreach (var m in re.Matches(text))
            {
                result= m.ToString();
                break;
            }

            return result;
        }

        /// <summary>
        /// Runs once, 500 ms after start, because the designer enables the timer and this handler
        /// stops it on its first tick.
        /// </summary>
        private void startHideTimer_Tick(object sender, EventArgs e)
        {
            // Stopped first so that the hide below never happens twice.
            startHideTimer.Stop();

            //자동시작이면 hide
            if (GlobalVar.Instance.isAuto)
            {
                // The flag is cleared so that later code sees the window as started by the user,
                // and the window goes to the tray.
                GlobalVar.Instance.isAuto=false;
                this.Visible = false;

                //다른 사용자에게 메시지
                MessageAlertForm maf = new MessageAlertForm(Process.GetCurrentProcess().ProcessName + " 프로그램이 실행 되었습니다.\n트레이아이콘을 확인 하세요." ,5000);
                // The notice names the current process and is created with the value 5000; it
                // tells the user to look for the tray icon.
                maf.showOnTop();
            }


        }
    }
}
