/*
 * Checks the install path from start to finish. The shipped registration file is copied into an
 * Addins folder under a temporary home, and installutil then runs on the add-in assembly. The
 * rewritten file must then load into the host, since LoadAddIns reads the Assembly path from that
 * same file.
 */
using System;
using System.Diagnostics;
using System.IO;
using System.Windows.Forms;
using ReviewMyCode.View;
using VisualStudio;
using Xunit;

namespace ReviewMyCode.Tests
{
    /// <summary>
    /// installutil points the shipped registration file at the add-in's folder.
    /// </summary>
    public class InstallTests
    {
        [Fact]
        public void InstallUtilRegistersTheAddInForTheHost()
        {
            using (Workspace workspace = new Workspace())
            {
                string home = Path.Combine(workspace.Root, "home");
                string addIns = Path.Combine(home, "Visual Studio 2008", "Addins");
                string folder = Path.GetDirectoryName(typeof(Connect).Assembly.Location);
                Directory.CreateDirectory(addIns);
                File.Copy(Path.Combine(folder, "ReviewMyCode.AddIn"), Path.Combine(addIns, "ReviewMyCode.AddIn"));
                ProcessStartInfo start = new ProcessStartInfo("mono", "/usr/lib/mono/4.5/installutil.exe ReviewMyCode.dll");
                start.WorkingDirectory = folder;
                start.UseShellExecute = false;
                // HOME points the user's Personal folder at the temporary home, so installutil
                // works on the copy in addIns and not on the real profile.
                start.EnvironmentVariables["HOME"] = home;
                using (Process installUtil = Process.Start(start))
                {
                    installUtil.WaitForExit();
                    Assert.Equal(0, installUtil.ExitCode);
                }

                string registration = File.ReadAllText(Path.Combine(addIns, "ReviewMyCode.AddIn"));
                Assert.DoesNotContain("[INSTALLED_DIR]", registration);
                // The path keeps a backslash before the file name; LoadAddIns replaces it with the
                // platform separator before loading.
                Assert.Contains("<Assembly>" + folder + "\\ReviewMyCode.dll</Assembly>", registration);
                using (Host host = new Host(null, null))
                {
                    host.LoadAddIns(addIns);
                    // CreateToolWindow2 nests the control inside panels, so Find searches all
                    // children; exactly one match means the add-in connected once.
                    Assert.Single(host.Controls.Find("ReviewWindow", true));
                }
            }
        }
    }
}
