using System;

namespace Com.CybeNo.App.Module.Pipeline.SourceRoot.CyraNexCam
{
    /// <summary>
    /// Camera requests shared by the setting windows.
    /// </summary>
    public static class Functions
    {
        /// <summary>
        /// An HTTP GET of path (with its query) on the camera with basic credentials; result gets the
        /// reply text and true is returned when a reply was read. An address that makes no URI, such
        /// as an empty one, answers false as a camera that does not answer does.
        /// </summary>
        public static bool getCyraNexCamInfo(string username, string password, string serverIP, int serverPort, string path, ref string result)
        {
            try
            {
                return CyraNexPTZ.setCommand(username, password, serverIP, serverPort, path, ref result);
            }
            catch (UriFormatException)
            {
                return false;
            }
        }

        /// <summary>
        /// Sets value from a "key=number" line when its key is the one asked for; a line of another
        /// key or with no number leaves value as it is.
        /// </summary>
        public static bool GetInt(string line, string key, ref int value)
        {
            string[] pair = line.Trim().Split(new char[] { '=' }, 2);
            int i;
            if (pair.Length == 2 && pair[0].Trim() == key && int.TryParse(pair[1].Trim(), out i))
            {
                value = i;
                return true;
            }
            return false;
        }
    
        /// <summary>
        /// One number of the camera's /ini.htm; -1 when the camera does not answer or has no such key.
        /// </summary>
        internal static int getCyraNexCamInt(CyraNexConfiguration cfg, string key)
        {
            string szResult = "";
            int value = -1;
            if (getCyraNexCamInfo(cfg.m_szUserName, cfg.m_szPassword, cfg.m_szServerIP, cfg.m_iServerPort, "/ini.htm", ref szResult))
            {
                foreach (string line in szResult.Split(new string[] { "<br>" }, StringSplitOptions.RemoveEmptyEntries))
                    GetInt(line, key, ref value);
            }
            return value;
        }

        /// <summary>
        /// Sends /vb.htm?query to the camera; true when it took it (no "NG" or "UW" in the reply).
        /// </summary>
        internal static bool setCyraNexCam(CyraNexConfiguration cfg, string query)
        {
            string szResult = "";
            return getCyraNexCamInfo(cfg.m_szUserName, cfg.m_szPassword, cfg.m_szServerIP, cfg.m_iServerPort, "/vb.htm?" + query, ref szResult)
                && szResult.IndexOf("NG") == -1 && szResult.IndexOf("UW") == -1;
        }
    }
}
