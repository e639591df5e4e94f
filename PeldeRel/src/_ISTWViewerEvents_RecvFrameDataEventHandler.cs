/*
 * Handler matching RecvFrameData (DispId 17), taking a channel and a FrameHeader interface
 * pointer.
 */
namespace PeldeRel
{
    using System.Runtime.InteropServices;

    [ComVisible(false)]
    public delegate void _ISTWViewerEvents_RecvFrameDataEventHandler([In] short chan, [In, MarshalAs(UnmanagedType.Interface)] FrameHeader pFrame);
}
