/*
 * Runs the mobile SMS alert module end to end, with the GSM modem library recording messages
 * instead of sending them. Each test builds a configuration of contacts and alert settings, loads
 * it through the factory, constructs the module core, delivers channel events and reads back
 * GsmModem.SentMessages. Run clears that record first and destroys the core afterwards, so each
 * call sees only its own messages. Messages are awaited by polling until the expected count
 * arrives or a deadline passes.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading;
using MobileAppModule;
using SDK.Data;
using SDK.Module;
using SDK.Tools;
using SourceForge.GSM;
using SourceForge.GSM.EventArg;
using Xunit;

namespace GalraTix.Tests
{
	public class MobileAppModuleTests
	{
		static readonly Guid Motion = Guid.NewGuid (), Other = Guid.NewGuid ();
		/// <summary>
		/// Event times are offsets in seconds from today's noon in UTC, so the intervals in the
		/// tests are plain second counts.
		/// </summary>
		static readonly DateTime Noon = DateTime.Today.AddHours (12).ToUniversalTime ();

		static mobileSetting Setting (string name, Guid evt, int interval = 0, params sdkTagsOfInterest[] tags)
		{
			mobileSetting s = new mobileSetting {SettingName = name, msSaveInterval = interval};
			// Tag filtering is switched on only when tags are given.
			s.EOICfg.EventsOfInterestColl.Add (new sdkEventOfInterest (evt, tags.Length > 0, tags.ToList ()));
			return s;
		}

		static VisualAppModuleConfiguration Config (int contacts, params mobileSetting[] settings)
		{
			VisualAppModuleConfiguration cfg = new VisualAppModuleConfiguration ();
			cfg.cmbBasic.SMSfunction = true;
			cfg.cmbBasic.sSendContext = "alert";
			for (int i = 0; i < contacts; i++) {cfg.cmbBasic.phoneList.Add (new PhoneInfo ("c" + i, "+10" + i));}
			// The default advanced settings are cleared so that only the settings passed in apply.
			cfg.cmbAdvance.Clear ();
			cfg.cmbAdvance.AddRange (settings);
			return cfg;
		}

		static sdkPiEvtArgs Event (Guid uid, double seconds, string tag = "tag")
		{
			return new sdkPiEvtArgs {EventUID = uid, EventTimeInUtc = Noon.AddSeconds (seconds), szTag = tag, szTagDesc = "desc"};
		}

		// The module as the factory creates it for the host, constructed, and destroyed after the test
		static List<MessageSentEventArgs> Run (VisualAppModuleConfiguration cfg, int expected, Action<sdkVisualAppModuleCore> deliver)
		{
			GsmModem.ClearSentMessages ();
			MobileAppModuleFactory factory = new MobileAppModuleFactory ();
			factory.Settings = SdkTools.SerializeObject (cfg);
			sdkVisualAppModuleCore core = factory.CreateBlock (null).Core;
			Assert.True (core.Construct ());
			try
			{
				deliver (core);
				// With messages expected, waits up to ten seconds for them; with none expected,
				// only half a second.
				DateTime until = DateTime.Now.AddSeconds (expected > 0 ? 10 : 0.5);
				while (DateTime.Now < until && GsmModem.SentMessages.Count < expected) {Thread.Sleep (20);}
				// A further 100 ms catches any message beyond the expected count, so tests can
				// assert that no extra one was sent.
				Thread.Sleep (100);
				return GsmModem.SentMessages;
			}
			finally
			{
				// Destroy runs even when an assertion inside deliver fails.
				core.Destroy ();
			}
		}

		[Fact]
		public void EventOfInterestOnEnabledChannelTextsEveryContact ()
		{
			List<MessageSentEventArgs> sent = Run (Config (2, Setting ("S1", Motion)), 2, core =>
			{
				Assert.Equal (new[] {Motion}, core.EventOfInterests);
				// Channel 0 appears as "Channel 1" in the text checked below, so the numbers shown
				// count from one.
				core.HandleChannelEvent (this, 0, Event (Motion, 0));
			});
			Assert.Equal (new[] {"+100", "+101"}, sent.Select (m => m.Message.Number));
			Assert.StartsWith ("alert [S1] Channel 1: tag desc ", sent[0].Message.Text);
			// Port 1, no service center and neither UCS-2 nor flash are what the default basic
			// settings give.
			Assert.Equal ("COM1", sent[0].PortName);
			Assert.Null (sent[0].Message.ServiceCenter);
			Assert.False (sent[0].Message.IsUnicode || sent[0].Message.IsFlash);

			// Two settings for Motion still list Motion once: the interests follow the settings'
			// order without duplicates.
			Run (Config (1, Setting ("a", Motion), Setting ("b", Other), Setting ("c", Motion)), 0, core => Assert.Equal (new[] {Motion, Other}, core.EventOfInterests));
			// a setting without an event collection or event configuration leaves the module interested in nothing
			mobileSetting noCollection = Setting ("n", Motion), noEvents = Setting ("e", Motion);
			noCollection.EOICfg.EventsOfInterestColl = null;
			noEvents.EOICfg = null;
			Run (Config (1, Setting ("a", Motion), noCollection, noEvents), 0, core => Assert.Empty (core.EventOfInterests));
		}

		[Fact]
		public void DisabledChannelOtherEventSmsOffOrNoContactsSendNothing ()
		{
			List<MessageSentEventArgs> sent = Run (Config (1, Setting ("S1", Motion)), 1, core =>
			{
				// Channel 5 is not enabled and Other is not the setting's event, so only the third
				// call sends.
				core.HandleChannelEvent (this, 5, Event (Motion, 0));
				core.HandleChannelEvent (this, 0, Event (Other, 1));
				core.HandleChannelEvent (this, 0, Event (Motion, 2, "last"));
			});
			Assert.Contains ("last", sent.Single ().Message.Text);

			VisualAppModuleConfiguration off = Config (1, Setting ("S1", Motion));
			off.cmbBasic.SMSfunction = false;
			// With SMS switched off, or with an empty phone list, nothing is sent; Run waits only
			// half a second here.
			Assert.Empty (Run (off, 0, core => core.HandleChannelEvent (this, 0, Event (Motion, 0))));
			Assert.Empty (Run (Config (0, Setting ("S1", Motion)), 0, core => core.HandleChannelEvent (this, 0, Event (Motion, 0))));
		}

		[Fact]
		public void TagsMatchPlainTrimmedIgnoringCaseOrByPattern ()
		{
			VisualAppModuleConfiguration cfg = Config (1,
				Setting ("plain", Motion, 0, new sdkTagsOfInterest (" Door ", "", false)),
				Setting ("regex", Motion, 0, new sdkTagsOfInterest (@"^cam\d+$", "", true)));
			List<MessageSentEventArgs> sent = Run (cfg, 2, core =>
			{
				core.HandleChannelEvent (this, 0, Event (Motion, 0, "window"));
				core.HandleChannelEvent (this, 0, Event (Motion, 1, "CAM7"));
				core.HandleChannelEvent (this, 0, Event (Motion, 2, "DOOR"));
				core.HandleChannelEvent (this, 0, Event (Motion, 3, "cam12"));
			});
			// The setting name is the second word of each text, after the send context.
			Assert.Equal (new[] {"[plain]", "[regex]"}, sent.Select (m => m.Message.Text.Split (' ')[1]));
		}

		[Fact]
		public void IntervalHoldsBackAndEachMatchingSettingSends ()
		{
			// With a 30 second interval the event at 10 s is held back, and the one at 31 s is
			// past the interval and sends.
			List<MessageSentEventArgs> sent = Run (Config (1, Setting ("S1", Motion, 30)), 2, core =>
			{
				core.HandleChannelEvent (this, 0, Event (Motion, 0, "first"));
				core.HandleChannelEvent (this, 0, Event (Motion, 10, "held"));
				core.HandleChannelEvent (this, 0, Event (Motion, 31, "after"));
			});
			// The event tag is the fifth word, after "alert", "[S1]", "Channel" and "1:".
			Assert.Equal (new[] {"first", "after"}, sent.Select (m => m.Message.Text.Split (' ')[4]));

			// Two settings for the same event send one message each for a single event.
			sent = Run (Config (1, Setting ("A", Motion), Setting ("B", Motion)), 2, core => core.HandleChannelEvent (this, 0, Event (Motion, 0)));
			Assert.Equal (new[] {"[A]", "[B]"}, sent.Select (m => m.Message.Text.Split (' ')[1]));
		}

		[Fact]
		public void SenderRepeatsAndAppliesOptions ()
		{
			VisualAppModuleConfiguration cfg = Config (2, Setting ("S1", Motion));
			mobileBasic b = cfg.cmbBasic;
			// bMtimes with sMtimes "3" sends each message three times per contact, and iPort 4
			// selects COM4.
			b.bMtimes = true; b.sMtimes = "3"; b.bSMSC = true; b.sSMSC = "+999"; b.bUnicode = true; b.bImDisplay = true; b.iPort = 4;
			List<MessageSentEventArgs> sent = Run (cfg, 6, core => core.HandleChannelEvent (this, 0, Event (Motion, 0)));
			// All repeats to one contact come before the next contact.
			Assert.Equal (new[] {"+100", "+100", "+100", "+101", "+101", "+101"}, sent.Select (m => m.Message.Number));
			Assert.All (sent, m => Assert.True (m.PortName == "COM4" && m.Message.ServiceCenter == "+999" && m.Message.IsUnicode && m.Message.IsFlash));

			// A repeat count that is not a number falls back to one message per contact.
			b.sMtimes = "many";
			b.bSMSC = false;
			sent = Run (cfg, 2, core => core.HandleChannelEvent (this, 0, Event (Motion, 0)));
			Assert.Equal (2, sent.Count);
			Assert.Null (sent[0].Message.ServiceCenter);
		}

		[Fact]
		public void FactorySettingsRoundTripAndCompare ()
		{
			MobileAppModuleFactory factory = new MobileAppModuleFactory ();
			byte[] defaults = factory.Settings;
			VisualAppModuleConfiguration cfg = Config (1, Setting ("S1", Motion, 5, new sdkTagsOfInterest ("t", "", false)));
			factory.Settings = SdkTools.SerializeObject (cfg);
			byte[] saved = factory.Settings;

			Assert.True (factory.IsIdenticalConf (saved, SdkTools.SerializeObject (cfg)));
			Assert.False (factory.IsIdenticalConf (saved, defaults));
			// Changing one channel flag after saving must make the comparison fail, so channel
			// flags take part in it.
			cfg.cmbAdvance[0].ChannelNum[3] = true;
			Assert.False (factory.IsIdenticalConf (saved, SdkTools.SerializeObject (cfg)));
			Assert.False (factory.IsIdenticalConf (saved, new byte[] {0}));

			// a duplicate is edited apart from its original
			VisualAppModuleConfiguration copy = cfg.Duplicate ();
			// Changes to the copy's channel flags and event list must not reach cfg, so Duplicate
			// copies these lists.
			copy.cmbAdvance[0].ChannelNum[5] = true;
			copy.cmbAdvance[0].EOICfg.EventsOfInterestColl.Clear ();
			Assert.False (cfg.cmbAdvance[0].ChannelNum[5]);
			Assert.False (copy.IsIdentical (cfg));

			factory.ResetConfigurationToDefault ();
			// Reset brings the settings back to bytes identical to a fresh factory's.
			Assert.True (factory.IsIdenticalConf (defaults, factory.Settings));
		}
	}
}
