using System;
using System.Collections.Generic;
using SDK.Data;

namespace SDK.Tools
{
	/// <summary>
	/// The events of interest a module setting watches.
	/// </summary>
	[Serializable]
	public class EventOfInterestConfiguration
	{
		public List<sdkEventOfInterest> EventsOfInterestColl;

		//
		// bCreateCollection: start with an empty collection rather than none
		//
		public EventOfInterestConfiguration (bool bCreateCollection)
		{
			if (bCreateCollection) {EventsOfInterestColl = new List<sdkEventOfInterest> ();}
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
