/*
 * Sends pan/tilt/zoom and preset commands to a network camera as HTTP GET requests. An instance
 * keeps the address, port and credentials given to its constructor and builds a query on the
 * camera's vb.htm page for each command. The static setCommand performs the request, puts the
 * reply body into a ref string and reports success as a bool. Command holds the numeric codes for
 * movement, iris, zoom, focus, tour and preset operations. SaveErrorToFile appends timestamped
 * text to a log file, and only in debug builds.
 */
using System;
using System.Linq;
using System.Text;
using System.Net;
using System.IO;
using System.Diagnostics;
using System.Windows;


namespace Com.CybeNo.App.Module.Pipeline.SourceRoot.CyraNexCam
{
    public class CyraNexPTZ
    {
        /// <summary>
        /// The codes are static readonly ints rather than const, so they are read at run time and
        /// not copied into calling assemblies.
        /// </summary>
        static public class Command
        {
            static public readonly int PCT_STOP                     = 0x00;
            static public readonly int PCT_LEFT                     = 0x01;
            static public readonly int PCT_RIGHT                    = 0x02;
            static public readonly int PCT_UP                       = 0x03;
            static public readonly int PCT_DOWN                     = 0x04;
            static public readonly int PCT_IRISDEC                  = 0x05;
            static public readonly int PCT_IRISINC                  = 0x06;
            static public readonly int PCT_ZOOMDEC                  = 0x07;
            static public readonly int PCT_ZOOMINC                  = 0x08;
            static public readonly int PCT_FOCUSDEC                 = 0x09;
            static public readonly int PCT_FOCUSINC                 = 0x0A;
            static public readonly int PCT_AUTO                     = 0x0B;
            static public readonly int PCT_START_AUTO_TOUR          = 0x0C;
            static public readonly int PCT_STOP_AUTO_TOUR           = 0x0D;
            static public readonly int PCT_SET_PRESET               = 0x0E;
            static public readonly int PCT_CLEAN_PRESET             = 0x0F;
            static public readonly int PCT_CLEAN_ALL_PRESET         = 0x10;
            static public readonly int PCT_GOTO_PRESET              = 0x11;
            static public readonly int PCT_MOVE_AND_ZOOM            = 0x12;
            static public readonly int PCT_MOVE                     = 0x13;

            static public readonly int PCT_GOTO_PRESET95            = 0x14;

            static public readonly int PCT_LEFT_UP                  = 0x15;
            static public readonly int PCT_LEFT_DOWN                = 0x16;
            static public readonly int PCT_RIGHT_UP                 = 0x17;
            static public readonly int PCT_RIGHT_DOWN               = 0x18;
            static public readonly int PCT_AUTO_FOCUS               = 0x19;
            static public readonly int PCT_AUTO_IRIS                = 0x1A;
        };

        #region Fields (5)
        /// <summary>
        /// The connection details are fixed at construction, and every command sent by the instance
        /// reuses them.
        /// </summary>
        private int m_iServerPort;

        private string m_szUserName = "";
        private string m_szPassword = "";

        private string m_szServerIP = "";

        /// <summary>
        /// Receives the reply body or error text of the latest command. The public command methods
        /// return nothing, so this field is where their outcome is kept.
        /// </summary>
        private string m_szResult = "";
        #endregion Fields

        #region Constructors (1)
        public CyraNexPTZ(string username, string password, string serverIP, int serverPort)
        {
            m_szUserName = username;
            m_szPassword = password;
            m_szServerIP = serverIP;
            m_iServerPort = serverPort;
        }
        #endregion Constructors

        #region Methods (4)
        
        //FuHo使用命令
        public void setPresetCommand(int command)//FuHo用
        {
            //  /vb.htm?ptzpreset=preset number : 1 ~ 64,cruse : 65 ~ 70,cruse string1, cruse string2, cruse string3, cruse string4

            setCommand(m_szUserName, m_szPassword, m_szServerIP, m_iServerPort, "/vb.htm?ptzpreset=" + command, ref m_szResult);

            
        }

        //FuHo使用命令
        public void setPTZCommand(int command)
        {
            //  /vb.htm?ipncptz=control command number

            setCommand(m_szUserName, m_szPassword, m_szServerIP, m_iServerPort, "/vb.htm?ipncptz=" + command, ref m_szResult);
        }

