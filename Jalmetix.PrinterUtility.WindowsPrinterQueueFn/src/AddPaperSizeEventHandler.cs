/*
 * Delegate carrying a new paper size's name, height and width, in that order.
 */
namespace Jalmetix.PrinterUtility.WindowsPrinterQueueFn
{
    public delegate void AddPaperSizeEventHandler(string paperSizeName, float height, float width);
}
