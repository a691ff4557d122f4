/*
 * Delegate carrying the name of a paper size to delete.
 */
namespace Jalmetix.PrinterUtility.WindowsPrinterQueueFn
{
    public delegate void DeletePaperSizeEventHandler(string paperSizeName);
}
