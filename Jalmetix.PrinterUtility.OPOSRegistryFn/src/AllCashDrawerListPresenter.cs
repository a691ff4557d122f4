/*
 * Lists every registered cash drawer and deletes one when the user asks and confirms. The
 * constructor wires the delete event, sets the title and fills the list before it shows the view.
 * After each deletion the list is read again from the registry, so the removed device drops out.
 */
using System.Windows.Forms;

using Jalmetix.PrinterUtility.OPOSRegistryFn.Properties;

namespace Jalmetix.PrinterUtility.OPOSRegistryFn
{
	/// <summary>
	/// The cash drawer counterpart of AllPOSPrinterListPresenter, on the same list view.
	/// </summary>
	internal class AllCashDrawerListPresenter
	{
		private IAllDeviceListView view;
		private IOPOSRegistry oposRegistry;

		public AllCashDrawerListPresenter(IWin32Window parent, IAllDeviceListView _view, IOPOSRegistry _oposRegistry)
		{
			view = _view;
			oposRegistry = _oposRegistry;

			view.DeletePOSDevieceEvent += new DeletePOSDeviceEventHandler(WhenDeleteCashDrawerRequested);

			view.Title = Resources.String_AllRegisteredCashDrawers;
			view.ListPOSDevices(oposRegistry.RegisteredCashDrawers);
			view.ShowDialog(parent);
		}

		private void WhenDeleteCashDrawerRequested(string cashDrawer)
		{
			// Only an answer of No stops the deletion.
			if (view.ShowMessageBox(Resources.String_DeleteDevice_Confirmation, Resources.String_ConfirmationTitle, MessageBoxButtons.YesNo, MessageBoxIcon.Exclamation) == DialogResult.No)
				return;

			oposRegistry.DeleteCashDrawer(cashDrawer);
			view.ListPOSDevices(oposRegistry.RegisteredCashDrawers);
		}
	}
}
