/*
 * Groups nEventCh and bStart as shorts with serverTime and timeZone as ints into one argument
 * object; the constructor copies each parameter into its same-named field without range or sign
 * checks.
 */
using System.Windows.Forms;

namespace AxPeldeRel {
    public class _ISTWViewerEvents_ReceiveVLossEvent {

        public short nEventCh;

        public short bStart;

        public int serverTime;

        public int timeZone;

        public _ISTWViewerEvents_ReceiveVLossEvent(short nEventCh, short bStart, int serverTime, int timeZone) {
            this.nEventCh = nEventCh;
            this.bStart = bStart;
            this.serverTime = serverTime;
            this.timeZone = timeZone;
        }
    }
}
