/*
 * Declares the managed side of a COM player control and its events. ALREDORPlayerClass is a
 * ComImport class whose extern members have no C# bodies; the runtime forwards each call to the
 * native object, matched by the DispId on the member. ISTWPlayer declares the same members with
 * the same DispIds. Events run the other way: the native object calls the dispatch methods of
 * _ISTWPlayerEvents on a sink, and _ISTWPlayerEvents_SinkHelper passes each call on to the
 * delegate stored in the matching field. The two enums carry the same five names and values.
 */
namespace DranoLia
{

  /// <summary>
  /// Receives the control's event calls by implementing _ISTWPlayerEvents. FHidden keeps the type
  /// out of type-library views. ClassInterfaceType.None means COM reaches it only through that
  /// interface, with no generated class interface.
  /// </summary>
  [global::System.Runtime.InteropServices.TypeLibType(global::System.Runtime.InteropServices.TypeLibTypeFlags.FHidden)]
  [global::System.Runtime.InteropServices.ClassInterface(global::System.Runtime.InteropServices.ClassInterfaceType.None)]
  public sealed class _ISTWPlayerEvents_SinkHelper : _ISTWPlayerEvents
  {
    /// <summary>
    /// Set to 0 in the constructor and never read or written again by this class. It is public, so
    /// any code outside the class can store a value here and read it back.
    /// </summary>
    public int m_dwCookie;
    /// <summary>
    /// One delegate field per event method, each public so outside code can set it. A field may
    /// hold a multicast delegate, and a null field means the matching event call is dropped without
    /// effect.
    /// </summary>
    public _ISTWPlayerEvents_FocusOnEventHandler m_FocusOnDelegate;
    public _ISTWPlayerEvents_LButtonDownEventHandler m_LButtonDownDelegate;
    public _ISTWPlayerEvents_LButtonUpEventHandler m_LButtonUpDelegate;
    public _ISTWPlayerEvents_LButtonDblClkEventHandler m_LButtonDblClkDelegate;
    public _ISTWPlayerEvents_RButtonDownEventHandler m_RButtonDownDelegate;
    public _ISTWPlayerEvents_RButtonUpEventHandler m_RButtonUpDelegate;
    public _ISTWPlayerEvents_RButtonDblClkEventHandler m_RButtonDblClkDelegate;

    /// <summary>
    /// Internal, so only code in this assembly can create a sink. The assignments repeat the
    /// default values the fields already have, so a new sink forwards nothing until a delegate is
    /// stored.
    /// </summary>
    internal _ISTWPlayerEvents_SinkHelper()
    {
      m_dwCookie = 0;
      m_FocusOnDelegate = null;
      m_LButtonDownDelegate = null;
      m_LButtonUpDelegate = null;
      m_LButtonDblClkDelegate = null;
      m_RButtonDownDelegate = null;
      m_RButtonUpDelegate = null;
      m_RButtonDblClkDelegate = null;
    }

    /// <summary>
    /// Takes no arguments, unlike the six mouse methods. Invoking a multicast delegate runs every
    /// handler in the order added. An exception from a handler leaves this method and goes back to
    /// the caller.
    /// </summary>
    public void FocusOn()
    {
      if ((m_FocusOnDelegate != null))
      {
        m_FocusOnDelegate();
        return;
      }
    }

    /// <summary>
    /// wParam and lParam are handed on unchanged, so handlers get exactly the two integers the
    /// caller passed. If the field is null the integers are discarded.
    /// </summary>
    public void LButtonDown(int wParam, int lParam)
    {
      if ((m_LButtonDownDelegate != null))
      {
        m_LButtonDownDelegate(wParam, lParam);
        return;
      }
    }

    /// <summary>
    /// Same check-then-invoke pattern as LButtonDown, reading m_LButtonUpDelegate instead.
    /// </summary>
    public void LButtonUp(int wParam, int lParam)
    {
      if ((m_LButtonUpDelegate != null))
      {
        m_LButtonUpDelegate(wParam, lParam);
        return;
      }
    }

