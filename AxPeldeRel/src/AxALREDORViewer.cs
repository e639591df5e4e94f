/*
 * Hosts a COM viewer object inside a Windows Forms AxHost control so it can be placed on a form
 * and driven from managed code. The base constructor creates the object by CLSID. AxHost then
 * calls the AttachInterfaces override, which stores the object as PeldeRel.ISTWViewer in ocx, and
 * the CreateSink override, which advises an event sink on the object's _ISTWViewerEvents
 * connection point. Every property and method checks ocx for null, throws
 * AxHost.InvalidActiveXStateException if it is null, and otherwise forwards the call unchanged.
 * Incoming events reach subscribers through the internal RaiseOn methods, which invoke the
 * delegate fields that the synchronized public event accessors maintain.
 */
namespace AxPeldeRel
{
    using System;
    using System.ComponentModel;
    using System.Runtime.CompilerServices;
    using System.Runtime.InteropServices;
    using System.Windows.Forms;

    /// <summary>
    /// DefaultEvent names the event the designer wires up when the control is double-clicked.
    /// ClsidAttribute holds the same CLSID string that the constructor passes to AxHost, so the two
    /// must change together. DesignTimeVisible(true) allows the control to be shown in a designer.
    /// </summary>
    [DesignTimeVisible(true), DefaultEvent("VideoTypeChanged"), AxHost.ClsidAttribute("{efd00f03-5cba-4281-97d6-50bf2c0488bf}")]
    public class AxALREDORViewer : AxHost
    {
        /// <summary>
        /// Stays null until AttachInterfaces succeeds. Every forwarding member tests it first, so
        /// this field decides whether a call reaches the COM object or throws
        /// InvalidActiveXStateException.
        /// </summary>
        private PeldeRel.ISTWViewer ocx;
        /// <summary>
        /// Built in CreateSink with a reference back to this control and passed to
        /// ConnectionPointCookie as the sink. Holding it in a field keeps it referenced for as long
        /// as the connection stays advised.
        /// </summary>
        private AxALREDORViewerEventMulticaster eventMulticaster;
        /// <summary>
        /// Handle for the advise made in CreateSink, and the object DetachSink calls Disconnect on.
        /// It stays null when CreateSink throws before the cookie is assigned.
        /// </summary>
        private ConnectionPointCookie cookie;
        /// <summary>
        /// Each public event below has one backing delegate field in this block. A null field means
        /// the event has no subscribers, and each RaiseOn method tests for that before invoking.
        /// </summary>
        private EventHandler VideoTypeChangedEvent;
        private _ISTWViewerEvents_DisconnectedEventHandler DisconnectedEvent;
        private EventHandler ConnectedEvent;
        private EventHandler ReceivedGetMDSetupEvent;
        private EventHandler ReceivedSetMDSetupEvent;
        private EventHandler FocusOnEventEvent;
        private _ISTWViewerEvents_LButtonDownEventHandler LButtonDownEvent;
        private _ISTWViewerEvents_LButtonUpEventHandler LButtonUpEvent;
        private _ISTWViewerEvents_LButtonDblClkEventHandler LButtonDblClkEvent;
        /// <summary>
        /// Backs the public MouseMoveEvent event. It is a separate delegate from the MouseMove
        /// member this class inherits from Control, so subscribing to one never fires the other.
        /// </summary>
        private _ISTWViewerEvents_MouseMoveEventHandler MouseMoveEventEvent;
        private _ISTWViewerEvents_RButtonDownEventHandler RButtonDownEvent;
        private _ISTWViewerEvents_RButtonUpEventHandler RButtonUpEvent;
        private _ISTWViewerEvents_RButtonDblClkEventHandler RButtonDblClkEvent;
        private _ISTWViewerEvents_ReceiveSensorOnEventHandler ReceiveSensorOnEvent;
        private _ISTWViewerEvents_ReceiveMDOnEventHandler ReceiveMDOnEvent;
        private _ISTWViewerEvents_ReceiveVLossEventHandler ReceiveVLossEvent;
        private _ISTWViewerEvents_RecvFrameDataEventHandler RecvFrameDataEvent;
        private EventHandler ReceiveFirstFrameEvent;
        private _ISTWViewerEvents_ReceiveTextEventHandler ReceiveTextEvent;
        private _ISTWViewerEvents_ReceiveRelayOnEventHandler ReceiveRelayOnEvent;
        private _ISTWViewerEvents_ReceiveSystemLogEventHandler ReceiveSystemLogEvent;
        private _ISTWViewerEvents_ReceiveRecordOnEventHandler ReceiveRecordOnEvent;
        private _ISTWViewerEvents_ReceiveServerInfoEventHandler ReceiveServerInfoEvent;

        /// <summary>
        /// RaiseOnVideoTypeChanged raises this event with plain EventArgs. It is the designer's
        /// default event, as set by the DefaultEvent attribute on the class.
        /// </summary>
        public event EventHandler VideoTypeChanged
        {
            // On an instance member, MethodImplOptions.Synchronized locks on this object.
            // Concurrent add and remove calls are therefore serialized, and the lock is shared
            // with any other code that locks this control. Every accessor in this file uses the
            // same pattern.
            [MethodImpl(MethodImplOptions.Synchronized)]
            add
            {
                // += on a null field leaves exactly the one handler. Adding the same handler twice
                // makes it run twice for each raise.
                this.VideoTypeChangedEvent += value;
            }
            [MethodImpl(MethodImplOptions.Synchronized)]
            remove
            {
                // -= removes the last matching occurrence. Removing a handler that was never added
                // leaves the field unchanged, and removing the only handler sets the field back to
                // null.
                this.VideoTypeChangedEvent -= value;
            }
        }

        /// <summary>
        /// Takes a typed argument object, _ISTWViewerEvents_DisconnectedEvent, that
        /// RaiseOnDisconnected passes through unchanged. Contrast Connected, which uses plain
        /// EventArgs.
        /// </summary>
        public event _ISTWViewerEvents_DisconnectedEventHandler Disconnected
        {
            [MethodImpl(MethodImplOptions.Synchronized)]
            add
            {
                this.DisconnectedEvent += value;
            }
            [MethodImpl(MethodImplOptions.Synchronized)]
            remove
            {
                this.DisconnectedEvent -= value;
            }
        }

        /// <summary>
        /// Raised through RaiseOnConnected. Whether it fires is up to the COM object and its event
        /// sink; Connect, ConnectEx, ConnectMAC and ConnectDDNS only return the object's short
        /// result.
        /// </summary>
        public event EventHandler Connected
        {
            [MethodImpl(MethodImplOptions.Synchronized)]
            add
            {
                this.ConnectedEvent += value;
            }
            [MethodImpl(MethodImplOptions.Synchronized)]
            remove
            {
                this.ConnectedEvent -= value;
            }
        }

        /// <summary>
        /// Raised through RaiseOnReceivedGetMDSetup with plain EventArgs. Nothing in this class
        /// connects it to the GetMDSetup method.
        /// </summary>
        public event EventHandler ReceivedGetMDSetup
        {
            [MethodImpl(MethodImplOptions.Synchronized)]
            add
            {
                this.ReceivedGetMDSetupEvent += value;
            }
            [MethodImpl(MethodImplOptions.Synchronized)]
            remove
            {
                this.ReceivedGetMDSetupEvent -= value;
            }
        }

        /// <summary>
        /// Raised through RaiseOnReceivedSetMDSetup with plain EventArgs. Nothing in this class
        /// connects it to the SetMDSetup method.
        /// </summary>
        public event EventHandler ReceivedSetMDSetup
        {
            [MethodImpl(MethodImplOptions.Synchronized)]
            add
            {
                this.ReceivedSetMDSetupEvent += value;
            }
            [MethodImpl(MethodImplOptions.Synchronized)]
            remove
            {
                this.ReceivedSetMDSetupEvent -= value;
            }
        }

        public event EventHandler FocusOnEvent
        {
            [MethodImpl(MethodImplOptions.Synchronized)]
            add
            {
                this.FocusOnEventEvent += value;
            }
            [MethodImpl(MethodImplOptions.Synchronized)]
            remove
            {
                this.FocusOnEventEvent -= value;
            }
        }

