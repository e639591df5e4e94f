using System;

namespace SDK.Data
{
	/// <summary>
	/// One recorded media file in the storage database. UtcEndTime is null while the recording has
	/// not finished.
	/// </summary>
	[Serializable]
	public class sdkMediaStorageEventQueryResult
	{
        //
        // Media Storage Event Beginning Time (UTC)
        //
		public DateTime UtcBeginTime;
        //
        // Media Storage Event Ending Time (UTC)
        //
		public Nullable<DateTime> UtcEndTime;
        //
        // Full-path to the media file (may have zero characters in length)
        //
		public string StorageRelativePath;
        //
        // Full-path to the media file (may have zero characters in length)
        //
		public string StorageDir;
        //
        // Index of channel in the VMS
        //
		public int ChannelIndex;
        //
        // Which media type of the storage
        //
		public Guid MediaContainerTypeUID;
        //
        // Is this media file being currently written
        //
		public bool IsCreating;
        //
        // Is this media file allowed be deleted when space is running out
        //
		public bool IsAllowRecycle;
        //
        // Unique ID for the media file in the database (also can be used to retrieve media content) of this event
        //
		public long MediaID;
	}
	
	/// <summary>
	/// A tag match together with the media storage event it belongs to. A null end time means the
	/// tag's end is not known.
	/// </summary>
	[Serializable]
	public class sdkTaggedMediaQueryResult
	{
        //
        // Actual Tag
        //
		public string szTag;
        //
        // Descriptions for this tag
        //
		public string szTagDesc;
        //
        // Tag Additional Binary Data
        //
        public byte[] TagAdditionalDat;
        //
        // Corresponding Media-Storage Event This Tag Belongs to
        //
        public sdkMediaStorageEventQueryResult MediaDat;
        //
        // Beginning Time (UTC) for This Tag
        //
        public DateTime UtcTagBeginTime;
        //
        // Ending Time (UTC) for This Tag
        //
        public Nullable<DateTime> UtcTagEndTime;
	}
	
	/// <summary>
	/// A stored tag. TagEntryID is the key that RemoveTag takes.
	/// </summary>
	[Serializable]
	public class sdkTagDescription
	{
        //
        // The Actual Tag
        //
		public string Tag;
        //
        // Description for this Tag
        //
		public string TagDesc;
        //
        // Additional Binary Data
        //
        public byte[] TagAdditionalDat;
        //
        // Related Channel Number(from VMS)
        //
        public int ChannelIndex;
        //
        // Timespan for this Tag
        //
        public DateTime UtcTagBeginTime;
        //
        public Nullable<DateTime> UtcTagEndTime;
        //
        // An Unique ID for the tag within the database
        //
        public long TagEntryID;
	}
}
