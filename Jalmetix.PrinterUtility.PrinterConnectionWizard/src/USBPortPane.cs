/*
 * Lets the user pick the USB port of the chosen model. Start and the view's Refresh button both
 * run WhenUSBPortRefreshPortsRequested. That method rebuilds ports from the vendor-class
 * enumerator and from the Windows printer queues. It then shows either the list or the no-ports
 * text and reselects the connection's port. A pick stores the port with empty settings, and Next
 * accepts only a port found in the latest list.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using Jalmetix.Helpers.WizardControl;
using Jalmetix.PrinterUtility.PrinterUtilityFn;

namespace Jalmetix.PrinterUtility.PrinterConnectionWizard
{
    /// <summary>
    /// The USB ports of the chosen model: its vendor-class virtual COM ports ("USBVEN:COMn") and
    /// the Windows printer queues of its Plug and Play ids ("USBPRN:&lt;queue&gt;"). Listed each time
    /// the pane shows and on refresh.
    /// </summary>
    internal class USBPortPane : Pane
    {
        private IUSBPortView view = new USBPortView();
        /// <summary>
        /// Stays empty until Start, so Next fails its check if the pane has never been shown.
        /// </summary>
        private string[] ports = new string[0];

        public USBPortPane(IWizardPane previous, IPrinterConnection connection, bool allowCancellation)
            : base(previous, connection, allowCancellation)
        {
            view.SubscribeUSBPortRefreshPortsRequestedEvent(WhenUSBPortRefreshPortsRequested);
            view.SubscribeUSBPortSelectedEvent(WhenUSBPortSelected);
        }

        protected override bool IsLast
        {
            get { return true; }
        }

        protected override Control Start()
        {
            // The list is rebuilt each time the pane shows, so ports plugged in or removed since
            // the last visit are picked up.
            WhenUSBPortRefreshPortsRequested();
            return view.View;
        }

        protected override IWizardPane Next()
        {
            // A port stored earlier that is no longer found, such as an unplugged printer, fails
            // here even though the connection still names it.
            if (Array.IndexOf(ports, connection.PortName) < 0)
            {
                view.ShowMessageBox("Choose the USB port of the printer.", Caption, MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                return this;
            }
            return null;
        }

        private void WhenUSBPortRefreshPortsRequested()
        {
            List<string> found = new List<string>();
            // An exception ends only the vendor-class lookup. Ports already added to found are
            // kept, and the printer queues are still listed.
            try
            {
                foreach (string hardwareId in PrinterModelEnumMapper.GetUSBVEN_VID_PID(connection.PrinterModel))
                {
                    foreach (string port in USBVendorClassEnumeration.Factory.I.New_USBVendorClassEnumerator().Enumerate(hardwareId, PrinterModelEnumMapper.GetDeviceIds(connection.PrinterModel)))
                    {
                        // The same COM port can be found under several hardware ids. It is added
                        // once, so COM5 found twice appears as a single "USBVEN:COM5".
                        if (!found.Contains("USBVEN:" + port)) found.Add("USBVEN:" + port);
                    }
                }
            }
            catch (Exception)
            {
                // no vendor-class enumerator on this machine: no such ports.
            }
            // This lookup is outside the try, so an exception here leaves the method. In that case
            // ports and the view are not updated.
            foreach (string queue in Jalmetix.Helpers.Printing.Factory.I.New_WindowsPrintingToolbox().EnumPrinterNames(PrinterModelEnumMapper.GetPnPIds(connection.PrinterModel)))
            {
                found.Add("USBPRN:" + queue);
            }
            ports = found.ToArray();
            view.ListAvailablePorts(ports);
            view.ShowAvailablePortsList(ports.Length > 0);
            view.ShowNoPortsExplination(ports.Length == 0);
            // If the stored port is not in the new list, or is null, the view clears the
            // selection.
            view.SelectPort(connection.PortName);
        }

        private void WhenUSBPortSelected(string port)
        {
            connection.PortName = port;
            // USB ports carry no settings, so any serial settings string is dropped.
            connection.PortSettings = string.Empty;
        }
    }
}
