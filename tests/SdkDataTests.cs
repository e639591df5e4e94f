/*
 * Checks the SDK data types: scaling and exact comparison of geometry, deep duplication of media
 * packages, conversion between millisecond stream times and UTC through a reference point, and the
 * merging and comparing of events of interest.
 */
using System;
using System.Collections.Generic;
using SDK.Data;
using Xunit;

namespace GalraTix.Tests
{
	public class SdkDataTests
	{
		[Fact]
		public void GeometryScalesTruncatingAndComparesExactly ()
		{
			// Scaling truncates toward zero: 3 × 0.5 = 1.5 gives 1, and -1.5 gives -1.
			sdkPOINT p = new sdkPOINT (3, -3).ScaleTo (0.5, 0.5);
			sdkPOINT expected = new sdkPOINT (1, -1);
			Assert.True (p.IsEqualTo (ref expected));

			// 3 × 1.5 = 4.5 truncates to 4, while 1 × 1.5 = 1.5 truncates to 1.
			sdkRECTANGLE2 r = new sdkRECTANGLE2 (1, 1, 3, 3).ScaleTo (1.5, 1.5);
			sdkRECTANGLE2 r2 = new sdkRECTANGLE2 (1, 1, 4, 4);
			Assert.True (r.IsEqualTo (ref r2));

			sdkLINE_f l = new sdkLINE_f (1, 2, 3, 4).ScaleTo (0.5, 2).ScaleTo (2, 0.5);
			sdkLINE_f l2 = new sdkLINE_f (1, 2, 3, 4);
			// Scaling by 0.5 then by 2 restores the exact values, and the comparison has no
			// tolerance, so adding 1e-9 makes it unequal.
			Assert.True (l.IsEqualTo (ref l2));
			l2.y1 += 1e-9;
			Assert.False (l.IsEqualTo (ref l2));
		}

		[Fact]
		public void StreamPackageDuplicateIsDeepAndKeepsEffectiveBytes ()
		{
			sdkMediaPackage m = new sdkMediaPackage {byData = new byte[] {1, 2, 3, 4}, cbEffectiveData = 3, bKey = true, msPresentTime = 40};
			sdkStreamPackage s = new sdkStreamPackage {StreamID = 2, Type = sdkMEDIATYPE.MEDIATYPE_AUDIO, PackageCollection = new List<sdkMediaPackage> {m}};

			// Only the first cbEffectiveData bytes, 3 of 4, are copied into a new array, so
			// writing to m.byData afterwards leaves the copy unchanged.
			sdkStreamPackage d = s.Duplicate ();
			m.byData[0] = 9;

			Assert.Equal (2, d.StreamID);
			Assert.Equal (sdkMEDIATYPE.MEDIATYPE_AUDIO, d.Type);
			Assert.NotSame (m, d.PackageCollection[0]);
			Assert.Equal (new byte[] {1, 2, 3}, d.PackageCollection[0].byData);
			Assert.True (d.PackageCollection[0].bKey);
			Assert.Equal (40, d.PackageCollection[0].msPresentTime);
			// A package without data duplicates to one whose data is null.
			Assert.Null (new sdkMediaPackage ().Duplicate ().byData);
		}

		[Fact]
		public void DateTimeReferenceMapsBothWays ()
		{
			DateTime noon = new DateTime (2020, 1, 1, 12, 0, 0, DateTimeKind.Utc);
			sdkDateTimeReference r = new sdkDateTimeReference {IsRefEffective = true, Time_in_Millisecond = 1000, Time_in_UtcDateTimeStruct = noon};

			// 3500 ms is 2500 ms after the reference at 1000 ms, so it maps to noon plus 2.5 s,
			// and back again.
			Assert.Equal (noon.AddMilliseconds (2500), r.UtcDateTimeOf (3500));
			Assert.Equal (3500, r.TimeInMillisecondOf (noon.AddMilliseconds (2500)));

			r.IsRefEffective = false;
			// Without an effective reference, times map to 0 ms and to about the current time.
			Assert.Equal (0.0, r.TimeInMillisecondOf (noon));
			Assert.True ((DateTime.UtcNow - r.UtcDateTimeOf (3500)).Duration () < TimeSpan.FromMinutes (1));
		}

		[Fact]
		public void DateTimeReferenceOutOfRangeFallsBackToNow ()
		{
			sdkDateTimeReference r = new sdkDateTimeReference {IsRefEffective = true, Time_in_Millisecond = 0, Time_in_UtcDateTimeStruct = DateTime.MaxValue};
			// DateTime.MaxValue plus 1e9 ms is out of range, so the result falls back to the
			// current UTC time.
			Assert.True ((DateTime.UtcNow - r.UtcDateTimeOf (1e9)).Duration () < TimeSpan.FromMinutes (1));
		}

		[Fact]
		public void EventOfInterestUnionDuplicateAndIdentity ()
		{
			Guid uid = Guid.NewGuid ();
			sdkEventOfInterest a = new sdkEventOfInterest (uid, true, new List<sdkTagsOfInterest> {new sdkTagsOfInterest ("A", "a", false)});
			sdkEventOfInterest b = new sdkEventOfInterest (uid, false, new List<sdkTagsOfInterest> {new sdkTagsOfInterest ("A", "a", false), new sdkTagsOfInterest ("B", "b", true)});

			sdkEventOfInterest copy = a.Dulpicate ();
			Assert.True (copy.IsIdentical (a));
			Assert.NotSame (a.lsTagOfInterest[0], copy.lsTagOfInterest[0]);

			// A different event UID makes Union return false.
			Assert.False (a.Union (new sdkEventOfInterest (Guid.NewGuid (), true, null)));
			Assert.True (a.Union (b));
			// Union turns tag filtering off because b does not filter, and adds tag B while A
			// stays once.
			Assert.False (a.IsTagOfInterestEffective);
			Assert.Equal (new[] {"A", "B"}, a.lsTagOfInterest.ConvertAll (t => t.Tag));
			Assert.False (copy.IsIdentical (a));

			// Two events without tag lists compare as not identical, even where one is a copy.
			Assert.False (new sdkEventOfInterest (uid, true, null).IsIdentical (new sdkEventOfInterest (uid, true, null).Dulpicate ()));
		}
	}
}
