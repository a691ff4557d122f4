/*
 * Builds the network page. It has a prompt, a list of printers found, a row with Search and a help
 * link, and a row with the four address fields and the temporary-address button. User actions
 * become plain events for the subscribed pane: a search request, a help request, the picked list
 * line, the four address bytes on each edit, and the same bytes when the assign button is clicked.
 * ListPrinters and DisplayAddress change the controls without raising the matching events, so only
 * the user's own actions reach the pane.
 */
using System;
using System.Net;
using System.Windows.Forms;

namespace Jalmetix.PrinterUtility.PrinterConnectionWizard
{
    /// <summary>
    /// The printers found, the search and help controls, and the printer's address with the button
    /// that assigns it for now.
    /// </summary>
    internal class NetworkPortView : UserControl, INetworkPortView
    {
        private ListBox listBox_printers = new ListBox();
        private Button button_search = new Button();
        private LinkLabel linkLabel_notFound = new LinkLabel();
        /// <summary>
        /// Its fields are named numericUpDown_address1 to numericUpDown_address4.
        /// </summary>
        private IPAddressBox address = new IPAddressBox("numericUpDown_address");
        private Button button_setIPAddress = new Button();
        /// <summary>
        /// True while ListPrinters refills the list, so selection changes caused by Clear are not
        /// reported as a pick.
        /// </summary>
        private bool listing = false;
        private event NetworkPortSearchRequestedEventHandler searchRequested;
        private event NetworkPortNotFoundHelpRequestedEventHandler notFoundHelpRequested;
        private event NetworkPortPrinterSelectedEventHandler printerSelected;
        private event NetworkPortAddressChangedEventHandler addressChanged;
        private event NetworkPortSetPrinterIPAddressEventHandler setPrinterIPAddress;

        public NetworkPortView()
        {
            Label prompt = new Label();
            prompt.Text = "Search for the printer on the network and choose it, or type its IP address:";
            prompt.Dock = DockStyle.Top;
            prompt.Height = 30;
            listBox_printers.Name = "listBox_printers";
            listBox_printers.Dock = DockStyle.Fill;
            listBox_printers.IntegralHeight = false;
            listBox_printers.SelectedIndexChanged += listBox_printers_SelectedIndexChanged;
            button_search.Name = "button_search";
            button_search.Text = "Search";
            button_search.Click += button_search_Click;
            linkLabel_notFound.Name = "linkLabel_notFound";
            linkLabel_notFound.Text = "The printer is not found";
            linkLabel_notFound.AutoSize = true;
            linkLabel_notFound.Margin = new Padding(3, 8, 3, 0);
            linkLabel_notFound.LinkClicked += linkLabel_notFound_LinkClicked;
            Label addressLabel = new Label();
            addressLabel.Text = "IP address:";
            addressLabel.AutoSize = true;
            addressLabel.Margin = new Padding(3, 8, 3, 0);
            address.AddressChanged += address_AddressChanged;
            button_setIPAddress.Name = "button_setIPAddress";
            button_setIPAddress.Text = "Assign temporary IP address...";
            button_setIPAddress.AutoSize = true;
            button_setIPAddress.Click += button_setIPAddress_Click;
            FlowLayoutPanel searchRow = new FlowLayoutPanel();
            searchRow.Dock = DockStyle.Bottom;
            searchRow.AutoSize = true;
            searchRow.Controls.AddRange(new Control[] { button_search, linkLabel_notFound });
            FlowLayoutPanel addressRow = new FlowLayoutPanel();
            addressRow.Dock = DockStyle.Bottom;
            addressRow.AutoSize = true;
            addressRow.Controls.AddRange(new Control[] { addressLabel, address, button_setIPAddress });
            // Docking lays out the last-added control first. The prompt goes to the top, the
            // address row to the bottom edge, and the search row just above it. The list, added
            // first, fills the space left between them.
            Controls.Add(listBox_printers);
            Controls.Add(searchRow);
            Controls.Add(addressRow);
            Controls.Add(prompt);
        }

        public Control View
        {
            get { return this; }
        }

        public void SubscribeNetworkPortSearchRequestedEvent(NetworkPortSearchRequestedEventHandler handler)
        {
            searchRequested += handler;
        }

        public void SubscribeNetworkPortNotFoundHelpRequestedEvent(NetworkPortNotFoundHelpRequestedEventHandler handler)
        {
            notFoundHelpRequested += handler;
        }

        public void SubscribeNetworkPortPrinterSelectedEvent(NetworkPortPrinterSelectedEventHandler handler)
        {
            printerSelected += handler;
        }

        public void SubscribeNetworkPortAddressChangedEvent(NetworkPortAddressChangedEventHandler handler)
        {
            addressChanged += handler;
        }

        public void SubscribeNetworkPortSetPrinterIPAddressEvent(NetworkPortSetPrinterIPAddressEventHandler handler)
        {
            setPrinterIPAddress += handler;
        }

        public void ListPrinters(string[] printers)
        {
            listing = true;
            listBox_printers.Items.Clear();
            listBox_printers.Items.AddRange(printers);
            listing = false;
        }

        public void DisplayAddress(IPAddress ipAddress)
        {
            // Goes through IPAddressBox.Display, which suppresses AddressChanged, so showing a
            // found or assigned address does not come back as an edit.
            address.Display(ipAddress);
        }

        public DialogResult ShowMessageBox(string text, string caption, MessageBoxButtons buttons, MessageBoxIcon icon)
        {
            return MessageBox.Show(this, text, caption, buttons, icon);
        }

        private void listBox_printers_SelectedIndexChanged(object sender, EventArgs e)
        {
            // A null SelectedItem, as when the selection is cleared, raises nothing.
            if (!listing && listBox_printers.SelectedItem != null && printerSelected != null)
            {
                printerSelected((string)listBox_printers.SelectedItem);
            }
        }

        private void button_search_Click(object sender, EventArgs e)
        {
            // The search runs on this thread inside the handler, so the wait cursor shows until
            // the subscribers return.
            Cursor = Cursors.WaitCursor;
            if (searchRequested != null) searchRequested();
            Cursor = Cursors.Default;
        }

        private void linkLabel_notFound_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            if (notFoundHelpRequested != null) notFoundHelpRequested();
        }

        private void address_AddressChanged(object sender, EventArgs e)
        {
            // A field whose text is not a number from 0 to 255, such as an empty one, gives 0.
            // Typing 192, 168, nothing, 5 reports 192, 168, 0, 5.
            byte[] bytes = address.AddressBytes;
            if (addressChanged != null) addressChanged(bytes[0], bytes[1], bytes[2], bytes[3]);
        }

        private void button_setIPAddress_Click(object sender, EventArgs e)
        {
            // The bytes are read from the field text at the moment of the click, so a value that
            // has been typed but not yet committed is still used.
            byte[] bytes = address.AddressBytes;
            if (setPrinterIPAddress != null) setPrinterIPAddress(bytes[0], bytes[1], bytes[2], bytes[3]);
        }
    }
}
