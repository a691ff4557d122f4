using System;
using System.Text;

namespace Jalmetix.Helpers.Printing
{
    /// <summary>
    /// The spooler and setup API calls of WindowsPrintingToolbox, as an interface so the whole
    /// native layer can be replaced.
    /// </summary>
    internal interface INativeMethods
    {
        bool EnumPrinterDriversW(string pName, string pEnvironment, uint level, IntPtr pDriverInfo, uint cbBuf, ref uint pcbNeeded, ref uint pcReturned);
        bool OpenPrinterW(string pPrinterName, ref IntPtr phPrinter, ref PRINTER_DEFAULTSW pDefault);
        bool DeletePrinter(IntPtr hPrinter);
        bool ClosePrinter(IntPtr hPrinter);
        bool EnumPrintersW(uint flags, string name, uint level, IntPtr pPrinterEnum, uint cbBuf, ref uint pcbNeeded, ref uint pcReturned);
        IntPtr AddPrinterW(string pName, uint level, ref PRINTER_INFO_2W pPrinter);
        bool XcvDataW(IntPtr hXcv, string pszDataName, IntPtr pInputData, uint cbInputData, ref IntPtr pOutputData, uint cbOutputData, ref uint pcbOutputNeeded, ref uint pdwStatus);
        bool XcvDataW(IntPtr hXcv, string pszDataName, IntPtr pInputData, uint cbInputData, StringBuilder pOutputData, uint cbOutputData, ref uint pcbOutputNeeded, ref uint pdwStatus);
        bool EnumPortsW(string pName, uint level, IntPtr pPorts, uint cbBuf, ref uint pcbNeeded, ref uint pcReturned);
        bool ConfigurePortW(string pName, IntPtr hWnd, string pPortName);
        bool SetDefaultCommConfigW(string lpszName, ref COMMCONFIG lpCC, uint dwSize);
        bool GetPrinterW(IntPtr hPrinter, uint level, IntPtr pPrinter, uint cbBuf, out uint pcbNeeded);
        bool SetPrinter(IntPtr hPrinter, uint level, ref PRINTER_INFO_2W pPrinter, uint command);
        bool EnumFormsW(IntPtr hPrinter, uint level, IntPtr pForm, uint cbBuf, ref uint pcbNeeded, ref uint pcReturned);
        bool AddFormW(IntPtr hPrinter, uint level, ref FORM_INFO_1W pForm);
        bool SetFormW(IntPtr hPrinter, string pFormName, uint level, ref FORM_INFO_1W pForm);
        bool DeleteFormW(IntPtr hPrinter, string pFormName);
        IntPtr SetupDiGetClassDevsW(IntPtr classGuid, string enumerator, IntPtr hwndParent, uint flags);
        bool SetupDiEnumDeviceInfo(IntPtr deviceInfoSet, uint memberIndex, IntPtr deviceInfoData);
        bool SetupDiGetDeviceRegistryProperty(IntPtr deviceInfoSet, ref SP_DEVINFO_DATA deviceInfoData, uint property, out uint propertyRegDataType, byte[] propertyBuffer, uint propertyBufferSize, out uint requiredSize);
        bool SetupDiDestroyDeviceInfoList(IntPtr deviceInfoSet);
    }

    /// <summary>
    /// The INativeMethods that calls the real functions declared in NativeMethods.
    /// </summary>
    internal class NativeMethodInterperter : INativeMethods
    {
        public bool EnumPrinterDriversW(string pName, string pEnvironment, uint level, IntPtr pDriverInfo, uint cbBuf, ref uint pcbNeeded, ref uint pcReturned)
        {
            return NativeMethods.EnumPrinterDriversW(pName, pEnvironment, level, pDriverInfo, cbBuf, ref pcbNeeded, ref pcReturned);
        }

        public bool OpenPrinterW(string pPrinterName, ref IntPtr phPrinter, ref PRINTER_DEFAULTSW pDefault)
        {
            return NativeMethods.OpenPrinterW(pPrinterName, ref phPrinter, ref pDefault);
        }

        public bool DeletePrinter(IntPtr hPrinter)
        {
            return NativeMethods.DeletePrinter(hPrinter);
        }

        public bool ClosePrinter(IntPtr hPrinter)
        {
            return NativeMethods.ClosePrinter(hPrinter);
        }

        public bool EnumPrintersW(uint flags, string name, uint level, IntPtr pPrinterEnum, uint cbBuf, ref uint pcbNeeded, ref uint pcReturned)
        {
            return NativeMethods.EnumPrintersW(flags, name, level, pPrinterEnum, cbBuf, ref pcbNeeded, ref pcReturned);
        }

