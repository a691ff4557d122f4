using System.Windows.Forms;

namespace Jalmetix.Helpers.CountDownMessageBox
{
    /// <summary>
    /// Factory to show count down message boxes.
    /// </summary>
    public interface IFactory
    {
        /// <summary>
        /// Shows a message box that closes itself after a given time.
        /// </summary>
        /// <param name="message">The message to show.</param>
        /// <param name="caption">The caption of the message box.</param>
        /// <param name="timeOutInSeconds">The amount of seconds before the message box closes.</param>
        /// <returns>The result of the message box.</returns>
        DialogResult New_CountDownMessageBox(string message, string caption, int timeOutInSeconds);
    }
}
