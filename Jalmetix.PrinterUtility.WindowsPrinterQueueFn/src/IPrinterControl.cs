/*
 * Operations on installed printers, addressed by printer name: managing the printer itself, the
 * default printer and sharing, COM port defaults, and driver installation, which returns an
 * IProcess to follow. It also covers the paper forms stored per printer. PaperSizePresenter reads
 * those forms with GetFormInfo and writes them back through AddForm, SetForm and DeleteForm.
 */
using Jalmetix.PrinterUtility.PrinterUtilityFn;
using Jalmetix.Helpers.Process;

namespace Jalmetix.PrinterUtility.WindowsPrinterQueueFn
{
    /// <summary>
    /// One paper form of a printer. PaperSizePresenter treats size as thousandths of its displayed
    /// units and lists only forms with CanBeModified set.
    /// </summary>
    internal struct FormInfo
    {
        public string name;
        public System.Drawing.Size size;
        public bool CanBeModified;
    }

    internal interface IPrinterControl
    {
        void RenamePrinter(string printerName, string newName);
        void OpenProperties(string printerName);
        void OpenQueue(string printerName);
        bool IsDriverInstalled(PrinterModel model); 
        void AddPrinter(string printerName, string portName, PrinterModel model);
        string[] GetPrinterNames(string portName, PrinterModel model);  
        void DeletePrinter(string printerName);
        void PerformTestPrint(string printerName);        
        void SetDefaultPrinter(string printerName);

        bool IsInUsed(string printerName);
        bool IsDefaultPrinter(string printerName);

        void SetDefaultComConfig(string port, string portSettings);
        string GetDefaultComConfig(string comPortName);

        string GetDefaultPrinter();

        FormInfo[] GetFormInfo(string printerName);
        void AddForm(string printerName, FormInfo form);
        void SetForm(string printerName, FormInfo form);
        void DeleteForm(string printerName,string formName); 
        
        void SharePrinter(string printername,string shareName,bool shareValue);
        bool IsPrinterShared(string name);

        IProcess InstallDriver(PrinterModel model);
        
    }
}
