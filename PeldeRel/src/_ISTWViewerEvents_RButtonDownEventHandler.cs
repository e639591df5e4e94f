/*
 * Handler matching RButtonDown (DispId 11), taking the two raw int values.
 */
namespace PeldeRel
{
    using System.Runtime.InteropServices;

    [ComVisible(false)]
    public delegate void _ISTWViewerEvents_RButtonDownEventHandler([In] int wParam, [In] int lParam);
}
