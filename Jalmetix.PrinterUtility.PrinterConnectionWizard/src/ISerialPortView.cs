/*
 * Abstracts the serial-port step's Windows Forms view. The caller fills each option list through
 * the AddAvailable methods and subscribes to the configured event. DisplayConfiguration pushes a
 * full set of settings back into the view.
 */
using System.Windows.Forms;

namespace Jalmetix.PrinterUtility.PrinterConnectionWizard
{
    interface ISerialPortView
    {
        Control View { get; }
        void AddAvailablePorts(string[] ports);
        void AddAvailableBaudRates(string[] baudRates);
        void AddAvailableParityModes(string[] parityModes);
        void AddAvailableDataBitCounts(string[] dataBitCounts);
        void AddAvailableStopBitCounts(string[] stopBitModes);
        void AddAvailableFlowControlModes(string[] flowControls);

        void SubscribeSerialPortConfiguredEvent(SerialPortConfiguredEventHandler handler);

        void DisplayConfiguration(string port, string baudRate, string parity, string dataBits, string stopBits, string flowControl);

        DialogResult ShowMessageBox(string text, string caption, MessageBoxButtons buttons, MessageBoxIcon icon);
    }
}
