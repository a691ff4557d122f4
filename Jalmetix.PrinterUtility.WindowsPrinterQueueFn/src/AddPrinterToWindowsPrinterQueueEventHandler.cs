/*
 * Parameterless delegate for a request to add a printer.
 */
namespace Jalmetix.PrinterUtility.WindowsPrinterQueueFn
{
    public delegate void AddPrinterToWindowsPrinterQueueEventHandler();
}
