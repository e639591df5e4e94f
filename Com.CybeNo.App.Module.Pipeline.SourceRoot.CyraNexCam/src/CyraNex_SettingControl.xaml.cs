/*
 * Provides the WPF settings panel for the camera source: it shows a CyraNexConfiguration in text
 * boxes and combo boxes, and builds a fresh one from them on each read of Configuration,
 * marshalling both directions onto the dispatcher thread. Buttons open sub-dialogs on a
 * configuration built from the UI. For video, network, audio and search, the panel loads that
 * object back afterwards. The fields m_szFrameRate and m_iStreamType keep the per-stream
 * frame-rate string and the stream type, so SetFrameRate can refill the frame-rate box whenever
 * the source type or stream index changes. The order of the source-type list fixes which combo
 * index maps to which codec.
 */
using System;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Media.Animation;
using System.Collections.ObjectModel;
using Com.CybeNo.App.Common;
using SDK.Data;
using SDK.Module;
using SDK.Tools2;
using Com.CybeNo.App.Module.Pipeline.SourceRoot.CyraNexCam.Properties;


namespace Com.CybeNo.App.Module.Pipeline.SourceRoot.CyraNexCam
{
	/// <summary>
	/// CyraNex_SettingControl.xaml 的交互逻辑
	/// </summary>
    public partial class CyraNex_SettingControl : UserControl, sdkIModuleSettingControl, IModuleSettingControl
	{
        /// <summary>
        /// Pairs a source type with its display name; ToString returns the name, so the combo box
        /// shows it.
        /// </summary>
        public class StreamSourceTypeSelector
        {
            private HttpStreamSourceType.Source m_SourceType;
            private string m_szFriendlyName;

            #region Properties
            public HttpStreamSourceType.Source SourceType
            {
                get { return m_SourceType; }
                set { m_SourceType = value; }
            }
            public string FriendlyName
            {
                get { return m_szFriendlyName; }
            }
            #endregion

            #region Constructor
            public StreamSourceTypeSelector(HttpStreamSourceType.Source sourceType, string szFriendlyName)
            {
                m_SourceType = sourceType;
                m_szFriendlyName = szFriendlyName;
            }
            #endregion

            #region Overrides
            public override string ToString()
            {
                return FriendlyName;
            }
            #endregion
        }
		private string m_szFrameRate = "";
        private string m_szServerIP = "";
        private int m_iStreamType = 0;
        private int m_iServerPort = 0;
        /// <summary>
        /// Index order matters: CoB_SourceType indexes map straight into this array, and index 0
        /// (MJPEG) is the entry CoB_SourceType_SelectionChanged treats as single-stream.
        /// </summary>
        private StreamSourceTypeSelector[] m_lsAllowSourceType =
		    new StreamSourceTypeSelector[] { 	    new StreamSourceTypeSelector(HttpStreamSourceType.Source.MJPEG					, "MJPEG")
													,new StreamSourceTypeSelector(HttpStreamSourceType.Source.H264				, "H264")
													,new StreamSourceTypeSelector(HttpStreamSourceType.Source.MPEG4					, "MPEG4")
										    };


        #region Constructor
        public CyraNex_SettingControl(ReadOnlyCollection<sdkEventMetaData> lsPiEvents)
		{
			this.InitializeComponent();

			CoB_SourceType.ItemsSource = m_lsAllowSourceType;

            // These two entries give stream indexes 0 and 1, the only values SetFrameRate branches
            // on.
            CoB_StreamIndex.Items.Clear();
            CoB_StreamIndex.Items.Add(Properties.Resources.String70);
            CoB_StreamIndex.Items.Add(Properties.Resources.String71);
		}
        #endregion

        public bool IsConfigurable
        {
            get
            {
                return true;
            }
        }

        public void OnBindStateChanged(bool IsBound)
        {

        }


