/*
 * Parameterless delegate for a request to configure COM port settings.
 */
namespace Jalmetix.PrinterUtility.WindowsPrinterQueueFn
{
    public delegate void ConfigureComSettingsEventHandler();
}
