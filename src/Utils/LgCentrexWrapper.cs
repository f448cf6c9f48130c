/*
 * Wraps a hidden ActiveX telephony control and turns its string events into call state and
 * callbacks for the host form. The constructor creates the control, hooks its events and adds it
 * to the given form; telConnect must run before calls, and the login result event marks the
 * connection. Events arrive as pipe-separated key:value text that msg parses into a dictionary.
 * The ring and channel-list events record the current call's index, direction, number and
 * channels, and a channel-out event that matches those channels ends the call. The flags isRing,
 * isCall, isClickToCall and isUserClose are shared between the public commands and the event
 * handlers, and each delegate field is null-checked before use.
 */
using System;
using System.Collections.Generic;
using AxLGUBASEOPENAPILib;

namespace BreadDesktop.Utils
{
    public class LgCentrexWrapper
    {
        #region Constructor

        /// <summary>
        /// Every handler below is wired here, before the control is added to the form; the field is
        /// null on construction, so this block runs for each new instance.
        /// </summary>
        public LgCentrexWrapper(System.Windows.Forms.Form form)
        {
            if (this.lguApi == null)
            {
                this.lguApi = new AxLGUBASEOPENAPILib.AxLGUBaseOpenApi();
                /*
               * 이벤트 등록 시작
               */
                //로그인 결과 수신 이벤트
                this.lguApi.SendLoginResultEvent += new AxLGUBASEOPENAPILib._DLGUBaseOpenApiEvents_SendLoginResultEventEventHandler(axLGUBaseOpenApi_SendLoginResultEvent);
                //네트워크 이상수신 이벤트
                this.lguApi.SendNetworkErrorEvent += new EventHandler(axLGUBaseOpenApi_SendNetworkErrorEvent);
                //명령 실패결과 이벤트
                this.lguApi.SendCmdErrorEvent += new AxLGUBASEOPENAPILib._DLGUBaseOpenApiEvents_SendCmdErrorEventEventHandler(axLGUBaseOpenApi_SendCmdErrorEvent);
                //수발신시 수신 이벤트
                this.lguApi.SendRingEvent += new AxLGUBASEOPENAPILib._DLGUBaseOpenApiEvents_SendRingEventEventHandler(axLGUBaseOpenApi_SendRingEvent);
                //수발신시 수신 채널정보 이벤트
                this.lguApi.SendChannelListEvent += new AxLGUBASEOPENAPILib._DLGUBaseOpenApiEvents_SendChannelListEventEventHandler(axLGUBaseOpenApi_SendChannelListEvent);
                //수발신시 종료 채널정보 이벤트
                this.lguApi.SendChannelOutEvent += new AxLGUBASEOPENAPILib._DLGUBaseOpenApiEvents_SendChannelOutEventEventHandler(axLGUBaseOpenApi_SendChannelOutEvent);
                //명령이행 결과값에 대한 이벤트
                this.lguApi.SendCommandResultEvent += new AxLGUBASEOPENAPILib._DLGUBaseOpenApiEvents_SendCommandResultEventEventHandler(axLGUBaseOpenApi_SendCommandResultEvent);
                //LguBaseOpenAPI 초기화 완료 이벤트
                this.lguApi.ReadyStateChange += new EventHandler(axLGUBaseOpenApi_ReadyStateChange);
                //전달된 Message를 Log레벨 4에 기록한다. ("STRING EventName"), ("STRING EventValue")
                this.lguApi.SendEtcEvent += new AxLGUBASEOPENAPILib._DLGUBaseOpenApiEvents_SendEtcEventEventHandler(axLGUBaseOpenApi_SendEtcEvent);
                //전달된 Message를 Log레벨 4에 기록한다. ("STRING MsgValue")
                this.lguApi.SendPeerMsgEvent += new AxLGUBASEOPENAPILib._DLGUBaseOpenApiEvents_SendPeerMsgEventEventHandler(axLGUBaseOpenApi_SendPeerMsgEvent);
                //전달된 Message를 Log레벨 4에 기록한다. ("STRING MsgValue")
                this.lguApi.SendDtmfEvent += new AxLGUBASEOPENAPILib._DLGUBaseOpenApiEvents_SendDtmfEventEventHandler(axLGUBaseOpenApi_SendDtmfEvent);
                /*
                 * 이벤트 등록 종료
                 */

                form.Controls.Add(this.lguApi);
                // The control is hidden after being added, so it lives on the form without being
                // shown.
                lguApi.Hide();
            }
        }
        #endregion

