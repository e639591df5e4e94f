/*
 * Static wrappers hand detection and tracking sessions, held as opaque IntPtr handles, to native
 * Module1 functions, turning each handle back into a raw pointer on every call. A detect session
 * comes from InitializeObjDetectSession and goes back to CloseObjDetectSession; TrackNext takes a
 * track handle, a detect handle and msPresentTime, and the count getters read a track handle.
 * Callers must pass live handles, since none is checked for Zero here. RegionIndexing owns one
 * natively allocated block, which it constructs in its constructor and destroys and frees once, on
 * Dispose or finalization.
 */
using System;
using System.Runtime.InteropServices;

namespace Com.CybeNo.Service.CV.ObjectTracking
{
	public class ObjTrackModules
	{
		public ObjTrackModules()
		{
		}

		/// <summary>
		/// Returns the native session pointer wrapped in an IntPtr; that handle is what
		/// GetDetectedRegionCount and TrackNext take as the detect handle, and what
		/// CloseObjDetectSession releases.
		/// </summary>
		public unsafe static IntPtr InitializeObjDetectSession(int y8ImgWidth, int y8ImgHeight, int y8ImgPitch)
		{
			return new IntPtr(Module1.InitializeObjDetectSession(y8ImgWidth, y8ImgHeight, y8ImgPitch));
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

		/// <summary>
		/// The bool result is marshaled as one byte for unmanaged callers.
		/// </summary>
		[return: MarshalAs(UnmanagedType.U1)]
		public unsafe static bool TrackNext(IntPtr hObjTrack, IntPtr hObjDetect, double msPresentTime)
		{
			// True only when the native call returns 0: a result of 0 gives true, while 1 or -1
			// gives false.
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
			// 36 bytes are allocated with malloc and then constructed in place by
			// BlobRegionIndexingConstructor.
			BlobRegionIndexing_v81* ptr = (BlobRegionIndexing_v81*)Module1.malloc(36u);
			if (ptr != null)
			{
				try
				{
					Module1.BlobRegionIndexingConstructor(ptr);
				}
				catch
				{
					// If construction throws, the raw block is freed before the exception is
					// rethrown, so it is not left allocated.
					Module1.free(ptr);
					throw;
				}
			}
			// The indexed-region count starts at 0, so a teardown right after construction skips
			// DeleteObjRegionArray.
			ptr->m_nIndexedRegionCount = 0;
			this.m_p = ptr;
		}

		~RegionIndexing()
		{
			// Runs the native teardown through Dispose(false) when the object is collected without
			// being disposed.
			this.Dispose(false);
		}

		private unsafe void Cleanup()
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

		private unsafe void FinalCleanup()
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
				// DeleteObjRegionArray is called only for a nonzero count and is given that count.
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
			// The native block is already freed, so the finalizer is suppressed.
			GC.SuppressFinalize(this);
		}
	}
}
