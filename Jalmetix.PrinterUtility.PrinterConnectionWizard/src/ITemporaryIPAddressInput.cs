/*
 * Describes a dialog that collects a hardware address and an IPv4 address for temporary
 * assignment. The caller subscribes to the assign, cancel and retry requests, shows the dialog
 * over a parent window, and reads PhysicalAddress, IPAddress and dialogResult.
 */
using System.Net;
using System.Net.NetworkInformation;
using System.Windows.Forms;

namespace Jalmetix.PrinterUtility.PrinterConnectionWizard
{
    interface ITemporaryIPAddressInput
    {
        /// <summary>
        /// The assign request delivers the address as four bytes, apart from the IPAddress
        /// property.
        /// </summary>
        void SubscribeAssignTemporaryIPAddressRequestedEvent(AssignTemporaryIPAddressRequestedEventHandler handler);
        void SubscribeCancelTemporaryIPAddressAssignmentRequestedEventHandler(CancelTemporaryIPAddressAssignmentRequestedEventHandler handler);
        void SubscribeRetryTemporaryIPAddressAssignmentRequestedEventHandler(RetryTemporaryIPAddressAssignmentRequestedEventHandler handler);

        void Show(IWin32Window parent);
        void Close();

        IWin32Window Window { get; }

        PhysicalAddress PhysicalAddress { get; }
        IPAddress IPAddress { get; }
        DialogResult dialogResult { get; }
        DialogResult ShowMessageBox(string text, string caption, MessageBoxButtons buttons, MessageBoxIcon icon);
    }
}
