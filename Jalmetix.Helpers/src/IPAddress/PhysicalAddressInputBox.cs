/*
 * Lets the user type a six-byte MAC address into six two-digit hex fields separated by ":" labels.
 * Every field shares one KeyDown handler and one TextChanged handler, which tell the fields apart
 * by comparing the sender with each field. KeyDown accepts only hex digits and a few editing keys,
 * and moves focus between fields on separators, arrows, Backspace and full fields. TextChanged
 * rebuilds the whole address through the PhysicalAddress getter and raises PhysicalAddressChanged.
 * The setter sets the updatingDisplay flag while it writes all six fields, so subscribers get a
 * single notification instead of six.
 */
using System;
using System.ComponentModel;
using System.Windows.Forms;
using System.Net;
using System.Net.NetworkInformation;
using System.Globalization;
using System.Management;


namespace Jalmetix.Helpers.IPAddress
{
    /// <summary>
    /// Handler for changes of the address entered in a <see cref="PhysicalAddressInputBox"/>.
    /// </summary>
    public delegate void PhysicalAddressChangedEventHandler(Object sender, PhysicalAddress address);

    /// <summary>
    /// A user control that will only accept a valid user-entered MAC address.
    /// </summary>
    public partial class PhysicalAddressInputBox : UserControl
    {
        /// <summary>
        /// True only while the PhysicalAddress setter is writing the six fields. TextChanged checks
        /// it and skips raising the event for those writes.
        /// </summary>
        private bool updatingDisplay = false;
        /// <summary>
        /// Backing delegate for PhysicalAddressChanged. The event accessors change it under a lock,
        /// and both the setter and TextChanged invoke it when it is not null.
        /// </summary>
        private PhysicalAddressChangedEventHandler m_PhysicalAddressChanged;

        public PhysicalAddressInputBox()
        {
            // Creates the six fields and five ":" labels, and attaches every field to
            // textBox_FieldN_TextChanged and textBox_FieldN_KeyDown.
            InitializeComponent();
        }

        /// <summary>
        /// Fills the leading fields with the given bytes and locks them.
        /// Prefixes shorter than one or longer than six bytes are ignored.
        /// </summary>
        public void AddPreFix(byte[] prefix)
        {
            // A null prefix throws a NullReferenceException here. Lengths 0 and 7 or more return
            // without touching any field.
            int length = prefix.Length;
            if (length < 1 || length > 6)
                return;

            // The checks run from the sixth byte down, and field 1 is always filled. For example,
            // {0x00, 0x1A} sets field 1 to "00" and field 2 to "1A" and disables both, while
            // fields 3 to 6 keep whatever they held.
            if (length >= 6)
            {
                // BitConverter.ToString on a one-byte array gives two uppercase hex digits, such
                // as 0x0A becoming "0A". updatingDisplay is not set here, so each field written
                // also raises PhysicalAddressChanged through TextChanged if anyone is subscribed.
                textBox_Field6.Text = BitConverter.ToString(new byte[] { prefix[5] });
                textBox_Field6.Enabled = false;
            }
            if (length >= 5)
            {
                textBox_Field5.Text = BitConverter.ToString(new byte[] { prefix[4] });
                textBox_Field5.Enabled = false;
            }
            if (length >= 4)
            {
                textBox_Field4.Text = BitConverter.ToString(new byte[] { prefix[3] });
                textBox_Field4.Enabled = false;
            }
            if (length >= 3)
            {
                textBox_Field3.Text = BitConverter.ToString(new byte[] { prefix[2] });
                textBox_Field3.Enabled = false;
            }
            if (length >= 2)
            {
                textBox_Field2.Text = BitConverter.ToString(new byte[] { prefix[1] });
                textBox_Field2.Enabled = false;
            }
            // Disabled fields stop keyboard input, but the PhysicalAddress setter can still
            // overwrite them.
            textBox_Field1.Text = BitConverter.ToString(new byte[] { prefix[0] });
            textBox_Field1.Enabled = false;
        }

