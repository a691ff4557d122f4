/*
 * Wraps the Windows print spooler, port-monitor, serial-port and device-setup APIs behind
 * IWindowsPrintingToolbox. It enumerates, adds, deletes and shares printers, forms and ports, and
 * reads and writes default COM settings. Every native call goes through the replaceable
 * nativeMethods and marshal fields, except the few made on the static NativeMethods class.
 * Enumerations use a two-call pattern: a sizing call, an allocation, a filling call, then each
 * fixed-size struct is copied out before the buffer is freed. Ports are described as strings such
 * as "TCP:ip", "BT:COMn", "USBVEN:COMn", "USBPRN:printer" or a bare COMn/LPTn. GetPortName
 * produces these strings, and PortType, the EnumPrinters filter and AddPrinter read them back.
 */
using System;
using System.Collections.Generic;
using System.Management;
using System.Text;
using System.Windows.Forms;
using System.Drawing;
using System.ComponentModel;
using System.Globalization;


namespace Jalmetix.Helpers.Printing
{
    /// <summary>
    /// Helpful toolbox for the following items:
    /// * Decode print driver hardware ids
    /// * Enumerate printers
    /// * Enumerate Print ports
    /// * Delete printers
    /// * Add printers
    /// * find printer port to ip address mapping
    /// </summary>
    internal class WindowsPrintingToolbox : IWindowsPrintingToolbox 
    {
    
        /// <summary>
        /// Defined constants. Not sure why these are duplicated but used in PortType() funciton
        /// </summary>
        public const string TCP = "TCP";
        /// <summary>
        /// PortType returns these prefixes, and GetPortName writes them as "PREFIX:value", so the
        /// same strings tie classification, filtering and port naming together.
        /// </summary>
        public const string COM = "COM";
        public const string LPT = "LPT";
        public const string USBVEN = "USBVEN";
        public const string USBPRN = "USBPRN";
        public const string BT = "BT";

        private const int MAX_PATH = 260;
        private const string BLUETOOTH_DEVICE_ID = @"\Device\BthModem";

        #region IWindowsPrintingToolbox Members

        ///Enum drivers that are currently installed.
        ///http://msdn.microsoft.com/en-us/library/ms686230%28v=VS.85%29.aspx
        public DRIVER_INFO_6W[] EnumPrinterDrivers(string name, string environment)
        {
            // The first call passes no buffer and a size of zero, so the spooler reports the byte
            // count it needs in cbNeeded. Level 6 selects the DRIVER_INFO_6W layout that the copy
            // loop below expects.
            uint cbNeeded = 0;
            uint cReturned = 0;
            bool result = nativeMethods.EnumPrinterDriversW(name, environment, 6, IntPtr.Zero, 0, ref cbNeeded, ref cReturned);
            // When the sizing call fails, the only error expected is ERROR_INSUFFICIENT_BUFFER,
            // and any other code is thrown. If the call instead succeeds, for example with no
            // drivers installed, the method still goes on to the allocate-and-fill step.
            if (!result && marshal.GetLastWin32Error() != (int)ErrorMessages.ERROR_INSUFFICIENT_BUFFER)
            {
                throw new Win32Exception(marshal.GetLastWin32Error());
            }
            
            // The buffer must hold the structs together with the strings they point at, which is
            // why the spooler-reported size is used rather than a count times SizeOf.
            IntPtr ptr =  marshal.AllocHGlobal((int)cbNeeded);
            // The filling call passes cbNeeded as both the buffer size and the out size, so a
            // second shortfall overwrites it with the new requirement.
            if (!nativeMethods.EnumPrinterDriversW(name,  environment, 6,  ptr, cbNeeded, ref cbNeeded, ref cReturned))
            {
                marshal.FreeHGlobal(ptr);
                // If drivers were installed between the two calls, the buffer is too small. The
                // method then starts over from a fresh size query by calling itself, and repeats
                // for as long as the set keeps growing.
                if (marshal.GetLastWin32Error() == (int)ErrorMessages.ERROR_INSUFFICIENT_BUFFER)
                {
                    return EnumPrinterDrivers(name, environment);
                }
                throw new Win32Exception(marshal.GetLastWin32Error());
            }


            // The spooler packs cReturned structs back to back at the start of the buffer,
            // followed by their string data. For three drivers with struct size s, the structs are
            // read at start, start+s and start+2s.
            DRIVER_INFO_6W[] drivers = new DRIVER_INFO_6W[cReturned];
            Int64 start = ptr.ToInt64();
            for (int i = 0; i < cReturned; ++i)
            {
                // PtrToStructure copies each string field into a managed string, so the returned
                // array no longer depends on the unmanaged buffer that is freed below.
                drivers[i] = (DRIVER_INFO_6W)marshal.PtrToStructure(new IntPtr(start), typeof(DRIVER_INFO_6W));
                start += marshal.SizeOf(typeof(DRIVER_INFO_6W));
            }
            marshal.FreeHGlobal(ptr);
            return drivers;

        }

       
        /// <summary>
        /// The printer is opened by name, deleted through that handle, and the handle is then
        /// closed. Each failing step throws a Win32Exception carrying the last Win32 error.
        /// </summary>
        void IWindowsPrintingToolbox.DeletePrinter(string name) 
        {
            IntPtr hPrinter = new IntPtr();
            /*
             *  typedef struct _PRINTER_DEFAULTS {
                    LPWSTR  pDatatype;
                    LPDEVMODE pDevMode;
                    ACCESS_MASK DesiredAccess;
                */
            PRINTER_DEFAULTSW defaults = new PRINTER_DEFAULTSW();
            // Deleting needs a handle opened with full printer rights. A name the caller may not
            // administer therefore fails at OpenPrinterW rather than at DeletePrinter.
            defaults.DesiredAccess = SetPrinterAccess.PRINTER_ALL_ACCESS;
            defaults.pDatatype = "RAW";
            defaults.pDevMode = IntPtr.Zero;
                       
            if (!nativeMethods.OpenPrinterW(name, ref hPrinter, ref defaults)) {
                throw new Win32Exception(marshal.GetLastWin32Error());
            }

            // The handle is closed before throwing, so a failed delete does not leave the printer
            // handle open.
            if (!nativeMethods.DeletePrinter(hPrinter)) {
                nativeMethods.ClosePrinter(hPrinter);
                throw new Win32Exception(marshal.GetLastWin32Error());                
            }

            // A failure to close after a successful delete still throws, so a caller can see an
            // exception even though the delete call itself succeeded.
            if (!nativeMethods.ClosePrinter(hPrinter)) {
                throw new Win32Exception(marshal.GetLastWin32Error());
            }

        }
      
        
        /// <summary>
        /// Delegates all matching to the filtered EnumPrinters and keeps only the printer names, in
        /// enumeration order. When nothing matches, it returns an empty array.
        /// </summary>
        string[] IWindowsPrintingToolbox.EnumPrinterNames(string nameFilter, string portFilter, string driverFilter)
        {
            PRINTER_INFO_2W[] info = ((IWindowsPrintingToolbox)this).EnumPrinters(nameFilter, portFilter, driverFilter);
            List<string> names = new List<string>();
            foreach (PRINTER_INFO_2W t in info)
            {
                names.Add(t.pPrinterName);
            }
            return names.ToArray();
        }

