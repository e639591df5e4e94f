/*
 * Handler matching ReceiveRelayOn (DispId 21): relay number, bStart, server time and time zone.
 */
namespace PeldeRel
{
    using System;
    using System.Runtime.InteropServices;

    [ComVisible(false)]
    public delegate void _ISTWViewerEvents_ReceiveRelayOnEventHandler([In] short nRelay, [In] short bStart, [In] int ServerTime, [In] int TimeZone);
}
