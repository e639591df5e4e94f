/*
 * Wraps a COM ActiveX player control as a Windows Forms control. AxALREDORPlayer passes its class
 * id to AxHost, which creates the COM object; AttachInterfaces then stores the object's ISTWPlayer
 * interface in ocx. Every property and method forwards to ocx after checking it, and throws
 * InvalidActiveXStateException while it is null. CreateSink registers an
 * AxALREDORPlayerEventMulticaster on the control's _ISTWPlayerEvents connection point and keeps
 * the cookie that DetachSink later disconnects. FocusOnEvent and the six mouse events live in
 * private delegate fields and fire through the internal RaiseOn methods, whose argument classes
 * and delegate types are declared after the control.
 */
namespace AxDranoLia {
    using System;
    using System.ComponentModel;
    using System.Runtime.CompilerServices;
    using System.Runtime.InteropServices;
    using System.Windows.Forms;
    
    
    /// <summary>
    /// Names the event a forms designer wires up by default, for example when the control is
    /// double-clicked on a design surface. The string must match the public event FocusOnEvent
    /// declared below, or the designer finds no default event.
    /// </summary>
    [DefaultEvent("FocusOnEvent")]
    [System.Windows.Forms.AxHost.ClsidAttribute("{d191ebdb-513d-48c0-9147-f2b5f9778b89}")]
    [DesignTimeVisible(true)]
    public class AxALREDORPlayer : System.Windows.Forms.AxHost {
        
        /// <summary>
        /// Typed interface to the live COM object. It is null until AttachInterfaces succeeds, and
        /// every property and method below treats null as "control not ready" and throws rather
        /// than calling through.
        /// </summary>
        private DranoLia.ISTWPlayer ocx;
        
        /// <summary>
        /// Sink object handed to the connection point in CreateSink. It is constructed with a
        /// reference back to this control.
        /// </summary>
        private AxALREDORPlayerEventMulticaster eventMulticaster;
        
        /// <summary>
        /// Cookie for the advised sink; DetachSink calls Disconnect on it. It stays null if
        /// CreateSink fails before the assignment.
        /// </summary>
        private AxHost.ConnectionPointCookie cookie;

        /// <summary>
        /// Backing delegate for FocusOnEvent. It is null when no handler is attached, which is why
        /// RaiseOnFocusOnEvent tests it before invoking.
        /// </summary>
        private EventHandler FocusOnEventEvent;

        /// <summary>
        /// Backing delegates for the six mouse events follow, one per event. Each is changed only
        /// through the synchronized add and remove accessors further down.
        /// </summary>
        private _ISTWPlayerEvents_LButtonDownEventHandler LButtonDownEvent;

        private _ISTWPlayerEvents_LButtonUpEventHandler LButtonUpEvent;

        private _ISTWPlayerEvents_LButtonDblClkEventHandler LButtonDblClkEvent;

        private _ISTWPlayerEvents_RButtonDownEventHandler RButtonDownEvent;

        private _ISTWPlayerEvents_RButtonUpEventHandler RButtonUpEvent;

        private _ISTWPlayerEvents_RButtonDblClkEventHandler RButtonDblClkEvent;
        
        /// <summary>
        /// Passes the class id to AxHost, which uses it to create the COM object. No member that
        /// goes through ocx is usable until AttachInterfaces has run.
        /// </summary>
        public AxALREDORPlayer() : 
                base("d191ebdb-513d-48c0-9147-f2b5f9778b89") {
        }
        
        /// <summary>
        /// Hidden from designer serialization, so a form's designer code never writes a Stretch
        /// value, and the value must be set at run time once ocx is attached. Every property in
        /// this class follows the same pattern: each getter and setter checks ocx first, and the
        /// exception names the property and whether a get or a set failed. DispId 4 is the dispatch
        /// id of this property on the COM interface.
        /// </summary>
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        [DispId(4)]
        public virtual short Stretch {
            get {
                if ((this.ocx == null)) {
                    throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("Stretch", System.Windows.Forms.AxHost.ActiveXInvokeKind.PropertyGet);
                }
                return this.ocx.Stretch;
            }
            set {
                if ((this.ocx == null)) {
                    throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("Stretch", System.Windows.Forms.AxHost.ActiveXInvokeKind.PropertySet);
                }
                this.ocx.Stretch = value;
            }
        }
        
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        [DispId(8)]
        public virtual short AudioOn {
            get {
                if ((this.ocx == null)) {
                    throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("AudioOn", System.Windows.Forms.AxHost.ActiveXInvokeKind.PropertyGet);
                }
                return this.ocx.AudioOn;
            }
            set {
                if ((this.ocx == null)) {
                    throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("AudioOn", System.Windows.Forms.AxHost.ActiveXInvokeKind.PropertySet);
                }
                this.ocx.AudioOn = value;
            }
        }
        
