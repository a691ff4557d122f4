/*
 * Contract for gathering utility functions from a search directory for a given printer connection;
 * the second overload also takes an exclusion list.
 */
using Jalmetix.PrinterUtility.PrinterUtilityFn;

namespace Jalmetix.PrinterUtility
{
    interface IPrinterUtilityFnCollector
    {
        IPrinterUtilityFn[] GetPrinterUtilityFns(string searchDir, IPrinterConnection printerConnection);
        IPrinterUtilityFn[] GetPrinterUtilityFns(string searchDir, IPrinterConnection printerConnection, string[] exclusionFile);
    }
}