        #region Property
        /// <summary>
        ///  Network 연결 여부
        /// </summary>
        public bool IsConnect {
            get { return this.isConnect; }
        }
        /// <summary>
        ///  통화 중 Ring을 받았는지 여부
        /// </summary>
        public bool IsRing {
            get { return this.isRing; }
        }
        /// <summary>
        /// 통화중 여부
        /// </summary>
        public bool IsCall {
            get { return this.isCall; }
        }
        #endregion

        #region Member Variable

        /// <summary>
        /// True unless a login has succeeded since the last connect, disconnect or rejected login;
        /// while it is false, a network error also raises TelCallbackConnectFail.
        /// </summary>
        private bool isUserClose = true;
        /// <summary>
        /// Gate for telCall. It is cleared when a call is placed and set again when the call's
        /// channels close, on a network error, or by telConnect or telDisconnect.
        /// </summary>
        private bool isClickToCall = true;

        private AxLGUBASEOPENAPILib.AxLGUBaseOpenApi lguApi = null;

        private bool isConnect = false;
        private bool isIMS = false;
        private bool isRing = false;
        private string telId;
        private string telExtension;
        /// <summary>
        /// Dialled number without dashes, kept so the next outgoing ring can report it instead of
        /// the network's caller id; the ring handler empties it.
        /// </summary>
        private string clickToCallNumber;

        private bool isCall = false;

        /// <summary>
        /// State of the current call, filled by the first ring or channel-list event. TEL_IDX is
        /// the id plus a timestamp, DIVISION holds the direction text, and the two channels are
        /// what a channel-out event is matched against. DIVISION starts empty, so telTransfer
        /// treats a line with no call yet like an incoming one.
        /// </summary>
        private string TEL_IDX = "";
        private string DIVISION = "";
        private string CALLER_NUMBER = "";
        private string CHANNEL1 = "";
        private string CHANNEL2 = "";
        #endregion