        internal static bool setCommand(string username, string password, string serverIP, int serverPort, string functionCMD, ref string result)
        {
            string szRead = "";

            Uri uri = null;
            System.Net.WebResponse resp = null;
            System.Net.WebRequest req = null;

            bool bRet = false;

            try
            {
                uri = new Uri("http://" + serverIP + ":" + serverPort.ToString() + functionCMD);

                req = System.Net.WebRequest.Create(uri);
                // Sets a one-second limit. A slower camera shows up as a WebException that carries
                // no response, and the method then returns false.
                req.Timeout = 1000;//毫秒數
                // These credentials are used when the camera answers with an authentication
                // challenge.
                req.Credentials = new NetworkCredential(username, password);

                using (resp = req.GetResponse())
                {
                    if (resp != null)
                    {
                        using (StreamReader sr = new StreamReader(resp.GetResponseStream(), Encoding.UTF8))
                        {
                            szRead = sr.ReadToEnd();

                            result = szRead;
                            bRet = true;

                            resp.Close();
                        }                        
                    }
                }
            }
            catch (System.Net.WebException wex)
            {
                // wex.Response is null for timeouts and connection failures. The resulting
                // exception is swallowed here, and result keeps whatever it held before the call.
                try
                {
                    using (Stream writer = wex.Response.GetResponseStream())
                    {
                        using (StreamReader sr = new StreamReader(writer, Encoding.UTF8))
                        {

                            szRead = sr.ReadToEnd();

                            // An HTTP error status keeps the camera's error body, prefixed with
                            // the command, so the caller can tell which request failed.
                            result = functionCMD + " Error " + szRead;
                        }
                    }
                }
                catch (Exception eex)
                {
                }
            }
            finally
            {
                if (uri != null)
                {
                    uri = null;
                }

                if (req != null)
                {
                    req = null;
                }

                if (resp != null)
                {
                    resp.Close();
                }
            }

            return bRet;
        }

        /// <summary>
        /// Conditional("DEBUG") removes calls to this method from code compiled without the DEBUG
        /// symbol, so such builds write no log.
        /// </summary>
        [Conditional("DEBUG")]
        static public void SaveErrorToFile(string eventRecord)
        {
            bool btmp = true;

            if (btmp == true)
            {
                string recordPath = @"C:\ProgramData\CybeNo Technology\PTZ.txt";

                FileStream fs = null;

                byte[] output = null;

                try
                {
                    if (File.Exists(recordPath) == true)
                    {
                        FileInfo fileInfo = new FileInfo(recordPath);

                        long nSize = fileInfo.Length;

                        // Above 314572800 bytes (300 × 1024 × 1024, i.e. 300 MiB), the file is
                        // deleted, so the next write starts a fresh file instead of letting it
                        // grow further.
                        if (nSize > 314572800L && File.Exists(recordPath) == true)
                        {
                            File.Delete(recordPath);
                        }
                    }


                    if (File.Exists(recordPath) == true)
                    {
                        // Appending with FileShare.ReadWrite lets other readers or writers keep
                        // the file open at the same time. A missing file is created instead.
                        fs = new FileStream(recordPath, FileMode.Append, FileAccess.Write, FileShare.ReadWrite);
                    }
                    else
                    {
                        fs = new FileStream(recordPath, FileMode.Create);
                    }


                    DateTime dtNow = System.DateTime.Now;

                    // The invariant culture keeps the timestamp format the same whatever the
                    // machine locale, and it uses four fractional-second digits. Each entry is
                    // followed by a blank line.
                    string szHeader = "[" + dtNow.ToString("yyyy-MM-dd HH:mm:ss.ffff", System.Globalization.DateTimeFormatInfo.InvariantInfo) + "] ";

                    string szMsg = szHeader + eventRecord + "\r\n\r\n";

                    // GetBytes adds no byte-order mark, so the file holds raw UTF-16 little-endian
                    // text.
                    output = System.Text.UnicodeEncoding.Unicode.GetBytes(szMsg);

                    fs.Write(output, 0, output.Length);

                }
                catch (Exception exp)
                {
                }
                finally
                {
                    // Any failure above, such as a missing log directory, is swallowed, and the
                    // stream is still disposed here.
                    if (fs != null)
                    {
                        fs.Dispose();
                        fs = null;
                    }

                    if (output != null)
                        output = null;
                }
            }
        }
        #endregion Methods
    }
}
