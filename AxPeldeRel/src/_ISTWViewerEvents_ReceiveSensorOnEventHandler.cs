/*
 * Declares the handler signature that receives a sender and the four-field SensorOn argument
 * object.
 */
using System.Windows.Forms;

namespace AxPeldeRel {
    public delegate void _ISTWViewerEvents_ReceiveSensorOnEventHandler(object sender, _ISTWViewerEvents_ReceiveSensorOnEvent e);
}
