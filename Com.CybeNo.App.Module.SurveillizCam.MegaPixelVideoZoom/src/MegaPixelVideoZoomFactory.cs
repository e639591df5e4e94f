/*
 * Keeps one zoom-module configuration and hands out copies of it: each viewer from CreateBlock and
 * each setting control gets a duplicate, and ApplySettingConrtol takes the control's edited
 * setting back and raises the configuration-changed event. The configuration is saved through
 * SettingDat with BinaryFormatter and loaded back with SdkTools.DeSerializeObject. IsIdenticalConf
 * compares two saved blobs the same way. Each configuration holds 64 channel flags and 64
 * number/name entries, which CopyFrom and IsIdentical walk index by index.
 */
using System;
using System.Collections.Generic;
using System.IO;

using SDK.Module;

using System.Globalization;
using System.Runtime.Serialization.Formatters.Binary;
using SDK.Tools;

namespace Com.CybeNo.App.Module.SurveillizCam.MegaPixelVideoZoom {
    /// <summary>
    /// Class MegaPixelVideoZoomFactory
    /// </summary>
    [sdkModuleExt("2576B667-B0E4-4898-9941-509B11F5468F")]
    class MegaPixelVideoZoomFactory : sdkVisualAppModuleFactoryAbstraction {
        /// <summary>
        /// The factory's current configuration. Viewers and controls work on duplicates, so their
        /// edits reach this field only through ApplySettingConrtol, the SettingDat setter or
        /// ResetConfigurationToDefault.
        /// </summary>
        private MegaPixelVideoZoomConfiguration m_Setting = new MegaPixelVideoZoomConfiguration();

        #region Unique ID
        private const string m_szUID = "2576B667-B0E4-4898-9941-509B11F5468F";
        #endregion

        public override sdkIVisualAppModule CreateBlock(sdkIDataAdapter dataAdapter) {
            // Each viewer gets its own copy, so if m_Setting is replaced later, viewers that
            // already exist keep the values they started with.
            return new MegaPixelVideoZoomViewer(m_Setting.Duplicate(), this, dataAdapter);
        }

        public override bool ApplySettingConrtol(sdkIModuleSettingControl ctrl) {
            if (ctrl is MegaPixelVideoZoom_SettingControl) {
                // The setting returned by the control replaces the stored configuration.
                m_Setting = (ctrl as MegaPixelVideoZoom_SettingControl).Setting;
                // Listeners are told only after the replacement, so they read the new
                // configuration.
                this.FireModuleConfigurationChangedEvent();
                return true;
            }
            // Any other control type is rejected and the stored configuration is left as it was.
            return false;
        }
        public override sdkIModuleSettingControl CreateSettingControl(sdkIDataAdapter dataAdapter) {
            var setctrl = new MegaPixelVideoZoom_SettingControl(m_Setting.m_lvDispplayName);
            if (m_Setting != null)
                setctrl.Setting = m_Setting.Duplicate();
            return setctrl;
        }
        public override string FriendlyName {
            get { return Properties.Resources.String1; }
        }

        /// <summary>
        /// 比较两份byte[]格式的配置数据是否一致
        /// </summary>
        public override bool IsIdenticalConf(byte[] cfgDat1, byte[] cfgDat2) {
            // If either blob does not deserialize to this configuration type, the result is false,
            // even when both blobs fail in the same way.
            MegaPixelVideoZoomConfiguration cfg1 = SdkTools.DeSerializeObject(cfgDat1) as MegaPixelVideoZoomConfiguration;
            if (cfg1 == null)
                return false;
            MegaPixelVideoZoomConfiguration cfg2 = SdkTools.DeSerializeObject(cfgDat2) as MegaPixelVideoZoomConfiguration;
            if (cfg2 == null)
                return false;

 
            return cfg1.IsIdentical(cfg2);
        }

        public override void ResetConfigurationToDefault() {
            // A new configuration has every channel flag false and the 64 default number/name
            // entries.
            m_Setting = new MegaPixelVideoZoomConfiguration();
        }
        /// <summary>
        /// 设置资源文件的区域性
        /// </summary>
        public override void SetCulture(CultureInfo culture) {
            Properties.Resources.Culture = culture;
        }

        protected override byte[] SettingDat {
            get {
                // Serializes the whole configuration object and copies the stream contents, from
                // position 0, into an array exactly the length of the stream.
                using (MemoryStream ms = new MemoryStream()) {
                    BinaryFormatter bf = new BinaryFormatter();
                    bf.Serialize(ms, m_Setting);
                    byte[] data = new byte[ms.Length];
                    ms.Position = 0;
                    ms.Read(data, 0, (int)ms.Length);
                    return data;
                }
            }
            set {
                // Data that does not deserialize to this configuration type leaves the current
                // setting in place.
                MegaPixelVideoZoomConfiguration cfg = SdkTools.DeSerializeObject(value) as MegaPixelVideoZoomConfiguration;
                if (cfg != null)
                    m_Setting = cfg;
            }
        }

        public override string UniqueString {
            get { return this.UniqueID.ToString(); }
        }

