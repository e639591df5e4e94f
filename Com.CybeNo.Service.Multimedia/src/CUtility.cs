using System;
using System.Diagnostics;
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

		//
		// Runs the Windows Media redistributable's installer at szPath (quiet: /Q, no user
		// interface), waits for it and returns whether it succeeded; false when it cannot run
		//
		public static bool InstallWMRedist (string szPath, bool bQuiet)
		{
			try
			{
				using (Process p = Process.Start (new ProcessStartInfo (szPath, bQuiet ? "/Q" : "") {UseShellExecute = false}))
				{
					p.WaitForExit ();
					return p.ExitCode == 0;
				}
			}
			catch (Exception)
			{
				return false;
			}
		}
	}
}