        /// <summary>
        /// Returns the local printers on USB ports whose driver hardware ID equals an entry in
        /// pnpIdFilterList, ignoring case. Only filter entries that begin with "usbprint\" are
        /// compared. For example, the filter "USBPRINT\Abc123" against the hardware ID "abc123" is
        /// lowered to "usbprint\abc123". The prefix is stripped because the ID lacks it, leaving
        /// "abc123", which matches, so the printer's name is added.
        /// </summary>
        string[] IWindowsPrintingToolbox.EnumPrinterNames(string[] pnpIdFilterList)
        {
            List<string> UsbInterfacestring = new List<string>();
            // Only locally installed printers are examined. The null name means the local machine.
            PRINTER_INFO_2W[] printerInfos = ((IWindowsPrintingToolbox)this).EnumPrinters((uint)(PrinterEnums.PRINTER_ENUM_LOCAL), null);           
            // All installed drivers are loaded once and searched by name for each printer, instead
            // of querying the driver of each printer separately.
            DRIVER_INFO_6W[] driverInfo = ((IWindowsPrintingToolbox)this).EnumPrinterDrivers(null, null);      
            foreach (PRINTER_INFO_2W printerInfo in printerInfos)
            {
                // The prefix test is case-sensitive, so a port name stored as "usb001" would be
                // skipped.
                if (printerInfo.pPortName.StartsWith("USB"))
                {
                    foreach (DRIVER_INFO_6W driver in driverInfo)
                    {
                        // Driver names must match exactly. Several drivers can share a name, so
                        // the scan continues after a name match that produced no filter hit.
                        if (printerInfo.pDriverName == driver.pName)
                        {
                            if (driver.pszHardwareID != null)
                            {
                                // Both sides are lowered with the en-US culture, so the comparison
                                // does not depend on the current thread culture.
                                string pnpId = driver.pszHardwareID.ToLower(new CultureInfo("en-US"));
                                bool found = false;
                                foreach (string s in pnpIdFilterList)
                                {
                                    string sToCompare = s.ToLower(new CultureInfo("en-US"));
                                    // Filter entries without the "usbprint\" prefix never match,
                                    // whatever the hardware ID is.
                                    if (sToCompare.StartsWith("usbprint\\"))
                                    {
                                        // The prefix is removed from the filter only when the
                                        // driver's ID lacks it. Then "usbprint\x" matches both
                                        // "usbprint\x" and "x".
                                        if (!pnpId.StartsWith("usbprint\\"))
                                        {
                                            sToCompare = sToCompare.Substring("usbprint\\".Length);
                                        }
                                        if (sToCompare == pnpId)
                                        {
                                            found = true;
                                            UsbInterfacestring.Add(printerInfo.pPrinterName);
                                            // Leaving the filter loop after the first hit keeps a
                                            // printer from being added once for each matching
                                            // filter entry.
                                            break;
                                        }
                                    }
                                }
                                if (found)
                                {
                                    // After a match the remaining drivers are skipped, so each
                                    // printer appears at most once in the result.
                                    break;
                                }
                            }
                        }
                    }
                }
            }
            return UsbInterfacestring.ToArray();           
        }
         
        /// <summary>
        /// Every printer must contain nameFilter in its name and use exactly driverFilter as its
        /// driver. An empty driverFilter therefore only matches printers with an empty driver name.
        /// The port filter is then interpreted according to its prefix.
        /// </summary>
        PRINTER_INFO_2W[] IWindowsPrintingToolbox.EnumPrinters(string nameFilter, string portFilter, string driverFilter)
        {
            // The list to filter comes from the flag-based EnumPrinters overload, called with flag
            // value 8 and a null name.
            PRINTER_INFO_2W[] printerInfo = ((IWindowsPrintingToolbox)this).EnumPrinters(8, null);
            List<PRINTER_INFO_2W> PrinterInfoList = new List<PRINTER_INFO_2W>();
            // pType stays empty when portFilter is "". In that case none of the typed branches
            // run, and only the final unfiltered-port test can add printers.
            string pType = "";
            if (portFilter != "")
            {
                // PortType throws for any filter that does not start with a recognized prefix, so
                // an unrecognized portFilter aborts the whole enumeration rather than matching
                // nothing.
                pType = PortType(portFilter);
            }
            foreach (PRINTER_INFO_2W printer in printerInfo)
            {
                // For COM and LPT the filter is the bare port name, and Windows stores it with a
                // trailing colon, for example "COM3" becomes "COM3:". A USBVEN filter of the form
                // "USBVEN:COM5" is compared by its second field with a colon added.
                if ((pType == WindowsPrintingToolbox.COM) || (pType == WindowsPrintingToolbox.LPT) || (pType == WindowsPrintingToolbox.USBVEN))
                {
                    // If a USBVEN filter does not split into exactly two fields, currPort keeps
                    // the raw filter with no colon, and so it will rarely equal a stored port
                    // name.
                    string currPort = portFilter;
                    if (pType == WindowsPrintingToolbox.USBVEN)
                    {
                        string[] portFields = portFilter.Split(new char[] { ':' });
                        if (portFields.Length == 2)
                        {
                            currPort = portFields[1] + ':';
                        }
                    }
                    else
                    {
                        currPort = portFilter + ':';
                    }

                    // A printer is added only when the name, the colon-suffixed port and the
                    // driver all match. COM, LPT and USBVEN filters all end up here.
                    if ((printer.pPrinterName.Contains(nameFilter)) && (printer.pPortName == currPort) && (printer.pDriverName == driverFilter))
                    {
                        PrinterInfoList.Add(printer);
                    }
                }
                // For a "TCP:ip" filter, the port of each printer is opened through its port
                // monitor and asked for its IP address. This costs one native open and query per
                // printer. Ports that cannot answer simply count as non-matching.
                if (pType == WindowsPrintingToolbox.TCP)
                {
                    string[] portFields = portFilter.Split(new char[] { ':' });
                    if (portFields.Length == 2)
                    {
                        // A filter containing other than exactly one colon skips this branch, so
                        // such a TCP filter matches no printer.
                        string PortIP = portFields[1];
                        if ((printer.pPrinterName.Contains(nameFilter)) &&
                            (((IWindowsPrintingToolbox)this).DoesTCPPortContainIP(printer.pPortName,PortIP) == true) &&
                            (printer.pDriverName == driverFilter))
                        {
                            PrinterInfoList.Add(printer);
                        }
                    }

                }
                // A USBPRN filter holds a printer name rather than a port, matching the
                // "USBPRN:printerName" string that GetPortName returns. The second field must
                // equal the whole printer name.
                if (pType == WindowsPrintingToolbox.USBPRN)
                {
                    string[] portFields = portFilter.Split(new char[] { ':' });
                    if (portFields.Length == 2)
                    {
                        string PrinterName = portFields[1];
                        if ((printer.pPrinterName.Contains(nameFilter)) &&
                            (PrinterName == printer.pPrinterName) &&
                            (printer.pDriverName == driverFilter))
                        {
                            PrinterInfoList.Add(printer);
                        }
                    }
                }
                // A "BT:COM7" filter is compared as "COM7:" against the printer's stored port
                // name, the same form AddPrinter writes for BT ports.
                if (pType == WindowsPrintingToolbox.BT)
                {
                    string[] portFields = portFilter.Split(new char[] { ':' });
                    if (portFields.Length == 2)
                    {
                        string Port = portFields[1];
                        Port += ":";
                        if ((printer.pPrinterName.Contains(nameFilter)) &&
                            (Port == printer.pPortName) &&
                            (printer.pDriverName == driverFilter))
                        {
                            PrinterInfoList.Add(printer);
                        }
                    }
                }
                // Contains("") is true for every name, so with an empty portFilter this test
                // reduces to the name and driver checks.
                if ((portFilter == "") && (printer.pPrinterName.Contains(nameFilter)) && (printer.pPrinterName.Contains(portFilter)) && (printer.pDriverName == driverFilter))
                {
                    PrinterInfoList.Add(printer);
                }
            }
            return PrinterInfoList.ToArray();
        }
        
        /// <summary>
        /// Level 2 selects PRINTER_INFO_2W. flags and name are passed to EnumPrintersW unchanged,
        /// so the caller decides which printers are enumerated.
        /// </summary>
        PRINTER_INFO_2W[] IWindowsPrintingToolbox.EnumPrinters(uint flags, string name)
        {
            uint cbBuf = 0;
            uint pcReturned = 0;
            // The return value of the sizing call is ignored. The last error code and pcReturned
            // decide what happens next.
            nativeMethods.EnumPrintersW(flags, name, 2, IntPtr.Zero, 0, ref cbBuf, ref pcReturned);
            // An unexpected error code is thrown only when pcReturned is non-zero. With zero
            // printers reported, the method goes on and the filling call decides the outcome.
            if (marshal.GetLastWin32Error() != (int)ErrorMessages.ERROR_INSUFFICIENT_BUFFER && pcReturned > 0)
            {
                throw new Win32Exception(marshal.GetLastWin32Error());
            }

            IntPtr buffer = marshal.AllocHGlobal((int)cbBuf);
            // The filling call overwrites cbBuf with the new requirement if the printer list grew
            // in the meantime.
            if (!nativeMethods.EnumPrintersW(flags, name, 2, buffer, cbBuf, ref cbBuf, ref pcReturned))
            {
                marshal.FreeHGlobal(buffer);
                // The recursion repeats the full sizing and filling sequence with a fresh buffer.
                if (marshal.GetLastWin32Error() == (int)ErrorMessages.ERROR_INSUFFICIENT_BUFFER) //account for race condition 
                {
                    return ((IWindowsPrintingToolbox)this).EnumPrinters(flags, name);
                }
                throw new Win32Exception(marshal.GetLastWin32Error());
            }
            // As in EnumPrinterDrivers, the structs sit back to back at the start of the buffer
            // and are copied out by stepping a 64-bit address by SizeOf before the buffer is
            // freed.
            PRINTER_INFO_2W[] printers = new PRINTER_INFO_2W[pcReturned];
            Int64 charpby = buffer.ToInt64();
            for (int i = 0; i < pcReturned; ++i)
            {
                printers[i] = (PRINTER_INFO_2W)marshal.PtrToStructure(new IntPtr(charpby), typeof(PRINTER_INFO_2W));
                charpby += marshal.SizeOf(typeof(PRINTER_INFO_2W));
            }
            marshal.FreeHGlobal(buffer);
            return printers;
        }
        
