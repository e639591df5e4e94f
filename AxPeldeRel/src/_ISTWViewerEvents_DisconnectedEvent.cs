using System.Windows.Forms;

namespace AxPeldeRel {
    /// <summary>
    /// Carries the error code the control reports when the connection to the recorder drops.
    /// </summary>
    public class _ISTWViewerEvents_DisconnectedEvent {

        public short err;

        public _ISTWViewerEvents_DisconnectedEvent(short err) {
            this.err = err;
        }
    }
}
