/*
 * Declares the handler signature for left-button releases: a sender plus the wParam/lParam
 * argument object.
 */
using System.Windows.Forms;

namespace AxPeldeRel {
    public delegate void _ISTWViewerEvents_LButtonUpEventHandler(object sender, _ISTWViewerEvents_LButtonUpEvent e);
}