        /// <summary>
        /// The left and right button Down, Up and DblClk events each have their own delegate type
        /// and argument class. They are raised by the matching RaiseOn methods near the end of this
        /// class.
        /// </summary>
        public event _ISTWViewerEvents_LButtonDownEventHandler LButtonDown
        {
            [MethodImpl(MethodImplOptions.Synchronized)]
            add
            {
                this.LButtonDownEvent += value;
            }
            [MethodImpl(MethodImplOptions.Synchronized)]
            remove
            {
                this.LButtonDownEvent -= value;
            }
        }

        public event _ISTWViewerEvents_LButtonUpEventHandler LButtonUp
        {
            [MethodImpl(MethodImplOptions.Synchronized)]
            add
            {
                this.LButtonUpEvent += value;
            }
            [MethodImpl(MethodImplOptions.Synchronized)]
            remove
            {
                this.LButtonUpEvent -= value;
            }
        }

        public event _ISTWViewerEvents_LButtonDblClkEventHandler LButtonDblClk
        {
            [MethodImpl(MethodImplOptions.Synchronized)]
            add
            {
                this.LButtonDblClkEvent += value;
            }
            [MethodImpl(MethodImplOptions.Synchronized)]
            remove
            {
                this.LButtonDblClkEvent -= value;
            }
        }

        /// <summary>
        /// Named MouseMoveEvent, so code must subscribe with this name to get the COM object's move
        /// notifications and not the inherited Control.MouseMove.
        /// </summary>
        public event _ISTWViewerEvents_MouseMoveEventHandler MouseMoveEvent
        {
            [MethodImpl(MethodImplOptions.Synchronized)]
            add
            {
                this.MouseMoveEventEvent += value;
            }
            [MethodImpl(MethodImplOptions.Synchronized)]
            remove
            {
                this.MouseMoveEventEvent -= value;
            }
        }

        public event _ISTWViewerEvents_RButtonDownEventHandler RButtonDown
        {
            [MethodImpl(MethodImplOptions.Synchronized)]
            add
            {
                this.RButtonDownEvent += value;
            }
            [MethodImpl(MethodImplOptions.Synchronized)]
            remove
            {
                this.RButtonDownEvent -= value;
            }
        }

        public event _ISTWViewerEvents_RButtonUpEventHandler RButtonUp
        {
            [MethodImpl(MethodImplOptions.Synchronized)]
            add
            {
                this.RButtonUpEvent += value;
            }
            [MethodImpl(MethodImplOptions.Synchronized)]
            remove
            {
                this.RButtonUpEvent -= value;
            }
        }

        public event _ISTWViewerEvents_RButtonDblClkEventHandler RButtonDblClk
        {
            [MethodImpl(MethodImplOptions.Synchronized)]
            add
            {
                this.RButtonDblClkEvent += value;
            }
            [MethodImpl(MethodImplOptions.Synchronized)]
            remove
            {
                this.RButtonDblClkEvent -= value;
            }
        }

        public event _ISTWViewerEvents_ReceiveSensorOnEventHandler ReceiveSensorOn
        {
            [MethodImpl(MethodImplOptions.Synchronized)]
            add
            {
                this.ReceiveSensorOnEvent += value;
            }
            [MethodImpl(MethodImplOptions.Synchronized)]
            remove
            {
                this.ReceiveSensorOnEvent -= value;
            }
        }

        public event _ISTWViewerEvents_ReceiveMDOnEventHandler ReceiveMDOn
        {
            [MethodImpl(MethodImplOptions.Synchronized)]
            add
            {
                this.ReceiveMDOnEvent += value;
            }
            [MethodImpl(MethodImplOptions.Synchronized)]
            remove
            {
                this.ReceiveMDOnEvent -= value;
            }
        }

        public event _ISTWViewerEvents_ReceiveVLossEventHandler ReceiveVLoss
        {
            [MethodImpl(MethodImplOptions.Synchronized)]
            add
            {
                this.ReceiveVLossEvent += value;
            }
            [MethodImpl(MethodImplOptions.Synchronized)]
            remove
            {
                this.ReceiveVLossEvent -= value;
            }
        }

        /// <summary>
        /// Raised by RaiseOnRecvFrameData with a _ISTWViewerEvents_RecvFrameDataEvent argument. The
        /// FrameDataHandling and RecvDataFormat properties and the StopFrameData method talk to the
        /// same object, but this class does not link them to the event.
        /// </summary>
        public event _ISTWViewerEvents_RecvFrameDataEventHandler RecvFrameData
        {
            [MethodImpl(MethodImplOptions.Synchronized)]
            add
            {
                this.RecvFrameDataEvent += value;
            }
            [MethodImpl(MethodImplOptions.Synchronized)]
            remove
            {
                this.RecvFrameDataEvent -= value;
            }
        }

        /// <summary>
        /// Uses plain EventArgs, so handlers receive no data with it. They can read properties such
        /// as Resolution or VideoType from the control instead.
        /// </summary>
        public event EventHandler ReceiveFirstFrame
        {
            [MethodImpl(MethodImplOptions.Synchronized)]
            add
            {
                this.ReceiveFirstFrameEvent += value;
            }
            [MethodImpl(MethodImplOptions.Synchronized)]
            remove
            {
                this.ReceiveFirstFrameEvent -= value;
            }
        }

        public event _ISTWViewerEvents_ReceiveTextEventHandler ReceiveText
        {
            [MethodImpl(MethodImplOptions.Synchronized)]
            add
            {
                this.ReceiveTextEvent += value;
            }
            [MethodImpl(MethodImplOptions.Synchronized)]
            remove
            {
                this.ReceiveTextEvent -= value;
            }
        }

        public event _ISTWViewerEvents_ReceiveRelayOnEventHandler ReceiveRelayOn
        {
            [MethodImpl(MethodImplOptions.Synchronized)]
            add
            {
                this.ReceiveRelayOnEvent += value;
            }
            [MethodImpl(MethodImplOptions.Synchronized)]
            remove
            {
                this.ReceiveRelayOnEvent -= value;
            }
        }

        public event _ISTWViewerEvents_ReceiveSystemLogEventHandler ReceiveSystemLog
        {
            [MethodImpl(MethodImplOptions.Synchronized)]
            add
            {
                this.ReceiveSystemLogEvent += value;
            }
            [MethodImpl(MethodImplOptions.Synchronized)]
            remove
            {
                this.ReceiveSystemLogEvent -= value;
            }
        }

        public event _ISTWViewerEvents_ReceiveRecordOnEventHandler ReceiveRecordOn
        {
            [MethodImpl(MethodImplOptions.Synchronized)]
            add
            {
                this.ReceiveRecordOnEvent += value;
            }
            [MethodImpl(MethodImplOptions.Synchronized)]
            remove
            {
                this.ReceiveRecordOnEvent -= value;
            }
        }

        /// <summary>
        /// The last event in this class. Like the others, it is raised only through its internal
        /// RaiseOn method.
        /// </summary>
        public event _ISTWViewerEvents_ReceiveServerInfoEventHandler ReceiveServerInfo
        {
            [MethodImpl(MethodImplOptions.Synchronized)]
            add
            {
                this.ReceiveServerInfoEvent += value;
            }
            [MethodImpl(MethodImplOptions.Synchronized)]
            remove
            {
                this.ReceiveServerInfoEvent -= value;
            }
        }

        /// <summary>
        /// AxHost uses this CLSID string to create the COM object. It must stay identical to the
        /// ClsidAttribute value on the class.
        /// </summary>
        public AxALREDORViewer() : base("efd00f03-5cba-4281-97d6-50bf2c0488bf")
        {
        }

