using System;
using System.Collections.Generic;
using SDK.Data;

namespace SDK.Module
{
	/// <summary>
	/// Core of a visual application module. The host constructs and destroys it and hands it the
	/// channel and application events; only events listed in EventOfInterests reach the module.
	/// </summary>
	public abstract class sdkVisualAppModuleCore
	{
		sdkIModulePersistenceStorage m_Persist;

		public abstract Guid UniqueID { get; }

		public abstract object Selector { get; }

		public abstract string ModuleFriendlyName { get; }

		public virtual sdkIModulePersistenceStorage Persist {get {return m_Persist;} set {m_Persist = value;}}

		//
		// UIDs of the events the module wants; none by default
		//
		public virtual IList<Guid> EventOfInterests {get {return new List<Guid> ();}}

		protected virtual void OnHandleChannelEvent (object sender, int iChannelIdx, sdkPiEvtArgs e) {}

		protected virtual void OnHandleAppEvent (object sender, sdkAppEvtArgs e) {}

		protected abstract bool ConstructCore ();

		protected abstract void DestroyCore ();

		#region Entry points of the host

		public bool Construct () {return ConstructCore ();}

		public void Destroy () {DestroyCore ();}

		public void HandleChannelEvent (object sender, int iChannelIdx, sdkPiEvtArgs e)
		{
			if (e != null && EventOfInterests.Contains (e.EventUID)) {OnHandleChannelEvent (sender, iChannelIdx, e);}
		}

		public void HandleAppEvent (object sender, sdkAppEvtArgs e)
		{
			if (e != null && EventOfInterests.Contains (e.EventUID)) {OnHandleAppEvent (sender, e);}
		}

		#endregion
	}
}
