using System.Windows.Forms;

namespace Jalmetix.PrinterUtility.OPOSRegistryFn
{
	/// <summary>
	/// The list of every registered device of one kind, printers or cash drawers.
	/// </summary>
	internal interface IAllDeviceListView
	{
		event DeletePOSDeviceEventHandler DeletePOSDevieceEvent;

		void ListPOSDevices(string[] deviceList);

		void ShowDialog(IWin32Window parent);

		string Title { get; set; }

		DialogResult ShowMessageBox(string text, string caption, MessageBoxButtons buttons, MessageBoxIcon icon);
	}

	internal delegate void DeletePOSDeviceEventHandler(string device);
}
