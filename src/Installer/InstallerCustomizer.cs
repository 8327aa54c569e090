using System;
using System.IO;
using System.Reflection;
using System.Globalization;
using System.Windows.Forms;
using System.Configuration.Install;
using System.ComponentModel;

namespace ReviewMyCode.Installer
{
    /// <summary>
    /// Contains cutomization code to change the ReviewMyCode.AddIn
    /// file during install and uninstall.
    /// </summary>
    [RunInstaller(true)]
    public class InstallerCustomizer : System.Configuration.Install.Installer
    {
        // Required designer container
        private IContainer components;

        /// <summary>
        /// Constructor
        /// </summary>
        public InstallerCustomizer()
        {
            // The handler runs only after the whole install has committed, so no file is changed
            // if the install rolls back.
            InitializeComponent();

            // Attache the events
            Committed += new InstallEventHandler(this.CommittedEventHandler);
        }

        /// <summary>
        /// Committed event handler.
        /// Get the executing directory and update the *.AddIn file.
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void CommittedEventHandler(object sender, InstallEventArgs e)
        {
            // Get the executing directory
            string executingDirectory = Path.GetDirectoryName(Assembly.GetExecutingAssembly().Location);
            // The add-in file is looked up under the user's Documents folder, in the path built
            // below.
            string addinFilePath = Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.Personal), "Visual Studio 2008");
            addinFilePath = Path.Combine(addinFilePath, "Addins");
            addinFilePath = Path.Combine(addinFilePath, "ReviewMyCode.AddIn");

            // Open a new stream, read in entire file and write back the file
            // after replacing the [INSTALLED_DIR] with executing directory
            try
            {
                string addinXml = File.ReadAllText(addinFilePath);
                // Every occurrence of the placeholder is replaced, and a second run finds none
                // left to change.
                File.WriteAllText(addinFilePath, addinXml.Replace(@"[INSTALLED_DIR]", executingDirectory));
            }
            catch (System.Exception ex)
            {
                // Errors are shown rather than thrown so that the install is not rolled back; the
                // message tells the user how to finish the edit by hand.
                MessageBox.Show(String.Format(
                                    CultureInfo.CurrentCulture,
                                    "Failed to update the addin configuration file. {0}. To fix this issue, update {1} manually to replace [INSTALLED_DIR] text.",
                                    ex.Message,
                                    addinFilePath),
                                "Review My Code",
                                MessageBoxButtons.OK,
                                MessageBoxIcon.Error,
                                MessageBoxDefaultButton.Button1);
            }
        }

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Initialize the component container
        /// </summary>
        private void InitializeComponent()
        {
            components = new Container();
        }
    }
}