        public Guid UniqueID {
            // Built from the same constant that appears in the class attribute, so UniqueString
            // returns that value in GUID string form.
            get { return new Guid(m_szUID); }
        }
    }

    /// <summary>
    /// A serializable pair of a channel number and its display name. Both are strings, and each
    /// setter assigns only when the value differs.
    /// </summary>
    [Serializable]
    public class DisplayNameClass {
        private string m_DisplayNum; // 通道号
        public string DisplayNum {
            get { return m_DisplayNum; }
            set {
                if (m_DisplayNum != value) {
                    m_DisplayNum = value;
                }
            }
        }
        private string m_DisplayName; // 显示名称
        public string DisplayName {
            get { return m_DisplayName; }
            set {
                if (m_DisplayName != value) {
                    m_DisplayName = value;
                }
            }
        }

        /// <summary>
        /// control中用于显示的格式化字符串
        /// </summary>
        public override string ToString() {
            // For example, DisplayNum "3" and DisplayName "Cam" give "3 - Cam".
            return string.Format("{0} - {1}", m_DisplayNum, m_DisplayName);
        }
    }
    /// <summary>
    /// Serializable per-module settings: one enabled flag per channel and one display entry per
    /// channel, both in channel order.
    /// </summary>
    [Serializable]
    class MegaPixelVideoZoomConfiguration : sdkIIdentical {
        /// <summary>
        /// 64通道，显示名称初始化
        /// </summary>
        public static List<DisplayNameClass> InitDisplayName() {
            List<DisplayNameClass> tmpList = new List<DisplayNameClass>();
            // Creates entries numbered "1" to "64". Each name is the resource text, a space and
            // the number, so entry 5 gets the number "5" and a name ending in " 5".
            for (int i = 0; i < 64; i++) {
                DisplayNameClass d = new DisplayNameClass();
                d.DisplayNum = (i + 1).ToString();
                d.DisplayName = Properties.Resources.String10 + " " + d.DisplayNum;
                tmpList.Add(d);
            }
            return tmpList;
        }
        /// <summary>
        /// 64 flags, laid out as 16 rows of 4, all false by default. Index i belongs to channel i +
        /// 1.
        /// </summary>
        public List<bool> listChannel = new List<bool>() { 
            false, false, false, false,
            false, false, false, false,
            false, false, false, false,
            false, false, false, false,
            false, false, false, false,
            false, false, false, false,
            false, false, false, false,
            false, false, false, false,
            false, false, false, false,
            false, false, false, false,
            false, false, false, false,
            false, false, false, false,
            false, false, false, false,
            false, false, false, false,
            false, false, false, false,
            false, false, false, false};
        public List<DisplayNameClass> m_lvDispplayName = MegaPixelVideoZoomConfiguration.InitDisplayName();

        public void CopyFrom(MegaPixelVideoZoomConfiguration cfg) {
            if (cfg == null)
                return;

            // The loop is bounded by the source's count but also indexes this list, so both lists
            // need the same length. That holds for the 64-entry defaults.
            for (int i = 0; i < cfg.listChannel.Count; i++ ) {
                if (listChannel[i] != cfg.listChannel[i])
                    listChannel[i] = cfg.listChannel[i];
            }
            // String values are copied into this instance's own entries instead of sharing
            // DisplayNameClass objects, so editing a duplicate never changes the source.
            for (int i = 0; i < cfg.m_lvDispplayName.Count; i++) {
                if (m_lvDispplayName[i].DisplayName != cfg.m_lvDispplayName[i].DisplayName)
                    m_lvDispplayName[i].DisplayName = cfg.m_lvDispplayName[i].DisplayName;
                if (m_lvDispplayName[i].DisplayNum != cfg.m_lvDispplayName[i].DisplayNum)
                    m_lvDispplayName[i].DisplayNum = cfg.m_lvDispplayName[i].DisplayNum;
            }
        }
        public MegaPixelVideoZoomConfiguration Duplicate() {
            // The new instance starts from the defaults, and CopyFrom then overwrites every flag
            // and entry with this instance's values.
            MegaPixelVideoZoomConfiguration cfg = new MegaPixelVideoZoomConfiguration();
            cfg.CopyFrom(this);
            return cfg;
        }

        public bool IsIdentical(sdkIIdentical obj) {
            MegaPixelVideoZoomConfiguration cfg = obj as MegaPixelVideoZoomConfiguration;
            if (cfg == null)
                return false;

            // Returns false at the first flag that differs.
            for (int i = 0; i < cfg.listChannel.Count; i++) {
                if (listChannel[i] != cfg.listChannel[i])
                    return false;
            }
            // Names and numbers are compared as strings at each index, so renaming or renumbering
            // a single entry makes the configurations differ.
            for (int i = 0; i < cfg.m_lvDispplayName.Count; i++) {
                if (m_lvDispplayName[i].DisplayName != cfg.m_lvDispplayName[i].DisplayName)
                    return false;
                if (m_lvDispplayName[i].DisplayNum != cfg.m_lvDispplayName[i].DisplayNum)
                    return false;
            }

            // Reached only when every flag, name and number matches.
            return true;
        }
    }
}
