/*
 * Handler matching ReceiveVLoss (DispId 16): event channel, bStart, server time and time zone.
 */
namespace PeldeRel
{
    using System;
    using System.Runtime.InteropServices;

    [ComVisible(false)]
    public delegate void _ISTWViewerEvents_ReceiveVLossEventHandler([In] short nEventCh, [In] short bStart, [In] int ServerTime, [In] int TimeZone);
}
