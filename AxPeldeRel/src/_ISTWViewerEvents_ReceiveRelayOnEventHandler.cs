/*
 * Declares the handler signature that receives a sender and the four-field RelayOn argument
 * object.
 */
using System.Windows.Forms;

namespace AxPeldeRel {
    public delegate void _ISTWViewerEvents_ReceiveRelayOnEventHandler(object sender, _ISTWViewerEvents_ReceiveRelayOnEvent e);
}
