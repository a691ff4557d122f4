using System;
using System.Windows.Forms;

namespace Jalmetix.WindowsPrintingController.Configuration2
{
    static class Program
    {
        /// <summary>
        /// Opens the settings of the printer named by the first argument; without one, the window
        /// lists the installed printers.
        /// </summary>
        [STAThread]
        static void Main(string[] args)
        {
            Application.EnableVisualStyles();
            Application.SetCompatibleTextRenderingDefault(false);
            Application.Run(args.Length > 0 ? new MainForm(args[0]) : new MainForm());
        }
    }
}
