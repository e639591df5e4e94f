/*
 * Declares the packed data structures that cross between managed code and native computer-vision
 * code: rectangles, points, colours, blob and statistics records, region and tracked-object
 * descriptions, and the object-tracking parameter block. Every struct uses sequential layout with
 * Pack=1, so fields sit back to back with no alignment padding, and each offers an IsEqualTo that
 * compares every data field. Composite structs delegate to the IsEqualTo of their nested structs.
 * ObjectTrackParameters can also have its defaults written by a native routine through a raw
 * pointer.
 */
using Com.CybeNo.Service.CV.ObjectTracking;
using System;
using System.Drawing;
using System.Runtime.InteropServices;

namespace Com.CybeNo.Service.CV
{
	[Serializable]
	[StructLayout(LayoutKind.Sequential, Pack=1)]
	public struct cvRECT
	{
		public int left;

		public int top;

		public int width;

		public int height;

		/// <summary>
		/// Fields are checked left, top, width and then height, and height is compared only when
		/// the first three already match.
		/// </summary>
		[return: MarshalAs(UnmanagedType.U1)]
		public bool IsEqualTo(ref cvRECT rhs)
		{
			bool result;
			if (this.left == rhs.left && this.top == rhs.top && this.width == rhs.width)
			{
				result = (this.height == rhs.height);
			}
			else
			{
				result = false;
			}
			return result;
		}
	}

	[Serializable]
	[StructLayout(LayoutKind.Sequential, Pack=1)]
	public struct cvVIDEO_DIM
	{
		public int width;

		public int height;

		[return: MarshalAs(UnmanagedType.U1)]
		public bool IsEqualTo(ref cvVIDEO_DIM rhs)
		{
			return this.width == rhs.width && this.height == rhs.height;
		}
	}

	[Serializable]
	[StructLayout(LayoutKind.Sequential, Pack=1)]
	public struct cvPOINT
	{
		public int x;

		public int y;

		[return: MarshalAs(UnmanagedType.U1)]
		public bool IsEqualTo(ref cvPOINT rhs)
		{
			return this.x == rhs.x && this.y == rhs.y;
		}
	}

	[Serializable]
	[StructLayout(LayoutKind.Sequential, Pack=1)]
	public struct Bgra32Color
	{
		public byte b;

		public byte g;

		public byte r;

		public byte alpha;

		[return: MarshalAs(UnmanagedType.U1)]
		public bool IsEqualTo(ref Bgra32Color rhs)
		{
			return this.b == rhs.b && this.g == rhs.g && this.r == rhs.r && this.alpha == rhs.alpha;
		}
	}

	/// <summary>
	/// With Pack=1 the first double starts right after the 4-byte int, at offset 4 rather than 8,
	/// so the struct occupies 4 + 4×8 = 36 bytes.
	/// </summary>
	[Serializable]
	[StructLayout(LayoutKind.Sequential, Pack=1)]
	public struct Blob
	{
		public int bXAxis;

		public double a;

		public double b;

		public double x;

		public double y;

		/// <summary>
		/// Doubles are compared with ==, so a NaN in any field makes the result false, even when a
		/// value is compared with itself.
		/// </summary>
		[return: MarshalAs(UnmanagedType.U1)]
		public bool IsEqualTo(ref Blob rhs)
		{
			return this.bXAxis == rhs.bXAxis && this.a == rhs.a && this.b == rhs.b && this.x == rhs.x && this.y == rhs.y;
		}
	}

	/// <summary>
	/// Packed like Blob: one int followed by three doubles gives 4 + 3×8 = 28 bytes.
	/// </summary>
	[Serializable]
	[StructLayout(LayoutKind.Sequential, Pack=1)]
	public struct Stats
	{
		public int n;

		public double mean;

		public double stddev;

		public double beta;

		[return: MarshalAs(UnmanagedType.U1)]
		public bool IsEqualTo(ref Stats rhs)
		{
			return this.n == rhs.n && this.mean == rhs.mean && this.stddev == rhs.stddev && this.beta == rhs.beta;
		}
	}

	[Serializable]
	[StructLayout(LayoutKind.Sequential, Pack=1)]
	public struct LocationStats
	{
		public Stats x;

