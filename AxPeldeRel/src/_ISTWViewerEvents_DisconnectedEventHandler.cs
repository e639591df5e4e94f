/*
 * Defines the callback shape for disconnect notifications: a sender object plus the err wrapper.
 */
using System.Windows.Forms;

namespace AxPeldeRel {
    public delegate void _ISTWViewerEvents_DisconnectedEventHandler(object sender, _ISTWViewerEvents_DisconnectedEvent e);
}
