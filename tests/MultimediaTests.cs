/*
 * Checks CUtility.InstallWMRedist with small shell scripts as installers: a script that exits 0
 * counts as success, one that exits 3 as failure, and a path with no file as failure instead of an
 * exception. Each script writes its arguments to a file beside it, which shows that the quiet flag
 * passes /Q and its absence passes nothing.
 */
using System.Diagnostics;
using System.IO;
using Com.CybeNo.Service.Multimedia;
using Xunit;

namespace GalraTix.Tests
{
	public class MultimediaTests
	{
		// A small installer: a shell script that records its arguments and exits with the code given
		static string Installer (string dir, string name, int exitCode)
		{
			string path = Path.Combine (dir, name);
			// The script overwrites path.args on each run, so each read sees only the last call's
			// arguments.
			File.WriteAllText (path, "#!/bin/sh\necho \"$@\" > \"" + path + ".args\"\nexit " + exitCode + "\n");
			// chmod +x is needed before the script can be started as a program.
			Process.Start ("chmod", "+x \"" + path + "\"").WaitForExit ();
			return path;
		}

		[Fact]
		public void RedistributableInstallSucceedsFailsOrCannotRun ()
		{
			string dir = Path.Combine (Path.GetTempPath (), Path.GetRandomFileName ());
			Directory.CreateDirectory (dir);
			try
			{
				string ok = Installer (dir, "ok.sh", 0), bad = Installer (dir, "bad.sh", 3);
				Assert.True (CUtility.InstallWMRedist (ok, true));
				Assert.Equal ("/Q", File.ReadAllText (ok + ".args").Trim ());
				Assert.True (CUtility.InstallWMRedist (ok, false));
				Assert.Equal ("", File.ReadAllText (ok + ".args").Trim ());
				Assert.False (CUtility.InstallWMRedist (bad, true));
				Assert.False (CUtility.InstallWMRedist (Path.Combine (dir, "missing.exe"), true));
			}
			finally
			{
				// Deleting recursively removes the scripts and their .args files, even after a
				// failed assertion.
				Directory.Delete (dir, true);
			}
		}
	}
}
