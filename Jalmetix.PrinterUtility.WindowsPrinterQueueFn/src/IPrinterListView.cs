/*
 * Printer list panel. Each user action on a printer comes out as an event, mostly carrying the
 * printer name: selecting, renaming, deleting, test printing, opening its queue, properties or
 * paper sizes, setting it as default, or sharing it. Callers fill the list with AddPrinter and
 * ClearAllPrinters, mark the default and the selection, and enable or disable each button. Renames
 * involve beforeEditInformationEvent, which gives a name and list index, and RenamePrinterAtIndex,
 * which updates the entry at an index. Initialize takes a printer model and interface type, and
 * View exposes the underlying control.
 */
using System.Windows.Forms; 
using Jalmetix.PrinterUtility.PrinterUtilityFn;

namespace Jalmetix.PrinterUtility.WindowsPrinterQueueFn
{
    public interface IPrinterListView
    {
        event SelectedPrinterEventHandler selectedPrinterEvent;        
        event BeforeEditInformationEventHandler beforeEditInformationEvent;
        event RenamePrinterOnWindowsPrinterQueueEventHandler renamePrinterOnWindowsPrinterQueueEvent;
        event AddPrinterToWindowsPrinterQueueEventHandler addPrinterToWindowsPrinterQueueEvent;
        event DeletePrinterFromWindowsPrinterQueueEventHandler deletePrinterFromWindowsPrinterQueueEvent;
        event TestPrintForPrinterEventHandler testPrintForPrinterEvent;        
        event OpenQueueForPrinterEventHandler openQueueForPrinterEvent;
        event PropertiesForPrinterQueueEventHandler propertiesForPrinterQueueEvent;
        event SetDefaultPrinterEventHandler setDefaultPrinterEvent;
        event OpenPaperSizeEventHandler openPaperSizesEvent;
        event UpdateWindowsPrinterQueueEventHandler updateWindowsPrinterQueueEvent;
        event SharePrinterEventHandler sharePrinterEvent;

        bool AddButtonEnabled { get; set;}
        bool TestPrintButtonEnabled { get;set;}
        bool PropertiesButtonEnabled { get;set;}
        bool QueueButtonEnabled { get;set;}
        bool DeleteButtonEnabled { get;set;}
        bool PaperSizeButtonEnabled { get;set;}
        bool SetDefaultButtonEnabled { get; set; }
        void SetDefaultPrinter(string defaultPrinter);
        void AddPrinter(string printerName,bool isShared,bool isDefault);
        void ClearAllPrinters();
        string SelectedPrinter { get;set;}
        void DeletePrinter(string name);
        void RenamePrinterAtIndex(string name,int index);

        void Initialize(PrinterModel model, InterfaceType interfacetype);

        Control View { get; }
    }    
}
