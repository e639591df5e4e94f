/*
 * Wraps one bstrText string for text handlers; the constructor stores it exactly as passed.
 */
using System.Windows.Forms;

namespace AxPeldeRel {
    public class _ISTWViewerEvents_ReceiveTextEvent {

        public string bstrText;

        public _ISTWViewerEvents_ReceiveTextEvent(string bstrText) {
            this.bstrText = bstrText;
        }
    }
}
