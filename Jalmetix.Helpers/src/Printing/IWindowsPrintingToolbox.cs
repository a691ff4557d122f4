using System.Drawing;
using System.Windows.Forms;

namespace Jalmetix.Helpers.Printing
{
    /// <summary>
    /// Printers, ports, drivers, forms and COM port defaults of the Windows print spooler.
    /// </summary>
    public interface IWindowsPrintingToolbox
    {
        DRIVER_INFO_6W[] EnumPrinterDrivers(string name, string environment);
        void DeletePrinter(string name);
        string[] EnumPrinterNames(string nameFilter, string portFilter, string driverFilter);
        string[] EnumPrinterNames(string[] pnpIdFilterList);
        PRINTER_INFO_2W[] EnumPrinters(string nameFilter, string portFilter, string driverFilter);
        PRINTER_INFO_2W[] EnumPrinters(uint flags, string name);
        void AddPrinter(string name, string port, string driver);
        void AddTCPIPPort(string portName, string portIP);
        string IPAddressFromIPPort(string portName);
        bool DoesTCPPortContainIP(string portName, string ipAddress);
        bool DoesPortExist(string name);
        string[] EnumPrinterPortNames(string name, string description, string monitor);
        PORT_INFO_2W[] EnumPrinterPorts();
        void ConfigurePort(string serverName, string portName, IWin32Window parent);
        string GetDefaultComConfig(string comPortName);
        void SetDefaultComConfig(string portName, string settings);
        void SharePrinter(string printerName, string shareName, bool share);
        PRINTER_INFO_2W GetPrinter(string printerName);
        bool IsPrinterShared(string printerName);
        FORM_INFO_1W[] EnumForms(string printerName);
        void AddForm(string printerName, string formName, Size size);
        void SetForm(string printerName, string formName, Size size);
        void DeleteForm(string printerName, string formName);
        string GetPortName(string printerName);
    }
}