        /// <summary>
        /// Read-only: there is no setter. DispId 4 gives the dispatch id. Hidden serialization
        /// keeps the designer from writing this property, or any other Hidden property, into
        /// generated initialization code.
        /// </summary>
        [DispId(4), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public virtual short Resolution
        {
            get
            {
                if (this.ocx == null)
                {
                    // The exception records the member name and the ActiveXInvokeKind. Its message
                    // therefore shows which property failed and whether it was a get, a set or a
                    // method call.
                    throw new AxHost.InvalidActiveXStateException("Resolution", AxHost.ActiveXInvokeKind.PropertyGet);
                }
                return this.ocx.Resolution;
            }
        }

        /// <summary>
        /// Read-only short with DispId 5. The getter forwards ocx.FrameRate without changing it.
        /// </summary>
        [DispId(5), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public virtual short FrameRate
        {
            get
            {
                if (this.ocx == null)
                {
                    throw new AxHost.InvalidActiveXStateException("FrameRate", AxHost.ActiveXInvokeKind.PropertyGet);
                }
                return this.ocx.FrameRate;
            }
        }

        /// <summary>
        /// Read-only short with DispId 6. Its value comes straight from the COM object.
        /// </summary>
        [DispId(6), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public virtual short BitRate
        {
            get
            {
                if (this.ocx == null)
                {
                    throw new AxHost.InvalidActiveXStateException("BitRate", AxHost.ActiveXInvokeKind.PropertyGet);
                }
                return this.ocx.BitRate;
            }
        }

        /// <summary>
        /// Read-only, DispId 7. There is no setter; ChangeVideoType is the member here that sends a
        /// type, together with resolution, frame rate, bit rate and atc, to the object.
        /// </summary>
        [DispId(7), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public virtual short VideoType
        {
            get
            {
                if (this.ocx == null)
                {
                    throw new AxHost.InvalidActiveXStateException("VideoType", AxHost.ActiveXInvokeKind.PropertyGet);
                }
                return this.ocx.VideoType;
            }
        }

        /// <summary>
        /// Read/write pair with DispId 9. The getter and setter guard separately, so a failure
        /// reports PropertyGet or PropertySet depending on which one ran.
        /// </summary>
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden), DispId(9)]
        public virtual short Invert
        {
            get
            {
                if (this.ocx == null)
                {
                    throw new AxHost.InvalidActiveXStateException("Invert", AxHost.ActiveXInvokeKind.PropertyGet);
                }
                return this.ocx.Invert;
            }
            set
            {
                if (this.ocx == null)
                {
                    // The setter throws before assigning, so a value set while ocx is null is
                    // lost. It is not queued for later.
                    throw new AxHost.InvalidActiveXStateException("Invert", AxHost.ActiveXInvokeKind.PropertySet);
                }
                this.ocx.Invert = value;
            }
        }

        /// <summary>
        /// Read/write short with DispId 10. Values are forwarded without range checks.
        /// </summary>
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden), DispId(10)]
        public virtual short OSDShow
        {
            get
            {
                if (this.ocx == null)
                {
                    throw new AxHost.InvalidActiveXStateException("OSDShow", AxHost.ActiveXInvokeKind.PropertyGet);
                }
                return this.ocx.OSDShow;
            }
            set
            {
                if (this.ocx == null)
                {
                    throw new AxHost.InvalidActiveXStateException("OSDShow", AxHost.ActiveXInvokeKind.PropertySet);
                }
                this.ocx.OSDShow = value;
            }
        }

        /// <summary>
        /// Read/write short with DispId 11. Any short is passed through; limits, if any, are
        /// enforced by the COM object.
        /// </summary>
        [DispId(11), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public virtual short MDOn
        {
            get
            {
                if (this.ocx == null)
                {
                    throw new AxHost.InvalidActiveXStateException("MDOn", AxHost.ActiveXInvokeKind.PropertyGet);
                }
                return this.ocx.MDOn;
            }
            set
            {
                if (this.ocx == null)
                {
                    throw new AxHost.InvalidActiveXStateException("MDOn", AxHost.ActiveXInvokeKind.PropertySet);
                }
                this.ocx.MDOn = value;
            }
        }

        /// <summary>
        /// Read/write short with DispId 12. This class does not clamp or validate the value.
        /// </summary>
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden), DispId(12)]
        public virtual short MDSensitivity
        {
            get
            {
                if (this.ocx == null)
                {
                    throw new AxHost.InvalidActiveXStateException("MDSensitivity", AxHost.ActiveXInvokeKind.PropertyGet);
                }
                return this.ocx.MDSensitivity;
            }
            set
            {
                if (this.ocx == null)
                {
                    throw new AxHost.InvalidActiveXStateException("MDSensitivity", AxHost.ActiveXInvokeKind.PropertySet);
                }
                this.ocx.MDSensitivity = value;
            }
        }

        /// <summary>
        /// Read/write, DispId 13. DispIds jump from 13 to 17 at Stretch, so 14 to 16 are not
        /// exposed by this wrapper.
        /// </summary>
        [DispId(13), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public virtual short MDMapShow
        {
            get
            {
                if (this.ocx == null)
                {
                    throw new AxHost.InvalidActiveXStateException("MDMapShow", AxHost.ActiveXInvokeKind.PropertyGet);
                }
                return this.ocx.MDMapShow;
            }
            set
            {
                if (this.ocx == null)
                {
                    throw new AxHost.InvalidActiveXStateException("MDMapShow", AxHost.ActiveXInvokeKind.PropertySet);
                }
                this.ocx.MDMapShow = value;
            }
        }

        /// <summary>
        /// Read/write short with DispId 17.
        /// </summary>
        [DispId(17), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public virtual short Stretch
        {
            get
            {
                if (this.ocx == null)
                {
                    throw new AxHost.InvalidActiveXStateException("Stretch", AxHost.ActiveXInvokeKind.PropertyGet);
                }
                return this.ocx.Stretch;
            }
            set
            {
                if (this.ocx == null)
                {
                    throw new AxHost.InvalidActiveXStateException("Stretch", AxHost.ActiveXInvokeKind.PropertySet);
                }
                this.ocx.Stretch = value;
            }
        }

        /// <summary>
        /// Read/write short with DispId 20.
        /// </summary>
        [DispId(20), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public virtual short CtrlShow
        {
            get
            {
                if (this.ocx == null)
                {
                    throw new AxHost.InvalidActiveXStateException("CtrlShow", AxHost.ActiveXInvokeKind.PropertyGet);
                }
                return this.ocx.CtrlShow;
            }
            set
            {
                if (this.ocx == null)
                {
                    throw new AxHost.InvalidActiveXStateException("CtrlShow", AxHost.ActiveXInvokeKind.PropertySet);
                }
                this.ocx.CtrlShow = value;
            }
        }

        /// <summary>
        /// DispId 0x15 is hexadecimal for 21. The attributes in this class mix decimal and hex
        /// forms, so compare ids after converting.
        /// </summary>
        [DispId(0x15), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public virtual short MDMapGridShow
        {
            get
            {
                if (this.ocx == null)
                {
                    throw new AxHost.InvalidActiveXStateException("MDMapGridShow", AxHost.ActiveXInvokeKind.PropertyGet);
                }
                return this.ocx.MDMapGridShow;
            }
            set
            {
                if (this.ocx == null)
                {
                    throw new AxHost.InvalidActiveXStateException("MDMapGridShow", AxHost.ActiveXInvokeKind.PropertySet);
                }
                this.ocx.MDMapGridShow = value;
            }
        }

        /// <summary>
        /// DispId 0x17 is 23.
        /// </summary>
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden), DispId(0x17)]
        public virtual short CamOsdShow
        {
            get
            {
                if (this.ocx == null)
                {
                    throw new AxHost.InvalidActiveXStateException("CamOsdShow", AxHost.ActiveXInvokeKind.PropertyGet);
                }
                return this.ocx.CamOsdShow;
            }
            set
            {
                if (this.ocx == null)
                {
                    throw new AxHost.InvalidActiveXStateException("CamOsdShow", AxHost.ActiveXInvokeKind.PropertySet);
                }
                this.ocx.CamOsdShow = value;
            }
        }

        /// <summary>
        /// DispId 0x1b is 27. The property name and the exception message text use the same
        /// spelling, which keeps them consistent.
        /// </summary>
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden), DispId(0x1b)]
        public virtual short Deinterace
        {
            get
            {
                if (this.ocx == null)
                {
                    throw new AxHost.InvalidActiveXStateException("Deinterace", AxHost.ActiveXInvokeKind.PropertyGet);
                }
                return this.ocx.Deinterace;
            }
            set
            {
                if (this.ocx == null)
                {
                    throw new AxHost.InvalidActiveXStateException("Deinterace", AxHost.ActiveXInvokeKind.PropertySet);
                }
                this.ocx.Deinterace = value;
            }
        }

