/*
 * Factory that keeps the SMS alert module's current configuration in m_Setting and hands it out:
 * each created module and each new setting control gets m_Setting.Duplicate(). Applying a
 * SettingUserControl makes its Configuration the new m_Setting and raises the
 * configuration-changed event. Stored settings go in and out through SdkTools serialization in
 * SettingDat, and IsIdenticalConf compares two serialized configurations. The module is identified
 * by the GUID in m_szUID, the same text as in the sdkModuleExt attribute.
 */
using System;
using System.Collections.ObjectModel;
using System.Globalization;
using SDK.Data;
using SDK.Module;
using SDK.Tools;

namespace MobileAppModule
{
    /// <summary>
    /// Factory of the SMS alert module.
    /// </summary>
    [sdkModuleExt("6A1F3C52-8E4B-4D07-9B2A-5C3E7F19D480")]
    class MobileAppModuleFactory : sdkVisualAppModuleFactoryAbstraction
    {
        /// <summary>
        /// Current configuration. It starts as a new VisualAppModuleConfiguration and is replaced,
        /// never edited, by ApplySettingConrtol, SettingDat and ResetConfigurationToDefault.
        /// </summary>
        private VisualAppModuleConfiguration m_Setting = new VisualAppModuleConfiguration();

        private const string m_szUID = "6A1F3C52-8E4B-4D07-9B2A-5C3E7F19D480";

        public override sdkIVisualAppModule CreateBlock(sdkIDataAdapter dataAdapter)
        {
            // dataAdapter is not used; the module gets m_Setting.Duplicate() rather than m_Setting
            // itself.
            return new MobileAppModule(this, m_Setting.Duplicate());
        }

        public override bool ApplySettingConrtol(sdkIModuleSettingControl ctrl)
        {
            // Only a SettingUserControl is accepted; any other control returns false and leaves
            // m_Setting as it was.
            if (ctrl is SettingUserControl)
            {
                // The control's Configuration object itself becomes m_Setting.
                m_Setting = (ctrl as SettingUserControl).Configuration;
                this.FireModuleConfigurationChangedEvent();
                return true;
            }
            return false;
        }

        public override sdkIModuleSettingControl CreateSettingControl(sdkIDataAdapter dataAdapter)
        {
            // The as cast gives null when the adapter's data is null or of another type, and the
            // control is then built with that null.
            var setctrl = new SettingUserControl(dataAdapter.GetData("sdkAvailiableChannelEvent") as ReadOnlyCollection<sdkEventMetaData>);
            setctrl.Configuration = m_Setting.Duplicate();
            return setctrl;
        }

        public override string FriendlyName
        {
            get { return "SMS Alert"; }
        }

        public override bool IsIdenticalConf(byte[] cfgDat1, byte[] cfgDat2)
        {
            // A blob that does not deserialize to a VisualAppModuleConfiguration makes the answer
            // false; cfgDat2 is read only after cfgDat1 succeeds.
            VisualAppModuleConfiguration cfg1 = SdkTools.DeSerializeObject(cfgDat1) as VisualAppModuleConfiguration;
            if (cfg1 == null)
                return false;
            VisualAppModuleConfiguration cfg2 = SdkTools.DeSerializeObject(cfgDat2) as VisualAppModuleConfiguration;
            if (cfg2 == null)
                return false;

            return cfg1.IsIdentical(cfg2);
        }

        public override void ResetConfigurationToDefault()
        {
            // Unlike ApplySettingConrtol, this does not fire the configuration-changed event.
            m_Setting = new VisualAppModuleConfiguration();
        }

        /// <summary>
        /// The module has no localized resources.
        /// </summary>
        public override void SetCulture(CultureInfo culture)
        {
        }

        protected override byte[] SettingDat
        {
            get
            {
                return SdkTools.SerializeObject(m_Setting);
            }
            set
            {
                // Data that does not deserialize to a VisualAppModuleConfiguration is ignored, and
                // the current m_Setting is kept.
                VisualAppModuleConfiguration cfg = SdkTools.DeSerializeObject(value) as VisualAppModuleConfiguration;
                if (cfg != null)
                    m_Setting = cfg;
            }
        }

        public override string UniqueString
        {
            // Guid.ToString() gives lowercase hyphenated text, so this is m_szUID in lower case:
            // 6a1f3c52-8e4b-4d07-9b2a-5c3e7f19d480.
            get { return this.UniqueID.ToString(); }
        }

        public Guid UniqueID
        {
            // A new Guid is parsed from m_szUID on every read.
            get { return new Guid(m_szUID); }
        }
    }
}
