/*
 * Handler matching MouseMove (DispId 10), taking the two raw int values.
 */
namespace PeldeRel
{
    using System.Runtime.InteropServices;

    [ComVisible(false)]
    public delegate void _ISTWViewerEvents_MouseMoveEventHandler([In] int wParam, [In] int lParam);
}
