using System;
using System.Collections.Generic;

namespace SDK.Data
{
	/// <summary>
	/// Database services for tags and recorded media. For the methods that carry the note, the
	/// search range must stay below Int32.Max in the unit the service uses.
	/// </summary>
	public interface sdkIPlaybackServices
	{
        //
        // Add a Tag
        // The reason why only the <tmTagUtcStart> argument has not been nullable is that the backend database design is lack of consideration for unknown beginning time.
        //
        // NOTE :: The absolute Time Span of the search range must < Int32.Max
        sdkTagDescription AddTag(string szTag, string szTagDesc, byte[] TagAdditionalDat, DateTime tmTagUtcStart, Nullable<DateTime> tmTagUtcEnd, int iChannelIndex, long iMediaID);

        //
        // Query Media-Storage Events
        //
		IList<sdkMediaStorageEventQueryResult> QueryMediaStorageEvent (DateTime tmUtcStart, DateTime tmUtcEnd, int iChannelIndex);
        //
        // Query Media-Storage Events By ID
        //
		sdkMediaStorageEventQueryResult QueryMediaStorageEvent (long iMediaID);

        //
        // Query the Tag by Tag string & timespan of the media
        //
        // NOTE :: The absolute Time Span of the search range must < Int32.Max
        IList<sdkTagDescription> QueryTag(DateTime tmUtcStart, DateTime tmUtcEnd, int iChannelIndex, Nullable<long> iMediaID);

        //
        // Query Medias by Tags (Used for cataloging and searching)
        //
        // NOTE :: The absolute Time Span of the search range must < Int32.Max
        IList<sdkTaggedMediaQueryResult> QueryMediaByTag(DateTime tmUtcStart, DateTime tmUtcEnd, IList<int> ChannelIndexColl, string szTag, sdkDBQueryMode queryMode, Char escapeChar, int iResultStart, int nResultCnt);

        //
        // Remvoe media-storage event from the database, with the option of removing the physical media file too
        //
        bool RemoveMediaStorageEvent(long iMediaID, out bool bSucceedDeleteFile);

        //
        // Remove a tag from the database
        //
        bool RemoveTag(long iTagEntryID);
	}
}
