/*
 * Starts the Windows Forms application as a single instance. The first process owns a named mutex
 * and loads the license and settings. It shows an expired or demo dialog when the license calls
 * for one, and opens the main window only for a valid, unexpired license. A later process instead
 * broadcasts a window message asking the running instance to show itself, then exits. Exceptions
 * on the UI thread go to ShowErrorBox.
 */
using System;
using System.Windows.Forms;
using System.Threading;
using System.Security.Principal;

using EvbeTra;

namespace EvbeTra
{
    static class Program
    {
        /// <summary>
        /// The main entry point for the application.
        /// </summary>
        [STAThread]
        static void Main()
        {
            //Setup Windows Forms
            Application.EnableVisualStyles();
            Application.SetCompatibleTextRenderingDefault(false);
            Application.ThreadException += new ThreadExceptionEventHandler(ShowErrorBox);

            bool createdNew;
            // The mutex is named after the product name. createdNew is true only in the process
            // that created it, and only that process gets initial ownership.
            Mutex mutex = new Mutex(true, Application.ProductName, out createdNew);

            if (createdNew)
            {
                RunApplication();
                // Reached once RunApplication returns, after the main window or a dialog has
                // closed.
                mutex.ReleaseMutex();
                return;
            }

            //Ask the running instance to show itself
            WinAPI.PostMessage((IntPtr)WinAPI.HWND_BROADCAST, WinAPI.WM_SHOWFIRSTINSTANCE, IntPtr.Zero, IntPtr.Zero);
        }

        private static void RunApplication()
        {
            //Load license information from disk
            License license = License.Load();
            Settings settings;

            try
            {
                //Load stored application settings
                settings = Settings.Load();
            }
            catch (System.Exception exp)
            {
                Utility.LogMessage(null, LogMessageSeverity.ErrorWithNotify, exp, exp.Message);
                // Without settings nothing else is shown; the error is logged and Main returns.
                return;
            }
                     
            //Determine validity of license or expiration
            //Show appropriate welcome/splash screen
            if (license.IsExpired)
            {
                frmExpired expired = new frmExpired();
                expired.ShowDialog();
            }
            else if (!license.IsValid)
            {
               frmDemo demo = new frmDemo();
               demo.ShowDialog();
            }

            // This is evaluated after the dialogs close, so it reads whatever state the shared
            // License object holds at that point. An expired or invalid license at this point
            // skips the main window.
            if (license.IsValid && !license.IsExpired)
            {
                try
                {
                    //Set current Windows user/group identity
                    WindowsIdentity identity = WindowsIdentity.GetCurrent();

                    //Check against the authorized users
                    if (AuthorizedUsers.Load().Authenticate(identity.Name))
                        settings.UserName = identity.Name;
                    else
                        settings.UserName = "Anonymous";

                    //Start Main application window.
                    Application.Run(new frmMain());
                }
                catch (System.Exception exp)
                {
                    //Display a general application error
                    new frmExceptionBox(exp).ShowDialog();
                }
            }
        }

        static void ShowErrorBox(object sender, ThreadExceptionEventArgs eargs)
        {
            DialogResult result;
            using (frmExceptionBox box = new frmExceptionBox(eargs.Exception))
            {
                result = box.ShowDialog();
            }

            // Only Abort ends the application; Retry, Ignore and any other result return to the
            // message loop.
            switch (result)
            {
                case DialogResult.Abort:
                    Application.Exit();
                    break;
                case DialogResult.Retry:
                case DialogResult.Ignore:
                default:
                    break;
            }
        }
    }
}
