/*
 * Shows the USB ports found, with a prompt at the top and a Refresh button at the bottom. Between
 * them, a port list and a no-ports label fill the same space, and the pane decides which one is
 * visible. ListAvailablePorts and SelectPort set the selecting flag, so the list's
 * SelectedIndexChanged raises portSelected only for picks made by the user. Refresh just raises
 * refreshPortsRequested.
 */
using System;
using System.Windows.Forms;

namespace Jalmetix.PrinterUtility.PrinterConnectionWizard
{
    /// <summary>
    /// The USB ports found, or why none is listed, and a button to look again.
    /// </summary>
    internal class USBPortView : UserControl, IUSBPortView
    {
        private Label label_prompt = new Label();
        private ListBox listBox_ports = new ListBox();
        private Label label_noPorts = new Label();
        private Button button_refresh = new Button();
        /// <summary>
        /// Set to true while the list is filled or selected in code, so changes made in code are
        /// not reported as the user's choice.
        /// </summary>
        private bool selecting = false;
        private event USBPortRefreshPortsRequestedEventHandler refreshPortsRequested;
        private event USBPortSelectedEventHandler portSelected;

        public USBPortView()
        {
            label_prompt.Text = "Choose the USB port of the printer:";
            label_prompt.Dock = DockStyle.Top;
            label_prompt.Height = 30;
            listBox_ports.Name = "listBox_ports";
            listBox_ports.Dock = DockStyle.Fill;
            // Without whole-row sizing, the docked list fills exactly the space between the prompt
            // and the button.
            listBox_ports.IntegralHeight = false;
            listBox_ports.SelectedIndexChanged += listBox_ports_SelectedIndexChanged;
            label_noPorts.Name = "label_noPorts";
            label_noPorts.Dock = DockStyle.Fill;
            label_noPorts.Text = "No USB port of this printer model was found. Connect the printer with a USB cable and switch it on; " +
                "a printer that uses a Windows driver needs its printer queue installed. Then click Refresh.";
            button_refresh.Name = "button_refresh";
            button_refresh.Text = "Refresh";
            button_refresh.Dock = DockStyle.Bottom;
            button_refresh.Click += button_refresh_Click;
            Controls.Add(listBox_ports);
            Controls.Add(label_noPorts);
            Controls.Add(button_refresh);
            // The prompt and the button are added last, so docking places them first at the top
            // and bottom. The list and the no-ports label then both fill the space left; only one
            // of them is meant to be visible.
            Controls.Add(label_prompt);
        }

        public Control View
        {
            get { return this; }
        }

        public void ShowAvailablePortsList(bool visible)
        {
            listBox_ports.Visible = visible;
        }

        public void ShowNoPortsExplination(bool visible)
        {
            label_noPorts.Visible = visible;
        }

        public void ListAvailablePorts(string[] availablePorts)
        {
            selecting = true;
            // Clearing drops any selection and may raise SelectedIndexChanged. The flag stops that
            // from reaching the pane as a user choice. The pane restores the choice afterwards
            // through SelectPort.
            listBox_ports.Items.Clear();
            listBox_ports.Items.AddRange(availablePorts);
            selecting = false;
        }

        public void SubscribeUSBPortRefreshPortsRequestedEvent(USBPortRefreshPortsRequestedEventHandler handler)
        {
            refreshPortsRequested += handler;
        }

        public void SubscribeUSBPortSelectedEvent(USBPortSelectedEventHandler handler)
        {
            portSelected += handler;
        }

        public void SelectPort(string port)
        {
            selecting = true;
            // Items.IndexOf gives -1 for a port that is not listed or is null, and that clears the
            // selection instead of throwing.
            listBox_ports.SelectedIndex = listBox_ports.Items.IndexOf(port);
            selecting = false;
        }

        public DialogResult ShowMessageBox(string text, string caption, MessageBoxButtons buttons, MessageBoxIcon icon)
        {
            return MessageBox.Show(this, text, caption, buttons, icon);
        }

        private void listBox_ports_SelectedIndexChanged(object sender, EventArgs e)
        {
            // A cleared selection, a change made in code and a view with no subscriber all raise
            // nothing.
            if (!selecting && listBox_ports.SelectedItem != null && portSelected != null)
            {
                portSelected((string)listBox_ports.SelectedItem);
            }
        }

        private void button_refresh_Click(object sender, EventArgs e)
        {
            // Refresh carries no data. The pane's handler lists the ports again and calls back
            // into this view.
            if (refreshPortsRequested != null) refreshPortsRequested();
        }
    }
}
