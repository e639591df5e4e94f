/*
 * Names two codec choices: Jpeg is 0, the default value, and H264 is 1.
 */
using std;

namespace Com.CybeNo.Service.VendorSDK
{
	public enum ArecontSDK_CodecIndex
	{
		H264 = 1,
		Jpeg = 0
	}
}