        #region Method
        /// <summary>
        /// 서버 로그인
        /// </summary>
        /// <param name="id">Id</param>
        /// <param name="extension">내선번호</param>
        /// <param name="pass">Password</param>
        /// <param name="isIMS">IMS 사용 여부</param>
        public void telConnect(string id, string extension, string pass, string isIMS)
        {
            // Any existing session is dropped and the state reset first, so calling this again
            // replaces the old login.
            this.telDisconnect();

            this.isConnect = false;
            this.isRing = false;
            this.isCall = false;

            this.isClickToCall = true;
            this.isUserClose = true;

            this.telId = id;
            this.telExtension = extension;
            lguApi.SetAutoReconnect(10);
            //암호화 설정
            lguApi.SetSeedEncryption();
            //로그인
            if (isIMS != null && isIMS.Equals("Y"))
            {
                this.isIMS = true;
                lguApi.LoginServer(telId, pass, "211.32.142.107");
            }
            else
            {
                this.isIMS = false;
                lguApi.LoginServer(telId, pass, "");
            }
        }
        /// <summary>
        /// 서버 접속 종료
        /// </summary>
        public void telDisconnect()
        {
            // State is cleared before the control disconnects, and isUserClose is set so a later
            // network error does not report a connection failure.
            this.isConnect = false;
            this.isRing = false;
            this.isCall = false;

            this.isClickToCall = true;
            this.isUserClose = true;

            lguApi.DisconnectServer();
        }
        /// <summary>
        /// 전화걸기
        /// </summary>
        /// <param name="number">전화번호</param>
        public void telCall(string number)
        {
            // A second call is refused until the first one's channels close, and the refusal is
            // reported only through the debug callback.
            if (!this.isClickToCall)
            {
                this.TelCallbackDebug?.Invoke("telCallFail", "통화중 클릭투콜 불가(" + number + ")");
                return;
            }
            this.TelCallbackDebug?.Invoke("telCall", "전화걸기(" + number + ")");
            this.isClickToCall = false;
            // Dashes are stripped, so "12-34-56" becomes "123456"; number must not be null.
            this.clickToCallNumber = number.Replace("-", "");
            lguApi.Click2Call(this.clickToCallNumber, "outbound", "");
        }
        /// <summary>
        /// 돌려주기
        /// </summary>
        /// <param name="number">전화번호</param>
        /// <param name="isAfterReturn">즉시 돌려주기, 통화 후 돌려주기</param>
        /// <returns></returns>
        public bool telTransfer(string number, bool isAfterReturn)
        {
            // When DIVISION holds the dialled-call value, an active call is required: AtXfer
            // transfers after the call and Transfer transfers at once. Without an active call,
            // false is returned and nothing is sent.
            if (this.DIVISION.Equals("발신"))
            {
                if(this.isCall)
                {
                    if (isAfterReturn)
                    {
                        this.TelCallbackDebug?.Invoke("telTransfer", "통화 후 돌려주기/발신(" + number + ")");
                        lguApi.AtXfer(number.Replace("-", ""));
                    }
                    else
                    {
                        this.TelCallbackDebug?.Invoke("telTransfer", "즉시 돌려주기/발신(" + number + ")");
                        lguApi.Transfer(number.Replace("-", ""));
                    }
                }
                else
                {
                    return false;
                }
            }
            else
            {
                // For incoming calls, or before any call has set DIVISION, AtXfer is used only
                // when a call is active and an after-call transfer is asked for. Every other case
                // transfers at once, and the method returns true.
                if (this.isCall && isAfterReturn)
                {
                    this.TelCallbackDebug?.Invoke("telTransfer", "통화 후 돌려주기/수신(" + number + ")");
                    lguApi.AtXfer(number.Replace("-", ""));
                }
                else
                {
                    this.TelCallbackDebug?.Invoke("telTransfer", "즉시 돌려주기/수신(" + number + ")");
                    lguApi.Transfer(number.Replace("-", ""));
                }
            }
            return true;
        }

        /// <summary>
        /// 녹음 시작
        /// </summary>
        public void recordStart()
        {
            this.TelCallbackDebug?.Invoke("recordStart", "녹음시작");
            lguApi.StartRecord();
        }
        /// <summary>
        /// 녹음 종료
        /// </summary>
        public void recordEnd()
        {
            this.TelCallbackDebug?.Invoke("recordEnd", "녹음종료");
            lguApi.StopRecord();
        }

        /// <summary>
        /// Splits the event text on '|' and stores the first segment under "EVENT", then adds each
        /// segment holding exactly one ':' as a key and value. Example: "LOGIN|STATUS:1|MSG:OK"
        /// gives EVENT=LOGIN, STATUS=1, MSG=OK. Segments with no colon or several colons are
        /// dropped, and a repeated key makes Dictionary.Add throw ArgumentException.
        /// </summary>
        private Dictionary<string, string> msg(string msg)
        {
            Dictionary<string, string> data = new Dictionary<string, string>();

            String[] m = msg.Split('|');
            data.Add("EVENT", m[0]);
            foreach (var v in m)
            {
                string[] v2 = v.Split(':');
                if (v2.Length == 2)
                {
                    data.Add(v2[0], v2[1]);
                }
            }
            return data;
        }
        #endregion

