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
		/// Returns bool as a single byte for native callers. All four fields must match exactly.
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

	[Serializable]
	[StructLayout(LayoutKind.Sequential, Pack=1)]
	public struct Blob
	{
		public int bXAxis;

		public double a;

		public double b;

		public double x;

		public double y;

		[return: MarshalAs(UnmanagedType.U1)]
		public bool IsEqualTo(ref Blob rhs)
		{
			return this.bXAxis == rhs.bXAxis && this.a == rhs.a && this.b == rhs.b && this.x == rhs.x && this.y == rhs.y;
		}
	}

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
			// ptSeed takes part in the comparison as well, so two regions with the same area and
			// rect but different seeds are not equal.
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
		/// The array is marshaled inline as exactly 32 elements, so the managed array must hold 32
		/// entries when the struct is passed to native code.
		/// </summary>
		[MarshalAs(UnmanagedType.ByValArray, SizeConst=32, ArraySubType=UnmanagedType.LPStruct)]
		public cvVIDEO_DIM[] ObjDimensionColl;

		[return: MarshalAs(UnmanagedType.U1)]
		public bool IsEqualTo(ref ObjectTrackParameters rhs)
		{
			// The counts are compared first, and only the first nObjDimCnt entries of
			// ObjDimensionColl are compared. Slots past the count may differ without affecting the
			// result.
			int count = this.nObjDimCnt;
			if (count != rhs.nObjDimCnt)
			{
				return false;
			}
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
			// All doubles are compared with exact ==, so a NaN field never compares equal, not
			// even to itself.
			return this.vdoWidth == rhs.vdoWidth && this.vdoHeight == rhs.vdoHeight && this.msMinObjDuration == rhs.msMinObjDuration && this.nObjMinDistanceMovedInPixel == rhs.nObjMinDistanceMovedInPixel && this.MotionlessVelocityToleranceInPixel == rhs.MotionlessVelocityToleranceInPixel && this.msObjMinMotionlessTimeToleranceBeforeDie == rhs.msObjMinMotionlessTimeToleranceBeforeDie && this.msObjMaxMotionlessTimeToleranceBeforeDie == rhs.msObjMaxMotionlessTimeToleranceBeforeDie && this.SpiBlockWidthInPixel == rhs.SpiBlockWidthInPixel && this.SpiBlockHeightInPixel == rhs.SpiBlockHeightInPixel && this.MinRegionWidthInPixel == rhs.MinRegionWidthInPixel && this.MinRegionHeightInPixel == rhs.MinRegionHeightInPixel && this.MinRegionAreaInPixel == rhs.MinRegionAreaInPixel && this.LearnCoef_Movement == rhs.LearnCoef_Movement && this.LearnCoef_PixStats == rhs.LearnCoef_PixStats && this.msLearnCoefTimeUnit == rhs.msLearnCoefTimeUnit && this.msMovementStatsUpdateInerval == rhs.msMovementStatsUpdateInerval && this.msMinMovementEffectiveInterval == rhs.msMinMovementEffectiveInterval && this.MaxLearnRate == rhs.MaxLearnRate && this.msMinOcclusibleObjDuration == rhs.msMinOcclusibleObjDuration && this.msMaxOccludingDuration == rhs.msMaxOccludingDuration && this.TreeLinkEntryBeliefThreshold == rhs.TreeLinkEntryBeliefThreshold && this.PreObjBeliefThreshold == rhs.PreObjBeliefThreshold && this.ObjBeliefThreshold == rhs.ObjBeliefThreshold && this.ObjEntryBeliefThreshold == rhs.ObjEntryBeliefThreshold && this.ObjDimDeviation == rhs.ObjDimDeviation;
		}

		/// <summary>
		/// pObjTrackParams must point to writable memory laid out as the native parameter block.
		/// The caller keeps ownership of it.
		/// </summary>
		public unsafe static void SetDefault(int vidWidth, int vidHeight, IntPtr pObjTrackParams)
		{
			tagObjTrackParams* pObjTrackParams_ = (tagObjTrackParams*)pObjTrackParams.ToPointer();
			Module1.SetObjTrackParamsDefaultValues(vidWidth, vidHeight, pObjTrackParams_);
		}
	}

	public class CVMisc
	{
		public CVMisc()
		{
		}
	}
}

namespace Com.CybeNo.Service.CV.ObjectTracking
{
	public class ObjTrackModules
	{
		public ObjTrackModules()
		{
		}

		/// <summary>
		/// The returned handle must later be passed to CloseObjDetectSession.
		/// </summary>
		public unsafe static IntPtr InitializeObjDetectSession(int y8ImgWidth, int y8ImgHeight, int y8ImgPitch)
		{
			IntPtr result = new IntPtr(Module1.InitializeObjDetectSession(y8ImgWidth, y8ImgHeight, y8ImgPitch));
			return result;
		}

