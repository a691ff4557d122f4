/*
 * Keeps one printer device's OPOS registration under Registry.LocalMachine
 * SOFTWARE\OLEforRetail\ServiceOPOS\POSPrinter in step with an IPrinterConnection. The constructor
 * takes one of two paths. It either builds a fresh set of string values from the connection's
 * model, interface, emulation and port and writes them to a subkey named after the device, or it
 * reads an existing subkey and throws unless each checked value matches what the same connection
 * would produce. After that, the properties read and edit an in-memory Hashtable, and nothing
 * reaches the registry until SaveRegistration writes the whole table back. Logical names live
 * separately, as string values on the parent key whose data is the device name.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Collections;
using Microsoft.Win32;
using Jalmetix.Helpers.Registry;
using Jalmetix.PrinterUtility.PrinterUtilityFn;

namespace Jalmetix.PrinterUtility.OPOSRegistryFn
{
    /// <summary>
    /// Each member reachable from outside is an explicit interface implementation, so callers reach
    /// it only through an IPOSPrinterRegistration reference, while the private CreateRegistration,
    /// LoadRegistration and SaveRegistration do the registry work. The per-model and per-interface
    /// tables in CreateRegistration, LoadRegistration and ResetDefaults must stay in step.
    /// LoadRegistration compares most stored values for exact string equality with what it
    /// recomputes, so a value written by one and not expected by the other makes the next load
    /// throw.
    /// </summary>
    internal class POSPrinterRegistration : IPOSPrinterRegistration
    {
        /// <summary>
        /// Name of the device's subkey under the POSPrinter key. It is also the data held by each
        /// logical-name value on that parent key, which is what GetLogicalNames and
        /// CreateRegistration match against.
        /// </summary>
        private string deviceName;

        /// <summary>
        /// Source of the model, interface type, emulation, port name and port settings; its
        /// properties are read at each call of the region and ink setters, ResetDefaults,
        /// CreateRegistration and LoadRegistration rather than cached in this class.
        /// </summary>
        private IPrinterConnection printerConnection;

        /// <summary>
        /// All registry reads, writes and deletes in this class go through this object, obtained
        /// from the factory in the constructor before either registration path runs.
        /// </summary>
        private IRegistryPlumber registryPlumber;

        /// <summary>
        /// In-memory copy of the device subkey's values, keyed by value name with string data. It
        /// stays null until CreateRegistration or LoadRegistration assigns it, and the properties
        /// read and change only this table.
        /// </summary>
        private Hashtable values;

        /// <summary>
        /// Not stored as a value of its own: LoadRegistration derives it from DeviceClass, and the
        /// CharacterRegion and InkType setters turn it back into DeviceClass, Model and
        /// Description.
        /// </summary>
        private POSPrinterCharacterRegion characterRegion;

        /// <summary>
        /// Like characterRegion, derived from DeviceClass on load and folded back into DeviceClass,
        /// Model and Description by the setters; ResetDefaults picks it from the model.
        /// </summary>
        private InkRibbon inkType;

        /// <summary>
        /// Both paths either leave values filled or throw. With addRequest false, an existing
        /// subkey is loaded and validated, and LoadRegistration throws when anything disagrees with
        /// the connection. With addRequest true, a new subkey is written, and overwriteExisting
        /// decides whether an existing one is replaced or reported through
        /// NameAlreadyRegisteredException. A throw from either path leaves the constructor, so no
        /// caller receives a partly set up object.
        /// </summary>
        public POSPrinterRegistration(string _deviceName, IPrinterConnection _printerConnection, bool addRequest, bool overwriteExisting)
        {
            this.deviceName = _deviceName;
            this.printerConnection = _printerConnection;
            this.registryPlumber = Helpers.Registry.Factory.I.New_RegistryPlumber();
            if (!addRequest)
            {
                this.LoadRegistration();
            }
            else
            {
                this.CreateRegistration(overwriteExisting);
            }
        }

        string[] IPOSPrinterRegistration.GetLogicalNames()
        {
            // Reads the string values on the parent POSPrinter key itself, not on a device subkey.
            // There each value name is a logical name and its data is the device it points to, so
            // one device can appear under several names.
            Hashtable logicalNameValues = this.registryPlumber.ReadKeyValues(Registry.LocalMachine, "SOFTWARE\\OLEforRetail\\ServiceOPOS\\POSPrinter", RegistryValueKind.String);
            List<string> logicalNames = new List<string>();
            string registeredDevice;
            foreach (object key in logicalNameValues.Keys)
            {
                registeredDevice = ((string)(logicalNameValues[key]));
                // string == compares ordinally and case-sensitively, so data that differs from
                // deviceName only in letter case is skipped. An empty array is returned when no
                // logical name points here.
                if (registeredDevice == this.deviceName)
                {
                    logicalNames.Add(((string)(key)));
                }
            }
            return logicalNames.ToArray();
        }

        /// <summary>
        /// Registers logicalName as a new value on the parent POSPrinter key whose data is this
        /// device's name. A name that already exists is refused with ArgumentException even when it
        /// already points to this same device, so adding a name twice is not a no-op.
        /// </summary>
        void IPOSPrinterRegistration.AddLogicalName(string logicalName)
        {
            bool exists = false;
            // Existence probe: a read that returns counts as present and an IOException counts as
            // absent. Any other exception from the read propagates to the caller before anything
            // is written.
            try
            {
                this.registryPlumber.ReadKeyValue(Registry.LocalMachine, "SOFTWARE\\OLEforRetail\\ServiceOPOS\\POSPrinter", logicalName, RegistryValueKind.String);
                exists = true;
            }
            catch (IOException)
            {
            }
            if (exists)
            {
                throw new ArgumentException();
            }
            // Reached only when the probe found no value, so an existing mapping to another device
            // is not overwritten here.
            this.registryPlumber.WriteKeyValue(Registry.LocalMachine, "SOFTWARE\\OLEforRetail\\ServiceOPOS\\POSPrinter", logicalName, this.deviceName, RegistryValueKind.String);
        }

        /// <summary>
        /// Removes the named value from the parent key without comparing its data to deviceName, so
        /// the name goes away whichever device it points to.
        /// </summary>
        void IPOSPrinterRegistration.DeleteLogicalName(string logicalName)
        {
            this.registryPlumber.DeleteKeyValue(Registry.LocalMachine, "SOFTWARE\\OLEforRetail\\ServiceOPOS\\POSPrinter", logicalName);
        }

        string IPOSPrinterRegistration.DeviceName
        {
            get { return this.deviceName; }
        }

        /// <summary>
        /// Model and Description are plain entries in values. A later set of CharacterRegion or
        /// InkType, or a call to ResetDefaults, replaces both, and LoadRegistration never compares
        /// them, so edited text survives a reload.
        /// </summary>
        string IPOSPrinterRegistration.Model
        {
            get { return ((string)(this.values["Model"])); }
            set { this.values["Model"] = value; }
        }

        string IPOSPrinterRegistration.Description
        {
            get { return ((string)(this.values["Description"])); }
            set { this.values["Description"] = value; }
        }

        /// <summary>
        /// Setting the region rebuilds DeviceClass, Model and Description from the connection's
        /// model and interface plus the current inkType. The change is in memory only until
        /// SaveRegistration runs.
        /// </summary>
        POSPrinterCharacterRegion IPOSPrinterRegistration.CharacterRegion
        {
            get { return this.characterRegion; }
            set
            {
                this.characterRegion = value;
                PrinterModel model = this.printerConnection.PrinterModel;
                InterfaceType interfaceType = this.printerConnection.InterfaceType;
                // DeviceClass uses the three-argument MapDeviceClass with the current ink, which
                // is the same form LoadRegistration tests against when it recovers region and ink
                // from a stored class.
                this.values["DeviceClass"] = OPOSValues.MapDeviceClass(model, this.characterRegion, this.inkType);
                bool blackAndRed = (this.inkType == InkRibbon.BlackAndRed);
                // A region that is neither Normal nor Japan still updates DeviceClass but leaves
                // Model and Description as they were.
                if (this.characterRegion == POSPrinterCharacterRegion.Normal)
                {
                    this.values["Model"] = OPOSValues.MapModel(model, interfaceType, TargetDevice.POSPrinter, blackAndRed);
                    // Example: if MapModel returns X, Normal gives Model X and Description MP X
                    // OPOS POSPrinter, while Japan below gives Model X-J and Description MP X-J
                    // OPOS POSPrinter.
                    this.values["Description"] = "MP " + OPOSValues.MapModel(model, interfaceType, TargetDevice.POSPrinter, blackAndRed) + " OPOS POSPrinter";
                }
                else if (this.characterRegion == POSPrinterCharacterRegion.Japan)
                {
                    this.values["Model"] = OPOSValues.MapModel(model, interfaceType, TargetDevice.POSPrinter, blackAndRed) + "-J";
                    this.values["Description"] = "MP " + OPOSValues.MapModel(model, interfaceType, TargetDevice.POSPrinter, blackAndRed) + "-J OPOS POSPrinter";
                }
            }
        }

        /// <summary>
        /// Mirrors the CharacterRegion setter. It stores the ink and recomputes the same three
        /// values from both fields, so setting region and ink in either order gives the same final
        /// DeviceClass, Model and Description.
        /// </summary>
        InkRibbon IPOSPrinterRegistration.InkType
        {
            get { return this.inkType; }
            set
            {
                this.inkType = value;
                PrinterModel model = this.printerConnection.PrinterModel;
                InterfaceType interfaceType = this.printerConnection.InterfaceType;
                this.values["DeviceClass"] = OPOSValues.MapDeviceClass(model, this.characterRegion, this.inkType);
                bool blackAndRed = (this.inkType == InkRibbon.BlackAndRed);
                if (this.characterRegion == POSPrinterCharacterRegion.Normal)
                {
                    this.values["Model"] = OPOSValues.MapModel(model, interfaceType, TargetDevice.POSPrinter, blackAndRed);
                    this.values["Description"] = "MP " + OPOSValues.MapModel(model, interfaceType, TargetDevice.POSPrinter, blackAndRed) + " OPOS POSPrinter";
                }
                else if (this.characterRegion == POSPrinterCharacterRegion.Japan)
                {
                    this.values["Model"] = OPOSValues.MapModel(model, interfaceType, TargetDevice.POSPrinter, blackAndRed) + "-J";
                    this.values["Description"] = "MP " + OPOSValues.MapModel(model, interfaceType, TargetDevice.POSPrinter, blackAndRed) + "-J OPOS POSPrinter";
                }
            }
        }

        /// <summary>
        /// Stored as the text 1 or 0. Reading returns true only for exactly 1, so a missing value
        /// or any other text reads as false.
        /// </summary>
        bool IPOSPrinterRegistration.CapRecNvBitImage
        {
            get
            {
                if (((string)(this.values["CapRecNvBitImage"])) == "1")
                {
                    return true;
                }
                else
                {
                    return false;
                }
            }
            // LoadRegistration accepts 0 for each model it lists, but accepts 1 only where the
            // model's table includes it. Setting true on a TM_L90LN or TM_L90LF registration
            // therefore makes the next load throw.
            set
            {
                if (value)
                {
                    this.values["CapRecNvBitImage"] = "1";
                }
                else
                {
                    this.values["CapRecNvBitImage"] = "0";
                }
            }
        }

        uint IPOSPrinterRegistration.TimeOut
        {
            // Parses the stored text as a uint. A missing Timeout value or non-numeric text throws
            // from uint.Parse instead of returning a default.
            get { return uint.Parse(((string)(this.values["Timeout"]))); }
            set
            {
                // The setter accepts 200 to 30000 inclusive, the same range LoadRegistration
                // accepts for a stored Timeout.
                if (value >= 200 && value <= 30000)
                {
                    // Stored as decimal text, so 5000 becomes the string 5000; the registry sees
                    // it only after SaveRegistration.
                    this.values["Timeout"] = value.ToString();
                }
                else
                {
                    // An out-of-range value such as 199 or 30001 throws a plain Exception with no
                    // message and leaves the stored Timeout unchanged.
                    throw new Exception();
                }
            }
        }

        /// <summary>
        /// Both directions go through decimal text. The setter accepts any uint, but
        /// LoadRegistration accepts only the widths listed for the model. An unlisted width, such
        /// as 300 on a TM_L100, is saved and then makes the next load throw.
        /// </summary>
        uint IPOSPrinterRegistration.RecLineWidth
        {
            get { return uint.Parse(((string)(this.values["RecLineWidth"]))); }
            set { this.values["RecLineWidth"] = value.ToString(); }
        }

        void IPOSPrinterRegistration.SaveRegistration()
        {
            // this.SaveRegistration() binds to the private method below rather than calling
            // itself, because an explicitly implemented interface member cannot be called by its
            // simple name.
            this.SaveRegistration();
        }

        /// <summary>
        /// Restores region, ink and the per-model receipt defaults in memory only, and
        /// SaveRegistration must follow to persist them. It does not touch Emulation, Interface,
        /// the port and line settings, the service entries or CapRecPaperCut.
        /// </summary>
        void IPOSPrinterRegistration.ResetDefaults()
        {
            PrinterModel model = this.printerConnection.PrinterModel;
            InterfaceType interfaceType = this.printerConnection.InterfaceType;
            PrinterEmulation emulation = this.printerConnection.PrinterEmulation;
            // The region returns to Normal whatever was loaded, and DeviceClass below is computed
            // for Normal to match.
            this.characterRegion = POSPrinterCharacterRegion.Normal;
            // These four models default to black-and-red ink; all others default to black.
            if ((model == PrinterModel.EPSON_TM_L90_Liner_Thin_Paper) || (model == PrinterModel.EPSON_TM_P60ii)
                || (model == PrinterModel.EPSON_TM_m30) || (model == PrinterModel.EPSON_TM_P20))
            {
                this.inkType = InkRibbon.BlackAndRed;
            }
            else
            {
                this.inkType = InkRibbon.Black;
            }
            // The generic class, model and description are written first, and the switch below
            // then overrides them for the four black-and-red models.
            this.values["DeviceClass"] = OPOSValues.MapDeviceClass(model, POSPrinterCharacterRegion.Normal);
            this.values["Model"] = OPOSValues.MapModel(model, interfaceType, TargetDevice.POSPrinter);
            this.values["Description"] = "MP " + OPOSValues.MapModel(model, interfaceType, TargetDevice.POSPrinter) + " OPOS POSPrinter";
            this.values["CapRecNvBitImage"] = "0";
            this.values["Timeout"] = "10000";
            // A model missing from these cases keeps whatever RecDotsToPaperCut, RecDotsToTearBar
            // and RecLineWidth it already had. For each listed model, the three values equal those
            // CreateRegistration writes.
            switch (model)
            {
                case PrinterModel.TM_L90LF:
                case PrinterModel.TM_L90LN:
                    {
                        this.values["RecDotsToPaperCut"] = "72";
                        this.values["RecDotsToTearBar"] = "60";
                        this.values["RecLineWidth"] = "210";
                        break;
                    }
                case PrinterModel.EPSON_TM_L90_Liner_Thin_Paper:
                case PrinterModel.EPSON_TM_P60ii:
                case PrinterModel.EPSON_TM_m30:
                case PrinterModel.EPSON_TM_P20:
                    {
                        this.values["RecDotsToPaperCut"] = "72";
                        this.values["RecDotsToTearBar"] = "96";
                        this.values["RecLineWidth"] = "210";
                        // When LoadRegistration finds DeviceClass 5 under the Normal region it
                        // sets BlackAndRed, the ink chosen above for these models. Model and
                        // Description are rebuilt with blackAndRed true to match.
                        this.values["DeviceClass"] = "5";
                        this.values["Model"] = OPOSValues.MapModel(model, interfaceType, TargetDevice.POSPrinter, true);
                        this.values["Description"] = "MP " + OPOSValues.MapModel(model, interfaceType, TargetDevice.POSPrinter, true) + " OPOS POSPrinter";
                        break;
                    }
                case PrinterModel.TM_L100:
                case PrinterModel.TM_L100_N02:
                case PrinterModel.EU_210:
                    {
                        this.values["RecDotsToPaperCut"] = "120";
                        this.values["RecDotsToTearBar"] = "120";
                        this.values["RecLineWidth"] = "576";
                        break;
                    }
                case PrinterModel.TM_L60:
                    {
                        this.values["RecDotsToPaperCut"] = "136";
                        this.values["RecDotsToTearBar"] = "200";
                        this.values["RecLineWidth"] = "576";
                        break;
                    }
                case PrinterModel.TM_T88LF:
                case PrinterModel.TM_T88T:
                    {
                        this.values["RecDotsToPaperCut"] = "144";
                        this.values["RecDotsToTearBar"] = "200";
                        this.values["RecLineWidth"] = "832";
                        break;
                    }
                case PrinterModel.TM_U200:
                case PrinterModel.TM_U400:
                    {
                        this.values["RecDotsToPaperCut"] = "152";
                        this.values["RecDotsToTearBar"] = "152";
                        this.values["RecLineWidth"] = "832";
                        break;
                    }
                case PrinterModel.TM_T70:
                case PrinterModel.TM_T70ll:
                    {
                        this.values["RecDotsToPaperCut"] = "120";
                        this.values["RecDotsToTearBar"] = "120";
                        this.values["RecLineWidth"] = "576";
                        break;
                    }
                case PrinterModel.TM_L60II:
                    {
                        this.values["RecDotsToPaperCut"] = "136";
                        this.values["RecDotsToTearBar"] = "136";
                        this.values["RecLineWidth"] = "576";
                        break;
                    }
                case PrinterModel.TM_TP60:
                case PrinterModel.TM_TP65:
                    {
                        this.values["RecDotsToPaperCut"] = "120";
                        this.values["RecDotsToTearBar"] = "120";
                        this.values["RecLineWidth"] = "512";
                        break;
                    }
            }
        }

        /// <summary>
        /// Builds and writes a complete registration for deviceName from the connection. If the
        /// subkey already exists, it either wipes the old subkey together with each logical name
        /// pointing to it, or throws. It runs before characterRegion and inkType are ever assigned,
        /// so here they hold their enum default values.
        /// </summary>
        private void CreateRegistration(bool overwriteExisting)
        {
            if (this.registryPlumber.DoesKeyExist(Registry.LocalMachine, "SOFTWARE\\OLEforRetail\\ServiceOPOS\\POSPrinter\\" + this.deviceName))
            {
                if (overwriteExisting)
                {
                    // Deleting the subkey alone would leave logical names pointing at a device
                    // with no subkey, so the loop below removes those values as well before the
                    // key is created again.
                    this.registryPlumber.DeleteKey(Registry.LocalMachine, "SOFTWARE\\OLEforRetail\\ServiceOPOS\\POSPrinter\\" + this.deviceName);
                    Hashtable logicalNameValues = this.registryPlumber.ReadKeyValues(Registry.LocalMachine, "SOFTWARE\\OLEforRetail\\ServiceOPOS\\POSPrinter", RegistryValueKind.String);
                    foreach (object entry in logicalNameValues)
                    {
                        // Each entry is a DictionaryEntry whose Key is a logical name and whose
                        // Value is the device it points to; the match with deviceName is
                        // case-sensitive.
                        if (this.deviceName == ((string)(((System.Collections.DictionaryEntry)(entry)).Value)))
                        {
                            this.registryPlumber.DeleteKeyValue(Registry.LocalMachine, "SOFTWARE\\OLEforRetail\\ServiceOPOS\\POSPrinter", ((string)(((System.Collections.DictionaryEntry)(entry)).Key)));
                        }
                    }
                }
                else
                {
                    // Nothing is written on this path. The exception carries the device name and
                    // the names of the device subkeys currently under POSPrinter.
                    string[] registeredDevices = this.registryPlumber.GetSubKeyNames(Registry.LocalMachine, "SOFTWARE\\OLEforRetail\\ServiceOPOS\\POSPrinter");
                    throw new NameAlreadyRegisteredException(this.deviceName, registeredDevices);
                }
            }
            // The subkey is created before the values are computed. Its values arrive in the
            // single WriteKeyValues call at the end.
            this.registryPlumber.CreateKey(Registry.LocalMachine, "SOFTWARE\\OLEforRetail\\ServiceOPOS\\POSPrinter\\" + this.deviceName);
            PrinterModel model = this.printerConnection.PrinterModel;
            InterfaceType interfaceType = this.printerConnection.InterfaceType;
            PrinterEmulation emulation = this.printerConnection.PrinterEmulation;
            string portName = this.printerConnection.PortName;
            string portSettings = this.printerConnection.PortSettings;
            // A fresh table, so no entry from an earlier registration of this object carries over.
            this.values = new Hashtable();
            // The service identifier stored under the empty value name depends on the model.
            // LoadRegistration checks the same three strings per model, so both places must change
            // together.
            if (model == PrinterModel.TM_TP60)
            {
                this.values[""] = "T25.OPOSPOSPrinter.Service.2009.T25";
            }
            else if (model == PrinterModel.TM_TP65)
            {
                this.values[""] = "T25.OPOSPOSPrinter.Service.2009.BSC10BR";
            }
            else
            {
                this.values[""] = "T25.OPOSPOSPrinter.Service.2009";
            }
            this.values["Service"] = "POSPrinterSO.dll";
            this.values["Version"] = "1.13";
            // Uses the two-argument MapDeviceClass with the still-default characterRegion.
            // LoadRegistration later accepts the result only if it equals one of the four
            // three-argument results for the model.
            this.values["DeviceClass"] = OPOSValues.MapDeviceClass(model, this.characterRegion);
            // Emulation is 1 for DefaultMode and 2 for ESCPOS. Any other emulation writes no
            // Emulation value, and LoadRegistration checks it in no other case.
            if (emulation == PrinterEmulation.DefaultMode)
            {
                this.values["Emulation"] = "1";
            }
            else if (emulation == PrinterEmulation.ESCPOS)
            {
                this.values["Emulation"] = "2";
            }
            // Same Model and Description rule as the CharacterRegion setter, but called without
            // the blackAndRed argument.
            if (this.characterRegion == POSPrinterCharacterRegion.Normal)
            {
                this.values["Model"] = OPOSValues.MapModel(model, interfaceType, TargetDevice.POSPrinter);
                this.values["Description"] = "MP " + OPOSValues.MapModel(model, interfaceType, TargetDevice.POSPrinter) + " OPOS POSPrinter";
            }
            else if (this.characterRegion == POSPrinterCharacterRegion.Japan)
            {
                this.values["Model"] = OPOSValues.MapModel(model, interfaceType, TargetDevice.POSPrinter) + "-J";
                this.values["Description"] = "MP " + OPOSValues.MapModel(model, interfaceType, TargetDevice.POSPrinter) + "-J OPOS POSPrinter";
            }
            // The first matching branch sets Interface and the port values, so branch order
            // decides overlaps. Serial takes port and line settings from PortName and
            // PortSettings; every other interface writes the fixed 9600, 0, 1, 0, 1 for Baud,
            // Parity, Data, Stop and FlowControl. With an emulation other than DefaultMode or
            // ESCPOS, only the TM_TP60/TM_TP65 parallel branch and the two Ethernet branches can
            // match, and if none does, no interface values are written.
            if ((interfaceType == InterfaceType.Serial) && (emulation == PrinterEmulation.DefaultMode))
            {
                this.values["Interface"] = "1";
                this.values["Port"] = OPOSValues.MapSerialPort(portName);
                this.values["Baud"] = OPOSValues.MapSerialBaudRate(portSettings);
                this.values["Parity"] = OPOSValues.MapSerialParity(portSettings);
                this.values["Data"] = OPOSValues.MapSerialDataBits(portSettings);
                this.values["Stop"] = OPOSValues.MapSerialStopBits(portSettings);
                this.values["FlowControl"] = OPOSValues.MapSerialFlowControl(portSettings);
            }
            else if ((interfaceType == InterfaceType.Serial) && (emulation == PrinterEmulation.ESCPOS))
            {
                this.values["Interface"] = "4";
                this.values["Port"] = OPOSValues.MapSerialPort(portName);
                this.values["Baud"] = OPOSValues.MapSerialBaudRate(portSettings);
                this.values["Parity"] = OPOSValues.MapSerialParity(portSettings);
                this.values["Data"] = OPOSValues.MapSerialDataBits(portSettings);
                this.values["Stop"] = OPOSValues.MapSerialStopBits(portSettings);
                this.values["FlowControl"] = OPOSValues.MapSerialFlowControl(portSettings);
            }
            else if ((interfaceType == InterfaceType.Parallel) && (emulation == PrinterEmulation.DefaultMode))
            {
                this.values["Interface"] = "16";
                this.values["Port"] = OPOSValues.MapParallelPort(portName);
                this.values["Baud"] = "9600";
                this.values["Parity"] = "0";
                this.values["Data"] = "1";
                this.values["Stop"] = "0";
                this.values["FlowControl"] = "1";
            }
            else if ((interfaceType == InterfaceType.Parallel) && ((model == PrinterModel.TM_TP60) || (model == PrinterModel.TM_TP65)))
            {
                this.values["Interface"] = "8192";
                this.values["Port"] = OPOSValues.MapParallelPort(portName);
                this.values["Baud"] = "9600";
                this.values["Parity"] = "0";
                this.values["Data"] = "1";
                this.values["Stop"] = "0";
                this.values["FlowControl"] = "1";
            }
            else if ((interfaceType == InterfaceType.Parallel) && (emulation == PrinterEmulation.ESCPOS))
            {
                this.values["Interface"] = "32";
                this.values["Port"] = OPOSValues.MapParallelPort(portName);
                this.values["Baud"] = "9600";
                this.values["Parity"] = "0";
                this.values["Data"] = "1";
                this.values["Stop"] = "0";
                this.values["FlowControl"] = "1";
            }
            else if ((interfaceType == InterfaceType.USB) && portName.StartsWith("USBPRN:") && (emulation == PrinterEmulation.DefaultMode))
            {
                this.values["Interface"] = "64";
                this.values["Port"] = OPOSValues.MapUSBPrnPort(portName);
                this.values["Baud"] = "9600";
                this.values["Parity"] = "0";
                this.values["Data"] = "1";
                this.values["Stop"] = "0";
                this.values["FlowControl"] = "1";
            }
            else if ((interfaceType == InterfaceType.USB) && portName.StartsWith("USBPRN:") && (emulation == PrinterEmulation.ESCPOS))
            {
                this.values["Interface"] = "16384";
                this.values["Port"] = OPOSValues.MapUSBPrnPort(portName);
                this.values["Baud"] = "9600";
                this.values["Parity"] = "0";
                this.values["Data"] = "1";
                this.values["Stop"] = "0";
                this.values["FlowControl"] = "1";
            }
            else if ((interfaceType == InterfaceType.USB) && (emulation == PrinterEmulation.DefaultMode))
            {
                this.values["Interface"] = "256";
                this.values["Port"] = OPOSValues.MapUSBVenPort(portName);
                this.values["Baud"] = "9600";
                this.values["Parity"] = "0";
                this.values["Data"] = "1";
                this.values["Stop"] = "0";
                this.values["FlowControl"] = "1";
            }
            else if ((interfaceType == InterfaceType.USB) && (emulation == PrinterEmulation.ESCPOS))
            {
                this.values["Interface"] = "512";
                this.values["Port"] = OPOSValues.MapUSBVenPort(portName);
                this.values["Baud"] = "9600";
                this.values["Parity"] = "0";
                this.values["Data"] = "1";
                this.values["Stop"] = "0";
                this.values["FlowControl"] = "1";
            }
            else if ((interfaceType == InterfaceType.Ethernet) && ((model == PrinterModel.TM_TP60) || (model == PrinterModel.TM_TP65)))
            {
                this.values["Interface"] = "4096";
                this.values["Port"] = OPOSValues.MapIPAddress(portName);
                this.values["Baud"] = "9600";
                this.values["Parity"] = "0";
                this.values["Data"] = "1";
                this.values["Stop"] = "0";
                this.values["FlowControl"] = "1";
            }
            else if (interfaceType == InterfaceType.Ethernet)
            {
                this.values["Interface"] = "1024";
                this.values["Port"] = OPOSValues.MapIPAddress(portName);
                this.values["Baud"] = "9600";
                this.values["Parity"] = "0";
                this.values["Data"] = "1";
                this.values["Stop"] = "0";
                this.values["FlowControl"] = "1";
            }
            else if ((interfaceType == InterfaceType.Bluetooth) && (emulation == PrinterEmulation.DefaultMode))
            {
                this.values["Interface"] = "65536";
                this.values["Port"] = OPOSValues.MapBluetoothPort(portName);
                this.values["Baud"] = "9600";
                this.values["Parity"] = "0";
                this.values["Data"] = "1";
                this.values["Stop"] = "0";
                this.values["FlowControl"] = "1";
            }
            else if ((interfaceType == InterfaceType.Bluetooth) && (emulation == PrinterEmulation.ESCPOS))
            {
                this.values["Interface"] = "131072";
                this.values["Port"] = OPOSValues.MapBluetoothPort(portName);
                this.values["Baud"] = "9600";
                this.values["Parity"] = "0";
                this.values["Data"] = "1";
                this.values["Stop"] = "0";
                this.values["FlowControl"] = "1";
            }
            // 10000 lies inside the 200 to 30000 range that LoadRegistration and the TimeOut
            // setter accept.
            this.values["Timeout"] = "10000";
            // Each value is one LoadRegistration accepts for the model. RecLineWidth is the first
            // entry of its list, except TM_TP60/TM_TP65 (512, the second). A model not listed
            // gets none of these five values, and its registration will then fail to load.
            switch (model)
            {
                case PrinterModel.TM_L90LN:
                    {
                        this.values["CapRecNvBitImage"] = "0";
                        this.values["CapRecPaperCut"] = "0";
                        this.values["RecDotsToPaperCut"] = "72";
                        this.values["RecDotsToTearBar"] = "60";
                        this.values["RecLineWidth"] = "210";
                        break;
                    }
                case PrinterModel.TM_L90LF:
                    {
                        this.values["CapRecNvBitImage"] = "0";
                        this.values["CapRecPaperCut"] = "1";
                        this.values["RecDotsToPaperCut"] = "72";
                        this.values["RecDotsToTearBar"] = "60";
                        this.values["RecLineWidth"] = "210";
                        break;
                    }
                case PrinterModel.EPSON_TM_P20:
                case PrinterModel.EPSON_TM_m30:
                    {
                        this.values["CapRecNvBitImage"] = "0";
                        this.values["CapRecPaperCut"] = "0";
                        this.values["RecDotsToPaperCut"] = "72";
                        this.values["RecDotsToTearBar"] = "96";
                        this.values["RecLineWidth"] = "210";
                        break;
                    }
                case PrinterModel.EPSON_TM_L90_Liner_Thin_Paper:
                case PrinterModel.EPSON_TM_P60ii:
                    {
                        this.values["CapRecNvBitImage"] = "0";
                        this.values["CapRecPaperCut"] = "1";
                        this.values["RecDotsToPaperCut"] = "72";
                        this.values["RecDotsToTearBar"] = "96";
                        this.values["RecLineWidth"] = "210";
                        break;
                    }
                case PrinterModel.TM_L100_N02:
                    {
                        this.values["CapRecNvBitImage"] = "0";
                        this.values["CapRecPaperCut"] = "0";
                        this.values["RecDotsToPaperCut"] = "120";
                        this.values["RecDotsToTearBar"] = "120";
                        this.values["RecLineWidth"] = "576";
                        break;
                    }
                case PrinterModel.EU_210:
                case PrinterModel.TM_L100:
                    {
                        this.values["CapRecNvBitImage"] = "0";
                        this.values["CapRecPaperCut"] = "1";
                        this.values["RecDotsToPaperCut"] = "120";
                        this.values["RecDotsToTearBar"] = "120";
                        this.values["RecLineWidth"] = "576";
                        break;
                    }
                case PrinterModel.TM_L60:
                    {
                        this.values["CapRecNvBitImage"] = "0";
                        this.values["CapRecPaperCut"] = "1";
                        this.values["RecDotsToPaperCut"] = "136";
                        this.values["RecDotsToTearBar"] = "200";
                        this.values["RecLineWidth"] = "576";
                        break;
                    }
                case PrinterModel.TM_T88T:
                    {
                        this.values["CapRecNvBitImage"] = "0";
                        this.values["CapRecPaperCut"] = "1";
                        this.values["RecDotsToPaperCut"] = "144";
                        this.values["RecDotsToTearBar"] = "200";
                        this.values["RecLineWidth"] = "832";
                        break;
                    }
                case PrinterModel.TM_T88LF:
                    {
                        this.values["CapRecNvBitImage"] = "0";
                        this.values["CapRecPaperCut"] = "1";
                        this.values["RecDotsToPaperCut"] = "144";
                        this.values["RecDotsToTearBar"] = "200";
                        this.values["RecLineWidth"] = "832";
                        break;
                    }
                case PrinterModel.TM_U200:
                case PrinterModel.TM_U400:
                    {
                        this.values["CapRecNvBitImage"] = "0";
                        this.values["CapRecPaperCut"] = "1";
                        this.values["RecDotsToPaperCut"] = "152";
                        this.values["RecDotsToTearBar"] = "152";
                        this.values["RecLineWidth"] = "832";
                        break;
                    }
                case PrinterModel.TM_T70:
                case PrinterModel.TM_T70ll:
                    {
                        this.values["CapRecNvBitImage"] = "0";
                        this.values["CapRecPaperCut"] = "1";
                        this.values["RecDotsToPaperCut"] = "120";
                        this.values["RecDotsToTearBar"] = "120";
                        this.values["RecLineWidth"] = "576";
                        break;
                    }
                case PrinterModel.TM_L60II:
                    {
                        this.values["CapRecNvBitImage"] = "0";
                        this.values["CapRecPaperCut"] = "1";
                        this.values["RecDotsToPaperCut"] = "136";
                        this.values["RecDotsToTearBar"] = "136";
                        this.values["RecLineWidth"] = "576";
                        break;
                    }
                case PrinterModel.TM_TP60:
                case PrinterModel.TM_TP65:
                    {
                        this.values["CapRecNvBitImage"] = "0";
                        this.values["CapRecPaperCut"] = "1";
                        this.values["RecDotsToPaperCut"] = "120";
                        this.values["RecDotsToTearBar"] = "120";
                        this.values["RecLineWidth"] = "512";
                        break;
                    }
            }
            // Every entry is written as string data in one call, to the same key path that
            // LoadRegistration reads and SaveRegistration writes.
            this.registryPlumber.WriteKeyValues(Registry.LocalMachine, "SOFTWARE\\OLEforRetail\\ServiceOPOS\\POSPrinter\\" + this.deviceName, this.values, RegistryValueKind.String);
        }

        /// <summary>
        /// Reads the device subkey into values and validates it against the connection in order:
        /// service identifier, Service and Version, DeviceClass (which also sets characterRegion
        /// and inkType), Emulation, interface and port values, Timeout, then the model's capability
        /// and receipt values. Each failed comparison throws a plain Exception with no message, so
        /// callers cannot tell which value disagreed. The one normal return is reached only when
        /// RecLineWidth is found in the model's list.
        /// </summary>
        private void LoadRegistration()
        {
            // values is assigned before any check, but a throw anywhere below propagates out of
            // the constructor.
            this.values = this.registryPlumber.ReadKeyValues(Registry.LocalMachine, "SOFTWARE\\OLEforRetail\\ServiceOPOS\\POSPrinter\\" + this.deviceName, RegistryValueKind.String);
            PrinterModel model = this.printerConnection.PrinterModel;
            InterfaceType interfaceType = this.printerConnection.InterfaceType;
            PrinterEmulation emulation = this.printerConnection.PrinterEmulation;
            string portName = this.printerConnection.PortName;
            string portSettings = this.printerConnection.PortSettings;
            // A missing empty-name entry reads as null from the Hashtable, which differs from each
            // literal, so this check throws.
            if (model == PrinterModel.TM_TP60)
            {
                if (((string)(this.values[""])) != "T25.OPOSPOSPrinter.Service.2009.T25")
                {
                    throw new Exception();
                }
            }
            else if (model == PrinterModel.TM_TP65)
            {
                if (((string)(this.values[""])) != "T25.OPOSPOSPrinter.Service.2009.BSC10BR")
                {
                    throw new Exception();
                }
            }
            else
            {
                if (((string)(this.values[""])) != "T25.OPOSPOSPrinter.Service.2009")
                {
                    throw new Exception();
                }
            }
            // Service and Version must equal what CreateRegistration writes. If either differs,
            // control skips everything below and reaches the final throw.
            if ((((string)(this.values["Service"])) == "POSPrinterSO.dll") && (((string)(this.values["Version"])) == "1.13"))
            {
                // DeviceClass must equal one of the four MapDeviceClass results for this model.
                // Normal is tried first, so if a Normal and a Japan mapping produced the same
                // string, the registration would load as Normal.
                if ((((string)(this.values["DeviceClass"])) == OPOSValues.MapDeviceClass(model, POSPrinterCharacterRegion.Normal, InkRibbon.Black))
                    || (((string)(this.values["DeviceClass"])) == OPOSValues.MapDeviceClass(model, POSPrinterCharacterRegion.Normal, InkRibbon.BlackAndRed)))
                {
                    this.characterRegion = POSPrinterCharacterRegion.Normal;
                    // Example: a stored 5 that matched one of the Normal mappings gives Normal
                    // with BlackAndRed, and any other Normal match gives Black.
                    this.inkType = (((string)(this.values["DeviceClass"])) == "5" ? InkRibbon.BlackAndRed : InkRibbon.Black);
                }
                else if ((((string)(this.values["DeviceClass"])) == OPOSValues.MapDeviceClass(model, POSPrinterCharacterRegion.Japan, InkRibbon.Black))
                    || (((string)(this.values["DeviceClass"])) == OPOSValues.MapDeviceClass(model, POSPrinterCharacterRegion.Japan, InkRibbon.BlackAndRed)))
                {
                    this.characterRegion = POSPrinterCharacterRegion.Japan;
                    // Under Japan the red-ink class tested is 6 rather than 5; any other Japan
                    // match gives Black.
                    this.inkType = (((string)(this.values["DeviceClass"])) == "6" ? InkRibbon.BlackAndRed : InkRibbon.Black);
                }
                else
                {
                    throw new Exception();
                }
                // Only DefaultMode and ESCPOS are checked, against 1 and 2. Any other emulation
                // accepts whatever Emulation holds, including no value.
                if (emulation == PrinterEmulation.DefaultMode)
                {
                    if (((string)(this.values["Emulation"])) != "1")
                    {
                        throw new Exception();
                    }
                }
                else if ((emulation == PrinterEmulation.ESCPOS) && (((string)(this.values["Emulation"])) != "2"))
                {
                    throw new Exception();
                }
                // These start null and stay null if no branch below matches. In that case the
                // comparison after the chain passes only when all seven entries are also absent,
                // because a missing Hashtable entry reads as null.
                string interfaceValue = null;
                string port = null;
                string baud = null;
                string parity = null;
                string dataBits = null;
                string stopBits = null;
                string flowControl = null;
                // This chain repeats CreateRegistration's branch for branch and in the same order,
                // so the expected values equal what creation would write for the same connection.
                // A change to one chain must be made to the other.
                if ((interfaceType == InterfaceType.Serial) && (emulation == PrinterEmulation.DefaultMode))
                {
                    interfaceValue = "1";
                    port = OPOSValues.MapSerialPort(portName);
                    baud = OPOSValues.MapSerialBaudRate(portSettings);
                    parity = OPOSValues.MapSerialParity(portSettings);
                    dataBits = OPOSValues.MapSerialDataBits(portSettings);
                    stopBits = OPOSValues.MapSerialStopBits(portSettings);
                    flowControl = OPOSValues.MapSerialFlowControl(portSettings);
                }
                else if ((interfaceType == InterfaceType.Serial) && (emulation == PrinterEmulation.ESCPOS))
                {
                    interfaceValue = "4";
                    port = OPOSValues.MapSerialPort(portName);
                    baud = OPOSValues.MapSerialBaudRate(portSettings);
                    parity = OPOSValues.MapSerialParity(portSettings);
                    dataBits = OPOSValues.MapSerialDataBits(portSettings);
                    stopBits = OPOSValues.MapSerialStopBits(portSettings);
                    flowControl = OPOSValues.MapSerialFlowControl(portSettings);
                }
                else if ((interfaceType == InterfaceType.Parallel) && (emulation == PrinterEmulation.DefaultMode))
                {
                    interfaceValue = "16";
                    port = OPOSValues.MapParallelPort(portName);
                    baud = "9600";
                    parity = "0";
                    dataBits = "1";
                    stopBits = "0";
                    flowControl = "1";
                }
                else if ((interfaceType == InterfaceType.Parallel) && ((model == PrinterModel.TM_TP60) || (model == PrinterModel.TM_TP65)))
                {
                    interfaceValue = "8192";
                    port = OPOSValues.MapParallelPort(portName);
                    baud = "9600";
                    parity = "0";
                    dataBits = "1";
                    stopBits = "0";
                    flowControl = "1";
                }
                else if ((interfaceType == InterfaceType.Parallel) && (emulation == PrinterEmulation.ESCPOS))
                {
                    interfaceValue = "32";
                    port = OPOSValues.MapParallelPort(portName);
                    baud = "9600";
                    parity = "0";
                    dataBits = "1";
                    stopBits = "0";
                    flowControl = "1";
                }
                else if ((interfaceType == InterfaceType.USB) && portName.StartsWith("USBPRN:") && (emulation == PrinterEmulation.DefaultMode))
                {
                    interfaceValue = "64";
                    port = OPOSValues.MapUSBPrnPort(portName);
                    baud = "9600";
                    parity = "0";
                    dataBits = "1";
                    stopBits = "0";
                    flowControl = "1";
                }
                else if ((interfaceType == InterfaceType.USB) && portName.StartsWith("USBPRN:") && (emulation == PrinterEmulation.ESCPOS))
                {
                    interfaceValue = "16384";
                    port = OPOSValues.MapUSBPrnPort(portName);
                    baud = "9600";
                    parity = "0";
                    dataBits = "1";
                    stopBits = "0";
                    flowControl = "1";
                }
                else if ((interfaceType == InterfaceType.USB) && (emulation == PrinterEmulation.DefaultMode))
                {
                    interfaceValue = "256";
                    port = OPOSValues.MapUSBVenPort(portName);
                    baud = "9600";
                    parity = "0";
                    dataBits = "1";
                    stopBits = "0";
                    flowControl = "1";
                }
                else if ((interfaceType == InterfaceType.USB) && (emulation == PrinterEmulation.ESCPOS))
                {
                    interfaceValue = "512";
                    port = OPOSValues.MapUSBVenPort(portName);
                    baud = "9600";
                    parity = "0";
                    dataBits = "1";
                    stopBits = "0";
                    flowControl = "1";
                }
                else if ((interfaceType == InterfaceType.Ethernet) && ((model == PrinterModel.TM_TP60) || (model == PrinterModel.TM_TP65)))
                {
                    interfaceValue = "4096";
                    port = OPOSValues.MapIPAddress(portName);
                    baud = "9600";
                    parity = "0";
                    dataBits = "1";
                    stopBits = "0";
                    flowControl = "1";
                }
                else if (interfaceType == InterfaceType.Ethernet)
                {
                    interfaceValue = "1024";
                    port = OPOSValues.MapIPAddress(portName);
                    baud = "9600";
                    parity = "0";
                    dataBits = "1";
                    stopBits = "0";
                    flowControl = "1";
                }
                else if ((interfaceType == InterfaceType.Bluetooth) && (emulation == PrinterEmulation.DefaultMode))
                {
                    interfaceValue = "65536";
                    port = OPOSValues.MapBluetoothPort(portName);
                    baud = "9600";
                    parity = "0";
                    dataBits = "1";
                    stopBits = "0";
                    flowControl = "1";
                }
                else if ((interfaceType == InterfaceType.Bluetooth) && (emulation == PrinterEmulation.ESCPOS))
                {
                    interfaceValue = "131072";
                    port = OPOSValues.MapBluetoothPort(portName);
                    baud = "9600";
                    parity = "0";
                    dataBits = "1";
                    stopBits = "0";
                    flowControl = "1";
                }
                // Interface, port and line settings must match exactly, and Timeout must parse to
                // a value from 200 through 30000. The && chain short-circuits, so Timeout is
                // parsed only after the earlier values match, and a non-numeric Timeout then
                // throws FormatException from int.Parse rather than the plain Exception.
                if ((((string)(this.values["Interface"])) == interfaceValue) && (((string)(this.values["Port"])) == port)
                    && (((string)(this.values["Baud"])) == baud) && (((string)(this.values["Parity"])) == parity) && (((string)(this.values["Data"])) == dataBits) && (((string)(this.values["Stop"])) == stopBits)
                    && (((string)(this.values["FlowControl"])) == flowControl) && (int.Parse(((string)(this.values["Timeout"]))) >= 200) && (int.Parse(((string)(this.values["Timeout"]))) <= 30000))
                {
                    // Holds up to two accepted CapRecNvBitImage texts per model; TM_L90LN and
                    // TM_L90LF fill only the first slot, with 0.
                    string[] nvBitImageValues = new string[2];
                    nvBitImageValues[0] = null;
                    nvBitImageValues[1] = null;
                    string paperCut = null;
                    string dotsToPaperCut = null;
                    string dotsToTearBar = null;
                    // 41 slots, the length of the longest list, used by TM_T70 and TM_T70ll;
                    // shorter lists leave the remaining slots null, as new string[41] already did
                    // before these assignments.
                    string[] lineWidths = new string[41];
                    lineWidths[0] = null;
                    lineWidths[1] = null;
                    lineWidths[2] = null;
                    lineWidths[3] = null;
                    lineWidths[4] = null;
                    lineWidths[5] = null;
                    lineWidths[6] = null;
                    lineWidths[7] = null;
                    lineWidths[8] = null;
                    lineWidths[9] = null;
                    lineWidths[10] = null;
                    lineWidths[11] = null;
                    lineWidths[12] = null;
                    lineWidths[13] = null;
                    lineWidths[14] = null;
                    lineWidths[15] = null;
                    lineWidths[16] = null;
                    lineWidths[17] = null;
                    lineWidths[18] = null;
                    lineWidths[19] = null;
                    lineWidths[20] = null;
                    lineWidths[21] = null;
                    lineWidths[22] = null;
                    lineWidths[23] = null;
                    lineWidths[24] = null;
                    lineWidths[25] = null;
                    lineWidths[26] = null;
                    lineWidths[27] = null;
                    lineWidths[28] = null;
                    lineWidths[29] = null;
                    lineWidths[30] = null;
                    lineWidths[31] = null;
                    lineWidths[32] = null;
                    lineWidths[33] = null;
                    lineWidths[34] = null;
                    lineWidths[35] = null;
                    lineWidths[36] = null;
                    lineWidths[37] = null;
                    lineWidths[38] = null;
                    lineWidths[39] = null;
                    lineWidths[40] = null;
                    // Per-model expectations: paperCut, dotsToPaperCut and dotsToTearBar must
                    // match exactly, while RecLineWidth may be any listed width. A model not
                    // listed here leaves every expectation null.
                    switch (model)
                    {
                        case PrinterModel.TM_L90LN:
                            {
                                nvBitImageValues[0] = "0";
                                paperCut = "0";
                                dotsToPaperCut = "72";
                                dotsToTearBar = "60";
                                lineWidths[0] = "210";
                                lineWidths[1] = "160";
                                lineWidths[2] = "200";
                                lineWidths[3] = "150";
                                break;
                            }
                        case PrinterModel.TM_L90LF:
                            {
                                nvBitImageValues[0] = "0";
                                paperCut = "1";
                                dotsToPaperCut = "72";
                                dotsToTearBar = "60";
                                lineWidths[0] = "210";
                                lineWidths[1] = "160";
                                lineWidths[2] = "200";
                                lineWidths[3] = "150";
                                break;
                            }
                        case PrinterModel.EPSON_TM_P20:
                        case PrinterModel.EPSON_TM_m30:
                            {
                                nvBitImageValues[0] = "0";
                                nvBitImageValues[1] = "1";
                                paperCut = "0";
                                dotsToPaperCut = "72";
                                dotsToTearBar = "96";
                                lineWidths[0] = "210";
                                lineWidths[1] = "200";
                                lineWidths[2] = "190";
                                lineWidths[3] = "180";
                                lineWidths[4] = "160";
                                lineWidths[5] = "150";
                                break;
                            }
                        case PrinterModel.EPSON_TM_L90_Liner_Thin_Paper:
                        case PrinterModel.EPSON_TM_P60ii:
                            {
                                nvBitImageValues[0] = "0";
                                nvBitImageValues[1] = "1";
                                paperCut = "1";
                                dotsToPaperCut = "72";
                                dotsToTearBar = "96";
                                lineWidths[0] = "210";
                                lineWidths[1] = "200";
                                lineWidths[2] = "190";
                                lineWidths[3] = "180";
                                lineWidths[4] = "160";
                                lineWidths[5] = "150";
                                break;
                            }
                        case PrinterModel.TM_L100_N02:
                            {
                                nvBitImageValues[0] = "0";
                                nvBitImageValues[1] = "1";
                                paperCut = "0";
                                dotsToPaperCut = "120";
                                dotsToTearBar = "120";
                                lineWidths[0] = "576";
                                lineWidths[1] = "406";
                                break;
                            }
                        case PrinterModel.TM_L100:
                        case PrinterModel.EU_210:
                            {
                                nvBitImageValues[0] = "0";
                                nvBitImageValues[1] = "1";
                                paperCut = "1";
                                dotsToPaperCut = "120";
                                dotsToTearBar = "120";
                                lineWidths[0] = "576";
                                lineWidths[1] = "406";
                                break;
                            }
                        case PrinterModel.TM_L60:
                            {
                                nvBitImageValues[0] = "0";
                                nvBitImageValues[1] = "1";
                                paperCut = "1";
                                dotsToPaperCut = "136";
                                dotsToTearBar = "200";
                                lineWidths[0] = "576";
                                lineWidths[1] = "420";
                                lineWidths[2] = "640";
                                lineWidths[3] = "406";
                                lineWidths[4] = "416";
                                break;
                            }
                        case PrinterModel.TM_T88T:
                            {
                                nvBitImageValues[0] = "1";
                                nvBitImageValues[1] = "0";
                                paperCut = "1";
                                dotsToPaperCut = "144";
                                dotsToTearBar = "200";
                                lineWidths[0] = "832";
                                break;
                            }
                        case PrinterModel.TM_T88LF:
                            {
                                nvBitImageValues[0] = "1";
                                nvBitImageValues[1] = "0";
                                paperCut = "1";
                                dotsToPaperCut = "144";
                                dotsToTearBar = "200";
                                lineWidths[0] = "832";
                                lineWidths[1] = "576";
                                break;
                            }
                        case PrinterModel.TM_U200:
                        case PrinterModel.TM_U400:
                            {
                                nvBitImageValues[0] = "1";
                                nvBitImageValues[1] = "0";
                                paperCut = "1";
                                dotsToPaperCut = "152";
                                dotsToTearBar = "152";
                                lineWidths[0] = "832";
                                lineWidths[1] = "640";
                                lineWidths[2] = "576";
                                break;
                            }
                        case PrinterModel.TM_T70:
                        case PrinterModel.TM_T70ll:
                            {
                                nvBitImageValues[0] = "1";
                                nvBitImageValues[1] = "0";
                                paperCut = "1";
                                dotsToPaperCut = "120";
                                dotsToTearBar = "120";
                                // 576 comes first, then 320 to 568 in steps of 8 at indices 1 to
                                // 32 (index k holds 320 + 8(k-1), so index 32 holds 568), then 584
                                // to 640 at indices 33 to 40; 576 appears only once.
                                lineWidths[0] = "576";
                                lineWidths[1] = "320";
                                lineWidths[2] = "328";
                                lineWidths[3] = "336";
                                lineWidths[4] = "344";
                                lineWidths[5] = "352";
                                lineWidths[6] = "360";
                                lineWidths[7] = "368";
                                lineWidths[8] = "376";
                                lineWidths[9] = "384";
                                lineWidths[10] = "392";
                                lineWidths[11] = "400";
                                lineWidths[12] = "408";
                                lineWidths[13] = "416";
                                lineWidths[14] = "424";
                                lineWidths[15] = "432";
                                lineWidths[16] = "440";
                                lineWidths[17] = "448";
                                lineWidths[18] = "456";
                                lineWidths[19] = "464";
                                lineWidths[20] = "472";
                                lineWidths[21] = "480";
                                lineWidths[22] = "488";
                                lineWidths[23] = "496";
                                lineWidths[24] = "504";
                                lineWidths[25] = "512";
                                lineWidths[26] = "520";
                                lineWidths[27] = "528";
                                lineWidths[28] = "536";
                                lineWidths[29] = "544";
                                lineWidths[30] = "552";
                                lineWidths[31] = "560";
                                lineWidths[32] = "568";
                                lineWidths[33] = "584";
                                lineWidths[34] = "592";
                                lineWidths[35] = "600";
                                lineWidths[36] = "608";
                                lineWidths[37] = "616";
                                lineWidths[38] = "624";
                                lineWidths[39] = "632";
                                lineWidths[40] = "640";
                                break;
                            }
                        case PrinterModel.TM_L60II:
                            {
                                nvBitImageValues[0] = "1";
                                nvBitImageValues[1] = "0";
                                paperCut = "1";
                                dotsToPaperCut = "136";
                                dotsToTearBar = "136";
                                lineWidths[0] = "576";
                                lineWidths[1] = "420";
                                lineWidths[2] = "406";
                                lineWidths[3] = "416";
                                break;
                            }
                        case PrinterModel.TM_TP60:
                        case PrinterModel.TM_TP65:
                            {
                                nvBitImageValues[0] = "1";
                                nvBitImageValues[1] = "0";
                                paperCut = "1";
                                dotsToPaperCut = "120";
                                dotsToTearBar = "120";
                                lineWidths[0] = "576";
                                lineWidths[1] = "512";
                                lineWidths[2] = "406";
                                lineWidths[3] = "360";
                                break;
                            }
                    }
                    // CapRecNvBitImage may match either accepted text, while CapRecPaperCut,
                    // RecDotsToPaperCut and RecDotsToTearBar must each equal the single expected
                    // value. No member of this class except CreateRegistration sets
                    // CapRecPaperCut.
                    if (((((string)(this.values["CapRecNvBitImage"])) == nvBitImageValues[0]) || (((string)(this.values["CapRecNvBitImage"])) == nvBitImageValues[1]))
                        && (((string)(this.values["CapRecPaperCut"])) == paperCut) && (((string)(this.values["RecDotsToPaperCut"])) == dotsToPaperCut) && (((string)(this.values["RecDotsToTearBar"])) == dotsToTearBar))
                    {
                        // Linear search of all 41 slots for the stored width. Example: for TM_L60
                        // with a stored 640, the search fails at 576 and 420, matches at index 2
                        // and stops.
                        bool found = false;
                        {
                            int index = 0;
                            while (index < 41)
                            {
                                if (((string)(this.values["RecLineWidth"])) == lineWidths[index])
                                {
                                    found = true;
                                    break;
                                }
                                index += 1;
                            }
                        }
                        if (found)
                        {
                            // The only successful exit. characterRegion and inkType were already
                            // set from DeviceClass, and values keeps the table as read.
                            return;
                        }
                    }
                }
            }
            // Reached by each path that fails a check above without throwing earlier, for example
            // an unrecognized Service or Version, a mismatched port value or an unlisted
            // RecLineWidth.
            throw new Exception();
        }

        private void SaveRegistration()
        {
            // Writes every entry of the in-memory table, changed or not, to the device subkey as
            // string data. No validation runs here, so LoadRegistration's checks next apply when
            // an object is constructed with addRequest false.
            this.registryPlumber.WriteKeyValues(Registry.LocalMachine, "SOFTWARE\\OLEforRetail\\ServiceOPOS\\POSPrinter\\" + this.deviceName, this.values, RegistryValueKind.String);
        }
    }
}
