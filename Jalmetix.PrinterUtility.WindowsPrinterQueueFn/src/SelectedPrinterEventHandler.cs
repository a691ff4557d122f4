/*
 * Delegate carrying the name of the selected printer.
 */
namespace Jalmetix.PrinterUtility.WindowsPrinterQueueFn
{
    public delegate void SelectedPrinterEventHandler(string name);
}
