/*
 * Declares the handler signature that receives a sender and the system-log string wrapper.
 */
using System.Windows.Forms;

namespace AxPeldeRel {
    public delegate void _ISTWViewerEvents_ReceiveSystemLogEventHandler(object sender, _ISTWViewerEvents_ReceiveSystemLogEvent e);
}
