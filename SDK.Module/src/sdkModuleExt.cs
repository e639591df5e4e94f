using System;

namespace SDK.Module
{
	/// <summary>
	/// Marks a module factory in a plug-in assembly; the host looks for it to find the factories.
	/// </summary>
	[AttributeUsage (AttributeTargets.Class, AllowMultiple = false, Inherited = false)]
	public sealed class sdkModuleExtAttribute : Attribute
	{
		Guid m_UID;

		public Guid UID {get {return m_UID;}}

		public sdkModuleExtAttribute (string szUID) {m_UID = new Guid (szUID);}
	}

	//
	// Access to the host's data by key (e.g. "sdkChannelPipelineCollection", "sdkAvailiableChannelEvent")
	//
	public interface sdkIDataAdapter
	{
		object GetData (string szKey);
	}

	//
	// Setting control a module factory creates and applies
	//
	public interface sdkIModuleSettingControl
	{
		bool IsConfigurable { get; }

		void OnBindStateChanged (bool IsBound);
	}

	public interface sdkIVisualAppModule
	{
		sdkVisualAppModuleCore Core { get; }
	}
}
