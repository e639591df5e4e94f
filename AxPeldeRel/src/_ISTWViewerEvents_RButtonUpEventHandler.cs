/*
 * Declares the handler signature for right-button releases: a sender plus the wParam/lParam
 * argument object.
 */
using System.Windows.Forms;

namespace AxPeldeRel {
    public delegate void _ISTWViewerEvents_RButtonUpEventHandler(object sender, _ISTWViewerEvents_RButtonUpEvent e);
}
