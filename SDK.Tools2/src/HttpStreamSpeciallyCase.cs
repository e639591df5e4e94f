/*
 * Holds one shared Guid constant under the CyraNex name.
 */
using System;

namespace SDK.Tools2
{
    public class HttpStreamSpeciallyCase
    {
        /// <summary>
        /// Parsed once at type initialization and never reassigned afterwards.
        /// </summary>
        public static readonly Guid CyraNex = new Guid("832DBE79-9501-4e3e-8BC5-1AC7A10E7260");
    }
}
