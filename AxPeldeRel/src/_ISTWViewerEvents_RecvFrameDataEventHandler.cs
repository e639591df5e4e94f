/*
 * Declares the handler signature that receives a sender and the chan-plus-FrameHeader argument
 * object.
 */
using System.Windows.Forms;

namespace AxPeldeRel {
    public delegate void _ISTWViewerEvents_RecvFrameDataEventHandler(object sender, _ISTWViewerEvents_RecvFrameDataEvent e);
}
