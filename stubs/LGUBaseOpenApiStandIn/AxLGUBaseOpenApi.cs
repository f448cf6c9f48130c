// Stand-in for the phone service's ActiveX control (AxLGUBASEOPENAPILib.AxLGUBaseOpenApi), which needs the
// phone service's device network and cannot run here. It signs in any non-empty id and password without
// contacting the address it is given, rings for its own outgoing calls, reports its commands, and takes what
// the phone network does by itself (rings, answers, hang-ups, ...) as text lines in the wrapper's form
// "EVENT|KEY:VALUE|...", through FeedLine or a loopback TCP port named by LGU_STANDIN_PORT.
using System;
using System.IO;
using System.Net;
using System.Net.Sockets;
using System.Threading;
using System.Windows.Forms;

namespace AxLGUBASEOPENAPILib
{
    public class AxLGUBaseOpenApi : Control
    {
        private readonly Thread ownerThread = Thread.CurrentThread;
        private readonly SynchronizationContext ownerContext;
        private TcpListener lineListener;
        private bool signedIn;
        private int nextChannel = 10;

        public event _DLGUBaseOpenApiEvents_SendLoginResultEventEventHandler SendLoginResultEvent;
        public event EventHandler SendNetworkErrorEvent;
        public event _DLGUBaseOpenApiEvents_SendCmdErrorEventEventHandler SendCmdErrorEvent;
        public event _DLGUBaseOpenApiEvents_SendRingEventEventHandler SendRingEvent;
        public event _DLGUBaseOpenApiEvents_SendChannelListEventEventHandler SendChannelListEvent;
        public event _DLGUBaseOpenApiEvents_SendChannelOutEventEventHandler SendChannelOutEvent;
        public event _DLGUBaseOpenApiEvents_SendCommandResultEventEventHandler SendCommandResultEvent;
#pragma warning disable 67 // subscribed by the wrapper; nothing here raises them
        public event EventHandler ReadyStateChange;
        public event _DLGUBaseOpenApiEvents_SendEtcEventEventHandler SendEtcEvent;
        public event _DLGUBaseOpenApiEvents_SendPeerMsgEventEventHandler SendPeerMsgEvent;
        public event _DLGUBaseOpenApiEvents_SendDtmfEventEventHandler SendDtmfEvent;
#pragma warning restore 67

        public AxLGUBaseOpenApi()
        {
            ownerContext = SynchronizationContext.Current ?? new WindowsFormsSynchronizationContext();
        }

        public void SetAutoReconnect(int seconds) { }

        public void SetSeedEncryption() { }

        /// <summary>
        /// Unlike the control, which signs in at the given address, this checks only that id and
        /// pass are non-empty, never uses address, and answers at once with LOGIN|STATUS:1 or
        /// STATUS:0.
        /// </summary>
        public void LoginServer(string id, string pass, string address)
        {
            StartLineListener();
            signedIn = !string.IsNullOrEmpty(id) && !string.IsNullOrEmpty(pass);
            string result = signedIn ? "LOGIN|STATUS:1|MSG:OK" : "LOGIN|STATUS:0|MSG:LOGIN_FAIL";
            Raise(() => SendLoginResultEvent?.Invoke(this, new _DLGUBaseOpenApiEvents_SendLoginResultEventEvent(result)));
        }

        public void DisconnectServer()
        {
            if (signedIn)
            {
                signedIn = false;
                Raise(() => SendNetworkErrorEvent?.Invoke(this, EventArgs.Empty));
            }
        }

        /// <summary>
        /// Places no call: it only feeds a RING line with ISDIAL:1 for the number, on channels 10
        /// and 11 the first time and 12 and 13 the next; direction and option are ignored.
        /// </summary>
        public void Click2Call(string number, string direction, string option)
        {
            string ring = "RING|ISDIAL:1|CALLERID:" + number + "|CHANNEL:" + nextChannel + "|RECHANNEL:" + (nextChannel + 1);
            nextChannel += 2;
            FeedLine(ring);
        }

