/*
 * Creates this module's views and presenters behind one interface. The two presenter methods
 * return nothing, so callers keep no reference to the presenter they create. OSVersionProvider
 * reports the running operating system.
 */
using System;
using System.Windows.Forms;
using Jalmetix.PrinterUtility.PrinterUtilityFn;

namespace Jalmetix.PrinterUtility.WindowsPrinterQueueFn
{
    internal interface IFactory
    {        
        IPrimaryView New_PrimaryView();
        void New_PrimaryPresenter(IPrimaryView view, IPrinterListView printerListView, IInstallDriverView installDriverView, IPrinterConnection applicationSettings);
        IPaperSizesView New_PaperSizeView();
        IInstallDriverView New_InstallDriverView();
        IPrinterListView New_PrinterListView();
        void New_PaperSizePresenter(string printerName,IWin32Window parent);
        OperatingSystem OSVersionProvider();
    }
}
