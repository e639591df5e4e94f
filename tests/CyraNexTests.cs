/*
 * Drives the CyraNex camera source module the way the host would. The factory type is found by
 * name in the module's assembly, checked for the sdkModuleExt attribute and created through its
 * nonpublic constructor, and the configuration is handed over as serialized bytes. Feeds from
 * CreateBlock then talk to a local camera from HttpStreamSourceTests or to a port that drops its
 * connection, and the tests watch MediaData, the commands the camera records and
 * ChannelEventPosted. Every test that makes a feed closes it, before stopping any camera.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using System.Reflection;
using System.Threading;
using Com.CybeNo.App.Module.Pipeline.SourceRoot.CyraNexCam;
using CyraNexCamera;
using SDK.Data;
using SDK.Module;
using SDK.Tools;
using Xunit;

namespace GalraTix.Tests
{
	public class CyraNexTests
	{
		// The factory as the host makes it: the internal type marked [sdkModuleExt]
		static sdkSourceRootFactoryAbstraction Factory (CyraNexConfiguration cfg = null)
		{
			// The factory type is internal, so it is looked up by its full name instead of through
			// typeof.
			Type t = typeof (CyraNexConfiguration).Assembly.GetType ("Com.CybeNo.App.Module.Pipeline.SourceRoot.CyraNexCam.CyraNexFactory");
			Assert.True (t.IsDefined (typeof (sdkModuleExtAttribute), false));
			sdkSourceRootFactoryAbstraction factory = (sdkSourceRootFactoryAbstraction) Activator.CreateInstance (t, true);
			// Settings takes the configuration as the bytes SdkTools.SerializeObject produces;
			// without a configuration the factory keeps its defaults.
			if (cfg != null) {factory.Settings = SdkTools.SerializeObject (cfg);}
			return factory;
		}

		static CyraNexConfiguration CameraConfiguration (int port)
		{
			return new CyraNexConfiguration {m_szServerIP = "127.0.0.1", m_iServerPort = port, m_szUserName = "admin", m_szPassword = "secret"};
		}

		// A port that takes one connection and drops it a moment later, before any reply
		static int DroppingPort ()
		{
			// Port 0 lets the system pick a free port, which is read back from LocalEndpoint once
			// Start has bound it.
			TcpListener l = new TcpListener (IPAddress.Loopback, 0);
			l.Start ();
			new Thread (() =>
			{
				// One client is accepted and held for 300 ms without a reply, so the feed's
				// connection fails after opening; the listener then stops, so later attempts are
				// refused.
				using (TcpClient c = l.AcceptTcpClient ()) {Thread.Sleep (300);}
				l.Stop ();
			}) {IsBackground = true}.Start ();
			return ((IPEndPoint) l.LocalEndpoint).Port;
		}

		static sdkNetServerVideoFeedOwner OwnerOf (sdkNetVideoServerFeed feed)
		{
			// m_Owner is private; reflection hands back the owner whose stream infos and handlers
			// the test then inspects.
			return (sdkNetServerVideoFeedOwner) typeof (sdkNetVideoServerFeed).GetField ("m_Owner", BindingFlags.NonPublic | BindingFlags.Instance).GetValue (feed);
		}

		static sdkPiEvtArgs Ptz (Guid uid, object para = null)
		{
			// A PTZ parameter travels serialized in tagAdditionalDat; a null parameter leaves it
			// unset.
			return new sdkPiEvtArgs {EventUID = uid, tagAdditionalDat = para == null ? null : SdkTools.SerializeObject (para)};
		}

		[Fact]
		public void FactorySettingsRoundTripCompareAndReset ()
		{
			sdkSourceRootFactoryAbstraction factory = Factory (CameraConfiguration (81));
			Assert.Equal ("CyraNex Camera", factory.FriendlyName);
			byte[] saved = factory.Settings;
			Assert.Equal (81, ((CyraNexConfiguration) SdkTools.DeSerializeObject (saved)).m_iServerPort);

			int changed = 0;
			factory.ModuleConfigurationChanged += (s, e) => changed++;
			// Reset raises ModuleConfigurationChanged once when the settings differ from the
			// defaults; the second reset, already at defaults, must not raise it again.
			factory.ResetConfigurationToDefault ();
			Assert.Equal (1, changed);
			byte[] defaults = factory.Settings;
			factory.ResetConfigurationToDefault ();
			Assert.Equal (1, changed);

			Assert.False (factory.IsIdenticalConf (saved, defaults));
			Assert.True (factory.IsIdenticalConf (defaults, SdkTools.SerializeObject (new CyraNexConfiguration ())));
			// Bytes that do not deserialize to a configuration compare as not identical instead of
			// throwing.
			Assert.False (factory.IsIdenticalConf (saved, new byte[] {1, 2}));

			// After unreadable bytes, setting the saved bytes must still read back identical to
			// them.
			factory.Settings = new byte[] {1, 2};
			factory.Settings = saved;
			Assert.True (factory.IsIdenticalConf (saved, factory.Settings));
		}

		[Fact]
		public void FeedStreamsTheCamerasFrames ()
		{
			CameraStandIn camera = HttpStreamSourceTests.StartCamera ();
			sdkNetVideoServerFeed feed = Factory (CameraConfiguration (camera.Port)).CreateBlock (null);
			List<byte[]> frames = new List<byte[]> ();
			ManualResetEvent done = new ManualResetEvent (false);
			feed.MediaData += (s, e) =>
			{
				// Each MediaData event carries the frame bytes in the first media package of its
				// first stream package.
				frames.Add (e.Packages[0].PackageCollection[0].byData);
				if (frames.Count == 3) {done.Set ();}
			};
			// Waits up to ten seconds for three frames; done is what tells the test thread the
			// handler has seen them.
			Assert.True (done.WaitOne (10000));
			feed.Close ();
			camera.Stop ();

			Assert.Equal (HttpStreamSourceTests.Frames, frames.Take (3));
			Assert.Equal (SdkGUIDs.MediaSubtype_MJPG, feed.StreamInfoList[0].vdoInfo.imgInfo.formatType);
			Assert.Equal (8000, feed.StreamInfoList[1].adoInfo.nSamplesPerSec);
			// After Close the owner answers null when asked for the stream infos of feed ID 1.
			Assert.Null (OwnerOf (feed).get_StreamInfos (1));
			// a format change that arrives after the close is dropped
			OwnerOf (feed).GetType ().GetMethod ("m_HttpStream_SourceFormatChanged", BindingFlags.NonPublic | BindingFlags.Instance).Invoke (OwnerOf (feed), new object[] {null, EventArgs.Empty});
		}

		[Fact]
		public void PtzEventsBecomeCameraCommands ()
		{
			// An empty frame list keeps the camera from serving video, so only the commands it
			// records matter.
			CameraStandIn camera = HttpStreamSourceTests.StartCamera (new byte[0][]);
			sdkNetVideoServerFeed feed = Factory (CameraConfiguration (camera.Port)).CreateBlock (null);
			Action<sdkPiEvtArgs, string[]> expect = (e, commands) =>
			{
				// Only the commands recorded after this event are compared, so each expectation
				// stands on its own.
				int before = camera.Commands.Count;
				feed.HandleChannelEvent (this, e);
				Assert.Equal (commands, camera.Commands.Skip (before));
			};

			// a new command stops first; a repeat without an int parameter sends nothing
			expect (Ptz (SdkEventGUIDs.PTZCommand.Pan_Left), new[] {"ipncptz=0", "ipncptz=1"});
			// 0.5 is a double, not an int, so this repeat of Pan_Left sends no command.
			expect (Ptz (SdkEventGUIDs.PTZCommand.Pan_Left, 0.5), new string[0]);
			// Patrol, then another command, stops the tour
			expect (Ptz (SdkEventGUIDs.PTZCommand.Patrol), new[] {"ipncptz=0", "ipncptz=12"});
			expect (Ptz (SdkEventGUIDs.PTZCommand.Tilt_Up), new[] {"ipncptz=13", "ipncptz=0", "ipncptz=3"});
			// presets are one-based and may repeat
			expect (Ptz (SdkEventGUIDs.PTZCommand.GotoPreset, 0), new[] {"ipncptz=0", "ptzpreset=1", "ipncptz=17"});
			expect (Ptz (SdkEventGUIDs.PTZCommand.GotoPreset, 4), new[] {"ipncptz=0", "ptzpreset=5", "ipncptz=17"});
			// not accepted by the feed
			expect (Ptz (SdkEventGUIDs.Channel.CaptureSourceConnectionFaulted), new string[0]);

			feed.Close ();
			camera.Stop ();
		}

		[Fact]
		public void ConnectionFaultPostsWarningOnlyWhenPostingIsOn ()
		{
			// Both values run the same scenario against a fresh dropping port, since each port
			// serves one connection only.
			foreach (bool bPost in new[] {true, false})
			{
				CyraNexConfiguration cfg = CameraConfiguration (DroppingPort ());
				cfg.bPostConnectionFaultedMsg = bPost;
				cfg.m_szPostConnectionFaultedMsg = "lost";
				List<sdkPiEvtArgs> posted = new List<sdkPiEvtArgs> ();
				ManualResetEvent got = new ManualResetEvent (false);
				sdkNetVideoServerFeed feed = Factory (cfg).CreateBlock (null);
				feed.ChannelEventPosted += (s, e) => {posted.Add (e); got.Set ();};
				// With posting on, the warning must arrive within ten seconds; with it off, two
				// seconds without one counts as none.
				Assert.Equal (bPost, got.WaitOne (bPost ? 10000 : 2000));
				if (bPost)
				{
					Assert.Equal (SdkEventGUIDs.Channel.CaptureSourceConnectionFaulted, posted[0].EventUID);
					Assert.Equal ("lost", posted[0].szTag);
				}
				feed.Close ();
			}
		}

		[Fact]
		public void GetIntSetsOnlyAMatchingWellFormedLine ()
		{
			int value = -1;
			// The leading CRLF shows that a key is found on a later line, not only at the start of
			// the text.
			Assert.True (Functions.GetInt ("\r\nbrightness=42", "brightness", ref value));
			Assert.Equal (42, value);
			Assert.False (Functions.GetInt ("contrast=7", "brightness", ref value));
			Assert.False (Functions.GetInt ("brightness=high", "brightness", ref value));
			Assert.False (Functions.GetInt ("brightness", "brightness", ref value));
			// The three failed lookups left value at 42, so GetInt writes to it only on success.
			Assert.Equal (42, value);
		}

		[Fact]
		public void CamInfoAnswersFalseForAnEmptyAddress ()
		{
			string result = "";
			// An empty address makes the lookup return false without reaching a server.
			Assert.False (Functions.getCyraNexCamInfo ("admin", "admin", "", 80, "/ini.htm", ref result));
		}
	}
}
