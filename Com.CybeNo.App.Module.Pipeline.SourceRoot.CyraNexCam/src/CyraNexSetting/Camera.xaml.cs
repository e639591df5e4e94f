/*
 * A dialog for reading and changing a camera's brightness, contrast, sharpness and saturation. The
 * constructor copies the address, port and credentials from a CyraNexConfiguration and calls
 * GetDefault. GetDefault fetches /ini.htm and fills each slider and its text box from the reply.
 * Moving a slider rewrites its text box as a whole number. OK sends the four text box values to
 * /vb.htm and closes the window only if the camera accepted them, while Reload fetches the current
 * values again.
 */
using System;
using System.Windows;
using System.Windows.Controls;

using System.Net.NetworkInformation;

namespace Com.CybeNo.App.Module.Pipeline.SourceRoot.CyraNexCam.CyraNexSetting
{
    /// <summary>
    /// Camera.xaml 的交互逻辑
    /// </summary>
    public partial class Camera : Window
    {
        /// <summary>
        /// A value of -1 means the camera reported nothing for that setting, and GetDefault then
        /// leaves the matching slider untouched.
        /// </summary>
        int m_iBrightness = -1; //亮度
        int m_iContrast = -1; //對比
        int m_iSharpness = -1; //清晰度
        int m_iSaturation = -1; //飽和度

        string m_szResult = "";
        string m_szServerIP = ""; //網路位置
        int m_iServerPort = 80; //端口
        string m_szUserName = ""; //登錄用戶名
        string m_szPassword = ""; //登錄用戶密碼

        public Camera(CyraNexConfiguration cfg)
        {
            InitializeComponent();

            m_szServerIP = cfg.m_szServerIP;
            m_iServerPort = cfg.m_iServerPort;
            m_szUserName = cfg.m_szUserName;
            m_szPassword = cfg.m_szPassword;

            GetDefault();
        }

        private void GetDefault()
        {
            try
            {
                m_szResult = "";
                m_iBrightness = -1;
                m_iContrast = -1;
                m_iSharpness = -1;
                m_iSaturation = -1;

                //VB命令狀態取得
                bool bRet = Functions.getCyraNexCamInfo(m_szUserName, m_szPassword, m_szServerIP, m_iServerPort, "/ini.htm", ref m_szResult);

                if (bRet == true)
                {
                    // The reply is split into lines at each <br>, and empty pieces are dropped.
                    string[] szLines = m_szResult.Split(new string[] { "<br>" }, StringSplitOptions.RemoveEmptyEntries);
                    if (szLines != null)
                    {
                        for (int i = 0; i < szLines.Length; i++)
                        {
                            string szLine = szLines[i];
                            
                            // Every line is passed to all four lookups. Each lookup gets its field
                            // by ref, so any of them can fill in its value.
                            Functions.GetInt(szLine, "brightness", ref m_iBrightness);
                            Functions.GetInt(szLine, "contrast", ref m_iContrast);
                            Functions.GetInt(szLine, "sharpness", ref m_iSharpness);
                            Functions.GetInt(szLine, "saturation", ref m_iSaturation);
                        }

                        // Only values found in the reply move a control. The -1 reset above keeps
                        // a missing key from reusing a value from the previous load.
                        if (m_iBrightness > -1)
                        {
                            SlD_Brightness.Value = Convert.ToDouble(m_iBrightness);
                            TxB_Brightness.Text = Convert.ToString(m_iBrightness);
                        }


                        if (m_iContrast > -1)
                        {
                            SlD_Contrast.Value = Convert.ToDouble(m_iContrast);
                            TxB_Contrast.Text = Convert.ToString(m_iContrast);
                        }
                        if (m_iSharpness > -1)
                        {
                            SlD_Sharpness.Value = Convert.ToDouble(m_iSharpness);
                            TxB_Sharpness.Text = Convert.ToString(m_iSharpness);
                        }
                        if (m_iSaturation > -1)
                        {
                            SlD_Saturation.Value = Convert.ToDouble(m_iSaturation);
                            TxB_Saturation.Text = Convert.ToString(m_iSaturation);
                        }
                    }
                }
                else
                {
                    // Shown when the camera could not be queried. The sliders keep their previous
                    // positions.
                    MessageBox.Show(Properties.Resources.String7);
                }
            }
            catch (Exception excep)
            {
                
            }
        }


        /// <summary>
        /// The null check covers ValueChanged firing during InitializeComponent, before the text
        /// box field has been connected. Convert.ToInt32 rounds half to even, so 127.5 shows as 128
        /// and 128.5 also shows as 128.
        /// </summary>
        private void SlD_Brightness_ValueChanged(object sender, RoutedPropertyChangedEventArgs<double> e)
        {
            if (TxB_Brightness != null)
            {
                TxB_Brightness.Text = Convert.ToString(Convert.ToInt32(SlD_Brightness.Value));
            }
        }

        private void SlD_Sharpness_ValueChanged(object sender, RoutedPropertyChangedEventArgs<double> e)
        {
            if(TxB_Sharpness != null)
            {
                TxB_Sharpness.Text = Convert.ToString(Convert.ToInt32(SlD_Sharpness.Value));
            }
        }

        private void SlD_Saturation_ValueChanged(object sender, RoutedPropertyChangedEventArgs<double> e)
        {
            if (TxB_Saturation != null)
            {
                TxB_Saturation.Text = Convert.ToString(Convert.ToInt32(SlD_Saturation.Value));
            }
        }

        private void SlD_Contrast_ValueChanged(object sender, RoutedPropertyChangedEventArgs<double> e)
        {
            if (TxB_Contrast != null)
            {
                TxB_Contrast.Text = Convert.ToString(Convert.ToInt32(SlD_Contrast.Value));
            }
        }

        private void buReload_Click(object sender, RoutedEventArgs e)
        {
            GetDefault();
        }

        /// <summary>
        /// If the setting is rejected or fails, the window stays open and no message is shown.
        /// </summary>
        private void buOK_Click(object sender, RoutedEventArgs e)
        {
            if (CameraSetting() == true)
            {
                Close();
            }
        }

        /// <summary>
        /// The values come from the text boxes, not the sliders. With 128, 64, 50 and 100, the
        /// request is /vb.htm?brightness=128&amp;contrast=64&amp;sharpness=50&amp;saturation=100.
        /// Any exception thrown while building or sending it yields false.
        /// </summary>
        private bool CameraSetting()
        {
            bool bRet = false;
            try
            {
                m_szResult = "";


                //原廠http命令:brightness=<0 ~ 255>&mirror=<0:off | 1:horiz | 2:vert | 0xff:180-rotation>          
                String szQuery = "brightness=" + Uri.EscapeDataString(TxB_Brightness.Text) + "&contrast=" + Uri.EscapeDataString(TxB_Contrast.Text) + "&sharpness=" + Uri.EscapeDataString(TxB_Sharpness.Text) + "&saturation=" + Uri.EscapeDataString(TxB_Saturation.Text);
                //VB命令狀態取得
                bool setCamera = Functions.getCyraNexCamInfo(m_szUserName, m_szPassword, m_szServerIP, m_iServerPort, "/vb.htm?" + szQuery, ref m_szResult);

                // Success needs a reply with no "NG" or "UW" in it. This is a plain substring
                // search, so those letters anywhere in the reply count as a rejection.
                if (setCamera == true && m_szResult.IndexOf("NG") ==-1 && m_szResult.IndexOf("UW")==-1)
                {
                    bRet = true;
                }
            }
            catch(Exception excep)
            {
                
            }

            return bRet;
        }
    }
}