		public Stats y;

		/// <summary>
		/// Two Stats values; both must match, each through its own field-by-field IsEqualTo.
		/// </summary>
		[return: MarshalAs(UnmanagedType.U1)]
		public bool IsEqualTo(ref LocationStats rhs)
		{
			return this.x.IsEqualTo(ref rhs.x) && this.y.IsEqualTo(ref rhs.y);
		}
	}

	[Serializable]
	[StructLayout(LayoutKind.Sequential, Pack=1)]
	public struct RegionDescription
	{
		public int id;

		public double area;

		public cvRECT rect;

		public cvPOINT ptSeed;

		public Stats stats;

		public Blob blob;

		public LocationStats locationInfo;

		[return: MarshalAs(UnmanagedType.U1)]
		public bool IsEqualTo(ref RegionDescription rhs)
		{
			// Every field, including each nested struct, must match for a true result. ptSeed is
			// checked last, but the order does not change the outcome because all terms are
			// combined with &&.
			return this.id == rhs.id && this.area == rhs.area && this.rect.IsEqualTo(ref rhs.rect) && this.stats.IsEqualTo(ref rhs.stats) && this.blob.IsEqualTo(ref rhs.blob) && this.locationInfo.IsEqualTo(ref rhs.locationInfo) && this.ptSeed.IsEqualTo(ref rhs.ptSeed);
		}
	}

	[Serializable]
	[StructLayout(LayoutKind.Sequential, Pack=1)]
	public struct ObjInstance
	{
		public int id;

		public double area;

		public double msPresentTime;

		public double msDuration;

		public cvPOINT ptCenter;

		public cvRECT rect;

		public Stats velocity;

		public double msMotionlessDuration;

		public double moveDirection;

		public double beliefLevel;

		[return: MarshalAs(UnmanagedType.U1)]
		public bool IsEqualTo(ref ObjInstance rhs)
		{
			// Scalar fields are compared first and the nested point, rectangle and velocity
			// statistics after them; all ten fields must be equal.
			return this.id == rhs.id && this.area == rhs.area && this.msPresentTime == rhs.msPresentTime && this.msDuration == rhs.msDuration && this.msMotionlessDuration == rhs.msMotionlessDuration && this.moveDirection == rhs.moveDirection && this.beliefLevel == rhs.beliefLevel && this.ptCenter.IsEqualTo(ref rhs.ptCenter) && this.rect.IsEqualTo(ref rhs.rect) && this.velocity.IsEqualTo(ref rhs.velocity);
		}
	}

	[Serializable]
	[StructLayout(LayoutKind.Sequential, Pack=1)]
	public struct ObjectTrackParameters
	{
		public int vdoWidth;

		public int vdoHeight;

		public double msMinObjDuration;

		public int nObjMinDistanceMovedInPixel;

		public double MotionlessVelocityToleranceInPixel;

		public double msObjMinMotionlessTimeToleranceBeforeDie;

		public double msObjMaxMotionlessTimeToleranceBeforeDie;

		public int SpiBlockWidthInPixel;

		public int SpiBlockHeightInPixel;

		public double MinRegionWidthInPixel;

		public double MinRegionHeightInPixel;

		public double MinRegionAreaInPixel;

		public double LearnCoef_Movement;

		public double LearnCoef_PixStats;

		public double msLearnCoefTimeUnit;

		public double msMovementStatsUpdateInerval;

		public double msMinMovementEffectiveInterval;

		public double MaxLearnRate;

		public double msMinOcclusibleObjDuration;

		public double msMaxOccludingDuration;

		public double TreeLinkEntryBeliefThreshold;

		public double PreObjBeliefThreshold;

		public double ObjBeliefThreshold;

		public double ObjEntryBeliefThreshold;

		public int nObjDimCnt;

		public double ObjDimDeviation;

		/// <summary>
		/// ByValArray embeds exactly 32 cvVIDEO_DIM entries inline in the marshaled block.
		/// nObjDimCnt says how many leading entries are meaningful.
		/// </summary>
		[MarshalAs(UnmanagedType.ByValArray, SizeConst=32, ArraySubType=UnmanagedType.LPStruct)]
		public cvVIDEO_DIM[] ObjDimensionColl;

