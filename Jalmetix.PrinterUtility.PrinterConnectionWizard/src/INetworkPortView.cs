using System.Net;
using System.Windows.Forms;

namespace Jalmetix.PrinterUtility.PrinterConnectionWizard
{
    /// <summary>
    /// The printers a search found, the address field, and the requests for help and for a
    /// temporary address.
    /// </summary>
    interface INetworkPortView
    {
        Control View { get; }

        void SubscribeNetworkPortSearchRequestedEvent(NetworkPortSearchRequestedEventHandler handler);
        void SubscribeNetworkPortNotFoundHelpRequestedEvent(NetworkPortNotFoundHelpRequestedEventHandler handler);
        void SubscribeNetworkPortPrinterSelectedEvent(NetworkPortPrinterSelectedEventHandler handler);
        void SubscribeNetworkPortAddressChangedEvent(NetworkPortAddressChangedEventHandler handler);
        void SubscribeNetworkPortSetPrinterIPAddressEvent(NetworkPortSetPrinterIPAddressEventHandler handler);

        /// <summary>
        /// One line per printer found; selecting a line raises it as the printer's identifier.
        /// </summary>
        void ListPrinters(string[] printers);

        /// <summary>
        /// Shows the address in the address field without raising its change.
        /// </summary>
        void DisplayAddress(IPAddress address);

        DialogResult ShowMessageBox(string text, string caption, MessageBoxButtons buttons, MessageBoxIcon icon);
    }
}
