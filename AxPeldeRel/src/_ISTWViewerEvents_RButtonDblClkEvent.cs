/*
 * Bundles the wParam and lParam integers for a right-button double-click; the constructor stores
 * both exactly as given.
 */
using System.Windows.Forms;

namespace AxPeldeRel {
    public class _ISTWViewerEvents_RButtonDblClkEvent {

        public int wParam;

        public int lParam;

        public _ISTWViewerEvents_RButtonDblClkEvent(int wParam, int lParam) {
            this.wParam = wParam;
            this.lParam = lParam;
        }
    }
}
