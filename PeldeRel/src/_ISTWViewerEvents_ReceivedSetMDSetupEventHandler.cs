/*
 * Handler type matching ReceivedSetMDSetup (DispId 5); it takes no arguments.
 */
namespace PeldeRel
{
    using System.Runtime.InteropServices;

    [ComVisible(false)]
    public delegate void _ISTWViewerEvents_ReceivedSetMDSetupEventHandler();
}
