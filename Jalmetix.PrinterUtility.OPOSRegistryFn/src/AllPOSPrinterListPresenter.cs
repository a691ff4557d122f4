/*
 * Shows a modal dialog listing the POS printers the registry reports, deleting one on confirmed
 * request and relisting. The constructor blocks in ShowDialog until the dialog closes.
 */
using System.Windows.Forms;

using Jalmetix.PrinterUtility.OPOSRegistryFn.Properties;

namespace Jalmetix.PrinterUtility.OPOSRegistryFn
{
	internal class AllPOSPrinterListPresenter
	{
		private IAllDeviceListView view;
		private IOPOSRegistry oposRegistry;

		public AllPOSPrinterListPresenter(IWin32Window parent, IAllDeviceListView _view, IOPOSRegistry _oposRegistry)
		{
			view = _view;
			oposRegistry = _oposRegistry;

			// Wired before ShowDialog, which blocks, so delete requests made while the dialog is
			// open reach the handler.
			view.DeletePOSDevieceEvent += new DeletePOSDeviceEventHandler(WhenDeletePOSPrinterRequested);

			view.Title = Resources.String_AllRegisteredPOSPrinters;
			view.ListPOSDevices(oposRegistry.RegisteredPOSPrinters);
			view.ShowDialog(parent);
		}

		private void WhenDeletePOSPrinterRequested(string POSPrinter)
		{
			// Any result other than No goes on to delete.
			if(view.ShowMessageBox(Resources.String_DeleteDevice_Confirmation, Resources.String_ConfirmationTitle, MessageBoxButtons.YesNo, MessageBoxIcon.Exclamation) == DialogResult.No)
				return;

			oposRegistry.DeletePOSPrinter(POSPrinter);
			// Reread from the registry so the list shows the deletion.
			view.ListPOSDevices(oposRegistry.RegisteredPOSPrinters);
		}
	}
}
