/*
 * Builds the OPOS registry module's views, registrations, registry objects and presenters, each
 * returned as its interface or, for presenters, constructed and dropped. Callers reach the single
 * instance through I, and because every member is an explicit IFactory implementation, the methods
 * can be called only through an IFactory reference such as I. The factory keeps no state and holds
 * no reference to anything it creates.
 */
using System.Windows.Forms;

using Jalmetix.PrinterUtility.PrinterUtilityFn;

namespace Jalmetix.PrinterUtility.OPOSRegistryFn
{
	//------------------------------------------------------
	// Jalmetix.PrinterUtility.OPOSRegistryFn.Factory クラス
	//------------------------------------------------------
	internal class Factory : IFactory
	{
		/// <summary>
		/// The private constructor means this field holds the only instance the class makes itself.
		/// </summary>
		public static IFactory I = new Factory();
		private Factory() { }
		
		// １－１．OPOSRegistry レジストリ関連 
		// １－１－１．OPOSRegistryView
		IOPOSRegistryView IFactory.New_OPOSRegistryView() 
		{
			return new OPOSRegistryView();
		}

		// １－１－２．POSPrinterRegistration 
		IPOSPrinterRegistration IFactory.New_POSPrinterRegistration(bool isAddRequest, bool overwriteExisting, string deviceName, IPrinterConnection printerConnection) 
		{
			// The interface passes the flags first, but the constructor expects the device name
			// and connection first, so the arguments are reordered here.
			return new POSPrinterRegistration(deviceName, printerConnection, isAddRequest, overwriteExisting);
		}

		// １－１－３．CashDrawerRegistration 
		ICashDrawerRegistration IFactory.New_CashDrawerRegistration(bool isAddRequest, bool overwriteExisting, string deviceName, IPrinterConnection printerConnection) 
		{
			return new CashDrawerRegistration(deviceName, printerConnection, isAddRequest, overwriteExisting);
		}

		// １－１－４．OPOSRegistry
		IOPOSRegistry IFactory.New_OPOSRegistry(IPrinterConnection printerConnection) 
		{
			return new OPOSRegistry(printerConnection);
		}

		// １－１－５．OPOSCORegistry
		IOPOSCORegistry IFactory.New_OPOSCORegistry() 
		{
			return new OPOSCORegistry();
		}

		// １－１－６．OPOSSORegistry
		IOPOSSORegistry IFactory.New_OPOSSORegistry() 
		{
			return new OPOSSORegistry();
		}

		// １－１－７．OPOSRegistryPresenter 
		void IFactory.New_OPOSRegistryPresenter(IOPOSRegistryView view, IPrinterConnection printerConnection) 
		{
			// Presenter methods return nothing, and the factory keeps no reference to the new
			// presenter, so any link to the view must be set up inside the presenter's
			// constructor.
			new OPOSRegistryPresenter(view, printerConnection);
		}

		//--------------------------------------------------
		// １－２．POSPrinterConfigurationView, Presenter
		// １－２－１．POSPrinterConfigurationView
		IPOSPrinterConfigurationView IFactory.New_POSPrinterConfigurationView() 
		{
			return new POSPrinterConfigurationView();
		}

		// １－２－２．POSPrinterConfigurationPresenter
		void IFactory.New_POSPrinterConfigurationPresenter(IPOSPrinterConfigurationView view, IPOSPrinterRegistration posPrinterRegistration, PrinterModel printerModel) 
		{
			new POSPrinterConfigurationPresenter(view, posPrinterRegistration, printerModel);
		}

		//--------------------------------------------------
		// １－３．CashDrawerConfigurationView, Presenter
		// １－３－１．CashDrawerConfigurationView
		ICashDrawerConfigurationView IFactory.New_CashDrawerConfigurationView() 
		{
			return new CashDrawerConfigurationView();
		}
		/// <summary>
		/// This overload passes the on and off pulse width arrays through to the view, while the
		/// parameterless one above leaves them to the view's defaults.
		/// </summary>
		ICashDrawerConfigurationView IFactory.New_CashDrawerConfigurationView(int[] onPulseWidth, int[] offPulseWidth) 
		{
			return new CashDrawerConfigurationView(onPulseWidth, offPulseWidth);
		}
	
		// １－３－２．CashDrawerConfigurationPresenter
		void IFactory.New_CashDrawerConfigurationPresenter(ICashDrawerConfigurationView view, ICashDrawerRegistration cashDrawerRegistration, IPrinterConnection printerConnection) 
		{
			new CashDrawerConfigurationPresenter(view, cashDrawerRegistration, printerConnection);
		}

		//--------------------------------------------------
		// １－４．AllDeviceListView, ListPresenter
		// １－４－１．AllPOSPrinterListView, Presenter
		void IFactory.New_AllPOSPrinterListPresenter(IWin32Window parent, IAllDeviceListView view, IOPOSRegistry oposRegistry) 
		{
			new AllPOSPrinterListPresenter(parent, view, oposRegistry);
		}
		IAllDeviceListView IFactory.New_AllPOSPrinterListView() 
		{
			// Both the POS printer and cash drawer list presenters take an IAllDeviceListView, and
			// this is the only method here that builds one.
			return new AllDeviceListView();
		}

		// １－４－２．AllCashDrawerListView, Presenter
		void IFactory.New_AllCashDrawerListPresenter(IWin32Window parent, IAllDeviceListView view, IOPOSRegistry oposRegistry) 
		{
			// The parent window and registry are passed straight through, as in the POS printer
			// list presenter above.
			new AllCashDrawerListPresenter(parent, view, oposRegistry);
		}
	}
}
