/*
 * Starts the Windows Forms app: it declares the process DPI-aware, shows any unhandled exception's
 * message and stack trace in an error dialog, then runs Form1 until it closes.
 */
using System;
using System.Runtime.InteropServices;
using System.Windows.Forms;

namespace WindowsFormsAppConverter
{
    internal static class Program
    {
        [STAThread]
        static void Main()
        {
            // This must come before any window is created, or Windows bitmap-scales the forms on
            // high-DPI screens.
            SetProcessDPIAware();
            AppDomain.CurrentDomain.UnhandledException += (s, ex) =>
            {
                var err = ex.ExceptionObject as Exception;
                // Thrown objects that are not Exceptions get no dialog.
                if (err == null) return;

                MessageBox.Show(
                    err.Message + "\n\n" + err.StackTrace,
                    "Crash Details",
                    MessageBoxButtons.OK,
                    MessageBoxIcon.Error);
            };
            Application.ThreadException += (s, ex) =>
                MessageBox.Show(ex.Exception.Message + "\n\n" + ex.Exception.StackTrace,
                    "Thread Exception", MessageBoxButtons.OK, MessageBoxIcon.Error);
            // This sends UI-thread exceptions to the handler above instead of ending the app, and
            // it must be set before any control exists.
            Application.SetUnhandledExceptionMode(UnhandledExceptionMode.CatchException);
            Application.EnableVisualStyles();
            Application.SetCompatibleTextRenderingDefault(false);
            Application.Run(new WindowsFormsAppConverter.Form1());
        }

        [DllImport("user32.dll")]
        private static extern bool SetProcessDPIAware();
    }
}
