using System.Windows.Forms;

namespace Jalmetix.Helpers.MsgBox
{
    /// <summary>
    /// Shows message boxes.
    /// </summary>
    public interface IMsgBoxProvider
    {
        /// <summary>
        /// Shows a message box and returns the button the user chose.
        /// </summary>
        DialogResult Show(string text, string caption, MessageBoxButtons buttons, MessageBoxIcon icon);
    }

    /// <summary>
    /// The IMsgBoxProvider over the Windows Forms MessageBox.
    /// </summary>
    internal class MsgBoxProvider : IMsgBoxProvider
    {
        DialogResult IMsgBoxProvider.Show(string text, string caption, MessageBoxButtons buttons, MessageBoxIcon icon)
        {
            return MessageBox.Show(text, caption, buttons, icon);
        }
    }
}
