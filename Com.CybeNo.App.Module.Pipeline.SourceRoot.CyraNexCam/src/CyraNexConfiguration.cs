/*
 * Holds the connection and stream settings for one camera source: address, port, credentials,
 * buffer size, stream and audio parameters, frame rate and the message used on a connection fault.
 * The constructor runs SetDefault, so a new instance starts from the same values that SetDefault
 * later restores. IsIdentical compares two instances field by field. CopyFrom and Duplicate
 * produce a copy that can be edited without reassigning the original's fields.
 */
using System;
using SDK.Tools;
using SDK.Tools2;
using SDK.Data;

namespace Com.CybeNo.App.Module.Pipeline.SourceRoot.CyraNexCam
{
    /// <summary>
    /// [Serializable] lets the runtime serializers write the public fields, so the type of
    /// stuEOICFG must itself be serializable for that to succeed.
    /// </summary>
    [Serializable]
    public class CyraNexConfiguration
    {
        public string m_szServerIP = "";//網路位置
        public int m_iServerPort = 80; //端口
        public string m_szUserName = ""; //登錄用戶名
        public string m_szPassword = ""; //登錄用戶密碼

        public int m_iBufferSize = 1024;//供應器顯示Buffer大小
        public int m_iConnectionTimeOut = -1;//連線替換時間限制
        public int m_iStreamType; //傳輸類型 0詳細 1主 2子
        public HttpStreamSourceType.Source m_iSourceType; //傳輸來源類型
        public int m_iStreamIndex;
        public int m_iAudioSampleRate;//接收聲訊取樣頻率
        public int m_iAudioBitRate;//接收聲訊位元率
        public sdkVIDEOFRAMERATE m_FrameRate;//影像傳輸速率
        public string m_szFrameRate = "JPG=30";//影像傳輸速率
        public bool bPostConnectionFaultedMsg;//連線失敗訊息
        public string m_szPostConnectionFaultedMsg;//連線失敗訊息
        /// <summary>
        /// Neither SetDefault nor the constructor sets this, so it stays null until assigned.
        /// CopyFrom carries it over, but IsIdentical ignores it.
        /// </summary>
        public EventOfInterestConfiguration stuEOICFG;

        public CyraNexConfiguration()
        {
            SetDefault();
        }

        public void SetDefault()
        {
            m_szServerIP = "";//網路位置
            m_iServerPort = 80; //端口
            m_szUserName = ""; //登錄用戶名
            m_szPassword = ""; //登錄用戶密碼

            // stuEOICFG is not reset here, so calling SetDefault on an instance already in use
            // keeps its event-of-interest settings.
            m_iSourceType = HttpStreamSourceType.Source.MJPEG;
            m_iBufferSize = 1024;
            m_iConnectionTimeOut = -1;
            m_iStreamIndex = 0;
            m_iAudioSampleRate = 0;
            m_iAudioBitRate = 0;

            m_iStreamType = 0;

            // The two arguments give 30000 / 1000 = 30, the same figure as the default
            // m_szFrameRate string. IsIdentical compares the rate and scale members separately,
            // not the ratio.
            m_FrameRate = new sdkVIDEOFRAMERATE(30000, 1000);
            m_szFrameRate = "JPG=30";

            bPostConnectionFaultedMsg = true;
            // The default fault message comes from the resource table rather than a literal, so it
            // follows the resource culture.
            m_szPostConnectionFaultedMsg = Properties.Resources.String74;
        }

        /// <summary>
        /// Virtual so that derived configurations can compare their own fields. Every field except
        /// stuEOICFG must match, with strings compared by value. A null cfg throws
        /// NullReferenceException.
        /// </summary>
        public virtual bool IsIdentical(CyraNexConfiguration cfg)
        {
            bool bRet = false;

            if (m_szServerIP == cfg.m_szServerIP &&
                m_iServerPort == cfg.m_iServerPort &&
                m_szUserName == cfg.m_szUserName &&
                m_szPassword == cfg.m_szPassword &&
                m_iSourceType == cfg.m_iSourceType &&
                m_iBufferSize == cfg.m_iBufferSize &&
                m_iConnectionTimeOut == cfg.m_iConnectionTimeOut &&
                m_iStreamIndex == cfg.m_iStreamIndex &&
                m_iAudioSampleRate == cfg.m_iAudioSampleRate &&
                m_iAudioBitRate == cfg.m_iAudioBitRate &&
                m_iStreamType == cfg.m_iStreamType &&
                m_FrameRate.rate == cfg.m_FrameRate.rate &&
                m_FrameRate.scale == cfg.m_FrameRate.scale &&
                bPostConnectionFaultedMsg == cfg.bPostConnectionFaultedMsg &&
                m_szPostConnectionFaultedMsg == cfg.m_szPostConnectionFaultedMsg &&
                m_szFrameRate == cfg.m_szFrameRate)
            {
                bRet = true;
            }

            return bRet;
        }

        public void CopyFrom(CyraNexConfiguration cfg)
        {
            m_szServerIP = cfg.m_szServerIP;
            m_iServerPort = cfg.m_iServerPort;
            m_szUserName = cfg.m_szUserName;
            m_szPassword = cfg.m_szPassword;
            m_iSourceType = cfg.m_iSourceType;
            m_iBufferSize = cfg.m_iBufferSize;
            m_iConnectionTimeOut = cfg.m_iConnectionTimeOut;
            m_iStreamIndex = cfg.m_iStreamIndex;
            m_iAudioSampleRate = cfg.m_iAudioSampleRate;
            m_iAudioBitRate = cfg.m_iAudioBitRate;
            m_iStreamType = cfg.m_iStreamType;
            m_FrameRate = cfg.m_FrameRate;
            bPostConnectionFaultedMsg = cfg.bPostConnectionFaultedMsg;
            m_szPostConnectionFaultedMsg = cfg.m_szPostConnectionFaultedMsg;
            m_szFrameRate = cfg.m_szFrameRate;
            // The event-of-interest settings are taken through Duplicate() rather than by
            // reference, and a null source clears the field.
            if (cfg.stuEOICFG != null)
                stuEOICFG = cfg.stuEOICFG.Duplicate();
            else
                stuEOICFG = null;
        }

        public CyraNexConfiguration Duplicate()
        {
            // The new instance first gets defaults from its constructor, then CopyFrom overwrites
            // every field it copies.
            CyraNexConfiguration cfgNew = new CyraNexConfiguration();

            cfgNew.CopyFrom(this);

            return cfgNew;
        }
    }
}
