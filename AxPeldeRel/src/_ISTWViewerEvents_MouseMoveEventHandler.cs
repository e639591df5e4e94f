/*
 * Declares the handler signature for mouse moves: a sender plus the wParam/lParam argument object.
 */
using System.Windows.Forms;

namespace AxPeldeRel {
    public delegate void _ISTWViewerEvents_MouseMoveEventHandler(object sender, _ISTWViewerEvents_MouseMoveEvent e);
}
