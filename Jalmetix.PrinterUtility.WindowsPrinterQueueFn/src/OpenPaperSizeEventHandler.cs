/*
 * Delegate carrying the name of a printer whose paper sizes to open.
 */
namespace Jalmetix.PrinterUtility.WindowsPrinterQueueFn
{
    public delegate void OpenPaperSizeEventHandler(string name);
}
