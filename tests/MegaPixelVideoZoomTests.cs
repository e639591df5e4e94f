/*
 * Tests the mega-pixel video zoom module: its factory's configuration handling, the DrawRectangle
 * and GraphicsList drawing objects, and MediaWorker, which takes frames from a feed and queues
 * them for drawing. The feed is built directly with an owner that does nothing, and frames are
 * pushed in with InjectMediaData, so no camera is needed. Stream formats are changed through
 * Set_StreamInfoColl to show how the worker picks its live source.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using Com.CybeNo.App.Module.SurveillizCam.MegaPixelVideoZoom;
using SDK.Data;
using SDK.Module;
using SDK.Tools;
using Xunit;

namespace GalraTix.Tests
{
	public class MegaPixelVideoZoomTests
	{
		[Fact]
		public void FactorySettingsRoundTripCompareAndReset ()
		{
			// The factory is internal, so it is found by name in the assembly that holds
			// GraphicsList.
			Type t = typeof (GraphicsList).Assembly.GetType ("Com.CybeNo.App.Module.SurveillizCam.MegaPixelVideoZoom.MegaPixelVideoZoomFactory");
			Assert.True (t.IsDefined (typeof (sdkModuleExtAttribute), false));
			sdkVisualAppModuleFactoryAbstraction factory = (sdkVisualAppModuleFactoryAbstraction) Activator.CreateInstance (t, true);
			Assert.Equal ("Mega-Pixel Video Zoom", factory.FriendlyName);

			byte[] defaults = factory.Settings;
			object cfg = SdkTools.DeSerializeObject (defaults);
			((List<bool>) cfg.GetType ().GetField ("listChannel").GetValue (cfg))[3] = true;
			byte[] changed = SdkTools.SerializeObject (cfg);

			factory.Settings = changed;
			Assert.True (factory.IsIdenticalConf (changed, factory.Settings));
			Assert.False (factory.IsIdenticalConf (defaults, factory.Settings));
			// A single byte does not deserialize, so the comparison reports false.
			Assert.False (factory.IsIdenticalConf (defaults, new byte[] {7}));
			factory.ResetConfigurationToDefault ();
			Assert.True (factory.IsIdenticalConf (defaults, factory.Settings));
		}

		// Made in a method of its own: Mono's JIT looks for WPF in a method that both makes a
		// rectangle and inlines its members
		static DrawRectangle Rect (int x, int y, int width, int height)
		{
			return new DrawRectangle (x, y, width, height, null);
		}

		[Fact]
		public void RectangleHitTestDragNormalizeAndMove ()
		{
			// A 1 by 1 rectangle at 100,50; while unselected, HitTest answers 0 inside and -1
			// outside, with no handles.
			DrawRectangle r = Rect (100, 50, 1, 1);
			Assert.Equal (0, r.HitTest (new Point (100, 50)));
			Assert.Equal (-1, r.HitTest (new Point (90, 50)));

			r.Selected = true;
			// Once the rectangle is selected, the point 100,50 is a resize handle, numbered above
			// 0.
			int handle = r.HitTest (new Point (100, 50));
			Assert.True (handle > 0);
			// Dragging that handle to 40,20 leaves the rectangle spanning 40,20 to 101,51, which
			// Normalize keeps as it is.
			r.MoveHandleTo (new Point (40, 20), handle);
			r.Normalize ();
			Assert.Equal (Rectangle.FromLTRB (40, 20, 101, 51), r.Rectangle);

			Assert.Equal (0, r.HitTest (new Point (70, 35)));
			// Handle 5 sits at the bottom-right corner 101,51 and handle 2 at the middle of the
			// top edge, 70,20.
			Assert.Equal (5, r.HitTest (new Point (101, 51)));
			Assert.Equal (2, r.HitTest (new Point (70, 20)));
			// Dragging the top handle to y 90, below the bottom at 51, inverts the rectangle;
			// Normalize swaps the edges to top 51 and bottom 90.
			r.MoveHandleTo (new Point (70, 90), 2);
			r.Normalize ();
			Assert.Equal (Rectangle.FromLTRB (40, 51, 101, 90), r.Rectangle);

			// Move shifts every edge: 40 - 10 = 30, 51 + 5 = 56, 101 - 10 = 91, 90 + 5 = 95.
			r.Move (-10, 5);
			Assert.Equal (Rectangle.FromLTRB (30, 56, 91, 95), r.Rectangle);
			// The right edge is now 91, so a box starting at x 90 overlaps and one starting at 92
			// does not.
			Assert.True (r.IntersectsWith (new Rectangle (90, 90, 10, 10)));
			Assert.False (r.IntersectsWith (new Rectangle (92, 90, 10, 10)));
		}

		[Fact]
		public void GraphicsListSelectionOrder ()
		{
			GraphicsList list = new GraphicsList ();
			DrawRectangle a = Rect (0, 0, 10, 10), b = Rect (20, 0, 10, 10), c = Rect (40, 0, 10, 10);
			list.Add (a);
			list.Add (b);
			list.Add (c);
			// Add puts each new object at index 0, so c, added last, comes first; an index past
			// the end gives null instead of throwing.
			Assert.Same (c, list[0]);
			Assert.Null (list[3]);

			// The band from y 5 to 7 crosses a (x 0 to 10) and b (x 20 to 30) but not c at x 40.
			list.SelectInRectangle (new Rectangle (5, 5, 20, 2));
			Assert.Equal (2, list.SelectionCount);
			// Selected objects are numbered in list order: b at index 1 comes before a at index 2.
			Assert.Same (b, list.GetSelectedObject (0));
			Assert.Same (a, list.GetSelectedObject (1));
			Assert.Null (list.GetSelectedObject (2));

			// MoveSelectionToBack moves the selected objects to the end in their order, and
			// returns false when nothing is selected.
			Assert.True (list.MoveSelectionToBack ());
			Assert.Equal (new[] {c, b, a}, Enumerable.Range (0, 3).Select (i => list[i]));
			list.UnselectAll ();
			Assert.False (list.MoveSelectionToBack ());
			c.Selected = true;
			Assert.True (list.MoveSelectionToBack ());
			// Only c is selected now, so it alone moves to the back.
			Assert.Equal (new[] {b, a, c}, Enumerable.Range (0, 3).Select (i => list[i]));

			// ApplyProperties colours the selected objects only; c is still selected, a is not.
			list.ApplyProperties (Color.Blue);
			Assert.Equal (Color.Blue, c.Color);
			Assert.NotEqual (Color.Blue, a.Color);
		}

		static sdkSTREAMINFO Info (int id, int fixedSize, int temporal)
		{
			// Each stream's width is 8 + id, so the width shows which stream the worker took.
			sdkSTREAMINFO info = new sdkSTREAMINFO {id = id, type = sdkMEDIATYPE.MEDIATYPE_VIDEO};
			info.vdoInfo.bFixedSizeSamples = fixedSize;
			info.vdoInfo.bTemporalCompression = temporal;
			info.vdoInfo.imgInfo.nWidth = 8 + id;
			return info;
		}

		[Fact]
		public void MediaWorkerQueuesOnlyDecodedFramesFiveAtMost ()
		{
			SdkModuleTestsOwner owner = new SdkModuleTestsOwner ();
			sdkNetVideoServerFeed feed = new sdkNetVideoServerFeed (0, owner, null);
			feed.Set_StreamInfoColl (owner, new List<sdkSTREAMINFO> {Info (0, 0, 1), Info (1, 1, 0)});

			// Constructing the worker starts DrawThread; clearing bRun and joining stops it, so
			// queued frames stay in the queue to be counted.
			MediaWorker worker = new MediaWorker (2, 640, 480, feed);
			worker.bRun = false;
			worker.DrawThread.Join ();
			// The worker picks stream 1, the one with fixed-size samples and no temporal
			// compression, not stream 0.
			Assert.Equal (1, worker.m_iLiveSrcStreamID);
			Assert.Equal (9, worker.m_MediaLiveSrcInfo.nWidth);
			// The ID 2 given to the constructor goes to the worker's graphics list.
			Assert.Equal (2, worker.m_GraphicsList.ID);

			Queue<MediaWorker.DrawEventArgsClass> queue = (Queue<MediaWorker.DrawEventArgsClass>) typeof (MediaWorker).GetField ("m_DrawQueue", System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Instance).GetValue (worker);
			for (int i = 0; i < 3; i++) {feed.InjectMediaData (owner, new List<sdkStreamPackage> {SdkModuleTests.Frame (new byte[] {1})});}
			// None of these frames is queued; the next loop sets StreamID 1, the live source, on
			// its frames.
			Assert.Equal (0, queue.Count);

			for (int i = 0; i < 7; i++)
			{
				sdkStreamPackage p = SdkModuleTests.Frame (new byte[] {(byte) i});
				p.StreamID = 1;
				feed.InjectMediaData (owner, new List<sdkStreamPackage> {p});
			}
			// Seven frames on the live stream leave five in the queue, its upper limit.
			Assert.Equal (5, queue.Count);

			// queued frames keep the format they came in
			feed.Set_StreamInfoColl (owner, new List<sdkSTREAMINFO> {Info (2, 1, 0)});
			// A list holding only stream 2, also decodable, moves the live source to it, width 10,
			// while the frames already queued keep width 9.
			Assert.Equal (10, worker.m_MediaLiveSrcInfo.nWidth);
			Assert.All (queue, a => Assert.Equal (9, a.m_ImageInfo.nWidth));
			feed.Set_StreamInfoColl (owner, new List<sdkSTREAMINFO> {Info (0, 0, 1)});
			// With only a temporally compressed stream left, no live source is chosen and the ID
			// becomes -1.
			Assert.Equal (-1, worker.m_iLiveSrcStreamID);
		}

		/// <summary>
		/// An owner that does nothing and reports no stream infos, enough for a feed built without
		/// a host.
		/// </summary>
		class SdkModuleTestsOwner : sdkNetServerVideoFeedOwner
		{
			public override void CloseFeed (sdkNetVideoServerFeed feed) {}
			public override void HandleChannelEvent (sdkNetVideoServerFeed feed, object sender, sdkPiEvtArgs e) {}
			public override IList<sdkSTREAMINFO> get_StreamInfos (int iFeedID) {return null;}
		}
	}
}
