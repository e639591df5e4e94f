/*
 * Groups a short bStart with int serverTime and timeZone into one argument object; the constructor
 * copies each parameter into its same-named field with no validation.
 */
using System.Windows.Forms;

namespace AxPeldeRel {
    public class _ISTWViewerEvents_ReceiveRecordOnEvent {

        public short bStart;

        public int serverTime;

        public int timeZone;

        public _ISTWViewerEvents_ReceiveRecordOnEvent(short bStart, int serverTime, int timeZone) {
            this.bStart = bStart;
            this.serverTime = serverTime;
            this.timeZone = timeZone;
        }
    }
}
