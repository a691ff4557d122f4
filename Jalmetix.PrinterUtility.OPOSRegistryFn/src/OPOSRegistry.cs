using System;
using System.Collections;
using System.Collections.Generic;
using System.IO;
using Microsoft.Win32;
using Jalmetix.Helpers.Registry;
using Jalmetix.PrinterUtility.PrinterUtilityFn;

namespace Jalmetix.PrinterUtility.OPOSRegistryFn
{
	/// <summary>
	/// The devices registered under HKLM\SOFTWARE\OLEforRetail\ServiceOPOS\POSPrinter and
	/// ...\CashDrawer: each device is a sub-key, opened as a registration for the current
	/// connection.
	/// </summary>
	internal class OPOSRegistry : IOPOSRegistry
	{
		/// <summary>
		/// Mono's registry gives sub-key names back lower-cased, so the name as typed is also kept
		/// in this value of the device key.
		/// </summary>
		private const string KEY_DEVICENAME = "DeviceName";

		private IPrinterConnection printerConnection;
		private IRegistryPlumber registryPlumber;

		public OPOSRegistry(IPrinterConnection _printerConnection)
		{
			printerConnection = _printerConnection;
			registryPlumber = Helpers.Registry.Factory.I.New_RegistryPlumber();
		}

		#region IOPOSRegistry メンバ

		string[] IOPOSRegistry.RegisteredPOSPrinters
		{
			get { return GetDeviceNames(OPOSValues.REGKEY_POSPRINTER); }
		}

		bool IOPOSRegistry.IsPOSPrinterDeviceRegistered(string deviceName)
		{
			return registryPlumber.DoesKeyExist(Registry.LocalMachine, OPOSValues.REGKEY_POSPRINTER + @"\" + deviceName);
		}

		IPOSPrinterRegistration[] IOPOSRegistry.EnumeratePOSPrinters()
		{
			return Enumerate(OPOSValues.REGKEY_POSPRINTER, ((IOPOSRegistry)this).GetPOSPrinter);
		}

		IPOSPrinterRegistration IOPOSRegistry.GetPOSPrinter(string deviceName)
		{
			return Factory.I.New_POSPrinterRegistration(false, false, deviceName, printerConnection);
		}

		IPOSPrinterRegistration IOPOSRegistry.AddPOSPrinter(string deviceName, bool overwriteExisting)
		{
			IPOSPrinterRegistration registration = Factory.I.New_POSPrinterRegistration(true, overwriteExisting, deviceName, printerConnection);
			registryPlumber.WriteKeyValue(Registry.LocalMachine, OPOSValues.REGKEY_POSPRINTER + @"\" + deviceName, KEY_DEVICENAME, deviceName, RegistryValueKind.String);
			return registration;
		}

		void IOPOSRegistry.DeletePOSPrinter(string deviceName)
		{
			DeleteDevice(OPOSValues.REGKEY_POSPRINTER, deviceName);
		}

		string[] IOPOSRegistry.RegisteredCashDrawers
		{
			get { return GetDeviceNames(OPOSValues.REGKEY_CASHDRAWER); }
		}

		bool IOPOSRegistry.IsCashDrawerDeviceRegistered(string deviceName)
		{
			return registryPlumber.DoesKeyExist(Registry.LocalMachine, OPOSValues.REGKEY_CASHDRAWER + @"\" + deviceName);
		}

		ICashDrawerRegistration[] IOPOSRegistry.EnumerateCashDrawers()
		{
			return Enumerate(OPOSValues.REGKEY_CASHDRAWER, ((IOPOSRegistry)this).GetCashDrawer);
		}

		ICashDrawerRegistration IOPOSRegistry.GetCashDrawer(string deviceName)
		{
			return Factory.I.New_CashDrawerRegistration(false, false, deviceName, printerConnection);
		}

		ICashDrawerRegistration IOPOSRegistry.AddCashDrawer(string deviceName, bool overwriteExisting)
		{
			ICashDrawerRegistration registration = Factory.I.New_CashDrawerRegistration(true, overwriteExisting, deviceName, printerConnection);
			registryPlumber.WriteKeyValue(Registry.LocalMachine, OPOSValues.REGKEY_CASHDRAWER + @"\" + deviceName, KEY_DEVICENAME, deviceName, RegistryValueKind.String);
			return registration;
		}

		void IOPOSRegistry.DeleteCashDrawer(string deviceName)
		{
			DeleteDevice(OPOSValues.REGKEY_CASHDRAWER, deviceName);
		}

		#endregion

		/// <summary>
		/// The registrations of the devices under a device class key that load for the current
		/// connection; a device registered for another model or connection is left out.
		/// </summary>
		private T[] Enumerate<T>(string deviceClassKey, Func<string, T> load)
		{
			List<T> registrations = new List<T>();
			foreach (string deviceName in GetDeviceNames(deviceClassKey))
			{
				try
				{
					registrations.Add(load(deviceName));
				}
				catch
				{
				}
			}
			return registrations.ToArray();
		}

		/// <summary>
		/// The device names under a device class key, as typed when they were added; none when the
		/// class key does not exist yet.
		/// </summary>
		private string[] GetDeviceNames(string deviceClassKey)
		{
			if (!registryPlumber.DoesKeyExist(Registry.LocalMachine, deviceClassKey))
			{
				return new string[0];
			}
			string[] deviceNames = registryPlumber.GetSubKeyNames(Registry.LocalMachine, deviceClassKey);
			for (int i = 0; i < deviceNames.Length; i++)
			{
				try
				{
					deviceNames[i] = (string)registryPlumber.ReadKeyValue(Registry.LocalMachine, deviceClassKey + @"\" + deviceNames[i], KEY_DEVICENAME, RegistryValueKind.String);
				}
				catch (IOException)
				{
				}
			}
			return deviceNames;
		}

		/// <summary>
		/// Deletes the device key and every logical name that points to it.
		/// </summary>
		private void DeleteDevice(string deviceClassKey, string deviceName)
		{
			registryPlumber.DeleteKey(Registry.LocalMachine, deviceClassKey + @"\" + deviceName);
			Hashtable logicalNames = registryPlumber.ReadKeyValues(Registry.LocalMachine, deviceClassKey, RegistryValueKind.String);
			foreach (DictionaryEntry logicalName in logicalNames)
			{
				// Key names are case-insensitive, so a logical name may point to the device in any case.
				if (string.Equals((string)logicalName.Value, deviceName, StringComparison.OrdinalIgnoreCase))
				{
					registryPlumber.DeleteKeyValue(Registry.LocalMachine, deviceClassKey, (string)logicalName.Key);
				}
			}
		}
	}
}
