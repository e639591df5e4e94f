/*
 * Declares the handler signature that receives a sender and the server-info argument object.
 */
using System.Windows.Forms;

namespace AxPeldeRel {
    public delegate void _ISTWViewerEvents_ReceiveServerInfoEventHandler(object sender, _ISTWViewerEvents_ReceiveServerInfoEvent e);
}
