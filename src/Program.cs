using System;
using System.Windows.Forms;

namespace ZalvaTo
{
    static class Program
    {
        /// <summary>
        /// The main entry point for the application.
        /// </summary>
        [STAThread]
        static void Main()
        {
            // Both calls must run before any window is created, or
            // SetCompatibleTextRenderingDefault throws.
            Application.EnableVisualStyles();
            Application.SetCompatibleTextRenderingDefault(false);
            // The service calls block the UI thread; Mono can post their replies to the forms'
            // context there, and the search then waits out its timeout.
            WindowsFormsSynchronizationContext.AutoInstall = false;
            Application.Run(new Form1());
        }
    }
}
