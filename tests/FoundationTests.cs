using Com.CybeNo.Foundation;
using SDK.Data;
using Xunit;

namespace GalraTix.Tests
{
	public class FoundationTests
	{
		[Theory]
		[InlineData (0, 50, 200, 60, true)]      // crosses the rectangle
		[InlineData (20, 20, 40, 30, true)]      // lies inside
		[InlineData (0, 0, 200, 5, false)]       // passes above
		[InlineData (0, 0, 5, 200, false)]       // passes to the left
		[InlineData (0, 200, 200, 0, true)]      // crosses diagonally without an end inside
		[InlineData (0, 10, 10, 10, true)]       // ends on the left edge
		[InlineData (100, 0, 100, 200, true)]    // runs along the right edge
		[InlineData (0, 121, 0, 121, false)]     // a point outside
		public void SegmentTouchesRectangle (int x0, int y0, int x1, int y1, bool touches)
		{
			Assert.Equal (touches, Utils.TestLineOnRect (new sdkLINE (x0, y0, x1, y1), 10, 10, 100, 120));
		}
	}
}
