/*
 * Handler matching LButtonDblClk (DispId 9), taking the two raw int values.
 */
namespace PeldeRel
{
    using System.Runtime.InteropServices;

    [ComVisible(false)]
    public delegate void _ISTWViewerEvents_LButtonDblClkEventHandler([In] int wParam, [In] int lParam);
}
