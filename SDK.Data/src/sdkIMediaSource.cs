using System;
using System.Collections.Generic;

namespace SDK.Data
{
	//
	// Source of media data
	//
	public interface sdkIMediaSource
	{
		//
		// Fired when new media data is incoming
		// IMPORTANT: This data structure is "*READ-ONLY*". I.e. user can NOT modify contents in the EventArgs.
		//	You must adhere to this rule in order to avoid potential plug-in side effects.
		//
		event EventHandler<sdkMediaDataEventArgs> MediaData;

		//
		// Fired BEFORE media format about to change
		//
		event EventHandler SourceFormatChanging;

		//
		// Fired AFTER media format about to change
		//
		event EventHandler SourceFormatChanged;

		//
		// List of stream specs of this media source
		//
		IList<sdkSTREAMINFO> StreamInfoList { get; }
	}
}
