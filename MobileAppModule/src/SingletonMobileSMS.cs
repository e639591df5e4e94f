using System;
using SourceForge.GSM;
using SourceForge.GSM.Setting;
using SourceForge.GSM.Sms.Pdu;

namespace MobileAppModule
{
    /// <summary>
    /// The one SMS sender of the process: sends an alert to every contact of the session over the
    /// modem on the session's port. While CloseState is set it sends nothing.
    /// </summary>
    public class SingletonMobileSMS
    {
        private static SingletonMobileSMS m_Instance;
        private static object m_InstanceSync = new object();
        /// <summary>
        /// One modem conversation at a time.
        /// </summary>
        private object m_SendSync = new object();
        private volatile bool m_bCloseState;

        private SingletonMobileSMS()
        {
        }

        public static SingletonMobileSMS GetInstance()
        {
            lock (m_InstanceSync)
            {
                if (m_Instance == null)
                    m_Instance = new SingletonMobileSMS();
                return m_Instance;
            }
        }

        public bool CloseState
        {
            get { return m_bCloseState; }
            set { m_bCloseState = value; }
        }

        /// <summary>
        /// The alert text: the message text, then the setting's name, the channel (counted from 1),
        /// the event's tag and description and its local time.
        /// </summary>
        private static string ComposeMessage(MySession mys)
        {
            string[] parts = { mys.m_Message.sSendContext, "[" + mys.m_Galratix.SettingName + "]", "Channel " + (mys.m_Galratix.ChannelNum + 1) + ":",
                mys.m_Galratix.EventTag, mys.m_Galratix.EventDesc, mys.m_Galratix.EventTime.ToString("yyyy-MM-dd HH:mm:ss") };
            return string.Join(" ", Array.FindAll(parts, p => !string.IsNullOrEmpty(p)));
        }

        /// <summary>
        /// Sends the alert to each contact, sMtimes times when bMtimes is set (once when it is no
        /// positive number), through the service centre sSMSC when bSMSC is set, as UCS-2 when
        /// bUnicode and for immediate display when bImDisplay.
        /// </summary>
        public void MobileSendSMS(MySession mys)
        {
            if (m_bCloseState || mys.m_Message.lsPhoneInfo == null)
                return;

            string szText = ComposeMessage(mys);
            int nTimes = 1;
            if (mys.m_Message.bMtimes && (!int.TryParse(mys.m_Message.sMtimes, out nTimes) || nTimes < 1))
                nTimes = 1;
            string szSMSC = mys.m_Message.bSMSC ? mys.m_Message.sSMSC : null;

            lock (m_SendSync)
            {
                using (GsmModem modem = new GsmModem(new ComSetting(mys.m_Connection.iPort, mys.m_Connection.iRate, mys.m_Connection.iTimeout)))
                {
                    if (!modem.Open())
                        return;

                    foreach (PhoneInfo phone in mys.m_Message.lsPhoneInfo.ToArray())
                    {
                        for (int i = 0; i < nTimes && !m_bCloseState; i++)
                        {
                            if (!modem.Send(new SmsSubmitPdu(phone.phoneNumber, szText, szSMSC, mys.m_Message.bUnicode, mys.m_Message.bImDisplay)).IsOK)
                                Console.Error.WriteLine("SMS to {0} failed", phone.phoneNumber);
                        }
                    }
                }
            }
        }
    }
}
