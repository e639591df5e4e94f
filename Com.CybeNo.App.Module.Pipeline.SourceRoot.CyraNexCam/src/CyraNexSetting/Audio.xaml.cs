/*
 * Edits the camera's audio sample rate index. The window first shows the configuration's index,
 * then GetDefault replaces it with the camera's current value. OK sends the chosen index to the
 * camera and stores it in the configuration only when the camera accepted it.
 */
using System.Windows;

namespace Com.CybeNo.App.Module.Pipeline.SourceRoot.CyraNexCam.CyraNexSetting
{
    /// <summary>
    /// The camera's audio sample rate: index 0 is 8000 Hz, 1 is 16000 Hz, as CyraNexCore reads it.
    /// </summary>
    public partial class Audio : Window
    {
        CyraNexConfiguration m_Cfg;

        public Audio(CyraNexConfiguration cfg)
        {
            InitializeComponent();

            m_Cfg = cfg;
            CoB_SampleRate.SelectedIndex = cfg.m_iAudioSampleRate;

            GetDefault();
        }

        private void GetDefault()
        {
            // This is -1 when the camera does not answer or lacks the key. That case also shows
            // the message and leaves the earlier selection.
            int iSampleRate = Functions.getCyraNexCamInt(m_Cfg, "audioinsamplerate");
            if (iSampleRate == 0 || iSampleRate == 1)
                CoB_SampleRate.SelectedIndex = iSampleRate;
            else
                MessageBox.Show(Properties.Resources.String7);
        }

        private void buReload_Click(object sender, RoutedEventArgs e)
        {
            GetDefault();
        }

        private void buOK_Click(object sender, RoutedEventArgs e)
        {
            int iSampleRate = CoB_SampleRate.SelectedIndex;
            // SelectedIndex is -1 when nothing is chosen, which skips the request. For example,
            // index 1 sends audioinsamplerate=1.
            if (iSampleRate >= 0 && Functions.setCyraNexCam(m_Cfg, "audioinsamplerate=" + iSampleRate))
            {
                m_Cfg.m_iAudioSampleRate = iSampleRate;
                Close();
            }
            else
                MessageBox.Show(Properties.Resources.String7);
        }
    }
}
