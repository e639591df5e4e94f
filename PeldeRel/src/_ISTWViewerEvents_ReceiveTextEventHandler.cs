/*
 * Handler matching ReceiveText (DispId 20), receiving the text as a BSTR string.
 */
namespace PeldeRel
{
    using System.Runtime.InteropServices;

    [ComVisible(false)]
    public delegate void _ISTWViewerEvents_ReceiveTextEventHandler([In, MarshalAs(UnmanagedType.BStr)] string bstrText);
}
