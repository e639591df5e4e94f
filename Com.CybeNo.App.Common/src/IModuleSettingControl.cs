namespace Com.CybeNo.App.Common
{
	//
	// A module's setting control; the same contract as the SDK's
	//
	public interface IModuleSettingControl : SDK.Module.sdkIModuleSettingControl
	{
	}

	//
	// A job with no argument, e.g. for Dispatcher.Invoke
	//
	public delegate object SimpleDelgJob ();
}
