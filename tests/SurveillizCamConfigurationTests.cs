/*
 * Checks Clone, SetDefault and IsIdentical on two SurveillizCam configuration classes. A change to
 * any field, or to one element of an array, must make a clone compare unequal and must leave the
 * original untouched.
 */
using Com.CybeNo.App.Module.SurveillizCam;
using Xunit;

namespace GalraTix.Tests
{
	public class SurveillizCamConfigurationTests
	{
		[Fact]
		public void HttpServerConfigurationCloneDefaultCompare ()
		{
			HttpServerConfiguration c = new HttpServerConfiguration {Port = 8080};
			HttpServerConfiguration clone = (HttpServerConfiguration) c.Clone ();
			Assert.True (clone.IsIdentical (c));
			clone.SetDefault ();
			// SetDefault sets the port back to 80, so the clone no longer matches the 8080
			// original.
			Assert.Equal (80, clone.Port);
			Assert.False (clone.IsIdentical (c));
		}

		[Fact]
		public void BroadcastConfigurationCloneIsIndependentAndComparesEveryField ()
		{
			WMBroadcastConfiguration c = new WMBroadcastConfiguration ();
			Assert.True (c.IsIdentical ((WMBroadcastConfiguration) c.Clone ()));

			c.SetDefault ();
			// Defaults give 64 broadcast states, all true.
			Assert.Equal (64, c.BroadcastStateColl.Length);
			Assert.All (c.BroadcastStateColl, Assert.True);

			WMBroadcastConfiguration clone = (WMBroadcastConfiguration) c.Clone ();
			Assert.True (clone.IsIdentical (c));
			clone.BroadcastStateColl[5] = false;
			// The clone owns its own array; changing one entry leaves the original as it was.
			Assert.True (c.BroadcastStateColl[5]);
			Assert.False (clone.IsIdentical (c));

			Assert.False (new WMBroadcastConfiguration ().IsIdentical (c));
			clone = (WMBroadcastConfiguration) c.Clone ();
			// A shorter array (63 against 64) must compare unequal.
			clone.BroadcastStateColl = new bool[63];
			Assert.False (clone.IsIdentical (c));
			clone = (WMBroadcastConfiguration) c.Clone ();
			clone.nMaxClientCount = 11;
			Assert.False (clone.IsIdentical (c));
		}
	}
}