        /// <summary>
        /// Transfers and records nothing here: each of these four commands only reports a command
        /// result that names itself, whatever the sign-in state.
        /// </summary>
        public void Transfer(string number) { CommandResult("TRANSFER|NUMBER:" + number); }

        public void AtXfer(string number) { CommandResult("ATXFER|NUMBER:" + number); }

        public void StartRecord() { CommandResult("STARTRECORD"); }

        public void StopRecord() { CommandResult("STOPRECORD"); }

        private void CommandResult(string result)
        {
            Raise(() => SendCommandResultEvent?.Invoke(this, new _DLGUBaseOpenApiEvents_SendCommandResultEventEvent(result)));
        }

        /// <summary>
        /// Takes one line of the phone network: RING|..., CHANNELLIST|..., CHANNELOUT|..., LOGIN|... (e.g. another
        /// login elsewhere), NETWORKERROR, or CMDERROR|message text. The event reaches the wrapper on the thread
        /// that created this control.
        /// </summary>
        public void FeedLine(string line)
        {
            string name = line.Split('|')[0].Trim().ToUpperInvariant();
            string rest = line.IndexOf('|') >= 0 ? line.Substring(line.IndexOf('|') + 1) : "";
            switch (name)
            {
                case "RING":
                    Raise(() => SendRingEvent?.Invoke(this, new _DLGUBaseOpenApiEvents_SendRingEventEvent(line)));
                    break;
                case "CHANNELLIST":
                    Raise(() => SendChannelListEvent?.Invoke(this, new _DLGUBaseOpenApiEvents_SendChannelListEventEvent(line)));
                    break;
                case "CHANNELOUT":
                    Raise(() => SendChannelOutEvent?.Invoke(this, new _DLGUBaseOpenApiEvents_SendChannelOutEventEvent(line)));
                    break;
                case "LOGIN":
                    signedIn = line.Contains("STATUS:1");
                    Raise(() => SendLoginResultEvent?.Invoke(this, new _DLGUBaseOpenApiEvents_SendLoginResultEventEvent(line)));
                    break;
                case "NETWORKERROR":
                    signedIn = false;
                    Raise(() => SendNetworkErrorEvent?.Invoke(this, EventArgs.Empty));
                    break;
                case "CMDERROR":
                    Raise(() => SendCmdErrorEvent?.Invoke(this, new _DLGUBaseOpenApiEvents_SendCmdErrorEventEvent(rest)));
                    break;
                default:
                    Console.Error.WriteLine("[phone stand-in] unknown line: " + line);
                    break;
            }
        }

        private void Raise(Action raise)
        {
            if (Thread.CurrentThread == ownerThread)
            {
                raise();
            }
            else
            {
                ownerContext.Post(_ => raise(), null);
            }
        }

        private void StartLineListener()
        {
            string port = Environment.GetEnvironmentVariable("LGU_STANDIN_PORT");
            if (lineListener != null || string.IsNullOrEmpty(port))
            {
                return;
            }
            try
            {
                lineListener = new TcpListener(IPAddress.Loopback, int.Parse(port));
                lineListener.Start();
            }
            catch (SocketException ex)
            {
                Console.Error.WriteLine("[phone stand-in] no line port " + port + ": " + ex.Message);
                lineListener = null;
                return;
            }
            TcpListener listener = lineListener;
            new Thread(() =>
            {
                try
                {
                    while (true)
                    {
                        TcpClient client = listener.AcceptTcpClient();
                        new Thread(() => ReadLines(client)) { IsBackground = true }.Start();
                    }
                }
                catch (SocketException) { }
                catch (ObjectDisposedException) { }
            }) { IsBackground = true }.Start();
        }

        private void ReadLines(TcpClient client)
        {
            using (client)
            using (var reader = new StreamReader(client.GetStream()))
            {
                string line;
                while ((line = reader.ReadLine()) != null)
                {
                    if (line.Trim().Length > 0)
                    {
                        FeedLine(line.Trim());
                    }
                }
            }
        }

        protected override void Dispose(bool disposing)
        {
            if (lineListener != null)
            {
                lineListener.Stop();
                lineListener = null;
            }
            base.Dispose(disposing);
        }
    }
}
