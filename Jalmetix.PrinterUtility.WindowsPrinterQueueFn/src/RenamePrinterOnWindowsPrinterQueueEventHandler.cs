/*
 * Delegate carrying only the new name for a printer rename.
 */
namespace Jalmetix.PrinterUtility.WindowsPrinterQueueFn
{
    public delegate void RenamePrinterOnWindowsPrinterQueueEventHandler(string newName);
}
