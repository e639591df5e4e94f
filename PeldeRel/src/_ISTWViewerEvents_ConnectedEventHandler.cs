/*
 * Handler type matching Connected (DispId 3); ComVisible false keeps it hidden from COM.
 */
namespace PeldeRel
{
    using System.Runtime.InteropServices;

    [ComVisible(false)]
    public delegate void _ISTWViewerEvents_ConnectedEventHandler();
}