        /// <summary>
        /// Turns the port string into a spooler port name, creating a TCP/IP port if needed, and
        /// then adds a local printer with the WinPrint processor. The spooler handle returned by
        /// AddPrinterW is closed immediately.
        /// </summary>
        void IWindowsPrintingToolbox.AddPrinter(string name, string port, string driver)
        {
            PRINTER_INFO_2W info = new PRINTER_INFO_2W();
            // Accepted forms: "TCP:ip" becomes a TCP/IP port named after the IP, "BT:COM4" becomes
            // "COM4:", and anything else gets a colon appended, so "COM3" becomes "COM3:".
            string[] portParams = port.Split(new char[] { ':' });
            string PortField = port;
            // The length check guards Substring(0, 4). The BT test below has no such guard, so a
            // port shorter than three characters makes Substring throw
            // ArgumentOutOfRangeException.
            if ((port.Length > 3) && (port.Substring(0, 4) == "TCP:") && (portParams.Length == 2))
            {
                string IP = portParams[1];
                // A new TCP port is named after its IP address, so later lookups by that name find
                // it.
                PortField = IP;
                //Create the desired IP port
                if (((IWindowsPrintingToolbox)this).DoesPortExist(PortField) == false)
                {
                    ((IWindowsPrintingToolbox)this).AddTCPIPPort(PortField, IP);
                }
                else
                {
                    //Port Exists, check to see if IP is what we want otherwise we modify the port */
                    int PortNextNum = 1;
                    // If a port named after the IP already exists but points elsewhere, the loop
                    // tries the IP followed by _1, _2 and so on. It creates the first name that
                    // does not exist and stops at the first name whose configured address equals
                    // IP. For example, if "IP" points elsewhere and "IP_1" is free, IP_1 is
                    // created and then confirmed, and PortField ends as "IP_1".
                    PortField = IP;
                    // The loop ends only when a port with the wanted IP is found. A failing
                    // AddTCPIPPort leaves it through its exception.
                    while (((IWindowsPrintingToolbox)this).DoesTCPPortContainIP(PortField, IP) == false)
                    {
                        PortField = IP + "_" + PortNextNum.ToString();
                        if (((IWindowsPrintingToolbox)this).DoesPortExist(PortField) == false)
                        {
                            ((IWindowsPrintingToolbox)this).AddTCPIPPort(PortField, IP);
                        }
                        PortNextNum++;
                    }
                }
            }
            else if ((port.Substring(0, 3) == "BT:") && (portParams.Length == 2))
            {
                // For "BT:COM4", the second field becomes "COM4:", the serial port that the
                // Bluetooth link is mapped to.
                PortField = portParams[1];
                PortField += ':';
            }
            else
            {
                // Bare names such as "LPT1" or "COM3" become "LPT1:" and "COM3:", the form in
                // which the spooler stores these ports.
                PortField += ':';
            }
            info.pPrinterName = name;
            info.pPortName = PortField;
            info.pDriverName = driver;
            // Fields not set here keep their default values of null and zero.
            info.pPrintProcessor = "WinPrint";

           
            // A null server name adds the printer to the local machine. A zero handle means the
            // add failed.
            IntPtr hPrinter = nativeMethods.AddPrinterW(null, 2, ref info);
            if (hPrinter == IntPtr.Zero)
            {
                throw new Win32Exception(marshal.GetLastWin32Error());
            }

            // The handle returned by AddPrinterW is only used to confirm success, so it is closed
            // at once.
            if (!nativeMethods.ClosePrinter(hPrinter))
            {
                throw new Win32Exception(marshal.GetLastWin32Error());
            }
        }
       
        /// <summary>
        /// Creates a raw TCP/IP port through the Standard TCP/IP port monitor's XcvDataW "AddPort"
        /// command. It fills a PortData structure with the given name and IP, copies it into
        /// unmanaged memory, and judges the result by both the API return value and the monitor's
        /// status.
        /// </summary>
        void IWindowsPrintingToolbox.AddTCPIPPort(String portName, String portIP)
        {
            IntPtr hPrinter = IntPtr.Zero;
            PRINTER_DEFAULTSW defaults = new PRINTER_DEFAULTSW();
            defaults.pDevMode = IntPtr.Zero;
            // Adding a port changes server configuration, so the monitor handle is requested with
            // administer access rather than with the enumerate access used for reading.
            defaults.DesiredAccess = SetPrinterAccess.SERVER_ACCESS_ADMINISTER;
            defaults.pDatatype = "RAW";
            defaults.pDevMode = IntPtr.Zero;

            // The ",XcvMonitor " prefix opens the named port monitor itself rather than a printer,
            // giving the handle that XcvDataW commands are sent to.
            if (!nativeMethods.OpenPrinterW(",XcvMonitor " + "Standard TCP/IP Port", ref hPrinter, ref defaults))
            {
                throw new Win32Exception(marshal.GetLastWin32Error());
            }
            uint PortDataSize = 0;
            // The same size serves as the struct's own cbSize field and as the input byte count
            // passed to XcvDataW.
            PortDataSize = (uint)marshal.SizeOf(typeof(PortData));
            PortData PortDataInfo = new PortData();
            // Version 1 with the raw protocol on port number 9100. SNMP is disabled, although a
            // community name and device index are still filled in.
            PortDataInfo.dwVersion = 1;
            PortDataInfo.dwProtocol = (UInt32)PortProtocols.raw;
            PortDataInfo.dwPortNumber = 9100;
            PortDataInfo.dwReserved = 0;

            //https://msdn.microsoft.com/en-us/library/system.runtime.interopservices.unmanagedtype%28v=vs.110%29.aspx
            PortDataInfo.sztPortName = portName;
            PortDataInfo.sztIPAddress = portIP;
            PortDataInfo.sztSNMPCommunity = "public";
            PortDataInfo.dwSNMPEnabled = 0;
            PortDataInfo.dwSNMPDevIndex = 1;
            // cbSize is set only after the size has been measured, so it matches the allocation
            // made for portPtr.
            PortDataInfo.cbSize = PortDataSize;
            // The host address repeats the IP string, so the port is reachable by either field.
            PortDataInfo.sztHostAddress = portIP;
            IntPtr portPtr = marshal.AllocHGlobal((int)PortDataSize);
            marshal.StructureToPtr(PortDataInfo, portPtr, true);

            IntPtr outputAddPort = new IntPtr();
            UInt32 OutputPtrSize = 0;
            UInt32 PortStatus = 0;
            // The outcome is judged by the success flag of XcvDataW and by PortStatus, after the
            // handle and buffer are released.
            bool addPortOk = nativeMethods.XcvDataW(hPrinter, "AddPort", portPtr, PortDataSize, ref outputAddPort, 0, ref OutputPtrSize, ref PortStatus);
            // The monitor handle is closed before the outcome is checked, so it is released
            // whether or not the add succeeded.
            if(!nativeMethods.ClosePrinter(hPrinter)) {
                throw new Win32Exception(marshal.GetLastWin32Error());
            }

            marshal.FreeHGlobal(portPtr);
            // XcvDataW can succeed as an API call while the monitor reports its own failure in
            // PortStatus, so both must be clean before the port counts as added.
            if(!addPortOk || PortStatus != (int)ErrorMessages.NO_ERROR) {
                throw new Win32Exception(marshal.GetLastWin32Error());
            }
        }
      
