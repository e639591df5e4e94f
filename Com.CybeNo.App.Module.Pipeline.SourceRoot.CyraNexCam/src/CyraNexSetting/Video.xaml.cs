using System;
using System.Windows;

namespace Com.CybeNo.App.Module.Pipeline.SourceRoot.CyraNexCam.CyraNexSetting
{
    /// <summary>
    /// The camera's stream type and the frame rates of its streams: one "type=rate" entry per
    /// stream, comma-separated (stream type 0 one entry, 1 two, 2 three), as SetFrameRate reads them.
    /// </summary>
    public partial class Video : Window
    {
        CyraNexConfiguration m_Cfg;

        public Video(CyraNexConfiguration cfg)
        {
            InitializeComponent();

            m_Cfg = cfg;
            CoB_StreamType.SelectedIndex = cfg.m_iStreamType;
            TxB_FrameRate.Text = cfg.m_szFrameRate;

            GetDefault();
        }

        private void GetDefault()
        {
            int iStreamType = Functions.getCyraNexCamInt(m_Cfg, "videocodec");
            if (iStreamType >= 0 && iStreamType <= 2)
                CoB_StreamType.SelectedIndex = iStreamType;
            else
                MessageBox.Show(Properties.Resources.String7);
        }

        private void buReload_Click(object sender, RoutedEventArgs e)
        {
            GetDefault();
        }

        /// <summary>
        /// The stream type goes to the camera; both fields go into the configuration once the camera
        /// took it.
        /// </summary>
        private void buOK_Click(object sender, RoutedEventArgs e)
        {
            int iStreamType = CoB_StreamType.SelectedIndex;
            string[] entries = TxB_FrameRate.Text.Split(',');
            int iRate;
            if (iStreamType < 0 || entries.Length != iStreamType + 1 || Array.Exists(entries, entry => entry.Split('=').Length != 2 || !int.TryParse(entry.Split('=')[1], out iRate)))
            {
                MessageBox.Show(Title + ": " + ((System.Windows.Controls.ComboBoxItem)CoB_StreamType.Items[Math.Max(iStreamType, 0)]).Content);
                return;
            }

            if (Functions.setCyraNexCam(m_Cfg, "videocodec=" + iStreamType))
            {
                m_Cfg.m_iStreamType = iStreamType;
                m_Cfg.m_szFrameRate = TxB_FrameRate.Text;
                Close();
            }
            else
                MessageBox.Show(Properties.Resources.String7);
        }
    }
}
