/*
 * Declares the handler signature that receives a sender and the three-field RecordOn argument
 * object.
 */
using System.Windows.Forms;

namespace AxPeldeRel {
    public delegate void _ISTWViewerEvents_ReceiveRecordOnEventHandler(object sender, _ISTWViewerEvents_ReceiveRecordOnEvent e);
}
