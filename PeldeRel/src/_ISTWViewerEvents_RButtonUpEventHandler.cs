/*
 * Handler matching RButtonUp (DispId 12), taking the two raw int values.
 */
namespace PeldeRel
{
    using System.Runtime.InteropServices;

    [ComVisible(false)]
    public delegate void _ISTWViewerEvents_RButtonUpEventHandler([In] int wParam, [In] int lParam);
}
