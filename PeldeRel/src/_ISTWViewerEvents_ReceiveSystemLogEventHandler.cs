/*
 * Handler matching ReceiveSystemLog (DispId 22), receiving the log as a BSTR string.
 */
namespace PeldeRel
{
    using System.Runtime.InteropServices;

    [ComVisible(false)]
    public delegate void _ISTWViewerEvents_ReceiveSystemLogEventHandler([In, MarshalAs(UnmanagedType.BStr)] string bstrLog);
}
