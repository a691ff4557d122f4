/*
 * Reports and changes the POS printer and cash drawer CO registrations, and also declares
 * LoadRegistration.
 */
namespace Jalmetix.PrinterUtility.OPOSRegistryFn
{
	internal interface IOPOSCORegistry
	{
		bool IsPOSPrinterCORegistered { get; }
		bool IsCashDrawerCORegistered { get; }

		void AddPOSPrinterCO();
		void DeletePOSPrinterCO();
		void AddCashDrawerCO();
		void DeleteCashDrawerCO();

		void LoadRegistration();
	}
}
