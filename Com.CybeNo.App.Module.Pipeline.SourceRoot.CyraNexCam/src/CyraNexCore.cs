/*
 * Connects one network camera to the SDK's video-feed system. get_Feed builds the feed on first
 * call, creates the PTZ controller, and sets up, wires and starts the HTTP stream source. From
 * then on, stream callbacks forward media packets and format changes into the feed under m_Sync,
 * and connection failures become channel events. HandleChannelEvent turns PTZ GUIDs from the
 * application into CyraNexPTZ commands. It needs get_Feed to have run first, because m_PTZ and
 * m_feed are created there. CloseFeed releases the feed, so later callbacks find m_feed null and
 * do nothing.
 */
using System;
using System.Collections.Generic;


using SDK.Module;
using SDK.Data;
using SDK.Tools;
using SDK.Tools2;


using Com.CybeNo.App.Module.Pipeline.SourceRoot.CyraNexCam.Properties;



namespace Com.CybeNo.App.Module.Pipeline.SourceRoot.CyraNexCam
{
  /// <summary>
  /// The feed is created with this object as its owner, and the feed calls back into CloseFeed,
  /// HandleChannelEvent and get_StreamInfos.
  /// </summary>
  internal class CyraNexCore : sdkNetServerVideoFeedOwner
  {
    CyraNexConfiguration m_Cfg;
    CyraNexFactory m_Factory;

    /// <summary>
    /// The same value is the ID the feed is created with and the only ID get_StreamInfos answers
    /// for.
    /// </summary>
    private int m_iFeedID;
    private sdkNetVideoServerFeed m_feed;
    /// <summary>
    /// Stays null until the stream source reports a format, and is reset to null whenever the
    /// format starts changing.
    /// </summary>
    private IList<sdkSTREAMINFO> m_StrmInfo = null;

    private sdkHttpStreamSource m_HttpStream;
    /// <summary>
    /// Guards m_feed and m_StrmInfo against the stream source callbacks, the feed callbacks and
    /// CloseFeed, which can run on different threads.
    /// </summary>
    private Object m_Sync = new Object();
    /// <summary>
    /// Taken only inside m_Sync, so PTZ commands are built and sent one at a time.
    /// </summary>
    private Object m_SynPeekEventObj = new Object();

    /// <summary>
    /// every time, a control command only operate once.
    /// </summary>
    private Guid LastUID = Guid.Empty;

    /// <summary>
    /// Created in get_Feed, not in the constructor, so HandleChannelEvent depends on get_Feed
    /// having run.
    /// </summary>
    private CyraNexPTZ m_PTZ;


    #region Clear the setting

    /// <summary>
    /// Called only from CloseFeed while m_Sync is held. It disposes only the HTTP source and just
    /// drops the other references. Once m_feed is null, every stream callback and SendEvent skips
    /// its work.
    /// </summary>
    private void Dispose()
    {
      if (m_StrmInfo != null)
      {
        m_StrmInfo = null;
      }

      if (m_HttpStream != null)
      {
        m_HttpStream.Dispose();
        m_HttpStream = null;
      }

      if (m_feed != null)
      {
        m_feed = null;
      }

      if (m_PTZ != null)
      {
        m_PTZ = null;
      }
    }
    
    #endregion


    #region sdkNetServerVideoFeedOwner

    public override void CloseFeed(sdkNetVideoServerFeed feed)
    {
      lock (m_Sync)
      {
        // Calls for some other feed object are ignored. A second close also returns here, because
        // Dispose has already set m_feed to null.
        if (feed == null || (feed != m_feed))
        {
          /// Has been close.
          return;
        }

        Dispose();
      }
    }


