/*
 * Declares the managed view of a COM dual interface, ISTWViewer, through which .NET code drives a
 * COM object either by early-bound vtable calls or by dispatch IDs. It also declares four enums of
 * integer constants. Code holding a COM object casts it to the interface, and the runtime then
 * marshals each call: strings become BSTRs and shorts and ints pass as they are. No state is kept
 * on the managed side, because every property read or write and every method call goes straight to
 * the COM object. None of the interface members is typed with the enums; they take short or int,
 * so an enum value must be cast before it is passed.
 */
using System.Runtime.InteropServices;

namespace PeldeRel
{
    #region ISTWViewer Interface
    /// <summary>
    /// The Guid is the interface ID the runtime passes to QueryInterface when a COM object is cast
    /// to ISTWViewer; if the object does not answer for it, the cast throws InvalidCastException.
    /// ComImport makes the interface a description of an existing contract, so members must follow
    /// the object's vtable order. Each method, and each property's get then set accessor, takes the
    /// next slot after the IDispatch ones. Reordering, adding or removing a member moves every
    /// later call onto the wrong slot.
    /// </summary>
    [System.Runtime.InteropServices.ComImport(),
    System.Runtime.InteropServices.Guid("699F95D8-5EFD-413D-8C7B-E9BF36DC3FF2"),
    System.Runtime.InteropServices.TypeLibType(System.Runtime.InteropServices.TypeLibTypeFlags.FDual | System.Runtime.InteropServices.TypeLibTypeFlags.FDispatchable)]
    public interface ISTWViewer
    {
        /// <summary>
        /// Without PreserveSig the declared short is the call's out-retval value, not its HRESULT;
        /// a failing HRESULT is thrown as COMException instead. The marshaller allocates the string
        /// arguments as BSTRs for the call. The port is a 16-bit short, so a port above 32767 has
        /// to wrap: unchecked((short)40000) is -25536.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall),
        System.Runtime.InteropServices.DispId(1)]
        short Connect([In, MarshalAs(UnmanagedType.BStr)] string addr, [In] short port, [In, MarshalAs(UnmanagedType.BStr)] string name, [In, MarshalAs(UnmanagedType.BStr)] string pwd);
        /// <summary>
        /// The flag is a short, not a bool, so no bool marshalling is involved. It is read back
        /// through GetPause at DispId 38, far down the list, because slot position follows
        /// declaration order rather than pairing.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall),
        System.Runtime.InteropServices.DispId(2)]
        short SetPause([In] short on);
        /// <summary>
        /// Read-only properties such as Resolution declare only a get accessor, which takes one
        /// slot; adding a setter would insert a slot and shift every later member. No member has
        /// DispId 3.
        /// </summary>
        [System.Runtime.InteropServices.DispId(4)]
        short Resolution
        {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            get;
        }
        /// <summary>
        /// FrameRate, BitRate and VideoType are read-only like Resolution. Values of this kind go
        /// the other way only through ChangeVideoType's arguments at DispId 85.
        /// </summary>
        [System.Runtime.InteropServices.DispId(5)]
        short FrameRate
        {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            get;
        }
        [System.Runtime.InteropServices.DispId(6)]
        short BitRate
        {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            get;
        }
        [System.Runtime.InteropServices.DispId(7)]
        short VideoType
        {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            get;
        }
        /// <summary>
        /// Invert is the first read-write property, and its get accessor must stay ahead of set to
        /// match the vtable. No member has DispId 8.
        /// </summary>
        [System.Runtime.InteropServices.DispId(9)]
        short Invert
        {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            get;
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            set;
        }
        /// <summary>
        /// OSDShow through MDMapShow, DispIds 10 to 13, are four read-write short properties in a
        /// row, each taking two slots, eight in all.
        /// </summary>
        [System.Runtime.InteropServices.DispId(10)]
        short OSDShow
        {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            get;
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            set;
        }
        [System.Runtime.InteropServices.DispId(11)]
        short MDOn
        {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            get;
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            set;
        }
        [System.Runtime.InteropServices.DispId(12)]
        short MDSensitivity
        {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            get;
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            set;
        }
        [System.Runtime.InteropServices.DispId(13)]
        short MDMapShow
        {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            get;
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            set;
        }
        /// <summary>
        /// SetMDSetup and GetMDSetup take no arguments and return only a short, so that result is
        /// all that crosses the boundary.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall),
        System.Runtime.InteropServices.DispId(14)]
        short SetMDSetup();
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall),
        System.Runtime.InteropServices.DispId(15)]
        short GetMDSetup();
        /// <summary>
        /// Disconnect has the same no-argument, short-returning shape as SelectAllMDMap,
        /// ClearAllMDMap, ClearAllPreset and PtzStop.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall),
        System.Runtime.InteropServices.DispId(16)]
        short Disconnect();
        /// <summary>
        /// Stretch sits between two methods but, being read-write, still takes two consecutive
        /// slots, get then set.
        /// </summary>
        [System.Runtime.InteropServices.DispId(17)]
        short Stretch
        {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            get;
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            set;
        }
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall),
        System.Runtime.InteropServices.DispId(18)]
        short SelectAllMDMap();
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall),
        System.Runtime.InteropServices.DispId(19)]
        short ClearAllMDMap();
        [System.Runtime.InteropServices.DispId(20)]
        short CtrlShow
        {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            get;
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            set;
        }
        [System.Runtime.InteropServices.DispId(21)]
        short MDMapGridShow
        {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            get;
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            set;
        }
        /// <summary>
        /// Width and Height are shorts, so each is limited to -32768..32767; larger sizes cannot be
        /// expressed without wrapping when cast.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall),
        System.Runtime.InteropServices.DispId(22)]
        short SetSurfaceSize([In] short Width, [In] short Height);
        [System.Runtime.InteropServices.DispId(23)]
        short CamOsdShow
        {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            get;
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            set;
        }
        /// <summary>
        /// SaveJpegFile, and SaveBmpFile at DispId 69, each take one path as a BSTR and return a
        /// short. A failing HRESULT from either arrives as COMException, while any other outcome is
        /// only in that short.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall),
        System.Runtime.InteropServices.DispId(24)]
        short SaveJpegFile([In, MarshalAs(UnmanagedType.BStr)] string path);
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall),
        System.Runtime.InteropServices.DispId(25)]
        short CheckDXVer();
        /// <summary>
        /// This call returns void, so unlike most members it gives back no status; only a failing
        /// HRESULT, raised as COMException, shows trouble. Its four shorts are passed in order with
        /// no checks on the managed side.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall),
        System.Runtime.InteropServices.DispId(26)]
        void SendCamCtrlAx([In] short nCmd, [In] short nPar1, [In] short nPar2, [In] short nPar3);
        [System.Runtime.InteropServices.DispId(27)]
        short Deinterace
        {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            get;
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            set;
        }
        /// <summary>
        /// The string has no [In], which changes nothing because a by-value string is marshalled
        /// inward only. This call and SetQuickSave at DispId 30 return void.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall),
        System.Runtime.InteropServices.DispId(28)]
        void SetQSaveFolder([MarshalAs(UnmanagedType.BStr)] string path);
        [System.Runtime.InteropServices.DispId(29)]
        short EventCapture
        {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            get;
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            set;
        }
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall),
        System.Runtime.InteropServices.DispId(30)]
        void SetQuickSave();
        [System.Runtime.InteropServices.DispId(31)]
        short UserStatus
        {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            get;
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            set;
        }
        /// <summary>
        /// No members have DispIds 32 or 34, which fall on either side of Channel.
        /// </summary>
        [System.Runtime.InteropServices.DispId(33)]
        short Channel
        {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            get;
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            set;
        }
        [System.Runtime.InteropServices.DispId(35)]
        short PtzOn
        {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            get;
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            set;
        }
        [System.Runtime.InteropServices.DispId(36)]
        short FocusEnable
        {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            get;
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            set;
        }
        [System.Runtime.InteropServices.DispId(37)]
        short FocusOn
        {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            get;
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            set;
        }
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall),
        System.Runtime.InteropServices.DispId(38)]
        short GetPause();
        [System.Runtime.InteropServices.DispId(39)]
        short VideoControlShow
        {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            get;
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            set;
        }
        /// <summary>
        /// MovePreset, SetPreset and ClearPreset each take a single short; ClearAllPreset takes
        /// none. Which numbers are accepted is decided by the COM object, not here.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall),
        System.Runtime.InteropServices.DispId(40)]
        short MovePreset([In] short num);
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall),
        System.Runtime.InteropServices.DispId(41)]
        short SetPreset([In] short num);
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall),
        System.Runtime.InteropServices.DispId(42)]
        short ClearPreset([In] short num);
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall),
        System.Runtime.InteropServices.DispId(43)]
        short ClearAllPreset();
        /// <summary>
        /// SetRelayOn takes a channel and a value, and GetRelayOn takes only the channel and
        /// returns a short.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall),
        System.Runtime.InteropServices.DispId(44)]
        short SetRelayOn([In] short ch, [In] short on);
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall),
        System.Runtime.InteropServices.DispId(45)]
        short GetRelayOn([In] short ch);
        /// <summary>
        /// PAL, like MaxChannel and Connection further down, is a read-only short with a single get
        /// slot.
        /// </summary>
        [System.Runtime.InteropServices.DispId(46)]
        short PAL
        {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            get;
        }
        [System.Runtime.InteropServices.DispId(47)]
        short AudioOn
        {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            get;
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            set;
        }
        [System.Runtime.InteropServices.DispId(48)]
        short MicOn
        {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            get;
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            set;
        }
        /// <summary>
        /// SetAudioVolume and SetMicVolume write a short with no matching reader. AudioOn and MicOn
        /// can be both read and written.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall),
        System.Runtime.InteropServices.DispId(49)]
        short SetAudioVolume([In] short vol);
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall),
        System.Runtime.InteropServices.DispId(50)]
        short SetMicVolume([In] short vol);
        [System.Runtime.InteropServices.DispId(51)]
        short MaxChannel
        {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            get;
        }
        /// <summary>
        /// The [return: MarshalAs(BStr)] getter has the runtime turn the returned BSTR into a
        /// managed string and free the BSTR, so each read gives the caller a new string.
        /// </summary>
        [System.Runtime.InteropServices.DispId(52)]
        string ModelName
        {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            [return: MarshalAs(UnmanagedType.BStr)] get;
        }
        [System.Runtime.InteropServices.DispId(53)]
        short Connection
        {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            get;
        }
        /// <summary>
        /// ModelCode and HTTPPort are the only int-typed properties; every other numeric member is
        /// a short.
        /// </summary>
        [System.Runtime.InteropServices.DispId(54)]
        int ModelCode
        {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            get;
        }
        /// <summary>
        /// PtzFocus and PtzZoom take one short, PtzMove takes x and y, and PtzStop takes none.
        /// PtzCmdMove at DispId 66 is a separate form taking a command and a speed.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall),
        System.Runtime.InteropServices.DispId(55)]
        short PtzFocus([In] short x);
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall),
        System.Runtime.InteropServices.DispId(56)]
        short PtzZoom([In] short x);
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall),
        System.Runtime.InteropServices.DispId(57)]
        short PtzMove([In] short x, [In] short y);
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall),
        System.Runtime.InteropServices.DispId(58)]
        short PtzStop();
        /// <summary>
        /// OSDChannelShow through OSDSensorShow, DispIds 59 to 64, are six read-write shorts,
        /// twelve consecutive slots.
        /// </summary>
        [System.Runtime.InteropServices.DispId(59)]
        short OSDChannelShow
        {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            get;
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            set;
        }
        [System.Runtime.InteropServices.DispId(60)]
        short OSDTimeShow
        {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            get;
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            set;
        }
        [System.Runtime.InteropServices.DispId(61)]
        short OSDFpsShow
        {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            get;
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            set;
        }
        [System.Runtime.InteropServices.DispId(62)]
        short OSDVideoLossShow
        {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            get;
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            set;
        }
        [System.Runtime.InteropServices.DispId(63)]
        short OSDMDShow
        {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            get;
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            set;
        }
        [System.Runtime.InteropServices.DispId(64)]
        short OSDSensorShow
        {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            get;
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            set;
        }
        /// <summary>
        /// StopFrameData takes its setting as a short, the same way as SetPause.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall),
        System.Runtime.InteropServices.DispId(65)]
        short StopFrameData([In] short on);
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall),
        System.Runtime.InteropServices.DispId(66)]
        short PtzCmdMove([In] short cmd, [In] short speed);
        /// <summary>
        /// FrameDataHandling and RecvDataFormat are read-write shorts, so an int-based enum value
        /// written to them needs an explicit (short) cast.
        /// </summary>
        [System.Runtime.InteropServices.DispId(67)]
        short FrameDataHandling
        {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            get;
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            set;
        }
        [System.Runtime.InteropServices.DispId(68)]
        short RecvDataFormat
        {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            get;
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            set;
        }
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall),
        System.Runtime.InteropServices.DispId(69)]
        short SaveBmpFile([In, MarshalAs(UnmanagedType.BStr)] string path);
        /// <summary>
        /// RunSwing and RunGroup each take one short and return void, so only a failing HRESULT
        /// reports a problem.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall),
        System.Runtime.InteropServices.DispId(70)]
        void RunSwing([In] short nMode);
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall),
        System.Runtime.InteropServices.DispId(71)]
        void RunGroup([In] short nNum);
        [System.Runtime.InteropServices.DispId(72)]
        short USBPlay
        {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            get;
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            set;
        }
        /// <summary>
        /// USBPlayStartIndex takes its index as a string and USBPlayStart takes it as an int; both
        /// return void. No member has DispId 73.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall),
        System.Runtime.InteropServices.DispId(74)]
        void USBPlayStartIndex([In, MarshalAs(UnmanagedType.BStr)] string strIndex);
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall),
        System.Runtime.InteropServices.DispId(75)]
        void USBPlayStart([In] int nIndex);
        /// <summary>
        /// SearchPlay, SearchPause and SearchStop take no arguments and return void, so the outcome
        /// is seen only through a thrown COMException.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall),
        System.Runtime.InteropServices.DispId(76)]
        void SearchPlay();
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall),
        System.Runtime.InteropServices.DispId(77)]
        void SearchPause();
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall),
        System.Runtime.InteropServices.DispId(78)]
        void SearchStop();
        /// <summary>
        /// ExFunction passes a command number and one parameter and returns a short; what each
        /// command does is decided entirely by the COM object.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall),
        System.Runtime.InteropServices.DispId(79)]
        short ExFunction([In] short nCmd, [In] short nPar);
        [System.Runtime.InteropServices.DispId(80)]
        short PopupShow
        {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            get;
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            set;
        }
        /// <summary>
        /// ConnectMAC, ConnectEx and ConnectDDNS share a five-argument shape ending in a short
        /// connecttype. ConnectDDNS swaps the address for a server and domain pair.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall),
        System.Runtime.InteropServices.DispId(81)]
        short ConnectMAC([In, MarshalAs(UnmanagedType.BStr)] string MAC, [In] short port, [In, MarshalAs(UnmanagedType.BStr)] string name, [In, MarshalAs(UnmanagedType.BStr)] string pwd, [In] short connecttype);
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall),
        System.Runtime.InteropServices.DispId(82)]
        short ConnectEx([In, MarshalAs(UnmanagedType.BStr)] string addr, [In] short port, [In, MarshalAs(UnmanagedType.BStr)] string name, [In, MarshalAs(UnmanagedType.BStr)] string pwd, [In] short connecttype);
        /// <summary>
        /// Both the MAC argument and the result are BSTRs; the marshaller frees the returned BSTR
        /// after copying it into a managed string.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall),
        System.Runtime.InteropServices.DispId(83)]
        [return: MarshalAs(UnmanagedType.BStr)]
        string getMAC2IP([In, MarshalAs(UnmanagedType.BStr)] string MAC);
        /// <summary>
        /// bUse is a short flag passed next to the BSTR name.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall),
        System.Runtime.InteropServices.DispId(84)]
        short SetOSDChName([In] short bUse, [In, MarshalAs(UnmanagedType.BStr)] string strName);
        /// <summary>
        /// The FrameRate and atc parameters share names with the read-only FrameRate and atc
        /// properties. This is legal because parameter names are scoped to the method and do not
        /// affect binding.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall),
        System.Runtime.InteropServices.DispId(85)]
        short ChangeVideoType([In] short type, [In] short res, [In] short FrameRate, [In] short bit, [In] short atc);
        [System.Runtime.InteropServices.DispId(86)]
        short atc
        {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            get;
        }
        /// <summary>
        /// HTTPPort is an int while every port parameter in the interface is a short, so a value
        /// above 32767 read here does not fit a short without wrapping.
        /// </summary>
        [System.Runtime.InteropServices.DispId(87)]
        int HTTPPort
        {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            get;
        }
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall),
        System.Runtime.InteropServices.DispId(88)]
        short ConnectDDNS([In, MarshalAs(UnmanagedType.BStr)] string server, [In, MarshalAs(UnmanagedType.BStr)] string domain, [In, MarshalAs(UnmanagedType.BStr)] string name, [In, MarshalAs(UnmanagedType.BStr)] string pwd, [In] short connecttype);
        /// <summary>
        /// The string result comes back as the return value, and the port comes back through the
        /// out short: the caller supplies a variable and reads it after the call returns.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall),
        System.Runtime.InteropServices.DispId(89)]
        [return: MarshalAs(UnmanagedType.BStr)]
        string getDomain2IP([In, MarshalAs(UnmanagedType.BStr)] string server, [In, MarshalAs(UnmanagedType.BStr)] string domain, out short port);        [System.Runtime.InteropServices.DispId(90)]
        string MACAddress
        {
            // MACAddress and ServerName are read-only BSTR-returning properties, marshalled the
            // same way as ModelName.
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            [return: MarshalAs(UnmanagedType.BStr)] get;
        }
        [System.Runtime.InteropServices.DispId(91)]
        string ServerName
        {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            [return: MarshalAs(UnmanagedType.BStr)] get;
        }
        /// <summary>
        /// This is a plain method taking a channel number, because C# cannot declare a named
        /// property with a parameter. It is the only member without a DispId attribute, and as the
        /// last member declared it maps to the last slot.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [return: MarshalAs(UnmanagedType.BStr)]
        string get_ChannelName([In] short channel);

    }
    #endregion

    #region enum Definition
    /// <summary>
    /// Values are bits, so HAND_BOTH is 1 | 2 = 3, and (value &amp; HAND_SEND) != 0 holds for both
    /// HAND_SEND and HAND_BOTH. There is no [Flags] attribute, and 0 has no name, so
    /// default(EnumDataHandling).ToString() gives "0".
    /// </summary>
    public enum EnumDataHandling
    {
        HAND_DISPLAY = 0x0001,					// Display
        HAND_SEND = 0x0002,					// Send
        HAND_BOTH = HAND_DISPLAY | HAND_SEND	// Display & Send
    }

    /// <summary>
    /// The values are not contiguous: 6 and 8 have no name, so casting 6 to this type gives an
    /// unnamed value for which Enum.IsDefined is false. CONNECT_NONE equals
    /// default(EnumConnectType). The underlying type is int, so
    /// (short)EnumConnectType.CONNECT_SETUP yields 4 for a short argument.
    /// </summary>
    public enum EnumConnectType
    {
        CONNECT_NONE = 0,						// Not Use
        CONNECT_LIVE = 1,						// Live Stream Connect
        CONNECT_SEARCH = 2,						// Search Connect
        CONNECT_BACKUP = 3,						// Backup Connect
        CONNECT_SETUP = 4,						// Setup Connect
        CONNECT_GETINFO = 5,					// Get System Info
        CONNECT_USB = 7,						// USB Play
        CONNECT_EVENT = 9						// Event Seacher
    }

    /// <summary>
    /// The values are single bits, 1 and 2; their OR, 3, has no name. Zero has no name either, so
    /// default(EnumDecDataFormat) is an unnamed value.
    /// </summary>
    public enum EnumDecDataFormat
    {
        DEC_MPEG4 = 0x1,						// Decoding MPEG4
        DEC_JPEG = 0x2,							// Decoding JPEG
    }

    /// <summary>
    /// The values count from 0 to 4 rather than being bits, so they must not be combined: AUDIODATA
    /// | RGB24DATA is 1 | 2 = 3, which equals MPEG4DATA. NONEDATA is the default value.
    /// </summary>
    public enum EnumRecvDataFormat
    {
        NONEDATA = 0,
        AUDIODATA = 1,
        RGB24DATA = 2,
        MPEG4DATA = 3,
        JPEGDATA = 4
    }
    #endregion
}
