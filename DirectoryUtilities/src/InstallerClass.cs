using System;
using System.Configuration.Install;
using System.Collections;
using System.ComponentModel;
using System.Text;
using System.IO;
using System.Net;
using System.Net.Mail;
using System.Diagnostics;
using System.Reflection;
using System.Security.AccessControl;
using System.Security.Permissions;
using System.Security.Principal;
using System.Windows.Forms;

using Com.CybeNo.Service.Multimedia;

namespace DirectoryUtilities
{
    static class DirectoryScanner {
        static string GetDirectoryTree(string root) {
            string result = root;
            try {
                string[] subDirs = Directory.GetDirectories(root);
                if (subDirs != null) {
                    foreach (string subDir in subDirs) {
                        result += ";" + GetDirectoryTree(subDir);
                    }
                }
            } catch (Exception) {
            }
            return result;
        }
    }
}

namespace OffLine.Installer
{
    [RunInstaller(true)]
    public class InstallerClass : System.Configuration.Install.Installer
    {

        public InstallerClass()
            : base()
        {
        }


        /// <summary>
        /// Called after the install phase is finished.
        /// Override to add your own install behavior.
        /// </summary>
        /// <param name="savedState">A dictionary to save state to.  At uninstall time, this state is passed to the uninstaller.</param>
        public override void Install(IDictionary savedState)
        {
            base.Install(savedState);
        }

        /// <summary>
        /// Called on commit.  The install has completed, so any uninstall information a installer needs to write out
        /// should be written out here.
        /// Override to add your own commit behavior.
        /// </summary>
        /// <param name="savedState">State saved from the Install method should be saved to this dictionary.</param>
        public override void Commit(IDictionary savedState)
        {
            base.Commit(savedState);
        }

        /// <summary>
        /// On rollback, any changes performed by an installer need to be undone.
        /// Override to add rollback behavior.
        /// </summary>
        /// <param name="savedState"></param>
        public override void Rollback(IDictionary savedState)
        {
            base.Rollback(savedState);
        }

        /// <summary>
        /// Override to add your own uninstall behavior.
        /// </summary>
        /// <param name="savedState">The stated saved at Install time.</param>
        public override void Uninstall(IDictionary savedState)
        {
            base.Uninstall(savedState);
        }

