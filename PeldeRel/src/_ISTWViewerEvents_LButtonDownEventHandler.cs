/*
 * Handler matching LButtonDown (DispId 7), taking the two raw int values.
 */
namespace PeldeRel
{
    using System.Runtime.InteropServices;

    [ComVisible(false)]
    public delegate void _ISTWViewerEvents_LButtonDownEventHandler([In] int wParam, [In] int lParam);
}
