/*
 * Drives the settings dialog for one cash drawer registration. The constructor gives the view one
 * handler per request, fills the logical name list and the current settings, then shows the
 * window. Each setting request changes one registration property in memory through Change, which
 * turns any exception into an error box. Only the save request calls SaveRegistration. The logical
 * name and reset requests have their own try blocks and redraw their part of the view from the
 * registration.
 */
using System.Windows.Forms;

using Jalmetix.PrinterUtility.PrinterUtilityFn;
using Jalmetix.PrinterUtility.OPOSRegistryFn.Properties;

namespace Jalmetix.PrinterUtility.OPOSRegistryFn
{
	/// <summary>
	/// Joins the cash drawer settings dialog to one cash drawer registration, the way
	/// POSPrinterConfigurationPresenter does for a printer. Settings change the registration in
	/// memory; only the save request writes them.
	/// </summary>
	internal class CashDrawerConfigurationPresenter
	{
		private ICashDrawerConfigurationView view;
		private ICashDrawerRegistration cashDrawer;

		public CashDrawerConfigurationPresenter(ICashDrawerConfigurationView _view, ICashDrawerRegistration _cashDrawer, IPrinterConnection printerConnection)
		{
			view = _view;
			cashDrawer = _cashDrawer;

			view.SubscribeRequests(
				new AddNewCashDrawerLDNRequestHandler(WhenAddCashDrawerLDNRequested),
				new DeleteCashDrawerLDNRequestHandler(WhenDeleteCashDrawerLDNRequested),
				new CashDrawerCircuitChangeRequestHandler(WhenCircuitChangeRequested),
				new CashDrawerOnPulseWidthChangeRequestHandler(WhenOnPulseWidthChangeRequested),
				new CashDrawerOffPulseWidthChangeRequestHandler(WhenOffPulseWidthChangeRequested),
				new CashDrawerStatusSupportChangeRequestHandler(WhenStatusSupportChangeRequested),
				new CashDrawerStatusSignalTypeChangeRequestHandler(WhenStatusSignalTypeChangeRequested),
				new CashDrawerTimeoutChangeRequestHandler(WhenTimeoutChangeRequested),
				new SaveCashDrawerRegistrationRequestHandler(WhenSaveCashDrawerRegistrationRequested),
				new RestoreCashDrawerDefaultsRequestHandler(WhenRestoreCashDrawerDefaultsRequested));

			// The list and settings are filled before Show, so the window opens with the
			// registration's current values.
			UpdateLDNList();
			DisplaySettings();

			// The title is the device name followed by the Configuration resource string, e.g.
			// "Drawer1" becomes "Drawer1 Configuration".
			view.Show(cashDrawer.DeviceName + Resources.String_Configuration);
		}

		private void WhenAddCashDrawerLDNRequested()
		{
			string logicalName;
			// Only Cancel stops here; OK goes on with whatever text was typed.
			if (view.ShowInputBox(Resources.String_LDNQuery_InputText, Resources.String_LDNQuery_InputTitle, string.Empty, false, MessageBoxButtons.OKCancel, out logicalName) == DialogResult.Cancel)
			{
				return;
			}
			// A name with a backslash is refused here, before it reaches the registration, and the
			// list stays as it was.
			if (logicalName.Contains("\\"))
			{
				view.ShowMessageBox(Resources.String_BadLogicalPOSName, Resources.String_FailureTitle, MessageBoxButtons.OK, MessageBoxIcon.Hand);
				return;
			}
			try
			{
				// If adding throws, the failure box is shown and the list is not redrawn.
				cashDrawer.AddLogicalName(logicalName);
				UpdateLDNList();
			}
			catch
			{
				view.ShowMessageBox(Resources.String_AddLDN_FailureText, Resources.String_FailureTitle, MessageBoxButtons.OK, MessageBoxIcon.Hand);
			}
		}

