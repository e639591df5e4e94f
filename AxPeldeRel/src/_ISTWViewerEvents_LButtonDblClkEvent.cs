/*
 * Bundles the wParam and lParam integers for a left-button double-click into one argument object,
 * stored as given.
 */
using System.Windows.Forms;

namespace AxPeldeRel {
    public class _ISTWViewerEvents_LButtonDblClkEvent {

        public int wParam;

        public int lParam;

        public _ISTWViewerEvents_LButtonDblClkEvent(int wParam, int lParam) {
            this.wParam = wParam;
            this.lParam = lParam;
        }
    }
}
