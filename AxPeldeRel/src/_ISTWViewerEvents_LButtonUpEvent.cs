/*
 * Bundles the wParam and lParam integers for a left-button release, each stored exactly as passed
 * in.
 */
using System.Windows.Forms;

namespace AxPeldeRel {
    public class _ISTWViewerEvents_LButtonUpEvent {

        public int wParam;

        public int lParam;

        public _ISTWViewerEvents_LButtonUpEvent(int wParam, int lParam) {
            this.wParam = wParam;
            this.lParam = lParam;
        }
    }
}