        /// <summary>
        /// Channel has a getter only, so the channel can be read here but not set through this
        /// wrapper. PAL, Resolution and VideoType below are read-only in the same way.
        /// </summary>
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        [DispId(9)]
        public virtual short Channel {
            get {
                if ((this.ocx == null)) {
                    throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("Channel", System.Windows.Forms.AxHost.ActiveXInvokeKind.PropertyGet);
                }
                return this.ocx.Channel;
            }
        }
        
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        [DispId(11)]
        public virtual short Deinterace {
            get {
                if ((this.ocx == null)) {
                    throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("Deinterace", System.Windows.Forms.AxHost.ActiveXInvokeKind.PropertyGet);
                }
                return this.ocx.Deinterace;
            }
            set {
                if ((this.ocx == null)) {
                    throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("Deinterace", System.Windows.Forms.AxHost.ActiveXInvokeKind.PropertySet);
                }
                this.ocx.Deinterace = value;
            }
        }
        
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        [DispId(12)]
        public virtual short FocusEnable {
            get {
                if ((this.ocx == null)) {
                    throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("FocusEnable", System.Windows.Forms.AxHost.ActiveXInvokeKind.PropertyGet);
                }
                return this.ocx.FocusEnable;
            }
            set {
                if ((this.ocx == null)) {
                    throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("FocusEnable", System.Windows.Forms.AxHost.ActiveXInvokeKind.PropertySet);
                }
                this.ocx.FocusEnable = value;
            }
        }

        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        [DispId(13)]
        public virtual short FocusOn {
            get {
                if ((this.ocx == null)) {
                    throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("FocusOn", System.Windows.Forms.AxHost.ActiveXInvokeKind.PropertyGet);
                }
                return this.ocx.FocusOn;
            }
            set {
                if ((this.ocx == null)) {
                    throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("FocusOn", System.Windows.Forms.AxHost.ActiveXInvokeKind.PropertySet);
                }
                this.ocx.FocusOn = value;
            }
        }

        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        [DispId(14)]
        public virtual short Invert {
            get {
                if ((this.ocx == null)) {
                    throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("Invert", System.Windows.Forms.AxHost.ActiveXInvokeKind.PropertyGet);
                }
                return this.ocx.Invert;
            }
            set {
                if ((this.ocx == null)) {
                    throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("Invert", System.Windows.Forms.AxHost.ActiveXInvokeKind.PropertySet);
                }
                this.ocx.Invert = value;
            }
        }

        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        [DispId(15)]
        public virtual short OSDChannelShow {
            get {
                if ((this.ocx == null)) {
                    throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("OSDChannelShow", System.Windows.Forms.AxHost.ActiveXInvokeKind.PropertyGet);
                }
                return this.ocx.OSDChannelShow;
            }
            set {
                if ((this.ocx == null)) {
                    throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("OSDChannelShow", System.Windows.Forms.AxHost.ActiveXInvokeKind.PropertySet);
                }
                this.ocx.OSDChannelShow = value;
            }
        }
        
