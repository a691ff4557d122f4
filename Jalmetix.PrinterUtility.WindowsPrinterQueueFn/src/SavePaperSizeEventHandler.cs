/*
 * Delegate carrying the name, height and width of a paper size to save.
 */
namespace Jalmetix.PrinterUtility.WindowsPrinterQueueFn
{
    public delegate void SavePaperSizeEventHandler(string paperSizeName, float height, float width);
}
