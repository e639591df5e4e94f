/*
 * Forwards events raised through the _ISTWViewerEvents interface to .NET delegates. The sink class
 * implements that interface with one method per event. Each method checks the public delegate
 * field of the matching name and, if it holds a handler, invokes it with exactly the arguments it
 * received; otherwise the call simply returns. Handlers are attached by assigning those fields, so
 * whoever holds the sink decides which events reach managed code. The cookie field travels with
 * the sink but is never used by its own members.
 */
namespace PeldeRel {
    using System.Runtime.InteropServices;
    
    
    /// <summary>
    /// FHidden flags the type as hidden in the type library so browsers do not list it.
    /// ClassInterfaceType.None stops a class interface from being generated, so COM callers reach
    /// the object only through the interfaces it implements, here _ISTWViewerEvents.
    /// </summary>
    [System.Runtime.InteropServices.TypeLibType(System.Runtime.InteropServices.TypeLibTypeFlags.FHidden)]
    [System.Runtime.InteropServices.ClassInterface(System.Runtime.InteropServices.ClassInterfaceType.None)]
    public sealed class _ISTWViewerEvents_SinkHelper : _ISTWViewerEvents {
        /// <summary>
        /// Each m_...Delegate field is the single target for the method of the matching name. Plain
        /// assignment replaces any handler already there, while += on the field combines handlers,
        /// and all of them run in order on one invocation. Null means the event is ignored.
        /// </summary>
        public _ISTWViewerEvents_VideoTypeChangedEventHandler m_VideoTypeChangedDelegate;
        
        public _ISTWViewerEvents_DisconnectedEventHandler m_DisconnectedDelegate;
        
        public _ISTWViewerEvents_ConnectedEventHandler m_ConnectedDelegate;
        
        public _ISTWViewerEvents_ReceivedGetMDSetupEventHandler m_ReceivedGetMDSetupDelegate;
        
        public _ISTWViewerEvents_ReceivedSetMDSetupEventHandler m_ReceivedSetMDSetupDelegate;
        
        public _ISTWViewerEvents_FocusOnEventHandler m_FocusOnDelegate;
        
        public _ISTWViewerEvents_LButtonDownEventHandler m_LButtonDownDelegate;
        
        public _ISTWViewerEvents_LButtonUpEventHandler m_LButtonUpDelegate;
        
        public _ISTWViewerEvents_LButtonDblClkEventHandler m_LButtonDblClkDelegate;
        
        public _ISTWViewerEvents_MouseMoveEventHandler m_MouseMoveDelegate;
        
        public _ISTWViewerEvents_RButtonDownEventHandler m_RButtonDownDelegate;
        
        public _ISTWViewerEvents_RButtonUpEventHandler m_RButtonUpDelegate;
        
        public _ISTWViewerEvents_RButtonDblClkEventHandler m_RButtonDblClkDelegate;
        
        public _ISTWViewerEvents_ReceiveSensorOnEventHandler m_ReceiveSensorOnDelegate;
        
        public _ISTWViewerEvents_ReceiveMDOnEventHandler m_ReceiveMDOnDelegate;
        
        public _ISTWViewerEvents_ReceiveVLossEventHandler m_ReceiveVLossDelegate;
        
        public _ISTWViewerEvents_RecvFrameDataEventHandler m_RecvFrameDataDelegate;
        
        public _ISTWViewerEvents_ReceiveFirstFrameEventHandler m_ReceiveFirstFrameDelegate;
        
        public _ISTWViewerEvents_ReceiveTextEventHandler m_ReceiveTextDelegate;
        
        public _ISTWViewerEvents_ReceiveRelayOnEventHandler m_ReceiveRelayOnDelegate;
        
        public _ISTWViewerEvents_ReceiveSystemLogEventHandler m_ReceiveSystemLogDelegate;
        
        public _ISTWViewerEvents_ReceiveRecordOnEventHandler m_ReceiveRecordOnDelegate;
        
