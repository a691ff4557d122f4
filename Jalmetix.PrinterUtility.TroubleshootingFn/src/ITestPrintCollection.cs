/*
 * Gives string-keyed access to the tests for one printer: list class names, list the test names in
 * a class, and fetch descriptions and command bytes by those names.
 */
namespace Jalmetix.PrinterUtility.TroubleshootingFn
{
    internal interface ITestPrintCollection
    {
        string[] AvailableClasses
        {
            get;
        }
        string[] AvailableTestInClass(string className);
        string GetClassDescription(string className);
        string GetTestDescription(string className, string testName);
        byte[] GetTestCommand(string className, string testName);
    }
}