        /// <summary>
        /// OSDTimeShow is the only property typed int rather than short, so the full int range
        /// passes through in both directions.
        /// </summary>
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        [DispId(16)]
        public virtual int OSDTimeShow {
            get {
                if ((this.ocx == null)) {
                    throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("OSDTimeShow", System.Windows.Forms.AxHost.ActiveXInvokeKind.PropertyGet);
                }
                return this.ocx.OSDTimeShow;
            }
            set {
                if ((this.ocx == null)) {
                    throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("OSDTimeShow", System.Windows.Forms.AxHost.ActiveXInvokeKind.PropertySet);
                }
                this.ocx.OSDTimeShow = value;
            }
        }
        
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        [DispId(17)]
        public virtual short PAL {
            get {
                if ((this.ocx == null)) {
                    throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("PAL", System.Windows.Forms.AxHost.ActiveXInvokeKind.PropertyGet);
                }
                return this.ocx.PAL;
            }
        }
        
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        [DispId(18)]
        public virtual short Resolution {
            get {
                if ((this.ocx == null)) {
                    throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("Resolution", System.Windows.Forms.AxHost.ActiveXInvokeKind.PropertyGet);
                }
                return this.ocx.Resolution;
            }
        }
        
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        [DispId(22)]
        public virtual short VideoType {
            get {
                if ((this.ocx == null)) {
                    throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("VideoType", System.Windows.Forms.AxHost.ActiveXInvokeKind.PropertyGet);
                }
                return this.ocx.VideoType;
            }
        }
        
        /// <summary>
        /// Named FocusOnEvent because one class cannot have both an event and the property above
        /// called FocusOn. Its backing field therefore ends up as FocusOnEventEvent.
        /// </summary>
        public event System.EventHandler FocusOnEvent {
            // Synchronized on an instance accessor takes a lock on this control object. Concurrent
            // add and remove calls on the same control therefore cannot interleave and lose a
            // handler.
            [MethodImpl(MethodImplOptions.Synchronized)]
            add {
                // Delegate.Combine returns a new delegate holding the old list plus value.
                // Combining with a null field gives just value, and combining a null value leaves
                // the list unchanged.
                this.FocusOnEventEvent = ((System.EventHandler)(System.Delegate.Combine(this.FocusOnEventEvent, value)));
            }
            [MethodImpl(MethodImplOptions.Synchronized)]
            remove {
                // Delegate.Remove drops the last matching occurrence of value. Removing a handler
                // that was never added changes nothing, and removing the only handler sets the
                // field back to null.
                this.FocusOnEventEvent = ((System.EventHandler)(System.Delegate.Remove(this.FocusOnEventEvent, value)));
            }
        }
        
        /// <summary>
        /// The six mouse events use the same accessor pattern as FocusOnEvent. Each has its own
        /// delegate type, so its handlers receive the matching argument class carrying wParam and
        /// lParam.
        /// </summary>
        public event _ISTWPlayerEvents_LButtonDownEventHandler LButtonDown {
            [MethodImpl(MethodImplOptions.Synchronized)]
            add {
                this.LButtonDownEvent = ((_ISTWPlayerEvents_LButtonDownEventHandler)(System.Delegate.Combine(this.LButtonDownEvent, value)));
            }
            [MethodImpl(MethodImplOptions.Synchronized)]
            remove {
                this.LButtonDownEvent = ((_ISTWPlayerEvents_LButtonDownEventHandler)(System.Delegate.Remove(this.LButtonDownEvent, value)));
            }
        }
        
        public event _ISTWPlayerEvents_LButtonUpEventHandler LButtonUp {
            [MethodImpl(MethodImplOptions.Synchronized)]
            add {
                this.LButtonUpEvent = ((_ISTWPlayerEvents_LButtonUpEventHandler)(System.Delegate.Combine(this.LButtonUpEvent, value)));
            }
            [MethodImpl(MethodImplOptions.Synchronized)]
            remove {
                this.LButtonUpEvent = ((_ISTWPlayerEvents_LButtonUpEventHandler)(System.Delegate.Remove(this.LButtonUpEvent, value)));
            }
        }
        
        public event _ISTWPlayerEvents_LButtonDblClkEventHandler LButtonDblClk {
            [MethodImpl(MethodImplOptions.Synchronized)]
            add {
                this.LButtonDblClkEvent = ((_ISTWPlayerEvents_LButtonDblClkEventHandler)(System.Delegate.Combine(this.LButtonDblClkEvent, value)));
            }
            [MethodImpl(MethodImplOptions.Synchronized)]
            remove {
                this.LButtonDblClkEvent = ((_ISTWPlayerEvents_LButtonDblClkEventHandler)(System.Delegate.Remove(this.LButtonDblClkEvent, value)));
            }
        }
        
