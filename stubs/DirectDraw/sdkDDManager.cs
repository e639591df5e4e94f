// Stand-in for the DirectDraw renderer behind SDK.Tools.sdkDDManager and
// Com.CybeNo.Service.DirectXWrapper.DDManager (a native renderer). It draws nothing: Blt keeps one
// surface per id and hands the draw-on-video callback that surface, as the renderer does, so the
// caller's overlay code runs; the surface has no device context.
using System;
using System.Collections.Generic;
using SDK.Data;

namespace SDK.Tools
{
	public class sdkDDManager
	{
		public delegate void DrawOnVideoDelegate (IntPtr ddsHandle, int width, int height);

		public class DigitalZoomDesc
		{
			//
			// Source region shown enlarged, in image pixels
			//
			public sdkRECTANGLE rectZoomSrc;
		}

		Dictionary<int, IntPtr> m_Surfaces = new Dictionary<int, IntPtr> ();

		public bool Blt (int id, ref Guid format, int orientation, byte[] data, long cbData, int width, int height, int pitch, IntPtr hWnd, DrawOnVideoDelegate drawOnVideo)
		{
			return Blt (id, ref format, orientation, data, cbData, width, height, pitch, hWnd, drawOnVideo, null);
		}

		public bool Blt (int id, ref Guid format, int orientation, byte[] data, long cbData, int width, int height, int pitch, IntPtr hWnd, DrawOnVideoDelegate drawOnVideo, DigitalZoomDesc zoom)
		{
			if (data == null || width <= 0 || height <= 0) {return false;}

			IntPtr dds;
			lock (m_Surfaces)
			{
				if (!m_Surfaces.TryGetValue (id, out dds))
				{
					dds = new IntPtr (m_Surfaces.Count + 1);
					m_Surfaces[id] = dds;
				}
			}
			if (drawOnVideo != null) {drawOnVideo (dds, width, height);}
			return true;
		}

		public static void DrawRectangle (IntPtr ddsHandle, int x, int y, uint width, uint height, uint color, int penWidth, bool fill)
		{
		}
	}
}

namespace Com.CybeNo.Service.DirectXWrapper
{
	public static class DDManager
	{
		//
		// Device context of a surface; the stand-in's surfaces have none
		//
		public static nint get_DCHandle (nint ddsHandle) {return IntPtr.Zero;}

		public static void ReleaseDC (nint ddsHandle, IntPtr hDC)
		{
		}
	}
}
