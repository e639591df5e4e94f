/*
 * Serializable choice of whether a search targets transactions or tags.
 */
using System;

namespace SDK.Data
{
    [Serializable]
    public enum sdkTransactSearchTarget
    {
        Transaction,
        Tag
    }
}