	    /// <summary>
        /// 增加IModuleSettingControl接口后，对应的属性，需要实现接口中规定的内容
        /// </summary>
        public CyraNexConfiguration Configuration
        {
            get
            {
                CyraNexConfiguration cfg = null;
                 // Dispatcher.Invoke runs synchronously, so when the getter is called from another
                 // thread, the captured cfg is set before it returns.
                 if( Dispatcher.CheckAccess() )
                {
                    cfg = BuildConfigFromUI();
                }
                else
                {
                    Dispatcher.Invoke(System.Windows.Threading.DispatcherPriority.Normal, new SimpleDelgJob( ()=> { cfg = BuildConfigFromUI(); return null; } ));
                }
                return cfg;
            }
           
            set
            {
                // Update_UI ignores null, so assigning null leaves the UI unchanged.
                if( Dispatcher.CheckAccess() )
                {
                    Update_UI( value );
                }
                else
                {
                  Dispatcher.Invoke(System.Windows.Threading.DispatcherPriority.Normal, new SimpleDelgJob(() =>
                    {
                        Update_UI( value );
                        return null;
                    }));
                }
            }
        }
        private CyraNexConfiguration BuildConfigFromUI()
        {
            CyraNexConfiguration cfg = new CyraNexConfiguration();
            cfg.m_szServerIP			    = TxB_ServerIP.Text;
            // Convert.ToInt32 throws FormatException on non-numeric or empty text and
            // OverflowException beyond int range, and nothing here catches either.
            cfg.m_iServerPort				= Convert.ToInt32(TxB_ServerPort.Text);
            cfg.m_szUserName				= TxB_UserName.Text;
            cfg.m_szPassword				= PaB_Password.Password;
            cfg.m_iBufferSize				= Convert.ToInt32(TxB_BufferSize.Text);
            // A SelectedIndex of -1 (nothing selected) makes this array index throw.
            cfg.m_iSourceType				= m_lsAllowSourceType[CoB_SourceType.SelectedIndex].SourceType;
            // An empty timeout box is stored as -1; Update_UI later shows that value as "-1", not
            // as an empty box.
            if (TxB_ConnectionTimeOut.Text != "")
                cfg.m_iConnectionTimeOut	= Convert.ToInt32(TxB_ConnectionTimeOut.Text);
            else
                cfg.m_iConnectionTimeOut	= -1;

            cfg.bPostConnectionFaultedMsg   = ChB_ConnectionFault.IsChecked.Value;
            // ic
            cfg.m_iAudioSampleRate          = CoB_SampleRate.SelectedIndex;
            // codec
            cfg.m_iStreamIndex              = CoB_StreamIndex.SelectedIndex;

            // framerate
            if (TxB_FrameRate.Text != "")
            {
                // The box holds frames per second, and rate is stored multiplied by 1000, e.g. 25
                // becomes 25000. Scale is left at the new configuration's own value, and an empty
                // box leaves rate at its default too.
                cfg.m_FrameRate.rate = Convert.ToInt32(TxB_FrameRate.Text) * 1000;
            }
            // The per-stream frame-rate string round-trips through TxB_TempSaveFrameRate, while
            // the stream type comes from the field, since no control holds it.
            cfg.m_szFrameRate = TxB_TempSaveFrameRate.Text;
            cfg.m_iStreamType = m_iStreamType;

            // msg
            cfg.m_szPostConnectionFaultedMsg	= TxB_ConnectionFaultMsg.Text;
            return cfg;
        }
        private void Update_UI(CyraNexConfiguration cfg)
        {
            if (cfg != null)
            {
                TxB_ServerIP.Text               = cfg.m_szServerIP;
                TxB_ServerPort.Text				= Convert.ToString(cfg.m_iServerPort);
                TxB_UserName.Text				= cfg.m_szUserName;
                PaB_Password.Password			= cfg.m_szPassword;
                TxB_BufferSize.Text				= Convert.ToString(cfg.m_iBufferSize);
                // If no entry matches the stored source type, the previous selection is kept.
                foreach (StreamSourceTypeSelector sel in m_lsAllowSourceType)
                {
                    if (sel.SourceType == cfg.m_iSourceType)
                    {
                        CoB_SourceType.SelectedItem = sel;
                        break;
                    }
                }
                TxB_ConnectionTimeOut.Text		= Convert.ToString(cfg.m_iConnectionTimeOut);
                // ic
                CoB_SampleRate.SelectedIndex    = cfg.m_iAudioSampleRate;
                // codec
                CoB_StreamIndex.SelectedIndex   = cfg.m_iStreamIndex;
                // msg
                ChB_ConnectionFault.IsChecked   = cfg.bPostConnectionFaultedMsg;
                TxB_ConnectionFaultMsg.Text	    = cfg.m_szPostConnectionFaultedMsg;

                //framerate
                if (cfg.m_FrameRate.rate > 0 && cfg.m_FrameRate.scale > 0)
                {
                    TxB_FrameRate.Text = Convert.ToString(Convert.ToInt32(cfg.m_FrameRate.rate / cfg.m_FrameRate.scale));
                }

                // Both values are cached in fields for SetFrameRate to parse later.
                m_szFrameRate = cfg.m_szFrameRate;
                TxB_TempSaveFrameRate.Text = m_szFrameRate;
                m_iStreamType = cfg.m_iStreamType;
            }
        }

       

