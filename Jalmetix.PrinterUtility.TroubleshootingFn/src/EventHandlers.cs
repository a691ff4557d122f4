/*
 * Delegate types for the view's events; the run and select handlers name a test by its class name
 * and its test name.
 */
namespace Jalmetix.PrinterUtility.TroubleshootingFn
{
    internal delegate void PrintFromFileRequestedEventHandler();
    internal delegate void RunTestPrintRequestedEventHandler(
        string className, string testName);
    internal delegate void TestClassSelectedEventHandler(string className);
    internal delegate void TestSelectedEventHandler(
        string className, string testName);
}
