/*
 * Declares the handler signature that receives a sender and the text string wrapper.
 */
using System.Windows.Forms;

namespace AxPeldeRel {
    public delegate void _ISTWViewerEvents_ReceiveTextEventHandler(object sender, _ISTWViewerEvents_ReceiveTextEvent e);
}
