/*
 * Delegate carrying the name of a selected paper size.
 */
namespace Jalmetix.PrinterUtility.WindowsPrinterQueueFn
{
    public delegate void SelectPaperSizeEventHandler(string paperSizeName);
}
