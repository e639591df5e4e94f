/*
 * Declares the handler signature that receives a sender and the four-field MDOn argument object.
 */
using System.Windows.Forms;

namespace AxPeldeRel {
    public delegate void _ISTWViewerEvents_ReceiveMDOnEventHandler(object sender, _ISTWViewerEvents_ReceiveMDOnEvent e);
}
