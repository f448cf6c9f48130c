// Stand-in event types of the phone service's ActiveX control (see AxLGUBaseOpenApi.cs): each carries the
// text the control reports, in the fields the wrapper reads.
namespace AxLGUBASEOPENAPILib
{
    public delegate void _DLGUBaseOpenApiEvents_SendLoginResultEventEventHandler(object sender, _DLGUBaseOpenApiEvents_SendLoginResultEventEvent e);
    public delegate void _DLGUBaseOpenApiEvents_SendCmdErrorEventEventHandler(object sender, _DLGUBaseOpenApiEvents_SendCmdErrorEventEvent e);
    public delegate void _DLGUBaseOpenApiEvents_SendRingEventEventHandler(object sender, _DLGUBaseOpenApiEvents_SendRingEventEvent e);
    public delegate void _DLGUBaseOpenApiEvents_SendChannelListEventEventHandler(object sender, _DLGUBaseOpenApiEvents_SendChannelListEventEvent e);
    public delegate void _DLGUBaseOpenApiEvents_SendChannelOutEventEventHandler(object sender, _DLGUBaseOpenApiEvents_SendChannelOutEventEvent e);
    public delegate void _DLGUBaseOpenApiEvents_SendCommandResultEventEventHandler(object sender, _DLGUBaseOpenApiEvents_SendCommandResultEventEvent e);
    public delegate void _DLGUBaseOpenApiEvents_SendEtcEventEventHandler(object sender, _DLGUBaseOpenApiEvents_SendEtcEventEvent e);
    public delegate void _DLGUBaseOpenApiEvents_SendPeerMsgEventEventHandler(object sender, _DLGUBaseOpenApiEvents_SendPeerMsgEventEvent e);
    public delegate void _DLGUBaseOpenApiEvents_SendDtmfEventEventHandler(object sender, _DLGUBaseOpenApiEvents_SendDtmfEventEvent e);

    public class _DLGUBaseOpenApiEvents_SendLoginResultEventEvent
    {
        public string bstrLoginResult;
        public _DLGUBaseOpenApiEvents_SendLoginResultEventEvent(string bstrLoginResult) { this.bstrLoginResult = bstrLoginResult; }
    }

    public class _DLGUBaseOpenApiEvents_SendCmdErrorEventEvent
    {
        public string bstrMsgValue;
        public _DLGUBaseOpenApiEvents_SendCmdErrorEventEvent(string bstrMsgValue) { this.bstrMsgValue = bstrMsgValue; }
    }

    public class _DLGUBaseOpenApiEvents_SendRingEventEvent
    {
        public string bstrRingEvent;
        public _DLGUBaseOpenApiEvents_SendRingEventEvent(string bstrRingEvent) { this.bstrRingEvent = bstrRingEvent; }
    }

    public class _DLGUBaseOpenApiEvents_SendChannelListEventEvent
    {
        public string bstrChannelList;
        public _DLGUBaseOpenApiEvents_SendChannelListEventEvent(string bstrChannelList) { this.bstrChannelList = bstrChannelList; }
    }

    public class _DLGUBaseOpenApiEvents_SendChannelOutEventEvent
    {
        public string bstrChannelOut;
        public _DLGUBaseOpenApiEvents_SendChannelOutEventEvent(string bstrChannelOut) { this.bstrChannelOut = bstrChannelOut; }
    }

    public class _DLGUBaseOpenApiEvents_SendCommandResultEventEvent
    {
        public string bstrCommandResult;
        public _DLGUBaseOpenApiEvents_SendCommandResultEventEvent(string bstrCommandResult) { this.bstrCommandResult = bstrCommandResult; }
    }

    /// <summary>
    /// The Windows Forms ActiveX importer generates event classes whose constructor takes every
    /// field. This stub and the two classes after it have only the default constructor, so their
    /// fields must be set one by one.
    /// </summary>
    public class _DLGUBaseOpenApiEvents_SendEtcEventEvent
    {
        public string bstrEventName;
        public string bstrEventValue;
    }

    public class _DLGUBaseOpenApiEvents_SendPeerMsgEventEvent
    {
        public string bstrMsgValue;
    }

    public class _DLGUBaseOpenApiEvents_SendDtmfEventEvent
    {
        public string bstrMsgValue;
    }
}
