/*
 * Supplies the five test groups as fixed properties: peripherals, cutter, print head, feed and
 * printer settings.
 */
namespace Jalmetix.PrinterUtility.TroubleshootingFn
{
    internal interface ITestClassFactory
    {
        ITestClass Peripherals
        {
            get;
        }
        ITestClass Cutter
        {
            get;
        }
        ITestClass PrintHead
        {
            get;
        }
        ITestClass Feed
        {
            get;
        }
        ITestClass PrinterSettings
        {
            get;
        }
    }
}
