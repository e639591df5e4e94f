/*
 * Groups nRelay and bStart as shorts with serverTime and timeZone as ints into one argument
 * object; the constructor copies each parameter into its same-named field without range or sign
 * checks.
 */
using System.Windows.Forms;

namespace AxPeldeRel {
    public class _ISTWViewerEvents_ReceiveRelayOnEvent {

        public short nRelay;

        public short bStart;

        public int serverTime;

        public int timeZone;

        public _ISTWViewerEvents_ReceiveRelayOnEvent(short nRelay, short bStart, int serverTime, int timeZone) {
            this.nRelay = nRelay;
            this.bStart = bStart;
            this.serverTime = serverTime;
            this.timeZone = timeZone;
        }
    }
}
