using BreadDesktop.Data.Site;
using BreadDesktop.Data.Tel;
using BreadDesktop.Utils;
using System;
using System.Runtime.InteropServices;
using System.Windows.Forms;

namespace BreadDesktop.Forms
{
    /// <summary>
    /// WebView2에서 샘플러 스크립트 인터페이스에서 네이티브 코드와 연동시키는 클래스입니다.
    /// ex) 웹페이지에서 >> window.chrome.webview.hostObjects.jsCallbacks.errorMsg('메시지');
    /// </summary>
    [ClassInterface(ClassInterfaceType.AutoDual)]
    [ComVisible(true)]
    public class JSCallbacks
    {
        /// <summary>
        /// The site currently shown. saveAuth writes to it, so it must be set before the page calls
        /// saveAuth.
        /// </summary>
        public Site siteObj { get; set; }

        private SiteService siteService;
        private TelCallerService telCallerService;
        private LgCentrexWrapper lgCentrexWrapper;

        /// <summary>
        /// lgCentrexWrapper may be null. The phone methods check for that and show a message
        /// instead of calling it.
        /// </summary>
        public JSCallbacks(SiteService siteService, TelCallerService telCallerService, LgCentrexWrapper lgCentrexWrapper)
        {
            this.siteService = siteService;
            this.telCallerService = telCallerService;
            this.lgCentrexWrapper = lgCentrexWrapper;
        }

        /// <summary>
        /// 웹에서 사용여부를 체크하는 코드에 사용되는 함수 (마이taUP 용)
        /// </summary>
        /// <returns>
        /// "Y" : 앱
        /// "N" : 웹
        /// </returns>
        public string isApplication()
        {
            // Always Y, because these callbacks exist only inside the desktop app.
            return "Y";
        }

        public string isFensabexApplication()
        {
            return "Y";
        }
        /// <summary>
        /// 웹페이지에서 에러 발생했을 때 경고창을 만들기 위한 함수
        /// </summary>
        /// <param name="msg"></param>
        public void errorMsg(string msg)
        {
            ErrorForm errorForm = new ErrorForm(msg);
            errorForm.Show();
        }

        /// <summary>
        /// IE WINDOW가 웹에서 사용하는 기능이므로 사용되지 않음.
        /// </summary>
        /// <returns></returns>
        public string isIeWindowOpen() 
        {
            return "Y";
        }

        /// <summary>
        /// IE WINDOW가 웹에서 사용하는 기능이므로 사용되지 않음
        /// </summary>
        /// <param name="url"></param>
        /// <param name="target"></param>
        /// <param name="windowOptions"></param>
        public void ieWindowOpen(string url, string target, string windowOptions)
        {
            // The call is forwarded to the first open MainForm.
            MainForm mainForm = null;
            foreach (Form form in Application.OpenForms)
            {
                if (form.GetType() == typeof(MainForm))
                {
                    mainForm = (MainForm) form;
                    break;
                }
            }
            
            mainForm.ieWindowOpen(url, target, windowOptions);
        }

        public void externalWebBrowserOpen(string url)
        {
            AppUtil.internetExplorerOpen(url);
        }

        /// <summary>
        /// Stores the credentials through SiteDao, which encrypts them. siteObj then keeps them in
        /// plain text, so later reads in this session see the new values.
        /// </summary>
        public void saveAuth(string siteNumber, string isAutoLogin, string id, string password)
        {
            siteService.updateAuth(siteObj.SiteNumber, isAutoLogin, id, password);

            // 2020.10.14 정보 업데이트
            siteObj.IsAutoLogin = isAutoLogin;
            siteObj.Id = id;
            siteObj.Password = password;
        }

        #region LG 유플러스 전화기

        /// <summary>
        /// 커스텀 웹뷰에서 호출 할 수 있는 함수입니다.
        /// 전화기와 연결된 LG 전화기에 전화걸기
        /// </summary>
        /// <param name="number"></param>
        public void telCall(string number)
        {
            // The connection is checked before the number, so a disconnected phone is reported
            // first.
            if (lgCentrexWrapper == null || !lgCentrexWrapper.IsConnect)
            {
                System.Windows.Forms.MessageBox.Show("전화기에 접속 되지 않았습니다.");
                return;
            }

            // Blank or whitespace-only numbers are rejected. Other numbers are passed on
            // untrimmed.
            if (number == null || number.Trim().Equals(""))
            {
                MessageBox.Show("전화번호를 입력해 주세요.");
                return;
            }

            lgCentrexWrapper.telCall(number);
        }

        /// <summary>
        /// 커스텀 웹뷰에서 호출 할 수 있는 함수입니다.
        /// 전화기의 녹음 버튼 누르기
        /// </summary>
        public void recordStart()
        {
            if (lgCentrexWrapper == null || !lgCentrexWrapper.IsConnect)
            {
                System.Windows.Forms.MessageBox.Show("전화기에 접속 되지 않았습니다.");
                return;
            }

            lgCentrexWrapper.recordStart();
        }

        /// <summary>
        /// 커스텀 웹뷰에서 호출 할 수 있는 함수입니다.
        /// 전화기의 녹음 종료 버튼 누르기
        /// </summary>
        public void recordEnd()
        {
            if (lgCentrexWrapper == null || !lgCentrexWrapper.IsConnect)
            {
                System.Windows.Forms.MessageBox.Show("전화기에 접속 되지 않았습니다.");
                return;
            }

            lgCentrexWrapper.recordEnd();
        }

        /// <summary>
        /// LGU+ 센트릭스 사이트를 오픈
        /// </summary>
        public void recordDownload()
        {
            // Recordings are not fetched here; the user logs in on the provider's site to download
            // them.
            MessageBox.Show("LG 센트릭스에 로그인 하시면 다운로드 할 수 있습니다.");
            AppUtil.internetExplorerOpen("http://centrex.uplus.co.kr");
        }

        /// <summary>
        /// LG 유플러스 팝업창 띄우기
        /// </summary>
        /// <param name="telKey"></param>
        /// <param name="siteNumber"></param>
        /// <param name="callerName"></param>
        /// <param name="staffName"></param>
        /// <param name="staffExtension"></param>
        /// <param name="url"></param>
        public void telCallerName(int telKey, int siteNumber, string callerName, string staffName, string staffExtension, string url)
        {
            TelCaller telCaller = new TelCaller();
            telCaller.TelKey = telKey;
            telCaller.SiteNumber = siteNumber;
            telCaller.CallerName = callerName;
            telCaller.StaffName = staffName;
            telCaller.StaffExtension = staffExtension;
            telCaller.Url = url;
            
            // The new row id is stored back as CallerKey before the popup receives the object.
            telCaller.CallerKey = telCallerService.insert(telCaller);

            // The popup is anchored bottom-right and shown above other windows.
            RingCallerForm ringCallerForm = new RingCallerForm(RingCallerForm.RING_CALLER_POSITION_RIGHT_BOTTOM, telCaller);
            ringCallerForm.showOnTop();
        }

        #endregion
    }
}