        private void buVideo_Click(object sender, RoutedEventArgs e)
        {
            CyraNexConfiguration cfg;
            cfg = Configuration;
            CyraNexSetting.Video VideoDlg = new CyraNexSetting.Video(cfg);
            VideoDlg.ShowDialog();
            // These are read back from cfg after the dialog closes, so changes the dialog made to
            // that object are kept. SetFrameRate runs last, so the frame-rate box follows the
            // returned frame-rate string rather than the rate/scale value Update_UI wrote.
            m_szFrameRate = cfg.m_szFrameRate;
            m_iStreamType = cfg.m_iStreamType;
            Configuration = cfg;
            SetFrameRate();
        }

        private void buNetwork_Click(object sender, RoutedEventArgs e)
        {
            CyraNexConfiguration cfg;
            cfg = Configuration;
            CyraNexSetting.NetworkAndPort NetworkDlg = new CyraNexSetting.NetworkAndPort(cfg);
            NetworkDlg.ShowDialog();
            Configuration = cfg;

        }

        private void buAudio_Click(object sender, RoutedEventArgs e)
        {
            CyraNexConfiguration cfg;
            cfg = Configuration;
            CyraNexSetting.Audio AudioDlg = new CyraNexSetting.Audio(cfg);
            AudioDlg.ShowDialog();
            Configuration = cfg;
        }

        private void buCamera_Click(object sender, RoutedEventArgs e)
        {
            // The configuration passed here, and in buPTZ_Click, is not loaded back into the
            // control after the dialog closes.
            CyraNexSetting.Camera CameraDlg = new CyraNexSetting.Camera(this.Configuration);
            CameraDlg.ShowDialog();

        }

        private void CoB_SampleRate_SelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            // Keeps the bit-rate combo on the same index as the sample-rate combo.
            CoB_BitRate.SelectedIndex = CoB_SampleRate.SelectedIndex;
        }

        private void CoB_SourceType_SelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            // Index 0 is MJPEG: the stream index is forced to 0 and the stream combo is disabled.
            if (CoB_SourceType.SelectedIndex == 0)
            {
                CoB_StreamIndex.SelectedIndex = 0;
                CoB_StreamIndex.IsEnabled = false;
            }
            else
            {
                CoB_StreamIndex.IsEnabled = true;
            }

