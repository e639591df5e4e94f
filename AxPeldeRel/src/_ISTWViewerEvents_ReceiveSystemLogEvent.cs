/*
 * Wraps one bstrLog string for system-log handlers; the constructor stores it without checks.
 */
using System.Windows.Forms;

namespace AxPeldeRel {
    public class _ISTWViewerEvents_ReceiveSystemLogEvent {

        public string bstrLog;

        public _ISTWViewerEvents_ReceiveSystemLogEvent(string bstrLog) {
            this.bstrLog = bstrLog;
        }
    }
}
