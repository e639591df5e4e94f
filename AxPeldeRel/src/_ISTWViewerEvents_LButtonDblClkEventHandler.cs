/*
 * Declares the handler signature for left double-clicks: a sender plus the wParam/lParam argument
 * object.
 */
using System.Windows.Forms;

namespace AxPeldeRel {
    public delegate void _ISTWViewerEvents_LButtonDblClkEventHandler(object sender, _ISTWViewerEvents_LButtonDblClkEvent e);
}
