using System.Diagnostics;
using System.Linq;

namespace Jalmetix.PrinterUtility.WindowsPrinterQueueFn.PrintUiLauncher
{
    /// <summary>
    /// Runs the Windows print UI, rundll32.exe with this program's arguments (for example
    /// "printui.dll,PrintUIEntry /o /n name"), and waits until it ends.
    /// </summary>
    internal static class Program
    {
        private static void Main(string[] args)
        {
            // Arguments with spaces or quotes are quoted again, so rundll32 gets them as they came.
            string arguments = string.Join(" ", args.Select(a => a.IndexOfAny(new[] { ' ', '"' }) < 0 ? a : "\"" + a.Replace("\"", "\\\"") + "\""));
            Process.Start("rundll32.exe", arguments).WaitForExit();
        }
    }
}
