/*
 * Checks the value comparisons of the computer vision interop structs and the lifetimes of the
 * native wrappers. IsEqualTo must compare every field, nested structs included, while track
 * parameters compare only the first nObjDimCnt dimension entries. ObjectCount, RegionIndexing and
 * ArecontSDK must tolerate use without a session and repeated Dispose.
 */
using System.Drawing;
using Com.CybeNo.Service.CV;
using Com.CybeNo.Service.CV.ObjectTracking;
using Com.CybeNo.Service.VendorSDK;
using Xunit;

namespace GalraTix.Tests
{
	public class NativeWrapperTests
	{
		[Fact]
		public void StructsCompareEveryField ()
		{
			cvRECT r1 = new cvRECT {left = 1, top = 2, width = 3, height = 4}, r2 = r1;
			// r2 = r1 copies the struct, so changing r2 later leaves r1 as it was.
			Assert.True (r1.IsEqualTo (ref r2));
			r2.height = 5;
			Assert.False (r1.IsEqualTo (ref r2));

			RegionDescription d1 = new RegionDescription {id = 1, area = 2.5, rect = r1}, d2 = d1;
			Assert.True (d1.IsEqualTo (ref d2));
			d2.ptSeed.y = 1;
			Assert.False (d1.IsEqualTo (ref d2));
			d2 = d1;
			d2.locationInfo.y.stddev = 0.1;
			Assert.False (d1.IsEqualTo (ref d2));

			Stats nan = new Stats {mean = double.NaN};
			// NaN never equals itself, so a struct holding NaN is unequal even to itself.
			Assert.False (nan.IsEqualTo (ref nan));
		}

		[Fact]
		public void TrackParametersCompareOnlyCountedDimensions ()
		{
			ObjectTrackParameters p1 = new ObjectTrackParameters {vdoWidth = 640, nObjDimCnt = 2, ObjDimensionColl = new cvVIDEO_DIM[32]};
			p1.ObjDimensionColl[0].width = 10;
			ObjectTrackParameters p2 = p1;
			p2.ObjDimensionColl = (cvVIDEO_DIM[]) p1.ObjDimensionColl.Clone ();
			p2.ObjDimensionColl[2].width = 99;
			// With nObjDimCnt 2 only entries 0 and 1 are compared, so the difference at index 2 is
			// ignored.
			Assert.True (p1.IsEqualTo (ref p2));

			p2.ObjDimensionColl[1].height = 7;
			Assert.False (p1.IsEqualTo (ref p2));
			p2.ObjDimensionColl[1].height = 0;
			p2.nObjDimCnt = 3;
			Assert.False (p1.IsEqualTo (ref p2));
			p2.nObjDimCnt = 2;
			p2.ObjDimDeviation = 0.5;
			Assert.False (p1.IsEqualTo (ref p2));
		}

		[Fact]
		public void ObjectCountWithoutAndWithSession ()
		{
			ObjectCount count = new ObjectCount ();
			Assert.False (count.IsCounting);
			// Without a counting session, CountNext does nothing and both counts stay 0.
			count.CountNext (System.IntPtr.Zero, ObjCountOption.BothWays);
			Assert.Equal (0, count.GetCount_From1To2 ());
			Assert.Equal (0, count.GetCount_From2To1 ());

			count.NewCounting (new[] {new RectangleF (0, 0, 10.7f, 10)}, new[] {new RectangleF (20, 0, 10, 10), new RectangleF (40, 0, 5, 5)});
			Assert.True (count.IsCounting);
			Assert.Equal (0, count.GetCount_From1To2 ());
			// Empty region arrays still start a session.
			count.NewCounting (new RectangleF[0], new RectangleF[0]);
			Assert.True (count.IsCounting);

			count.Dispose ();
			Assert.False (count.IsCounting);
			// A second Dispose must not throw.
			count.Dispose ();

			// A null first array throws, and no session is left open.
			Assert.Throws<System.NullReferenceException> (() => count.NewCounting (null, new RectangleF[0]));
			Assert.False (count.IsCounting);
		}

		[Fact]
		public void RegionIndexingAndArecontRelease ()
		{
			RegionIndexing indexing = new RegionIndexing ();
			indexing.Dispose ();
			indexing.Dispose ();
			new ArecontSDK ().Dispose ();
		}
	}
}
