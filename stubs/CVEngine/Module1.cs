// Stand-in for the native CV engine behind Com.CybeNo.Service.CV (Module1 and its native types),
// compiled into the part's assembly. It keeps the sessions and memory it is asked for (malloc and
// free really allocate and free), stores what it is given (the counting regions), and detects,
// tracks and counts no object.
using System;
using System.Runtime.InteropServices;
using Com.CybeNo.Service.CV;

//
// Native parameter block, laid out as ObjectTrackParameters
//
[StructLayout (LayoutKind.Sequential, Pack = 1)]
internal unsafe struct tagObjTrackParams
{
	public int vdoWidth;
	public int vdoHeight;
	public fixed double settings1[1];
	public int nObjMinDistanceMovedInPixel;
	public fixed double settings2[3];
	public int SpiBlockWidthInPixel;
	public int SpiBlockHeightInPixel;
	public fixed double settings3[15];
	public int nObjDimCnt;
	public double ObjDimDeviation;
	public fixed int ObjDimensionColl[64];
}

//
// Native region indexing object (36 bytes)
//
[StructLayout (LayoutKind.Sequential, Size = 36)]
internal struct BlobRegionIndexing_v81
{
	public int m_nIndexedRegionCount;
}

internal static unsafe class Module1
{
	// a detection session: the image layout it was opened for
	struct DetectSession
	{
		public int width, height, pitch;
	}

	// a counting session: the two regions, then the counts
	struct CountingSession
	{
		public cvRECT* region1, region2;
		public int count1, count2;
		public int from1To2, from2To1;
	}

	public static void* malloc (uint size) {return (void*) Marshal.AllocHGlobal ((IntPtr) (long) size);}

	public static void free (void* p) {Marshal.FreeHGlobal ((IntPtr) p);}

	public static void SetObjTrackParamsDefaultValues (int vidWidth, int vidHeight, tagObjTrackParams* p)
	{
		*p = new tagObjTrackParams ();
		p->vdoWidth = vidWidth;
		p->vdoHeight = vidHeight;
	}

	public static void* InitializeObjDetectSession (int width, int height, int pitch)
	{
		DetectSession* s = (DetectSession*) malloc ((uint) sizeof (DetectSession));
		s->width = width;
		s->height = height;
		s->pitch = pitch;
		return s;
	}

	public static void CloseObjDetectSession (void* hSession) {free (hSession);}

	public static int GetDetectedRegionCount (void* hSession, int thrshMinWidth, int thrshMinHeight, int thrshMinArea) {return 0;}

	public static void CloseObjTrackSession (void* hSession) {free (hSession);}

	//
	// 0: the frame was tracked (with no object in it)
	//
	public static int TrackNext (void* hObjTrack, void* hObjDetect, double msPresentTime) {return 0;}

	public static int GetObjInstanceCount (void* hSession) {return 0;}

	public static int GetDeadObjInstanceCount (void* hSession) {return 0;}

	public static int GetObjPathLength (void* hSession, int objID) {return 0;}

	public static int GetNewObjInstanceCount (void* hSession) {return 0;}

	public static int GetPreTrackObjInstanceCount (void* hSession) {return 0;}

	public static int GetAllPossibleObjInstanceCount (void* hSession) {return 0;}

	public static void BlobRegionIndexingConstructor (BlobRegionIndexing_v81* p) {*p = new BlobRegionIndexing_v81 ();}

	public static void BlobRegionIndexingDestructor (BlobRegionIndexing_v81* p) {}

	public static void DeleteObjRegionArray (uint nRegionCount) {}

	public static void* InitializeObjCounting (cvRECT* region1, int count1, cvRECT* region2, int count2)
	{
		CountingSession* s = (CountingSession*) malloc ((uint) sizeof (CountingSession));
		*s = new CountingSession {region1 = Copy (region1, count1), region2 = Copy (region2, count2), count1 = count1, count2 = count2};
		return s;
	}

	static cvRECT* Copy (cvRECT* rects, int count)
	{
		cvRECT* r = (cvRECT*) malloc ((uint) (count*sizeof (cvRECT)));
		for (int i = 0; i < count; i++) {r[i] = rects[i];}
		return r;
	}

	public static void CloseObjCounting (void* hSession)
	{
		CountingSession* s = (CountingSession*) hSession;
		free (s->region1);
		free (s->region2);
		free (s);
	}

	public static void CountNext (void* hSession, void* hObjTrack, int option) {}

	public static int GetCount_From2To1 (void* hSession) {return ((CountingSession*) hSession)->from2To1;}

	public static int GetCount_From1To2 (void* hSession) {return ((CountingSession*) hSession)->from1To2;}
}