        public _ISTWViewerEvents_ReceiveServerInfoEventHandler m_ReceiveServerInfoDelegate;
        
        /// <summary>
        /// Set to 0 in the constructor and neither read nor changed by any member of this class;
        /// being public, code holding the sink can store a value in it.
        /// </summary>
        public int m_dwCookie;
        
        /// <summary>
        /// Pattern shared by every event method below: the null check turns an event with no
        /// assigned field into a no-op instead of a NullReferenceException. Any exception thrown by
        /// the handler is not caught here, so it propagates back to whatever invoked this method.
        /// </summary>
        public void VideoTypeChanged() {
            if ((this.m_VideoTypeChangedDelegate != null)) {
                this.m_VideoTypeChangedDelegate();
                return;
            }
        }
        
        /// <summary>
        /// The short argument is passed on unchanged; this method does not look at it.
        /// </summary>
        public void Disconnected(short a) {
            if ((this.m_DisconnectedDelegate != null)) {
                this.m_DisconnectedDelegate(a);
                return;
            }
        }
        
        public void Connected() {
            if ((this.m_ConnectedDelegate != null)) {
                this.m_ConnectedDelegate();
                return;
            }
        }
        
        public void ReceivedGetMDSetup() {
            if ((this.m_ReceivedGetMDSetupDelegate != null)) {
                this.m_ReceivedGetMDSetupDelegate();
                return;
            }
        }
        
        public void ReceivedSetMDSetup() {
            if ((this.m_ReceivedSetMDSetupDelegate != null)) {
                this.m_ReceivedSetMDSetupDelegate();
                return;
            }
        }
        
        public void FocusOn() {
            if ((this.m_FocusOnDelegate != null)) {
                this.m_FocusOnDelegate();
                return;
            }
        }
        
        /// <summary>
        /// The two ints are forwarded in the same order, a then b, with no conversion; the same
        /// holds for the other button and move methods that follow.
        /// </summary>
        public void LButtonDown(int a, int b) {
            if ((this.m_LButtonDownDelegate != null)) {
                this.m_LButtonDownDelegate(a, b);
                return;
            }
        }
        
        public void LButtonUp(int a, int b) {
            if ((this.m_LButtonUpDelegate != null)) {
                this.m_LButtonUpDelegate(a, b);
                return;
            }
        }
        
        public void LButtonDblClk(int a, int b) {
            if ((this.m_LButtonDblClkDelegate != null)) {
                this.m_LButtonDblClkDelegate(a, b);
                return;
            }
        }
        
        public void MouseMove(int a, int b) {
            if ((this.m_MouseMoveDelegate != null)) {
                this.m_MouseMoveDelegate(a, b);
                return;
            }
        }
        
        public void RButtonDown(int a, int b) {
            if ((this.m_RButtonDownDelegate != null)) {
                this.m_RButtonDownDelegate(a, b);
                return;
            }
        }
        
        public void RButtonUp(int a, int b) {
            if ((this.m_RButtonUpDelegate != null)) {
                this.m_RButtonUpDelegate(a, b);
                return;
            }
        }
        
        public void RButtonDblClk(int a, int b) {
            if ((this.m_RButtonDblClkDelegate != null)) {
                this.m_RButtonDblClkDelegate(a, b);
                return;
            }
        }
        
        /// <summary>
        /// The sensor, MD, video-loss and relay events share this shape: two shorts then two ints,
        /// passed through positionally, so a handler receives them in the declared order.
        /// </summary>
        public void ReceiveSensorOn(short a, short b, int c, int d) {
            if ((this.m_ReceiveSensorOnDelegate != null)) {
                this.m_ReceiveSensorOnDelegate(a, b, c, d);
                return;
            }
        }
        
        public void ReceiveMDOn(short a, short b, int c, int d) {
            if ((this.m_ReceiveMDOnDelegate != null)) {
                this.m_ReceiveMDOnDelegate(a, b, c, d);
                return;
            }
        }
        
