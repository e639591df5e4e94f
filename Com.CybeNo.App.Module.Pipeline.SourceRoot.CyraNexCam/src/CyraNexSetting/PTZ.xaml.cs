using System;
using System.Windows;
using System.Windows.Controls;

namespace Com.CybeNo.App.Module.Pipeline.SourceRoot.CyraNexCam.CyraNexSetting
{
    /// <summary>
    /// Drives the camera with the configuration's address and credentials. Each button's Tag names
    /// its CyraNexPTZ.Command.
    /// </summary>
    public partial class PTZ : Window
    {
        CyraNexPTZ m_PTZ;

        public PTZ(CyraNexConfiguration cfg)
        {
            InitializeComponent();

            m_PTZ = new CyraNexPTZ(cfg.m_szUserName, cfg.m_szPassword, cfg.m_szServerIP, cfg.m_iServerPort);
        }

        private static int CommandOf(object button)
        {
            return (int)typeof(CyraNexPTZ.Command).GetField((string)((Button)button).Tag).GetValue(null);
        }

        private void buCommand_Click(object sender, RoutedEventArgs e)
        {
            m_PTZ.setPTZCommand(CommandOf(sender));
        }

        /// <summary>
        /// The preset number (1-255) is set before the command that uses it.
        /// </summary>
        private void buPreset_Click(object sender, RoutedEventArgs e)
        {
            int iPreset;
            if (int.TryParse(TxB_Preset.Text, out iPreset) && iPreset >= 1 && iPreset <= 255)
            {
                m_PTZ.setPresetCommand(iPreset);
                m_PTZ.setPTZCommand(CommandOf(sender));
            }
        }
    }
}
