/*
 * Wraps one native counting session, held in m_p, that is built from two sets of rectangles, is
 * fed track handles, and reports counts from region 1 to 2 and from 2 to 1. NewCounting replaces
 * any session with a new one; CountNext then passes it a track handle with an option, and the
 * getters read the two totals. While there is no session, CountNext does nothing, the getters
 * return 0 and IsCounting is false. Dispose closes the session and clears m_p.
 */
using System;
using System.Drawing;
using System.Runtime.InteropServices;

namespace Com.CybeNo.Service.CV.ObjectTracking
{
	public class ObjectCount : IDisposable
	{
		/// <summary>
		/// Native session from InitializeObjCounting; null means none, and every member checks for
		/// that before use.
		/// </summary>
		private unsafe void* m_p;

		public unsafe ObjectCount()
		{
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
			// Any earlier session is closed and m_p cleared first, so each call starts counting
			// afresh and the old session is not kept.
			void* ptr = this.m_p;
			if (ptr != null)
			{
				Module1.CloseObjCounting(ptr);
			}
			this.m_p = null;

			uint count1 = (uint)region1.Length;
			// The buffer holds 16 bytes per cvRECT. Counts up to 268435455 keep count*16 within
			// uint (268435455*16 = 4294967280); a larger count asks for uint.MaxValue rather than
			// a wrapped small size. For example, 3 rectangles take 48 bytes.
			uint size1 = (count1 <= 268435455u) ? (count1 * 16u) : uint.MaxValue;
			cvRECT* rects1 = (cvRECT*)Module1.malloc(size1);
			uint count2 = (uint)region2.Length;
			uint size2 = (count2 <= 268435455u) ? (count2 * 16u) : uint.MaxValue;
			cvRECT* rects2 = (cvRECT*)Module1.malloc(size2);

			for (int i = 0; i < region1.Length; i++)
			{
				// Float coordinates are cast to int, truncating toward zero: a Left of 10.7
				// becomes 10 and a Width of 4.9 becomes 4.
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

			// m_p takes whatever InitializeObjCounting returns, so IsCounting is false if that is
			// null. Both rectangle buffers are freed right after, so they live only for this call.
			this.m_p = Module1.InitializeObjCounting(rects1, region1.Length, rects2, region2.Length);
			Module1.free(rects1);
			Module1.free(rects2);
		}

		public unsafe void CountNext(IntPtr hObjTrack, ObjCountOption option)
		{
			if (null != this.m_p)
			{
				// The option is passed as its int value: BothWays as 2, Region2ToRegion1 as 1 and
				// Region1ToRegion2 as 0.
				Module1.CountNext(this.m_p, hObjTrack.ToPointer(), (int)option);
			}
		}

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

		protected virtual unsafe void Dispose([MarshalAs(UnmanagedType.U1)] bool disposing)
		{
			// Both branches close the session and clear m_p, so a second Dispose, or a finalizer
			// run after it, finds nothing to close.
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
			// After an explicit Dispose the finalizer has nothing to do, so it is suppressed.
			GC.SuppressFinalize(this);
		}
	}
}
