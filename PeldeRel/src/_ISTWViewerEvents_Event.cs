namespace PeldeRel
{
    using System;
    using System.Runtime.InteropServices;
    using System.Threading;

    /// <summary>
    /// The coclass interface: the viewer's methods and events as a program creating the control sees
    /// them. CoClass names the class that is created for it.
    /// </summary>
    [ComImport, Guid("699F95D8-5EFD-413D-8C7B-E9BF36DC3FF2"), CoClass(typeof(ALREDORViewerClass))]
    public interface ALREDORViewer : ISTWViewer, _ISTWViewerEvents_Event
    {
    }

    /// <summary>
    /// The viewer's events as .NET events (FocusOn_Event, since FocusOn is also a property);
    /// ComEventInterface routes a subscription to the event provider, which advises a sink on the
    /// control's connection point.
    /// </summary>
    [ComEventInterface(typeof(_ISTWViewerEvents), typeof(_ISTWViewerEvents_EventProvider)), TypeLibType((short) 0x10), ComVisible(false)]
    public interface _ISTWViewerEvents_Event
    {
        event _ISTWViewerEvents_VideoTypeChangedEventHandler VideoTypeChanged;
        event _ISTWViewerEvents_DisconnectedEventHandler Disconnected;
        event _ISTWViewerEvents_ConnectedEventHandler Connected;
        event _ISTWViewerEvents_ReceivedGetMDSetupEventHandler ReceivedGetMDSetup;
        event _ISTWViewerEvents_ReceivedSetMDSetupEventHandler ReceivedSetMDSetup;
        event _ISTWViewerEvents_FocusOnEventHandler FocusOn_Event;
        event _ISTWViewerEvents_LButtonDownEventHandler LButtonDown;
        event _ISTWViewerEvents_LButtonUpEventHandler LButtonUp;
        event _ISTWViewerEvents_LButtonDblClkEventHandler LButtonDblClk;
        event _ISTWViewerEvents_MouseMoveEventHandler MouseMove;
        event _ISTWViewerEvents_RButtonDownEventHandler RButtonDown;
        event _ISTWViewerEvents_RButtonUpEventHandler RButtonUp;
        event _ISTWViewerEvents_RButtonDblClkEventHandler RButtonDblClk;
        event _ISTWViewerEvents_ReceiveSensorOnEventHandler ReceiveSensorOn;
        event _ISTWViewerEvents_ReceiveMDOnEventHandler ReceiveMDOn;
        event _ISTWViewerEvents_ReceiveVLossEventHandler ReceiveVLoss;
        event _ISTWViewerEvents_RecvFrameDataEventHandler RecvFrameData;
        event _ISTWViewerEvents_ReceiveFirstFrameEventHandler ReceiveFirstFrame;
        event _ISTWViewerEvents_ReceiveTextEventHandler ReceiveText;
        event _ISTWViewerEvents_ReceiveRelayOnEventHandler ReceiveRelayOn;
        event _ISTWViewerEvents_ReceiveSystemLogEventHandler ReceiveSystemLog;
        event _ISTWViewerEvents_ReceiveRecordOnEventHandler ReceiveRecordOn;
        event _ISTWViewerEvents_ReceiveServerInfoEventHandler ReceiveServerInfo;
    }

    /// <summary>
    /// A frame the control hands to RecvFrameData. None of its members is called here, so none is
    /// declared; its interface ID is not given in these files and this one is the project's own.
    /// </summary>
    [ComImport, Guid("3F1C2A54-7B8E-4C6D-9A0F-2E5D7C8B9A11"), InterfaceType(ComInterfaceType.InterfaceIsIUnknown)]
    public interface FrameHeader
    {
    }

    /// <summary>
    /// The server description the control hands to ReceiveServerInfo. None of its members is
    /// called here; its interface ID is not given in these files and this one is the project's own.
    /// </summary>
    [ComImport, Guid("3F1C2A54-7B8E-4C6D-9A0F-2E5D7C8B9A12"), InterfaceType(ComInterfaceType.InterfaceIsIUnknown)]
    public interface STWLServerInfo
    {
    }

    internal sealed partial class _ISTWViewerEvents_EventProvider
    {
        event _ISTWViewerEvents_FocusOnEventHandler _ISTWViewerEvents_Event.FocusOn_Event
        {
            add { FocusOn += value; }
            remove { FocusOn -= value; }
        }

        ~_ISTWViewerEvents_EventProvider()
        {
            Cleanup();
        }

        /// <summary>
        /// Unadvises every sink and releases the connection point; called by Dispose and the
        /// finalizer.
        /// </summary>
        private void Cleanup()
        {
            Monitor.Enter(this);
            try
            {
                if (m_ConnectionPoint != null)
                {
                    foreach (_ISTWViewerEvents_SinkHelper sink in m_aEventSinkHelpers)
                        m_ConnectionPoint.Unadvise(sink.m_dwCookie);
                    m_aEventSinkHelpers.Clear();
                    Marshal.ReleaseComObject(m_ConnectionPoint);
                }
            }
            catch (Exception)
            {
            }
            finally
            {
                Monitor.Exit(this);
            }
        }
    }
}
