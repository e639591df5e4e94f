using System;
using System.Collections.Generic;
using SDK.Data;

namespace SDK.Module
{
	/// <summary>
	/// Owner of a feed: the source module that fills it.
	/// </summary>
	public abstract class sdkNetServerVideoFeedOwner
	{
		public abstract void CloseFeed (sdkNetVideoServerFeed feed);

		public abstract void HandleChannelEvent (sdkNetVideoServerFeed feed, object sender, sdkPiEvtArgs e);

		public abstract IList<sdkSTREAMINFO> get_StreamInfos (int iFeedID);
	}

	/// <summary>
	/// The media source of one channel. Only its owner injects media and stream info; the host's
	/// channel events reach the owner only when their UID was accepted at construction.
	/// </summary>
	public class sdkNetVideoServerFeed : sdkIMediaSource
	{
		int m_iFeedID;
		sdkNetServerVideoFeedOwner m_Owner;
		List<Guid> m_lsAcceptedEventUIDs;
		IList<sdkSTREAMINFO> m_StrmInfo = new List<sdkSTREAMINFO> ();

		public event EventHandler<sdkMediaDataEventArgs> MediaData;
		public event EventHandler SourceFormatChanging;
		public event EventHandler SourceFormatChanged;

		//
		// Fired for each channel event the owner posts
		//
		public event EventHandler<sdkPiEvtArgs> ChannelEventPosted;

		public sdkNetVideoServerFeed (int feedID, sdkNetServerVideoFeedOwner owner, List<Guid> acceptedEventUIDs)
		{
			m_iFeedID = feedID;
			m_Owner = owner;
			m_lsAcceptedEventUIDs = acceptedEventUIDs ?? new List<Guid> ();
		}

		public int FeedID {get {return m_iFeedID;}}

		public IList<sdkSTREAMINFO> StreamInfoList {get {return m_StrmInfo;}}

		public void InjectMediaData (sdkNetServerVideoFeedOwner owner, IList<sdkStreamPackage> packages)
		{
			EventHandler<sdkMediaDataEventArgs> h = MediaData;
			if (owner == m_Owner && h != null) {h (this, new sdkMediaDataEventArgs (packages));}
		}

		public void Set_StreamInfoColl (sdkNetServerVideoFeedOwner owner, IList<sdkSTREAMINFO> streamInfo)
		{
			if (owner != m_Owner) {return;}

			EventHandler h = SourceFormatChanging;
			if (h != null) {h (this, EventArgs.Empty);}

			m_StrmInfo = streamInfo ?? new List<sdkSTREAMINFO> ();

			h = SourceFormatChanged;
			if (h != null) {h (this, EventArgs.Empty);}
		}

		public void PostChannelEvent (sdkPiEvtArgs e)
		{
			EventHandler<sdkPiEvtArgs> h = ChannelEventPosted;
			if (h != null) {h (this, e);}
		}

		//
		// A channel event from the host, handed to the owner when accepted
		//
		public void HandleChannelEvent (object sender, sdkPiEvtArgs e)
		{
			if (e != null && m_lsAcceptedEventUIDs.Contains (e.EventUID)) {m_Owner.HandleChannelEvent (this, sender, e);}
		}

		public void Close () {m_Owner.CloseFeed (this);}
	}
}
