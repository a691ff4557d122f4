/*
 * Delegate carrying the name of a printer to delete.
 */
namespace Jalmetix.PrinterUtility.WindowsPrinterQueueFn
{
    public delegate void DeletePrinterFromWindowsPrinterQueueEventHandler(string name);
}