    /// <summary>
    /// Same check-then-invoke pattern as the other mouse methods. A double click arrives as its own
    /// call, separate from any down or up calls the caller makes.
    /// </summary>
    public void LButtonDblClk(int wParam, int lParam)
    {
      if ((m_LButtonDblClkDelegate != null))
      {
        m_LButtonDblClkDelegate(wParam, lParam);
        return;
      }
    }

    /// <summary>
    /// Right-button counterpart of LButtonDown, reading m_RButtonDownDelegate.
    /// </summary>
    public void RButtonDown(int wParam, int lParam)
    {
      if ((m_RButtonDownDelegate != null))
      {
        m_RButtonDownDelegate(wParam, lParam);
        return;
      }
    }

    /// <summary>
    /// Right-button counterpart of LButtonUp; nothing happens when m_RButtonUpDelegate is null.
    /// </summary>
    public void RButtonUp(int wParam, int lParam)
    {
      if ((m_RButtonUpDelegate != null))
      {
        m_RButtonUpDelegate(wParam, lParam);
        return;
      }
    }

    /// <summary>
    /// Right-button counterpart of LButtonDblClk, and the last of the seven forwarding methods.
    /// </summary>
    public void RButtonDblClk(int wParam, int lParam)
    {
      if ((m_RButtonDblClkDelegate != null))
      {
        m_RButtonDblClkDelegate(wParam, lParam);
        return;
      }
    }
  }

  /// <summary>
  /// Five names with values 0 through 4. Because it is an int-based enum, any int can be cast to
  /// it. A value such as 7 is still a legal EnumDecodingFormat, and only an explicit check of the
  /// value will catch it.
  /// </summary>
  public enum EnumDecodingFormat : int
  {
    NONEDATA = 0,
    AUDIODATA = 1,
    RGB24DATA = 2,
    MPEG4DATA = 3,
    JPEGDATA = 4,
  }

  /// <summary>
  /// Creating an instance with new asks COM for the class whose CLSID is the Guid above. That works
  /// only where the class is registered; otherwise a COMException is thrown. ComSourceInterfaces
  /// names _ISTWPlayerEvents as the event interface, in a string list ended by two null characters.
  /// </summary>
  [global::System.Runtime.InteropServices.ComImport()]
  [global::System.Runtime.InteropServices.Guid("D191EBDB-513D-48C0-9147-F2B5F9778B89")]
  [global::System.Runtime.InteropServices.ComSourceInterfaces("DranoLia._ISTWPlayerEvents\0\0")]
  [global::System.Runtime.InteropServices.TypeLibType(((short)2))]
  [global::System.Runtime.InteropServices.ClassInterface(global::System.Runtime.InteropServices.ClassInterfaceType.None)]
  public class ALREDORPlayerClass : ISTWPlayer, ALREDORPlayer, _ISTWPlayerEvents_Event
  {

