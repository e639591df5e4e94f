/*
 * Exercises the event forwarding of the ActiveX control wrappers without creating their controls.
 * Each wrapper is made with FormatterServices.GetUninitializedObject, so no constructor runs, and
 * its event multicaster is built around it. Calling a multicaster's sink methods must raise the
 * matching wrapper events with their arguments, while a sink call with no subscriber adds nothing.
 * The last test checks that the interop sink helper calls only the delegate it has been given.
 */
using System;
using System.Collections.Generic;
using System.Runtime.Serialization;
using AxDranoLia;
using AxPeldeRel;
using Xunit;

namespace GalraTix.Tests
{
	// The ActiveX wrappers cannot create their controls here (no COM); their event forwarding runs
	// on wrappers made without a constructor.
	public class ActiveXWrapperTests
	{
		[Fact]
		public void PlayerEventsReachTheWrappersSubscribersWithTheirArguments ()
		{
			// GetUninitializedObject skips every constructor, so the wrapper's event fields start
			// empty and the lambdas below are its only handlers.
			AxALREDORPlayer player = (AxALREDORPlayer) FormatterServices.GetUninitializedObject (typeof (AxALREDORPlayer));
			AxALREDORPlayerEventMulticaster sink = new AxALREDORPlayerEventMulticaster (player);
			List<string> seen = new List<string> ();
			player.FocusOnEvent += (s, e) => seen.Add ("focus " + (s == player));
			player.LButtonDown += (s, e) => seen.Add ("ldown " + e.wParam + "," + e.lParam);
			player.RButtonDblClk += (s, e) => seen.Add ("rdbl " + e.wParam + "," + e.lParam);

			sink.FocusOn ();
			sink.LButtonDown (1, 2);
			// Nothing subscribed to LButtonUp, so this call must leave seen unchanged; that is why
			// the expected list has three entries for four calls.
			sink.LButtonUp (3, 4);
			sink.RButtonDblClk (5, 6);
			Assert.Equal (new[] {"focus True", "ldown 1,2", "rdbl 5,6"}, seen);
		}

		[Fact]
		public void ViewerEventsReachTheWrappersSubscribersWithTheirArguments ()
		{
			AxALREDORViewer viewer = (AxALREDORViewer) FormatterServices.GetUninitializedObject (typeof (AxALREDORViewer));
			AxALREDORViewerEventMulticaster sink = new AxALREDORViewerEventMulticaster (viewer);
			List<string> seen = new List<string> ();
			viewer.Disconnected += (s, e) => seen.Add ("disconnected " + e.err);
			viewer.ReceiveMDOn += (s, e) => seen.Add ("md " + e.nEventCh + "," + e.bStart + "," + e.serverTime + "," + e.timeZone);
			viewer.ReceiveText += (s, e) => seen.Add ("text " + e.bstrText);
			viewer.MouseMoveEvent += (s, e) => seen.Add ("move " + e.wParam);
			viewer.ReceiveFirstFrame += (s, e) => seen.Add ("first");

			sink.Disconnected (7);
			sink.ReceiveMDOn (2, 1, 1000, -8);
			sink.ReceiveText ("hello");
			sink.MouseMove (9, 0);
			sink.ReceiveFirstFrame ();
			// Connected has no subscriber here, so nothing may follow "first".
			sink.Connected ();
			Assert.Equal (new[] {"disconnected 7", "md 2,1,1000,-8", "text hello", "move 9", "first"}, seen);
		}

		[Fact]
		public void InteropSinkHelperForwardsToItsDelegateOnly ()
		{
			// The nonpublic constructor is reached through CreateInstance with nonPublic true.
			// FocusOn and LButtonDown run with no delegate assigned and must neither throw nor
			// count, so only LButtonUp adds 2 + 3 = 5.
			DranoLia._ISTWPlayerEvents_SinkHelper helper = (DranoLia._ISTWPlayerEvents_SinkHelper) Activator.CreateInstance (typeof (DranoLia._ISTWPlayerEvents_SinkHelper), true);
			int calls = 0;
			helper.FocusOn ();
			helper.m_LButtonUpDelegate = (w, l) => calls += w + l;
			helper.LButtonUp (2, 3);
			helper.LButtonDown (10, 10);
			Assert.Equal (5, calls);
		}
	}
}
