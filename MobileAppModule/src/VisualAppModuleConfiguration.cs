/*
 * Holds the module's settings as serializable types. mobileBasic carries the connection, message
 * and contact options, and each mobileSetting names channels, events, tags and a minimum gap
 * between messages. VisualAppModuleConfiguration combines one mobileBasic with a list of settings,
 * copies itself through CopyFrom and Duplicate, and compares itself field by field in IsIdentical.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using SDK.Tools;
namespace MobileAppModule
{
    [Serializable]
    public class mobileBasic
    {
        internal int iPort;
        internal int iRate;
        internal int iTimeout;
        internal string sReceiveNum;
        internal string sSendContext;
        internal string sSMSC;
        internal bool bSMSC;
        internal string sMtimes;
        internal bool bMtimes;
        internal bool bImDisplay;
        internal bool bUnicode;
        internal bool SMSfunction;
        internal string sLogNum;
        /// <summary>
        /// Marked optional so that data stored without a contact list can still be read.
        /// </summary>
        [System.Runtime.Serialization.OptionalField]
        internal List<PhoneInfo> phoneList;
        public mobileBasic()
        {
            // Defaults: port 1, 19200 baud and timeout 300.
            this.iPort = 1;
            this.iRate = 19200;
            this.iTimeout = 300;
            this.sReceiveNum = string.Empty;
            this.sSendContext = string.Empty;
            this.sSMSC = string.Empty;
            this.sMtimes = string.Empty;
            this.bMtimes = false;
            this.bImDisplay = false;
            this.bUnicode = false;
            this.bSMSC = false;
            this.SMSfunction = false;
            this.sLogNum = "1000";
            phoneList = new List<PhoneInfo>();
        }
        /// <summary>
        /// Runs before the stored fields are set, and constructors are skipped during
        /// deserialization. phoneList is therefore an empty list rather than null when the stored
        /// data has none, and it is overwritten when the data does have one.
        /// </summary>
        [System.Runtime.Serialization.OnDeserializing()]
        internal void OnDeserializingMethod(System.Runtime.Serialization.StreamingContext sc)
        {
            phoneList = new List<PhoneInfo>();
        }
    }
    [Serializable]
    public class mobileSetting
    {
        internal SDK.Tools.EventOfInterestConfiguration EOICfg = new EventOfInterestConfiguration(true);
        /// <summary>
        /// The worker compares this with elapsed seconds, so the default allows one message per 30
        /// seconds for each setting and channel.
        /// </summary>
        internal int msSaveInterval = 30;
        /// <summary>
        /// One flag per channel, 64 in all, with only channel 0 ticked. The worker uses the event's
        /// channel index as the position here.
        /// </summary>
        internal List<bool> ChannelNum = new List<bool>()
        {
            true,false,false,false,false,false,false,false,false,false,
            false,false,false,false,false,false,false,false,false,false,
            false,false,false,false,false,false,false,false,false,false,
            false,false,false,false,false,false,false,false,false,false,
            false,false,false,false,false,false,false,false,false,false,
            false,false,false,false,false,false,false,false,false,false,
            false,false,false,false
        };
        internal string msStorageFolder = string.Empty;
        internal string nSMSMessageTag = "SMS Send";
        internal string SettingName = "Setting1";
        public mobileSetting()
        {

        }
    }
    [Serializable]
    public class mobileAdvance : List<mobileSetting>
    {
        public mobileAdvance()
        {
           
                 
        }
    }
    [Serializable]
    public class PhoneInfo
    {
        public string phoneName;
        public string phoneNumber;
        public PhoneInfo(string name,string number)
        {
            this.phoneName = name;
            this.phoneNumber = number;
        }
        
    }
    [Serializable]
    class VisualAppModuleConfiguration : SDK.Tools.sdkIIdentical
    {
        /// <summary>
        /// A null source leaves this configuration unchanged.
        /// </summary>
        public void CopyFrom(VisualAppModuleConfiguration cfg)
        {
            if (cfg == null)
            {
                return;
            }
            cmbBasic.iPort = cfg.cmbBasic.iPort;
            cmbBasic.iRate = cfg.cmbBasic.iRate;
            cmbBasic.iTimeout = cfg.cmbBasic.iTimeout;
            cmbBasic.sReceiveNum = cfg.cmbBasic.sReceiveNum;
            cmbBasic.sSendContext = cfg.cmbBasic.sSendContext;
            cmbBasic.sSMSC = cfg.cmbBasic.sSMSC;
            cmbBasic.sMtimes = cfg.cmbBasic.sMtimes;
            cmbBasic.bMtimes = cfg.cmbBasic.bMtimes;
            cmbBasic.bImDisplay = cfg.cmbBasic.bImDisplay;
            cmbBasic.bUnicode = cfg.cmbBasic.bUnicode;
            cmbBasic.bSMSC = cfg.cmbBasic.bSMSC;
            cmbBasic.SMSfunction = cfg.cmbBasic.SMSfunction;
            cmbBasic.sLogNum = cfg.cmbBasic.sLogNum;
            // The list is refilled with the same PhoneInfo objects, so the two configurations
            // share contact entries but not the list itself.
            cmbBasic.phoneList.Clear();
            for (int i = 0; i < cfg.cmbBasic.phoneList.Count; i++)
            {
                cmbBasic.phoneList.Add(cfg.cmbBasic.phoneList[i]);
            }
            // All current settings are removed, so the result holds exactly the source's settings.
            for (int i = cmbAdvance.Count - 1; i >= 0; i--)
            {
                cmbAdvance.RemoveAt(i);
            }
            for (int i = 0; i < cfg.cmbAdvance.Count; i++)
            {
                mobileSetting info = new mobileSetting();
                // EOICfg and ChannelNum are copied, so editing the new setting leaves the source as
                // it was.
                info.EOICfg = cfg.cmbAdvance[i].EOICfg == null ? null : cfg.cmbAdvance[i].EOICfg.Duplicate();
                info.msSaveInterval = cfg.cmbAdvance[i].msSaveInterval;
                info.ChannelNum = new List<bool>(cfg.cmbAdvance[i].ChannelNum);
                info.msStorageFolder = cfg.cmbAdvance[i].msStorageFolder;
                info.nSMSMessageTag = cfg.cmbAdvance[i].nSMSMessageTag;
                info.SettingName = cfg.cmbAdvance[i].SettingName;
                cmbAdvance.Add(info);
            }              
        }

        public VisualAppModuleConfiguration Duplicate()
        {
            // A new configuration starts with one default setting and an empty contact list, both
            // of which CopyFrom replaces.
            VisualAppModuleConfiguration cfg = new VisualAppModuleConfiguration();
            cfg.CopyFrom(this);

            return cfg;
        }
        /// <summary>
        /// Returns true only when the setting lists have equal length and match pair by pair in
        /// order, every basic field is equal, and the contacts match by name and number at each
        /// position. The same two contacts in swapped order give false.
        /// </summary>
        public bool IsIdentical(sdkIIdentical obj)
        {
            VisualAppModuleConfiguration visualcfg = obj as VisualAppModuleConfiguration;

            if (visualcfg == null)
                return false;
            bool EOIFlag = false;
            int matchCount = 0;
            // EOIFlag becomes true only when every setting pair matches; a length difference
            // leaves it false.
            if ( cmbAdvance.Count == visualcfg.cmbAdvance.Count)
            {
                for (int i = 0; i < visualcfg.cmbAdvance.Count; i++)
                {
                 
                    if (
                        this.cmbAdvance[i].EOICfg.IsIdentical(visualcfg.cmbAdvance[i].EOICfg) &&
                        this.cmbAdvance[i].msSaveInterval == visualcfg.cmbAdvance[i].msSaveInterval &&
                        this.cmbAdvance[i].ChannelNum.SequenceEqual(visualcfg.cmbAdvance[i].ChannelNum) &&
                        this.cmbAdvance[i].msStorageFolder == visualcfg.cmbAdvance[i].msStorageFolder &&
                        this.cmbAdvance[i].nSMSMessageTag == visualcfg.cmbAdvance[i].nSMSMessageTag &&
                        this.cmbAdvance[i].SettingName == visualcfg.cmbAdvance[i].SettingName
                       )
                    {
                        matchCount++;
                    }
                             
                }
                if (visualcfg.cmbAdvance.Count == matchCount)
                {
                    EOIFlag = true;               
                }
            }
            else
            {
                EOIFlag = false;              
            }
            if (
                this.cmbBasic.iPort == visualcfg.cmbBasic.iPort &&
                this.cmbBasic.iRate == visualcfg.cmbBasic.iRate &&
                this.cmbBasic.iTimeout == visualcfg.cmbBasic.iTimeout &&
                this.cmbBasic.sReceiveNum == visualcfg.cmbBasic.sReceiveNum &&
                this.cmbBasic.sSendContext == visualcfg.cmbBasic.sSendContext &&
                this.cmbBasic.sSMSC == visualcfg.cmbBasic.sSMSC &&
                this.cmbBasic.sMtimes == visualcfg.cmbBasic.sMtimes &&
                this.cmbBasic.bMtimes == visualcfg.cmbBasic.bMtimes &&
                this.cmbBasic.bImDisplay == visualcfg.cmbBasic.bImDisplay &&
                this.cmbBasic.bUnicode == visualcfg.cmbBasic.bUnicode &&
                this.cmbBasic.bSMSC == visualcfg.cmbBasic.bSMSC &&
                this.cmbBasic.SMSfunction == visualcfg.cmbBasic.SMSfunction &&
                this.cmbBasic.sLogNum == visualcfg.cmbBasic.sLogNum
                )
            {
                if (EOIFlag)
                {
                    if (visualcfg.cmbBasic.phoneList.Count != this.cmbBasic.phoneList.Count)
                        return false;
                    int i = 0;
                    for (int j = 0; j < visualcfg.cmbBasic.phoneList.Count; j++)
                    {
                        if (this.cmbBasic.phoneList[j].phoneName == visualcfg.cmbBasic.phoneList[j].phoneName
                            && this.cmbBasic.phoneList[j].phoneNumber == visualcfg.cmbBasic.phoneList[j].phoneNumber)
                        {
                            i++;
                        }
                    }
                    if (visualcfg.cmbBasic.phoneList.Count == i)
                    {
                        return true;
                    }
                    return false;
                }
            }
            return false;
        }
        public mobileBasic cmbBasic = new mobileBasic();
        /// <summary>
        /// Starts with one default setting named "Setting1", so a new configuration is never
        /// without a setting.
        /// </summary>
        public mobileAdvance cmbAdvance = new mobileAdvance() { new mobileSetting() };

    }
}
