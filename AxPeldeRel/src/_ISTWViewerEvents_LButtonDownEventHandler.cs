/*
 * Declares the handler signature for left-button presses: a sender plus the wParam/lParam argument
 * object.
 */
using System.Windows.Forms;

namespace AxPeldeRel {
    public delegate void _ISTWViewerEvents_LButtonDownEventHandler(object sender, _ISTWViewerEvents_LButtonDownEvent e);
}
