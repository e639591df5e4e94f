/*
 * Exposes an external COM viewer control to managed code as a class in which every method,
 * property and event is an extern stub with no managed body. The runtime forwards each call,
 * property read or write, and event subscription to the underlying COM object. Each member also
 * carries a dispatch id, so the same operations can be invoked late-bound through IDispatch. Most
 * values cross the boundary as 16-bit shorts or as BSTR strings. Results come back as return
 * values, as out parameters or through the events declared at the end of the class.
 */
namespace PeldeRel {
    /// <summary>
    /// With ComImport and the Guid, `new ALREDORViewerClass()` asks COM to create the object
    /// registered under that class id instead of running managed construction. If nothing is
    /// registered under that id, construction throws a COM exception. ClassInterfaceType.None means
    /// no extra class interface is generated, so callers reach the members through the interfaces
    /// listed on the class declaration. ComSourceInterfaces names the outgoing event interface as a
    /// string. Each name in that list ends with a null character and the list ends with one more,
    /// which is why there are two trailing "\0".
    /// </summary>
    [System.Runtime.InteropServices.ComImport]
    [System.Runtime.InteropServices.Guid("EFD00F03-5CBA-4281-97D6-50BF2C0488BF")]
    [System.Runtime.InteropServices.ClassInterface(System.Runtime.InteropServices.ClassInterfaceType.None)]
    [System.Runtime.InteropServices.TypeLibType(System.Runtime.InteropServices.TypeLibTypeFlags.FCanCreate)]
    [System.Runtime.InteropServices.ComSourceInterfaces("PeldeRel._ISTWViewerEvents\0\0")]
    public class ALREDORViewerClass : ISTWViewer, ALREDORViewer, _ISTWViewerEvents_Event {
        
