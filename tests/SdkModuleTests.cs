/*
 * Exercises SDK module types through xUnit facts: the fact at 50 checks settings serialization and
 * duplication, 65 and 89 check which events a video feed and a module core let through and in what
 * order a feed raises its events, and 100 checks a channel pipeline's render point decoding MJPEG
 * frames into RGB32. Owner and Core are minimal subclasses that record what reaches them.
 * VideoInfo and Frame build the single-stream metadata and single-package frames that both feed
 * tests inject.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Imaging;
using System.IO;
using SDK.Data;
using SDK.Module;
using SDK.Tools;
using Xunit;

namespace GalraTix.Tests
{
	public class SdkModuleTests
	{
		/// <summary>
		/// Records every channel event the feed forwards to it in Handled, so a test can count how
		/// many passed the feed's filter.
		/// </summary>
		class Owner : sdkNetServerVideoFeedOwner
		{
			public List<sdkPiEvtArgs> Handled = new List<sdkPiEvtArgs> ();
			public override void CloseFeed (sdkNetVideoServerFeed feed) {}
			public override void HandleChannelEvent (sdkNetVideoServerFeed feed, object sender, sdkPiEvtArgs e) {Handled.Add (e);}
			public override IList<sdkSTREAMINFO> get_StreamInfos (int iFeedID) {return null;}
		}

		/// <summary>
		/// Each instance declares one random Guid, Interest, as its only event of interest and
		/// appends the EventUID of every channel or app event that reaches its handlers to Heard.
		/// </summary>
		class Core : sdkVisualAppModuleCore
		{
			public Guid Interest = Guid.NewGuid ();
			public List<Guid> Heard = new List<Guid> ();
			public override Guid UniqueID {get {return Guid.Empty;}}
			public override object Selector {get {return null;}}
			public override string ModuleFriendlyName {get {return "";}}
			public override IList<Guid> EventOfInterests {get {return new List<Guid> {Interest};}}
			protected override void OnHandleChannelEvent (object sender, int iChannelIdx, sdkPiEvtArgs e) {Heard.Add (e.EventUID);}
			protected override void OnHandleAppEvent (object sender, sdkAppEvtArgs e) {Heard.Add (e.EventUID);}
			protected override bool ConstructCore () {return true;}
			protected override void DestroyCore () {}
		}

		/// <summary>
		/// Stream info with id 0, video media type and the given subtype as formatType; every other
		/// field keeps its default.
		/// </summary>
		internal static sdkSTREAMINFO VideoInfo (Guid subtype)
		{
			sdkSTREAMINFO info = new sdkSTREAMINFO {id = 0, type = sdkMEDIATYPE.MEDIATYPE_VIDEO};
			info.vdoInfo.imgInfo.formatType = subtype;
			return info;
		}

		/// <summary>
		/// One package on stream 0 holding a single media package whose effective length is the
		/// whole array.
		/// </summary>
		internal static sdkStreamPackage Frame (byte[] data)
		{
			return new sdkStreamPackage {StreamID = 0, PackageCollection = new List<sdkMediaPackage> {new sdkMediaPackage {byData = data, cbEffectiveData = data.Length}}};
		}

		[Fact]
		public void SettingsSerializationRoundTripAndNullOnGarbage ()
		{
			EventOfInterestConfiguration cfg = new EventOfInterestConfiguration (true);
			cfg.EventsOfInterestColl.Add (new sdkEventOfInterest (Guid.NewGuid (), true, new List<sdkTagsOfInterest> {new sdkTagsOfInterest ("t", "d", false)}));

			// Round trip through SdkTools byte serialization; the restored first event of interest
			// must match the original, as must the one from Duplicate.
			EventOfInterestConfiguration back = SdkTools.DeSerializeObject (SdkTools.SerializeObject (cfg)) as EventOfInterestConfiguration;
			Assert.True (back.EventsOfInterestColl[0].IsIdentical (cfg.EventsOfInterestColl[0]));
			Assert.True (cfg.Duplicate ().EventsOfInterestColl[0].IsIdentical (cfg.EventsOfInterestColl[0]));
			// Built with false, the configuration's Duplicate is expected to carry a null
			// collection rather than an empty one.
			Assert.Null (new EventOfInterestConfiguration (false).Duplicate ().EventsOfInterestColl);

			// Both unreadable bytes and null are expected to give null rather than throw.
			Assert.Null (SdkTools.DeSerializeObject (new byte[] {1, 2, 3}));
			Assert.Null (SdkTools.DeSerializeObject (null));
		}

		[Fact]
		public void FeedPassesAcceptedEventsRaisesPostedAndFormatAroundStreamInfo ()
		{
			Owner owner = new Owner ();
			// Feed id 1 whose accepted-event list holds only Pan_Left.
			sdkNetVideoServerFeed feed = new sdkNetVideoServerFeed (1, owner, new List<Guid> {SdkEventGUIDs.PTZCommand.Pan_Left});
			List<string> seen = new List<string> ();
			// Each handler logs the StreamInfoList count at the moment it fires, so the expected
			// "changing:0" then "changed:1" shows the list is replaced between the two events.
			feed.SourceFormatChanging += (s, e) => seen.Add ("changing:" + feed.StreamInfoList.Count);
			feed.SourceFormatChanged += (s, e) => seen.Add ("changed:" + feed.StreamInfoList.Count);
			feed.MediaData += (s, e) => seen.Add ("data:" + e.Packages.Count);
			feed.ChannelEventPosted += (s, e) => seen.Add ("posted:" + e.szTag);

			feed.HandleChannelEvent (this, new sdkPiEvtArgs {EventUID = SdkEventGUIDs.PTZCommand.Pan_Left});
			// Pan_Right is not in the accepted list, so only the Pan_Left event reaches the owner.
			feed.HandleChannelEvent (this, new sdkPiEvtArgs {EventUID = SdkEventGUIDs.PTZCommand.Pan_Right});
			Assert.Single (owner.Handled);

			// A different Owner than the one the feed was built with; the expected log shows this
			// call and the one at 82 have no effect, so only the feed's own owner can set stream
			// info or inject data.
			feed.Set_StreamInfoColl (new Owner (), new List<sdkSTREAMINFO> {VideoInfo (Guid.Empty)});
			feed.Set_StreamInfoColl (owner, new List<sdkSTREAMINFO> {VideoInfo (Guid.Empty)});
			feed.InjectMediaData (new Owner (), new List<sdkStreamPackage> {Frame (new byte[1])});
			feed.InjectMediaData (owner, new List<sdkStreamPackage> {Frame (new byte[1])});
			feed.PostChannelEvent (new sdkPiEvtArgs {szTag = "fault"});

			Assert.Equal (new[] {"changing:0", "changed:1", "data:1", "posted:fault"}, seen);
		}

		[Fact]
		public void ModuleCoreHearsOnlyEventsOfInterest ()
		{
			Core core = new Core ();
			// Random ids outside EventOfInterests are dropped, so only the two Interest events
			// below land in Heard.
			core.HandleChannelEvent (this, 0, new sdkPiEvtArgs {EventUID = Guid.NewGuid ()});
			core.HandleAppEvent (this, new sdkAppEvtArgs {EventUID = Guid.NewGuid ()});
			core.HandleChannelEvent (this, 0, new sdkPiEvtArgs {EventUID = core.Interest});
			core.HandleAppEvent (this, new sdkAppEvtArgs {EventUID = core.Interest});
			Assert.Equal (new[] {core.Interest, core.Interest}, core.Heard);
		}

		[Fact]
		public void RenderPointDecodesMJPEGAndPassesOtherFormats ()
		{
			byte[] jpeg;
			// A 6×4 bitmap filled red and saved as JPEG gives a real MJPEG frame to decode.
			using (Bitmap bmp = new Bitmap (6, 4))
			using (MemoryStream ms = new MemoryStream ())
			{
				using (Graphics g = Graphics.FromImage (bmp)) {g.Clear (Color.Red);}
				bmp.Save (ms, ImageFormat.Jpeg);
				jpeg = ms.ToArray ();
			}

			Owner owner = new Owner ();
			// A null accepted-event list is allowed when no channel events are needed.
			sdkNetVideoServerFeed feed = new sdkNetVideoServerFeed (0, owner, null);
			sdkIMediaSource point = new sdkChannelPipeline (feed).RenderPoint.VideoDataPoint;
			List<sdkMediaPackage> frames = new List<sdkMediaPackage> ();
			point.MediaData += (s, e) => frames.Add (e.Packages[0].PackageCollection[0]);

			feed.Set_StreamInfoColl (owner, new List<sdkSTREAMINFO> {VideoInfo (SdkGUIDs.MediaSubtype_MJPG)});
			feed.InjectMediaData (owner, new List<sdkStreamPackage> {Frame (jpeg)});
			// Two bytes are not a decodable JPEG, and Assert.Single below expects that frame to
			// produce no output.
			feed.InjectMediaData (owner, new List<sdkStreamPackage> {Frame (new byte[] {1, 2})});

			// After decoding, the point's stream info is rewritten as uncompressed RGB32 with
			// fixed-size samples; the pitch is 6 pixels × 4 bytes = 24 and the buffer 24 × 4 rows
			// = 96 bytes.
			sdkSTREAMINFO info = point.StreamInfoList[0];
			Assert.Equal (1, info.vdoInfo.bFixedSizeSamples);
			Assert.Equal (0, info.vdoInfo.bTemporalCompression);
			Assert.Equal (SdkGUIDs.MediaSubtype_RGB32, info.vdoInfo.imgInfo.formatType);
			Assert.Equal (6, info.vdoInfo.imgInfo.nWidth);
			Assert.Equal (4, info.vdoInfo.imgInfo.nHeight);
			Assert.Equal (24, info.vdoInfo.imgInfo.nLinePitch);
			Assert.Single (frames);
			Assert.Equal (6*4*4, frames[0].cbEffectiveData);
			// JPEG is lossy, so thresholds are used: byte 2 of the first pixel is expected high
			// and byte 1 low, matching red in a blue-green-red pixel order.
			Assert.True (frames[0].byData[2] > 200 && frames[0].byData[1] < 60);

			// With H264 the point neither decodes nor rewrites the format, and the two bytes
			// arrive unchanged as the second frame.
			feed.Set_StreamInfoColl (owner, new List<sdkSTREAMINFO> {VideoInfo (SdkGUIDs.MediaSubtype_H264)});
			feed.InjectMediaData (owner, new List<sdkStreamPackage> {Frame (new byte[] {1, 2})});
			Assert.Equal (SdkGUIDs.MediaSubtype_H264, point.StreamInfoList[0].vdoInfo.imgInfo.formatType);
			Assert.Equal (new byte[] {1, 2}, frames[1].byData);
		}
	}
}
