// The start: a short console host for the plug-in modules. It does the host's part and no more:
// finds the module factories beside it, keeps their settings, serves the data adapter, runs the
// CyraNex camera source and the SMS alert module and routes the feed's events between them.
// Channels are numbered from 1 on its command line and in what it prints.
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.IO;
using System.Linq;
using System.Reflection;
using Com.CybeNo.App.Module.Pipeline.SourceRoot.CyraNexCam;
using SDK.Data;
using SDK.Module;
using SDK.Tools;
using SDK.Tools2;
using MobileAppModule;

namespace GalraTixHost
{
	/// <summary>
	/// Host is the data adapter passed to each module's CreateBlock, and modules ask it for shared
	/// data through GetData by string key.
	/// </summary>
	class Host : sdkIDataAdapter
	{
		/// <summary>
		/// Each pipeline's position in this list is its zero-based channel index; the console
		/// output adds 1 to it.
		/// </summary>
		List<sdkChannelPipeline> m_lsPipelines = new List<sdkChannelPipeline> ();
		/// <summary>
		/// Each factory's settings are kept here in a file named after its UniqueString, and the
		/// folder is created on the first Save.
		/// </summary>
		string m_szSettingsDir = Path.Combine (AppDomain.CurrentDomain.BaseDirectory, "settings");

		/// <summary>
		/// Answers only the two keys below and returns null for any other key.
		/// </summary>
		public object GetData (string szKey)
		{
			switch (szKey)
			{
				// AsReadOnly wraps the live list, so channels added after the call still show
				// through the returned collection.
				case "sdkChannelPipelineCollection": return m_lsPipelines.AsReadOnly ();
				// Builds a new snapshot of the event list on every call.
				case "sdkAvailiableChannelEvent": return new ReadOnlyCollection<sdkEventMetaData> (AvailableEvents ().ToList ());
			}
			return null;
		}

		//
		// The events of SdkEventGUIDs by name: the PTZ commands and the channel events
		//
		public static IEnumerable<sdkEventMetaData> AvailableEvents ()
		{
			// PTZ commands come first and channel events second; each type's own GUID is passed
			// along as the third argument of every entry built from its fields.
			foreach (Type t in new[] {typeof (SdkEventGUIDs.PTZCommand), typeof (SdkEventGUIDs.Channel)})
			{
				foreach (FieldInfo f in t.GetFields (BindingFlags.Public | BindingFlags.Static))
				{
					// Every public static field of these types is cast to Guid, so a field of any
					// other type would throw InvalidCastException.
					yield return new sdkEventMetaData ((Guid) f.GetValue (null), f.Name, t.GUID);
				}
			}
		}

		//
		// The factories marked [sdkModuleExt] in the assemblies beside the host
		//
		public List<sdkModuleFactoryAbstraction> FindFactories ()
		{
			List<sdkModuleFactoryAbstraction> lsFactories = new List<sdkModuleFactoryAbstraction> ();
			// Files are sorted by path so the modules are found and printed in the same order on
			// each run.
			foreach (string file in Directory.GetFiles (AppDomain.CurrentDomain.BaseDirectory, "*.dll").OrderBy (f => f))
			{
				Type[] types;
				try
				{
					types = Assembly.LoadFrom (file).GetTypes ();
				}
				catch (ReflectionTypeLoadException ex)
				{
					// types that need what this machine lacks (WPF) are left out
					types = ex.Types.Where (t => t != null).ToArray ();
				}
				catch (Exception)
				{
					// Any other load failure skips the file, for example BadImageFormatException
					// from a native DLL beside the host.
					continue;
				}

				// The attribute must be declared on the type itself, because inherit is false, and
				// the type must derive from sdkModuleFactoryAbstraction.
				foreach (Type t in types.Where (t => t.IsDefined (typeof (sdkModuleExtAttribute), false) && typeof (sdkModuleFactoryAbstraction).IsAssignableFrom (t)))
				{
					// Passing nonPublic true lets a factory with only a non-public parameterless
					// constructor be created.
					sdkModuleFactoryAbstraction factory = (sdkModuleFactoryAbstraction) Activator.CreateInstance (t, true);
					Console.WriteLine ("module: {0} {{{1}}}", factory.FriendlyName, ((sdkModuleExtAttribute) t.GetCustomAttributes (typeof (sdkModuleExtAttribute), false)[0]).UID);
					// Saved settings are restored before the change handler is attached, so a
					// change event raised by the restore itself does not write the file back.
					Restore (factory);
					// The handler casts the sender to the factory, so it relies on each factory
					// raising the event with itself as sender.
					factory.ModuleConfigurationChanged += (s, e) => Save ((sdkModuleFactoryAbstraction) s);
					lsFactories.Add (factory);
				}
			}
			return lsFactories;
		}

