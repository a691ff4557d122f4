/*
 * Delegate carrying the name of a printer to test print.
 */
namespace Jalmetix.PrinterUtility.WindowsPrinterQueueFn
{
    public delegate void TestPrintForPrinterEventHandler(string name);
}
