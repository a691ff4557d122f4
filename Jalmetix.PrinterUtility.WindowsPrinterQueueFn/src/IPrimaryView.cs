/*
 * Host view that embeds a supplied control and signals first entry.
 */
using System.Windows.Forms; 

namespace Jalmetix.PrinterUtility.WindowsPrinterQueueFn
{
    public interface IPrimaryView
    {
        event FirstTimeEnteringFnEventHandler firstTimeEnteringEvent;        

        void SetDisplay(Control display);
        Control View { get; }
    }
}
