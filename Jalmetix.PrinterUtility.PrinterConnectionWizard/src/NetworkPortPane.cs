/*
 * Lets the user settle the printer's IPv4 address and, on Next, writes it to the connection as a
 * port name with the TCP prefix, which ends the wizard. The address is held in one field. The
 * constructor seeds it from an existing "TCP:" port name, and every view event overwrites it: a
 * picked search result, each edit of the address fields, or a temporary address assigned by MAC
 * address. Assignment runs in a separate dialog whose assign, retry and cancel events come back
 * into this pane, which records a success in assignedAddress for the method that opened the
 * dialog.
 */
using System;
using System.Collections.Generic;
using System.Net;
using System.Windows.Forms;
using Jalmetix.Helpers.IPAddress;
using Jalmetix.Helpers.WizardControl;
using Jalmetix.PrinterUtility.NetworkPrinterDiscovery;
using Jalmetix.PrinterUtility.PrinterUtilityFn;

namespace Jalmetix.PrinterUtility.PrinterConnectionWizard
{
    /// <summary>
    /// The IP address of a network printer ("TCP:&lt;address&gt;"): one that a search found, one
    /// typed in, or one given to the printer for now through its MAC address (ARP).
    /// </summary>
    internal class NetworkPortPane : Pane
    {
        private const int DiscoveryTimeout = 3000;
        private const int AssignmentTimeout = 3000;
        private const string TCP_Prefix = "TCP:";
        private INetworkPortView view = new NetworkPortView();
        private INetworkPrinterExplorer explorer = NetworkPrinterDiscovery.Factory.Instance.New_NetworkPrinterExplorer();
        /// <summary>
        /// Keyed by the text line shown for each printer, so a selection in the view leads back to
        /// that printer's data.
        /// </summary>
        private Dictionary<string, INetworkPrinterData> printersFound = new Dictionary<string, INetworkPrinterData>();
        private IPAddress address = IPAddress.Any;
        private ITemporaryIPAddressInput temporaryIPAddressInput;
        /// <summary>
        /// Kept between attempts so that Retry resends the address of the last Assign request.
        /// </summary>
        private IPAddress requestedAddress;
        private IPAddress assignedAddress;

        public NetworkPortPane(IWizardPane previous, IPrinterConnection connection, bool allowCancellation)
            : base(previous, connection, allowCancellation)
        {
            // A port name without the prefix leaves the address at Any. One with the prefix but an
            // unreadable rest is reset to Any, because a failed TryParse sets its out value to
            // null.
            if (connection.PortName.StartsWith(TCP_Prefix) && !IPAddress.TryParse(connection.PortName.Substring(TCP_Prefix.Length), out address))
            {
                address = IPAddress.Any;
            }
            view.SubscribeNetworkPortSearchRequestedEvent(WhenNetworkPortSearchRequested);
            view.SubscribeNetworkPortNotFoundHelpRequestedEvent(WhenNetworkPortNotFoundHelpRequested);
            view.SubscribeNetworkPortPrinterSelectedEvent(WhenNetworkPortPrinterSelected);
            view.SubscribeNetworkPortAddressChangedEvent(WhenNetworkPortAddressChanged);
            view.SubscribeNetworkPortSetPrinterIPAddressEvent(WhenNetworkPortSetPrinterIPAddress);
        }

        protected override bool IsLast
        {
            get { return true; }
        }

        protected override Control Start()
        {
            view.DisplayAddress(address);
            return view.View;
        }