		private void WhenDeleteCashDrawerLDNRequested(string name)
		{
			// Only No stops the deletion of the name that came with the view's request.
			if (view.ShowMessageBox(Resources.String_DeleteLogicalDevice_Confirmation, Resources.String_ConfirmationTitle, MessageBoxButtons.YesNo, MessageBoxIcon.Exclamation) == DialogResult.No)
			{
				return;
			}
			try
			{
				cashDrawer.DeleteLogicalName(name);
				UpdateLDNList();
			}
			catch
			{
				view.ShowMessageBox(Resources.String_DeleteLDN_FailureText, Resources.String_FailureTitle, MessageBoxButtons.OK, MessageBoxIcon.Hand);
			}
		}

		private void WhenCircuitChangeRequested(bool primaryCircuit)
		{
			Change(delegate
			{
				// true selects the primary circuit, as the view reports it.
				cashDrawer.Channel1 = primaryCircuit;
				// The second circuit may reset the pulse widths, so they are shown again.
				view.DisplayOnPulseWidth(cashDrawer.OnPulseWidth);
				view.DisplayOffPulseWidth(cashDrawer.OffPulseWidth);
			});
		}

		private void WhenOnPulseWidthChangeRequested(uint milliseconds)
		{
			// Values go to the registration unchecked; if it refuses one by throwing, Change
			// reports it.
			Change(delegate { cashDrawer.OnPulseWidth = milliseconds; });
		}

		private void WhenOffPulseWidthChangeRequested(uint milliseconds)
		{
			Change(delegate { cashDrawer.OffPulseWidth = milliseconds; });
		}

		private void WhenStatusSupportChangeRequested(bool supported)
		{
			Change(delegate { cashDrawer.CapStatus = supported; });
		}

		private void WhenStatusSignalTypeChangeRequested(bool normalSignal)
		{
			Change(delegate { cashDrawer.ActiveHigh = normalSignal; });
		}

		private void WhenTimeoutChangeRequested(uint milliseconds)
		{
			Change(delegate { cashDrawer.TimeOut = milliseconds; });
		}

		private void WhenSaveCashDrawerRegistrationRequested()
		{
			// Saving also runs through Change, so a failed write shows the same setting failure
			// message as a refused value.
			Change(delegate { cashDrawer.SaveRegistration(); });
		}

		private void WhenRestoreCashDrawerDefaultsRequested()
		{
			try
			{
				// After a reset every setting is redrawn, but the logical name list is not read
				// again.
				cashDrawer.ResetDefaults();
				DisplaySettings();
			}
			catch
			{
				view.ShowMessageBox(Resources.String_RestoreDefaults_FailureText, Resources.String_FailureTitle, MessageBoxButtons.OK, MessageBoxIcon.Hand);
			}
		}

		/// <summary>
		/// Pushes the six settings from the registration to the view. It runs at start and after a
		/// reset; single changes are not redrawn because the view already shows them.
		/// </summary>
		private void DisplaySettings()
		{
			view.DisplayCircuit(cashDrawer.Channel1);
			view.DisplayOnPulseWidth(cashDrawer.OnPulseWidth);
			view.DisplayOffPulseWidth(cashDrawer.OffPulseWidth);
			view.DisplayStatusSupport(cashDrawer.CapStatus);
			view.DisplayStatusSignalType(cashDrawer.ActiveHigh);
			view.DisplayTimeoutSetting(cashDrawer.TimeOut);
		}

		/// <summary>
		/// Runs one setting change; a refused value or a failed save is reported, and the view keeps
		/// what the user picked.
		/// </summary>
		private void Change(MethodInvoker change)
		{
			try
			{
				change();
			}
			catch
			{
				view.ShowMessageBox(Resources.String_SettingRegistration_FailureText, Resources.String_FailureTitle, MessageBoxButtons.OK, MessageBoxIcon.Hand);
			}
		}

		/// <summary>
		/// Lists the logical names again after every change; the last one is selected.
		/// </summary>
		private void UpdateLDNList()
		{
			string[] logicalNames = cashDrawer.GetLogicalNames();
			// With no names, a null list and a null selection are passed and the name actions are
			// turned off. For names {"A", "B"}, "B" is selected.
			if (logicalNames.Length == 0)
			{
				view.ListLogicalDeviceNames(null, null);
				view.LogicalDeviceActionsEnabled = false;
				return;
			}
			view.ListLogicalDeviceNames(logicalNames, logicalNames[logicalNames.Length - 1]);
			view.LogicalDeviceActionsEnabled = true;
		}
	}
}