        /// <summary>
        /// The runtime routes this call into the COM object. A failing HRESULT comes back as an
        /// exception, so the short result is only what the control returns on success. The same
        /// holds for every extern member below. addr, name and pwd are marshalled in as BSTRs. port
        /// is 16-bit, so a port above 32767 must be passed as unchecked((short)port): for example,
        /// 50000 becomes -15536, which has the same bits.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispId(1)]
        public virtual extern short Connect([System.Runtime.InteropServices.In()] [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)] string addr, [System.Runtime.InteropServices.In()] short port, [System.Runtime.InteropServices.In()] [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)] string name, [System.Runtime.InteropServices.In()] [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)] string pwd);
        
        /// <summary>
        /// The on argument is a short rather than a bool, so the caller passes a number. Its state
        /// is read back by GetPause, a separate method with dispatch id 38, not by a property
        /// getter.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispId(2)]
        public virtual extern short SetPause([System.Runtime.InteropServices.In()] short on);
        
        /// <summary>
        /// Resolution, FrameRate, BitRate and VideoType have getters only, so assigning any of them
        /// is a compile error. ChangeVideoType, further down, takes parameters with matching names
        /// (res, FrameRate, bit, type) in a single call.
        /// </summary>
        [System.Runtime.InteropServices.DispId(4)]
        public virtual extern short Resolution
        {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            get;
        }
        
        /// <summary>
        /// Read-only. This property shares its name with a parameter of ChangeVideoType, but there
        /// is no body in which the two could collide.
        /// </summary>
        [System.Runtime.InteropServices.DispId(5)]
        public virtual extern short FrameRate
        {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            get;
        }
        
        /// <summary>
        /// Read-only, with dispatch id 6. No member of this class uses dispatch id 3 or 8.
        /// </summary>
        [System.Runtime.InteropServices.DispId(6)]
        public virtual extern short BitRate
        {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            get;
        }
        
        /// <summary>
        /// Read-only. The VideoTypeChanged event at the end of the class shares its name.
        /// </summary>
        [System.Runtime.InteropServices.DispId(7)]
        public virtual extern short VideoType
        {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            get;
        }
        
        /// <summary>
        /// This is the first read-write property. MethodImpl applies to each accessor separately,
        /// so both get and set carry it. In C#, assigning the property invokes the COM property-put
        /// for dispatch id 9, and reading it invokes the property-get.
        /// </summary>
        [System.Runtime.InteropServices.DispId(9)]
        public virtual extern short Invert
        {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            get;
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            set;
        }
        
        /// <summary>
        /// Read-write toggle. It is separate from the OSDChannelShow through OSDSensorShow group at
        /// dispatch ids 59 to 64.
        /// </summary>
        [System.Runtime.InteropServices.DispId(10)]
        public virtual extern short OSDShow
        {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            get;
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            set;
        }
        
        /// <summary>
        /// Read-write short. The ReceiveMDOn event near the end of the class uses the same name
        /// stem.
        /// </summary>
        [System.Runtime.InteropServices.DispId(11)]
        public virtual extern short MDOn
        {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            get;
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            set;
        }
        
        /// <summary>
        /// Read-write short. Nothing in this class limits its range beyond the 16-bit type.
        /// </summary>
        [System.Runtime.InteropServices.DispId(12)]
        public virtual extern short MDSensitivity
        {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            get;
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            set;
        }
        
        /// <summary>
        /// Read-write short. It sits next to MDMapGridShow (id 21) and the SelectAllMDMap and
        /// ClearAllMDMap methods, which share the MDMap name stem.
        /// </summary>
        [System.Runtime.InteropServices.DispId(13)]
        public virtual extern short MDMapShow
        {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            get;
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            set;
        }
        
        /// <summary>
        /// Takes no arguments and returns a short. The ReceivedSetMDSetup event shares its name, so
        /// a handler must be attached before this call, because a handler added later is not
        /// invoked for an event raised earlier.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispId(14)]
        public virtual extern short SetMDSetup();
        
        /// <summary>
        /// The counterpart of SetMDSetup, paired with the ReceivedGetMDSetup event. The same rule
        /// applies: subscribe before calling.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispId(15)]
        public virtual extern short GetMDSetup();
        
        /// <summary>
        /// Takes no arguments. A Disconnected event is declared below, and a handler for it must be
        /// added beforehand to see any notification tied to this call.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispId(16)]
        public virtual extern short Disconnect();
        
        /// <summary>
        /// Read-write short, reached through dispatch id 17.
        /// </summary>
        [System.Runtime.InteropServices.DispId(17)]
        public virtual extern short Stretch
        {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            get;
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            set;
        }
        
        /// <summary>
        /// Takes no arguments. Together with ClearAllMDMap, it acts on the whole map in one call
        /// instead of through any per-cell member, since this class declares none.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispId(18)]
        public virtual extern short SelectAllMDMap();
        
        /// <summary>
        /// Takes no arguments and returns a short, like SelectAllMDMap.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispId(19)]
        public virtual extern short ClearAllMDMap();
        
        /// <summary>
        /// Read-write short, with dispatch id 20.
        /// </summary>
        [System.Runtime.InteropServices.DispId(20)]
        public virtual extern short CtrlShow
        {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            get;
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            set;
        }
        
        /// <summary>
        /// Read-write short. Its MDMap name stem matches MDMapShow and the two whole-map methods.
        /// </summary>
        [System.Runtime.InteropServices.DispId(21)]
        public virtual extern short MDMapGridShow
        {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            get;
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            set;
        }
        
        /// <summary>
        /// Width and Height are shorts, so each is limited to 32767 unless it is wrapped with an
        /// unchecked cast.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispId(22)]
        public virtual extern short SetSurfaceSize([System.Runtime.InteropServices.In()] short Width, [System.Runtime.InteropServices.In()] short Height);
        
        /// <summary>
        /// Read-write short, separate from OSDShow and the OSD...Show group.
        /// </summary>
        [System.Runtime.InteropServices.DispId(23)]
        public virtual extern short CamOsdShow
        {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            get;
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            set;
        }
        
        /// <summary>
        /// path is passed in as a BSTR. SaveBmpFile, with dispatch id 69, has the same signature.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispId(24)]
        public virtual extern short SaveJpegFile([System.Runtime.InteropServices.In()] [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)] string path);
        
        /// <summary>
        /// Takes no arguments and returns a short.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispId(25)]
        public virtual extern short CheckDXVer();
        
        /// <summary>
        /// Returns void, so the caller receives no status value. Only a failing HRESULT, raised as
        /// an exception, shows that something went wrong. nCmd and the three parameters are plain
        /// shorts with no meaning fixed on this side.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispId(26)]
        public virtual extern void SendCamCtrlAx([System.Runtime.InteropServices.In()] short nCmd, [System.Runtime.InteropServices.In()] short nPar1, [System.Runtime.InteropServices.In()] short nPar2, [System.Runtime.InteropServices.In()] short nPar3);
        
        /// <summary>
        /// Read-write short. The member name is used exactly as declared, and late-bound callers
        /// reach it through dispatch id 27.
        /// </summary>
        [System.Runtime.InteropServices.DispId(27)]
        public virtual extern short Deinterace
        {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            get;
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            set;
        }
        
        /// <summary>
        /// Unlike most string parameters here, path has no In attribute. A by-value string
        /// parameter is marshalled in only by default, so this changes nothing.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispId(28)]
        public virtual extern void SetQSaveFolder([System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)] string path);
        
        /// <summary>
        /// Read-write short, with dispatch id 29.
        /// </summary>
        [System.Runtime.InteropServices.DispId(29)]
        public virtual extern short EventCapture
        {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            get;
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            set;
        }
        
        /// <summary>
        /// Takes no arguments and returns nothing. Failure is visible only as an exception.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispId(30)]
        public virtual extern void SetQuickSave();
        
        /// <summary>
        /// Read-write short. No member of this class uses dispatch id 32 or 34, which fall on
        /// either side of Channel.
        /// </summary>
        [System.Runtime.InteropServices.DispId(31)]
        public virtual extern short UserStatus
        {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            get;
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            set;
        }
        
        /// <summary>
        /// Read-write. MaxChannel is read-only, and get_ChannelName takes a channel number as its
        /// argument.
        /// </summary>
        [System.Runtime.InteropServices.DispId(33)]
        public virtual extern short Channel
        {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            get;
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            set;
        }
        
        /// <summary>
        /// Read-write short. The Ptz methods at ids 55 to 58 and 66 share its name stem.
        /// </summary>
        [System.Runtime.InteropServices.DispId(35)]
        public virtual extern short PtzOn
        {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            get;
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            set;
        }
        
        /// <summary>
        /// Read-write short, sitting next to FocusOn.
        /// </summary>
        [System.Runtime.InteropServices.DispId(36)]
        public virtual extern short FocusEnable
        {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            get;
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            set;
        }
        
        /// <summary>
        /// Because a property named FocusOn exists, the event with the same name is declared as
        /// FocusOn_Event, which keeps the two distinct in C#.
        /// </summary>
        [System.Runtime.InteropServices.DispId(37)]
        public virtual extern short FocusOn
        {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            get;
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            set;
        }
        
        /// <summary>
        /// A method, not a property getter. It reads back what SetPause sets, and it takes no
        /// arguments.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispId(38)]
        public virtual extern short GetPause();
        
        [System.Runtime.InteropServices.DispId(39)]
        public virtual extern short VideoControlShow
        {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            get;
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            set;
        }
        
        /// <summary>
        /// MovePreset, SetPreset and ClearPreset each take one preset number as a short.
        /// ClearAllPreset takes none.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispId(40)]
        public virtual extern short MovePreset([System.Runtime.InteropServices.In()] short num);
        
        /// <summary>
        /// Takes the same single short num as MovePreset and ClearPreset.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispId(41)]
        public virtual extern short SetPreset([System.Runtime.InteropServices.In()] short num);
        
        /// <summary>
        /// Acts on one preset number. ClearAllPreset, at id 43, covers every preset in a single
        /// call.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispId(42)]
        public virtual extern short ClearPreset([System.Runtime.InteropServices.In()] short num);
        
        /// <summary>
        /// Takes no arguments and returns a short.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispId(43)]
        public virtual extern short ClearAllPreset();
        
        /// <summary>
        /// ch selects the relay and on is a short, not a bool. GetRelayOn reads it back per
        /// channel, and the ReceiveRelayOn event shares the name.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispId(44)]
        public virtual extern short SetRelayOn([System.Runtime.InteropServices.In()] short ch, [System.Runtime.InteropServices.In()] short on);
        
        /// <summary>
        /// Takes only the channel and returns the value as a short.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispId(45)]
        public virtual extern short GetRelayOn([System.Runtime.InteropServices.In()] short ch);
        
        /// <summary>
        /// Read-only short with no setter.
        /// </summary>
        [System.Runtime.InteropServices.DispId(46)]
        public virtual extern short PAL
        {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            get;
        }
        
        /// <summary>
        /// Read-write. Volume is set through SetAudioVolume rather than through a property.
        /// </summary>
        [System.Runtime.InteropServices.DispId(47)]
        public virtual extern short AudioOn
        {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            get;
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            set;
        }
        
        /// <summary>
        /// Read-write. Its volume is set through SetMicVolume, which parallels AudioOn and
        /// SetAudioVolume.
        /// </summary>
        [System.Runtime.InteropServices.DispId(48)]
        public virtual extern short MicOn
        {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            get;
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            set;
        }
        
        /// <summary>
        /// vol is a short. This class imposes no range on it beyond the 16-bit type.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispId(49)]
        public virtual extern short SetAudioVolume([System.Runtime.InteropServices.In()] short vol);
        
        /// <summary>
        /// Takes the same single short vol as SetAudioVolume.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispId(50)]
        public virtual extern short SetMicVolume([System.Runtime.InteropServices.In()] short vol);

        /// <summary>
        /// Read-only, unlike the writable Channel property.
        /// </summary>
        [System.Runtime.InteropServices.DispId(51)]
        public virtual extern short MaxChannel
        {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            get;
        }
        
        /// <summary>
        /// The BStr return attribute sits on the getter because the string comes back from that
        /// accessor as a BSTR and is converted to a managed string.
        /// </summary>
        [System.Runtime.InteropServices.DispId(52)]
        public virtual extern string ModelName
        {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)] get;
        }
        
        /// <summary>
        /// Read-only short with no setter.
        /// </summary>
        [System.Runtime.InteropServices.DispId(53)]
        public virtual extern short Connection
        {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            get;
        }
        
        /// <summary>
        /// Typed int, not short like most members, so its value can exceed 32767 without wrapping.
        /// </summary>
        [System.Runtime.InteropServices.DispId(54)]
        public virtual extern int ModelCode
        {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            get;
        }
        
        /// <summary>
        /// x is a single short, and the call returns a short.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispId(55)]
        public virtual extern short PtzFocus([System.Runtime.InteropServices.In()] short x);
        
        /// <summary>
        /// Takes the same single short argument as PtzFocus.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispId(56)]
        public virtual extern short PtzZoom([System.Runtime.InteropServices.In()] short x);
        
        /// <summary>
        /// Takes x and y as two shorts in one call.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispId(57)]
        public virtual extern short PtzMove([System.Runtime.InteropServices.In()] short x, [System.Runtime.InteropServices.In()] short y);
        
        /// <summary>
        /// Takes no arguments. PtzCmdMove, at id 66, is the other movement entry point; it takes a
        /// command and a speed.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispId(58)]
        public virtual extern short PtzStop();
        
        /// <summary>
        /// OSDChannelShow through OSDSensorShow occupy consecutive dispatch ids 59 to 64, and each
        /// is a read-write short.
        /// </summary>
        [System.Runtime.InteropServices.DispId(59)]
        public virtual extern short OSDChannelShow
        {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            get;
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            set;
        }
        
        /// <summary>
        /// Read-write short, with dispatch id 60.
        /// </summary>
        [System.Runtime.InteropServices.DispId(60)]
        public virtual extern short OSDTimeShow
        {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            get;
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            set;
        }
        
        /// <summary>
        /// Read-write short, with dispatch id 61.
        /// </summary>
        [System.Runtime.InteropServices.DispId(61)]
        public virtual extern short OSDFpsShow
        {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            get;
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            set;
        }
        
        /// <summary>
        /// Read-write short. The ReceiveVLoss event is declared near the end of the class.
        /// </summary>
        [System.Runtime.InteropServices.DispId(62)]
        public virtual extern short OSDVideoLossShow
        {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            get;
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            set;
        }
        
        /// <summary>
        /// Read-write short, with dispatch id 63.
        /// </summary>
        [System.Runtime.InteropServices.DispId(63)]
        public virtual extern short OSDMDShow
        {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            get;
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            set;
        }
        
        /// <summary>
        /// Read-write short. The ReceiveSensorOn event shares the Sensor name stem.
        /// </summary>
        [System.Runtime.InteropServices.DispId(64)]
        public virtual extern short OSDSensorShow
        {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            get;
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            set;
        }
        
        /// <summary>
        /// on is a short. The name links it to the FrameDataHandling property and the RecvFrameData
        /// event.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispId(65)]
        public virtual extern short StopFrameData([System.Runtime.InteropServices.In()] short on);
        
        /// <summary>
        /// cmd and speed are plain shorts. Their meaning is not defined on this side.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispId(66)]
        public virtual extern short PtzCmdMove([System.Runtime.InteropServices.In()] short cmd, [System.Runtime.InteropServices.In()] short speed);
        
        /// <summary>
        /// Read-write short, sitting beside RecvDataFormat.
        /// </summary>
        [System.Runtime.InteropServices.DispId(67)]
        public virtual extern short FrameDataHandling
        {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            get;
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            set;
        }
        
        /// <summary>
        /// Read-write short. RecvFrameData is the event whose name matches it.
        /// </summary>
        [System.Runtime.InteropServices.DispId(68)]
        public virtual extern short RecvDataFormat
        {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            get;
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            set;
        }
        
        /// <summary>
        /// Takes the same single BSTR path as SaveJpegFile and returns a short.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispId(69)]
        public virtual extern short SaveBmpFile([System.Runtime.InteropServices.In()] [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)] string path);
        
        /// <summary>
        /// Returns void, so any failure surfaces only as an exception.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispId(70)]
        public virtual extern void RunSwing([System.Runtime.InteropServices.In()] short nMode);
        
        /// <summary>
        /// Takes a single short nNum and returns nothing.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispId(71)]
        public virtual extern void RunGroup([System.Runtime.InteropServices.In()] short nNum);
        
        /// <summary>
        /// Read-write. No member uses dispatch id 73, which lies between this property and
        /// USBPlayStartIndex.
        /// </summary>
        [System.Runtime.InteropServices.DispId(72)]
        public virtual extern short USBPlay
        {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            get;
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            set;
        }
        
        /// <summary>
        /// Takes the index as a BSTR string. USBPlayStart, just below, takes it as an int instead.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispId(74)]
        public virtual extern void USBPlayStartIndex([System.Runtime.InteropServices.In()] [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)] string strIndex);
        
        /// <summary>
        /// Takes a 32-bit int rather than a short, so indexes above 32767 need no wrapping.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispId(75)]
        public virtual extern void USBPlayStart([System.Runtime.InteropServices.In()] int nIndex);
        
        /// <summary>
        /// SearchPlay, SearchPause and SearchStop take no arguments and return void.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispId(76)]
        public virtual extern void SearchPlay();
        
        /// <summary>
        /// Takes no arguments and returns void, like SearchPlay and SearchStop.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispId(77)]
        public virtual extern void SearchPause();
        
        /// <summary>
        /// Takes no arguments and returns void.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispId(78)]
        public virtual extern void SearchStop();
        
        /// <summary>
        /// nCmd and nPar are passed through as shorts. The meaning of each command is defined by
        /// the COM object, not here.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispId(79)]
        public virtual extern short ExFunction([System.Runtime.InteropServices.In()] short nCmd, [System.Runtime.InteropServices.In()] short nPar);
        
        /// <summary>
        /// Read-write short, with dispatch id 80.
        /// </summary>
        [System.Runtime.InteropServices.DispId(80)]
        public virtual extern short PopupShow
        {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            get;
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            set;
        }
        
        /// <summary>
        /// Takes a MAC string in place of an address, plus connecttype; otherwise it matches
        /// Connect. getMAC2IP takes the same MAC string.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispId(81)]
        public virtual extern short ConnectMAC([System.Runtime.InteropServices.In()] [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)] string MAC, [System.Runtime.InteropServices.In()] short port, [System.Runtime.InteropServices.In()] [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)] string name, [System.Runtime.InteropServices.In()] [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)] string pwd, [System.Runtime.InteropServices.In()] short connecttype);
        
        /// <summary>
        /// Matches Connect with an extra connecttype short. The port limit of 32767 without an
        /// unchecked cast applies here too.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispId(82)]
        public virtual extern short ConnectEx([System.Runtime.InteropServices.In()] [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)] string addr, [System.Runtime.InteropServices.In()] short port, [System.Runtime.InteropServices.In()] [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)] string name, [System.Runtime.InteropServices.In()] [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)] string pwd, [System.Runtime.InteropServices.In()] short connecttype);
        
        /// <summary>
        /// The return attribute marks the result as a BSTR, which arrives as a managed string.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispId(83)]
        [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)]
        public virtual extern string getMAC2IP([System.Runtime.InteropServices.In()] [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)] string MAC);
        
        /// <summary>
        /// bUse is a short rather than a bool, and strName is passed in as a BSTR.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispId(84)]
        public virtual extern short SetOSDChName([System.Runtime.InteropServices.In()] short bUse, [System.Runtime.InteropServices.In()] [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)] string strName);
        
        /// <summary>
        /// Takes type, res, FrameRate, bit and atc together, which is how the otherwise read-only
        /// properties with matching names are paired with a setter-like call.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispId(85)]
        public virtual extern short ChangeVideoType([System.Runtime.InteropServices.In()] short type, [System.Runtime.InteropServices.In()] short res, [System.Runtime.InteropServices.In()] short FrameRate, [System.Runtime.InteropServices.In()] short bit, [System.Runtime.InteropServices.In()] short atc);
        
        /// <summary>
        /// Read-only. It shares its name with the last parameter of ChangeVideoType.
        /// </summary>
        [System.Runtime.InteropServices.DispId(86)]
        public virtual extern short atc
        {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            get;
        }
        
        /// <summary>
        /// Typed int, while the port parameters of the Connect methods are shorts. A value such as
        /// 50000 reads back here directly, but it must be wrapped to pass as a short port.
        /// </summary>
        [System.Runtime.InteropServices.DispId(87)]
        public virtual extern int HTTPPort
        {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            get;
        }
        
        /// <summary>
        /// Takes server and domain strings in place of an address. name, pwd and connecttype follow
        /// in the same order as ConnectEx.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispId(88)]
        public virtual extern short ConnectDDNS([System.Runtime.InteropServices.In()] [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)] string server, [System.Runtime.InteropServices.In()] [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)] string domain, [System.Runtime.InteropServices.In()] [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)] string name, [System.Runtime.InteropServices.In()] [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)] string pwd, [System.Runtime.InteropServices.In()] short connecttype);
        
        /// <summary>
        /// Returns a string and fills port through out, so the caller must supply a short variable.
        /// If the port exceeds 32767 it arrives negative: -15536 holds the bits of 50000, and
        /// (ushort)port recovers 50000.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispId(89)]
        [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)]
        public virtual extern string getDomain2IP([System.Runtime.InteropServices.In()] [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)] string server, [System.Runtime.InteropServices.In()] [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)] string domain, out short port);
        
        /// <summary>
        /// Read-only. Its getter returns a BSTR as a managed string.
        /// </summary>
        [System.Runtime.InteropServices.DispId(90)]
        public virtual extern string MACAddress
        {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)] get;
        }
        
        /// <summary>
        /// Read-only BSTR getter, like MACAddress.
        /// </summary>
        [System.Runtime.InteropServices.DispId(91)]
        public virtual extern string ServerName
        {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)] get;
        }
        
        /// <summary>
        /// Declared as a plain method named with the get_ prefix because C# cannot declare a named
        /// property that takes an argument. It carries no DispId attribute here.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)]
        public virtual extern string get_ChannelName([System.Runtime.InteropServices.In()] short channel);
        
        /// <summary>
        /// The control's events, added and removed through the connection point as the event
        /// interface declares them.
        /// </summary>
        [method: System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        public virtual extern event _ISTWViewerEvents_VideoTypeChangedEventHandler VideoTypeChanged;
        
        /// <summary>
        /// Paired by name with the Disconnect method and the Connected event.
        /// </summary>
        [method: System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        public virtual extern event _ISTWViewerEvents_DisconnectedEventHandler Disconnected;
        
        /// <summary>
        /// Paired by name with the Connect, ConnectEx, ConnectMAC and ConnectDDNS methods.
        /// </summary>
        [method: System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        public virtual extern event _ISTWViewerEvents_ConnectedEventHandler Connected;
        
        /// <summary>
        /// Paired by name with GetMDSetup. It must be subscribed before that call.
        /// </summary>
        [method: System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        public virtual extern event _ISTWViewerEvents_ReceivedGetMDSetupEventHandler ReceivedGetMDSetup;
        
        /// <summary>
        /// Paired by name with SetMDSetup.
        /// </summary>
        [method: System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        public virtual extern event _ISTWViewerEvents_ReceivedSetMDSetupEventHandler ReceivedSetMDSetup;
        
        /// <summary>
        /// Named with the _Event suffix because the read-write property FocusOn already uses the
        /// plain name.
        /// </summary>
        [method: System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        public virtual extern event _ISTWViewerEvents_FocusOnEventHandler FocusOn_Event;
        
        /// <summary>
        /// LButtonDown through RButtonDblClk are six separate mouse events. Each needs its own
        /// handler type.
        /// </summary>
        [method: System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        public virtual extern event _ISTWViewerEvents_LButtonDownEventHandler LButtonDown;
        
        [method: System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        public virtual extern event _ISTWViewerEvents_LButtonUpEventHandler LButtonUp;
        
        [method: System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        public virtual extern event _ISTWViewerEvents_LButtonDblClkEventHandler LButtonDblClk;
        
        [method: System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        public virtual extern event _ISTWViewerEvents_MouseMoveEventHandler MouseMove;
        
        [method: System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        public virtual extern event _ISTWViewerEvents_RButtonDownEventHandler RButtonDown;
        
        [method: System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        public virtual extern event _ISTWViewerEvents_RButtonUpEventHandler RButtonUp;
        
        [method: System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        public virtual extern event _ISTWViewerEvents_RButtonDblClkEventHandler RButtonDblClk;
        
        /// <summary>
        /// Shares its name stem with the OSDSensorShow property.
        /// </summary>
        [method: System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        public virtual extern event _ISTWViewerEvents_ReceiveSensorOnEventHandler ReceiveSensorOn;
        
        /// <summary>
        /// Shares its name stem with the MDOn property.
        /// </summary>
        [method: System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        public virtual extern event _ISTWViewerEvents_ReceiveMDOnEventHandler ReceiveMDOn;
        
        /// <summary>
        /// Shares its name stem with the OSDVideoLossShow property.
        /// </summary>
        [method: System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        public virtual extern event _ISTWViewerEvents_ReceiveVLossEventHandler ReceiveVLoss;
        
        /// <summary>
        /// Paired by name with the FrameDataHandling and RecvDataFormat properties and the
        /// StopFrameData method.
        /// </summary>
        [method: System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        public virtual extern event _ISTWViewerEvents_RecvFrameDataEventHandler RecvFrameData;
        
        /// <summary>
        /// A separate event from RecvFrameData.
        /// </summary>
        [method: System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        public virtual extern event _ISTWViewerEvents_ReceiveFirstFrameEventHandler ReceiveFirstFrame;
        
        [method: System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        public virtual extern event _ISTWViewerEvents_ReceiveTextEventHandler ReceiveText;
        
        /// <summary>
        /// Paired by name with the SetRelayOn and GetRelayOn methods.
        /// </summary>
        [method: System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        public virtual extern event _ISTWViewerEvents_ReceiveRelayOnEventHandler ReceiveRelayOn;
        
        [method: System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        public virtual extern event _ISTWViewerEvents_ReceiveSystemLogEventHandler ReceiveSystemLog;
        
        [method: System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        public virtual extern event _ISTWViewerEvents_ReceiveRecordOnEventHandler ReceiveRecordOn;
        
        /// <summary>
        /// The last event in the class. Like the others, it has an InternalCall add and remove and
        /// no managed backing field.
        /// </summary>
        [method: System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        public virtual extern event _ISTWViewerEvents_ReceiveServerInfoEventHandler ReceiveServerInfo;
    }
}