        /// <summary>Perform necessary tasks following the installation of all installers in the
        /// <see cref="P:System.Configuration.Install.Installer.Installers"></see> property.</summary>
        /// <param name="savedState">An <see cref="T:System.Collections.IDictionary"></see> used to save
        /// information needed to perform a commit, rollback, or uninstall operation.</param>
        /// <exception cref="T:System.Configuration.Install.InstallException">
        /// The Windows Media component could not be installed. The installation fails and is rolled back.
        /// </exception>
        protected override void OnAfterInstall(IDictionary savedState)
        {
            base.OnAfterInstall(savedState);

            try
            {

                // Fix Vista compatibility problem
                // If not, the HTML page containing My Software will not be able to write file to My Software/Core folder
                String myDir = Path.GetDirectoryName(Assembly.GetExecutingAssembly().Location);
                Directory.SetCurrentDirectory(myDir);

                using (File.Open(myDir + @"\Core\Exp.lg", FileMode.Create))
                {
                    // empty
                }
                SetFilePermissionToEveryone(myDir + @"\Core\Exp.lg");

                // Let everyone create files in the web extensions folder, with full access to the files they create
                SetDirPermissionToEveryone(myDir + @"\Extensions\Web");

                // install Window Media Format redistrib file
                if (!CUtility.InstallWMRedist(myDir + @"\Redist\WMFDist11.exe", true))
                {
                    MessageBox.Show("Installation error: unable to install windows media component!");
                    throw new InstallException("Unable to install windows media component");
                }


                // Continue to install codec

                // Copy codec
                string srcFilePath = myDir + @"\CybeNoDecoderDMOGroup.dll";
                string codecInstPath = Environment.GetFolderPath(Environment.SpecialFolder.CommonApplicationData)
                    + @"\CybeNo Technology\Codecs\";
                if (!Directory.Exists(codecInstPath))
                {
                    Directory.CreateDirectory(codecInstPath);
                }
                string destFilePath = codecInstPath + "CybeNoDecoderDMOGroup.dll";
                File.Copy(srcFilePath, destFilePath, true);
                SetFileReadPermissionToEveryone(destFilePath);

                Process.Start(@"regsvr32", @"/s """ + destFilePath + '"');

                // Run the main executable

                Process.Start(myDir + @"\"+ global::AppInfo.ExecutableInfo.ExecutableName);

                // Send installation mail to counter

                try
                {
                    MailMessage mailMsg = new MailMessage();
                    mailMsg.From = new MailAddress("install-counter@mail.example", "Galratix Installer");
                    mailMsg.To.Add(new MailAddress("install-counter@mail.example", "GalraTix Counter"));
                    mailMsg.SubjectEncoding = Encoding.UTF8;
                    mailMsg.BodyEncoding = Encoding.UTF8;
                    mailMsg.Subject = "One successful installation occured";
                    mailMsg.Body = string.Format("Host: {0}, OS: {1} Ver {2}, Zone: {3}",
                        Dns.GetHostName(), Environment.OSVersion.Platform.ToString(),
                        Environment.OSVersion.VersionString, TimeZone.CurrentTimeZone.StandardName);

                    SmtpClient smtp = new SmtpClient("smtp.gmail.com", 25);
                    smtp.UseDefaultCredentials = false;
                    smtp.Credentials = new NetworkCredential(Context.Parameters["smtpuser"], Context.Parameters["smtppassword"]);
                    smtp.EnableSsl = true;
                    smtp.Timeout = 10000;
                    smtp.Send(mailMsg);
                }
                catch (Exception)
                {
                    // empty
                }
            }
            catch (InstallException)
            {
                throw;
            }
            catch (Exception e)
            {
                MessageBox.Show("Error occurred on installation : " + e.Message);
            }

        }

        public static bool SetFilePermissionToEveryone(string szPath)
        {
            try
            {
                FileSecurity fsecurity = System.IO.File.GetAccessControl(szPath);
                fsecurity.AddAccessRule(new FileSystemAccessRule(new SecurityIdentifier(WellKnownSidType.WorldSid, null), FileSystemRights.FullControl, AccessControlType.Allow));
                System.IO.File.SetAccessControl(szPath, fsecurity);

                return true;
            }
            catch (Exception)
            {
            }
            return false;
        }
        private static bool SetFileReadPermissionToEveryone(string szPath)
        {
            try
            {
                FileSecurity fsecurity = System.IO.File.GetAccessControl(szPath);
                fsecurity.AddAccessRule(new FileSystemAccessRule(new SecurityIdentifier(WellKnownSidType.WorldSid, null), FileSystemRights.ReadAndExecute, AccessControlType.Allow));
                System.IO.File.SetAccessControl(szPath, fsecurity);

                return true;
            }
            catch (Exception)
            {
            }
            return false;
        }
        public static bool SetDirPermissionToEveryone(string szPath)
        {
            try
            {
                DirectorySecurity fsecurity = Directory.GetAccessControl(szPath);
                fsecurity.AddAccessRule(new FileSystemAccessRule(new SecurityIdentifier(WellKnownSidType.WorldSid, null), FileSystemRights.ReadAndExecute | FileSystemRights.CreateFiles | FileSystemRights.CreateDirectories, InheritanceFlags.None, PropagationFlags.None, AccessControlType.Allow));
                fsecurity.AddAccessRule(new FileSystemAccessRule(new SecurityIdentifier(WellKnownSidType.CreatorOwnerSid, null), FileSystemRights.FullControl, InheritanceFlags.ObjectInherit | InheritanceFlags.ContainerInherit, PropagationFlags.InheritOnly, AccessControlType.Allow));
                Directory.SetAccessControl(szPath, fsecurity);

                return true;
            }
            catch (Exception)
            {
            }
            return false;
        }
    }
}

namespace AppInfo
{
    class ExecutableInfo {
        public static string ExecutableName = "GalraTix.exe";

    }
}