        /// <summary>
        /// Asks the port monitor for the IP address configured on a port and returns it as text. A
        /// port that cannot be opened, or a query or status failure, throws a plain Exception. Only
        /// a failed close throws a Win32Exception.
        /// </summary>
        string IWindowsPrintingToolbox.IPAddressFromIPPort(string portName)
        {
            /* Get Port Information for the specific port */
            IntPtr pHandle = new IntPtr();
            PRINTER_DEFAULTSW defaults = new PRINTER_DEFAULTSW();
            defaults.pDevMode = IntPtr.Zero;
            // Reading port data needs only enumerate access.
            defaults.DesiredAccess = SetPrinterAccess.SERVER_ACCESS_ENUMERATE;
            defaults.pDatatype = "RAW";
            defaults.pDevMode = IntPtr.Zero;

            // The ",XcvPort " prefix opens the named port's monitor interface, and only ports
            // whose monitor supports it can be opened this way.
            if(!nativeMethods.OpenPrinterW(",XcvPort " + portName, ref pHandle, ref defaults)) //return of 0 means the Open failed
            {
                throw new Exception("Open port failed");
            }

            // The answer is written into this builder. Its 100 capacity is also passed to XcvDataW
            // as the output size.
            StringBuilder PortConfiguration = new StringBuilder();
            PortConfiguration.Capacity = 100;
            uint PortReturnCode = 0;
            uint PortConfigLength = 0;
            // The "IPAddress" command takes no input, so the input pointer and size are zero.
            if (!nativeMethods.XcvDataW(pHandle, "IPAddress", IntPtr.Zero, 0, PortConfiguration, (uint)PortConfiguration.Capacity, ref PortConfigLength, ref PortReturnCode))
            {
                throw new Exception("Get IP failed");
            }

            if (!nativeMethods.ClosePrinter(pHandle))
            {
                throw new Win32Exception(marshal.GetLastWin32Error());
            }


            // As with AddPort, a successful call can still carry a non-zero monitor status, and
            // that status is treated as failure.
            if (PortReturnCode != (int)ErrorMessages.NO_ERROR)
            {
                throw new Exception("Get IP Failed");
            }

            // The builder holds the IP text written by the monitor, or an empty string when the
            // port reports none.
            return PortConfiguration.ToString();
        }
        
        /// <summary>
        /// Performs the same "IPAddress" query as IPAddressFromIPPort, but turns open, query and
        /// status failures into false instead of throwing. Only a failed close throws. The
        /// EnumPrinters TCP filter and the AddPrinter naming loop both rely on it.
        /// </summary>
        bool IWindowsPrintingToolbox.DoesTCPPortContainIP(string portName, string ipAddress)
        {
            /* Get Port Information for the specific port */
            IntPtr pHandle = new IntPtr();
            PRINTER_DEFAULTSW defaults = new PRINTER_DEFAULTSW();
            defaults.pDevMode = IntPtr.Zero;
            defaults.DesiredAccess = SetPrinterAccess.SERVER_ACCESS_ENUMERATE;
            defaults.pDatatype = "RAW";
            defaults.pDevMode = IntPtr.Zero;

            // A name that is not a monitor-backed port, such as a printer name or an empty string,
            // gives false here, which AddPrinter's loop treats as "keep trying".
            if (!nativeMethods.OpenPrinterW(",XcvPort " + portName, ref pHandle, ref defaults)) //return of 0 means the Open failed
            {
                return false;
            }

            StringBuilder PortConfiguration = new StringBuilder();
            PortConfiguration.Capacity = 100;

            UInt32 PortReturnCode = 0;
            UInt32 PortConfigLength = 0;

            if (!nativeMethods.XcvDataW(pHandle, "IPAddress", IntPtr.Zero, 0, PortConfiguration, (uint)PortConfiguration.Capacity, ref PortConfigLength, ref PortReturnCode))
            {
                return false;
            }

            if(!nativeMethods.ClosePrinter(pHandle))
            {
                throw new Win32Exception(marshal.GetLastWin32Error());
            }

            // A non-zero monitor status means the IP could not be read, so the port is treated as
            // not matching.
            if (PortReturnCode != (int)ErrorMessages.NO_ERROR)
            {
                return false;
            }

            // The comparison is an exact ordinal string match, so an IP written with extra spaces
            // or leading zeros does not match.
            if (PortConfiguration.ToString() != ipAddress)
            {
                return false;
            }
            return true;

        }
        
        /// <summary>
        /// Enumerates every port on each call and compares names exactly, including case. Inside
        /// AddPrinter's loop this full enumeration repeats for each candidate name.
        /// </summary>
        bool IWindowsPrintingToolbox.DoesPortExist(string name)
        {
            PORT_INFO_2W[] ports = ((IWindowsPrintingToolbox)this).EnumPrinterPorts();
            foreach(PORT_INFO_2W port in ports)
            {
                if(port.pPortName == name)
                {
                    return true;
                }
            }
            return false;
        }

        /// <summary>
        /// A port is kept when its name, description and monitor each contain the matching
        /// argument. An empty argument matches everything, and a null argument makes
        /// String.Contains throw ArgumentNullException.
        /// </summary>
        string[] IWindowsPrintingToolbox.EnumPrinterPortNames(string name, string Description, string Monitor)
        {
            PORT_INFO_2W[] ports = ((IWindowsPrintingToolbox)this).EnumPrinterPorts();
            List<string> names = new List<string>();
            foreach(PORT_INFO_2W port in ports)
            {
                if(port.pPortName.Contains(name) && port.pDescription.Contains(Description) && port.pMonitorName.Contains(Monitor))
                {
                    names.Add(port.pPortName);
                }
            }
            return names.ToArray();
        }
     
        /// <summary>
        /// Level 2 returns PORT_INFO_2W with name, monitor and description for every port on the
        /// local machine, because the server name is null.
        /// </summary>
        PORT_INFO_2W[] IWindowsPrintingToolbox.EnumPrinterPorts()
        {
            uint cbNeeded = 0;
            uint pcReturned = 0;
            // The sizing call's return value is ignored. The error code read next decides whether
            // to continue.
            nativeMethods.EnumPortsW(null, 2, IntPtr.Zero, 0, ref cbNeeded, ref pcReturned);
            // Unlike EnumPrinters, there is no exception for a zero count: any code other than
            // ERROR_INSUFFICIENT_BUFFER after the sizing call throws.
            if (marshal.GetLastWin32Error() != (int)ErrorMessages.ERROR_INSUFFICIENT_BUFFER)
            {
                throw new Win32Exception(marshal.GetLastWin32Error());
            }
            IntPtr buffer = marshal.AllocHGlobal((int)cbNeeded);
            if (!nativeMethods.EnumPortsW(null, 2, buffer, cbNeeded, ref cbNeeded, ref pcReturned))
            {
                marshal.FreeHGlobal(buffer);
                // A port added between the two calls causes this shortfall, and the whole sizing
                // and filling sequence is repeated.
                if (marshal.GetLastWin32Error() == (int)ErrorMessages.ERROR_INSUFFICIENT_BUFFER) //account for race condition 
                {
                    return ((IWindowsPrintingToolbox)this).EnumPrinterPorts();
                }
                throw new Win32Exception(marshal.GetLastWin32Error());
            }
            // The structs are packed at the start of the buffer and copied out one SizeOf apart
            // before the buffer is freed.
            PORT_INFO_2W[] ports = new PORT_INFO_2W[pcReturned];
            Int64 charpby = buffer.ToInt64();
            for (int i = 0; i < pcReturned; ++i) 
            {
                ports[i] = (PORT_INFO_2W)marshal.PtrToStructure(new IntPtr(charpby), typeof(PORT_INFO_2W));
                charpby += marshal.SizeOf(typeof(PORT_INFO_2W));
            }
            marshal.FreeHGlobal(buffer);
            return ports;
        }

        /// <summary>
        /// The field is public and not readonly, so a replacement can be assigned after
        /// construction. Every native call in this class goes through it, except those made on the
        /// static NativeMethods class.
        /// </summary>
        public INativeMethods nativeMethods = new NativeMethodInterperter();
        /// <summary>
        /// Allocation, struct copying and GetLastWin32Error all go through this object, so the
        /// error codes placed in the thrown exceptions come from it.
        /// </summary>
        public IMarshalMethods marshal = new MarshalMethods();

        /// <summary>
        /// Shows the port monitor's configuration dialog for portName, owned by the parent window.
        /// A null parent throws NullReferenceException when its Handle is read.
        /// </summary>
        void IWindowsPrintingToolbox.ConfigurePort(string serverName, string portName, IWin32Window parent)
        {
            if(!nativeMethods.ConfigurePortW(serverName, parent.Handle, portName))
            {
                throw new Win32Exception(marshal.GetLastWin32Error());
            }
        }

