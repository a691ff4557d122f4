using System;
using System.Windows.Forms;
using Jalmetix.Helpers.WizardControl;
using Jalmetix.PrinterUtility.PrinterUtilityFn;

namespace Jalmetix.PrinterUtility.PrinterConnectionWizard
{
    /// <summary>
    /// The COM port of a serial printer and its settings, kept in the connection as the toolbox and
    /// the port layer read them: "baud,parity,data bits,stop bits,flow" such as "9600,n,8,1,h"
    /// (parity e, o or n; flow h for DTR/DSR, c for RTS/CTS, n for none).
    /// </summary>
    internal class SerialPortPane : Pane
    {
        private const string DefaultSettings = "9600,n,8,1,h";
        private static readonly string[] parityCodes = new string[] { "e", "o", "n" };
        private static readonly string[] parityModes = new string[] { "Even", "Odd", "None" };
        private static readonly string[] flowControlCodes = new string[] { "h", "c", "n" };
        private static readonly string[] flowControlModes = new string[] { "DTR/DSR", "RTS/CTS", "None" };
        private ISerialPortView view = new SerialPortView();
        private string[] ports;

        public SerialPortPane(IWizardPane previous, IPrinterConnection connection, bool allowCancellation)
            : base(previous, connection, allowCancellation)
        {
            ports = LocalPorts("COM");
            view.AddAvailablePorts(ports);
            view.AddAvailableBaudRates(new string[] { "4800", "9600", "19200", "38400", "57600", "115200" });
            view.AddAvailableParityModes(parityModes);
            view.AddAvailableDataBitCounts(new string[] { "7", "8" });
            view.AddAvailableStopBitCounts(new string[] { "1", "2" });
            view.AddAvailableFlowControlModes(flowControlModes);
            view.SubscribeSerialPortConfiguredEvent(WhenSerialPortConfigured);
        }

        protected override bool IsLast
        {
            get { return true; }
        }

        /// <summary>
        /// The value of the other list at the index of value in one list; an unknown value maps to
        /// the last ("None").
        /// </summary>
        private static string Map(string value, string[] from, string[] to)
        {
            int index = Array.IndexOf(from, value);
            return to[index < 0 ? to.Length - 1 : index];
        }

        protected override Control Start()
        {
            bool serial = Array.IndexOf(ports, connection.PortName) >= 0;
            string[] settings = (serial ? connection.PortSettings : DefaultSettings).Split(',');
            if (settings.Length < 5) settings = DefaultSettings.Split(',');
            string port = serial ? connection.PortName : (ports.Length > 0 ? ports[0] : null);
            string parity = Map(settings[1], parityCodes, parityModes);
            string flowControl = Map(settings[4], flowControlCodes, flowControlModes);
            view.DisplayConfiguration(port, settings[0], parity, settings[2], settings[3], flowControl);
            if (port != null) WhenSerialPortConfigured(port, settings[0], parity, settings[2], settings[3], flowControl);
            return view.View;
        }

        protected override IWizardPane Next()
        {
            if (Array.IndexOf(ports, connection.PortName) < 0)
            {
                view.ShowMessageBox("Choose the COM port of the printer.", Caption, MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                return this;
            }
            return null;
        }

        private void WhenSerialPortConfigured(string port, string baudRate, string parity, string dataBits, string stopBits, string flowControl)
        {
            connection.PortName = port;
            connection.PortSettings = baudRate + "," + Map(parity, parityModes, parityCodes) + "," + dataBits + "," + stopBits + "," +
                Map(flowControl, flowControlModes, flowControlCodes);
        }
    }
}
