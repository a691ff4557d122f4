/*
 * Parameterless delegate for a request to refresh the printer queue.
 */
namespace Jalmetix.PrinterUtility.WindowsPrinterQueueFn
{
    public delegate void UpdateWindowsPrinterQueueEventHandler();
}
