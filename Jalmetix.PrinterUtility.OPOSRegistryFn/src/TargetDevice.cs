namespace Jalmetix.PrinterUtility.OPOSRegistryFn
{
	/// <summary>
	/// Values are fixed explicitly so a stored number always maps to the same device kind.
	/// </summary>
	internal enum TargetDevice
	{
		POSPrinter = 0,
		CashDrawer = 1,
		// The name OPOSValues uses for POSPrinter (a TSP650 with Type1 gives TSP654D).
		Type1 = POSPrinter
	}

	/// <summary>
	/// Cash drawer counterparts of the printer save and restore requests.
	/// </summary>
	internal delegate void SaveCashDrawerRegistrationRequestHandler();
	internal delegate void RestoreCashDrawerDefaultsRequestHandler();
}