    /// <summary>
    /// This event may sent when user control a dome by mouse.
    /// </summary>
    public override void HandleChannelEvent(sdkNetVideoServerFeed feed, object sender, sdkPiEvtArgs e)
    {
      lock (m_Sync)
      {
        if (feed == null || (feed != m_feed))
        {
          return;
        }

        if (m_feed == null)
        {
          return;
        }

        lock (m_SynPeekEventObj)
        {
          /// Construct the command package.
          try
          {
            // Events that are not PTZ commands are ignored. Any exception raised while building or
            // sending a command is caught and dropped, and LastUID is then left unchanged.
            if (SdkEventGUIDs.IsPTZCommand(e.EventUID))
            {
              // parameters
              double speed = 0.3;  // default value
              object tmpPara = null;
              // The extra data decides how the event is treated. A double becomes the speed and is
              // clamped to the range 0 to 1, so 1.7 becomes 1 and -0.2 becomes 0. An int is a
              // zero-based preset index used in the preset branches.
              if (e.tagAdditionalDat != null)
              {
                tmpPara = SdkTools.DeSerializeObject(e.tagAdditionalDat);
                if (tmpPara != null && tmpPara is double)
                {
                  speed = (double)tmpPara;

                  if (speed < 0) speed = 0;
                  if (speed > 1) speed = 1;
                }
              }
            
              // Repeat filter. A command that differs from the last one first sends PCT_STOP, and
              // also PCT_STOP_AUTO_TOUR if the last command was Patrol. An identical repeat is
              // dropped unless its data is an int. For example, Pan_Left twice sends nothing the
              // second time, while GotoPreset with 2 and then 5 resends stop and goto.
              if(LastUID != e.EventUID)
              {
                // support patrol
                if (LastUID == SdkEventGUIDs.PTZCommand.Patrol)
                {
                  m_PTZ.setPTZCommand(CyraNexPTZ.Command.PCT_STOP_AUTO_TOUR);
                }

                m_PTZ.setPTZCommand(CyraNexPTZ.Command.PCT_STOP);
              }
              else
              {
                if (tmpPara != null && tmpPara is int)
                {
                  m_PTZ.setPTZCommand(CyraNexPTZ.Command.PCT_STOP);  // only preset can send multiple time, others send 1st time only
                }
                else
                {
                  return;
                }
              }

              // Stop and StopPatrol match no branch below. They take effect only through the stop
              // (and tour stop) sent above, and only when they differ from the last command.
              // IrisOpen and IrisClose likewise send only that stop.
              if (e.EventUID == SdkEventGUIDs.PTZCommand.Tilt_Up)
              {                      
                m_PTZ.setPTZCommand(CyraNexPTZ.Command.PCT_UP);
              }
              else if (e.EventUID == SdkEventGUIDs.PTZCommand.Tilt_Down)
              {                
                m_PTZ.setPTZCommand(CyraNexPTZ.Command.PCT_DOWN);
              }
              else if (e.EventUID == SdkEventGUIDs.PTZCommand.Pan_Left)
              {
                m_PTZ.setPTZCommand(CyraNexPTZ.Command.PCT_LEFT);
              }
              else if (e.EventUID == SdkEventGUIDs.PTZCommand.Pan_Right)
              {                
                m_PTZ.setPTZCommand(CyraNexPTZ.Command.PCT_RIGHT);
              }
              else if (e.EventUID == SdkEventGUIDs.PTZCommand.PanTilt_LeftUp)
              {                
                m_PTZ.setPTZCommand(CyraNexPTZ.Command.PCT_LEFT_UP);
              }
              else if (e.EventUID == SdkEventGUIDs.PTZCommand.PanTilt_LeftDown)
              {                
                m_PTZ.setPTZCommand(CyraNexPTZ.Command.PCT_LEFT_DOWN);
              }
              else if (e.EventUID == SdkEventGUIDs.PTZCommand.PanTilt_RightUp)
              {                
                m_PTZ.setPTZCommand(CyraNexPTZ.Command.PCT_RIGHT_UP);
              }
              else if (e.EventUID == SdkEventGUIDs.PTZCommand.PanTilt_RightDown)
              {                
                m_PTZ.setPTZCommand(CyraNexPTZ.Command.PCT_RIGHT_DOWN);
              }
              else if (e.EventUID == SdkEventGUIDs.PTZCommand.FocusFar)
              {                
                m_PTZ.setPTZCommand(CyraNexPTZ.Command.PCT_FOCUSINC);
              }
              else if (e.EventUID == SdkEventGUIDs.PTZCommand.FocusNear)
              {                
                m_PTZ.setPTZCommand(CyraNexPTZ.Command.PCT_FOCUSDEC);
              }
              else if (e.EventUID == SdkEventGUIDs.PTZCommand.IrisOpen)
              {                
                // no device support
              }
              else if (e.EventUID == SdkEventGUIDs.PTZCommand.IrisClose)
              {                
                // no device support
              }
              else if (e.EventUID == SdkEventGUIDs.PTZCommand.ZoomTele)
              {
                m_PTZ.setPTZCommand(CyraNexPTZ.Command.PCT_ZOOMDEC);
              }
              else if (e.EventUID == SdkEventGUIDs.PTZCommand.ZoomWide)
              {
                m_PTZ.setPTZCommand(CyraNexPTZ.Command.PCT_ZOOMINC);
              }
              else if (e.EventUID == SdkEventGUIDs.PTZCommand.Patrol)
              {
                m_PTZ.setPTZCommand(CyraNexPTZ.Command.PCT_START_AUTO_TOUR);
              }
              else if (e.EventUID == SdkEventGUIDs.PTZCommand.SetPreset)  // add preset
              {
                if (tmpPara != null && tmpPara is int)
                {
                  // Converts the application's zero-based index to the camera's one-based number,
                  // so an index of 4 selects preset 5. The number is handed to the PTZ object
                  // before the command that uses it is sent.
                  int iPresetID = ((int)tmpPara) + 1; // 1-255

                  m_PTZ.setPresetCommand(iPresetID);
                  m_PTZ.setPTZCommand(CyraNexPTZ.Command.PCT_SET_PRESET);
                }                
              }
              else if (e.EventUID == SdkEventGUIDs.PTZCommand.GotoPreset)  // recovery preset
              {
                if (tmpPara != null && tmpPara is int)
                {
                  int iPresetID = ((int)tmpPara) + 1;

                  m_PTZ.setPresetCommand(iPresetID);
                  m_PTZ.setPTZCommand(CyraNexPTZ.Command.PCT_GOTO_PRESET);
                }                
              }
              else if (e.EventUID == SdkEventGUIDs.PTZCommand.ClearPreset)
              {
                if (tmpPara != null && tmpPara is int)
                {
                  int iPresetID = ((int)tmpPara) + 1;

                  m_PTZ.setPresetCommand(iPresetID);
                  m_PTZ.setPTZCommand(CyraNexPTZ.Command.PCT_CLEAN_PRESET);
                }                
              }             
              
              // Updated only after the event passes the repeat filter. A dropped repeat therefore
              // leaves the earlier value in place.
              LastUID = e.EventUID;
            }// if is a ptz command
          }
          catch (Exception)
          {
          }
        }// lock PeekEventObj
      }//lock m_Sync do things...
    }


