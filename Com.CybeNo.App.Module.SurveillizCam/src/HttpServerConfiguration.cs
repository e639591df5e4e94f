/*
 * Holds one HTTP server port setting, which can be copied, reset to its default of 80, and
 * compared with another instance by port.
 */
using System;
using System.Xml.Serialization;

namespace Com.CybeNo.App.Module.SurveillizCam
{
    [Serializable]
    public class HttpServerConfiguration : System.ICloneable
    {
        public object Clone()
        {
            HttpServerConfiguration hc = new HttpServerConfiguration();
            hc.Port = this.Port;
            return hc;
        }
        public void SetDefault()
        {
            Port = 80;
        }
        /// <summary>
        /// A null cfg throws when its Port is read, because nothing checks it first.
        /// </summary>
        public bool IsIdentical(HttpServerConfiguration cfg)
        {
            if (Port != cfg.Port)
                return false;

            return true;
        }
        public Int32 Port = 80;
    }
}
