/*
 * Starts the Windows Forms app: installs a last-chance error dialog, builds one configuration with
 * interpolation on and a data folder under the shared application-data directory, runs the Mn72
 * check with a notification callback, then runs the main shell window with that same
 * configuration.
 */
using System;
using System.Windows.Forms;
using System.IO;
using QuareTix.MeteoSyn.Api;

namespace QuareTix.MeteoSyn {
    static class Program {
        
        [System.STAThread]
        static void Main() {
            AppDomain.CurrentDomain.UnhandledException += UnhandledExceptionHandler;
            Application.EnableVisualStyles(); 
            Application.SetCompatibleTextRenderingDefault(false);
            var config = new MeteoSynConfig {
                Interpolation = true,
                DataDir = Path.Combine(Environment.GetFolderPath(
                    Environment.SpecialFolder.CommonApplicationData),
                    @"Contoso Labs\MeteoSyn\")
            };
            // The check runs before the message loop starts, so any message box from
            // InformMn72Delete appears before the shell window does.
            new MeteoSynApi(config).CheckForMn72Bug(InformMn72Delete);
            Application.Run(new MeteoSynShell(config));
        }

        private static void InformMn72Delete() {
            MessageBox.Show("some weather files contain errors and will be deleted");
        }

        private static void UnhandledExceptionHandler(object sender, UnhandledExceptionEventArgs ex) {
            // Abort is the default so that if the cast or the dialog throws, the finally block
            // still exits the application.
            var result = DialogResult.Abort;
            try {
                var exception = (Exception) ex.ExceptionObject;
                result = MessageBox.Show(
                    "Please contact the developers with the following information:\n\n" +
                    $"{exception.Message}{exception.StackTrace}",
                    "Application Error", MessageBoxButtons.AbortRetryIgnore, MessageBoxIcon.Error);
            } finally {
                // Retry and Ignore both just return from the handler.
                if (result == DialogResult.Abort) {
                    Application.Exit();
                }
            }
        }
    }
}
