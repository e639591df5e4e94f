/*
 * Wraps a channel's media source in a render point that republishes the source's events. On each
 * format change the render point copies the stream info and relabels MJPEG video streams as
 * uncompressed 32-bit RGB. MJPEG packages are decoded frame by frame before MediaData is raised
 * again. The render point keeps its own stream info list under m_Sync. The source's list decides
 * which packages are MJPEG, while the render point's list is patched whenever a decoded frame's
 * size differs from the stored one.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Imaging;
using System.IO;
using System.Runtime.InteropServices;
using SDK.Data;
using SDK.Tools;

namespace SDK.Module
{
	/// <summary>
	/// One channel of the host, built on the channel's media source (a feed).
	/// </summary>
	public class sdkChannelPipeline
	{
		/// <summary>
		/// Set only in the constructor, which also subscribes the render point to the source.
		/// </summary>
		sdkRenderPoint m_RenderPoint;

		public sdkChannelPipeline (sdkIMediaSource source) {m_RenderPoint = new sdkRenderPoint (source);}

		public sdkRenderPoint RenderPoint {get {return m_RenderPoint;}}
	}

	/// <summary>
	/// Where a channel's video is rendered: MJPEG video is decoded here into RGB32 frames (fixed-size
	/// samples without temporal compression); any other stream passes through unchanged.
	/// </summary>
	public class sdkRenderPoint : sdkIMediaSource
	{
		sdkIMediaSource m_Source;
		/// <summary>
		/// The render point's own stream info. It is rebuilt on each source format change and
		/// patched on frame-size changes, and is read and written only under m_Sync.
		/// </summary>
		List<sdkSTREAMINFO> m_StrmInfo = new List<sdkSTREAMINFO> ();
		object m_Sync = new object ();

		public event EventHandler<sdkMediaDataEventArgs> MediaData;
		public event EventHandler SourceFormatChanging;
		public event EventHandler SourceFormatChanged;

		public sdkRenderPoint (sdkIMediaSource source)
		{
			m_Source = source;
			// Changing is forwarded at once, while Changed waits until the render point's list is
			// rebuilt, so handlers see the rewritten info when Changed arrives.
			source.SourceFormatChanging += (s, e) => Raise (SourceFormatChanging);
			source.SourceFormatChanged += Source_SourceFormatChanged;
			source.MediaData += Source_MediaData;
			// Builds the initial list from the source's current streams; nothing can have
			// subscribed yet, so the Raise inside fires no handler.
			Source_SourceFormatChanged (source, EventArgs.Empty);
		}

		//
		// The decoded media source of the channel
		//
		public sdkIMediaSource VideoDataPoint {get {return this;}}

		/// <summary>
		/// A new list, so callers can enumerate while a format change swaps m_StrmInfo; the entries
		/// themselves are shared with the render point, since sdkSTREAMINFO is a reference type.
		/// </summary>
		public IList<sdkSTREAMINFO> StreamInfoList {get {lock (m_Sync) {return new List<sdkSTREAMINFO> (m_StrmInfo);}}}

		void Raise (EventHandler h)
		{
			if (h != null) {h (this, EventArgs.Empty);}
		}

		static bool IsMJPEG (sdkSTREAMINFO info)
		{
			return info.type == sdkMEDIATYPE.MEDIATYPE_VIDEO && info.vdoInfo.imgInfo.formatType == SdkGUIDs.MediaSubtype_MJPG;
		}

		void Source_SourceFormatChanged (object sender, EventArgs e)
		{
			lock (m_Sync)
			{
				m_StrmInfo = new List<sdkSTREAMINFO> ();
				foreach (sdkSTREAMINFO info in m_Source.StreamInfoList)
				{
					// Only the copy is rewritten, so the source's entry still reports MJPEG for
					// the lookup in Source_MediaData.
					sdkSTREAMINFO r = info.Duplicate ();
					if (IsMJPEG (info))
					{
						// Each decoded frame is a whole image marked as key, so samples are
						// fixed-size and not temporally compressed; width and height stay as
						// copied until Decode sees a frame of another size.
						r.vdoInfo.bFixedSizeSamples = 1;
						r.vdoInfo.bTemporalCompression = 0;
						r.vdoInfo.imgInfo.formatType = SdkGUIDs.MediaSubtype_RGB32;
						r.vdoInfo.imgInfo.nBitCount = 32;
					}
					m_StrmInfo.Add (r);
				}
			}
			Raise (SourceFormatChanged);
		}

		void Source_MediaData (object sender, sdkMediaDataEventArgs e)
		{
			List<sdkStreamPackage> lsOut = new List<sdkStreamPackage> ();
			foreach (sdkStreamPackage pkg in e.Packages)
			{
				sdkSTREAMINFO info = null;
				// The source's list is searched rather than the render point's, whose copies now
				// say RGB32; when IDs repeat, the last match wins.
				foreach (sdkSTREAMINFO s in m_Source.StreamInfoList)
				{
					if (s.id == pkg.StreamID) {info = s;}
				}
				// Packages of unknown stream IDs pass through rather than being dropped.
				if (info == null || !IsMJPEG (info))
				{
					lsOut.Add (pkg);
					continue;
				}

				sdkStreamPackage r = new sdkStreamPackage {StreamID = pkg.StreamID, Type = pkg.Type, PackageCollection = new List<sdkMediaPackage> ()};
				foreach (sdkMediaPackage p in pkg.PackageCollection)
				{
					sdkMediaPackage frame = Decode (pkg.StreamID, p);
					if (frame != null) {r.PackageCollection.Add (frame);}
				}
				// A stream package whose frames all failed to decode is dropped, and if nothing is
				// left MediaData is not raised.
				if (r.PackageCollection.Count > 0) {lsOut.Add (r);}
			}

			EventHandler<sdkMediaDataEventArgs> h = MediaData;
			if (lsOut.Count > 0 && h != null) {h (this, new sdkMediaDataEventArgs (lsOut));}
		}

		//
		// One JPEG into a top-down RGB32 frame; null when it cannot be read. A new frame size
		// changes the stream's format first.
		//
		sdkMediaPackage Decode (int iStreamID, sdkMediaPackage p)
		{
			byte[] byFrame;
			int nWidth, nHeight;
			try
			{
				// Only the first cbEffectiveData bytes of byData hold the JPEG.
				using (MemoryStream ms = new MemoryStream (p.byData, 0, (int) p.cbEffectiveData))
				using (Bitmap bmp = new Bitmap (ms))
				{
					nWidth = bmp.Width;
					nHeight = bmp.Height;
					// GDI+ converts to 32bpp RGB whatever the JPEG's own pixel format.
					BitmapData bd = bmp.LockBits (new Rectangle (0, 0, nWidth, nHeight), ImageLockMode.ReadOnly, PixelFormat.Format32bppRgb);
					byFrame = new byte[nWidth*4*nHeight];
					// Rows are copied one by one because Stride may include padding; a 640 x 480
					// frame gives 2560 bytes per row, 1228800 in all, top row first.
					for (int y = 0; y < nHeight; y++) {Marshal.Copy (bd.Scan0 + y*bd.Stride, byFrame, y*nWidth*4, nWidth*4);}
					bmp.UnlockBits (bd);
				}
			}
			catch (Exception)
			{
				// An unreadable payload drops this one frame instead of ending the stream.
				return null;
			}

			// Any entry with this ID whose width or height differs marks the stream as resized.
			bool bResized = false;
			lock (m_Sync)
			{
				foreach (sdkSTREAMINFO s in m_StrmInfo)
				{
					if (s.id == iStreamID && (s.vdoInfo.imgInfo.nWidth != nWidth || s.vdoInfo.imgInfo.nHeight != nHeight)) {bResized = true;}
				}
			}
			if (bResized)
			{
				// Events are raised outside m_Sync, so handlers do not run while the lock is held.
				Raise (SourceFormatChanging);
				lock (m_Sync)
				{
					foreach (sdkSTREAMINFO s in m_StrmInfo)
					{
						if (s.id != iStreamID) {continue;}
						s.vdoInfo.imgInfo.nWidth = nWidth;
						s.vdoInfo.imgInfo.nHeight = nHeight;
						s.vdoInfo.imgInfo.nLinePitch = nWidth*4;
						// Width*4*Height, the same as the frame just built.
						s.vdoInfo.imgInfo.cImgSize = byFrame.Length;
					}
				}
				Raise (SourceFormatChanged);
			}

			// Fields other than the payload, its two sizes and bKey come from the JPEG package's
			// Duplicate.
			sdkMediaPackage r = p.Duplicate ();
			r.byData = byFrame;
			r.cbEffectiveData = byFrame.Length;
			r.cbSample = byFrame.Length;
			r.bKey = true;
			return r;
		}
	}
}
