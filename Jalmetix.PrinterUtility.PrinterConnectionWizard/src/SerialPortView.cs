/*
 * Builds the serial settings view: a two-column table with a label and a drop-down list for each
 * of port, baud rate, parity, data bits, stop bits and flow control. The Add methods fill the
 * lists. DisplayConfiguration selects values with the displaying flag set. One shared
 * SelectedIndexChanged handler raises serialPortConfigured with all six selected strings, but only
 * for changes made outside DisplayConfiguration and only once every list has a selection.
 */
using System;
using System.Windows.Forms;

namespace Jalmetix.PrinterUtility.PrinterConnectionWizard
{
    /// <summary>
    /// One list per serial setting; a change raises the whole configuration.
    /// </summary>
    internal class SerialPortView : UserControl, ISerialPortView
    {
        private ComboBox comboBox_port = new ComboBox();
        private ComboBox comboBox_baudRate = new ComboBox();
        private ComboBox comboBox_parity = new ComboBox();
        private ComboBox comboBox_dataBits = new ComboBox();
        private ComboBox comboBox_stopBits = new ComboBox();
        private ComboBox comboBox_flowControl = new ComboBox();
        /// <summary>
        /// Set to true only while DisplayConfiguration runs. Setting a selection in code raises
        /// SelectedIndexChanged at once, and this flag makes the handler ignore it.
        /// </summary>
        private bool displaying = false;
        private event SerialPortConfiguredEventHandler serialPortConfigured;

        public SerialPortView()
        {
            TableLayoutPanel table = new TableLayoutPanel();
            table.Dock = DockStyle.Fill;
            table.ColumnCount = 2;
            string[] labels = { "Port:", "Baud rate:", "Parity:", "Data bits:", "Stop bits:", "Flow control:" };
            // The labels, combo boxes and names arrays line up by index. Entry i goes into row i
            // of the table, so the three arrays must keep the same order.
            ComboBox[] comboBoxes = { comboBox_port, comboBox_baudRate, comboBox_parity, comboBox_dataBits, comboBox_stopBits, comboBox_flowControl };
            string[] names = { "comboBox_port", "comboBox_baudRate", "comboBox_parity", "comboBox_dataBits", "comboBox_stopBits", "comboBox_flowControl" };
            for (int i = 0; i < comboBoxes.Length; i++)
            {
                Label label = new Label();
                label.Text = labels[i];
                label.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
                comboBoxes[i].Name = names[i];
                // DropDownList stops the user typing free text, so SelectedItem is always either
                // null or one of the strings added through the Add methods.
                comboBoxes[i].DropDownStyle = ComboBoxStyle.DropDownList;
                // All six lists share one handler, so changing any single setting raises the whole
                // configuration again.
                comboBoxes[i].SelectedIndexChanged += comboBox_SelectedIndexChanged;
                table.Controls.Add(label, 0, i);
                table.Controls.Add(comboBoxes[i], 1, i);
            }
            Label prompt = new Label();
            prompt.Text = "Choose the COM port of the printer and the settings the printer uses:";
            prompt.Dock = DockStyle.Top;
            prompt.Height = 30;
            Controls.Add(table);
            // The prompt is added after the table. Docking handles the last-added control first,
            // so the prompt takes the top 30 pixels and the filling table takes the rest.
            Controls.Add(prompt);
        }

        public Control View
        {
            get { return this; }
        }

        public void AddAvailablePorts(string[] ports)
        {
            comboBox_port.Items.AddRange(ports);
        }

        public void AddAvailableBaudRates(string[] baudRates)
        {
            comboBox_baudRate.Items.AddRange(baudRates);
        }

        public void AddAvailableParityModes(string[] parityModes)
        {
            comboBox_parity.Items.AddRange(parityModes);
        }

        public void AddAvailableDataBitCounts(string[] dataBitCounts)
        {
            comboBox_dataBits.Items.AddRange(dataBitCounts);
        }

        public void AddAvailableStopBitCounts(string[] stopBitModes)
        {
            comboBox_stopBits.Items.AddRange(stopBitModes);
        }

        public void AddAvailableFlowControlModes(string[] flowControls)
        {
            comboBox_flowControl.Items.AddRange(flowControls);
        }

        public void SubscribeSerialPortConfiguredEvent(SerialPortConfiguredEventHandler handler)
        {
            serialPortConfigured += handler;
        }

        /// <summary>
        /// Selects the values without raising the configuration.
        /// </summary>
        public void DisplayConfiguration(string port, string baudRate, string parity, string dataBits, string stopBits, string flowControl)
        {
            // The flag is raised before the six selections so that none of them reaches
            // subscribers as a user change.
            displaying = true;
            comboBox_port.SelectedItem = port;
            comboBox_baudRate.SelectedItem = baudRate;
            comboBox_parity.SelectedItem = parity;
            comboBox_dataBits.SelectedItem = dataBits;
            comboBox_stopBits.SelectedItem = stopBits;
            comboBox_flowControl.SelectedItem = flowControl;
            // From here on, selection changes count as user changes again.
            displaying = false;
        }

        public DialogResult ShowMessageBox(string text, string caption, MessageBoxButtons buttons, MessageBoxIcon icon)
        {
            return MessageBox.Show(this, text, caption, buttons, icon);
        }

        private void comboBox_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Nothing is raised during DisplayConfiguration or when no one has subscribed.
            if (displaying || serialPortConfigured == null) return;
            foreach (ComboBox comboBox in new ComboBox[] { comboBox_port, comboBox_baudRate, comboBox_parity, comboBox_dataBits, comboBox_stopBits, comboBox_flowControl })
            {
                // The event fires only for a full configuration. For example, with no COM ports
                // listed the port stays null, so changing the baud rate raises nothing.
                if (comboBox.SelectedItem == null) return;
            }
            // The casts hold because every item was added as a string.
            serialPortConfigured((string)comboBox_port.SelectedItem, (string)comboBox_baudRate.SelectedItem, (string)comboBox_parity.SelectedItem,
                (string)comboBox_dataBits.SelectedItem, (string)comboBox_stopBits.SelectedItem, (string)comboBox_flowControl.SelectedItem);
        }
    }
}
