/*
 * Handler matching Disconnected (DispId 2), taking the short err value as received.
 */
namespace PeldeRel
{
    using System.Runtime.InteropServices;

    [ComVisible(false)]
    public delegate void _ISTWViewerEvents_DisconnectedEventHandler([In] short err);
}