    /// <summary>
    /// Each extern member here carries InternalCall and a DispId, and the runtime supplies the
    /// body. It calls the native member with that number, so the DispId selects what runs. A
    /// failing HRESULT from the native side is thrown as an exception rather than returned.
    /// </summary>
    [global::System.Runtime.InteropServices.DispId(4)]
    public virtual extern short Stretch
    {
    [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
      get;
      [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
      set;
    }

    /// <summary>
    /// Both sizes are shorts, so a C# int above 32767 needs an explicit cast, which wraps. For
    /// example, (short)40000 becomes -25536 before the call is made.
    /// </summary>
    [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
    [global::System.Runtime.InteropServices.DispId(5)]
    public virtual extern short SetSurfaceSize([global::System.Runtime.InteropServices.In()] short width, [global::System.Runtime.InteropServices.In()] short height);

    /// <summary>
    /// The path is marshalled as a BSTR, a length-prefixed COM string, and a null string goes
    /// across as a null BSTR. The meaning of the short result is decided by the native side.
    /// </summary>
    [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
    [global::System.Runtime.InteropServices.DispId(6)]
    public virtual extern short SaveJpegFile([global::System.Runtime.InteropServices.In()] [global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.BStr)] string path);

    /// <summary>
    /// Takes the path in the same BSTR form as SaveJpegFile and returns a short in the same way.
    /// </summary>
    [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
    [global::System.Runtime.InteropServices.DispId(7)]
    public virtual extern short SaveBmpFile([global::System.Runtime.InteropServices.In()] [global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.BStr)] string path);

    /// <summary>
    /// Typed short rather than bool, so the type does not limit the values written here; any short
    /// can be assigned.
    /// </summary>
    [global::System.Runtime.InteropServices.DispId(8)]
    public virtual extern short AudioOn
    {
      [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
      get;
      [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
      set;
    }

    /// <summary>
    /// Get only, here and in ISTWPlayer, so assigning it does not compile.
    /// </summary>
    [global::System.Runtime.InteropServices.DispId(9)]
    public virtual extern short Channel
    {
      [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
      get;
    }

    [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
    [global::System.Runtime.InteropServices.DispId(10)]
    public virtual extern short CheckDXVer();

    /// <summary>
    /// Spelled as in ISTWPlayer. The class implements that interface through members of the same
    /// name and type, so the name and type here must match that member.
    /// </summary>
    [global::System.Runtime.InteropServices.DispId(11)]
    public virtual extern short Deinterace
    {
      [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
      get;
      [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
      set;
    }

    [global::System.Runtime.InteropServices.DispId(12)]
    public virtual extern short FocusEnable
    {
      [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
      get;
      [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
      set;
    }

    /// <summary>
    /// This property and the FocusOn event method share a name. C# allows only one member of that
    /// name in a class, so the event is exposed below as FocusOn_Event.
    /// </summary>
    [global::System.Runtime.InteropServices.DispId(13)]
    public virtual extern short FocusOn
    {
      [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
      get;
      [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
      set;
    }

    [global::System.Runtime.InteropServices.DispId(14)]
    public virtual extern short Invert
    {
      [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
      get;
      [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
      set;
    }

    [global::System.Runtime.InteropServices.DispId(15)]
    public virtual extern short OSDChannelShow
    {
      [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
      get;
      [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
      set;
    }

    /// <summary>
    /// The only property typed int rather than short, so a value read from it must be stored in an
    /// int to avoid a narrowing cast.
    /// </summary>
    [global::System.Runtime.InteropServices.DispId(16)]
    public virtual extern int OSDTimeShow
    {
      [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
      get;
      [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
      set;
    }

    /// <summary>
    /// Get only, like Channel, Resolution and VideoType; the short is whatever the native object
    /// reports.
    /// </summary>
    [global::System.Runtime.InteropServices.DispId(17)]
    public virtual extern short PAL
    {
      [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
      get;
    }

    [global::System.Runtime.InteropServices.DispId(18)]
    public virtual extern short Resolution
    {
      [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
      get;
    }

    /// <summary>
    /// Takes a short and returns a short. Nothing here checks vol against a range; any bound is
    /// applied on the native side.
    /// </summary>
    [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
    [global::System.Runtime.InteropServices.DispId(19)]
    public virtual extern short SetAudioVolume([global::System.Runtime.InteropServices.In()] short vol);

    /// <summary>
    /// Returns nothing, so success is seen only by the absence of an exception. The folder string
    /// is marshalled as a BSTR, like the save paths.
    /// </summary>
    [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
    [global::System.Runtime.InteropServices.DispId(20)]
    public virtual extern void SetQSaveFolder([global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.BStr)] string path);

    [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
    [global::System.Runtime.InteropServices.DispId(21)]
    public virtual extern void SetQuickSave();

    [global::System.Runtime.InteropServices.DispId(22)]
    public virtual extern short VideoType
    {
      [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
      get;
    }

    [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
    [global::System.Runtime.InteropServices.DispId(23)]
    public virtual extern void InitPlayer([global::System.Runtime.InteropServices.In()] short newVal);

    /// <summary>
    /// src, srcLen and dst cross as plain 32-bit integers and srcHandling as a short, so the
    /// marshaller copies no buffer. Only dstLen is written back, through the out parameter, and the
    /// caller may pass it uninitialised.
    /// </summary>
    [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
    [global::System.Runtime.InteropServices.DispId(24)]
    public virtual extern short DecodingAudio([global::System.Runtime.InteropServices.In()] int src, [global::System.Runtime.InteropServices.In()] int srcLen, [global::System.Runtime.InteropServices.In()] short srcHandling, [global::System.Runtime.InteropServices.In()] int dst, [global::System.Runtime.InteropServices.Out()] out int dstLen);

    /// <summary>
    /// Takes the same five parameters as DecodingAudio but is called under DispId 25. Switching
    /// between the two changes only which dispatch member runs.
    /// </summary>
    [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
    [global::System.Runtime.InteropServices.DispId(25)]
    public virtual extern short DecodingVideo([global::System.Runtime.InteropServices.In()] int src, [global::System.Runtime.InteropServices.In()] int srcLen, [global::System.Runtime.InteropServices.In()] short srcHandling, [global::System.Runtime.InteropServices.In()] int dst, [global::System.Runtime.InteropServices.Out()] out int dstLen);

    /// <summary>
    /// The control's events, added and removed through the connection point as the event
    /// interface declares them.
    /// </summary>
    [method: global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
    public virtual extern event global::DranoLia._ISTWPlayerEvents_FocusOnEventHandler FocusOn_Event;

    /// <summary>
    /// The event and the sink method share the name LButtonDown but live in different types, so no
    /// rename is needed, unlike FocusOn_Event.
    /// </summary>
    [method: global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
    public virtual extern event global::DranoLia._ISTWPlayerEvents_LButtonDownEventHandler LButtonDown;

    [method: global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
    public virtual extern event global::DranoLia._ISTWPlayerEvents_LButtonUpEventHandler LButtonUp;

    [method: global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
    public virtual extern event global::DranoLia._ISTWPlayerEvents_LButtonDblClkEventHandler LButtonDblClk;

    [method: global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
    public virtual extern event global::DranoLia._ISTWPlayerEvents_RButtonDownEventHandler RButtonDown;

    [method: global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
    public virtual extern event global::DranoLia._ISTWPlayerEvents_RButtonUpEventHandler RButtonUp;

    /// <summary>
    /// The seven events match the seven methods of _ISTWPlayerEvents one to one. Each uses the same
    /// delegate type that the sink helper stores for that method.
    /// </summary>
    [method: global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
    public virtual extern event global::DranoLia._ISTWPlayerEvents_RButtonDblClkEventHandler RButtonDblClk;
  }

  /// <summary>
  /// Declares the same members as ALREDORPlayerClass with the same DispIds, 4 through 25. A
  /// signature or DispId changed in one place must be changed in the other, or the class no longer
  /// implements this interface.
  /// </summary>
  [global::System.Runtime.InteropServices.ComImport()]
  [global::System.Runtime.InteropServices.Guid("E9539607-8904-45D7-BF51-A6BD58517ED8")]
  [global::System.Runtime.InteropServices.TypeLibType(((short)4160))]
  public interface ISTWPlayer
  {
    [global::System.Runtime.InteropServices.DispId(4)]
    short Stretch
    {
      [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
      get;
      [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
      set;
    }

    [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
    [global::System.Runtime.InteropServices.DispId(5)]
    short SetSurfaceSize([global::System.Runtime.InteropServices.In()] short width, [global::System.Runtime.InteropServices.In()] short height);

    [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
    [global::System.Runtime.InteropServices.DispId(6)]
    short SaveJpegFile([global::System.Runtime.InteropServices.In()] [global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.BStr)] string path);

    [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
    [global::System.Runtime.InteropServices.DispId(7)]
    short SaveBmpFile([global::System.Runtime.InteropServices.In()] [global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.BStr)] string path);

    [global::System.Runtime.InteropServices.DispId(8)]
    short AudioOn
    {
      [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
      get;
      [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
      set;
    }

    /// <summary>
    /// Get only, matching the class. Adding a setter here would require one on the class property
    /// as well.
    /// </summary>
    [global::System.Runtime.InteropServices.DispId(9)]
    short Channel
    {
      [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
      get;
    }

    [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
    [global::System.Runtime.InteropServices.DispId(10)]
    short CheckDXVer();

    [global::System.Runtime.InteropServices.DispId(11)]
    short Deinterace
    {
      [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
      get;
      [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
      set;
    }

    [global::System.Runtime.InteropServices.DispId(12)]
    short FocusEnable
    {
      [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
      get;
      [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
      set;
    }

    [global::System.Runtime.InteropServices.DispId(13)]
    short FocusOn
    {
      [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
      get;
      [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
      set;
    }

    [global::System.Runtime.InteropServices.DispId(14)]
    short Invert
    {
      [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
      get;
      [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
      set;
    }

    [global::System.Runtime.InteropServices.DispId(15)]
    short OSDChannelShow
    {
      [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
      get;
      [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
      set;
    }

    /// <summary>
    /// Typed int, matching OSDTimeShow on the class; every other property here is a short.
    /// </summary>
    [global::System.Runtime.InteropServices.DispId(16)]
    int OSDTimeShow
    {
      [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
      get;
      [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
      set;
    }

    [global::System.Runtime.InteropServices.DispId(17)]
    short PAL
    {
      [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
      get;
    }

    [global::System.Runtime.InteropServices.DispId(18)]
    short Resolution
    {
      [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
      get;
    }

    [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
    [global::System.Runtime.InteropServices.DispId(19)]
    short SetAudioVolume([global::System.Runtime.InteropServices.In()] short vol);

    [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
    [global::System.Runtime.InteropServices.DispId(20)]
    void SetQSaveFolder([global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.BStr)] string path);

    [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
    [global::System.Runtime.InteropServices.DispId(21)]
    void SetQuickSave();

    [global::System.Runtime.InteropServices.DispId(22)]
    short VideoType
    {
      [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
      get;
    }

    [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
    [global::System.Runtime.InteropServices.DispId(23)]
    void InitPlayer([global::System.Runtime.InteropServices.In()] short newVal);

    /// <summary>
    /// The out keyword on dstLen must stay in both declarations, since the class member implements
    /// this one.
    /// </summary>
    [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
    [global::System.Runtime.InteropServices.DispId(24)]
    short DecodingAudio([global::System.Runtime.InteropServices.In()] int src, [global::System.Runtime.InteropServices.In()] int srcLen, [global::System.Runtime.InteropServices.In()] short srcHandling, [global::System.Runtime.InteropServices.In()] int dst, [global::System.Runtime.InteropServices.Out()] out int dstLen);

    [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
    [global::System.Runtime.InteropServices.DispId(25)]
    short DecodingVideo([global::System.Runtime.InteropServices.In()] int src, [global::System.Runtime.InteropServices.In()] int srcLen, [global::System.Runtime.InteropServices.In()] short srcHandling, [global::System.Runtime.InteropServices.In()] int dst, [global::System.Runtime.InteropServices.Out()] out int dstLen);
  }

  /// <summary>
  /// InterfaceType 2 is InterfaceIsIDispatch. A caller reaches a sink through IDispatch using the
  /// DispIds 1 through 7 below, not through a vtable, so those numbers must not change.
  /// </summary>
  [global::System.Runtime.InteropServices.ComImport()]
  [global::System.Runtime.InteropServices.TypeLibType(((short)4096))]
  [global::System.Runtime.InteropServices.Guid("B5955AB1-486D-4A9C-AF6B-9B3012A2D445")]
  [global::System.Runtime.InteropServices.InterfaceType(((short)2))]
  public interface _ISTWPlayerEvents
  {
    /// <summary>
    /// DispId 1 here and DispId 13 on the FocusOn property are unrelated, because they belong to
    /// different interfaces with separate numbering.
    /// </summary>
    [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
    [global::System.Runtime.InteropServices.DispId(1)]
    void FocusOn();

    /// <summary>
    /// Each mouse method takes two ints and returns nothing, so a handler has no way to send a
    /// value back to the caller.
    /// </summary>
    [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
    [global::System.Runtime.InteropServices.DispId(2)]
    void LButtonDown([global::System.Runtime.InteropServices.In()] int wParam, [global::System.Runtime.InteropServices.In()] int lParam);

    [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
    [global::System.Runtime.InteropServices.DispId(3)]
    void LButtonUp([global::System.Runtime.InteropServices.In()] int wParam, [global::System.Runtime.InteropServices.In()] int lParam);

    [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
    [global::System.Runtime.InteropServices.DispId(4)]
    void LButtonDblClk([global::System.Runtime.InteropServices.In()] int wParam, [global::System.Runtime.InteropServices.In()] int lParam);

    [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
    [global::System.Runtime.InteropServices.DispId(5)]
    void RButtonDown([global::System.Runtime.InteropServices.In()] int wParam, [global::System.Runtime.InteropServices.In()] int lParam);

    [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
    [global::System.Runtime.InteropServices.DispId(6)]
    void RButtonUp([global::System.Runtime.InteropServices.In()] int wParam, [global::System.Runtime.InteropServices.In()] int lParam);

    /// <summary>
    /// The last of the seven, with DispId 7. The sink helper forwards it through
    /// m_RButtonDblClkDelegate.
    /// </summary>
    [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
    [global::System.Runtime.InteropServices.DispId(7)]
    void RButtonDblClk([global::System.Runtime.InteropServices.In()] int wParam, [global::System.Runtime.InteropServices.In()] int lParam);
  }

  /// <summary>
  /// ComVisible(false) keeps these delegate types out of COM's view. They appear only in the
  /// managed event declarations and in the sink's fields.
  /// </summary>
  [global::System.Runtime.InteropServices.ComVisible(false)]
  public delegate void _ISTWPlayerEvents_FocusOnEventHandler();
  /// <summary>
  /// One delegate type per event, and all but the FocusOn type take wParam and lParam. They are
  /// distinct types, so one cannot be assigned to another even where the signatures match.
  /// </summary>
  [global::System.Runtime.InteropServices.ComVisible(false)]
  public delegate void _ISTWPlayerEvents_LButtonDblClkEventHandler([global::System.Runtime.InteropServices.In()] int wParam, [global::System.Runtime.InteropServices.In()] int lParam);
  [global::System.Runtime.InteropServices.ComVisible(false)]
  public delegate void _ISTWPlayerEvents_LButtonDownEventHandler([global::System.Runtime.InteropServices.In()] int wParam, [global::System.Runtime.InteropServices.In()] int lParam);
  [global::System.Runtime.InteropServices.ComVisible(false)]
  public delegate void _ISTWPlayerEvents_LButtonUpEventHandler([global::System.Runtime.InteropServices.In()] int wParam, [global::System.Runtime.InteropServices.In()] int lParam);
  [global::System.Runtime.InteropServices.ComVisible(false)]
  public delegate void _ISTWPlayerEvents_RButtonDblClkEventHandler([global::System.Runtime.InteropServices.In()] int wParam, [global::System.Runtime.InteropServices.In()] int lParam);
  [global::System.Runtime.InteropServices.ComVisible(false)]
  public delegate void _ISTWPlayerEvents_RButtonDownEventHandler([global::System.Runtime.InteropServices.In()] int wParam, [global::System.Runtime.InteropServices.In()] int lParam);
  [global::System.Runtime.InteropServices.ComVisible(false)]
  public delegate void _ISTWPlayerEvents_RButtonUpEventHandler([global::System.Runtime.InteropServices.In()] int wParam, [global::System.Runtime.InteropServices.In()] int lParam);

  /// <summary>
  /// Same five names and values as EnumDecodingFormat, but a separate type. Converting between them
  /// needs an explicit cast, which keeps the number; for example, JPEGDATA stays 4.
  /// </summary>
  public enum __MIDL___MIDL_itf_ALREDORAxPlayer_0259_0001 : int
  {
    NONEDATA = 0,
    AUDIODATA = 1,
    RGB24DATA = 2,
    MPEG4DATA = 3,
    JPEGDATA = 4,
  }
}
