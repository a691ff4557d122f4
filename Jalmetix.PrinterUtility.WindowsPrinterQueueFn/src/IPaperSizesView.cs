/*
 * Paper size window driven by PaperSizePresenter. It raises save, add, delete and field-changed
 * events, and the presenter fills its list through AddForm, clears it, toggles Add and shows
 * errors. Sizes pass as height, then width.
 */
using System.Windows.Forms;

namespace Jalmetix.PrinterUtility.WindowsPrinterQueueFn
{
    internal interface IPaperSizesView
    {        
        event SavePaperSizeEventHandler savePaperSizeEvent;
        event AddPaperSizeEventHandler addPaperSizeEvent;
        event DeletePaperSizeEventHandler deletePaperSizeEvent;        
        event paperSizeChangedEventHandler paperSizeChangedEvent;
        bool AddPaperSizeEnabled { get; set; }        

        void Show(IWin32Window parent);        
        void AddForm(string formName, float height, float width);
        void Clear();
        void ClearAddPaperSizes();
        void ShowMessageBox(string text, string caption, MessageBoxButtons buttons, MessageBoxIcon icon);             
    }
}