        public IntPtr AddPrinterW(string pName, uint level, ref PRINTER_INFO_2W pPrinter)
        {
            return NativeMethods.AddPrinterW(pName, level, ref pPrinter);
        }

        public bool XcvDataW(IntPtr hXcv, string pszDataName, IntPtr pInputData, uint cbInputData, ref IntPtr pOutputData, uint cbOutputData, ref uint pcbOutputNeeded, ref uint pdwStatus)
        {
            return NativeMethods.XcvDataW(hXcv, pszDataName, pInputData, cbInputData, ref pOutputData, cbOutputData, ref pcbOutputNeeded, ref pdwStatus);
        }

        public bool XcvDataW(IntPtr hXcv, string pszDataName, IntPtr pInputData, uint cbInputData, StringBuilder pOutputData, uint cbOutputData, ref uint pcbOutputNeeded, ref uint pdwStatus)
        {
            return NativeMethods.XcvDataW(hXcv, pszDataName, pInputData, cbInputData, pOutputData, cbOutputData, ref pcbOutputNeeded, ref pdwStatus);
        }

        public bool EnumPortsW(string pName, uint level, IntPtr pPorts, uint cbBuf, ref uint pcbNeeded, ref uint pcReturned)
        {
            return NativeMethods.EnumPortsW(pName, level, pPorts, cbBuf, ref pcbNeeded, ref pcReturned);
        }

        public bool ConfigurePortW(string pName, IntPtr hWnd, string pPortName)
        {
            return NativeMethods.ConfigurePortW(pName, hWnd, pPortName);
        }

        public bool SetDefaultCommConfigW(string lpszName, ref COMMCONFIG lpCC, uint dwSize)
        {
            return NativeMethods.SetDefaultCommConfigW(lpszName, ref lpCC, dwSize);
        }

        public bool GetPrinterW(IntPtr hPrinter, uint level, IntPtr pPrinter, uint cbBuf, out uint pcbNeeded)
        {
            return NativeMethods.GetPrinterW(hPrinter, level, pPrinter, cbBuf, out pcbNeeded);
        }

        public bool SetPrinter(IntPtr hPrinter, uint level, ref PRINTER_INFO_2W pPrinter, uint command)
        {
            return NativeMethods.SetPrinterW(hPrinter, level, ref pPrinter, command);
        }

        public bool EnumFormsW(IntPtr hPrinter, uint level, IntPtr pForm, uint cbBuf, ref uint pcbNeeded, ref uint pcReturned)
        {
            return NativeMethods.EnumFormsW(hPrinter, level, pForm, cbBuf, ref pcbNeeded, ref pcReturned);
        }

        public bool AddFormW(IntPtr hPrinter, uint level, ref FORM_INFO_1W pForm)
        {
            return NativeMethods.AddFormW(hPrinter, level, ref pForm);
        }

        public bool SetFormW(IntPtr hPrinter, string pFormName, uint level, ref FORM_INFO_1W pForm)
        {
            return NativeMethods.SetFormW(hPrinter, pFormName, level, ref pForm);
        }

        public bool DeleteFormW(IntPtr hPrinter, string pFormName)
        {
            return NativeMethods.DeleteFormW(hPrinter, pFormName);
        }

        public IntPtr SetupDiGetClassDevsW(IntPtr classGuid, string enumerator, IntPtr hwndParent, uint flags)
        {
            return NativeMethods.SetupDiGetClassDevsW(classGuid, enumerator, hwndParent, flags);
        }

        public bool SetupDiEnumDeviceInfo(IntPtr deviceInfoSet, uint memberIndex, IntPtr deviceInfoData)
        {
            return NativeMethods.SetupDiEnumDeviceInfo(deviceInfoSet, memberIndex, deviceInfoData);
        }

        public bool SetupDiGetDeviceRegistryProperty(IntPtr deviceInfoSet, ref SP_DEVINFO_DATA deviceInfoData, uint property, out uint propertyRegDataType, byte[] propertyBuffer, uint propertyBufferSize, out uint requiredSize)
        {
            return NativeMethods.SetupDiGetDeviceRegistryPropertyW(deviceInfoSet, ref deviceInfoData, property, out propertyRegDataType, propertyBuffer, propertyBufferSize, out requiredSize);
        }

        public bool SetupDiDestroyDeviceInfoList(IntPtr deviceInfoSet)
        {
            return NativeMethods.SetupDiDestroyDeviceInfoList(deviceInfoSet);
        }
    }
}