		public unsafe static void CloseObjDetectSession(IntPtr hSession)
		{
			Module1.CloseObjDetectSession(hSession.ToPointer());
		}

		public unsafe static int GetDetectedRegionCount(IntPtr hSession, int thrshMinWidth, int thrshMinHeigh, int thrshMinArea)
		{
			return Module1.GetDetectedRegionCount(hSession.ToPointer(), thrshMinWidth, thrshMinHeigh, thrshMinArea);
		}

		public unsafe static void CloseObjTrackSession(IntPtr hSession)
		{
			Module1.CloseObjTrackSession(hSession.ToPointer());
		}

		[return: MarshalAs(UnmanagedType.U1)]
		public unsafe static bool TrackNext(IntPtr hObjTrack, IntPtr hObjDetect, double msPresentTime)
		{
			// The native routine returns 0 on success, which is reported here as true.
			return Module1.TrackNext(hObjTrack.ToPointer(), hObjDetect.ToPointer(), msPresentTime) == 0;
		}

		public unsafe static int GetObjInstanceCount(IntPtr hSession)
		{
			return Module1.GetObjInstanceCount(hSession.ToPointer());
		}

		public unsafe static int GetDeadObjInstanceCount(IntPtr hSession)
		{
			return Module1.GetDeadObjInstanceCount(hSession.ToPointer());
		}

		public unsafe static int GetObjPathLength(IntPtr hSession, int objID)
		{
			return Module1.GetObjPathLength(hSession.ToPointer(), objID);
		}

		public unsafe static int GetNewObjInstanceCount(IntPtr hSession)
		{
			return Module1.GetNewObjInstanceCount(hSession.ToPointer());
		}

		public unsafe static int GetPreTrackObjInstanceCount(IntPtr hSession)
		{
			return Module1.GetPreTrackObjInstanceCount(hSession.ToPointer());
		}

		public unsafe static int GetAllPossibleObjInstanceCount(IntPtr hSession)
		{
			return Module1.GetAllPossibleObjInstanceCount(hSession.ToPointer());
		}
	}

	public class RegionIndexing : IDisposable
	{
		private unsafe void* m_p;

		public unsafe RegionIndexing()
		{
			// The 36-byte block must match the size of the native indexing object. If the native
			// constructor throws, the block is freed and the exception rethrown.
			BlobRegionIndexing_v81* ptr = (BlobRegionIndexing_v81*)Module1.malloc(36u);
			if (ptr != null)
			{
				try
				{
					Module1.BlobRegionIndexingConstructor(ptr);
				}
				catch
				{
					Module1.free(ptr);
					throw;
				}
			}
			// The object starts with no indexed regions, so teardown skips DeleteObjRegionArray
			// until regions exist.
			ptr->m_nIndexedRegionCount = 0;
			this.m_p = ptr;
		}

		~RegionIndexing()
		{
			this.Dispose(false);
		}

		private unsafe void Cleanup()
		{
			BlobRegionIndexing_v81* ptr = (BlobRegionIndexing_v81*)this.m_p;
			// Teardown order: release the region array, run the native destructor, then free the
			// block.
			uint nIndexedRegionCount = (uint)ptr->m_nIndexedRegionCount;
			if (nIndexedRegionCount != 0u)
			{
				Module1.DeleteObjRegionArray(nIndexedRegionCount);
			}
			BlobRegionIndexing_v81* ptr2 = ptr;
			Module1.BlobRegionIndexingDestructor(ptr);
			Module1.free(ptr2);
		}

		private unsafe void FinalCleanup()
		{
			BlobRegionIndexing_v81* ptr = (BlobRegionIndexing_v81*)this.m_p;
			uint nIndexedRegionCount = (uint)ptr->m_nIndexedRegionCount;
			if (nIndexedRegionCount != 0u)
			{
				Module1.DeleteObjRegionArray(nIndexedRegionCount);
			}
			BlobRegionIndexing_v81* ptr2 = ptr;
			Module1.BlobRegionIndexingDestructor(ptr);
			Module1.free(ptr2);
		}

		/// <summary>
		/// Both branches run the same native teardown. The finalizer path goes through
		/// FinalCleanup. m_p is set to null after the teardown, so a second Dispose releases
		/// nothing.
		/// </summary>
		protected virtual unsafe void Dispose([MarshalAs(UnmanagedType.U1)] bool disposing)
		{
			if (this.m_p == null)
			{
				return;
			}
			if (disposing)
			{
				BlobRegionIndexing_v81* ptr = (BlobRegionIndexing_v81*)this.m_p;
				uint nIndexedRegionCount = (uint)ptr->m_nIndexedRegionCount;
				if (nIndexedRegionCount != 0u)
				{
					Module1.DeleteObjRegionArray(nIndexedRegionCount);
				}
				Module1.BlobRegionIndexingDestructor(ptr);
				Module1.free(ptr);
			}
			else
			{
				this.FinalCleanup();
			}
			this.m_p = null;
		}

