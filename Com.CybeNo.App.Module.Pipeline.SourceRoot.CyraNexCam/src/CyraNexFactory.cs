/*
 * Acts as the module factory for a network camera source: it owns one CyraNexConfiguration, hands
 * copies of it to each new CyraNexCore and to each settings control, and takes a new one back when
 * a changed settings control is applied. The configuration is saved and restored as bytes through
 * SdkTools serialization. The configuration-changed event is raised whenever an apply or a reset
 * actually alters the configuration. m_Sync guards the setting in the serializer, apply and
 * control-creation paths.
 */
using System;
using System.Windows.Controls;
using System.Globalization;
using System.Collections.ObjectModel;
using SDK.Data;
using SDK.Module;
using SDK.Tools;
using SDK.Tools2;
using Com.CybeNo.App.Module.Pipeline.SourceRoot.CyraNexCam.Properties;

namespace Com.CybeNo.App.Module.Pipeline.SourceRoot.CyraNexCam
{
    [sdkModuleExt("3BBF5FF1-5687-4524-93CA-8AFB82B5F6CA")]
	internal class CyraNexFactory : sdkSourceRootFactoryAbstraction
	{
		/// <summary>
		/// Same value as the sdkModuleExt attribute above; UniqueString returns it.
		/// </summary>
		private const string	m_szUID = "3BBF5FF1-5687-4524-93CA-8AFB82B5F6CA";
		private object			m_Sync = new object();
		private CyraNexConfiguration	m_Setting;

		public CyraNexFactory() : base()
		{
			ResetConfigurationToDefault();
		}
		
		public override sdkNetVideoServerFeed CreateBlock(sdkIDataAdapter dataAdapter)
		{
			// Duplicate gives the core its own object, so later reassigning m_Setting does not
			// swap the configuration the core holds.
			CyraNexCore core = new CyraNexCore(this, m_Setting.Duplicate());
			return core.get_Feed();
		}
		public override void SetCulture(CultureInfo culture)
		{
			Resources.Culture = culture;
		}
		#region Serializer
		protected override byte[] SettingDat
		{
			get
			{
				byte[] cfg;
				lock(m_Sync)
				{
					try
					{
						// Any serialization failure yields null instead of an exception.
						cfg = SdkTools.SerializeObject(m_Setting);
					}
					catch(Exception)
					{
						cfg = null;
					}
				}
				return cfg;
			}
			set
			{
				lock(m_Sync)
				{
					try
					{
						// Data that fails to deserialize or is not a CyraNexConfiguration is
						// ignored, and the current setting stays.
						CyraNexConfiguration cfg = SdkTools.DeSerializeObject(value) as CyraNexConfiguration;
						if(cfg != null)
							m_Setting = cfg;
					}
					catch(Exception)
					{
					}
				}
			}
		}
		#endregion

		#region Essential Properties
		public override string UniqueString
		{
			get
			{
				return m_szUID;
			}
		}
		public override string FriendlyName
		{
			get
			{
				return Resources.String1;
			}
		}
		#endregion
		#region Default Settings and Configurations
		public override void ResetConfigurationToDefault()
		{
			// The changed event fires only when an existing setting is replaced by defaults that
			// differ from it; the first call, from the constructor, raises none.
			if (m_Setting != null)
			{
				//hold previous setting, then update by new setting.
				CyraNexConfiguration lastSetting = m_Setting;
				m_Setting = new CyraNexConfiguration();
				m_Setting.SetDefault();
				if (lastSetting.IsIdentical(m_Setting) == false)
					FireModuleConfigurationChangedEvent();
			}
			else
			{
				m_Setting = new CyraNexConfiguration();
				m_Setting.SetDefault();
			}
		}
		public override bool IsIdenticalConf(byte[] cfgDat1, byte[] cfgDat2)
		{
			CyraNexConfiguration cfg1 = SdkTools.DeSerializeObject(cfgDat1) as CyraNexConfiguration;
			// If either blob fails to deserialize the result is false, so two unreadable blobs
			// never compare as identical.
			if (cfg1 == null)
				return false;

			CyraNexConfiguration cfg2 = SdkTools.DeSerializeObject(cfgDat2) as CyraNexConfiguration;
			if (cfg2 == null)
				return false;

			return cfg1.IsIdentical(cfg2);
		}
		public override bool ApplySettingConrtol(sdkIModuleSettingControl ctrl)
		{
			lock (m_Sync)
			{
				// Each read of Configuration builds a new object from the control's UI, so the
				// object stored is a second build, not the one just compared.
				if (ctrl is CyraNex_SettingControl && !m_Setting.IsIdentical(((CyraNex_SettingControl)ctrl).Configuration))
				{
					m_Setting = ((CyraNex_SettingControl)ctrl).Configuration;
					FireModuleConfigurationChangedEvent();
					return true;
				}
			}
			return false;
		}
		public override sdkIModuleSettingControl CreateSettingControl(sdkIDataAdapter dataAdapter)
		{
			lock (m_Sync)
			{
				try
				{
					// Any exception while building the control, including a null dataAdapter, is
					// swallowed and null is returned.
					ReadOnlyCollection<sdkEventMetaData> allMetaData = dataAdapter.GetData("sdkAvailiableChannelEvent") as ReadOnlyCollection<sdkEventMetaData>;
					CyraNex_SettingControl dlg = new CyraNex_SettingControl(allMetaData);
					// The control edits a duplicate, so its edits do not replace m_Setting until
					// ApplySettingConrtol takes them.
					if (m_Setting != null)
						dlg.Configuration = m_Setting.Duplicate();

					return dlg;
				}
				catch (Exception)
				{
				}
				return null;
			}
		}
		#endregion
	}
}
