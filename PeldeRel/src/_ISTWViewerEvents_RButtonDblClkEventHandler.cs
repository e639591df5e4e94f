/*
 * Handler matching RButtonDblClk (DispId 13), taking the two raw int values.
 */
namespace PeldeRel
{
    using System.Runtime.InteropServices;

    [ComVisible(false)]
    public delegate void _ISTWViewerEvents_RButtonDblClkEventHandler([In] int wParam, [In] int lParam);
}