        /// <summary>
        /// This list of values will be from 00 to FF separated by ':'.
        /// </summary>
        [Browsable(false)]
        public PhysicalAddress PhysicalAddress
        {
            get
            {
                // Each field is parsed as hex, so upper and lower case both work. An empty field
                // counts as 0. For example, fields "1", "a", "" and so on give the bytes 01 0A 00
                // 00 00 00.
                return new PhysicalAddress(new byte[] {
                     textBox_Field1.Text.Length > 0 ? byte.Parse(textBox_Field1.Text, NumberStyles.HexNumber) : (byte)0,
                     textBox_Field2.Text.Length > 0 ? byte.Parse(textBox_Field2.Text, NumberStyles.HexNumber) : (byte)0,
                     textBox_Field3.Text.Length > 0 ? byte.Parse(textBox_Field3.Text, NumberStyles.HexNumber) : (byte)0,
                     textBox_Field4.Text.Length > 0 ? byte.Parse(textBox_Field4.Text, NumberStyles.HexNumber) : (byte)0,
                     textBox_Field5.Text.Length > 0 ? byte.Parse(textBox_Field5.Text, NumberStyles.HexNumber) : (byte)0,
                     textBox_Field6.Text.Length > 0 ? byte.Parse(textBox_Field6.Text, NumberStyles.HexNumber) : (byte)0 });

            }
            set
            {
                // Keeps TextChanged from raising the event six times with partly updated
                // addresses. The single event after the loop reports the final value.
                updatingDisplay = true;
                // Reads indexes 0 to 5, so an address with fewer than six bytes throws an
                // IndexOutOfRangeException and a null value throws a NullReferenceException. Bytes
                // past the sixth are not shown. Each byte is written as two uppercase digits, such
                // as 0x0A becoming "0A".
                byte[] bytes = value.GetAddressBytes();
                textBox_Field1.Text = bytes[0].ToString("X2");
                textBox_Field2.Text = bytes[1].ToString("X2");
                textBox_Field3.Text = bytes[2].ToString("X2");
                textBox_Field4.Text = bytes[3].ToString("X2");
                textBox_Field5.Text = bytes[4].ToString("X2");
                textBox_Field6.Text = bytes[5].ToString("X2");
                updatingDisplay = false;

                // The event receives the value that was passed in, not one read back from the
                // fields.
                if (m_PhysicalAddressChanged != null)
                    m_PhysicalAddressChanged(this, value);
            }
        }

        public event PhysicalAddressChangedEventHandler PhysicalAddressChanged
        {
            add
            {
                // Add and remove both lock on the control instance, so concurrent subscriptions do
                // not lose each other's handlers.
                lock (this)
                {
                    m_PhysicalAddressChanged += value;
                }
            }
            remove
            {
                lock (this)
                {
                    m_PhysicalAddressChanged -= value;
                }
            }
        }

