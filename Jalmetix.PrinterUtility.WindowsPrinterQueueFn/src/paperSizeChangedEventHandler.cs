/*
 * Delegate carrying paper size entry text, with width before height, unlike the save and add
 * delegates.
 */
namespace Jalmetix.PrinterUtility.WindowsPrinterQueueFn
{
    public delegate void paperSizeChangedEventHandler(string paperSizeName, string paperSizeWidth, string paperSizeHeight);
}