        /// <summary>
        /// Reads a COM port's default configuration and formats it as
        /// "baud,parity,bits,stop,handshake". For example, 9600 baud, no parity, 8 data bits,
        /// stop-bit value 0 and no full handshake gives "9600,n,8,1,n". SetDefaultComConfig accepts
        /// the same format.
        /// </summary>
        string IWindowsPrintingToolbox.GetDefaultComConfig(string comPortName)
        {
            string BaudRate;
            string Parity;
            string ByteSize;
            string StopBits;
            string Handshake;

            uint commsize;
            // commsize is passed by reference as the size of comConfig, and the call may update
            // it.
            commsize = (uint)marshal.SizeOf(typeof(COMMCONFIG));
            COMMCONFIG comConfig = new COMMCONFIG();
            {
                // This call, here and in SetDefaultComConfig, goes through the static NativeMethods
                // instead of the injected nativeMethods, so tests that replace nativeMethods do not
                // reach it.
                if (!NativeMethods.GetDefaultCommConfigW(comPortName, ref comConfig, ref commsize))
                {
                    throw new Win32Exception(marshal.GetLastWin32Error());
                }
            }
            BaudRate = comConfig.dcb.BaudRate.ToString();
            // Parity values 2 and 1 become "e" and "o". Every other value, including any not
            // written by SetDefaultComConfig, is reported as "n".
            if (comConfig.dcb.Parity == 2)
            {
                Parity = "e";
            }
            else if (comConfig.dcb.Parity == 1)
            {
                Parity = "o";
            }
            else
            {
                Parity = "n";
            }
            ByteSize = comConfig.dcb.ByteSize.ToString();
            // A stop-bit value of 0 is shown as "1". Any other value is printed as its raw number,
            // so the 2 that SetDefaultComConfig writes for "2" reads back as "2".
            if (comConfig.dcb.StopBits == 0)
            {
                StopBits = "1";
            }
            else
            {
                StopBits = comConfig.dcb.StopBits.ToString();
            }

            // "h" requires all four flow-control settings together. Any partial mix is reported as
            // "n".
            if ((comConfig.dcb.fOutxCtsFlow == 1) && (comConfig.dcb.fOutxDsrFlow == 1) && (comConfig.dcb.fDtrControl == DTRControl.DTR_CONTROL_HANDSHAKE) && (comConfig.dcb.fRtsControl == RTSControl.RTS_CONTROL_HANDSHAKE))
            {
                Handshake = "h";
            }
            else
            {
                Handshake = "n";
            }
            // The fields are joined in the same order that SetDefaultComConfig splits them.
            return BaudRate + "," + Parity + "," + ByteSize + "," + StopBits + "," + Handshake;
        }

        /// <summary>
        /// Parses a "baud,parity,bits,stop,handshake" string, validates each field against a fixed
        /// set of values, and writes the result into the port's default configuration. Only baud,
        /// byte size, parity, stop bits and the handshake bit-field word are changed.
        /// </summary>
        void IWindowsPrintingToolbox.SetDefaultComConfig(string portName, string settings)
        {
            // Anything other than exactly five comma-separated fields is rejected before any
            // parsing is done.
            string[] settingsFields = settings.Split(new char[] { ',' });
            if (settingsFields.Length != 5)
            {
                throw new Exception("Invaild Settings");
            }
            uint BaudRate;
            uint Parity;
            uint ByteSize;
            uint StopBits;
            uint Handshake;

            uint input;

            // uint.Parse throws FormatException for a non-numeric field. Numbers outside the
            // listed rates reach the default case and throw.
            input = uint.Parse(settingsFields[0]);
            switch (input)
            {
                case 1200: BaudRate = 1200;
                    break;
                case 2400: BaudRate = 2400;
                    break;
                case 4800: BaudRate = 4800;
                    break;
                case 9600: BaudRate = 9600;
                    break;
                case 19200: BaudRate = 19200;
                    break;
                case 38400: BaudRate = 38400;
                    break;
                case 57600: BaudRate = 57600;
                    break;
                case 115200: BaudRate = 115200;
                    break;
                default:
                    throw new Exception("Invaild Baud Rate Setting");
            }

            // Parity letters are matched without regard to case, but the handshake letter below is
            // matched case-sensitively, so "H" is rejected.
            switch (settingsFields[1].ToLower(new CultureInfo("en-US")))
            {
                case "e": Parity = 2;
                    break;
                case "o": Parity = 1;
                    break;
                case "n": Parity = 0;
                    break;
                default:
                    throw new Exception("Invaild Parity Setting");
            }

            input = uint.Parse(settingsFields[2]);
            switch (input)
            {
                case 8: ByteSize = 8;
                    break;
                case 7: ByteSize = 7;
                    break;
                default:
                    throw new Exception("Invaild Data Bits Setting");
            }

            input = uint.Parse(settingsFields[3]);
            switch (input)
            {
                // "1" is stored as 0 and "2" as 2, which GetDefaultComConfig reads back as "1" and
                // "2".
                case 1: StopBits = 0;
                    break;
                case 2: StopBits = 2;
                    break;
                default:
                    throw new Exception("Invaild Stop Bits Setting");
            }

            switch (settingsFields[4])
            {
                // The handshake value replaces the whole bit-field word, so every flag packed in
                // it is overwritten, not only the flow-control bits.
                case "h": Handshake = 0x202C;
                    break;
                case "n": Handshake = 0x1010;
                    break;
                default:
                    throw new Exception("Invaild Stop Bits Setting");
            }

            uint commsize;
            // commsize starts as the managed struct size and is passed by reference, so
            // GetDefaultCommConfigW may change it.
            commsize = (uint)marshal.SizeOf(typeof(COMMCONFIG));
            IntPtr lpCC = marshal.AllocHGlobal((int)commsize);
            // The struct is filled from the port's current default configuration, so only the
            // five fields set below are changed.
            COMMCONFIG comConfig = (COMMCONFIG)marshal.PtrToStructure(lpCC, typeof(COMMCONFIG));
            if (!NativeMethods.GetDefaultCommConfigW(portName, ref comConfig, ref commsize))
            {
                marshal.FreeHGlobal(lpCC);
                throw new Win32Exception(marshal.GetLastWin32Error());
            }
            // Only these five fields are changed; everything else keeps the values read from the
            // port.
            comConfig.dcb.BaudRate = BaudRate;
            comConfig.dcb.ByteSize = (byte)ByteSize;
            comConfig.dcb.Parity = (byte)Parity;
            comConfig.dcb.StopBits = (byte)StopBits;
            comConfig.dcb.bitvector1 = Handshake;
            //Try once and if fail try again with more size allocated 
            if (!nativeMethods.SetDefaultCommConfigW(portName, ref comConfig, commsize))
            {
                // On the first failure the size passed to SetDefaultCommConfigW grows by 600 bytes
                // beyond the struct size, and a new buffer of that size is allocated.
                marshal.FreeHGlobal(lpCC);
                commsize = (uint)marshal.SizeOf(typeof(COMMCONFIG)) + 600;
                lpCC = marshal.AllocHGlobal((int)commsize);
                // The struct is written to the new buffer and read back, then the five fields are
                // set again before the second attempt. If that attempt also fails, the buffer is
                // freed and a Win32Exception is thrown.
                marshal.StructureToPtr(comConfig, lpCC, false);
                comConfig = (COMMCONFIG)marshal.PtrToStructure(lpCC, typeof(COMMCONFIG));
                comConfig.dcb.BaudRate = BaudRate;
                comConfig.dcb.ByteSize = (byte)ByteSize;
                comConfig.dcb.Parity = (byte)Parity;
                comConfig.dcb.StopBits = (byte)StopBits;
                comConfig.dcb.bitvector1 = Handshake;
                if (!nativeMethods.SetDefaultCommConfigW(portName, ref comConfig, commsize))
                {
                    marshal.FreeHGlobal(lpCC);
                    throw new Win32Exception(marshal.GetLastWin32Error());
                }
            }
            // The buffer is freed on the success path after either attempt.
            marshal.FreeHGlobal(lpCC);
        }

