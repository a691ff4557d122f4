/*
 * Parameterless delegate raised on first entry into this module.
 */
namespace Jalmetix.PrinterUtility.WindowsPrinterQueueFn
{
    public delegate void FirstTimeEnteringFnEventHandler();
}
