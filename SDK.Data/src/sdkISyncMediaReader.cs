using System.Collections.Generic;

namespace SDK.Data
{
	/// <summary>
	/// Pull-style reader for opened media. The caller chooses the stream to read, and the stream
	/// that actually delivered the sample comes back in iOutStrmID.
	/// </summary>
	public interface sdkISyncMediaReader
    {
        //
        // Milli-Second, Read-Only, 0 if not available
        //
        double DurationIn100ns { get; }

        //
        // TRUE if this object is opened, false for not opened
        //
        bool IsOpened { get; }

		//
		// return the input source ADO/VDO format spec
		//
		IList<sdkSTREAMINFO> StreamInfoColl { get; }

        //
        // close the opened media file
        //
        bool Close();

        //
        // Get next frame/sample from the source media
        // 
        // return false if no more frame is available
        bool GetNextSample(int iStrmID, out sdkMediaPackage package, out int iOutStrmID);

        //
        // set the caret to the specific position by the # of frames
        // The caller may pass arbitrary values into the argument
        // 
        // return false if anything went wrong
        bool SetPositionByFrame(int iStrmID, long frameNumber);

        //
        // set the caret to the specific position by ms
        // The caller may pass arbitrary values into the argument
        //
        // return false if anything went wrong
        bool SetPositionByTime(double cnsPos);
    }
}
