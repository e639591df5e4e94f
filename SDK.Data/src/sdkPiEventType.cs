/*
 * Serializable event kinds: one-time, start and stop, numbered from one.
 */
using System;
using System.Security;

namespace SDK.Data
{
    [Serializable]
    public enum sdkPiEventType
    {
        OneTimeEvent = 1,
        EventStart = 2,
        EventStop = 3,
    }
}
