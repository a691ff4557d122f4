/*
 * Declares the main window's view, which receives eighteen user-action handlers through
 * SubscribeRequests. The presenter pushes state into it through properties and list methods and
 * asks the user questions through message and input boxes. Device-related members come in matching
 * POS printer and cash drawer sets.
 */
using System.Windows.Forms;

namespace Jalmetix.PrinterUtility.OPOSRegistryFn
{
	internal interface IOPOSRegistryView
	{
		/// <summary>
		/// Takes nine POS printer handlers, then nine cash drawer handlers in the same order.
		/// Method groups convert to any delegate of matching shape, so swapping two parameterless
		/// handlers still compiles; keep the order exact.
		/// </summary>
		void SubscribeRequests(
			InstallPOSPrinterCORequestHandler installPOSPrinterCORequestHandler,
			UninstallPOSPrinterCORequestHandler uninstallPOSPrinterCORequestHandler,
			InstallPOSPrinterSORequestHandler installPOSPrinterSORequestHandler,
			UninstallPOSPrinterSORequestHandler uninstallPOSPrinterSORequestHandler,
			AddNewPOSPrinterRequestHandler addNewPOSPrinterRequestHandler,
			TestPOSPrinterRequestHandler testPOSPrinterRequestHandler,
			ConfigurePOSPrinterRequestHandler configurePOSPrinterRequestHandler,
			DeletePOSPrinterRequestHandler deletePOSPrinterRequestHandler,
			SeeAllPOSPrintersRequestHandler seeAllPOSPrintersRequestHandler,
			InstallCashDrawerCORequestHandler installCashDrawerCORequestHandler,
			UninstallCashDrawerCORequestHandler uninstallCashDrawerCORequestHandler,
			InstallCashDrawerSORequestHandler installCashDrawerSORequestHandler,
			UninstallCashDrawerSORequestHandler uninstallCashDrawerSORequestHandler,
			AddNewCashDrawerRequestHandler addNewCashDrawerRequestHandler,
			TestCashDrawerRequestHandler testCashDrawerRequestHandler,
			ConfigureCashDrawerRequestHandler configureCashDrawerRequestHandler,
			DeleteCashDrawerRequestHandler deleteCashDrawerRequestHandler,
			SeeAllCashDrawersRequestHandler seeAllCashDrawersRequestHandler);

		/// <summary>
		/// The view as a Windows Forms Control, for a caller to host.
		/// </summary>
		Control View { get; }

		DialogResult ShowMessageBox(string text, string caption, MessageBoxButtons buttons, MessageBoxIcon icon);

		/// <summary>
		/// The return value carries the button chosen, while the typed text comes back through the
		/// out parameter response.
		/// </summary>
		DialogResult ShowInputBox(string text, string caption, string defaultValue, bool acceptsBlankResponse, MessageBoxButtons buttons, out string response);

		// POSPrinter
		bool POSPrinterDisplayVisible { get; set; }

		/// <summary>
		/// Several members have no getter, so state flows one way: the presenter sets them and can
		/// never read them back. Visibility, info text and actions-enabled can be read as well.
		/// </summary>
		bool POSPrinterCCODisplayEnable { set; }

		string POSPrinterCOInfo { get; set; }

		bool POSPrinterSODisplayEnable { set; }

		string POSPrinterSOInfo { get; set; }

		/// <summary>
		/// Takes the whole device name list together with the name to select; ListCashDrawerDevices
		/// below has the same shape.
		/// </summary>
		void ListPOSPrinterDevices(string[] posPrinterDevices, string selectedPOSPrinterDevice);

		bool POSPrinterDeviceActionsEnabled { get; set; }

		bool InstalledPOSPrinterCO { set; }

		bool InstalledPOSPrinterSO { set; }

		// CashDrawer
		bool CashDrawerDisplayVisible { get; set; }

		bool CashDrawerCCODisplayEnabled { set; }

		string CashDrawerCOInfo { get; set; }

		bool CashDrawerSODisplayEnabled { set; }

		string CashDrawerSOInfo { get; set; }

		void ListCashDrawerDevices(string[] cashDrawerDevices, string selectedCashDrawerDevice);

		bool CashDrawerDeviceActionsEnabled { get; set; }

		bool InstalledCashDrawerCO { set; }

		bool InstalledCashDrawerSO { set; }
	}

	/// <summary>
	/// Only Test, Configure and Delete carry a device name string. Install, uninstall, add-new and
	/// see-all take no argument.
	/// </summary>
	internal delegate void InstallPOSPrinterCORequestHandler();
	internal delegate void UninstallPOSPrinterCORequestHandler();
	internal delegate void InstallPOSPrinterSORequestHandler();
	internal delegate void UninstallPOSPrinterSORequestHandler();
	internal delegate void AddNewPOSPrinterRequestHandler();
	internal delegate void TestPOSPrinterRequestHandler(string posPrinter);
	internal delegate void ConfigurePOSPrinterRequestHandler(string posPrinter);
	internal delegate void DeletePOSPrinterRequestHandler(string posPrinter);
	internal delegate void SeeAllPOSPrintersRequestHandler();
	internal delegate void InstallCashDrawerCORequestHandler();
	internal delegate void UninstallCashDrawerCORequestHandler();
	internal delegate void InstallCashDrawerSORequestHandler();
	internal delegate void UninstallCashDrawerSORequestHandler();
	internal delegate void AddNewCashDrawerRequestHandler();
	internal delegate void TestCashDrawerRequestHandler(string cashDrawer);
	internal delegate void ConfigureCashDrawerRequestHandler(string cashDrawer);
	internal delegate void DeleteCashDrawerRequestHandler(string cashDrawer);
	internal delegate void SeeAllCashDrawersRequestHandler();
}
