using System.Globalization;
using System.Windows.Forms;

namespace Jalmetix.PrinterUtility.WindowsPrinterQueueFn
{
    /// <summary>
    /// Text box for a size in millimetres. Only digits and one decimal separator can be typed, so
    /// the paper size dialog can parse the text as a number.
    /// </summary>
    internal class NumberBox : TextBox
    {
        protected override void OnKeyPress(KeyPressEventArgs e)
        {
            string separator = CultureInfo.CurrentCulture.NumberFormat.NumberDecimalSeparator;
            bool isSeparator = e.KeyChar.ToString() == separator && !Text.Contains(separator);
            e.Handled = !char.IsControl(e.KeyChar) && !char.IsDigit(e.KeyChar) && !isSeparator;
            base.OnKeyPress(e);
        }
    }
}