    /// <summary>
    /// Returns null for any other feed ID, and also before the first format report or while the
    /// format is changing.
    /// </summary>
    public override IList<sdkSTREAMINFO> get_StreamInfos(int iFeedID)
    {
      lock (m_Sync)
      {
        if (m_iFeedID == iFeedID)
        {
          return this.m_StrmInfo;
        }

        return null;
      }
    }
    #endregion


    #region Constructor

    /// <summary>
    /// Creates the stream source but leaves it unconfigured and stopped; get_Feed configures and
    /// starts it.
    /// </summary>
    public CyraNexCore(CyraNexFactory factory, CyraNexConfiguration cfg)
    {
      m_Factory = factory;
      m_Cfg = cfg;

      m_HttpStream = new sdkHttpStreamSource();
    }
    #endregion


    #region PublicProperty

    /// <summary>
    /// Get the video feed.
    /// </summary>
    public sdkNetVideoServerFeed get_Feed()
    {
      // Lazy creation. Later calls return the same feed without reconfiguring anything. This check
      // runs without taking m_Sync.
      if (m_feed == null)
      {
        #region create sdkNetVideoServerFeed

        // The PTZ event GUIDs the feed advertises for this channel. Preset, move, zoom, focus,
        // patrol and stop commands all go through HandleChannelEvent.
        List<Guid> lstGUID = new List<Guid>();
        lstGUID.Add(SdkEventGUIDs.PTZCommand.SetPreset);
        lstGUID.Add(SdkEventGUIDs.PTZCommand.ClearPreset);
        lstGUID.Add(SdkEventGUIDs.PTZCommand.GotoPreset);
        lstGUID.Add(SdkEventGUIDs.PTZCommand.Tilt_Up);
        lstGUID.Add(SdkEventGUIDs.PTZCommand.Tilt_Down);
        lstGUID.Add(SdkEventGUIDs.PTZCommand.Pan_Left);
        lstGUID.Add(SdkEventGUIDs.PTZCommand.Pan_Right);
        lstGUID.Add(SdkEventGUIDs.PTZCommand.PanTilt_LeftDown);
        lstGUID.Add(SdkEventGUIDs.PTZCommand.PanTilt_LeftUp);
        lstGUID.Add(SdkEventGUIDs.PTZCommand.PanTilt_RightDown);
        lstGUID.Add(SdkEventGUIDs.PTZCommand.PanTilt_RightUp);
        lstGUID.Add(SdkEventGUIDs.PTZCommand.Patrol);
        lstGUID.Add(SdkEventGUIDs.PTZCommand.StopPatrol);
        lstGUID.Add(SdkEventGUIDs.PTZCommand.Stop);
        lstGUID.Add(SdkEventGUIDs.PTZCommand.ZoomTele);
        lstGUID.Add(SdkEventGUIDs.PTZCommand.ZoomWide);
        lstGUID.Add(SdkEventGUIDs.PTZCommand.FocusNear);
        lstGUID.Add(SdkEventGUIDs.PTZCommand.FocusFar);
        lstGUID.Add(SdkEventGUIDs.PTZCommand.IrisOpen);
        lstGUID.Add(SdkEventGUIDs.PTZCommand.IrisClose);

        this.m_feed = new sdkNetVideoServerFeed(m_iFeedID, this, lstGUID);

        #region HTTP Stream
        sdkHttpStreamSource.Configuration cfg = new sdkHttpStreamSource.Configuration();

        cfg.szLoginID = m_Cfg.m_szUserName;
        cfg.szLoginPswd = m_Cfg.m_szPassword;
        cfg.szServerIP = m_Cfg.m_szServerIP;
        // Unit conversions: the buffer size in kilobytes becomes bytes (64 becomes 65536), and the
        // timeout in seconds becomes milliseconds (10 becomes 10000).
        cfg.iBufferSize = m_Cfg.m_iBufferSize * 1024;
        cfg.iConnectionTimeout = m_Cfg.m_iConnectionTimeOut * 1000;
        cfg.iServerPort = m_Cfg.m_iServerPort;
        cfg.FrameRate = m_Cfg.m_FrameRate;
        
        // Sends PTZ commands using the same credentials, address and port as the video stream.
        m_PTZ = new CyraNexPTZ(m_Cfg.m_szUserName, m_Cfg.m_szPassword, m_Cfg.m_szServerIP, m_Cfg.m_iServerPort);

        string strServerUrl = "";
        string strVideoHeader = "";
        Guid VideoMediaSubType = Guid.Empty;


        HttpStreamSourceType.Source SourceType = m_Cfg.m_iSourceType;
        // MPEG4 and H264 share the same URL and header; only the media subtype tells them apart. A
        // stream index of 0 picks the full stream and any other index picks the cif stream. All
        // other source types use the MJPEG path.
        if (SourceType == HttpStreamSourceType.Source.MPEG4 || SourceType == HttpStreamSourceType.Source.H264)
        {
          if(m_Cfg.m_iStreamIndex==0)
            strServerUrl = "ipcam/mpeg4.m4v";
          else
            strServerUrl = "ipcam/mpeg4cif.m4v";

          strVideoHeader = "video/mpeg4";

          if (SourceType == HttpStreamSourceType.Source.MPEG4)
            VideoMediaSubType = SdkGUIDs.MediaSubtype_MP4V;
          else if (SourceType == HttpStreamSourceType.Source.H264)
            VideoMediaSubType = SdkGUIDs.MediaSubtype_H264;
        }
        else
        {
          strServerUrl = "ipcam/mjpeg.mjpg";
          strVideoHeader = "image/jpeg";
          VideoMediaSubType = SdkGUIDs.MediaSubtype_MJPG;
        }

        cfg.szServerPath = strServerUrl;
        cfg.szMediaHeader = strVideoHeader;
        cfg.szAudioHeader = "audio/x-wav";
        cfg.SourceType = SourceType;
        cfg.SpeciallyCaseGUID = HttpStreamSpeciallyCase.CyraNex;

        

        this.m_HttpStream.SetConfiguration(cfg);
        this.m_HttpStream.SetVideoInfo(VideoMediaSubType);

        // A sample-rate setting of 0 selects 8000 Hz and any other value selects 16000 Hz. The
        // accompanying figure follows the rate: 64000 is 8 × 8000 × 1, and 128000 is 8 × 16000 ×
        // 1.
        if (m_Cfg.m_iAudioSampleRate == 0)   /// 8000 Hz
        {
          this.m_HttpStream.SetAudioInfo(SdkGUIDs.MediaSubtype_PCMU, 8, 8000, 64000, 1);
        }
        else                               /// 16000 Hz
        {
          this.m_HttpStream.SetAudioInfo(SdkGUIDs.MediaSubtype_PCMU, 8, 16000, 128000, 1);
        }

        // The handlers are attached before Start, so events raised as soon as streaming begins are
        // still received.
        this.m_HttpStream.MediaData += new EventHandler<sdkMediaDataEventArgs>(m_HttpStream_MediaData);
        this.m_HttpStream.SourceFormatChanged += new EventHandler(m_HttpStream_SourceFormatChanged);
        this.m_HttpStream.SourceFormatChanging += new EventHandler(m_HttpStream_SourceFormatChanging);

        this.m_HttpStream.ConnectionFault += new EventHandler(m_HttpStream_ConnectionFault);
        this.m_HttpStream.ConnectionInterrupted += new EventHandler(m_HttpStream_ConnectionInterrupted);

        this.m_HttpStream.Start();
        #endregion
        #endregion
      }// if (m_feed == null)

      return this.m_feed;
    }
    #endregion
    

