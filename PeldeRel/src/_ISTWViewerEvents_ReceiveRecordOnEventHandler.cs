/*
 * Handler matching ReceiveRecordOn (DispId 23): bStart, server time and time zone, with no
 * channel.
 */
namespace PeldeRel
{
    using System;
    using System.Runtime.InteropServices;

    [ComVisible(false)]
    public delegate void _ISTWViewerEvents_ReceiveRecordOnEventHandler([In] short bStart, [In] int ServerTime, [In] int TimeZone);
}
