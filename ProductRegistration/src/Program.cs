/*
 * Starts the registration program. A static constructor prepares a log file when no trace listener
 * is configured. Main then parses the command-line options and may exit early if the machine is
 * already licensed. It works out the product installation and version and shows the registration
 * form, turning any exception into a logged error and a message box.
 */
using System;
using System.Windows.Forms;
using System.IO;
using ProductActivationWizard.Diagnostics;

namespace ProductRegistration
{
    class Program
    {
        static readonly Logger Log;

        static Program()
        {
            Log = Logger.GetAssemblyLogger<Program>();
            // Listeners that are already configured are kept, and no log file is added.
            if (Log.Source.Listeners.Count > 0)
                return;
            var logDirectory = Path.Combine(System.Environment.GetFolderPath(System.Environment.SpecialFolder.LocalApplicationData), "Atalasoft");
            Directory.CreateDirectory(logDirectory);
            var logFile = Path.Combine(logDirectory, "ActivationWizard.log");
            // File.Create truncates an existing file, so each run starts a fresh log.
            var stream = File.Create(logFile);
            var listener = new System.Diagnostics.TextWriterTraceListener(stream);
            Log.Source.Listeners.Add(listener);
        }
    
        /// <summary>
        /// The main entry point for the application.
        /// </summary>
        [STAThread]
        static void Main(string[] args)
        {
            try
            {
                Log.LogInfo("Program initializing");

                var options = new ArgumentOptions(args);

                if (options.ExitIfLicensed && VersioningUtilities.IsMachineLicensedForProductAndVersion(options.ExitIfLicensedProduct.ToString(), options.ExitIfLicensedVersion))
                {
                    Log.LogInfo("Program set to exit if product already licensed - which it is. Exiting..");
                    return;
                }

                var productInstallation = options.ProductInstallation;
                var productVersion = options.ProductVersion;

                // If either option is missing, both are taken from the executing assembly's path,
                // which overwrites any value that was given.
                if (productInstallation == null || productVersion == null)
                    VersioningUtilities.FindProductAndVersionFromExecutingAssemblyPath(out productInstallation, out productVersion);

                // A version shorter than three characters, such as "5", is dropped, and the form
                // receives null.
                if (productVersion != null && productVersion.Length < 3)
                    productVersion = null;

                Application.EnableVisualStyles();
                Application.SetCompatibleTextRenderingDefault(false);
                Application.Run(new Form1(productInstallation, productVersion));

            }
            catch (Exception e)
            {
                // The message and stack trace of the exception, plus one level of inner exception,
                // go to both the log and the dialog.
                var message = new System.Text.StringBuilder();
                message.Append("Exception:  " + e.Message + "\r\n\r\n" + e.StackTrace);
                if (e.InnerException != null)
                    message.Append("\r\n\r\nInner Exception: " + e.InnerException.Message + "\r\n\r\n" + e.InnerException.StackTrace);
                Log.LogError("Exception occured during execution; " + message);
                MessageBox.Show("There was an error running the activation utility.\r\n\r\n" + message.ToString() 
                    + "\r\n\r\nPlease contact the Atalasoft Support team and we will be happy to assist:\r\n\r\nhttp://www.atalasoft.com/support", 
                    "Application Exception", MessageBoxButtons.OK, MessageBoxIcon.Error);                
            }
        }
    }
}
