using System;
using System.Windows.Forms;

namespace GACManager
{
    /// <summary>
    /// Program to register/unregister QuickObject assemblies into GAC
    /// Install 
    ///     /i
    ///     /install
    /// Uninstall
    ///     /u
    ///     /uninstall
    /// </summary>

    static class Program
    {
        /// <summary>
        /// The main entry point for the application.
        /// </summary>
        [STAThread]
        static void Main(string[] arguments)
        {
            Application.EnableVisualStyles();
            Application.SetCompatibleTextRenderingDefault(false);
            // Only the first argument is read; any further arguments are ignored.
            if (arguments.Length > 0)
            {
                Application.Run(new GACManager(arguments[0]));
            }
            else
            {
                // With no argument, the empty string matches no switch and nothing is installed or
                // removed.
                Application.Run(new GACManager(string.Empty));
            }
        }
    }
}
