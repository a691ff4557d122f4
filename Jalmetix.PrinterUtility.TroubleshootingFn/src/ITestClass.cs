/*
 * A named, described group of tests that also reports whether it applies to a given model,
 * emulation and interface combination.
 */
using Jalmetix.PrinterUtility.PrinterUtilityFn;

namespace Jalmetix.PrinterUtility.TroubleshootingFn
{
    internal interface ITestClass
    {
        string Name
        {
            get;
        }
        string Description
        {
            get;
        }
        bool IsSupported(PrinterModel model, PrinterEmulation emulation,
                         InterfaceType interfaceType);
        ITest[] Tests
        {
            get;
        }
    }
}
