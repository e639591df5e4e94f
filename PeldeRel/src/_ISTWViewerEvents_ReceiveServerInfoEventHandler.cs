/*
 * Handler matching ReceiveServerInfo (DispId 24), receiving STWLServerInfo as a COM interface
 * pointer.
 */
namespace PeldeRel
{
    using System.Runtime.InteropServices;

    [ComVisible(false)]
    public delegate void _ISTWViewerEvents_ReceiveServerInfoEventHandler([In, MarshalAs(UnmanagedType.Interface)] STWLServerInfo pSTWLServerInfo);
}