            SetFrameRate();
        }
        /// <summary>
        /// Refills TxB_FrameRate from m_szFrameRate, whose layout depends on m_iStreamType. Type 0
        /// is one "codec=fps" entry. Type 1 has two comma-separated entries, for stream indexes 0
        /// and 1. Type 2 has three entries: the first two both apply to stream index 0 and the
        /// third to index 1. The box is first reset to "30" and overwritten only when an entry's
        /// codec code equals the selected source type's integer value. Any parse error, such as too
        /// few entries or no selection, is swallowed and leaves the box as it stood at that point.
        /// </summary>
        private void SetFrameRate()
        {
            try
            {
                if (m_szFrameRate != null)
                {
                    if (m_iStreamType == 0)//0:ioc;  1:net;  2:ioc,net
                    {
                        // E.g. "H264=25" splits into "H264" and "25"; the codec part maps to 1,
                        // and if the selected type's value is 1, the box shows 25.
                        string[] StreamIndex = m_szFrameRate.Split('=');
                        int SourceType = -1;
                        GetSourceTypeFrameRate(StreamIndex[0], ref SourceType);

                        // The cast yields the enum's underlying integer, which is compared with
                        // the codes set by GetSourceTypeFrameRate.
                        int CurrentSourceType = (int)m_lsAllowSourceType[CoB_SourceType.SelectedIndex].SourceType;

                        TxB_FrameRate.Text = "30";
                        if (CurrentSourceType == SourceType)
                        {
                            TxB_FrameRate.Text = StreamIndex[1];
                        }
                    }
                    else if (m_iStreamType == 1)
                    {
                        string[] Frames = m_szFrameRate.Split(',');
                        string AF = Frames[0];
                        string NF = Frames[1];
                        string[] AStreamFrames = AF.Split('=');
                        string[] NStreamFrames = NF.Split('=');

                        int ASourceType = -1;
                        int NSourceType = -1;
                        GetSourceTypeFrameRate(AStreamFrames[0], ref ASourceType);
                        GetSourceTypeFrameRate(NStreamFrames[0], ref NSourceType);

                        int CurrentSourceType = (int)m_lsAllowSourceType[CoB_SourceType.SelectedIndex].SourceType;

                        TxB_FrameRate.Text = "30";
                        if (CoB_StreamIndex.SelectedIndex == 0)
                        {
                            if (CurrentSourceType == ASourceType)
                            {
                                TxB_FrameRate.Text = AStreamFrames[1];
                            }
                        }
                        else if (CoB_StreamIndex.SelectedIndex == 1)
                        {
                            if (CurrentSourceType == NSourceType)
                            {
                                TxB_FrameRate.Text = NStreamFrames[1];
                            }
                        }
                    }
                    else if (m_iStreamType == 2)
                    {
                        string[] Frames = m_szFrameRate.Split(',');
                        string AF = Frames[0];
                        string BF = Frames[1];
                        string NF = Frames[2];
                        string[] AStreamFrames = AF.Split('=');
                        string[] BStreamFrames = BF.Split('=');
                        string[] NStreamFrames = NF.Split('=');

                        int ASourceType = -1;
                        int BSourceType = -1;
                        int NSourceType = -1;
                        GetSourceTypeFrameRate(AStreamFrames[0], ref ASourceType);
                        GetSourceTypeFrameRate(BStreamFrames[0], ref BSourceType);
                        GetSourceTypeFrameRate(NStreamFrames[0], ref NSourceType);

                        int CurrentSourceType = (int)m_lsAllowSourceType[CoB_SourceType.SelectedIndex].SourceType;

                        TxB_FrameRate.Text = "30";
                        if (CoB_StreamIndex.SelectedIndex == 0)
                        {
                            if (CurrentSourceType == ASourceType)
                            {
                                TxB_FrameRate.Text = AStreamFrames[1];
                            }
                            // B is checked after A, so when both entries match the selected type,
                            // B's rate wins.
                            if (CurrentSourceType == BSourceType)
                            {
                                TxB_FrameRate.Text = BStreamFrames[1];
                            }
                        }
                        else if (CoB_StreamIndex.SelectedIndex == 1)
                        {
                            if (CurrentSourceType == NSourceType)
                            {
                                TxB_FrameRate.Text = NStreamFrames[1];
                            }
                        }
                    }
                }
            }
            catch (Exception)
            {

            }
        }

        /// <summary>
        /// Maps a codec name found in the entry to a code (H264 1, MPEG4 2, JPG or JPEG 0), tested
        /// in that order. With no match, SourceType keeps the value the caller passed in, -1 at
        /// every call here.
        /// </summary>
        private void GetSourceTypeFrameRate(string frameRate, ref int SourceType)
        {
            if (frameRate.IndexOf("H264") > -1)
            {
                SourceType = 1;
            }
            else if (frameRate.IndexOf("MPEG4") > -1)
            {
                SourceType = 2;
            }
            else if (frameRate.IndexOf("JPG") > -1 || frameRate.IndexOf("JPEG") > -1)
            {
                SourceType = 0;
            }
        }

        private void CoB_StreamIndex_SelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            SetFrameRate();
        }

        private void ChB_ConnectionFault_Unchecked(object sender, RoutedEventArgs e)
        {
            // Both checkbox handlers enable the fault-message box and its label exactly when the
            // checkbox is checked.
            TxB_ConnectionFaultMsg.IsEnabled = ChB_ConnectionFault.IsChecked.Value;
            label12.IsEnabled = ChB_ConnectionFault.IsChecked.Value;
        }

        private void ChB_ConnectionFault_Checked(object sender, RoutedEventArgs e)
        {
            TxB_ConnectionFaultMsg.IsEnabled = ChB_ConnectionFault.IsChecked.Value;
            label12.IsEnabled = ChB_ConnectionFault.IsChecked.Value;
        }

        private void buPTZ_Click(object sender, RoutedEventArgs e)
        {
            CyraNexConfiguration cfg;
            cfg = Configuration;
            CyraNexSetting.PTZ PTZDlg = new CyraNexSetting.PTZ(cfg);
            PTZDlg.ShowDialog();
        }

        private void buSearch_Click(object sender, RoutedEventArgs e)
        {
            CyraNexConfiguration cfg;
            cfg = Configuration;
            CamSearch SearchDlg = new CamSearch(cfg);
            SearchDlg.ShowDialog();
            // IP and port from cfg after the dialog closes are copied into the fields, and the
            // whole object is then loaded back into the UI.
            m_szServerIP = cfg.m_szServerIP;
            m_iServerPort = cfg.m_iServerPort;
            Configuration = cfg;
            
        }
	}
}
