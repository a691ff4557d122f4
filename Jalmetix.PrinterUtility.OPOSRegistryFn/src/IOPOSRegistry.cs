/*
 * Manages named POS printer and cash drawer entries through two parallel sets of members: a name
 * list, an existence test, enumeration, lookup by name, add and delete. Add returns the
 * registration object and takes an overwriteExisting flag.
 */
namespace Jalmetix.PrinterUtility.OPOSRegistryFn
{
	internal interface IOPOSRegistry
	{
		string[] RegisteredPOSPrinters { get; }

		bool IsPOSPrinterDeviceRegistered(string deviceName);

		IPOSPrinterRegistration[] EnumeratePOSPrinters();

		IPOSPrinterRegistration GetPOSPrinter(string deviceName);

		IPOSPrinterRegistration AddPOSPrinter(string deviceName, bool overwriteExisting);

		void DeletePOSPrinter(string deviceName);

		string[] RegisteredCashDrawers { get; }

		bool IsCashDrawerDeviceRegistered(string deviceName);

		ICashDrawerRegistration[] EnumerateCashDrawers();

		ICashDrawerRegistration GetCashDrawer(string deviceName);

		ICashDrawerRegistration AddCashDrawer(string deviceName, bool overwriteExisting);

		void DeleteCashDrawer(string deviceName);
	}
}
