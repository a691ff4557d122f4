/*
 * Delegate carrying a printer name and whether to share it.
 */
namespace Jalmetix.PrinterUtility.WindowsPrinterQueueFn
{
    public delegate void SharePrinterEventHandler(string name,bool share);
}
