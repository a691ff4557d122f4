/*
 * Declares the POS printer configuration dialog's view. SubscribeRequests hands it nine handlers:
 * logical name add and delete, setting changes, save, and restore defaults. The Display and Hide
 * methods push each setting of a registration into it. Show opens it under a given title. The
 * message and input boxes return the chosen button, and the input box also returns the typed text
 * through response.
 */
using System.Windows.Forms;

namespace Jalmetix.PrinterUtility.OPOSRegistryFn
{
	internal interface IPOSPrinterConfigurationView
	{
		void SubscribeRequests(
			AddNewPOSPrinterLDNRequestHandler addNewPOSPrinterLDNRequestHandler,
			DeletePOSPrinterLDNRequestHandler deletePOSPrinterLDNRequestHandler,
			POSPrinterCharacterRegionChangeRequestHandler posPrinterCharacterRegionChangeRequestHandler,
			UseStoredLogosSettingChangeRequestHandler useStoredLogosSettingChangeRequestHandler,
			POSPrinterTimeoutChangeRequestHandler posPrinterTimeoutChangeRequestHandler,
			SavePOSPrinterRegistrationRequestHandler savePOSPrinterRegistrationRequestHandler,
			RestorePOSPrinterDefaultsRequestHandler restorePOSPrinterDefaultsRequestHandler,
			POSPrinterRecLineWidthChangeRequestHandler posPrinterRecLineWidthChangeRequestHandler,
			POSPrinterTwoColorSettingChangeRequestHandler posPrinterTwoColorSettingChangeRequestHandler);

		void Show(string windowTitle);

		DialogResult ShowMessageBox(string text, string caption, MessageBoxButtons buttons, MessageBoxIcon icon);

		DialogResult ShowInputBox(string text, string caption, string defaultValue, bool acceptsBlackResponse, MessageBoxButtons buttons, out string response);

		bool LogicalDeviceActionsEnabled { get; set; }

		void ListLogicalDeviceNames(string[] names, string selectedName);

		bool UseStoredLogosSettingEnabled { get; set; }

		/// <summary>
		/// WesternEurope and Normal are one value, so either name displays the same region.
		/// </summary>
		void DisplayCharacterRegionSetting(POSPrinterCharacterRegion region);

		void HideUseStoredLogosSetting();
		void DisplayUseStoredLogosSetting(bool useStoredLogos);
		/// <summary>
		/// The timeout is shown in milliseconds as a uint, the same unit the timeout change handler
		/// reports back.
		/// </summary>
		void DisplayTimeoutSetting(uint milliseconds);
		void DisplayRecLineWidthSetting(uint width);
		void DisplayRecLineWidthSetting2(uint width);
		/// <summary>
		/// Takes the current ink type plus whether two-color printing is supported at all. The
		/// change handler reports back only a bool isTwoColor, not an InkRibbon.
		/// </summary>
		void DisplayTwoColorSetting(InkRibbon inkType, bool isSupportTwoColorPrinting);
		void SetRecLineWidth(string[] widthLine);
		void HideRecLineWidthSetting();
	}
}
