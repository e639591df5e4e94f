/*
 * Declares the dispatch event interface through which the COM viewer calls back into .NET with
 * connection, mouse, channel-event, frame, text, log and server-info notifications. The object
 * raising events picks each method by its DispId, so the numbers, not the order or names of
 * methods, bind a call to its handler. Each method here has a delegate type of the same signature
 * in the files that follow.
 */
namespace PeldeRel
{
    using System;
    using System.Runtime.CompilerServices;
    using System.Runtime.InteropServices;

    /// <summary>
    /// InterfaceType 2 is InterfaceIsIDispatch, so calls arrive through IDispatch.Invoke by DispId
    /// rather than through a vtable; ComImport with this Guid binds the type to an existing COM
    /// interface instead of defining a new one.
    /// </summary>
    [Guid("C73751C7-1FEC-489A-905A-DD0E26140CAF"), ComImport, TypeLibType((short) 0x1000), InterfaceType((short) 2)]
    public interface _ISTWViewerEvents
    {
        [MethodImpl(MethodImplOptions.InternalCall), DispId(1)]
        void VideoTypeChanged();
        /// <summary>
        /// err arrives as a 16-bit short, so any value wider than that range cannot reach this
        /// handler.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall), DispId(2)]
        void Disconnected([In] short err);
        [MethodImpl(MethodImplOptions.InternalCall), DispId(3)]
        void Connected();
        [MethodImpl(MethodImplOptions.InternalCall), DispId(4)]
        void ReceivedGetMDSetup();
        [MethodImpl(MethodImplOptions.InternalCall), DispId(5)]
        void ReceivedSetMDSetup();
        [MethodImpl(MethodImplOptions.InternalCall), DispId(6)]
        void FocusOn();
        /// <summary>
        /// Each mouse callback passes two raw ints that this side does not convert.
        /// </summary>
        [DispId(7), MethodImpl(MethodImplOptions.InternalCall)]
        void LButtonDown([In] int wParam, [In] int lParam);
        [DispId(8), MethodImpl(MethodImplOptions.InternalCall)]
        void LButtonUp([In] int wParam, [In] int lParam);
        [MethodImpl(MethodImplOptions.InternalCall), DispId(9)]
        void LButtonDblClk([In] int wParam, [In] int lParam);
        [MethodImpl(MethodImplOptions.InternalCall), DispId(10)]
        void MouseMove([In] int wParam, [In] int lParam);
        [DispId(11), MethodImpl(MethodImplOptions.InternalCall)]
        void RButtonDown([In] int wParam, [In] int lParam);
        [DispId(12), MethodImpl(MethodImplOptions.InternalCall)]
        void RButtonUp([In] int wParam, [In] int lParam);
        [DispId(13), MethodImpl(MethodImplOptions.InternalCall)]
        void RButtonDblClk([In] int wParam, [In] int lParam);
        /// <summary>
        /// These callbacks share one shape: a leading short number, a short bStart, then two ints
        /// for server time and time zone. ReceiveRecordOn drops the leading number.
        /// </summary>
        [DispId(14), MethodImpl(MethodImplOptions.InternalCall)]
        void ReceiveSensorOn([In] short ch, [In] short bStart, [In] int ServerTime, [In] int TimeZone);
        [DispId(15), MethodImpl(MethodImplOptions.InternalCall)]
        void ReceiveMDOn([In] short nEventCh, [In] short bStart, [In] int ServerTime, [In] int TimeZone);
        [DispId(0x10), MethodImpl(MethodImplOptions.InternalCall)]
        void ReceiveVLoss([In] short nEventCh, [In] short bStart, [In] int ServerTime, [In] int TimeZone);
        /// <summary>
        /// pFrame is marshalled as a COM interface pointer, so frame data is read through that
        /// interface.
        /// </summary>
        [DispId(0x11), MethodImpl(MethodImplOptions.InternalCall)]
        void RecvFrameData([In] short chan, [In, MarshalAs(UnmanagedType.Interface)] FrameHeader pFrame);
        [DispId(0x12), MethodImpl(MethodImplOptions.InternalCall)]
        void ReceiveFirstFrame();
        /// <summary>
        /// DispIds jump from 0x12 (18) to 20, and no method here uses 19.
        /// </summary>
        [DispId(20), MethodImpl(MethodImplOptions.InternalCall)]
        void ReceiveText([In, MarshalAs(UnmanagedType.BStr)] string bstrText);
        [MethodImpl(MethodImplOptions.InternalCall), DispId(0x15)]
        void ReceiveRelayOn([In] short nRelay, [In] short bStart, [In] int ServerTime, [In] int TimeZone);
        [DispId(0x16), MethodImpl(MethodImplOptions.InternalCall)]
        void ReceiveSystemLog([In, MarshalAs(UnmanagedType.BStr)] string bstrLog);
        [DispId(0x17), MethodImpl(MethodImplOptions.InternalCall)]
        void ReceiveRecordOn([In] short bStart, [In] int ServerTime, [In] int TimeZone);
        [DispId(0x18), MethodImpl(MethodImplOptions.InternalCall)]
        void ReceiveServerInfo([In, MarshalAs(UnmanagedType.Interface)] STWLServerInfo pSTWLServerInfo);
    }
}
