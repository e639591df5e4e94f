/*
 * Declares what a media stream source over HTTP offers its users: events for media data, format
 * changes and connection faults or interruptions, a list of stream descriptions, a Start call, and
 * disposal with an optional timed wait.
 */
using System;
using System.Net.Security;
using System.Security.Cryptography.X509Certificates;
using System.Collections.Generic;
using SDK.Data;
using SDK.Tools2.Encryption;
namespace SDK.Tools2
{
    internal interface IHttpStreamSource
    {
        event EventHandler<sdkMediaDataEventArgs> MediaData;
        event EventHandler SourceFormatChanging;
        event EventHandler SourceFormatChanged;
        event EventHandler ConnectionFault;
        event EventHandler ConnectionInterrupted;
        List<sdkSTREAMINFO> StreamInfoList { get; }
        bool IsDoCredentials { set; }
        bool WaitForDispose(int msTimeout);
        void Dispose();
        void Start();
    }
}