        /// <summary>
        /// Opens the printer, reads its level 2 information, sets or clears the shared attribute,
        /// and writes the information back with SetPrinter. Sharing also sets the share name, while
        /// unsharing only clears the attribute bit and leaves the share name as read.
        /// </summary>
        void IWindowsPrintingToolbox.SharePrinter(string printerName, string shareName, bool share)
        {
           
            /*typedef struct _PRINTER_DEFAULTS {
            LPWSTR  pDatatype;
            LPDEVMODE pDevMode;
            ACCESS_MASK DesiredAccess;
            } PRINTER_DEFAULTS, *PPRINTER_DEFAULTS;*/
            IntPtr handle = IntPtr.Zero;
            uint iNeeded = 0;
            PRINTER_DEFAULTSW defaults = new PRINTER_DEFAULTSW();
            defaults.DesiredAccess = SetPrinterAccess.PRINTER_ALL_ACCESS;
            defaults.pDatatype = "RAW";
            defaults.pDevMode = IntPtr.Zero;
            // Changing printer attributes needs full printer rights, so the printer is opened with
            // all access.
            if (!nativeMethods.OpenPrinterW(printerName, ref handle, ref defaults))
            {
                throw new Win32Exception(marshal.GetLastWin32Error());
            }

            // The sizing call is expected to fail. If it succeeds, no size was obtained, so the
            // handle is closed and the method throws.
            if (nativeMethods.GetPrinterW(handle, 2, IntPtr.Zero, 0, out iNeeded))
            {
                NativeMethods.ClosePrinter(handle);
                throw new Exception("Should have failed");
            }

            // iNeeded holds the full level 2 size, including the strings and the device mode that
            // the struct points into.
            IntPtr pPrinterEnumBuffer = marshal.AllocHGlobal((int)iNeeded);
            if (!nativeMethods.GetPrinterW(handle, 2, pPrinterEnumBuffer, iNeeded, out iNeeded))
            {
                marshal.FreeHGlobal(pPrinterEnumBuffer);
                NativeMethods.ClosePrinter(handle);
                throw new Win32Exception(marshal.GetLastWin32Error());
            }

            // String fields are copied into managed strings, so setting pShareName below does not
            // touch the buffer.
            PRINTER_INFO_2W info = (PRINTER_INFO_2W)marshal.PtrToStructure(pPrinterEnumBuffer, typeof(PRINTER_INFO_2W));
            // With share true, shareName becomes the share name and the shared bit is set. Other
            // attribute bits are kept by the bitwise OR.
            if (share)
            {
                info.pShareName = shareName;
                info.Attributes = info.Attributes | (uint)Attributes.PRINTER_ATTRIBUTE_SHARED;
            }
            
            else
            {
                // Clearing uses AND with the inverted bit, so all other attributes stay as read.
                info.Attributes = info.Attributes & ~(uint)Attributes.PRINTER_ATTRIBUTE_SHARED;
            }
            
            // pDevMode and pSecurityDescriptor still point into pPrinterEnumBuffer, so the buffer
            // is freed only after SetPrinter has used it.
            if(!nativeMethods.SetPrinter(handle, 2, ref info, 0))
            {
                // On failure the buffer and handle are both released before throwing.
                marshal.FreeHGlobal(pPrinterEnumBuffer);
                nativeMethods.ClosePrinter(handle);
                throw new Win32Exception(marshal.GetLastWin32Error());
            }
            // On success the buffer and handle are released in the same order.
            marshal.FreeHGlobal(pPrinterEnumBuffer);
            nativeMethods.ClosePrinter(handle);
        }

        /// <summary>
        /// Returns the level 2 information of one printer, read with the same sizing and filling
        /// sequence as SharePrinter. The buffer and handle are released before the copy is
        /// returned.
        /// </summary>
        PRINTER_INFO_2W IWindowsPrintingToolbox.GetPrinter(string printerName)
        {
            IntPtr handle = IntPtr.Zero;
            uint iNeeded = 0;
            PRINTER_DEFAULTSW defaults = new PRINTER_DEFAULTSW();
            defaults.DesiredAccess = SetPrinterAccess.PRINTER_ALL_ACCESS;
            defaults.pDatatype = "RAW";
            defaults.pDevMode = IntPtr.Zero;
            if (!nativeMethods.OpenPrinterW(printerName, ref handle, ref defaults))
            {
                throw new Win32Exception(marshal.GetLastWin32Error());
            }

            // A successful sizing call is treated as an error, because it leaves iNeeded without a
            // usable size.
            if (nativeMethods.GetPrinterW(handle, 2, IntPtr.Zero, 0, out iNeeded))
            {
                NativeMethods.ClosePrinter(handle);
                throw new Exception("Should have failed");
            }

            IntPtr pPrinterEnumBuffer = marshal.AllocHGlobal((int)iNeeded);
            if (!nativeMethods.GetPrinterW(handle, 2, pPrinterEnumBuffer, iNeeded, out iNeeded))
            {
                marshal.FreeHGlobal(pPrinterEnumBuffer);
                NativeMethods.ClosePrinter(handle);
                throw new Win32Exception(marshal.GetLastWin32Error());
            }

            // String fields become managed copies. Pointer fields such as pDevMode keep the raw
            // addresses read from the buffer, which is freed on the next line.
            PRINTER_INFO_2W info = (PRINTER_INFO_2W)marshal.PtrToStructure(pPrinterEnumBuffer, typeof(PRINTER_INFO_2W));       
            marshal.FreeHGlobal(pPrinterEnumBuffer);
            nativeMethods.ClosePrinter(handle);
            return info;
            
        }

        /// <summary>
        /// Reads the printer through GetPrinter and tests a single attribute bit, so it opens the
        /// printer with all access just like GetPrinter does.
        /// </summary>
        bool IWindowsPrintingToolbox.IsPrinterShared(string printerName)
        {
            PRINTER_INFO_2W info = ((IWindowsPrintingToolbox)this).GetPrinter(printerName);
            // The mask is compared to itself so that only the shared bit decides the result,
            // whatever other attributes are set.
            if ((info.Attributes & (uint)Attributes.PRINTER_ATTRIBUTE_SHARED) == (uint)Attributes.PRINTER_ATTRIBUTE_SHARED)
            {
                return true;
            }
            return false;
        }

        #endregion

        #region IWindowsPrintingToolbox Members
        /*
         * typedef struct _FORM_INFO_1W {
            DWORD    Flags;
            LPWSTR   pName;
            SIZEL    Size;
            RECTL    ImageableArea;
        } FORM_INFO_1W, *PFORM_INFO_1W;
         */

        FORM_INFO_1W[] IWindowsPrintingToolbox.EnumForms(string printerName)
        {
            // Opens the printer, reads the level 1 form list with the sizing and filling sequence,
            // copies each FORM_INFO_1W out, then closes the handle.
            uint cbNeeded = 0;
            uint cReturned = 0;
            IntPtr printer = IntPtr.Zero;
            PRINTER_DEFAULTSW defaults = new PRINTER_DEFAULTSW();
            defaults.DesiredAccess = SetPrinterAccess.PRINTER_ALL_ACCESS;
            defaults.pDevMode = IntPtr.Zero;
            defaults.pDatatype = "RAW";
            if (!nativeMethods.OpenPrinterW(printerName, ref printer, ref defaults))
            {
                throw new Win32Exception(marshal.GetLastWin32Error());
            }
            // The sizing call's result is not checked. Only cbNeeded and cReturned from it are
            // used.
            nativeMethods.EnumFormsW(printer, 1, IntPtr.Zero, 0, ref cbNeeded, ref cReturned);
           
            // cbNeeded covers the structs and the form-name strings they point into.
            IntPtr formsBuffer = marshal.AllocHGlobal((int)cbNeeded);
            if (!nativeMethods.EnumFormsW(printer, 1, formsBuffer, cbNeeded, ref cbNeeded, ref cReturned))
            {
                throw new Win32Exception(marshal.GetLastWin32Error());
            }
             
            // The forms are packed at the start of the buffer and read one SizeOf apart. Their
            // names become managed strings, so the buffer can be freed before returning.
            FORM_INFO_1W[] formInfo = new FORM_INFO_1W[cReturned];
            Int64 iOff = formsBuffer.ToInt64();
            for (int i = 0; i < cReturned; ++i)
            {
                formInfo[i] = (FORM_INFO_1W)marshal.PtrToStructure(new IntPtr(iOff), typeof(FORM_INFO_1W));
                iOff += marshal.SizeOf(typeof(FORM_INFO_1W));
            }
            marshal.FreeHGlobal(formsBuffer);

            // The handle is closed only after the buffer has been read and freed.
            if (!nativeMethods.ClosePrinter(printer))
            {
                throw new Win32Exception(marshal.GetLastWin32Error());
            }


            return formInfo;

        }

        /*typedef struct _FORM_INFO_1W {
            DWORD    Flags;
            LPWSTR   pName;
            SIZEL    Size;
            RECTL    ImageableArea;
        } FORM_INFO_1W, *PFORM_INFO_1W;
         */

