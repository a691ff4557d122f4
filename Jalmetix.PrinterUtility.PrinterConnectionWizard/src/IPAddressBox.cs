using System;
using System.Net;
using System.Windows.Forms;

namespace Jalmetix.PrinterUtility.PrinterConnectionWizard
{
    /// <summary>
    /// Four fields of 0 to 255 for an IPv4 address, named name1 to name4. The address is read
    /// from the fields' text as it is typed (a field's value follows only when it loses focus);
    /// text that is no number of 0 to 255 reads as 0.
    /// </summary>
    internal class IPAddressBox : FlowLayoutPanel
    {
        private NumericUpDown[] fields = new NumericUpDown[4];
        private bool displaying = false;

        /// <summary>
        /// Raised when the user changes a field.
        /// </summary>
        public event EventHandler AddressChanged;

        public IPAddressBox(string name)
        {
            AutoSize = true;
            WrapContents = false;
            for (int i = 0; i < fields.Length; i++)
            {
                fields[i] = new NumericUpDown();
                fields[i].Name = name + (i + 1);
                fields[i].Maximum = 255;
                fields[i].Width = 50;
                fields[i].TextChanged += field_TextChanged;
                Controls.Add(fields[i]);
            }
        }

        public byte[] AddressBytes
        {
            get
            {
                byte[] bytes = new byte[fields.Length];
                for (int i = 0; i < fields.Length; i++) byte.TryParse(fields[i].Text, out bytes[i]);
                return bytes;
            }
        }

        /// <summary>
        /// Shows an address without raising AddressChanged.
        /// </summary>
        public void Display(IPAddress address)
        {
            displaying = true;
            byte[] bytes = address.GetAddressBytes();
            for (int i = 0; i < fields.Length; i++) fields[i].Value = bytes[i];
            displaying = false;
        }

        private void field_TextChanged(object sender, EventArgs e)
        {
            if (!displaying && AddressChanged != null) AddressChanged(this, e);
        }
    }
}
