/*
 * Bundles the wParam and lParam integers for a left-button press; the constructor stores both
 * exactly as given.
 */
using System.Windows.Forms;

namespace AxPeldeRel {
    public class _ISTWViewerEvents_LButtonDownEvent {

        public int wParam;

        public int lParam;

        public _ISTWViewerEvents_LButtonDownEvent(int wParam, int lParam) {
            this.wParam = wParam;
            this.lParam = lParam;
        }
    }
}