        /// <summary>
        /// DispId 0x1d is 29.
        /// </summary>
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden), DispId(0x1d)]
        public virtual short EventCapture
        {
            get
            {
                if (this.ocx == null)
                {
                    throw new AxHost.InvalidActiveXStateException("EventCapture", AxHost.ActiveXInvokeKind.PropertyGet);
                }
                return this.ocx.EventCapture;
            }
            set
            {
                if (this.ocx == null)
                {
                    throw new AxHost.InvalidActiveXStateException("EventCapture", AxHost.ActiveXInvokeKind.PropertySet);
                }
                this.ocx.EventCapture = value;
            }
        }

        /// <summary>
        /// DispId 0x1f is 31.
        /// </summary>
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden), DispId(0x1f)]
        public virtual short UserStatus
        {
            get
            {
                if (this.ocx == null)
                {
                    throw new AxHost.InvalidActiveXStateException("UserStatus", AxHost.ActiveXInvokeKind.PropertyGet);
                }
                return this.ocx.UserStatus;
            }
            set
            {
                if (this.ocx == null)
                {
                    throw new AxHost.InvalidActiveXStateException("UserStatus", AxHost.ActiveXInvokeKind.PropertySet);
                }
                this.ocx.UserStatus = value;
            }
        }

        /// <summary>
        /// DispId 0x21 is 33. Read/write; the wrapper does not compare the value with MaxChannel
        /// before forwarding it.
        /// </summary>
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden), DispId(0x21)]
        public virtual short Channel
        {
            get
            {
                if (this.ocx == null)
                {
                    throw new AxHost.InvalidActiveXStateException("Channel", AxHost.ActiveXInvokeKind.PropertyGet);
                }
                return this.ocx.Channel;
            }
            set
            {
                if (this.ocx == null)
                {
                    throw new AxHost.InvalidActiveXStateException("Channel", AxHost.ActiveXInvokeKind.PropertySet);
                }
                this.ocx.Channel = value;
            }
        }

        /// <summary>
        /// DispId 0x23 is 35.
        /// </summary>
        [DispId(0x23), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public virtual short PtzOn
        {
            get
            {
                if (this.ocx == null)
                {
                    throw new AxHost.InvalidActiveXStateException("PtzOn", AxHost.ActiveXInvokeKind.PropertyGet);
                }
                return this.ocx.PtzOn;
            }
            set
            {
                if (this.ocx == null)
                {
                    throw new AxHost.InvalidActiveXStateException("PtzOn", AxHost.ActiveXInvokeKind.PropertySet);
                }
                this.ocx.PtzOn = value;
            }
        }

        /// <summary>
        /// DispId 0x24 is 36.
        /// </summary>
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden), DispId(0x24)]
        public virtual short FocusEnable
        {
            get
            {
                if (this.ocx == null)
                {
                    throw new AxHost.InvalidActiveXStateException("FocusEnable", AxHost.ActiveXInvokeKind.PropertyGet);
                }
                return this.ocx.FocusEnable;
            }
            set
            {
                if (this.ocx == null)
                {
                    throw new AxHost.InvalidActiveXStateException("FocusEnable", AxHost.ActiveXInvokeKind.PropertySet);
                }
                this.ocx.FocusEnable = value;
            }
        }

        /// <summary>
        /// DispId 0x25 is 37. FocusOnEvent is a separate event raised through RaiseOnFocusOnEvent;
        /// setting this property does not raise it from managed code.
        /// </summary>
        [DispId(0x25), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public virtual short FocusOn
        {
            get
            {
                if (this.ocx == null)
                {
                    throw new AxHost.InvalidActiveXStateException("FocusOn", AxHost.ActiveXInvokeKind.PropertyGet);
                }
                return this.ocx.FocusOn;
            }
            set
            {
                if (this.ocx == null)
                {
                    throw new AxHost.InvalidActiveXStateException("FocusOn", AxHost.ActiveXInvokeKind.PropertySet);
                }
                this.ocx.FocusOn = value;
            }
        }

        /// <summary>
        /// DispId 0x27 is 39.
        /// </summary>
        [DispId(0x27), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public virtual short VideoControlShow
        {
            get
            {
                if (this.ocx == null)
                {
                    throw new AxHost.InvalidActiveXStateException("VideoControlShow", AxHost.ActiveXInvokeKind.PropertyGet);
                }
                return this.ocx.VideoControlShow;
            }
            set
            {
                if (this.ocx == null)
                {
                    throw new AxHost.InvalidActiveXStateException("VideoControlShow", AxHost.ActiveXInvokeKind.PropertySet);
                }
                this.ocx.VideoControlShow = value;
            }
        }

        /// <summary>
        /// Read-only, DispId 0x2e, which is 46.
        /// </summary>
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden), DispId(0x2e)]
        public virtual short PAL
        {
            get
            {
                if (this.ocx == null)
                {
                    throw new AxHost.InvalidActiveXStateException("PAL", AxHost.ActiveXInvokeKind.PropertyGet);
                }
                return this.ocx.PAL;
            }
        }

        /// <summary>
        /// DispId 0x2f is 47. SetAudioVolume is a separate method call, not a setter of this
        /// property.
        /// </summary>
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden), DispId(0x2f)]
        public virtual short AudioOn
        {
            get
            {
                if (this.ocx == null)
                {
                    throw new AxHost.InvalidActiveXStateException("AudioOn", AxHost.ActiveXInvokeKind.PropertyGet);
                }
                return this.ocx.AudioOn;
            }
            set
            {
                if (this.ocx == null)
                {
                    throw new AxHost.InvalidActiveXStateException("AudioOn", AxHost.ActiveXInvokeKind.PropertySet);
                }
                this.ocx.AudioOn = value;
            }
        }

        /// <summary>
        /// DispId 0x30 is 48. SetMicVolume is a separate method.
        /// </summary>
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden), DispId(0x30)]
        public virtual short MicOn
        {
            get
            {
                if (this.ocx == null)
                {
                    throw new AxHost.InvalidActiveXStateException("MicOn", AxHost.ActiveXInvokeKind.PropertyGet);
                }
                return this.ocx.MicOn;
            }
            set
            {
                if (this.ocx == null)
                {
                    throw new AxHost.InvalidActiveXStateException("MicOn", AxHost.ActiveXInvokeKind.PropertySet);
                }
                this.ocx.MicOn = value;
            }
        }

        /// <summary>
        /// Read-only, DispId 0x33, which is 51. The Channel setter does not consult it.
        /// </summary>
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden), DispId(0x33)]
        public virtual short MaxChannel
        {
            get
            {
                if (this.ocx == null)
                {
                    throw new AxHost.InvalidActiveXStateException("MaxChannel", AxHost.ActiveXInvokeKind.PropertyGet);
                }
                return this.ocx.MaxChannel;
            }
        }

        /// <summary>
        /// Read-only string, DispId 0x34 (52). The getter returns the string as marshalled from the
        /// COM object.
        /// </summary>
        [DispId(0x34), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public virtual string ModelName
        {
            get
            {
                if (this.ocx == null)
                {
                    throw new AxHost.InvalidActiveXStateException("ModelName", AxHost.ActiveXInvokeKind.PropertyGet);
                }
                return this.ocx.ModelName;
            }
        }

        /// <summary>
        /// Read-only short, DispId 0x35 (53).
        /// </summary>
        [DispId(0x35), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public virtual short Connection
        {
            get
            {
                if (this.ocx == null)
                {
                    throw new AxHost.InvalidActiveXStateException("Connection", AxHost.ActiveXInvokeKind.PropertyGet);
                }
                return this.ocx.Connection;
            }
        }

        /// <summary>
        /// Read-only int, DispId 0x36 (54). It is one of the few properties here typed int rather
        /// than short.
        /// </summary>
        [DispId(0x36), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public virtual int ModelCode
        {
            get
            {
                if (this.ocx == null)
                {
                    throw new AxHost.InvalidActiveXStateException("ModelCode", AxHost.ActiveXInvokeKind.PropertyGet);
                }
                return this.ocx.ModelCode;
            }
        }

        /// <summary>
        /// DispId 0x3b is 59. The next property uses the decimal id 60, which is 0x3c, so the
        /// sequence has no gap.
        /// </summary>
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden), DispId(0x3b)]
        public virtual short OSDChannelShow
        {
            get
            {
                if (this.ocx == null)
                {
                    throw new AxHost.InvalidActiveXStateException("OSDChannelShow", AxHost.ActiveXInvokeKind.PropertyGet);
                }
                return this.ocx.OSDChannelShow;
            }
            set
            {
                if (this.ocx == null)
                {
                    throw new AxHost.InvalidActiveXStateException("OSDChannelShow", AxHost.ActiveXInvokeKind.PropertySet);
                }
                this.ocx.OSDChannelShow = value;
            }
        }

        /// <summary>
        /// DispId written in decimal as 60. It sits between 0x3b (59) and 0x3d (61).
        /// </summary>
        [DispId(60), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public virtual short OSDTimeShow
        {
            get
            {
                if (this.ocx == null)
                {
                    throw new AxHost.InvalidActiveXStateException("OSDTimeShow", AxHost.ActiveXInvokeKind.PropertyGet);
                }
                return this.ocx.OSDTimeShow;
            }
            set
            {
                if (this.ocx == null)
                {
                    throw new AxHost.InvalidActiveXStateException("OSDTimeShow", AxHost.ActiveXInvokeKind.PropertySet);
                }
                this.ocx.OSDTimeShow = value;
            }
        }

        /// <summary>
        /// DispId 0x3d is 61.
        /// </summary>
        [DispId(0x3d), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public virtual short OSDFpsShow
        {
            get
            {
                if (this.ocx == null)
                {
                    throw new AxHost.InvalidActiveXStateException("OSDFpsShow", AxHost.ActiveXInvokeKind.PropertyGet);
                }
                return this.ocx.OSDFpsShow;
            }
            set
            {
                if (this.ocx == null)
                {
                    throw new AxHost.InvalidActiveXStateException("OSDFpsShow", AxHost.ActiveXInvokeKind.PropertySet);
                }
                this.ocx.OSDFpsShow = value;
            }
        }

        /// <summary>
        /// DispId 0x3e is 62.
        /// </summary>
        [DispId(0x3e), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public virtual short OSDVideoLossShow
        {
            get
            {
                if (this.ocx == null)
                {
                    throw new AxHost.InvalidActiveXStateException("OSDVideoLossShow", AxHost.ActiveXInvokeKind.PropertyGet);
                }
                return this.ocx.OSDVideoLossShow;
            }
            set
            {
                if (this.ocx == null)
                {
                    throw new AxHost.InvalidActiveXStateException("OSDVideoLossShow", AxHost.ActiveXInvokeKind.PropertySet);
                }
                this.ocx.OSDVideoLossShow = value;
            }
        }

        /// <summary>
        /// DispId 0x3f is 63.
        /// </summary>
        [DispId(0x3f), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public virtual short OSDMDShow
        {
            get
            {
                if (this.ocx == null)
                {
                    throw new AxHost.InvalidActiveXStateException("OSDMDShow", AxHost.ActiveXInvokeKind.PropertyGet);
                }
                return this.ocx.OSDMDShow;
            }
            set
            {
                if (this.ocx == null)
                {
                    throw new AxHost.InvalidActiveXStateException("OSDMDShow", AxHost.ActiveXInvokeKind.PropertySet);
                }
                this.ocx.OSDMDShow = value;
            }
        }

        /// <summary>
        /// DispId 0x40 is 64.
        /// </summary>
        [DispId(0x40), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public virtual short OSDSensorShow
        {
            get
            {
                if (this.ocx == null)
                {
                    throw new AxHost.InvalidActiveXStateException("OSDSensorShow", AxHost.ActiveXInvokeKind.PropertyGet);
                }
                return this.ocx.OSDSensorShow;
            }
            set
            {
                if (this.ocx == null)
                {
                    throw new AxHost.InvalidActiveXStateException("OSDSensorShow", AxHost.ActiveXInvokeKind.PropertySet);
                }
                this.ocx.OSDSensorShow = value;
            }
        }

        /// <summary>
        /// DispId 0x43 is 67. It is forwarded as a plain short.
        /// </summary>
        [DispId(0x43), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public virtual short FrameDataHandling
        {
            get
            {
                if (this.ocx == null)
                {
                    throw new AxHost.InvalidActiveXStateException("FrameDataHandling", AxHost.ActiveXInvokeKind.PropertyGet);
                }
                return this.ocx.FrameDataHandling;
            }
            set
            {
                if (this.ocx == null)
                {
                    throw new AxHost.InvalidActiveXStateException("FrameDataHandling", AxHost.ActiveXInvokeKind.PropertySet);
                }
                this.ocx.FrameDataHandling = value;
            }
        }

        /// <summary>
        /// DispId 0x44 is 68.
        /// </summary>
        [DispId(0x44), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public virtual short RecvDataFormat
        {
            get
            {
                if (this.ocx == null)
                {
                    throw new AxHost.InvalidActiveXStateException("RecvDataFormat", AxHost.ActiveXInvokeKind.PropertyGet);
                }
                return this.ocx.RecvDataFormat;
            }
            set
            {
                if (this.ocx == null)
                {
                    throw new AxHost.InvalidActiveXStateException("RecvDataFormat", AxHost.ActiveXInvokeKind.PropertySet);
                }
                this.ocx.RecvDataFormat = value;
            }
        }

        /// <summary>
        /// DispId 0x48 is 72. The USBPlayStart and USBPlayStartIndex methods are separate calls;
        /// setting this property does not invoke them.
        /// </summary>
        [DispId(0x48), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public virtual short USBPlay
        {
            get
            {
                if (this.ocx == null)
                {
                    throw new AxHost.InvalidActiveXStateException("USBPlay", AxHost.ActiveXInvokeKind.PropertyGet);
                }
                return this.ocx.USBPlay;
            }
            set
            {
                if (this.ocx == null)
                {
                    throw new AxHost.InvalidActiveXStateException("USBPlay", AxHost.ActiveXInvokeKind.PropertySet);
                }
                this.ocx.USBPlay = value;
            }
        }

        /// <summary>
        /// DispId written in decimal as 80, which is 0x50.
        /// </summary>
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden), DispId(80)]
        public virtual short PopupShow
        {
            get
            {
                if (this.ocx == null)
                {
                    throw new AxHost.InvalidActiveXStateException("PopupShow", AxHost.ActiveXInvokeKind.PropertyGet);
                }
                return this.ocx.PopupShow;
            }
            set
            {
                if (this.ocx == null)
                {
                    throw new AxHost.InvalidActiveXStateException("PopupShow", AxHost.ActiveXInvokeKind.PropertySet);
                }
                this.ocx.PopupShow = value;
            }
        }

        /// <summary>
        /// Read-only, DispId 0x56 (86). ChangeVideoType has a parameter with the same name that
        /// hides this property inside that method.
        /// </summary>
        [DispId(0x56), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public virtual short atc
        {
            get
            {
                if (this.ocx == null)
                {
                    throw new AxHost.InvalidActiveXStateException("atc", AxHost.ActiveXInvokeKind.PropertyGet);
                }
                return this.ocx.atc;
            }
        }

        /// <summary>
        /// Read-only int, DispId 0x57 (87). A port value can exceed the short range, which would
        /// explain the int type.
        /// </summary>
        [DispId(0x57), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public virtual int HTTPPort
        {
            get
            {
                if (this.ocx == null)
                {
                    throw new AxHost.InvalidActiveXStateException("HTTPPort", AxHost.ActiveXInvokeKind.PropertyGet);
                }
                return this.ocx.HTTPPort;
            }
        }

        /// <summary>
        /// Read-only string, DispId written in decimal as 90, which is 0x5a. The next property
        /// follows at 0x5b.
        /// </summary>
        [DispId(90), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public virtual string MACAddress
        {
            get
            {
                if (this.ocx == null)
                {
                    throw new AxHost.InvalidActiveXStateException("MACAddress", AxHost.ActiveXInvokeKind.PropertyGet);
                }
                return this.ocx.MACAddress;
            }
        }

        /// <summary>
        /// Read-only string, DispId 0x5b (91), the highest id among this wrapper's properties.
        /// </summary>
        [DispId(0x5b), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public virtual string ServerName
        {
            get
            {
                if (this.ocx == null)
                {
                    throw new AxHost.InvalidActiveXStateException("ServerName", AxHost.ActiveXInvokeKind.PropertyGet);
                }
                return this.ocx.ServerName;
            }
        }

        /// <summary>
        /// Methods carry no DispId attributes here; each one calls straight through the ISTWViewer
        /// interface. The short result comes back unchanged, and this class never interprets it.
        /// </summary>
        public virtual short SetAudioVolume(short vol)
        {
            if (this.ocx == null)
            {
                // The kind is MethodInvoke for every method, so a failure message can be told
                // apart from a property get or set failure.
                throw new AxHost.InvalidActiveXStateException("SetAudioVolume", AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            return this.ocx.SetAudioVolume(vol);
        }

        /// <summary>
        /// Forwards vol unchanged, just as SetAudioVolume does.
        /// </summary>
        public virtual short SetMicVolume(short vol)
        {
            if (this.ocx == null)
            {
                throw new AxHost.InvalidActiveXStateException("SetMicVolume", AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            return this.ocx.SetMicVolume(vol);
        }

        /// <summary>
        /// Forwards a single short. This class places no limits on its value.
        /// </summary>
        public virtual short PtzFocus(short x)
        {
            if (this.ocx == null)
            {
                throw new AxHost.InvalidActiveXStateException("PtzFocus", AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            return this.ocx.PtzFocus(x);
        }

        /// <summary>
        /// Same shape as PtzFocus: one short in, the object's short result out.
        /// </summary>
        public virtual short PtzZoom(short x)
        {
            if (this.ocx == null)
            {
                throw new AxHost.InvalidActiveXStateException("PtzZoom", AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            return this.ocx.PtzZoom(x);
        }

        /// <summary>
        /// Both coordinates are forwarded in the order given.
        /// </summary>
        public virtual short PtzMove(short x, short y)
        {
            if (this.ocx == null)
            {
                throw new AxHost.InvalidActiveXStateException("PtzMove", AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            return this.ocx.PtzMove(x, y);
        }

        /// <summary>
        /// Takes no arguments and returns the object's short result.
        /// </summary>
        public virtual short PtzStop()
        {
            if (this.ocx == null)
            {
                throw new AxHost.InvalidActiveXStateException("PtzStop", AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            return this.ocx.PtzStop();
        }

        /// <summary>
        /// The on argument is forwarded as a short, not a bool. Its meaning is decided by the COM
        /// object.
        /// </summary>
        public virtual short StopFrameData(short on)
        {
            if (this.ocx == null)
            {
                throw new AxHost.InvalidActiveXStateException("StopFrameData", AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            return this.ocx.StopFrameData(on);
        }

        /// <summary>
        /// cmd and speed are forwarded in that order. Swapping the arguments compiles, because both
        /// are short, yet it changes the call.
        /// </summary>
        public virtual short PtzCmdMove(short cmd, short speed)
        {
            if (this.ocx == null)
            {
                throw new AxHost.InvalidActiveXStateException("PtzCmdMove", AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            return this.ocx.PtzCmdMove(cmd, speed);
        }

        /// <summary>
        /// The path string is passed through as given. No checks are made here on whether the
        /// folder exists or on the extension.
        /// </summary>
        public virtual short SaveBmpFile(string path)
        {
            if (this.ocx == null)
            {
                throw new AxHost.InvalidActiveXStateException("SaveBmpFile", AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            return this.ocx.SaveBmpFile(path);
        }

        /// <summary>
        /// Returns void, so whether the call succeeded can be seen only through an exception or
        /// later state.
        /// </summary>
        public virtual void RunSwing(short nMode)
        {
            if (this.ocx == null)
            {
                throw new AxHost.InvalidActiveXStateException("RunSwing", AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            this.ocx.RunSwing(nMode);
        }

        /// <summary>
        /// Void call; nNum is forwarded unchanged.
        /// </summary>
        public virtual void RunGroup(short nNum)
        {
            if (this.ocx == null)
            {
                throw new AxHost.InvalidActiveXStateException("RunGroup", AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            this.ocx.RunGroup(nNum);
        }

        /// <summary>
        /// Takes the index as a string, while USBPlayStart takes an int. The two are separate
        /// interface calls, not overloads of one another.
        /// </summary>
        public virtual void USBPlayStartIndex(string strIndex)
        {
            if (this.ocx == null)
            {
                throw new AxHost.InvalidActiveXStateException("USBPlayStartIndex", AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            this.ocx.USBPlayStartIndex(strIndex);
        }

        /// <summary>
        /// The int index is forwarded without any range check.
        /// </summary>
        public virtual void USBPlayStart(int nIndex)
        {
            if (this.ocx == null)
            {
                throw new AxHost.InvalidActiveXStateException("USBPlayStart", AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            this.ocx.USBPlayStart(nIndex);
        }

        /// <summary>
        /// SearchPlay, SearchPause and SearchStop are void, take no arguments, and share the same
        /// guard pattern.
        /// </summary>
        public virtual void SearchPlay()
        {
            if (this.ocx == null)
            {
                throw new AxHost.InvalidActiveXStateException("SearchPlay", AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            this.ocx.SearchPlay();
        }

        /// <summary>
        /// Void and argument-free, like SearchPlay.
        /// </summary>
        public virtual void SearchPause()
        {
            if (this.ocx == null)
            {
                throw new AxHost.InvalidActiveXStateException("SearchPause", AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            this.ocx.SearchPause();
        }

        /// <summary>
        /// Void and argument-free.
        /// </summary>
        public virtual void SearchStop()
        {
            if (this.ocx == null)
            {
                throw new AxHost.InvalidActiveXStateException("SearchStop", AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            this.ocx.SearchStop();
        }

        /// <summary>
        /// Both shorts are forwarded unchanged and the short result is returned.
        /// </summary>
        public virtual short ExFunction(short nCmd, short nPar)
        {
            if (this.ocx == null)
            {
                throw new AxHost.InvalidActiveXStateException("ExFunction", AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            return this.ocx.ExFunction(nCmd, nPar);
        }

        /// <summary>
        /// All five arguments go through in declaration order; name and pwd are strings passed as
        /// given. The result is whatever the object returns for the attempt.
        /// </summary>
        public virtual short ConnectMAC(string mAC, short port, string name, string pwd, short connecttype)
        {
            if (this.ocx == null)
            {
                throw new AxHost.InvalidActiveXStateException("ConnectMAC", AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            return this.ocx.ConnectMAC(mAC, port, name, pwd, connecttype);
        }

        /// <summary>
        /// Same signature as ConnectMAC, except that the first argument is an address string
        /// instead of the value named mAC.
        /// </summary>
        public virtual short ConnectEx(string addr, short port, string name, string pwd, short connecttype)
        {
            if (this.ocx == null)
            {
                throw new AxHost.InvalidActiveXStateException("ConnectEx", AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            return this.ocx.ConnectEx(addr, port, name, pwd, connecttype);
        }

        /// <summary>
        /// Returns the string produced by the COM object. A null result is passed back to the
        /// caller as null.
        /// </summary>
        public virtual string getMAC2IP(string mAC)
        {
            if (this.ocx == null)
            {
                throw new AxHost.InvalidActiveXStateException("getMAC2IP", AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            return this.ocx.getMAC2IP(mAC);
        }

        /// <summary>
        /// bUse is a short flag forwarded together with the name string.
        /// </summary>
        public virtual short SetOSDChName(short bUse, string strName)
        {
            if (this.ocx == null)
            {
                throw new AxHost.InvalidActiveXStateException("SetOSDChName", AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            return this.ocx.SetOSDChName(bUse, strName);
        }

        /// <summary>
        /// Inside this method, the parameter atc hides the atc property, so the value forwarded is
        /// the argument and not this.atc.
        /// </summary>
        public virtual short ChangeVideoType(short type, short res, short frameRate, short bit, short atc)
        {
            if (this.ocx == null)
            {
                throw new AxHost.InvalidActiveXStateException("ChangeVideoType", AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            return this.ocx.ChangeVideoType(type, res, frameRate, bit, atc);
        }

        /// <summary>
        /// Takes the server and domain strings, then name, pwd and connecttype, in the same
        /// trailing order as the other connect methods.
        /// </summary>
        public virtual short ConnectDDNS(string server, string domain, string name, string pwd, short connecttype)
        {
            if (this.ocx == null)
            {
                throw new AxHost.InvalidActiveXStateException("ConnectDDNS", AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            return this.ocx.ConnectDDNS(server, domain, name, pwd, connecttype);
        }

        /// <summary>
        /// The out port is filled by the COM call. When ocx is null, the method throws before port
        /// is assigned, which C# allows because the method does not return normally.
        /// </summary>
        public virtual string getDomain2IP(string server, string domain, out short port)
        {
            if (this.ocx == null)
            {
                throw new AxHost.InvalidActiveXStateException("getDomain2IP", AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            return this.ocx.getDomain2IP(server, domain, out port);
        }

        /// <summary>
        /// Takes the channel as an argument and returns a string. C# has no named indexed
        /// properties, so this is exposed as an ordinary method.
        /// </summary>
        public virtual string get_ChannelName(short channel)
        {
            if (this.ocx == null)
            {
                throw new AxHost.InvalidActiveXStateException("get_ChannelName", AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            return this.ocx.get_ChannelName(channel);
        }

        /// <summary>
        /// The four-argument form, with no connecttype argument, unlike ConnectEx.
        /// </summary>
        public virtual short Connect(string addr, short port, string name, string pwd)
        {
            if (this.ocx == null)
            {
                throw new AxHost.InvalidActiveXStateException("Connect", AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            return this.ocx.Connect(addr, port, name, pwd);
        }

        /// <summary>
        /// The on argument is a short forwarded unchanged. GetPause reads the state back.
        /// </summary>
        public virtual short SetPause(short on)
        {
            if (this.ocx == null)
            {
                throw new AxHost.InvalidActiveXStateException("SetPause", AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            return this.ocx.SetPause(on);
        }

        /// <summary>
        /// Returns the object's short result. The ReceivedSetMDSetup event is raised separately
        /// through its own RaiseOn method.
        /// </summary>
        public virtual short SetMDSetup()
        {
            if (this.ocx == null)
            {
                throw new AxHost.InvalidActiveXStateException("SetMDSetup", AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            return this.ocx.SetMDSetup();
        }

        /// <summary>
        /// Returns the object's short result; ReceivedGetMDSetup is raised separately.
        /// </summary>
        public virtual short GetMDSetup()
        {
            if (this.ocx == null)
            {
                throw new AxHost.InvalidActiveXStateException("GetMDSetup", AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            return this.ocx.GetMDSetup();
        }

        /// <summary>
        /// Returns the short result from the COM object. This wrapper clears no fields and unhooks
        /// no events when it is called.
        /// </summary>
        public virtual short Disconnect()
        {
            if (this.ocx == null)
            {
                throw new AxHost.InvalidActiveXStateException("Disconnect", AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            return this.ocx.Disconnect();
        }

        /// <summary>
        /// Argument-free and returns a short.
        /// </summary>
        public virtual short SelectAllMDMap()
        {
            if (this.ocx == null)
            {
                throw new AxHost.InvalidActiveXStateException("SelectAllMDMap", AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            return this.ocx.SelectAllMDMap();
        }

        /// <summary>
        /// Argument-free and returns a short.
        /// </summary>
        public virtual short ClearAllMDMap()
        {
            if (this.ocx == null)
            {
                throw new AxHost.InvalidActiveXStateException("ClearAllMDMap", AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            return this.ocx.ClearAllMDMap();
        }

        /// <summary>
        /// width and height are shorts, so values above 32767 cannot be passed.
        /// </summary>
        public virtual short SetSurfaceSize(short width, short height)
        {
            if (this.ocx == null)
            {
                throw new AxHost.InvalidActiveXStateException("SetSurfaceSize", AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            return this.ocx.SetSurfaceSize(width, height);
        }

        /// <summary>
        /// The path is forwarded unchanged, as it is for SaveBmpFile.
        /// </summary>
        public virtual short SaveJpegFile(string path)
        {
            if (this.ocx == null)
            {
                throw new AxHost.InvalidActiveXStateException("SaveJpegFile", AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            return this.ocx.SaveJpegFile(path);
        }

        /// <summary>
        /// Argument-free query that returns the object's short result.
        /// </summary>
        public virtual short CheckDXVer()
        {
            if (this.ocx == null)
            {
                throw new AxHost.InvalidActiveXStateException("CheckDXVer", AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            return this.ocx.CheckDXVer();
        }

        /// <summary>
        /// Void with four short arguments forwarded in order.
        /// </summary>
        public virtual void SendCamCtrlAx(short nCmd, short nPar1, short nPar2, short nPar3)
        {
            if (this.ocx == null)
            {
                throw new AxHost.InvalidActiveXStateException("SendCamCtrlAx", AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            this.ocx.SendCamCtrlAx(nCmd, nPar1, nPar2, nPar3);
        }

        /// <summary>
        /// Void; the path is forwarded as given. SetQuickSave is a separate call.
        /// </summary>
        public virtual void SetQSaveFolder(string path)
        {
            if (this.ocx == null)
            {
                throw new AxHost.InvalidActiveXStateException("SetQSaveFolder", AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            this.ocx.SetQSaveFolder(path);
        }

        /// <summary>
        /// Void and argument-free.
        /// </summary>
        public virtual void SetQuickSave()
        {
            if (this.ocx == null)
            {
                throw new AxHost.InvalidActiveXStateException("SetQuickSave", AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            this.ocx.SetQuickSave();
        }

        /// <summary>
        /// Read counterpart of SetPause, exposed as a method and not as a property.
        /// </summary>
        public virtual short GetPause()
        {
            if (this.ocx == null)
            {
                throw new AxHost.InvalidActiveXStateException("GetPause", AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            return this.ocx.GetPause();
        }

        /// <summary>
        /// MovePreset, SetPreset and ClearPreset each forward one short number. ClearAllPreset
        /// takes none.
        /// </summary>
        public virtual short MovePreset(short num)
        {
            if (this.ocx == null)
            {
                throw new AxHost.InvalidActiveXStateException("MovePreset", AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            return this.ocx.MovePreset(num);
        }

        /// <summary>
        /// Forwards num unchanged.
        /// </summary>
        public virtual short SetPreset(short num)
        {
            if (this.ocx == null)
            {
                throw new AxHost.InvalidActiveXStateException("SetPreset", AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            return this.ocx.SetPreset(num);
        }

        /// <summary>
        /// Forwards num unchanged.
        /// </summary>
        public virtual short ClearPreset(short num)
        {
            if (this.ocx == null)
            {
                throw new AxHost.InvalidActiveXStateException("ClearPreset", AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            return this.ocx.ClearPreset(num);
        }

        /// <summary>
        /// Argument-free; returns the object's short result.
        /// </summary>
        public virtual short ClearAllPreset()
        {
            if (this.ocx == null)
            {
                throw new AxHost.InvalidActiveXStateException("ClearAllPreset", AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            return this.ocx.ClearAllPreset();
        }

        /// <summary>
        /// ch and on are forwarded in that order. GetRelayOn reads a single channel back.
        /// </summary>
        public virtual short SetRelayOn(short ch, short on)
        {
            if (this.ocx == null)
            {
                throw new AxHost.InvalidActiveXStateException("SetRelayOn", AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            return this.ocx.SetRelayOn(ch, on);
        }

        /// <summary>
        /// Forwards ch and returns the short state reported by the object.
        /// </summary>
        public virtual short GetRelayOn(short ch)
        {
            if (this.ocx == null)
            {
                throw new AxHost.InvalidActiveXStateException("GetRelayOn", AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            return this.ocx.GetRelayOn(ch);
        }

        /// <summary>
        /// Passes this.ocx as the connection-point source, so it depends on AttachInterfaces having
        /// already stored the object. If ocx is null or the object has no such connection point,
        /// the exception is caught and no events will arrive.
        /// </summary>
        protected override void CreateSink()
        {
            try
            {
                // The sink is created before the cookie because ConnectionPointCookie needs it as
                // the object that receives calls for _ISTWViewerEvents.
                this.eventMulticaster = new AxALREDORViewerEventMulticaster(this);
                // The ConnectionPointCookie constructor finds the connection point for the given
                // interface on the source and advises the sink on it. If that fails it throws, and
                // cookie keeps its previous value.
                this.cookie = new ConnectionPointCookie(this.ocx, this.eventMulticaster, typeof(PeldeRel._ISTWViewerEvents));
            }
            catch (Exception)
            {
            }
        }

        /// <summary>
        /// Undoes the advise made in CreateSink. If CreateSink never assigned cookie, the call on a
        /// null field throws and the catch absorbs it.
        /// </summary>
        protected override void DetachSink()
        {
            try
            {
                // Disconnect unadvises the sink from the connection point. After that, the RaiseOn
                // methods no longer receive calls through it.
                this.cookie.Disconnect();
            }
            catch (Exception)
            {
            }
        }

        /// <summary>
        /// Stores the underlying COM object as PeldeRel.ISTWViewer. Each property and method in
        /// this class relies on that field.
        /// </summary>
        protected override void AttachInterfaces()
        {
            try
            {
                // GetOcx returns the underlying object as object. The interface cast throws
                // InvalidCastException if the object does not implement ISTWViewer, and the catch
                // then leaves ocx null, so every later member call throws
                // InvalidActiveXStateException.
                this.ocx = (PeldeRel.ISTWViewer) this.GetOcx();
            }
            catch (Exception)
            {
            }
        }

        /// <summary>
        /// Internal, so only code in this assembly can raise the public event. The sender and
        /// arguments are passed on exactly as received.
        /// </summary>
        internal void RaiseOnVideoTypeChanged(object sender, EventArgs e)
        {
            // A null field means no one subscribed. The raise is then silently skipped, with no
            // exception.
            if (this.VideoTypeChangedEvent != null)
            {
                this.VideoTypeChangedEvent(sender, e);
            }
        }

        /// <summary>
        /// Forwards the typed _ISTWViewerEvents_DisconnectedEvent argument unchanged to the
        /// Disconnected subscribers.
        /// </summary>
        internal void RaiseOnDisconnected(object sender, _ISTWViewerEvents_DisconnectedEvent e)
        {
            if (this.DisconnectedEvent != null)
            {
                this.DisconnectedEvent(sender, e);
            }
        }

        /// <summary>
        /// Invokes all Connected handlers in the order they were added. An exception from one
        /// handler stops the rest from running.
        /// </summary>
        internal void RaiseOnConnected(object sender, EventArgs e)
        {
            if (this.ConnectedEvent != null)
            {
                this.ConnectedEvent(sender, e);
            }
        }

        /// <summary>
        /// Raises ReceivedGetMDSetup with the caller's EventArgs.
        /// </summary>
        internal void RaiseOnReceivedGetMDSetup(object sender, EventArgs e)
        {
            if (this.ReceivedGetMDSetupEvent != null)
            {
                this.ReceivedGetMDSetupEvent(sender, e);
            }
        }

        /// <summary>
        /// Raises ReceivedSetMDSetup with the caller's EventArgs.
        /// </summary>
        internal void RaiseOnReceivedSetMDSetup(object sender, EventArgs e)
        {
            if (this.ReceivedSetMDSetupEvent != null)
            {
                this.ReceivedSetMDSetupEvent(sender, e);
            }
        }

        /// <summary>
        /// Raises FocusOnEvent with the caller's EventArgs. The name differs from the FocusOn
        /// property.
        /// </summary>
        internal void RaiseOnFocusOnEvent(object sender, EventArgs e)
        {
            if (this.FocusOnEventEvent != null)
            {
                this.FocusOnEventEvent(sender, e);
            }
        }

        /// <summary>
        /// Passes the _ISTWViewerEvents_LButtonDownEvent object to the LButtonDown handlers.
        /// </summary>
        internal void RaiseOnLButtonDown(object sender, _ISTWViewerEvents_LButtonDownEvent e)
        {
            if (this.LButtonDownEvent != null)
            {
                this.LButtonDownEvent(sender, e);
            }
        }

        /// <summary>
        /// Passes the LButtonUp argument object through.
        /// </summary>
        internal void RaiseOnLButtonUp(object sender, _ISTWViewerEvents_LButtonUpEvent e)
        {
            if (this.LButtonUpEvent != null)
            {
                this.LButtonUpEvent(sender, e);
            }
        }

        /// <summary>
        /// Passes the LButtonDblClk argument object through.
        /// </summary>
        internal void RaiseOnLButtonDblClk(object sender, _ISTWViewerEvents_LButtonDblClkEvent e)
        {
            if (this.LButtonDblClkEvent != null)
            {
                this.LButtonDblClkEvent(sender, e);
            }
        }

        /// <summary>
        /// Backs the MouseMoveEvent event through the MouseMoveEventEvent field.
        /// </summary>
        internal void RaiseOnMouseMoveEvent(object sender, _ISTWViewerEvents_MouseMoveEvent e)
        {
            if (this.MouseMoveEventEvent != null)
            {
                this.MouseMoveEventEvent(sender, e);
            }
        }

        /// <summary>
        /// Passes the RButtonDown argument object through.
        /// </summary>
        internal void RaiseOnRButtonDown(object sender, _ISTWViewerEvents_RButtonDownEvent e)
        {
            if (this.RButtonDownEvent != null)
            {
                this.RButtonDownEvent(sender, e);
            }
        }

        /// <summary>
        /// Passes the RButtonUp argument object through.
        /// </summary>
        internal void RaiseOnRButtonUp(object sender, _ISTWViewerEvents_RButtonUpEvent e)
        {
            if (this.RButtonUpEvent != null)
            {
                this.RButtonUpEvent(sender, e);
            }
        }

        /// <summary>
        /// Passes the RButtonDblClk argument object through.
        /// </summary>
        internal void RaiseOnRButtonDblClk(object sender, _ISTWViewerEvents_RButtonDblClkEvent e)
        {
            if (this.RButtonDblClkEvent != null)
            {
                this.RButtonDblClkEvent(sender, e);
            }
        }

        /// <summary>
        /// Raises ReceiveSensorOn with its typed argument.
        /// </summary>
        internal void RaiseOnReceiveSensorOn(object sender, _ISTWViewerEvents_ReceiveSensorOnEvent e)
        {
            if (this.ReceiveSensorOnEvent != null)
            {
                this.ReceiveSensorOnEvent(sender, e);
            }
        }

        /// <summary>
        /// Raises ReceiveMDOn with its typed argument.
        /// </summary>
        internal void RaiseOnReceiveMDOn(object sender, _ISTWViewerEvents_ReceiveMDOnEvent e)
        {
            if (this.ReceiveMDOnEvent != null)
            {
                this.ReceiveMDOnEvent(sender, e);
            }
        }

        /// <summary>
        /// Raises ReceiveVLoss with its typed argument.
        /// </summary>
        internal void RaiseOnReceiveVLoss(object sender, _ISTWViewerEvents_ReceiveVLossEvent e)
        {
            if (this.ReceiveVLossEvent != null)
            {
                this.ReceiveVLossEvent(sender, e);
            }
        }

        /// <summary>
        /// Handlers run synchronously on the thread that calls this method, and the call returns
        /// only after all of them finish.
        /// </summary>
        internal void RaiseOnRecvFrameData(object sender, _ISTWViewerEvents_RecvFrameDataEvent e)
        {
            if (this.RecvFrameDataEvent != null)
            {
                this.RecvFrameDataEvent(sender, e);
            }
        }

        /// <summary>
        /// Raises ReceiveFirstFrame with the caller's EventArgs.
        /// </summary>
        internal void RaiseOnReceiveFirstFrame(object sender, EventArgs e)
        {
            if (this.ReceiveFirstFrameEvent != null)
            {
                this.ReceiveFirstFrameEvent(sender, e);
            }
        }

        /// <summary>
        /// Raises ReceiveText with its typed argument.
        /// </summary>
        internal void RaiseOnReceiveText(object sender, _ISTWViewerEvents_ReceiveTextEvent e)
        {
            if (this.ReceiveTextEvent != null)
            {
                this.ReceiveTextEvent(sender, e);
            }
        }

        /// <summary>
        /// Raises ReceiveRelayOn with its typed argument.
        /// </summary>
        internal void RaiseOnReceiveRelayOn(object sender, _ISTWViewerEvents_ReceiveRelayOnEvent e)
        {
            if (this.ReceiveRelayOnEvent != null)
            {
                this.ReceiveRelayOnEvent(sender, e);
            }
        }

        /// <summary>
        /// Raises ReceiveSystemLog with its typed argument.
        /// </summary>
        internal void RaiseOnReceiveSystemLog(object sender, _ISTWViewerEvents_ReceiveSystemLogEvent e)
        {
            if (this.ReceiveSystemLogEvent != null)
            {
                this.ReceiveSystemLogEvent(sender, e);
            }
        }

        /// <summary>
        /// Raises ReceiveRecordOn with its typed argument.
        /// </summary>
        internal void RaiseOnReceiveRecordOn(object sender, _ISTWViewerEvents_ReceiveRecordOnEvent e)
        {
            if (this.ReceiveRecordOnEvent != null)
            {
                this.ReceiveRecordOnEvent(sender, e);
            }
        }

        /// <summary>
        /// The last raise method. Like the others, it forwards sender and argument unchanged and
        /// does nothing when there are no subscribers.
        /// </summary>
        internal void RaiseOnReceiveServerInfo(object sender, _ISTWViewerEvents_ReceiveServerInfoEvent e)
        {
            if (this.ReceiveServerInfoEvent != null)
            {
                this.ReceiveServerInfoEvent(sender, e);
            }
        }
    }
}
