/*
 * Channel descriptors: an ID with a name, an interface for any object that exposes a list of them,
 * and a VMS record that keeps the given list reference along with a name and version.
 */
using System;
using System.Collections.Generic;

namespace SDK.Data
{
	public interface sdkIGetChannelInfo
	{
		IList<sdkChannelInfo> ChannelInfo { get; }
	}
	
	[Serializable]
	public class sdkChannelInfo
	{
		public sdkChannelInfo () {}

		public int ID;
		public string szChannelName;
	}

	[Serializable]
	public class sdkVMSInfo
	{
		public string VMSName;
		public int VMSVersion;
		public IList<sdkChannelInfo> ChannelInfo;

		public sdkVMSInfo (string VMSName, int VMSVersion, IList<sdkChannelInfo> ChannelInfo)
		{
			this.VMSName = VMSName;
			this.VMSVersion = VMSVersion;
			this.ChannelInfo = ChannelInfo;
		}
	}
}
