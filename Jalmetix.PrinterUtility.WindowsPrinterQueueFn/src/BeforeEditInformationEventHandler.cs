/*
 * Delegate carrying a printer name and its list index, raised before an edit.
 */
namespace Jalmetix.PrinterUtility.WindowsPrinterQueueFn
{
    public delegate void BeforeEditInformationEventHandler(string name, int index);
}
