/*
 * Contract for the troubleshooting screen. It raises events when the user selects a test class or
 * a test, runs a test, or asks to print from a file. It accepts calls to list classes and tests,
 * show a test's details and show message boxes. View is the control that the plug-in hands to the
 * host.
 */
using System.Windows.Forms;

namespace Jalmetix.PrinterUtility.TroubleshootingFn
{
    internal interface IPrimaryView
    {
        event RunTestPrintRequestedEventHandler RunTestPrintEvent;
        event TestClassSelectedEventHandler TestClassSelectedEvent;
        event TestSelectedEventHandler TestSelectedEvent;
        event PrintFromFileRequestedEventHandler PrintFromFileEvent;

        Control View
        {
            get;
        }
        void DisplayTest(string title, string description,
                         bool isRunButtonVisible);
        void AddTestClass(string className);
        void AddTest(string className, string testName);
        DialogResult ShowMessage(IWin32Window parent, string message,
                                 string caption, MessageBoxButtons buttons,
                                 MessageBoxIcon icon);
    }
}
