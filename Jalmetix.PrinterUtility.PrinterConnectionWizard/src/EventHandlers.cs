/*
 * Declares the callback signatures for user actions in each wizard step: interface type, network
 * port search and selection, temporary IP assignment, USB, serial, parallel, printer model and
 * emulation. The view interfaces accept these delegates in their Subscribe methods.
 */
namespace Jalmetix.PrinterUtility.PrinterConnectionWizard
{
    delegate void InterfaceTypeSelectedEventHandler(string name);

    delegate void NetworkPortNotFoundHelpRequestedEventHandler();
    delegate void NetworkPortSearchRequestedEventHandler();
    delegate void NetworkPortPrinterSelectedEventHandler(string identifier);

    delegate void NetworkPortSetPrinterIPAddressEventHandler(byte addressField1, byte addressField2, byte addressField3, byte addressField4);
    delegate void NetworkPortAddressChangedEventHandler(byte addressField1, byte addressField2, byte addressField3, byte addressField4);

    delegate void AssignTemporaryIPAddressRequestedEventHandler(byte addressField1, byte addressField2, byte addressField3, byte addressField4);
    delegate void CancelTemporaryIPAddressAssignmentRequestedEventHandler();
    delegate void RetryTemporaryIPAddressAssignmentRequestedEventHandler();

    delegate void USBPortRefreshPortsRequestedEventHandler();
    delegate void USBPortSelectedEventHandler(string port);

    /// <summary>
    /// Every serial setting arrives as a string, so the handler must parse and validate it.
    /// </summary>
    delegate void SerialPortConfiguredEventHandler(string port, string baudRate, string parity, string dataBits, string stopBits, string flowControl);

    delegate void ParallelPortConfiguredEventHandler(string port);

    delegate void PrinterModelSelectedEventHandler(string name);

    delegate void PrinterEmulationSelectedEventHandler(string name);
}
