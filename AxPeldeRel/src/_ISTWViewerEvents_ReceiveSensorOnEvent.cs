/*
 * Groups ch and bStart as shorts with serverTime and timeZone as ints into one argument object;
 * the constructor copies each parameter into its same-named field with no range checks.
 */
using System.Windows.Forms;

namespace AxPeldeRel {
    public class _ISTWViewerEvents_ReceiveSensorOnEvent {

        public short ch;

        public short bStart;

        public int serverTime;

        public int timeZone;

        public _ISTWViewerEvents_ReceiveSensorOnEvent(short ch, short bStart, int serverTime, int timeZone) {
            this.ch = ch;
            this.bStart = bStart;
            this.serverTime = serverTime;
            this.timeZone = timeZone;
        }
    }
}
