/*
 * Handler matching LButtonUp (DispId 8), taking the two raw int values.
 */
namespace PeldeRel
{
    using System.Runtime.InteropServices;

    [ComVisible(false)]
    public delegate void _ISTWViewerEvents_LButtonUpEventHandler([In] int wParam, [In] int lParam);
}