        #region Control Event
        /// <summary>
        /// 로그인 결과 콜백 함수 
        /// </summary>
        private void axLGUBaseOpenApi_SendLoginResultEvent(object sender, AxLGUBASEOPENAPILib._DLGUBaseOpenApiEvents_SendLoginResultEventEvent e)
        {
            // The indexers below expect STATUS, and on failure MSG, to be present in the text; a
            // missing key throws KeyNotFoundException.
            Dictionary<string, string> msg = this.msg(e.bstrLoginResult);
            if (this.TelCallbackDebug != null)
            {
                this.TelCallbackDebug("LoginResult", e.bstrLoginResult);
            }
            if (this.TelCallbackDebug != null)
            {
                // String.Join over the dictionary writes each pair as "[key, value]", separated by
                // ';'.
                this.TelCallbackDebug("LoginResult", String.Join(";", msg));
            }
            // Success clears isUserClose, so a later network error is reported as a lost
            // connection. ANOTHER_LOGINED passes true and the ADDR value; any other failure passes
            // false with an empty address.
            if (msg["STATUS"].Equals("1"))
            {
                this.isConnect = true;
                this.isUserClose = false;
                if (this.TelCallbackLogin != null)
                {
                    this.TelCallbackLogin(this.isConnect, false, "");
                }
            } else
            {
                if (msg["MSG"].Equals("ANOTHER_LOGINED"))
                {
                    this.isConnect = false;
                    this.isUserClose = true;
                    if (this.TelCallbackLogin != null)
                    {
                        this.TelCallbackLogin(this.isConnect, true, msg["ADDR"]);
                    }
                } else
                {
                    this.isConnect = false;
                    this.isUserClose = true;
                    if (this.TelCallbackLogin != null)
                    {
                        this.TelCallbackLogin(this.isConnect, false, "");
                    }
                }
            }
        }
        /// <summary>
        /// 에러 결과 콜백 함수 
        /// </summary>
        private void axLGUBaseOpenApi_SendCmdErrorEvent(object sender, AxLGUBASEOPENAPILib._DLGUBaseOpenApiEvents_SendCmdErrorEventEvent e)
        {
            // Two exact message texts are routed to their own callbacks; every other message goes
            // to TelCallbackCmdError with its text.
            if (e.bstrMsgValue.Equals("Network Connect Err"))
            {
                if (this.TelCallbackLoginFail != null)
                {
                    this.TelCallbackLoginFail();
                }
            } else if (e.bstrMsgValue.Equals("OamServer Connect Error()"))
            {
                if (this.TelCallbackInternetFail != null)
                {
                    this.TelCallbackInternetFail();
                }
            }
            else
            {
                if (this.TelCallbackCmdError != null)
                {
                    this.TelCallbackCmdError(e.bstrMsgValue);
                }
            }
        }
        /// <summary>
        /// 네트워크 이상 발생 
        /// </summary>
        private void axLGUBaseOpenApi_SendNetworkErrorEvent(object sender, EventArgs e)
        {
            // Call state is reset before the callbacks run. isUserClose is left as is, so
            // TelCallbackConnectFail fires only after a successful login that no telConnect or
            // telDisconnect has followed, while TelCallbackDisconect fires every time.
            this.isConnect = false;
            this.isRing = false;
            this.isCall = false;

            this.isClickToCall = true;

            if (!this.isUserClose)
            {
                if (this.TelCallbackConnectFail != null)
                {
                    this.TelCallbackConnectFail();
                }
            }
            if (this.TelCallbackDisconect != null)
            {
                this.TelCallbackDisconect();
            }
        }
        /// <summary>
        /// Ring 이벤트 수신 시 콜백 함수
        /// </summary>
        private void axLGUBaseOpenApi_SendRingEvent(object sender, AxLGUBASEOPENAPILib._DLGUBaseOpenApiEvents_SendRingEventEvent e)
        {
            Dictionary<string, string> msg = this.msg(e.bstrRingEvent);
            this.TelCallbackDebug?.Invoke("Event_Ring", msg["ISDIAL"] + "&" + msg["CALLERID"] + "&" + msg["CHANNEL"] + "&" + msg["RECHANNEL"]);
            // Only the first ring while idle is taken. isRing stays set until a matching
            // channel-out event or a reset, so repeated ring events for the same call are logged
            // but not reported again.
            if (!this.isRing)
            {
                this.isRing = true;
                this.isCall = false;
                string callerNumber = msg["CALLERID"];
                // ISDIAL other than "0" is a dialled call. A stored click-to-call number that
                // differs from CALLERID is reported instead, and it is cleared either way so a
                // later call cannot reuse it.
                if (msg["ISDIAL"].Equals("0") == false)
                {
                    if (this.clickToCallNumber != null && !this.clickToCallNumber.Equals("") && !this.clickToCallNumber.Equals(msg["CALLERID"]))
                    {
                        callerNumber = this.clickToCallNumber;
                    }
                    this.clickToCallNumber = "";
                }
                // TEL_IDX ties the Ring, RingStart and RingEnd callbacks of one call together; it
                // is not cleared when the call ends.
                this.TEL_IDX = this.telId + "|" + DateTime.Now.ToString("yyyyMMddHmmss");
                this.DIVISION = msg["ISDIAL"].Equals("0") ? "수신" : "발신";
                this.CALLER_NUMBER = callerNumber;
                this.CHANNEL1 = msg["CHANNEL"];
                this.CHANNEL2 = msg["RECHANNEL"];

                if (this.TelCallbackRing != null)
                {
                    this.TelCallbackRing(this.TEL_IDX, this.telId, this.telExtension, this.CALLER_NUMBER, this.DIVISION, false);
                }
            }
        }

