/*
 * Declares the handler signature for right-button presses: a sender plus the wParam/lParam
 * argument object.
 */
using System.Windows.Forms;

namespace AxPeldeRel {
    public delegate void _ISTWViewerEvents_RButtonDownEventHandler(object sender, _ISTWViewerEvents_RButtonDownEvent e);
}
