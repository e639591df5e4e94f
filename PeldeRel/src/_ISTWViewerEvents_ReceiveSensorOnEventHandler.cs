/*
 * Handler matching ReceiveSensorOn (DispId 14): channel, bStart, server time and time zone.
 */
namespace PeldeRel
{
    using System;
    using System.Runtime.InteropServices;

    [ComVisible(false)]
    public delegate void _ISTWViewerEvents_ReceiveSensorOnEventHandler([In] short ch, [In] short bStart, [In] int ServerTime, [In] int TimeZone);
}
