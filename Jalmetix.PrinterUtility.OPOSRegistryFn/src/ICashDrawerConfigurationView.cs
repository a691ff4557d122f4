/*
 * Declares what the cash drawer settings presenter needs from its dialog: one call that takes all
 * ten request handlers, a display method for each setting, message and input boxes, and enable
 * flags for groups of controls. Requests flow out through the delegates, and values come back in
 * through the Display methods.
 */
using System.Windows.Forms;

namespace Jalmetix.PrinterUtility.OPOSRegistryFn
{
	/// <summary>
	/// Cash drawer settings dialog; changes arrive as requests, and the registration is written
	/// only when the save request fires.
	/// </summary>
	internal interface ICashDrawerConfigurationView
	{
		/// <summary>
		/// The presenter calls this once in its constructor, before any display call, so every
		/// request already has a handler when the window opens.
		/// </summary>
		void SubscribeRequests(
			AddNewCashDrawerLDNRequestHandler addNewCashDrawerLDNRequestHandler,
			DeleteCashDrawerLDNRequestHandler deleteCashDrawerLDNRequestHandler,
			CashDrawerCircuitChangeRequestHandler cashDrawerCircuitChangeRequestHandler,
			CashDrawerOnPulseWidthChangeRequestHandler cashDrawerOnPulseWidthChangeRequestHandler,
			CashDrawerOffPulseWidthChangeRequestHandler cashDrawerOffPulseWidthChangeRequestHandler,
			CashDrawerStatusSupportChangeRequestHandler cashDrawerStatusSupportChangeRequestHandler,
			CashDrawerStatusSignalTypeChangeRequestHandler cashDrawerStatusSignalTypeChangeRequestHandler,
			CashDrawerTimeoutChangeRequestHandler cashDrawerTimeoutChangeRequestHandler,
			SaveCashDrawerRegistrationRequestHandler saveCashDrawerRegistrationRequestHandler,
			RestoreCashDrawerDefaultsRequestHandler restoreCashDrawerDefaultsRequestHandler);

		void Show(string windowTitle);

		DialogResult ShowMessageBox(string text, string caption, MessageBoxButtons buttons, MessageBoxIcon icon);

		/// <summary>
		/// Returns the pressed button and hands back the typed text in response; the presenter
		/// treats only Cancel as a refusal.
		/// </summary>
		DialogResult ShowInputBox(string text, string caption, string defaultValue, bool acceptsBlackResponse, MessageBoxButtons buttons, out string response);

		/// <summary>
		/// The presenter turns this off when there are no logical names, so delete has nothing to
		/// act on.
		/// </summary>
		bool LogicalDeviceActionsEnabled { get; set; }

		/// <summary>
		/// Both arguments are null when no names exist; otherwise selectedName is the last of the
		/// names.
		/// </summary>
		void ListLogicalDeviceNames(string[] names, string selectedName);

		void DisplayCircuit(bool primaryCircuit);

		bool PulseWidthSettingsEnabled { get; set; }

		void DisplayOnPulseWidth(uint milliseconds);

		void DisplayOffPulseWidth(uint milliseconds);

		bool StatusSettingEnabled { get; set; }

		void DisplayStatusSupport(bool supported);

		bool StatusSignalTypeSettingEnabled { get; set; }

		void DisplayStatusSignalType(bool normalSignal);

		void DisplayTimeoutSetting(uint milliseconds);
	}

	internal delegate void AddNewCashDrawerLDNRequestHandler();
	internal delegate void DeleteCashDrawerLDNRequestHandler(string logicalName);
	internal delegate void CashDrawerCircuitChangeRequestHandler(bool primaryCircuit);
	/// <summary>
	/// Pulse widths and the timeout are unsigned milliseconds, so a negative value cannot be
	/// passed.
	/// </summary>
	internal delegate void CashDrawerOnPulseWidthChangeRequestHandler(uint milliseconds);
	internal delegate void CashDrawerOffPulseWidthChangeRequestHandler(uint milliseconds);
	internal delegate void CashDrawerStatusSupportChangeRequestHandler(bool supported);
	internal delegate void CashDrawerStatusSignalTypeChangeRequestHandler(bool normalSignal);
	internal delegate void CashDrawerTimeoutChangeRequestHandler(uint milliseconds);
}
