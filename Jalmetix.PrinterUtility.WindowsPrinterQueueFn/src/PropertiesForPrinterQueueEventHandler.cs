/*
 * Delegate carrying the name of a printer whose properties to open.
 */
namespace Jalmetix.PrinterUtility.WindowsPrinterQueueFn
{
    public delegate void PropertiesForPrinterQueueEventHandler(string name);
}
