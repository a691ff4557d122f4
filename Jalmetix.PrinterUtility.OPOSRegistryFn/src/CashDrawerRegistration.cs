/*
 * Creates, loads, edits and saves one OPOS cash-drawer device registration under the LocalMachine
 * registry key SOFTWARE\OLEforRetail\ServiceOPOS\CashDrawer. Each device has its own subkey of
 * string settings, and logical names are string values on the parent CashDrawer key whose data is
 * the device name. The constructor either builds a fresh settings table from the printer
 * connection and writes it at once, or reads the existing subkey and checks it against the same
 * connection, throwing if anything disagrees. Property setters and ResetDefaults change only the
 * in-memory table; nothing reaches the registry until SaveRegistration is called.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using Microsoft.Win32;
using Jalmetix.PrinterUtility.PrinterUtilityFn;
using Jalmetix.Helpers.Registry;

namespace Jalmetix.PrinterUtility.OPOSRegistryFn
{
	internal class CashDrawerRegistration : ICashDrawerRegistration
	{
		/// <summary>
		/// Name of the device subkey under CashDrawer; it is also the value data that marks a
		/// logical name as belonging to this device.
		/// </summary>
		string deviceName;
		/// <summary>
		/// Source of the model, interface, emulation, port name and port settings that decide which
		/// registry values are expected or written.
		/// </summary>
		IPrinterConnection printerConnection;
		IRegistryPlumber registryPlumber;
		/// <summary>
		/// In-memory copy of the device subkey's string values, keyed by value name; the properties
		/// read and write it and SaveRegistration writes all of it back.
		/// </summary>
		Hashtable values;

		/// <summary>
		/// The plumber is created before CreateRegistration or LoadRegistration runs because both
		/// use it. When addRequest is false, a missing or mismatched subkey makes the constructor
		/// throw, so no object is returned.
		/// </summary>
		public CashDrawerRegistration(string _deviceName, IPrinterConnection _printerConnection, bool addRequest, bool overwriteExisting)
		{
			deviceName = _deviceName;
			printerConnection = _printerConnection;
			registryPlumber = Helpers.Registry.Factory.I.New_RegistryPlumber();

			if (addRequest)
			{
				CreateRegistration(overwriteExisting);
			}
			else
			{
				LoadRegistration();
			}
		}

		#region ICashDrawerRegistration メンバ

		/// <summary>
		/// Scans the string values on the CashDrawer key itself, not its subkeys, and keeps each
		/// value name whose data equals this device name; returns an empty array when none match.
		/// Order follows Hashtable enumeration and is not defined.
		/// </summary>
		string[] ICashDrawerRegistration.GetLogicalNames()
		{
			Hashtable ht = registryPlumber.ReadKeyValues(Registry.LocalMachine, @"SOFTWARE\OLEforRetail\ServiceOPOS\CashDrawer", RegistryValueKind.String);

			List<string> al = new List<string>();

			foreach (object key in ht.Keys)
			{
				// The local variable shadows the field, so the comparison below uses
				// this.deviceName explicitly.
				string deviceName = (string)ht[key];

				if (deviceName == this.deviceName)
				{
					al.Add((string)key);
				}
			}

			return al.ToArray();
		}

		void ICashDrawerRegistration.AddLogicalName(string logicalName)
		{
			// An IOException from the read is taken to mean the logical name is not yet present;
			// any other exception propagates. A name already in use, even by another device,
			// raises ArgumentException and nothing is written.
			bool nameExists = false;

			try
			{
				registryPlumber.ReadKeyValue(Registry.LocalMachine, @"SOFTWARE\OLEforRetail\ServiceOPOS\CashDrawer", logicalName, RegistryValueKind.String);

				nameExists = true;
			}
			catch (System.IO.IOException)
			{
			}

			if (nameExists)
			{
				throw new ArgumentException();
			}

			// The new logical name is stored as a value on the CashDrawer key whose data is this
			// device name, which is what GetLogicalNames later matches on.
			registryPlumber.WriteKeyValue(Registry.LocalMachine, @"SOFTWARE\OLEforRetail\ServiceOPOS\CashDrawer", logicalName, deviceName, RegistryValueKind.String);
		}

		void ICashDrawerRegistration.DeleteLogicalName(string logicalName)
		{
			// Removes the named logical-name value from the CashDrawer key; takes effect
			// immediately, independent of SaveRegistration.
			registryPlumber.DeleteKeyValue(Registry.LocalMachine, @"SOFTWARE\OLEforRetail\ServiceOPOS\CashDrawer", logicalName);
		}

		string ICashDrawerRegistration.DeviceName
		{
			get { return this.deviceName; }
		}

		bool ICashDrawerRegistration.Channel1
		{
			// Only the exact string "1" counts as true; "0", any other text or a missing value
			// gives false.
			get
			{
				if ((string)values["Channel1"] == "1")
				{
					return true;
				}
				else
				{
					return false;
				}
			}
			// Channel 2 is recorded by appending "(2)" to the mapped model. For example, if
			// MapModel returns X, then false gives Model X(2) and Description "MP X(2) OPOS
			// CashDrawer", matching what LoadRegistration expects for Channel1 "0". Only the
			// in-memory table changes.
			set
			{
				PrinterModel printerModel = printerConnection.PrinterModel;
				InterfaceType interfaceType = printerConnection.InterfaceType;

				if (value)
				{
					values["Model"] = OPOSValues.MapModel(printerModel, interfaceType, TargetDevice.CashDrawer);
					values["Description"] = "MP " + OPOSValues.MapModel(printerModel, interfaceType, TargetDevice.CashDrawer) + " OPOS CashDrawer";
					values["Channel1"] = "1";
				}
				else
				{
					values["Model"] = OPOSValues.MapModel(printerModel, interfaceType, TargetDevice.CashDrawer) + "(2)";
					values["Description"] = "MP " + OPOSValues.MapModel(printerModel, interfaceType, TargetDevice.CashDrawer) + "(2) OPOS CashDrawer";
					values["Channel1"] = "0";

					// With PosPrinter emulation, switching to channel 2 also resets both pulse
					// widths to 200, discarding any earlier values.
					if (printerConnection.PrinterEmulation == PrinterEmulation.PosPrinter)
					{
						values["OnPulse"] = "200";
						values["OffPulse"] = "200";
					}
				}
			}
		}

		uint ICashDrawerRegistration.OffPulseWidth
		{
			get
			{
				// uint.Parse throws if the value is missing or not a non-negative number in range.
				return uint.Parse((string)values["OffPulse"]);
			}
			set
			{
				// Accepts 50 through 1200 inclusive, the same range LoadRegistration enforces:
				// 1200 is stored, 1201 or 49 throws before the table changes.
				if (value < 50 || value > 1200)
				{
					throw new Exception();
				}

				values["OffPulse"] = value.ToString();
			}
		}

		uint ICashDrawerRegistration.OnPulseWidth
		{
			get
			{
				return uint.Parse((string)values["OnPulse"]);
			}
			set
			{
				// Same inclusive 50 to 1200 limit as OffPulseWidth; rejected values leave the
				// table unchanged.
				if (value < 50 || value > 1200)
				{
					throw new Exception();
				}

				values["OnPulse"] = value.ToString();
			}
		}

		bool ICashDrawerRegistration.CapStatus
		{
			get
			{
				// Only "1" reads as true; the setter stores "1" or "0".
				if ((string)values["CapStatus"] == "1")
				{
					return true;
				}
				else
				{
					return false;
				}
			}
			set
			{
				if (value)
				{
					values["CapStatus"] = "1";
				}
				else
				{
					values["CapStatus"] = "0";
				}
			}
		}

		bool ICashDrawerRegistration.ActiveHigh
		{
			get
			{
				// Stored under the value name "Active"; only "1" reads as true.
				if ((string)values["Active"] == "1")
				{
					return true;
				}
				else
				{
					return false;
				}
			}
			set
			{
				if (value)
				{
					values["Active"] = "1";
				}
				else
				{
					values["Active"] = "0";
				}
			}
		}

		uint ICashDrawerRegistration.TimeOut
		{
			get
			{
				return uint.Parse((string)values["Timeout"]);
			}
			set
			{
				// Accepts 200 through 30000 inclusive, matching the check in LoadRegistration, so
				// a saved value always passes the next load.
				if (value < 200 || value > 30000)
				{
					throw new Exception();
				}

				values["Timeout"] = value.ToString();
			}
		}

		/// <summary>
		/// Forwards to the private method that writes the whole in-memory table to the device
		/// subkey.
		/// </summary>
		void ICashDrawerRegistration.SaveRegistration()
		{
			this.SaveRegistration();
		}

		/// <summary>
		/// Restores model, description, channel, pulse, CapStatus, Active and Timeout to the values
		/// CreateRegistration writes, leaving Emulation, Interface, Port and serial values as they
		/// are. Nothing is saved until SaveRegistration is called.
		/// </summary>
		void ICashDrawerRegistration.ResetDefaults()
		{
			PrinterModel printerModel = printerConnection.PrinterModel;
			InterfaceType interfaceType = printerConnection.InterfaceType;

			values["Model"] = OPOSValues.MapModel(printerModel, interfaceType, TargetDevice.CashDrawer);
			values["Description"] = "MP " + OPOSValues.MapModel(printerModel, interfaceType, TargetDevice.CashDrawer) + " OPOS CashDrawer";
			values["Channel1"] = "1";
			values["OffPulse"] = "200";
			values["OnPulse"] = "200";
			values["CapStatus"] = "0";
			values["Active"] = "1";
			values["Timeout"] = "10000";
		}

		#endregion

		private void CreateRegistration(bool overwriteExisting)
		{
			// An existing subkey is either replaced, together with every logical name that points
			// to it, or reported with the list of currently registered device subkeys.
			if (registryPlumber.DoesKeyExist(Registry.LocalMachine, @"SOFTWARE\OLEforRetail\ServiceOPOS\CashDrawer\" + deviceName))
			{
				if( overwriteExisting )
				{
					// The subkey is deleted before the logical-name scan, and the later CreateKey
					// rebuilds it empty, so no old values survive an overwrite.
					registryPlumber.DeleteKey(Registry.LocalMachine, @"SOFTWARE\OLEforRetail\ServiceOPOS\CashDrawer\" + deviceName);

					Hashtable ht = registryPlumber.ReadKeyValues(Registry.LocalMachine, @"SOFTWARE\OLEforRetail\ServiceOPOS\CashDrawer", RegistryValueKind.String);

					foreach (object obj in ht)
					{
						// Only logical names whose data equals this device name are removed; names
						// for other devices stay.
						if (this.deviceName == (string)((DictionaryEntry)obj).Value)
						{
							registryPlumber.DeleteKeyValue(Registry.LocalMachine, @"SOFTWARE\OLEforRetail\ServiceOPOS\CashDrawer", (string)((DictionaryEntry)obj).Key);
						}
					}
				}
				else
				{
					string[] registeredDevices = registryPlumber.GetSubKeyNames(Registry.LocalMachine, @"SOFTWARE\OLEforRetail\ServiceOPOS\CashDrawer");
					throw new NameAlreadyRegisteredException(this.deviceName, registeredDevices);
				}
			}

			// Subkey creation happens before the table is built, so a failure in one of the
			// mapping calls below can leave an empty subkey behind.
			registryPlumber.CreateKey(Registry.LocalMachine, @"SOFTWARE\OLEforRetail\ServiceOPOS\CashDrawer\" + deviceName);

			PrinterModel printerModel = printerConnection.PrinterModel;
			InterfaceType interfaceType = printerConnection.InterfaceType;
			PrinterEmulation printerEmulation = printerConnection.PrinterEmulation;
			string portName = printerConnection.PortName;
			string portSettings = printerConnection.PortSettings;

			values = new Hashtable();

			// The entry under the empty name is chosen by model: T25 and BSC10BR get their own
			// strings, every other model the plain one; LoadRegistration checks the same three
			// cases.
			if (printerModel == PrinterModel.T25)
			{
				values[""] = "T25.OPOSCashDrawer.Service.2009.T25";
			}
			else if (printerModel == PrinterModel.BSC10BR)
			{
				values[""] = "T25.OPOSCashDrawer.Service.2009.BSC10BR";
			}
			else
			{
				values[""] = "T25.OPOSCashDrawer.Service.2009";
			}

			values["Service"] = "CashDrawerSO.dll";
			values["Version"] = "1.13";

			values["Model"] = OPOSValues.MapModel(printerModel, interfaceType, TargetDevice.CashDrawer);
			values["Description"] = "MP " + OPOSValues.MapModel(printerModel, interfaceType, TargetDevice.CashDrawer) + " OPOS CashDrawer";

			// When the emulation is neither PosPrinter nor ESCPOS, no Emulation value is written.
			if (printerEmulation == PrinterEmulation.PosPrinter)
			{
				values["Emulation"] = "1";
			}
			else if (printerEmulation == PrinterEmulation.ESCPOS)
			{
				values["Emulation"] = "2";
			}

			// Branches are tested in order and the first match wins. A parallel PosPrinter T25
			// therefore gets "16", not "8192"; a USB port starting with "USBPRN:" uses the USBPRN
			// mapping before the vendor USB branches; TCPIP gives "4096" for T25 and BSC10BR,
			// otherwise "1024". If no branch matches, Interface, Port, Baud, Parity, Data, Stop
			// and FlowControl are not written at all.
			if (interfaceType == InterfaceType.Serial && printerEmulation == PrinterEmulation.PosPrinter)
			{
				values["Interface"] = "1";
				values["Port"] = OPOSValues.MapSerialPort(portName);
				values["Baud"] = OPOSValues.MapSerialBaudRate(portSettings);
				values["Parity"] = OPOSValues.MapSerialParity(portSettings);
				values["Data"] = OPOSValues.MapSerialDataBits(portSettings);
				values["Stop"] = OPOSValues.MapSerialStopBits(portSettings);
				values["FlowControl"] = OPOSValues.MapSerialFlowControl(portSettings);
			}
			else if (interfaceType == InterfaceType.Serial && printerEmulation == PrinterEmulation.ESCPOS)
			{
				values["Interface"] = "4";
				values["Port"] = OPOSValues.MapSerialPort(portName);
				values["Baud"] = OPOSValues.MapSerialBaudRate(portSettings);
				values["Parity"] = OPOSValues.MapSerialParity(portSettings);
				values["Data"] = OPOSValues.MapSerialDataBits(portSettings);
				values["Stop"] = OPOSValues.MapSerialStopBits(portSettings);
				values["FlowControl"] = OPOSValues.MapSerialFlowControl(portSettings);
			}
			else if (interfaceType == InterfaceType.Parallel && printerEmulation == PrinterEmulation.PosPrinter)
			{
				// Non-serial interfaces store fixed placeholder serial settings so the same value
				// names exist for every interface.
				values["Interface"] = "16";
				values["Port"] = OPOSValues.MapParallelPort(portName);
				values["Baud"] = "9600";
				values["Parity"] = "0";
				values["Data"] = "1";
				values["Stop"] = "0";
				values["FlowControl"] = "1";
			}
			else if ((interfaceType == InterfaceType.Parallel && (printerModel == PrinterModel.T25 || printerModel == PrinterModel.BSC10BR)))
			{
				values["Interface"] = "8192";
				values["Port"] = OPOSValues.MapParallelPort(portName);
				values["Baud"] = "9600";
				values["Parity"] = "0";
				values["Data"] = "1";
				values["Stop"] = "0";
				values["FlowControl"] = "1";
			}
			else if ((interfaceType == InterfaceType.Parallel && printerEmulation == PrinterEmulation.ESCPOS))
			{
				values["Interface"] = "32";
				values["Port"] = OPOSValues.MapParallelPort(portName);
				values["Baud"] = "9600";
				values["Parity"] = "0";
				values["Data"] = "1";
				values["Stop"] = "0";
				values["FlowControl"] = "1";
			}
			else if (interfaceType == InterfaceType.USB && portName.StartsWith("USBPRN:") && printerEmulation == PrinterEmulation.PosPrinter)
			{
				values["Interface"] = "64";
				values["Port"] = OPOSValues.MapUSBPrnPort(portName);
				values["Baud"] = "9600";
				values["Parity"] = "0";
				values["Data"] = "1";
				values["Stop"] = "0";
				values["FlowControl"] = "1";
			}
			else if (interfaceType == InterfaceType.USB && portName.StartsWith("USBPRN:") && printerEmulation == PrinterEmulation.ESCPOS)
			{
				values["Interface"] = "16384";
				values["Port"] = OPOSValues.MapUSBPrnPort(portName);
				values["Baud"] = "9600";
				values["Parity"] = "0";
				values["Data"] = "1";
				values["Stop"] = "0";
				values["FlowControl"] = "1";
			}
			else if (interfaceType == InterfaceType.USB && printerEmulation == PrinterEmulation.PosPrinter)
			{
				values["Interface"] = "256";
				values["Port"] = OPOSValues.MapUSBVenPort(portName);
				values["Baud"] = "9600";
				values["Parity"] = "0";
				values["Data"] = "1";
				values["Stop"] = "0";
				values["FlowControl"] = "1";
			}
			else if (interfaceType == InterfaceType.USB && printerEmulation == PrinterEmulation.ESCPOS)
			{
				values["Interface"] = "512";
				values["Port"] = OPOSValues.MapUSBVenPort(portName);
				values["Baud"] = "9600";
				values["Parity"] = "0";
				values["Data"] = "1";
				values["Stop"] = "0";
				values["FlowControl"] = "1";
			}
			else if (interfaceType == InterfaceType.TCPIP && (printerModel == PrinterModel.T25 || printerModel == PrinterModel.BSC10BR))
			{
				values["Interface"] = "4096";
				values["Port"] = OPOSValues.MapIPAddress(portName);
				values["Baud"] = "9600";
				values["Parity"] = "0";
				values["Data"] = "1";
				values["Stop"] = "0";
				values["FlowControl"] = "1";
			}
			else if (interfaceType == InterfaceType.TCPIP)
			{
				values["Interface"] = "1024";
				values["Port"] = OPOSValues.MapIPAddress(portName);
				values["Baud"] = "9600";
				values["Parity"] = "0";
				values["Data"] = "1";
				values["Stop"] = "0";
				values["FlowControl"] = "1";
			}
			else if (interfaceType == InterfaceType.Bluetooth && printerEmulation == PrinterEmulation.PosPrinter)
			{
				values["Interface"] = "65536";
				values["Port"] = OPOSValues.MapBluetoothPort(portName);
				values["Baud"] = "9600";
				values["Parity"] = "0";
				values["Data"] = "1";
				values["Stop"] = "0";
				values["FlowControl"] = "1";
			}
			else if (interfaceType == InterfaceType.Bluetooth && printerEmulation == PrinterEmulation.ESCPOS)
			{
				values["Interface"] = "131072";
				values["Port"] = OPOSValues.MapBluetoothPort(portName);
				values["Baud"] = "9600";
				values["Parity"] = "0";
				values["Data"] = "1";
				values["Stop"] = "0";
				values["FlowControl"] = "1";
			}

			// Channel, pulse, timeout, Active and CapStatus defaults are the same set that
			// ResetDefaults restores.
			values["Timeout"] = "10000";
			values["Channel1"] = "1";
			values["OffPulse"] = "200";
			values["OnPulse"] = "200";
			values["Active"] = "1";
			values["CapStatus"] = "0";

			// The whole table is written in one call, so a new registration is persisted before
			// the constructor returns.
			registryPlumber.WriteKeyValues(Registry.LocalMachine, @"SOFTWARE\OLEforRetail\ServiceOPOS\CashDrawer\" + deviceName, values, RegistryValueKind.String);
		}

		/// <summary>
		/// Reads the device subkey and rebuilds, for the current printer connection, every value
		/// CreateRegistration would have written, jumping to the throw at the end on the first
		/// mismatch. A missing value reads as null and fails the string comparisons; the numeric
		/// values fail inside Parse instead, which throws its own exception rather than the one at
		/// the end.
		/// </summary>
		private void LoadRegistration()
		{
			values = registryPlumber.ReadKeyValues(Registry.LocalMachine, @"SOFTWARE\OLEforRetail\ServiceOPOS\CashDrawer\" + deviceName, RegistryValueKind.String);

			PrinterModel printerModel = printerConnection.PrinterModel;
			InterfaceType interfaceType = printerConnection.InterfaceType;
			PrinterEmulation printerEmulation = printerConnection.PrinterEmulation;
			string portName = printerConnection.PortName;
			string portSettings = printerConnection.PortSettings;

			// Exactly one of these three lines applies for any model, so the empty-name entry must
			// match the string CreateRegistration picks for that model.
			if (printerModel == PrinterModel.T25 && ((string)values[""] != "T25.OPOSCashDrawer.Service.2009.T25")) goto nonAdaptableSettings;
			if (printerModel == PrinterModel.BSC10BR && ((string)values[""] != "T25.OPOSCashDrawer.Service.2009.BSC10BR")) goto nonAdaptableSettings;
			if ((printerModel != PrinterModel.T25 && printerModel != PrinterModel.BSC10BR) && ((string)values[""] != "T25.OPOSCashDrawer.Service.2009")) goto nonAdaptableSettings;

			if ((string)values["Service"] != "CashDrawerSO.dll" || (string)values["Version"] != "1.13") goto nonAdaptableSettings;

			// Channel1 must be "0" or "1" before the model and description checks below, which
			// each handle one of those two cases.
			if ( (string)values["Channel1"] != "1" && (string)values["Channel1"] != "0" ) goto nonAdaptableSettings;

			if( (string)values["Channel1"] == "1" &&
				((string)values["Model"] != OPOSValues.MapModel(printerModel, interfaceType, TargetDevice.CashDrawer) ||
				 (string)values["Description"] != "MP " + OPOSValues.MapModel(printerModel, interfaceType, TargetDevice.CashDrawer) + " OPOS CashDrawer") ) goto nonAdaptableSettings;
			if ((string)values["Channel1"] == "0" &&
				((string)values["Model"] != OPOSValues.MapModel(printerModel, interfaceType, TargetDevice.CashDrawer) + "(2)" ||
				 (string)values["Description"] != "MP " + OPOSValues.MapModel(printerModel, interfaceType, TargetDevice.CashDrawer) + "(2) OPOS CashDrawer") ) goto nonAdaptableSettings;

			// Stays null for other emulations, so a stored Emulation value only matches when it is
			// absent too.
			string emulation = null;

			if (printerEmulation == PrinterEmulation.PosPrinter)
			{
				emulation = "1";
			}
			else if (printerEmulation == PrinterEmulation.ESCPOS)
			{
				emulation = "2";
			}

			string interfaceLevel = null;
			string port = null;
			string baud = null;
			string parity = null;
			string dataBits = null;
			string stopBits = null;

			// This chain must stay in the same order and with the same results as the one in
			// CreateRegistration; otherwise a registration just written would fail to load. Values
			// left null here match only absent registry values.
			if (interfaceType == InterfaceType.Serial && printerEmulation == PrinterEmulation.PosPrinter)
			{
				interfaceLevel = "1";
				port = OPOSValues.MapSerialPort(portName);
				baud = OPOSValues.MapSerialBaudRate(portSettings);
				parity = OPOSValues.MapSerialParity(portSettings);
				dataBits = OPOSValues.MapSerialDataBits(portSettings);
				stopBits = OPOSValues.MapSerialStopBits(portSettings);
				OPOSValues.MapSerialFlowControl(portSettings);
			}
			else if (interfaceType == InterfaceType.Serial && printerEmulation == PrinterEmulation.ESCPOS)
			{
				interfaceLevel = "4";
				port = OPOSValues.MapSerialPort(portName);
				baud = OPOSValues.MapSerialBaudRate(portSettings);
				parity = OPOSValues.MapSerialParity(portSettings);
				dataBits = OPOSValues.MapSerialDataBits(portSettings);
				stopBits = OPOSValues.MapSerialStopBits(portSettings);
				OPOSValues.MapSerialFlowControl(portSettings);
			}
			else if (interfaceType == InterfaceType.Parallel && printerEmulation == PrinterEmulation.PosPrinter)
			{
				interfaceLevel = "16";
				port = OPOSValues.MapParallelPort(portName);
				baud = "9600";
				parity = "0";
				dataBits = "1";
				stopBits = "0";
			}
			else if ((interfaceType == InterfaceType.Parallel && (printerModel == PrinterModel.T25 || printerModel == PrinterModel.BSC10BR)))
			{
				interfaceLevel = "8192";
				port = OPOSValues.MapParallelPort(portName);
				baud = "9600";
				parity = "0";
				dataBits = "1";
				stopBits = "0";
			}
			else if (interfaceType == InterfaceType.Parallel && printerEmulation == PrinterEmulation.ESCPOS)
			{
				interfaceLevel = "32";
				port = OPOSValues.MapParallelPort(portName);
				baud = "9600";
				parity = "0";
				dataBits = "1";
				stopBits = "0";
			}
			else if (interfaceType == InterfaceType.USB && portName.StartsWith("USBPRN:") && printerEmulation == PrinterEmulation.PosPrinter)
			{
				interfaceLevel = "64";
				port = OPOSValues.MapUSBPrnPort(portName);
				baud = "9600";
				parity = "0";
				dataBits = "1";
				stopBits = "0";
			}
			else if (interfaceType == InterfaceType.USB && portName.StartsWith("USBPRN:") && printerEmulation == PrinterEmulation.ESCPOS)
			{
				interfaceLevel = "16384";
				port = OPOSValues.MapUSBPrnPort(portName);
				baud = "9600";
				parity = "0";
				dataBits = "1";
				stopBits = "0";
			}
			else if (interfaceType == InterfaceType.USB && printerEmulation == PrinterEmulation.PosPrinter)
			{
				interfaceLevel = "256";
				port = OPOSValues.MapUSBVenPort(portName);
				baud = "9600";
				parity = "0";
				dataBits = "1";
				stopBits = "0";
			}
			else if (interfaceType == InterfaceType.USB && printerEmulation == PrinterEmulation.ESCPOS)
			{
				interfaceLevel = "512";
				port = OPOSValues.MapUSBVenPort(portName);
				baud = "9600";
				parity = "0";
				dataBits = "1";
				stopBits = "0";
			}
			else if (interfaceType == InterfaceType.TCPIP && (printerModel == PrinterModel.T25 || printerModel == PrinterModel.BSC10BR))
			{
				interfaceLevel = "4096";
				port = OPOSValues.MapIPAddress(portName);
				baud = "9600";
				parity = "0";
				dataBits = "1";
				stopBits = "0";
			}
			else if (interfaceType == InterfaceType.TCPIP)
			{
				interfaceLevel = "1024";
				port = OPOSValues.MapIPAddress(portName);
				baud = "9600";
				parity = "0";
				dataBits = "1";
				stopBits = "0";
			}
			else if (interfaceType == InterfaceType.Bluetooth && printerEmulation == PrinterEmulation.PosPrinter)
			{
				interfaceLevel = "65536";
				port = OPOSValues.MapBluetoothPort(portName);
				baud = "9600";
				parity = "0";
				dataBits = "1";
				stopBits = "0";
			}
			else if (interfaceType == InterfaceType.Bluetooth && printerEmulation == PrinterEmulation.ESCPOS)
			{
				interfaceLevel = "131072";
				port = OPOSValues.MapBluetoothPort(portName);
				baud = "9600";
				parity = "0";
				dataBits = "1";
				stopBits = "0";
			}

			// FlowControl is not among the compared values, so an edited FlowControl still loads.
			if ((string)values["Emulation"] != emulation ||
				(string)values["Interface"] != interfaceLevel ||
				(string)values["Port"] != port ||
				(string)values["Baud"] != baud ||
				(string)values["Parity"] != parity ||
				(string)values["Data"] != dataBits ||
				(string)values["Stop"] != stopBits )
			{
				goto nonAdaptableSettings;
			}

			// int.Parse throws if Timeout is missing or not numeric; a parsed value outside 200 to
			// 30000 goes to the throw.
			int timeout = int.Parse((string)values["Timeout"]);

			if (timeout < 200 || timeout > 30000) goto nonAdaptableSettings;
			if ( (string)values["Channel1"] != "1" && (string)values["Channel1"] != "0" ) goto nonAdaptableSettings;

			// uint.Parse rejects negative text with an exception, so only 0 and up reach the 50 to
			// 1200 range check.
			uint offPulseWidth = uint.Parse((string)values["OffPulse"]);

			if (offPulseWidth < 50 || offPulseWidth > 1200) goto nonAdaptableSettings;
			
			uint onPulseWidth = uint.Parse((string)values["OnPulse"]);

			if (onPulseWidth < 50 || onPulseWidth > 1200) goto nonAdaptableSettings;

			// Both flags must be exactly "0" or "1", the only strings their setters store.
			if ( (string)values["CapStatus"] != "0" && (string)values["CapStatus"] != "1" ) goto nonAdaptableSettings;
			if ( (string)values["Active"] != "0" && (string)values["Active"] != "1" ) goto nonAdaptableSettings;

			// Reaching here means every stored value agrees with the current connection, and
			// values holds what was read.
			return;

		nonAdaptableSettings:
			throw new Exception();
		}

		/// <summary>
		/// Overwrites the device subkey's values with the in-memory table; logical-name values on
		/// the parent key are not touched.
		/// </summary>
		private void SaveRegistration()
		{
			registryPlumber.WriteKeyValues(Registry.LocalMachine, @"SOFTWARE\OLEforRetail\ServiceOPOS\CashDrawer\" + deviceName, values, RegistryValueKind.String);
		}
	}
}