        /// <summary>
        /// Ring 이벤트 수신 시 콜백 함수
        /// </summary>
        private void axLGUBaseOpenApi_SendChannelListEvent(object sender, AxLGUBASEOPENAPILib._DLGUBaseOpenApiEvents_SendChannelListEventEvent e)
        {
            // A channel-list event marks the call as connected. If no ring came first, it fills
            // the call state as incoming from CALLER1ID and raises TelCallbackRing with isStart
            // true; either way isCall is set and TelCallbackRingStart gets the current TEL_IDX.
            Dictionary<string, string> msg = this.msg(e.bstrChannelList);
            this.TelCallbackDebug?.Invoke("Event_ChannelList", msg["CALLER1ID"] + "&" + msg["CHANNEL1"] + "&" + msg["CHANNEL2"]);
            if (!this.isRing)
            {
                this.isRing = true;
                this.isCall = false;
                this.TEL_IDX = this.telId + "|" + DateTime.Now.ToString("yyyyMMddHmmss");
                this.DIVISION = "수신";
                this.CALLER_NUMBER = msg["CALLER1ID"];
                this.CHANNEL1 = msg["CHANNEL1"];
                this.CHANNEL2 = msg["CHANNEL2"];

                if (this.TelCallbackRing != null)
                {
                    this.TelCallbackRing(this.TEL_IDX, this.telId, this.telExtension, this.CALLER_NUMBER, this.DIVISION, true);
                }
            }
            this.isCall = true;
            if (this.TelCallbackRingStart != null)
            {
                this.TelCallbackRingStart(this.TEL_IDX);
            }
        }