		public void Dispose()
		{
			this.Dispose(true);
			GC.SuppressFinalize(this);
		}
	}
}

namespace Com.CybeNo.Service.CV.ObjectTracking
{
	public class ObjectCount : IDisposable
	{
		/// <summary>
		/// Null means no counting session. Every member checks it before calling native code.
		/// </summary>
		private unsafe void* m_p;

		public unsafe ObjectCount()
		{
			// A new instance has no session until NewCounting is called.
			this.m_p = null;
		}

		~ObjectCount()
		{
			this.Dispose(false);
		}

		private unsafe void Cleanup()
		{
			void* ptr = this.m_p;
			if (ptr != null)
			{
				Module1.CloseObjCounting(ptr);
			}
			this.m_p = null;
		}

		private unsafe void FinalCleanup()
		{
			void* ptr = this.m_p;
			if (ptr != null)
			{
				Module1.CloseObjCounting(ptr);
			}
			this.m_p = null;
		}

		public unsafe void NewCounting(RectangleF[] region1, RectangleF[] region2)
		{
			void* ptr = this.m_p;
			if (ptr != null)
			{
				Module1.CloseObjCounting(ptr);
			}
			this.m_p = null;

			// Any earlier session is closed before the new arrays are read, so a null region
			// argument throws here with IsCounting already false.
			uint count1 = (uint)region1.Length;
			// A cvRECT is four ints, 16 bytes, so 3 rectangles need 48 bytes. Counts above
			// 268435455 would overflow count * 16 in uint, so the size saturates to uint.MaxValue
			// instead of wrapping to a small buffer.
			uint size1 = (count1 <= 268435455u) ? (count1 * 16u) : uint.MaxValue;
			cvRECT* rects1 = (cvRECT*)Module1.malloc(size1);
			uint count2 = (uint)region2.Length;
			uint size2 = (count2 <= 268435455u) ? (count2 * 16u) : uint.MaxValue;
			cvRECT* rects2 = (cvRECT*)Module1.malloc(size2);

			for (int i = 0; i < region1.Length; i++)
			{
				// Float coordinates are truncated toward zero, so 10.7 becomes 10 and -0.5 becomes
				// 0.
				rects1[i].top = (int)region1[i].Top;
				rects1[i].left = (int)region1[i].Left;
				rects1[i].width = (int)region1[i].Width;
				rects1[i].height = (int)region1[i].Height;
			}

			for (int i = 0; i < region2.Length; i++)
			{
				rects2[i].top = (int)region2[i].Top;
				rects2[i].left = (int)region2[i].Left;
				rects2[i].width = (int)region2[i].Width;
				rects2[i].height = (int)region2[i].Height;
			}

			// Both rectangle buffers are released as soon as this call returns, so the counting
			// session cannot keep pointers into them.
			this.m_p = Module1.InitializeObjCounting(rects1, region1.Length, rects2, region2.Length);
			Module1.free(rects1);
			Module1.free(rects2);
		}

		public unsafe void CountNext(IntPtr hObjTrack, ObjCountOption option)
		{
			// Without a session this call does nothing.
			if (null != this.m_p)
			{
				Module1.CountNext(this.m_p, hObjTrack.ToPointer(), (int)option);
			}
		}

		/// <summary>
		/// Returns 0 when no session exists.
		/// </summary>
		public unsafe int GetCount_From2To1()
		{
			void* ptr = this.m_p;
			int result;
			if (ptr != null)
			{
				result = Module1.GetCount_From2To1(ptr);
			}
			else
			{
				result = 0;
			}
			return result;
		}

		public unsafe int GetCount_From1To2()
		{
			void* ptr = this.m_p;
			int result;
			if (ptr != null)
			{
				result = Module1.GetCount_From1To2(ptr);
			}
			else
			{
				result = 0;
			}
			return result;
		}

		public unsafe bool IsCounting
		{
			[return: MarshalAs(UnmanagedType.U1)]
			get
			{
				return null != this.m_p;
			}
		}

		/// <summary>
		/// m_p is set to null after closing, so a second Dispose does not close the session twice.
		/// </summary>
		protected virtual unsafe void Dispose([MarshalAs(UnmanagedType.U1)] bool disposing)
		{
			if (disposing)
			{
				void* ptr = this.m_p;
				if (ptr != null)
				{
					Module1.CloseObjCounting(ptr);
				}
				this.m_p = null;
			}
			else
			{
				this.FinalCleanup();
			}
		}

		public void Dispose()
		{
			this.Dispose(true);
			GC.SuppressFinalize(this);
		}
	}
}

namespace Com.CybeNo.Service.CV.ObjectTracking
{
	/// <summary>
	/// These values are cast to int and passed to CountNext, so the numbers must stay as they are.
	/// </summary>
	public enum ObjCountOption
	{
		BothWays = 2,
		Region2ToRegion1 = 1,
		Region1ToRegion2 = 0
	}
}
