/*
 * Enums for service security mode, media track type, database query matching mode and application
 * event kind. The application event kind uses the same values, one to three, as sdkPiEventType.
 */
using System;

namespace SDK.Data
{
    #region Namespace: SDK.Data

	public enum ServiceSecurityMode
	{
		None, Transport_Windows
	}

    [Serializable]
    public enum sdkMEDIATYPE
    {
        MEDIATYPE_VIDEO,
        MEDIATYPE_AUDIO,
        MEDIATYPE_CYBENO_AUDIO
    }

    [Serializable]
    public enum sdkDBQueryMode
    {
        Exact,
        Contained,
        Wildcard,
    }

    [Serializable]
    public enum sdkAppEventType
    {
        OneTimeEvent = 1,
        EventStart = 2,
        EventStop = 3,
    }

    #endregion
}
