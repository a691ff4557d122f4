/*
 * Delegate carrying the name of a printer to make the default.
 */
namespace Jalmetix.PrinterUtility.WindowsPrinterQueueFn
{
    public delegate void SetDefaultPrinterEventHandler(string name);
}