		/// <summary>
		/// Two factories with the same UniqueString would share one file.
		/// </summary>
		string SettingsFile (sdkModuleFactoryAbstraction factory) {return Path.Combine (m_szSettingsDir, factory.UniqueString + ".dat");}

		void Restore (sdkModuleFactoryAbstraction factory)
		{
			// When there is no file, the factory keeps its own default settings.
			if (File.Exists (SettingsFile (factory))) {factory.Settings = File.ReadAllBytes (SettingsFile (factory));}
		}

		public void Save (sdkModuleFactoryAbstraction factory)
		{
			Directory.CreateDirectory (m_szSettingsDir);
			// Overwrites the previous file with the factory's current serialized settings.
			File.WriteAllBytes (SettingsFile (factory), factory.Settings);
		}

		//
		// The channel built on a feed; its index is the channel's number
		//
		public int AddChannel (sdkNetVideoServerFeed feed)
		{
			m_lsPipelines.Add (new sdkChannelPipeline (feed));
			// Returns the new channel's zero-based index, so the first feed gets 0 and is printed
			// as channel 1.
			return m_lsPipelines.Count - 1;
		}
	}

	static class Program
	{
		const string USAGE = "usage: GalraTixHost.exe --ip ADDRESS --port N --user U --password P [--source MJPEG|H264|MPEG4] [--stream 0|1]\n"
			+ "  [--sms-contact NAME=NUMBER ...] [--sms-channel N] [--sms-event EVENT] [--sms-interval SECONDS] [--sms-text TEXT]";

		/// <summary>
		/// The name match ignores case, and First throws for an unknown name; while the arguments
		/// are parsed, that exception becomes the usage message and exit code 2.
		/// </summary>
		static Guid EventUID (string szName)
		{
			return Host.AvailableEvents ().First (m => m.EventFriendlyName.Equals (szName, StringComparison.OrdinalIgnoreCase)).EventUID;
		}

		static T Factory<T> (List<sdkModuleFactoryAbstraction> lsFactories, string szUID) where T : sdkModuleFactoryAbstraction
		{
			// Both ids are parsed as Guids, so letter case and brace style may differ; First
			// throws when no factory of type T has that id.
			return lsFactories.OfType<T> ().First (f => new Guid (f.UniqueString) == new Guid (szUID));
		}

