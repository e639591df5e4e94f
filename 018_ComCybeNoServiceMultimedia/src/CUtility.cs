using System;
using System.Drawing;

namespace Com.CybeNo.Service.Multimedia
{
	public static class CUtility
	{
		//
		// Dots per inch of the screen; 96 when it cannot be read
		//
		public static double GetSystemDpi ()
		{
			try
			{
				using (Graphics g = Graphics.FromHwnd (IntPtr.Zero)) {return g.DpiX;}
			}
			catch (Exception)
			{
				return 96;
			}
		}
	}
}
