/*
 * Carries a single STWLServerInfo value, aliased from PeldeRel.STWLServerInfo, to handlers; the
 * constructor stores whatever it is given without checks.
 */
using System.Windows.Forms;

namespace AxPeldeRel {
    using STWLServerInfo = PeldeRel.STWLServerInfo;

    public class _ISTWViewerEvents_ReceiveServerInfoEvent {

        public STWLServerInfo pSTWLServerInfo;

        public _ISTWViewerEvents_ReceiveServerInfoEvent(STWLServerInfo pSTWLServerInfo) {
            this.pSTWLServerInfo = pSTWLServerInfo;
        }
    }
}
