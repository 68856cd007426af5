/*
 * Entry point that sets up the Windows Forms application configuration and runs MainForm on an STA
 * thread, passing in the command-line arguments for its scan switches.
 */
using QRCodeTools;

namespace Annotations
{
    static class Program
    {
        /// <summary>
        ///  The main entry point for the application.
        /// </summary>
        [STAThread]
        static void Main(string[] args)
        {
            // To customize application configuration such as set high DPI settings or default font,
            // see https://aka.ms/applicationconfiguration.
            ApplicationConfiguration.Initialize();
            Application.Run(new MainForm(args));
        }
    }
}