    #region HttpStream message
    /// <summary>
    /// Faults and interruptions post the same message through SendEvent.
    /// </summary>
    void m_HttpStream_ConnectionFault(object sender, EventArgs e)
    {
      SendEvent(m_Cfg.m_szPostConnectionFaultedMsg);
    }

    void m_HttpStream_ConnectionInterrupted(object sender, EventArgs e)
    {
      SendEvent(m_Cfg.m_szPostConnectionFaultedMsg);
    }

    /// <summary>
    /// Clears the stream info so get_StreamInfos returns null until SourceFormatChanged stores the
    /// new list.
    /// </summary>
    void m_HttpStream_SourceFormatChanging(object sender, EventArgs e)
    {
      lock (m_Sync)
      {
        m_StrmInfo = null;
      }
    }

    /// <summary>
    /// The new stream info is stored and also pushed to the feed; after the feed is closed the
    /// change is dropped.
    /// </summary>
    void m_HttpStream_SourceFormatChanged(object sender, EventArgs e)
    {
      lock (m_Sync)
      {
        if (m_feed != null)
        {
          m_StrmInfo = m_HttpStream.StreamInfoList;
          m_feed.Set_StreamInfoColl(this, m_StrmInfo);
        }
      }
    }

    /// <summary>
    /// Packets that arrive after the feed is closed are dropped.
    /// </summary>
    void m_HttpStream_MediaData(object sender, sdkMediaDataEventArgs e)
    {
      lock (m_Sync)
      {
        if (m_feed != null)
        {
          this.m_feed.InjectMediaData(this, e.Packages);
        }
      }
    }
    #endregion


    #region SendEvent to app

    /// <summary>
    /// Posts only while a feed exists and the configuration flag is set. The event is always a
    /// one-time CaptureSourceConnectionFaulted event, stamped in UTC, and carries the given tag.
    /// </summary>
    void SendEvent(string eventTag)
    {
      lock (m_Sync)
      {
        if (m_feed != null && m_Cfg.bPostConnectionFaultedMsg)
        {
          sdkPiEvtArgs evt = new sdkPiEvtArgs();
          evt.EventUID = SdkEventGUIDs.Channel.CaptureSourceConnectionFaulted;
          evt.EventType = sdkPiEventType.OneTimeEvent;
          evt.EventTimeInUtc = DateTime.Now.ToUniversalTime();
          evt.szTag = eventTag;

          m_feed.PostChannelEvent(evt);         
        }
      }
    } 
    #endregion
  }
}
