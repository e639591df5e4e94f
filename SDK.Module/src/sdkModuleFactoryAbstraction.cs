using System;
using System.Globalization;

namespace SDK.Module
{
	/// <summary>
	/// What every module factory has: identity, settings kept as bytes, a setting control and
	/// culture. The host saves and restores the settings through Settings.
	/// </summary>
	public abstract class sdkModuleFactoryAbstraction
	{
		//
		// Fired when the factory's configuration changed
		//
		public event EventHandler ModuleConfigurationChanged;

		protected void FireModuleConfigurationChangedEvent ()
		{
			EventHandler h = ModuleConfigurationChanged;
			if (h != null) {h (this, EventArgs.Empty);}
		}

		protected abstract byte[] SettingDat { get; set; }

		public byte[] Settings {get {return SettingDat;} set {SettingDat = value;}}

		public abstract string UniqueString { get; }

		public abstract string FriendlyName { get; }

		public abstract bool IsIdenticalConf (byte[] cfgDat1, byte[] cfgDat2);

		public abstract void ResetConfigurationToDefault ();

		public abstract void SetCulture (CultureInfo culture);

		public abstract bool ApplySettingConrtol (sdkIModuleSettingControl ctrl);

		public abstract sdkIModuleSettingControl CreateSettingControl (sdkIDataAdapter dataAdapter);
	}

	public abstract class sdkVisualAppModuleFactoryAbstraction : sdkModuleFactoryAbstraction
	{
		public abstract sdkIVisualAppModule CreateBlock (sdkIDataAdapter dataAdapter);
	}

	public abstract class sdkSourceRootFactoryAbstraction : sdkModuleFactoryAbstraction
	{
		public abstract sdkNetVideoServerFeed CreateBlock (sdkIDataAdapter dataAdapter);
	}
}
