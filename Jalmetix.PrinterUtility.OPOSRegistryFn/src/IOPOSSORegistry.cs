/*
 * Reports and changes the POS printer and cash drawer SO registrations, like IOPOSCORegistry
 * without LoadRegistration.
 */
namespace Jalmetix.PrinterUtility.OPOSRegistryFn
{
	internal interface IOPOSSORegistry
	{
		bool IsPOSPrinterSORegistered { get; }
		bool IsCashDrawerSORegistered { get; }

		void AddPOSPrinterSO();
		void DeletePOSPrinterSO();
		void AddCashDrawerSO();
		void DeleteCashDrawerSO();
	}
}
