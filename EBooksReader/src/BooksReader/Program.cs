using System;
using System.Windows.Forms;

namespace BooksReader
{
    internal static class Program
    {
        /// <summary>
        ///     The main entry point for the application.
        /// </summary>
        [STAThread]
        private static void Main()
        {
            // Visual styles and text rendering must be set before the first window is created by
            // Application.Run.
            Application.EnableVisualStyles();
            Application.SetCompatibleTextRenderingDefault(false);
            // The screens call the bookstore service on the UI thread and wait for it; under Mono
            // the call's completion can be posted to the Windows Forms synchronization context of
            // that blocked thread and never run, so none is installed.
            WindowsFormsSynchronizationContext.AutoInstall = false;
            Application.Run(new Login());
        }
    }
}
