/*
 * Builds, in code, the modal dialog that asks for a temporary printer address. It holds an
 * IPAddressBox prefilled with the given address, a MAC address box and Assign, Retry and Cancel
 * buttons. The buttons only raise the subscribed events: Assign passes the four address bytes and
 * enables Retry, while Retry and Cancel pass nothing. Subscribers read the typed addresses through
 * the interface properties and report through ShowMessageBox. No button has a DialogResult set, so
 * clicking one does not close the form by itself.
 */
using System;
using System.Drawing;
using System.Net;
using System.Net.NetworkInformation;
using System.Windows.Forms;
using Jalmetix.Helpers.IPAddress;

namespace Jalmetix.PrinterUtility.PrinterConnectionWizard
{
    /// <summary>
    /// The modal dialog that asks for the address to give a printer and the printer's MAC address;
    /// Retry repeats the last request once one was made.
    /// </summary>
    internal class TemporaryIPAddressInput : Form, ITemporaryIPAddressInput
    {
        private IPAddressBox address = new IPAddressBox("numericUpDown_temporaryAddress");
        private PhysicalAddressInputBox physicalAddress = new PhysicalAddressInputBox();
        private Button button_assign = new Button();
        private Button button_retry = new Button();
        private Button button_cancel = new Button();
        private event AssignTemporaryIPAddressRequestedEventHandler assignRequested;
        private event RetryTemporaryIPAddressAssignmentRequestedEventHandler retryRequested;
        private event CancelTemporaryIPAddressAssignmentRequestedEventHandler cancelRequested;

        /// <summary>
        /// Takes the address to prefill, which IPAddressBox.Display puts in the input. The user can
        /// still change it before clicking Assign.
        /// </summary>
        public TemporaryIPAddressInput(System.Net.IPAddress ipAddress)
        {
            Name = "TemporaryIPAddressInput";
            Text = "Assign temporary IP address";
            FormBorderStyle = FormBorderStyle.FixedDialog;
            MaximizeBox = false;
            MinimizeBox = false;
            ShowInTaskbar = false;
            StartPosition = FormStartPosition.CenterParent;
            AutoSize = true;
            AutoSizeMode = AutoSizeMode.GrowAndShrink;
            address.Display(ipAddress);
            physicalAddress.Name = "physicalAddressInputBox";
            // The bottom margin of 9 leaves extra space between the MAC input and the button row.
            physicalAddress.Margin = new Padding(3, 3, 3, 9);
            button_assign.Name = "button_assign";
            button_assign.Text = "Assign";
            button_assign.Click += button_assign_Click;
            button_retry.Name = "button_retry";
            button_retry.Text = "Retry";
            // Retry starts disabled, because until Assign is clicked there is no request to
            // repeat.
            button_retry.Enabled = false;
            button_retry.Click += button_retry_Click;
            button_cancel.Name = "button_cancel";
            button_cancel.Text = "Cancel";
            button_cancel.Click += button_cancel_Click;
            // Pressing Enter clicks Assign.
            AcceptButton = button_assign;
            FlowLayoutPanel buttons = new FlowLayoutPanel();
            buttons.AutoSize = true;
            buttons.Controls.AddRange(new Control[] { button_assign, button_retry, button_cancel });
            FlowLayoutPanel layout = new FlowLayoutPanel();
            // A top-down flow stacks the five controls in order: the address label and box, the
            // MAC label and box, then the button row.
            layout.FlowDirection = FlowDirection.TopDown;
            layout.AutoSize = true;
            layout.Padding = new Padding(9);
            layout.Controls.AddRange(new Control[] { NewLabel("IP address to give the printer:"), address,
                NewLabel("MAC address of the printer (on its self-test print):"), physicalAddress, buttons });
            Controls.Add(layout);
        }

        private static Label NewLabel(string text)
        {
            Label label = new Label();
            label.Text = text;
            label.AutoSize = true;
            return label;
        }

        public void SubscribeAssignTemporaryIPAddressRequestedEvent(AssignTemporaryIPAddressRequestedEventHandler handler)
        {
            assignRequested += handler;
        }

        public void SubscribeCancelTemporaryIPAddressAssignmentRequestedEventHandler(CancelTemporaryIPAddressAssignmentRequestedEventHandler handler)
        {
            cancelRequested += handler;
        }

        public void SubscribeRetryTemporaryIPAddressAssignmentRequestedEventHandler(RetryTemporaryIPAddressAssignmentRequestedEventHandler handler)
        {
            retryRequested += handler;
        }

        /// <summary>
        /// Shows the dialog modally; it returns once the dialog is closed.
        /// </summary>
        void ITemporaryIPAddressInput.Show(IWin32Window parent)
        {
            // ShowDialog blocks until the form closes. Its return value is dropped here, and
            // callers read it through dialogResult instead.
            ShowDialog(parent);
        }

        public IWin32Window Window
        {
            get { return this; }
        }

        PhysicalAddress ITemporaryIPAddressInput.PhysicalAddress
        {
            // Returns whatever the MAC input box currently parses, read at the moment the property
            // is called.
            get { return physicalAddress.PhysicalAddress; }
        }

        System.Net.IPAddress ITemporaryIPAddressInput.IPAddress
        {
            // Builds a new IPAddress from the box's current bytes on every read. Four bytes, for
            // example, give an IPv4 address.
            get { return new System.Net.IPAddress(address.AddressBytes); }
        }

        public DialogResult dialogResult
        {
            // Exposes the Form's own DialogResult, whatever value was set when the form was
            // closed.
            get { return DialogResult; }
        }

        public DialogResult ShowMessageBox(string text, string caption, MessageBoxButtons buttons, MessageBoxIcon icon)
        {
            return MessageBox.Show(this, text, caption, buttons, icon);
        }

        private void button_assign_Click(object sender, EventArgs e)
        {
            // Retry is enabled on the first click even if no handler is subscribed. It stays
            // enabled for the rest of the dialog's life.
            button_retry.Enabled = true;
            byte[] bytes = address.AddressBytes;
            if (assignRequested != null) assignRequested(bytes[0], bytes[1], bytes[2], bytes[3]);
        }

        private void button_retry_Click(object sender, EventArgs e)
        {
            // Retry carries no address, so the subscriber must have kept the values from the last
            // Assign.
            if (retryRequested != null) retryRequested();
        }

        private void button_cancel_Click(object sender, EventArgs e)
        {
            if (cancelRequested != null) cancelRequested();
        }
    }
}
