/*
 * Abstracts the USB-port step's view. The caller lists the detected ports and switches between the
 * port list and the no-ports explanation. It handles refresh and selection events and can
 * preselect a port with SelectPort.
 */
using System.Windows.Forms;

namespace Jalmetix.PrinterUtility.PrinterConnectionWizard
{
    interface IUSBPortView
    {
        Control View { get; }
        void ShowAvailablePortsList(bool visible);
        void ShowNoPortsExplination(bool visible);
        void ListAvailablePorts(string[] availablePorts);

        void SubscribeUSBPortRefreshPortsRequestedEvent(USBPortRefreshPortsRequestedEventHandler handler);
        void SubscribeUSBPortSelectedEvent(USBPortSelectedEventHandler handler);

        void SelectPort(string port);

        DialogResult ShowMessageBox(string text, string caption, MessageBoxButtons buttons, MessageBoxIcon icon);

    }
}
