/*
 * Five resolution choices numbered 0 to 4, with imFULL as 0, the default value.
 */
using std;

namespace Com.CybeNo.Service.VendorSDK
{
	public enum ArecontSDK_Resolution
	{
		imNONE = 4,
		imZOOM = 3,
		imQUARTER = 2,
		imHALF = 1,
		imFULL = 0
	}
}
