using System;
using System.Collections.Generic;
using SourceForge.GSM;
using SourceForge.GSM.Setting;
using SourceForge.GSM.Parse;
using SourceForge.GSM.Sms.Pdu;
using SourceForge.GSM.EventArg;
namespace MobileAppModule
{
    /// <summary>
    /// One queued alert. Its three members are structs held in a class instance, so assigning their
    /// fields through the session changes the session itself.
    /// </summary>
    public class MySession
    {
        /// <summary>
        /// 连接设置参数
        /// </summary>
        public MyConnection m_Connection;

        /// <summary>
        /// 短信设置参数
        /// </summary>
        public MyMessage m_Message;

        public MyGalratix m_Galratix;
    }
    public struct MyConnection
    {
        /// <summary>
        /// 端口号
        /// </summary>
        internal int iPort;
        /// <summary>
        /// 波特率
        /// </summary>
        internal int iRate;
        /// <summary>
        /// 超时设置
        /// </summary>
        internal int iTimeout;
    }
    /// <summary>
    /// Event data taken from the channel event. ChannelNum is the channel index, and SettingNum is
    /// the chosen setting's index in cmbAdvance.
    /// </summary>
    public struct MyGalratix
    {
        /// <summary>
        /// 事件触发时间
        /// </summary>
        internal DateTime EventTime;
        /// <summary>
        /// 配置索引
        /// </summary>
        internal int SettingNum;

        internal int ChannelNum;

        internal string SettingName;

        internal string EventTag;

        internal string EventDesc;

        internal MobileAppModuleCore.SMSbehaviour behaviour;

        internal Guid EventUID;

        internal bool bWarningWindow;
        
    }
    public struct MyMessage
    {
        /// <summary>
        /// 短信中心
        /// </summary>
        internal string sSMSC;
        /// <summary>
        /// 发送内容
        /// </summary>
        internal string sSendContext;
        /// <summary>
        /// 接受号码
        /// </summary>
        internal string sReceiveNum;
        /// <summary>
        /// 群发次数
        /// </summary>
        internal bool bMtimes;
        /// <summary>
        /// 立即显示方式
        /// </summary>
        internal bool bImDisplay;
        /// <summary>
        /// 统一码
        /// </summary>
        internal bool bUnicode;

        internal bool bSMSC;
        /// <summary>
        /// 群发次数
        /// </summary>
        internal string sMtimes;

        /// <summary>
        /// Refers to the contact list in the configuration, not a separate copy.
        /// </summary>
        internal List<PhoneInfo> lsPhoneInfo;
    }
}