        void IWindowsPrintingToolbox.AddForm(string printerName, string formName, System.Drawing.Size size)
        {
            // Adds a form named formName with the given size. The imageable area covers the whole
            // page, starting at 0,0.
            IntPtr printer = IntPtr.Zero;
            PRINTER_DEFAULTSW defaults = new PRINTER_DEFAULTSW();
            defaults.DesiredAccess = SetPrinterAccess.PRINTER_ALL_ACCESS;
            defaults.pDevMode = IntPtr.Zero;
            defaults.pDatatype = "RAW";
            if (!nativeMethods.OpenPrinterW(printerName, ref printer, ref defaults))
            {
                throw new Win32Exception(marshal.GetLastWin32Error());
            }

            // FORM_INFO_1W sizes are in thousandths of a millimetre, so a Size of 210000 by 297000
            // describes a 210 by 297 mm sheet.
            FORM_INFO_1W form = new FORM_INFO_1W();
            form.pName = formName;
            form.Size.cx = size.Width;
            form.Size.cy = size.Height;
            // The imageable rectangle runs from 0,0 to the full width and height, leaving no
            // unprintable margin.
            form.ImageableArea.top = 0;
            form.ImageableArea.bottom = size.Height;
            form.ImageableArea.left = 0;
            form.ImageableArea.right = size.Width;

            // Level 1 matches FORM_INFO_1W. Flags stays 0 as initialized by new.
            if (!nativeMethods.AddFormW(printer, 1, ref form))
            {
                throw new Win32Exception(marshal.GetLastWin32Error());
            }

            if (!nativeMethods.ClosePrinter(printer))
            {
                throw new Win32Exception(marshal.GetLastWin32Error());
            }
        }

        /*typedef struct _FORM_INFO_1W {
            DWORD    Flags;
            LPWSTR   pName;
            SIZEL    Size;
            RECTL    ImageableArea;
        } FORM_INFO_1W, *PFORM_INFO_1W;
         */

        void IWindowsPrintingToolbox.SetForm(string printerName, string formName, System.Drawing.Size size)
        {
            // Replaces the size and imageable area of the form named formName, using the same
            // full-page layout as AddForm.
            IntPtr printer = IntPtr.Zero;
            PRINTER_DEFAULTSW defaults = new PRINTER_DEFAULTSW();
            defaults.DesiredAccess = SetPrinterAccess.PRINTER_ALL_ACCESS;
            defaults.pDevMode = IntPtr.Zero;
            defaults.pDatatype = "RAW";
            if (!nativeMethods.OpenPrinterW(printerName, ref printer, ref defaults))
            {
                throw new Win32Exception(marshal.GetLastWin32Error());
            }

            // The struct is built exactly as in AddForm, so a form set here has the same full-page
            // imageable area as one added there.
            FORM_INFO_1W form = new FORM_INFO_1W();
            form.pName = formName;
            form.Size.cx = size.Width;
            form.Size.cy = size.Height;
            form.ImageableArea.top = 0;
            form.ImageableArea.bottom = size.Height;
            form.ImageableArea.left = 0;
            form.ImageableArea.right = size.Width;

            // formName is passed both as the key to look up and as the name inside the struct.
            if (!nativeMethods.SetFormW(printer, formName, 1, ref form))
            {
                throw new Win32Exception(marshal.GetLastWin32Error());
            }

            if (!nativeMethods.ClosePrinter(printer))
            {
                throw new Win32Exception(marshal.GetLastWin32Error());
            }
        }

        /// <summary>
        /// Removes the form named formName through a printer handle opened with all access, then
        /// closes the handle.
        /// </summary>
        void IWindowsPrintingToolbox.DeleteForm(string printerName, string formName)
        {
            IntPtr printer = IntPtr.Zero;
            PRINTER_DEFAULTSW defaults = new PRINTER_DEFAULTSW();
            defaults.DesiredAccess = SetPrinterAccess.PRINTER_ALL_ACCESS;
            defaults.pDevMode = IntPtr.Zero;
            defaults.pDatatype = "RAW";
            if (!nativeMethods.OpenPrinterW(printerName, ref printer, ref defaults))
            {
                throw new Win32Exception(marshal.GetLastWin32Error());
            }


            // DeleteFormW looks the form up by name.
            if (!nativeMethods.DeleteFormW(printer, formName))
            {
                throw new Win32Exception(marshal.GetLastWin32Error());
            }

            if (!nativeMethods.ClosePrinter(printer))
            {
                throw new Win32Exception(marshal.GetLastWin32Error());
            }

        }

        /// <summary>
        /// Converts driver port to full name path to port.  DLL and vendor class port names 
        /// </summary>
        /// <param name="printerName">Printer slected from GUI</param>
        /// <returns>Actual portID.. i.e. COM3: </returns>
        string IWindowsPrintingToolbox.GetPortName(string printerName)
        {
            /*
             * static extern bool GetPrinter( 
                [in] HPRINTER hPrinter,
                [in] int dwLevel,
                [out] IntPtr pPrinter,
                [in] int dwBuf,
                [out] out int dwNeeded);
             */
            //Init HANDLE to null
            IntPtr hPrinter;
            // Resolves a printer to a port string in the form that EnumPrinters and AddPrinter
            // read. If the port has an IP, it returns "TCP:ip". An LPT port becomes "LPT1". A COM
            // port becomes "USBVEN:COMn" when it belongs to the vendor-class USB devices,
            // "BT:COMn" when a Bluetooth device caption mentions it, and otherwise "COMn". A USB
            // port that cannot be opened as an Xcv port becomes "USBPRN:" followed by the printer
            // name.
            hPrinter = new IntPtr(0);

            //Open Printer
            PRINTER_DEFAULTSW defaults = new PRINTER_DEFAULTSW();
            defaults.pDevMode = IntPtr.Zero;
            // The first handle only reads the printer's level 2 information and is closed before
            // the port is opened.
            defaults.DesiredAccess = SetPrinterAccess.PRINTER_ALL_ACCESS;
            defaults.pDatatype = "RAW";
            if (!nativeMethods.OpenPrinterW(printerName, ref hPrinter, ref defaults))
            {
                throw new Win32Exception(marshal.GetLastWin32Error());
            }

            //Get the information about the printer
            uint cbNeeded;
            // This sizing call is expected to fail and only fills cbNeeded with the byte count for
            // the real call.
            nativeMethods.GetPrinterW(hPrinter, 2, IntPtr.Zero, 0, out cbNeeded);
            // cbNeeded comes from the sizing call and covers the struct and the strings it points
            // into.
            IntPtr ptrMemory = marshal.AllocHGlobal((int)cbNeeded);
            if (!nativeMethods.GetPrinterW(hPrinter, 2, ptrMemory, cbNeeded, out cbNeeded))
            {
                marshal.FreeHGlobal(ptrMemory);
                NativeMethods.ClosePrinter(hPrinter);
                throw new Win32Exception(marshal.GetLastWin32Error());
            }
            // The port name is a managed copy, so it remains valid after the buffer is freed. It
            // is upper-cased with a fixed culture so that the "USB", "LPT" and "COM" prefix tests
            // ignore case.
            PRINTER_INFO_2W printerInfo = (PRINTER_INFO_2W)marshal.PtrToStructure(ptrMemory, typeof(PRINTER_INFO_2W));
            marshal.FreeHGlobal(ptrMemory);

            //Get port name such as USB001, DOT4USB, COM4, LPT1, etc from driver and close printer
            printerInfo.pPortName = printerInfo.pPortName.ToUpper(new CultureInfo("en-US"));
            // The printer handle is closed before the port's monitor is opened with a second
            // handle.
            if (!nativeMethods.ClosePrinter(hPrinter))
            {
                throw new Win32Exception(marshal.GetLastWin32Error());
            }

            //Open Printer again..
            defaults = new PRINTER_DEFAULTSW();
            defaults.pDevMode = IntPtr.Zero;
            // Reading the port's IP needs only enumerate access.
            defaults.DesiredAccess = SetPrinterAccess.SERVER_ACCESS_ENUMERATE;
            defaults.pDatatype = "RAW";

            IntPtr pHandle;
            pHandle = new IntPtr(0);


            // Ports whose monitor does not expose an Xcv interface fail to open here. Those are
            // routed to the USB check below.
            if (!nativeMethods.OpenPrinterW(",XcvPort " + printerInfo.pPortName, ref pHandle, ref defaults))
            {
                //Check here if USB prefix.
                //Return USB + printer name..  Let the user know the default PORT TIES to the name of the printer and now he should be able to print
                //from printer icon of his desktop with test print to valdiate.
                if (printerInfo.pPortName.Substring(0, 3) == "USB")
                {
                    // The printer name, not the port, identifies a USB printer. EnumPrinters'
                    // USBPRN branch compares this second field with the printer name.
                    return USBPRN + ":" + printerName;
                }
                else
                {
                    throw new Win32Exception(marshal.GetLastWin32Error());
                }
            }
            // A 100-character builder receives the IP, and its capacity is passed to XcvDataW as
            // the output size.
            StringBuilder PortConfiguration = new StringBuilder();
            PortConfiguration.Capacity = 100;
            uint PortReturnCode = 0;
            uint nSize = 0;
            // On query failure the port handle is closed before throwing.
            if (!nativeMethods.XcvDataW(pHandle, "IPAddress", IntPtr.Zero, 0, PortConfiguration, (uint)PortConfiguration.Capacity, ref nSize, ref PortReturnCode))
            {
                nativeMethods.ClosePrinter(pHandle);
                throw new Win32Exception(marshal.GetLastWin32Error());
            }
            nativeMethods.ClosePrinter(pHandle);

            // Non-TCP ports answer the query with an empty string, so a non-empty result alone
            // marks a TCP/IP port.
            if (PortConfiguration.Length != 0)
            {
                //IP FOUND
                return TCP + ":" + PortConfiguration.ToString();
            }
            else
            {
                //Serial Ports are not mapped back to TCP stack, they always remain non IP
                if (printerInfo.pPortName.Substring(0, 3) == LPT)
                {
                    // The last character, the trailing colon, is removed, so "LPT1:" becomes
                    // "LPT1".
                    return printerInfo.pPortName.Substring(0, printerInfo.pPortName.Length - 1);
                }
                else if (printerInfo.pPortName.Substring(0, 3) == COM) //could be serial port over usb or bluetooth
                {
                    // The COM name without its colon is compared exactly with the names collected
                    // from the vendor-class USB devices.
                    string[] UsbSerialPorts = FindAllVendorClassPorts();
                    string ComPort = printerInfo.pPortName.Substring(0, printerInfo.pPortName.Length - 1);
                    foreach (string s in UsbSerialPorts)
                    {
                        if (ComPort == s)
                        {
                            return USBVEN + ":" + ComPort;
                        }
                    }

                    // The Bluetooth check is a case-insensitive substring test on device captions.
                    string keyToSearch = "bluetooth"; 
                    // WMI enumerates every Plug and Play device. The first device whose Caption
                    // contains both "bluetooth" and the COM name yields "BT:COMn".
                    ManagementClass classInstance = new ManagementClass("Win32_PnPEntity");
                    foreach (ManagementObject searchResult in classInstance.GetInstances())
                    {
                         string deviceItem = searchResult.GetPropertyValue("Caption").ToString();
                         if ((deviceItem.IndexOf(keyToSearch, StringComparison.OrdinalIgnoreCase) != -1) &&
                             (deviceItem.IndexOf(ComPort, StringComparison.OrdinalIgnoreCase) != -1))
                         {
                            return BT + ":" + ComPort;
                         }
                    }
                    // A COM port that matches neither test is returned bare, for example "COM5".
                    return ComPort;
                }
                else
                {
                    // Port prefixes other than LPT and COM, with no IP, end here with a plain
                    // Exception.
                    throw new Exception("Port Not found");
                }
            }
        }

