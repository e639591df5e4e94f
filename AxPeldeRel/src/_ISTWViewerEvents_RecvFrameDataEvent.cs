/*
 * Pairs a short chan value with a FrameHeader, aliased from PeldeRel.FrameHeader, so that one
 * argument object carries both to frame-data handlers; the constructor stores each without checks.
 */
using System.Windows.Forms;

namespace AxPeldeRel {
    using FrameHeader = PeldeRel.FrameHeader;

    public class _ISTWViewerEvents_RecvFrameDataEvent {

        public short chan;

        public FrameHeader pFrame;

        public _ISTWViewerEvents_RecvFrameDataEvent(short chan, FrameHeader pFrame) {
            this.chan = chan;
            this.pFrame = pFrame;
        }
    }
}
