// Start of the stand-in for Visual Studio 2008 (see Host.cs).
using System;
using System.IO;
using System.Windows.Forms;

namespace VisualStudio
{
    /// <summary>
    /// Starts the host: VisualStudio.exe [solution.sln [source file]].
    /// </summary>
    public static class Program
    {
        /// <summary>
        /// Loads the add-ins registered under the user's Personal folder, then shows the main
        /// window, which opens the solution given.
        /// </summary>
        [STAThread]
        public static void Main(string[] args)
        {
            Application.EnableVisualStyles();
            Host host = new Host(
                (args.Length > 0) ? Path.GetFullPath(args[0]) : null,
                (args.Length > 1) ? Path.GetFullPath(args[1]) : null);
            host.LoadAddIns(Path.Combine(Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.Personal), "Visual Studio 2008"), "Addins"));
            Application.Run(host);
        }
    }
}