        /// <summary>
        /// Performs validity checking on the data entered.
        /// Checks to see if the incoming Keys value is a hex digit.
        /// If either of the Alt or Control keys are pressed as
        /// well, the key press is suppressed.
        /// </summary>
        private void textBox_FieldN_KeyDown(object sender, KeyEventArgs e)
        {
            TextBox tbC = (TextBox)sender;

            // Any Ctrl or Alt combination is rejected, including one with Shift added. From here
            // on the only modifier allowed is Shift alone.
            if (e.Modifiers != System.Windows.Forms.Keys.None && e.Modifiers != System.Windows.Forms.Keys.Shift)
            {
                e.SuppressKeyPress = true;
                return;
            }

            // Shift decides two things below: whether a digit key counts as a digit at all, and
            // which case a letter A to F gets.
            bool bShift = e.Modifiers == System.Windows.Forms.Keys.Shift;

            string sF = "";

            switch (e.KeyCode)
            {
                // Shift with a top-row digit key produces a symbol rather than a digit, so it is
                // rejected. Numpad digits do not check Shift.
                case Keys.D0:
                    if (bShift)
                    {
                        e.SuppressKeyPress = true;
                        return;
                    }
                    sF += "0";
                    break;

                case Keys.D1:
                    if (bShift)
                    {
                        e.SuppressKeyPress = true;
                        return;
                    }
                    sF += "1";
                    break;

                case Keys.D2:
                    if (bShift)
                    {
                        e.SuppressKeyPress = true;
                        return;
                    }
                    sF += "2";
                    break;

                case Keys.D3:
                    if (bShift)
                    {
                        e.SuppressKeyPress = true;
                        return;
                    }
                    sF += "3";
                    break;

                case Keys.D4:
                    if (bShift)
                    {
                        e.SuppressKeyPress = true;
                        return;
                    }
                    sF += "4";
                    break;

                case Keys.D5:
                    if (bShift)
                    {
                        e.SuppressKeyPress = true;
                        return;
                    }
                    sF += "5";
                    break;

                case Keys.D6:
                    if (bShift)
                    {
                        e.SuppressKeyPress = true;
                        return;
                    }
                    sF += "6";
                    break;

                case Keys.D7:
                    if (bShift)
                    {
                        e.SuppressKeyPress = true;
                        return;
                    }
                    sF += "7";
                    break;

                case Keys.D8:
                    if (bShift)
                    {
                        e.SuppressKeyPress = true;
                        return;
                    }
                    sF += "8";
                    break;

                case Keys.D9:
                    if (bShift)
                    {
                        e.SuppressKeyPress = true;
                        return;
                    }
                    sF += "9";
                    break;

                case Keys.NumPad0:
                    sF += "0";
                    break;

                case Keys.NumPad1:
                    sF += "1";
                    break;

                case Keys.NumPad2:
                    sF += "2";
                    break;

                case Keys.NumPad3:
                    sF += "3";
                    break;

                case Keys.NumPad4:
                    sF += "4";
                    break;

                case Keys.NumPad5:
                    sF += "5";
                    break;

                case Keys.NumPad6:
                    sF += "6";
                    break;

                case Keys.NumPad7:
                    sF += "7";
                    break;

                case Keys.NumPad8:
                    sF += "8";
                    break;

                case Keys.NumPad9:
                    sF += "9";
                    break;

                // The case of a letter only changes how it is displayed. The getter parses "a" and
                // "A" to the same value.
                case Keys.A:
                    sF += bShift ? "A" : "a";
                    break;

                case Keys.B:
                    sF += bShift ? "B" : "b";
                    break;
                case Keys.C:
                    sF += bShift ? "C" : "c";
                    break;
                case Keys.D:
                    sF += bShift ? "D" : "d";
                    break;
                case Keys.E:
                    sF += bShift ? "E" : "e";
                    break;
                case Keys.F:
                    sF += bShift ? "F" : "f";
                    break;

                // If the field still has text, the key goes through and the TextBox deletes a
                // character as usual. Either way the method returns before the length check at the
                // end.
                case Keys.Back:
                    if (tbC.Text.Length == 0)
                    {
                        e.SuppressKeyPress = true;
                        TextBox tbP2 = null;
                        // When field 1 is empty there is no previous field, so the key is simply
                        // swallowed.
                        if (tbC == textBox_Field6) { tbP2 = textBox_Field5; }
                        else if (tbC == textBox_Field5) { tbP2 = textBox_Field4; }
                        else if (tbC == textBox_Field4) { tbP2 = textBox_Field3; }
                        else if (tbC == textBox_Field3) { tbP2 = textBox_Field2; }
                        else if (tbC == textBox_Field2) { tbP2 = textBox_Field1; }
                        if (tbP2 != null)
                        {
                            // Removes the last character of the previous field and puts the caret
                            // at its end, so backspacing through the separators keeps deleting.
                            // For example, an empty field 3 with field 2 holding "1A" leaves field
                            // 2 as "1" with the caret after it.
                            if (tbP2.Text.Length > 0)
                                tbP2.Text = tbP2.Text.Substring(0, tbP2.Text.Length - 1);
                            tbP2.Select(tbP2.Text.Length, 0);
                            tbP2.Focus();
                        }
                    }
                    return;

                // Only Shift with this key, which types ":", works as a separator. The plain key
                // is rejected.
                case Keys.OemSemicolon:
                    if (!bShift)
                    {
                        e.SuppressKeyPress = true;
                        return;
                    }

                    // The ":" itself is never inserted. It only moves focus to the next field.
                    e.SuppressKeyPress = true;

                    // Focus stays put while the current field is empty or has a selection. Field 6
                    // has no next field, so the key just falls through to the return.
                    if (tbC.Text.Length == 0)
                        return;

                    if (tbC.SelectedText.Length != 0)
                        return;

                    if (tbC == textBox_Field1)
                    {
                        textBox_Field2.SelectAll();
                        textBox_Field2.Focus();
                        return;
                    }
                    else if (tbC == textBox_Field2)
                    {
                        textBox_Field3.SelectAll();
                        textBox_Field3.Focus();
                        return;
                    }
                    else if (tbC == textBox_Field3)
                    {
                        textBox_Field4.SelectAll();
                        textBox_Field4.Focus();
                        return;
                    }
                    else if (tbC == textBox_Field4)
                    {
                        textBox_Field5.SelectAll();
                        textBox_Field5.Focus();
                        return;
                    }
                    else if (tbC == textBox_Field5)
                    {
                        textBox_Field6.SelectAll();
                        textBox_Field6.Focus();
                        return;
                    }
                    return;

                // Delete is passed to the TextBox unchanged and skips the length check.
                case Keys.Delete:
                    return;

                case Keys.Left:
                case Keys.Up:
                    // Leaving the field only happens with the caret at its start. Focus then goes
                    // to the end of the previous field, and field 1 keeps focus.
                    if (tbC.SelectionStart == 0)
                    {
                        e.SuppressKeyPress = true;
                        if (tbC == textBox_Field6)
                        {
                            textBox_Field5.Select(textBox_Field5.Text.Length, 0);
                            textBox_Field5.Focus();
                            return;
                        }
                        else if (tbC == textBox_Field5)
                        {
                            textBox_Field4.Select(textBox_Field4.Text.Length, 0);
                            textBox_Field4.Focus();
                            return;
                        }
                        else if (tbC == textBox_Field4)
                        {
                            textBox_Field3.Select(textBox_Field3.Text.Length, 0);
                            textBox_Field3.Focus();
                            return;
                        }
                        else if (tbC == textBox_Field3)
                        {
                            textBox_Field2.Select(textBox_Field2.Text.Length, 0);
                            textBox_Field2.Focus();
                            return;
                        }
                        else if (tbC == textBox_Field2)
                        {
                            textBox_Field1.Select(textBox_Field1.Text.Length, 0);
                            textBox_Field1.Focus();
                            return;
                        }
                    }
                    return;

                case Keys.Right:
                case Keys.Down:
                    // The mirror of Left/Up: with the caret at the end, focus goes to the start of
                    // the next field, and field 6 keeps focus.
                    if (tbC.SelectionStart == tbC.Text.Length)
                    {
                        e.SuppressKeyPress = true;
                        if (tbC == textBox_Field1)
                        {
                            textBox_Field2.Select(0, 0);
                            textBox_Field2.Focus();
                            return;
                        }
                        else if (tbC == textBox_Field2)
                        {
                            textBox_Field3.Select(0, 0);
                            textBox_Field3.Focus();
                            return;
                        }
                        else if (tbC == textBox_Field3)
                        {
                            textBox_Field4.Select(0, 0);
                            textBox_Field4.Focus();
                            return;
                        }
                        else if (tbC == textBox_Field4)
                        {
                            textBox_Field5.Select(0, 0);
                            textBox_Field5.Focus();
                            return;
                        }
                        else if (tbC == textBox_Field5)
                        {
                            textBox_Field6.Select(0, 0);
                            textBox_Field6.Focus();
                            return;
                        }
                    }
                    return;

                // Every key not handled above is rejected, including hex-looking keys from other
                // key codes.
                default:
                    e.SuppressKeyPress = true;
                    return;

            }

            // Builds the text the field would have after the key so it can be checked before the
            // key is accepted.
            string sT = tbC.Text;
            // With a selection, the selected part is replaced by the new character. For example,
            // "1A" fully selected plus "B" gives "B".
            if (tbC.SelectionLength > 0) { sT = tbC.Text.Substring(0, tbC.SelectionStart); }
            sT += sF;
            // With no selection the character is appended to the end, whatever the caret position.
            // For example, "1" plus "a" gives "1a".
            if (tbC.SelectionLength > 0) { sT += tbC.Text.Substring(tbC.SelectionStart + tbC.SelectionLength); }
            // Two hex digits per field, so "1A" plus "B" giving "1AB" is rejected.
            if (sT.Length > 2)
            {
                e.SuppressKeyPress = true;
                return;
            }
            int iT = int.Parse(sT, NumberStyles.HexNumber);
            if (iT > 255)
            {
                e.SuppressKeyPress = true;
                return;
            }

            // Once this key fills the field with two characters, focus moves to the next field
            // with its text selected, so the next digit replaces it. Field 6 has no successor and
            // keeps focus.
            if (sT.Length == 2)
            {
                if (tbC == textBox_Field1)
                {
                    textBox_Field2.SelectAll();
                    textBox_Field2.Focus();
                    return;
                }
                else if (tbC == textBox_Field2)
                {
                    textBox_Field3.SelectAll();
                    textBox_Field3.Focus();
                    return;
                }
                else if (tbC == textBox_Field3)
                {
                    textBox_Field4.SelectAll();
                    textBox_Field4.Focus();
                    return;
                }
                else if (tbC == textBox_Field4)
                {
                    textBox_Field5.SelectAll();
                    textBox_Field5.Focus();
                    return;
                }
                else if (tbC == textBox_Field5)
                {
                    textBox_Field6.SelectAll();
                    textBox_Field6.Focus();
                    return;
                }
            }
        }

        private void textBox_FieldN_TextChanged(object sender, EventArgs e)
        {
            // Skips the six writes made by the PhysicalAddress setter, which raises the event once
            // itself.
            if (updatingDisplay) { return; }

            if (this.m_PhysicalAddressChanged == null) { return; }
            // Raised on every change to any field, including a single typed character or a
            // Backspace edit. The address is rebuilt from all six fields, with empty fields as 0.
            this.m_PhysicalAddressChanged(this, this.PhysicalAddress);
        }

        private void PhysicalAddressInputBox_Enter(object sender, EventArgs e)
        {

        }
    }
}
