/*
 * Parameterless delegate for a request to install a driver.
 */
namespace Jalmetix.PrinterUtility.WindowsPrinterQueueFn
{
    public delegate void InstallDriverEventHandler();
}