        public event _ISTWPlayerEvents_RButtonDownEventHandler RButtonDown {
            [MethodImpl(MethodImplOptions.Synchronized)]
            add {
                this.RButtonDownEvent = ((_ISTWPlayerEvents_RButtonDownEventHandler)(System.Delegate.Combine(this.RButtonDownEvent, value)));
            }
            [MethodImpl(MethodImplOptions.Synchronized)]
            remove {
                this.RButtonDownEvent = ((_ISTWPlayerEvents_RButtonDownEventHandler)(System.Delegate.Remove(this.RButtonDownEvent, value)));
            }
        }
        
        public event _ISTWPlayerEvents_RButtonUpEventHandler RButtonUp {
            [MethodImpl(MethodImplOptions.Synchronized)]
            add {
                this.RButtonUpEvent = ((_ISTWPlayerEvents_RButtonUpEventHandler)(System.Delegate.Combine(this.RButtonUpEvent, value)));
            }
            [MethodImpl(MethodImplOptions.Synchronized)]
            remove {
                this.RButtonUpEvent = ((_ISTWPlayerEvents_RButtonUpEventHandler)(System.Delegate.Remove(this.RButtonUpEvent, value)));
            }
        }
        
        public event _ISTWPlayerEvents_RButtonDblClkEventHandler RButtonDblClk {
            [MethodImpl(MethodImplOptions.Synchronized)]
            add {
                this.RButtonDblClkEvent = ((_ISTWPlayerEvents_RButtonDblClkEventHandler)(System.Delegate.Combine(this.RButtonDblClkEvent, value)));
            }
            [MethodImpl(MethodImplOptions.Synchronized)]
            remove {
                this.RButtonDblClkEvent = ((_ISTWPlayerEvents_RButtonDblClkEventHandler)(System.Delegate.Remove(this.RButtonDblClkEvent, value)));
            }
        }
        
