/*
 * Forwards the viewer's events to the wrapper. Each handler packs its parameters, if any, into one
 * argument object and passes it to that event's Raise method on the wrapper, with the wrapper as
 * sender. Events without data (Connected, VideoTypeChanged, the setup replies, ReceiveFirstFrame
 * and FocusOn) use a plain EventArgs. Mouse events carry wParam and lParam. ReceiveSensorOn,
 * ReceiveMDOn, ReceiveVLoss and ReceiveRelayOn carry a number, bStart, ServerTime and TimeZone.
 * The rest carry an error code, a frame, text or server info. Nothing is buffered or filtered: one
 * control event makes one Raise call.
 */
namespace AxPeldeRel
{
    using System;
    using System.Runtime.InteropServices;

    /// <summary>
    /// Receives the control's events through the connection point and forwards each to the
    /// wrapper's matching Raise method, with the argument object its event expects.
    /// </summary>
    [ClassInterface(ClassInterfaceType.None)]
    public class AxALREDORViewerEventMulticaster : PeldeRel._ISTWViewerEvents
    {
        /// <summary>
        /// Set once by the constructor. Every handler calls through it, so it must be set before
        /// events start arriving.
        /// </summary>
        private AxALREDORViewer parent;

        public AxALREDORViewerEventMulticaster(AxALREDORViewer parent)
        {
            this.parent = parent;
        }

        public virtual void VideoTypeChanged()
        {
            EventArgs videotypechangedEvent = new EventArgs();
            this.parent.RaiseOnVideoTypeChanged(this.parent, videotypechangedEvent);
        }

        public virtual void Disconnected(short err)
        {
            // err is passed on as given; nothing here reads or checks it.
            _ISTWViewerEvents_DisconnectedEvent disconnectedEvent = new _ISTWViewerEvents_DisconnectedEvent(err);
            this.parent.RaiseOnDisconnected(this.parent, disconnectedEvent);
        }

        public virtual void Connected()
        {
            EventArgs connectedEvent = new EventArgs();
            this.parent.RaiseOnConnected(this.parent, connectedEvent);
        }

        public virtual void ReceivedGetMDSetup()
        {
            EventArgs receivedgetmdsetupEvent = new EventArgs();
            this.parent.RaiseOnReceivedGetMDSetup(this.parent, receivedgetmdsetupEvent);
        }

        public virtual void ReceivedSetMDSetup()
        {
            EventArgs receivedsetmdsetupEvent = new EventArgs();
            this.parent.RaiseOnReceivedSetMDSetup(this.parent, receivedsetmdsetupEvent);
        }

        public virtual void FocusOn()
        {
            EventArgs focusonEvent = new EventArgs();
            // FocusOn is forwarded to RaiseOnFocusOnEvent rather than a method named after the
            // event alone.
            this.parent.RaiseOnFocusOnEvent(this.parent, focusonEvent);
        }

        public virtual void LButtonDown(int wParam, int lParam)
        {
            _ISTWViewerEvents_LButtonDownEvent lbuttondownEvent = new _ISTWViewerEvents_LButtonDownEvent(wParam, lParam);
            this.parent.RaiseOnLButtonDown(this.parent, lbuttondownEvent);
        }

        public virtual void LButtonUp(int wParam, int lParam)
        {
            _ISTWViewerEvents_LButtonUpEvent lbuttonupEvent = new _ISTWViewerEvents_LButtonUpEvent(wParam, lParam);
            this.parent.RaiseOnLButtonUp(this.parent, lbuttonupEvent);
        }

        public virtual void LButtonDblClk(int wParam, int lParam)
        {
            _ISTWViewerEvents_LButtonDblClkEvent lbuttondblclkEvent = new _ISTWViewerEvents_LButtonDblClkEvent(wParam, lParam);
            this.parent.RaiseOnLButtonDblClk(this.parent, lbuttondblclkEvent);
        }

        public virtual void MouseMove(int wParam, int lParam)
        {
            _ISTWViewerEvents_MouseMoveEvent mousemoveEvent = new _ISTWViewerEvents_MouseMoveEvent(wParam, lParam);
            // Unlike the other mouse events, this one goes to RaiseOnMouseMoveEvent, with the same
            // unchanged wParam and lParam.
            this.parent.RaiseOnMouseMoveEvent(this.parent, mousemoveEvent);
        }

        public virtual void RButtonDown(int wParam, int lParam)
        {
            _ISTWViewerEvents_RButtonDownEvent rbuttondownEvent = new _ISTWViewerEvents_RButtonDownEvent(wParam, lParam);
            this.parent.RaiseOnRButtonDown(this.parent, rbuttondownEvent);
        }

        public virtual void RButtonUp(int wParam, int lParam)
        {
            _ISTWViewerEvents_RButtonUpEvent rbuttonupEvent = new _ISTWViewerEvents_RButtonUpEvent(wParam, lParam);
            this.parent.RaiseOnRButtonUp(this.parent, rbuttonupEvent);
        }