        public void ReceiveVLoss(short a, short b, int c, int d) {
            if ((this.m_ReceiveVLossDelegate != null)) {
                this.m_ReceiveVLossDelegate(a, b, c, d);
                return;
            }
        }
        
        /// <summary>
        /// Forwards both the short and the FrameHeader without inspecting or altering either.
        /// </summary>
        public void RecvFrameData(short a, FrameHeader b) {
            if ((this.m_RecvFrameDataDelegate != null)) {
                this.m_RecvFrameDataDelegate(a, b);
                return;
            }
        }
        
        public void ReceiveFirstFrame() {
            if ((this.m_ReceiveFirstFrameDelegate != null)) {
                this.m_ReceiveFirstFrameDelegate();
                return;
            }
        }
        
        /// <summary>
        /// The string goes to the handler unchecked, so a null or empty value arrives there as is;
        /// handlers must cope with either.
        /// </summary>
        public void ReceiveText(string a) {
            if ((this.m_ReceiveTextDelegate != null)) {
                this.m_ReceiveTextDelegate(a);
                return;
            }
        }
        
        public void ReceiveRelayOn(short a, short b, int c, int d) {
            if ((this.m_ReceiveRelayOnDelegate != null)) {
                this.m_ReceiveRelayOnDelegate(a, b, c, d);
                return;
            }
        }
        
        public void ReceiveSystemLog(string a) {
            if ((this.m_ReceiveSystemLogDelegate != null)) {
                this.m_ReceiveSystemLogDelegate(a);
                return;
            }
        }
        
        /// <summary>
        /// Unlike the four-argument events, this one carries a single short followed by two ints,
        /// again forwarded in order.
        /// </summary>
        public void ReceiveRecordOn(short a, int b, int c) {
            if ((this.m_ReceiveRecordOnDelegate != null)) {
                this.m_ReceiveRecordOnDelegate(a, b, c);
                return;
            }
        }
        
        /// <summary>
        /// STWLServerInfo is forwarded untouched as the handler's only argument.
        /// </summary>
        public void ReceiveServerInfo(STWLServerInfo a) {
            if ((this.m_ReceiveServerInfoDelegate != null)) {
                this.m_ReceiveServerInfoDelegate(a);
                return;
            }
        }
        
        /// <summary>
        /// The explicit null and 0 assignments match the defaults the runtime already gives these
        /// fields, so a new sink starts with no handlers, and every event method does nothing until
        /// a field is assigned.
        /// </summary>
        internal _ISTWViewerEvents_SinkHelper() {
            this.m_VideoTypeChangedDelegate = null;
            this.m_DisconnectedDelegate = null;
            this.m_ConnectedDelegate = null;
            this.m_ReceivedGetMDSetupDelegate = null;
            this.m_ReceivedSetMDSetupDelegate = null;
            this.m_FocusOnDelegate = null;
            this.m_LButtonDownDelegate = null;
            this.m_LButtonUpDelegate = null;
            this.m_LButtonDblClkDelegate = null;
            this.m_MouseMoveDelegate = null;
            this.m_RButtonDownDelegate = null;
            this.m_RButtonUpDelegate = null;
            this.m_RButtonDblClkDelegate = null;
            this.m_ReceiveSensorOnDelegate = null;
            this.m_ReceiveMDOnDelegate = null;
            this.m_ReceiveVLossDelegate = null;
            this.m_RecvFrameDataDelegate = null;
            this.m_ReceiveFirstFrameDelegate = null;
            this.m_ReceiveTextDelegate = null;
            this.m_ReceiveRelayOnDelegate = null;
            this.m_ReceiveSystemLogDelegate = null;
            this.m_ReceiveRecordOnDelegate = null;
            this.m_ReceiveServerInfoDelegate = null;
            this.m_dwCookie = 0;
        }
    }
}