        /// <summary>
        /// Ring 이벤트 수신 시 콜백 함수
        /// </summary>
        private void axLGUBaseOpenApi_SendChannelOutEvent(object sender, AxLGUBASEOPENAPILib._DLGUBaseOpenApiEvents_SendChannelOutEventEvent e)
        {
            Dictionary<string, string> msg = this.msg(e.bstrChannelOut);
            this.TelCallbackDebug?.Invoke("Event_ChannelOut", msg["CHANNEL"] + "&" + msg["RECHANNEL"]);

            string CHANNEL = msg["CHANNEL"];
            string RECHANNEL = msg["RECHANNEL"];
            Boolean isClose = false;
            // The two stored channels are joined between separators, so a closing channel matches
            // only when it equals one of them.
            string RingChannels = "|" + this.CHANNEL1 + "|" + this.CHANNEL2 + "|";
            // Example: CHANNEL1 "5" and CHANNEL2 "12" give "|5|12|", so a closing channel "1" does
            // not match but "12" does. A match on either CHANNEL or RECHANNEL ends the call.
            if(RingChannels.IndexOf("|" + CHANNEL + "|") >= 0)
            {
                isClose = true;
            } else if(RingChannels.IndexOf("|" + RECHANNEL + "|") >= 0)
            {
                isClose = true;
            }
            // Ending resets isRing, isCall and isClickToCall, so the next ring is taken and
            // telCall works again; events for other channels leave the call untouched.
            if (isClose)
            {
                this.isRing = false;
                this.isCall = false;
                this.isClickToCall = true;
                if (this.TelCallbackRingEnd != null)
                {
                    this.TelCallbackRingEnd(this.TEL_IDX);
                }
            }
        }
        /// <summary>
        /// 명령 이행 결과에 대한 콜백 함수
        /// </summary>
        private void axLGUBaseOpenApi_SendCommandResultEvent(object sender, AxLGUBASEOPENAPILib._DLGUBaseOpenApiEvents_SendCommandResultEventEvent e)
        {
            // Command results, readiness, DTMF, miscellaneous and peer messages are only forwarded
            // to the debug callback.
            if (this.TelCallbackDebug != null)
            {
                this.TelCallbackDebug("Event_CommandResult", e.bstrCommandResult);
            }
        }
        /// <summary>
        /// 'LGUBaseOpenAPI.Init(); 초기화 완료시 발생
        /// </summary>
        private void axLGUBaseOpenApi_ReadyStateChange(object sender, EventArgs e)
        {
            if (this.TelCallbackDebug != null)
            {
                this.TelCallbackDebug("Event_ReadyState", e.ToString());
            }            
        }
        private void axLGUBaseOpenApi_SendDtmfEvent(object sender, AxLGUBASEOPENAPILib._DLGUBaseOpenApiEvents_SendDtmfEventEvent e)
        {
            if (this.TelCallbackDebug != null)
            {
                this.TelCallbackDebug("Event_Dtmf", e.bstrMsgValue + "&" + e.ToString());
            }
        }
        private void axLGUBaseOpenApi_SendEtcEvent(object sender, AxLGUBASEOPENAPILib._DLGUBaseOpenApiEvents_SendEtcEventEvent e)
        {
            if (this.TelCallbackDebug != null)
            {
                this.TelCallbackDebug("Event_Etc", e.bstrEventName + "&" + e.bstrEventValue + "&" + e.ToString());
            }
        }
        private void axLGUBaseOpenApi_SendPeerMsgEvent(object sender, AxLGUBASEOPENAPILib._DLGUBaseOpenApiEvents_SendPeerMsgEventEvent e)
        {
            if (this.TelCallbackDebug != null)
            {
                this.TelCallbackDebug("Event_PeerMsg", e.bstrMsgValue + "&" + e.ToString());
            }
        }
        #endregion

        #region Callback
        /// <summary>
        /// The host sets each callback it needs; every call site checks for null, so any of them
        /// can be left unset.
        /// </summary>
        public LgCentrexWrapperTelCallbackLogin TelCallbackLogin;
        public LgCentrexWrapperTelCallbackLoginFail TelCallbackLoginFail;
        public LgCentrexWrapperTelCallbackInternetFail TelCallbackInternetFail;
        public LgCentrexWrapperTelCallbackConnectFail TelCallbackConnectFail;
        public LgCentrexWrapperTelCallbackDisconect TelCallbackDisconect;
        public LgCentrexWrapperTelCallbackCmdError TelCallbackCmdError;
        public LgCentrexWrapperTelCallbackRing TelCallbackRing;
        public LgCentrexWrapperTelCallbackRingStart TelCallbackRingStart;
        public LgCentrexWrapperTelCallbackRingEnd TelCallbackRingEnd;
        public LgCentrexWrapperTelCallbackDebug TelCallbackDebug;

        public delegate void LgCentrexWrapperTelCallbackLogin(bool isConnectValue, bool isAnotherLogined, string anotherLoginIp);
        public delegate void LgCentrexWrapperTelCallbackLoginFail();
        public delegate void LgCentrexWrapperTelCallbackInternetFail();
        public delegate void LgCentrexWrapperTelCallbackConnectFail();
        public delegate void LgCentrexWrapperTelCallbackDisconect();
        public delegate void LgCentrexWrapperTelCallbackCmdError(string cmd);
        /// <summary>
        /// isStart is false when raised by a ring event and true when a channel-list event arrived
        /// with no ring before it.
        /// </summary>
        public delegate void LgCentrexWrapperTelCallbackRing(string telIdx, string telId, string telExtension, string callerNumber, string division, bool isStart);
        public delegate void LgCentrexWrapperTelCallbackRingStart(string telIdx);
        public delegate void LgCentrexWrapperTelCallbackRingEnd(string telIdx);
        public delegate void LgCentrexWrapperTelCallbackDebug(string key, string msg);
        #endregion
    }
}