        /// <summary>
        /// This functions finds all the USB to COM ports on the system that are on the USB Class assigned
        /// by the vendor to this USB device.
        /// </summary>
        /// <returns></returns>
        private string[] FindAllVendorClassPorts()
        {
            // The enumerator ID string restricts the device list, and the flags limit it to
            // present devices of any class. An invalid handle means no matching device list could
            // be built.
            IntPtr tmpDevClass = nativeMethods.SetupDiGetClassDevsW(IntPtr.Zero, @"USB\VID_0519&PID_0002", IntPtr.Zero, 
                (uint)(DevGetClasses.DIGCF_PRESENT | DevGetClasses.DIGCF_ALLCLASSES));
            // An empty array lets GetPortName carry on to the Bluetooth check.
            if (tmpDevClass.ToInt64() == (long)ErrorMessages.INVALID_HANDLE_VALUE)
            {
                //return empty array, this function is called to seach for lost/orphaned USB devices   
                return (new string[] { }); //No Device Found
            }
           
            // cbSize must hold the struct size before SetupDiEnumDeviceInfo accepts the struct.
            // The struct is then copied into unmanaged memory for the enumeration calls.
            SP_DEVINFO_DATA tmpDevInfo = new SP_DEVINFO_DATA();
            tmpDevInfo.cbSize = (uint)marshal.SizeOf(typeof(SP_DEVINFO_DATA));
            //Clear out the GUID because we are going to fill it in..
            tmpDevInfo.ClassGuid = new GUID();
            // This one buffer is reused for every device. Each iteration reads the current device
            // back from it.
            IntPtr pTmpDevInfo = marshal.AllocHGlobal(marshal.SizeOf(typeof(SP_DEVINFO_DATA)));
            marshal.StructureToPtr(tmpDevInfo, pTmpDevInfo, true);

            List<string> comPorts = new List<string>();
            // The index increases until SetupDiEnumDeviceInfo returns false, which ends the loop
            // after the last device.
            for (uint i = 0; nativeMethods.SetupDiEnumDeviceInfo(tmpDevClass, i, pTmpDevInfo); i++)
            { 
                tmpDevInfo = (SP_DEVINFO_DATA)marshal.PtrToStructure(pTmpDevInfo, typeof(SP_DEVINFO_DATA));
                uint dataTypeExpected = 0;
                byte[] result = new byte[0];
                uint requiredSize;
                // The first call, made with an empty array, only obtains requiredSize for the
                // friendly-name property. Its return value is ignored.
                nativeMethods.SetupDiGetDeviceRegistryProperty(tmpDevClass, ref tmpDevInfo, 
                    (uint)SPDRP.SPDRP_FRIENDLYNAME, out dataTypeExpected, result, (uint)result.Length, out requiredSize);
                // The array is resized to exactly the reported byte count before the real read.
                result = new byte[requiredSize];
                if (nativeMethods.SetupDiGetDeviceRegistryProperty(tmpDevClass, ref tmpDevInfo, 
                     (uint)SPDRP.SPDRP_FRIENDLYNAME, out dataTypeExpected, result, (uint)result.Length, out requiredSize))
                {
                    // The bytes are decoded as UTF-8 text. The result is then compared with COM
                    // names in GetPortName.
                    string FriendlyName = Encoding.UTF8.GetString(result);
                    // Substring keeps the middle of the name, dropping the first 16 and the last 2
                    // characters. A name shorter than 18 characters makes Substring throw
                    // ArgumentOutOfRangeException.
                    FriendlyName = FriendlyName.Substring(16, FriendlyName.Length - 18);
                    comPorts.Add(FriendlyName);
                }
            }
            // The device list and the reused struct buffer are released once all devices are read.
            nativeMethods.SetupDiDestroyDeviceInfoList(tmpDevClass);
            marshal.FreeHGlobal(pTmpDevInfo);
            return comPorts.ToArray();
        }
        #endregion

        /// <summary>
        /// Classifies a port string by its prefix, ignoring case, and the order of the tests
        /// matters. For example, "BT:COM4" gives BT, "COM4" gives COM because "CO" is not "BT", and
        /// "usbprn:x" gives USBPRN.
        /// </summary>
        private String PortType(String portName)
        {
            // The TCP and BT tests need at least four characters. "TCP" alone therefore falls
            // through to the later tests and throws, and any name of four or more characters
            // starting with "BT" counts as BT even without a colon.
            if (portName.Length >= 4) //TCP: or USB or BT
            {
                if (portName.Substring(0, 3).ToUpper(new CultureInfo("en")) == WindowsPrintingToolbox.TCP)
                {
                    return WindowsPrintingToolbox.TCP;
                }
                else if (portName.Substring(0, 2).ToUpper(new CultureInfo("en")) == WindowsPrintingToolbox.BT)
                {
                    return WindowsPrintingToolbox.BT;
                }
            }
            // COM and LPT only need their three-letter prefix, so "COM3" and "LPT1" are classified
            // here.
            if (portName.Length >= 3) //COM or LPT
            {
                if (portName.Substring(0, 3).ToUpper(new CultureInfo("en")) == WindowsPrintingToolbox.COM)
                {
                    return WindowsPrintingToolbox.COM;
                }
                else if (portName.Substring(0, 3).ToUpper(new CultureInfo("en")) == WindowsPrintingToolbox.LPT)
                {
                    return WindowsPrintingToolbox.LPT;
                }
            }
            // USBPRN and USBVEN are tested last. A six-character USB prefix cannot match any
            // earlier test.
            if (portName.Length >= 6)
            {
                if (portName.Substring(0, 6).ToUpper(new CultureInfo("en")) == WindowsPrintingToolbox.USBPRN)
                {
                    return WindowsPrintingToolbox.USBPRN;
                }
                else if (portName.Substring(0, 6).ToUpper(new CultureInfo("en")) == WindowsPrintingToolbox.USBVEN)
                {
                    return WindowsPrintingToolbox.USBVEN;
                }
            }
            // Any other string, including one shorter than three characters, throws this plain
            // Exception, which the filtered EnumPrinters passes on to its caller.
            throw new Exception("Printer Name not Matched");
        }
    }
}