		static int Main (string[] args)
		{
			CyraNexConfiguration camCfg = new CyraNexConfiguration ();
			VisualAppModuleConfiguration smsCfg = new VisualAppModuleConfiguration ();
			// alert is the first advanced SMS entry, and it starts with a single event of interest
			// (capture source connection faulted) whose UID --sms-event replaces.
			mobileSetting alert = smsCfg.cmbAdvance[0];
			alert.EOICfg.EventsOfInterestColl.Add (new sdkEventOfInterest (SdkEventGUIDs.Channel.CaptureSourceConnectionFaulted, false, null));
			try
			{
				// A missing value makes args[++i] throw IndexOutOfRangeException, and a bad number
				// or source name throws in Parse; the catch below turns both into the usage
				// message.
				for (int i = 0; i < args.Length; i++)
				{
					switch (args[i])
					{
						case "--ip": camCfg.m_szServerIP = args[++i]; break;
						case "--port": camCfg.m_iServerPort = int.Parse (args[++i]); break;
						case "--user": camCfg.m_szUserName = args[++i]; break;
						case "--password": camCfg.m_szPassword = args[++i]; break;
						case "--source": camCfg.m_iSourceType = (HttpStreamSourceType.Source) Enum.Parse (typeof (HttpStreamSourceType.Source), args[++i], true); break;
						case "--stream": camCfg.m_iStreamIndex = int.Parse (args[++i]); break;
						case "--sms-contact":
							// The split is limited to two parts, so "Ann=12=34" gives the name
							// "Ann" and the number "12=34", while a value with no '=' makes
							// contact[1] throw.
							string[] contact = args[++i].Split (new[] {'='}, 2);
							smsCfg.cmbBasic.phoneList.Add (new PhoneInfo (contact[0], contact[1]));
							smsCfg.cmbBasic.SMSfunction = true;
							break;
						case "--sms-channel":
							// A fresh list of 64 flags is made each time, so only the last
							// --sms-channel counts; "--sms-channel 3" sets index 2, and 0 or 65
							// throws.
							alert.ChannelNum = Enumerable.Repeat (false, 64).ToList ();
							alert.ChannelNum[int.Parse (args[++i]) - 1] = true;
							break;
						case "--sms-event": alert.EOICfg.EventsOfInterestColl[0].EventUID = EventUID (args[++i]); break;
						case "--sms-interval": alert.msSaveInterval = int.Parse (args[++i]); break;
						case "--sms-text": smsCfg.cmbBasic.sSendContext = args[++i]; break;
						default: throw new ArgumentException (args[i]);
					}
				}
				if (camCfg.m_szServerIP == "") {throw new ArgumentException ("--ip");}
			}
			catch (Exception)
			{
				Console.Error.WriteLine (USAGE);
				return 2;
			}

			Host host = new Host ();
			List<sdkModuleFactoryAbstraction> lsFactories = host.FindFactories ();

			sdkSourceRootFactoryAbstraction camFactory = Factory<sdkSourceRootFactoryAbstraction> (lsFactories, "3BBF5FF1-5687-4524-93CA-8AFB82B5F6CA");
			// The command-line configuration replaces whatever Restore loaded and is saved at
			// once, so the next run starts from it.
			camFactory.Settings = SdkTools.SerializeObject (camCfg);
			host.Save (camFactory);

			sdkVisualAppModuleFactoryAbstraction smsFactory = Factory<sdkVisualAppModuleFactoryAbstraction> (lsFactories, "6A1F3C52-8E4B-4D07-9B2A-5C3E7F19D480");
			smsFactory.Settings = SdkTools.SerializeObject (smsCfg);
			host.Save (smsFactory);
			// The SMS core is built and constructed before the feed exists, so it is ready before
			// any feed event can reach it.
			sdkVisualAppModuleCore smsCore = smsFactory.CreateBlock (host).Core;
			smsCore.Construct ();

			sdkNetVideoServerFeed feed = camFactory.CreateBlock (host);
			int iChannel = host.AddChannel (feed);
			feed.SourceFormatChanged += (s, e) =>
			{
				foreach (sdkSTREAMINFO info in feed.StreamInfoList)
				{
					// Video frame rate is printed as rate/scale, for example 30000/1001, and audio
					// as its sample rate.
					Console.WriteLine ("stream {0}: {1} {2}", info.id, info.type, info.type == sdkMEDIATYPE.MEDIATYPE_VIDEO
						? string.Format ("format {0}, {1}/{2} frames/s", info.vdoInfo.imgInfo.formatType, info.vdoInfo.frmRate.rate, info.vdoInfo.frmRate.scale)
						: string.Format ("format {0}, {1} Hz", info.adoInfo.audioFormatID, info.adoInfo.nSamplesPerSec));
				}
			};
			feed.MediaData += (s, e) =>
			{
				foreach (sdkStreamPackage p in e.Packages)
				{
					foreach (sdkMediaPackage m in p.PackageCollection) {Console.WriteLine ("channel {0}: {1} {2} bytes", iChannel + 1, p.Type, m.cbEffectiveData);}
				}
			};
			// Both feed events and typed event commands go through this delegate, so they are
			// printed and forwarded to the SMS core the same way.
			Action<object, int, sdkPiEvtArgs> deliver = (sender, iChannelIdx, e) =>
			{
				Console.WriteLine ("channel {0}: event {1} \"{2}\"", iChannelIdx + 1, Host.AvailableEvents ().FirstOrDefault (m => m.EventUID == e.EventUID).EventFriendlyName, e.szTag);
				smsCore.HandleChannelEvent (sender, iChannelIdx, e);
			};
			feed.ChannelEventPosted += (s, e) => deliver (s, iChannel, e);

			// typed commands: a PTZ command with an optional speed (0..1) or preset number, a channel
			// event by hand, or quit
			List<string> lsPTZ = typeof (SdkEventGUIDs.PTZCommand).GetFields ().Select (f => f.Name).ToList ();
			string line;
			// End of input ends the loop just as quit does.
			while ((line = Console.ReadLine ()) != null)
			{
				string[] words = line.Split (new[] {' '}, StringSplitOptions.RemoveEmptyEntries);
				if (words.Length == 0) {continue;}
				if (words[0] == "quit") {break;}

				int iEventChannel;
				// For example, "event CaptureSourceConnectionFaulted 2 gate front door" delivers
				// on index 1 with tag "gate" and description "front door"; a missing tag gives
				// null and a missing description an empty string.
				if (words[0] == "event" && words.Length > 2 && Host.AvailableEvents ().Any (m => m.EventFriendlyName.Equals (words[1], StringComparison.OrdinalIgnoreCase))
					&& int.TryParse (words[2], out iEventChannel) && iEventChannel >= 1 && iEventChannel <= 64)
				{
					deliver (host, iEventChannel - 1, new sdkPiEvtArgs {EventUID = EventUID (words[1]), EventType = sdkPiEventType.OneTimeEvent, EventTimeInUtc = DateTime.UtcNow,
						szTag = words.ElementAtOrDefault (3), szTagDesc = string.Join (" ", words.Skip (4))});
					continue;
				}

				// Matches without regard to case but keeps the declared field name, which GetField
				// below needs.
				string name = lsPTZ.FirstOrDefault (n => n.Equals (words[0], StringComparison.OrdinalIgnoreCase));
				if (name == null)
				{
					// Any line that is neither a PTZ command nor a well-formed event command
					// prints this help.
					Console.WriteLine ("commands: quit | event EVENT CHANNEL [TAG [DESCRIPTION]] | " + string.Join (" | ", lsPTZ.Select (n => n + (n.EndsWith ("Preset") ? " N" : " [speed]"))));
					Console.WriteLine ("events: " + string.Join (" ", Host.AvailableEvents ().Select (m => m.EventFriendlyName)));
					continue;
				}

				sdkPiEvtArgs evt = new sdkPiEvtArgs {EventUID = (Guid) typeof (SdkEventGUIDs.PTZCommand).GetField (name).GetValue (null), EventType = sdkPiEventType.OneTimeEvent, EventTimeInUtc = DateTime.UtcNow};
				int iPreset;
				double speed;
				// An integer is taken as a preset number only for commands ending in Preset;
				// otherwise, "1" fails that test and is sent as the double 1.0, "0.5" is sent as
				// 0.5, and a non-number adds no data.
				if (words.Length > 1 && int.TryParse (words[1], out iPreset) && name.EndsWith ("Preset")) {evt.tagAdditionalDat = SdkTools.SerializeObject (iPreset);}
				else if (words.Length > 1 && double.TryParse (words[1], System.Globalization.NumberStyles.Float, System.Globalization.CultureInfo.InvariantCulture, out speed)) {evt.tagAdditionalDat = SdkTools.SerializeObject (speed);}
				// The host is passed as the sender of the command.
				feed.HandleChannelEvent (host, evt);
				Console.WriteLine ("sent {0}", name);
			}

			// The SMS core is destroyed before the feed is closed.
			smsCore.Destroy ();
			feed.Close ();
			return 0;
		}
	}
}