		[return: MarshalAs(UnmanagedType.U1)]
		public bool IsEqualTo(ref ObjectTrackParameters rhs)
		{
			// Counts are compared first, and only the first count entries of each array are
			// examined. For example, when both counts are 2, entries 0 and 1 are compared, while
			// entries 2 to 31 are ignored even if they differ. Both arrays must hold at least
			// count elements.
			int count = this.nObjDimCnt;
			if (count != rhs.nObjDimCnt)
			{
				return false;
			}
			// A count of zero or less skips the array entirely, so two blocks with no dimensions
			// can still be equal when their arrays differ.
			if (0 < count)
			{
				cvVIDEO_DIM[] otherDims = rhs.ObjDimensionColl;
				cvVIDEO_DIM[] ownDims = this.ObjDimensionColl;
				for (int i = 0; i < count; i++)
				{
					if (ownDims[i].width != otherDims[i].width || ownDims[i].height != otherDims[i].height)
					{
						return false;
					}
				}
			}
			// The remaining scalar fields are compared exactly with ==. nObjDimCnt is not repeated
			// here because it was already checked above.
			return this.vdoWidth == rhs.vdoWidth && this.vdoHeight == rhs.vdoHeight && this.msMinObjDuration == rhs.msMinObjDuration && this.nObjMinDistanceMovedInPixel == rhs.nObjMinDistanceMovedInPixel && this.MotionlessVelocityToleranceInPixel == rhs.MotionlessVelocityToleranceInPixel && this.msObjMinMotionlessTimeToleranceBeforeDie == rhs.msObjMinMotionlessTimeToleranceBeforeDie && this.msObjMaxMotionlessTimeToleranceBeforeDie == rhs.msObjMaxMotionlessTimeToleranceBeforeDie && this.SpiBlockWidthInPixel == rhs.SpiBlockWidthInPixel && this.SpiBlockHeightInPixel == rhs.SpiBlockHeightInPixel && this.MinRegionWidthInPixel == rhs.MinRegionWidthInPixel && this.MinRegionHeightInPixel == rhs.MinRegionHeightInPixel && this.MinRegionAreaInPixel == rhs.MinRegionAreaInPixel && this.LearnCoef_Movement == rhs.LearnCoef_Movement && this.LearnCoef_PixStats == rhs.LearnCoef_PixStats && this.msLearnCoefTimeUnit == rhs.msLearnCoefTimeUnit && this.msMovementStatsUpdateInerval == rhs.msMovementStatsUpdateInerval && this.msMinMovementEffectiveInterval == rhs.msMinMovementEffectiveInterval && this.MaxLearnRate == rhs.MaxLearnRate && this.msMinOcclusibleObjDuration == rhs.msMinOcclusibleObjDuration && this.msMaxOccludingDuration == rhs.msMaxOccludingDuration && this.TreeLinkEntryBeliefThreshold == rhs.TreeLinkEntryBeliefThreshold && this.PreObjBeliefThreshold == rhs.PreObjBeliefThreshold && this.ObjBeliefThreshold == rhs.ObjBeliefThreshold && this.ObjEntryBeliefThreshold == rhs.ObjEntryBeliefThreshold && this.ObjDimDeviation == rhs.ObjDimDeviation;
		}

		/// <summary>
		/// This method is static and does not read or change any ObjectTrackParameters value. It
		/// treats the IntPtr as a tagObjTrackParams* and passes the video size and that pointer to
		/// Module1.SetObjTrackParamsDefaultValues. The caller must supply writable memory large
		/// enough for that native structure and keeps ownership of it.
		/// </summary>
		public unsafe static void SetDefault(int vidWidth, int vidHeight, IntPtr pObjTrackParams)
		{
			tagObjTrackParams* pObjTrackParams_ = (tagObjTrackParams*)pObjTrackParams.ToPointer();
			Module1.SetObjTrackParamsDefaultValues(vidWidth, vidHeight, pObjTrackParams_);
		}
	}

	/// <summary>
	/// Has no state or behaviour beyond its empty parameterless constructor.
	/// </summary>
	public class CVMisc
	{
		public CVMisc()
		{
		}
	}
}
