/*
 * Edits the camera's address and HTTP port. The window opens with the configuration's values, and
 * GetDefault replaces the port with the camera's httpport. OK sends both values to the camera
 * before storing them. The request goes to the configuration's current address and port, so the
 * configuration changes only after the camera accepts the request. On failure both values stay as
 * they were and the window stays open.
 */
using System;
using System.Windows;

namespace Com.CybeNo.App.Module.Pipeline.SourceRoot.CyraNexCam.CyraNexSetting
{
    /// <summary>
    /// Changes the camera's address and HTTP port, and writes them into the configuration once the
    /// camera took them.
    /// </summary>
    public partial class NetworkAndPort : Window
    {
        CyraNexConfiguration m_Cfg;

        public NetworkAndPort(CyraNexConfiguration cfg)
        {
            InitializeComponent();

            m_Cfg = cfg;
            TxB_ServerIP.Text = cfg.m_szServerIP;
            TxB_ServerPort.Text = Convert.ToString(cfg.m_iServerPort);

            GetDefault();
        }

        private void GetDefault()
        {
            int iPort = Functions.getCyraNexCamInt(m_Cfg, "httpport");
            if (iPort > 0)
                TxB_ServerPort.Text = Convert.ToString(iPort);
            else
                MessageBox.Show(Properties.Resources.String7);
        }

        private void buReload_Click(object sender, RoutedEventArgs e)
        {
            GetDefault();
        }

        private void buOK_Click(object sender, RoutedEventArgs e)
        {
            int iPort;
            // Only ports 1 to 65535 are accepted; an invalid port skips the request entirely. The
            // address is escaped for the query, so a space becomes %20.
            if (int.TryParse(TxB_ServerPort.Text, out iPort) && iPort > 0 && iPort < 65536
                && Functions.setCyraNexCam(m_Cfg, "netip=" + Uri.EscapeDataString(TxB_ServerIP.Text) + "&httpport=" + iPort))
            {
                m_Cfg.m_szServerIP = TxB_ServerIP.Text;
                m_Cfg.m_iServerPort = iPort;
                Close();
            }
            else
                MessageBox.Show(Properties.Resources.String7);
        }
    }
}
