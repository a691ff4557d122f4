/*
 * Delegate carrying the name of a printer whose queue to open.
 */
namespace Jalmetix.PrinterUtility.WindowsPrinterQueueFn
{
    public delegate void OpenQueueForPrinterEventHandler(string name);
}
