using System;
using System.Windows;

namespace Com.CybeNo.App.Module.Pipeline.SourceRoot.CyraNexCam
{
    /// <summary>
    /// Probes the addresses the user types (separated by spaces, commas or semicolons) on one port
    /// with the configuration's credentials, lists those that answer /ini.htm, and writes the chosen
    /// one's address and port into the configuration. It probes nothing by itself.
    /// </summary>
    public partial class CamSearch : Window
    {
        CyraNexConfiguration m_Cfg;

        public CamSearch(CyraNexConfiguration cfg)
        {
            InitializeComponent();

            m_Cfg = cfg;
            TxB_Addresses.Text = cfg.m_szServerIP;
            TxB_Port.Text = Convert.ToString(cfg.m_iServerPort);
        }

        private void buSearch_Click(object sender, RoutedEventArgs e)
        {
            LiB_Found.Items.Clear();
            int iPort;
            if (!int.TryParse(TxB_Port.Text, out iPort))
                return;

            foreach (string address in TxB_Addresses.Text.Split(new char[] { ' ', ',', ';' }, StringSplitOptions.RemoveEmptyEntries))
            {
                string szResult = "";
                if (Functions.getCyraNexCamInfo(m_Cfg.m_szUserName, m_Cfg.m_szPassword, address, iPort, "/ini.htm", ref szResult))
                    LiB_Found.Items.Add(address);
            }
        }

        private void buOK_Click(object sender, RoutedEventArgs e)
        {
            int iPort;
            if (LiB_Found.SelectedItem != null && int.TryParse(TxB_Port.Text, out iPort))
            {
                m_Cfg.m_szServerIP = (string)LiB_Found.SelectedItem;
                m_Cfg.m_iServerPort = iPort;
            }
            Close();
        }
    }
}