        /// <summary>
        /// Each method below checks ocx like the properties do, reporting MethodInvoke as the
        /// invoke kind. It then forwards its arguments unchanged, and methods with a result return
        /// the control's short value as is; this wrapper attaches no meaning to that value.
        /// </summary>
        public virtual short SetSurfaceSize(short width, short height) {
            if ((this.ocx == null)) {
                throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("SetSurfaceSize", System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            short result = this.ocx.SetSurfaceSize(width, height);
            return result;
        }
        
        /// <summary>
        /// The path string goes to the control as given. This wrapper does no null, empty or
        /// existence check, so any such handling is the control's.
        /// </summary>
        public virtual short SaveJpegFile(string path) {
            if ((this.ocx == null)) {
                throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("SaveJpegFile", System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            short result = this.ocx.SaveJpegFile(path);
            return result;
        }
        
        public virtual short SaveBmpFile(string path) {
            if ((this.ocx == null)) {
                throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("SaveBmpFile", System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            short result = this.ocx.SaveBmpFile(path);
            return result;
        }
        
        public virtual short CheckDXVer() {
            if ((this.ocx == null)) {
                throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("CheckDXVer", System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            short result = this.ocx.CheckDXVer();
            return result;
        }
        
        public virtual short SetAudioVolume(short vol) {
            if ((this.ocx == null)) {
                throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("SetAudioVolume", System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            short result = this.ocx.SetAudioVolume(vol);
            return result;
        }
        
        /// <summary>
        /// SetQSaveFolder and SetQuickSave return nothing, so unlike the save methods above no
        /// status value comes back to the caller.
        /// </summary>
        public virtual void SetQSaveFolder(string path) {
            if ((this.ocx == null)) {
                throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("SetQSaveFolder", System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            this.ocx.SetQSaveFolder(path);
        }
        
        public virtual void SetQuickSave() {
            if ((this.ocx == null)) {
                throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("SetQuickSave", System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            this.ocx.SetQuickSave();
        }
        
        /// <summary>
        /// newVal is handed to the control unchanged; this wrapper places no range on it.
        /// </summary>
        public virtual void InitPlayer(short newVal) {
            if ((this.ocx == null)) {
                throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("InitPlayer", System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            this.ocx.InitPlayer(newVal);
        }
        
        /// <summary>
        /// src, srcLen, srcHandling and dst go to the control exactly as given, with no range or
        /// length check here. dstLen is an out parameter filled by the control and handed back to
        /// the caller along with the short result. If ocx is null the method throws before the
        /// call, so the caller never sees dstLen in that case.
        /// </summary>
        public virtual short DecodingAudio(int src, int srcLen, short srcHandling, int dst, out int dstLen) {
            if ((this.ocx == null)) {
                throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("DecodingAudio", System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            short result = this.ocx.DecodingAudio(src, srcLen, srcHandling, dst, out dstLen);
            return result;
        }
        
        /// <summary>
        /// Same signature and forwarding as DecodingAudio; only the control method called differs.
        /// </summary>
        public virtual short DecodingVideo(int src, int srcLen, short srcHandling, int dst, out int dstLen) {
            if ((this.ocx == null)) {
                throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("DecodingVideo", System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            short result = this.ocx.DecodingVideo(src, srcLen, srcHandling, dst, out dstLen);
            return result;
        }
        
        /// <summary>
        /// Called by AxHost to hook up events. Any exception is swallowed, so a control that cannot
        /// be advised still serves its properties and methods but gets no events delivered through
        /// the connection point.
        /// </summary>
        protected override void CreateSink() {
            try {
                // The multicaster must exist before the cookie, because the ConnectionPointCookie
                // constructor advises the sink on the connection point at once.
                this.eventMulticaster = new AxALREDORPlayerEventMulticaster(this);
                // The cookie ties the sink to the _ISTWPlayerEvents interface of ocx, so this step
                // depends on ocx having been attached.
                this.cookie = new System.Windows.Forms.AxHost.ConnectionPointCookie(this.ocx, this.eventMulticaster, typeof(DranoLia._ISTWPlayerEvents));
            }
            catch (System.Exception) {
            }
        }
        
        /// <summary>
        /// Called by AxHost when the event connection is torn down.
        /// </summary>
        protected override void DetachSink() {
            try {
                // Disconnect ends the connection set up in CreateSink. If cookie was never
                // assigned, the resulting exception is caught like any other, so no exception
                // leaves DetachSink.
                this.cookie.Disconnect();
            }
            catch (System.Exception) {
            }
        }
        
        /// <summary>
        /// Called by AxHost once the COM object exists. If GetOcx returns an object without
        /// ISTWPlayer, the cast throws and the exception is swallowed, leaving ocx null. Every
        /// later property or method call then throws InvalidActiveXStateException instead.
        /// </summary>
        protected override void AttachInterfaces() {
            try {
                this.ocx = ((DranoLia.ISTWPlayer)(this.GetOcx()));
            }
            catch (System.Exception) {
            }
        }
        
        /// <summary>
        /// The RaiseOn methods are internal, so only code in this assembly can fire the events.
        /// Each passes sender and the argument object on untouched and does nothing when no handler
        /// is attached.
        /// </summary>
        internal void RaiseOnFocusOnEvent(object sender, System.EventArgs e) {
            if ((this.FocusOnEventEvent != null)) {
                this.FocusOnEventEvent(sender, e);
            }
        }
        
        /// <summary>
        /// Invokes every handler combined into LButtonDownEvent, in the order they were added; a
        /// handler that throws stops the remaining ones from running.
        /// </summary>
        internal void RaiseOnLButtonDown(object sender, _ISTWPlayerEvents_LButtonDownEvent e) {
            if ((this.LButtonDownEvent != null)) {
                this.LButtonDownEvent(sender, e);
            }
        }
        
        internal void RaiseOnLButtonUp(object sender, _ISTWPlayerEvents_LButtonUpEvent e) {
            if ((this.LButtonUpEvent != null)) {
                this.LButtonUpEvent(sender, e);
            }
        }
        
        internal void RaiseOnLButtonDblClk(object sender, _ISTWPlayerEvents_LButtonDblClkEvent e) {
            if ((this.LButtonDblClkEvent != null)) {
                this.LButtonDblClkEvent(sender, e);
            }
        }
        
        internal void RaiseOnRButtonDown(object sender, _ISTWPlayerEvents_RButtonDownEvent e) {
            if ((this.RButtonDownEvent != null)) {
                this.RButtonDownEvent(sender, e);
            }
        }
        
        internal void RaiseOnRButtonUp(object sender, _ISTWPlayerEvents_RButtonUpEvent e) {
            if ((this.RButtonUpEvent != null)) {
                this.RButtonUpEvent(sender, e);
            }
        }
        
        internal void RaiseOnRButtonDblClk(object sender, _ISTWPlayerEvents_RButtonDblClkEvent e) {
            if ((this.RButtonDblClkEvent != null)) {
                this.RButtonDblClkEvent(sender, e);
            }
        }
    }
    
    /// <summary>
    /// Argument classes carry the two int values of their event as public fields set by the
    /// constructor. The wrapper stores them without decoding them.
    /// </summary>
    public class _ISTWPlayerEvents_LButtonDownEvent {
        
        /// <summary>
        /// A public field, not a property, so a handler can read or overwrite it directly, and
        /// later handlers in the same invocation see the change.
        /// </summary>
        public int wParam;
        
        public int lParam;
        
        /// <summary>
        /// Copies both values with no validation, so any int, including a negative one, is kept as
        /// given.
        /// </summary>
        public _ISTWPlayerEvents_LButtonDownEvent(int wParam, int lParam) {
            this.wParam = wParam;
            this.lParam = lParam;
        }
    }
    
    /// <summary>
    /// Same shape as _ISTWPlayerEvents_LButtonDownEvent: two int fields filled by the constructor.
    /// </summary>
    public class _ISTWPlayerEvents_LButtonUpEvent {
        
        public int wParam;
        
        public int lParam;
        
        public _ISTWPlayerEvents_LButtonUpEvent(int wParam, int lParam) {
            this.wParam = wParam;
            this.lParam = lParam;
        }
    }
    
    public class _ISTWPlayerEvents_LButtonDblClkEvent {
        
        public int wParam;
        
        public int lParam;
        
        public _ISTWPlayerEvents_LButtonDblClkEvent(int wParam, int lParam) {
            this.wParam = wParam;
            this.lParam = lParam;
        }
    }
    
    public class _ISTWPlayerEvents_RButtonDownEvent {
        
        public int wParam;
        
        public int lParam;
        
        public _ISTWPlayerEvents_RButtonDownEvent(int wParam, int lParam) {
            this.wParam = wParam;
            this.lParam = lParam;
        }
    }
    
    public class _ISTWPlayerEvents_RButtonUpEvent {
        
        public int wParam;
        
        public int lParam;
        
        public _ISTWPlayerEvents_RButtonUpEvent(int wParam, int lParam) {
            this.wParam = wParam;
            this.lParam = lParam;
        }
    }
    
    /// <summary>
    /// Last of the six argument classes. Like the others, it is a distinct type only so that its
    /// delegate and event stay separate from the rest.
    /// </summary>
    public class _ISTWPlayerEvents_RButtonDblClkEvent {
        
        public int wParam;
        
        public int lParam;
        
        public _ISTWPlayerEvents_RButtonDblClkEvent(int wParam, int lParam) {
            this.wParam = wParam;
            this.lParam = lParam;
        }
    }
    
    /// <summary>
    /// Handler delegate types, one per mouse event. Each takes the sender and its matching argument
    /// class, and each event accessor above accepts only its own delegate type.
    /// </summary>
    public delegate void _ISTWPlayerEvents_LButtonDblClkEventHandler(object sender, _ISTWPlayerEvents_LButtonDblClkEvent e);
    
    public delegate void _ISTWPlayerEvents_LButtonDownEventHandler(object sender, _ISTWPlayerEvents_LButtonDownEvent e);
    
    public delegate void _ISTWPlayerEvents_LButtonUpEventHandler(object sender, _ISTWPlayerEvents_LButtonUpEvent e);
    
    public delegate void _ISTWPlayerEvents_RButtonDblClkEventHandler(object sender, _ISTWPlayerEvents_RButtonDblClkEvent e);
    
    public delegate void _ISTWPlayerEvents_RButtonDownEventHandler(object sender, _ISTWPlayerEvents_RButtonDownEvent e);
    
    public delegate void _ISTWPlayerEvents_RButtonUpEventHandler(object sender, _ISTWPlayerEvents_RButtonUpEvent e);
}