        protected override IWizardPane Next()
        {
            if (address.Equals(IPAddress.Any))
            {
                view.ShowMessageBox("Search for the printer and choose it, or type its IP address.", Caption, MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                return this;
            }
            if (!IsHostAddress(address))
            {
                view.ShowMessageBox(InvalidAddressMessage(address), Caption, MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                return this;
            }
            connection.PortName = TCP_Prefix + address;
            connection.PortSettings = string.Empty;
            return null;
        }

        /// <summary>
        /// An address a single printer can have: not 0.x.x.x, multicast or reserved.
        /// </summary>
        private static bool IsHostAddress(IPAddress ipAddress)
        {
            byte first = ipAddress.GetAddressBytes()[0];
            return first != 0 && first < 224;
        }

        private static string InvalidAddressMessage(IPAddress ipAddress)
        {
            return ipAddress + " is not the address of a printer. Type the printer's IP address.";
        }

        private void WhenNetworkPortSearchRequested()
        {
            INetworkPrinterData[] printers;
            try
            {
                // The search runs with DiscoveryTimeout. Any exception counts as finding no
                // printers, which empties the list.
                printers = explorer.Discover(DiscoveryTimeout);
            }
            catch (Exception)
            {
                printers = new INetworkPrinterData[0];
            }
            // Clearing first drops the lines of earlier searches. Printers that produce the same
            // line overwrite one another, so each line appears once.
            printersFound.Clear();
            foreach (INetworkPrinterData printer in printers)
            {
                printersFound[printer.IPAddress + "   " + printer.Model + "   " + AddressConverter.StringifyPhysicalAddress(printer.PhysicalAddress)] = printer;
            }
            view.ListPrinters(new List<string>(printersFound.Keys).ToArray());
        }

        private void WhenNetworkPortNotFoundHelpRequested()
        {
            view.ShowMessageBox("If the printer is not found, check that it is switched on and connected to this computer's network, and search again.\n\n" +
                "If you know the printer's IP address (its self-test print shows it), type it.\n\n" +
                "A printer without a usable IP address can be given one for now: type the address, click \"Assign temporary IP address...\" " +
                "and enter the printer's MAC address (also on the self-test print).", Caption, MessageBoxButtons.OK, MessageBoxIcon.Information);
        }

        private void WhenNetworkPortPrinterSelected(string identifier)
        {
            // The identifier is a line from the last search, so it looks up that printer and shows
            // its address in the fields.
            address = printersFound[identifier].IPAddress;
            view.DisplayAddress(address);
        }

        private void WhenNetworkPortAddressChanged(byte addressField1, byte addressField2, byte addressField3, byte addressField4)
        {
            address = new IPAddress(new byte[] { addressField1, addressField2, addressField3, addressField4 });
        }

        private void WhenNetworkPortSetPrinterIPAddress(byte addressField1, byte addressField2, byte addressField3, byte addressField4)
        {
            // Cleared first so that an address assigned in an earlier dialog is not taken for this
            // one.
            assignedAddress = null;
            temporaryIPAddressInput = new TemporaryIPAddressInput(new IPAddress(new byte[] { addressField1, addressField2, addressField3, addressField4 }));
            temporaryIPAddressInput.SubscribeAssignTemporaryIPAddressRequestedEvent(WhenAssignTemporaryIPAddressRequested);
            temporaryIPAddressInput.SubscribeRetryTemporaryIPAddressAssignmentRequestedEventHandler(WhenRetryTemporaryIPAddressAssignmentRequested);
            temporaryIPAddressInput.SubscribeCancelTemporaryIPAddressAssignmentRequestedEventHandler(WhenCancelTemporaryIPAddressAssignmentRequested);
            temporaryIPAddressInput.Show(view.View);
            // Set only when AssignTemporaryIPAddress succeeded during this dialog; a cancelled or
            // failed dialog leaves the address unchanged.
            if (assignedAddress != null)
            {
                address = assignedAddress;
                view.DisplayAddress(address);
            }
        }

        private void WhenAssignTemporaryIPAddressRequested(byte addressField1, byte addressField2, byte addressField3, byte addressField4)
        {
            requestedAddress = new IPAddress(new byte[] { addressField1, addressField2, addressField3, addressField4 });
            AssignTemporaryIPAddress();
        }

        private void WhenRetryTemporaryIPAddressAssignmentRequested()
        {
            AssignTemporaryIPAddress();
        }

        private void WhenCancelTemporaryIPAddressAssignmentRequested()
        {
            temporaryIPAddressInput.Close();
        }

        /// <summary>
        /// Gives the requested address to the printer of the entered MAC address; on failure the
        /// dialog stays open for Retry or Cancel.
        /// </summary>
        private void AssignTemporaryIPAddress()
        {
            if (!IsHostAddress(requestedAddress))
            {
                temporaryIPAddressInput.ShowMessageBox(InvalidAddressMessage(requestedAddress), Caption, MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                return;
            }
            try
            {
                explorer.AssignTemporaryIPAddress(requestedAddress, temporaryIPAddressInput.PhysicalAddress, AssignmentTimeout);
            }
            catch (Exception)
            {
                temporaryIPAddressInput.ShowMessageBox("The printer did not answer at " + requestedAddress + ". Check the MAC address and that the printer " +
                    "is switched on and connected to this computer's network, then click Retry; or click Cancel.", Caption, MessageBoxButtons.OK, MessageBoxIcon.Warning);
                return;
            }
            // Recorded before Close so that WhenNetworkPortSetPrinterIPAddress can take it over
            // once Show returns.
            assignedAddress = requestedAddress;
            temporaryIPAddressInput.Close();
        }
    }
}
