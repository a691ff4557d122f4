/*
 * Declares one factory that builds every view, registration, registry and presenter of this OPOS
 * registry code. View, registration and registry builders return their object. Presenter builders
 * return nothing, so a caller creates the view first and passes it in with the registration,
 * registry, model or printer connection it works on. The caller then keeps no reference to the
 * presenter.
 */
using Jalmetix.PrinterUtility.PrinterUtilityFn;

namespace Jalmetix.PrinterUtility.OPOSRegistryFn
{
	internal interface IFactory
	{
		IOPOSRegistryView New_OPOSRegistryView();
		IPOSPrinterConfigurationView New_POSPrinterConfigurationView();
		ICashDrawerConfigurationView New_CashDrawerConfigurationView();
		/// <summary>
		/// Second overload that takes on and off pulse width arrays at construction; the
		/// parameterless overload above takes none.
		/// </summary>
		ICashDrawerConfigurationView New_CashDrawerConfigurationView(int[] onPulseWidth, int[] offPulseWidth);
		IAllDeviceListView New_AllPOSPrinterListView();
		IPOSPrinterRegistration New_POSPrinterRegistration(bool isAddRequest, bool overwriteExisting, string deviceName, IPrinterConnection printerConnection);
		ICashDrawerRegistration New_CashDrawerRegistration(bool isAddRequest, bool overwriteExisting, string deviceName, IPrinterConnection printerConnection);
		IOPOSRegistry New_OPOSRegistry(IPrinterConnection printerConnection);
		IOPOSCORegistry New_OPOSCORegistry();
		IOPOSSORegistry New_OPOSSORegistry();
		void New_OPOSRegistryPresenter(IOPOSRegistryView view, IPrinterConnection printerConnection);
		void New_POSPrinterConfigurationPresenter(IPOSPrinterConfigurationView view, IPOSPrinterRegistration posPrinterRegistration, PrinterModel printerModel);
		void New_CashDrawerConfigurationPresenter(ICashDrawerConfigurationView view, ICashDrawerRegistration cashDrawerRegistration, IPrinterConnection printerConnection);
		/// <summary>
		/// Both list presenters take the same three arguments. This interface has a single list
		/// view builder, so one IAllDeviceListView from New_AllPOSPrinterListView is the only type
		/// either presenter can be given.
		/// </summary>
		void New_AllPOSPrinterListPresenter(System.Windows.Forms.IWin32Window parent, IAllDeviceListView view, IOPOSRegistry oposRegistry);
		void New_AllCashDrawerListPresenter(System.Windows.Forms.IWin32Window parent, IAllDeviceListView view, IOPOSRegistry oposRegistry);
	}
}