        public virtual void RButtonDblClk(int wParam, int lParam)
        {
            _ISTWViewerEvents_RButtonDblClkEvent rbuttondblclkEvent = new _ISTWViewerEvents_RButtonDblClkEvent(wParam, lParam);
            this.parent.RaiseOnRButtonDblClk(this.parent, rbuttondblclkEvent);
        }

        public virtual void ReceiveSensorOn(short ch, short bStart, int ServerTime, int TimeZone)
        {
            // The four values go into the argument object in the order received and unchanged.
            // ServerTime and TimeZone are not converted here.
            _ISTWViewerEvents_ReceiveSensorOnEvent receivesensoronEvent = new _ISTWViewerEvents_ReceiveSensorOnEvent(ch, bStart, ServerTime, TimeZone);
            this.parent.RaiseOnReceiveSensorOn(this.parent, receivesensoronEvent);
        }

        public virtual void ReceiveMDOn(short nEventCh, short bStart, int ServerTime, int TimeZone)
        {
            // Same layout as ReceiveSensorOn, with nEventCh in the first place.
            _ISTWViewerEvents_ReceiveMDOnEvent receivemdonEvent = new _ISTWViewerEvents_ReceiveMDOnEvent(nEventCh, bStart, ServerTime, TimeZone);
            this.parent.RaiseOnReceiveMDOn(this.parent, receivemdonEvent);
        }

        public virtual void ReceiveVLoss(short nEventCh, short bStart, int ServerTime, int TimeZone)
        {
            // Same four-value layout as ReceiveMDOn.
            _ISTWViewerEvents_ReceiveVLossEvent receivevlossEvent = new _ISTWViewerEvents_ReceiveVLossEvent(nEventCh, bStart, ServerTime, TimeZone);
            this.parent.RaiseOnReceiveVLoss(this.parent, receivevlossEvent);
        }

        public virtual void RecvFrameData(short chan, PeldeRel.FrameHeader pFrame)
        {
            // chan and the frame object are handed on without being read here.
            _ISTWViewerEvents_RecvFrameDataEvent recvframedataEvent = new _ISTWViewerEvents_RecvFrameDataEvent(chan, pFrame);
            this.parent.RaiseOnRecvFrameData(this.parent, recvframedataEvent);
        }

        public virtual void ReceiveFirstFrame()
        {
            EventArgs receivefirstframeEvent = new EventArgs();
            this.parent.RaiseOnReceiveFirstFrame(this.parent, receivefirstframeEvent);
        }

        public virtual void ReceiveText(string bstrText)
        {
            // The text goes into the argument object as received, with no parsing.
            _ISTWViewerEvents_ReceiveTextEvent receivetextEvent = new _ISTWViewerEvents_ReceiveTextEvent(bstrText);
            this.parent.RaiseOnReceiveText(this.parent, receivetextEvent);
        }

        public virtual void ReceiveRelayOn(short nRelay, short bStart, int ServerTime, int TimeZone)
        {
            // nRelay takes the first place, where the other four-value events put their channel.
            _ISTWViewerEvents_ReceiveRelayOnEvent receiverelayonEvent = new _ISTWViewerEvents_ReceiveRelayOnEvent(nRelay, bStart, ServerTime, TimeZone);
            this.parent.RaiseOnReceiveRelayOn(this.parent, receiverelayonEvent);
        }

        public virtual void ReceiveSystemLog(string bstrLog)
        {
            // The log text is passed on as received.
            _ISTWViewerEvents_ReceiveSystemLogEvent receivesystemlogEvent = new _ISTWViewerEvents_ReceiveSystemLogEvent(bstrLog);
            this.parent.RaiseOnReceiveSystemLog(this.parent, receivesystemlogEvent);
        }

        public virtual void ReceiveRecordOn(short bStart, int ServerTime, int TimeZone)
        {
            // Only three values: there is no channel or relay number, and otherwise the order
            // matches the four-value events.
            _ISTWViewerEvents_ReceiveRecordOnEvent receiverecordonEvent = new _ISTWViewerEvents_ReceiveRecordOnEvent(bStart, ServerTime, TimeZone);
            this.parent.RaiseOnReceiveRecordOn(this.parent, receiverecordonEvent);
        }

        public virtual void ReceiveServerInfo(PeldeRel.STWLServerInfo pSTWLServerInfo)
        {
            // The server info object is handed on without being read here.
            _ISTWViewerEvents_ReceiveServerInfoEvent receiveserverinfoEvent = new _ISTWViewerEvents_ReceiveServerInfoEvent(pSTWLServerInfo);
            this.parent.RaiseOnReceiveServerInfo(this.parent, receiveserverinfoEvent);
        }
    }
}
