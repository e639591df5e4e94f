/*
 * Declares the handler signature for right double-clicks: a sender plus the wParam/lParam argument
 * object.
 */
using System.Windows.Forms;

namespace AxPeldeRel {
    public delegate void _ISTWViewerEvents_RButtonDblClkEventHandler(object sender, _ISTWViewerEvents_RButtonDblClkEvent e);
}
