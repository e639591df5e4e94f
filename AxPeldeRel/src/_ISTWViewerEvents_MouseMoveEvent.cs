/*
 * Bundles the wParam and lParam integers for a mouse move; the constructor stores both values
 * unchanged.
 */
using System.Windows.Forms;

namespace AxPeldeRel {
    public class _ISTWViewerEvents_MouseMoveEvent {

        public int wParam;

        public int lParam;

        public _ISTWViewerEvents_MouseMoveEvent(int wParam, int lParam) {
            this.wParam = wParam;
            this.lParam = lParam;
        }
    }
}
