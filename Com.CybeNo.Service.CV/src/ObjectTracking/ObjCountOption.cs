/*
 * Direction choices for counting, passed to native code as 0, 1 or 2.
 */
namespace Com.CybeNo.Service.CV.ObjectTracking
{
	public enum ObjCountOption
	{
		BothWays = 2,
		Region2ToRegion1 = 1,
		Region1ToRegion2 = 0
	}
}
