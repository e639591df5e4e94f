/*
 * Declares the handler signature that receives a sender and the four-field VLoss argument object.
 */
using System.Windows.Forms;

namespace AxPeldeRel {
    public delegate void _ISTWViewerEvents_ReceiveVLossEventHandler(object sender, _ISTWViewerEvents_ReceiveVLossEvent e);
}
