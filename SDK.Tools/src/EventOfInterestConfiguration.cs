using System;
using System.Collections.Generic;
using SDK.Data;

namespace SDK.Tools
{
	/// <summary>
	/// The events of interest a module setting watches.
	/// </summary>
	[Serializable]
	public class EventOfInterestConfiguration : sdkIIdentical
	{
		public List<sdkEventOfInterest> EventsOfInterestColl;

		//
		// bCreateCollection: start with an empty collection rather than none
		//
		public EventOfInterestConfiguration (bool bCreateCollection)
		{
			if (bCreateCollection) {EventsOfInterestColl = new List<sdkEventOfInterest> ();}
		}

		//
		// Same events with the same tags, in the same order
		//
		public bool IsIdentical (sdkIIdentical obj)
		{
			EventOfInterestConfiguration cfg = obj as EventOfInterestConfiguration;
			if (cfg == null || (cfg.EventsOfInterestColl == null) != (EventsOfInterestColl == null)) {return false;}
			if (EventsOfInterestColl == null) {return true;}
			if (cfg.EventsOfInterestColl.Count != EventsOfInterestColl.Count) {return false;}

			for (int i = 0; i < EventsOfInterestColl.Count; i++)
			{
				if (!EventsOfInterestColl[i].IsIdentical (cfg.EventsOfInterestColl[i])) {return false;}
			}
			return true;
		}

		public EventOfInterestConfiguration Duplicate ()
		{
			EventOfInterestConfiguration r = new EventOfInterestConfiguration (EventsOfInterestColl != null);

			if (EventsOfInterestColl != null)
			{
				foreach (sdkEventOfInterest e in EventsOfInterestColl) {r.EventsOfInterestColl.Add (e.Dulpicate ());}
			}

			return r;
		}
	}
}
