/*
 * Defines the kinds of interface a printer can be connected through as an enum. The six main
 * members hold 0 to 5 and NotSet holds 999, while most further names are aliases that share one of
 * those numbers. Enum.Parse accepts any alias and returns the shared number, but ToString on a
 * shared number may return any one of its names, so code should compare values and not their text.
 */
namespace Jalmetix.PrinterUtility.PrinterUtilityFn
{
    /// <summary>
    /// プリンタの接続に使用可能なインターフェースの種類
    /// </summary>
    public enum InterfaceType
    {
        /// <summary>
        /// Values are written out explicitly, so numbers that have been stored or passed around
        /// stay the same even if members are reordered.
        /// </summary>
        Serial = 0,
        Parallel = 1,
        USB = 2,
        Ethernet = 3,
        WiFi = 4,
        Bluetooth = 5,
        NotSet = 999,
        // Other names the parts use for these interfaces; the ones from 100 on stand for none of them.
        COM = Serial,
        IF_Serial = Serial,
        RS232 = Serial,
        IF_USB = USB,
        InterfaceTypeUsb = USB,
        SingleMode = USB,
        Usb = USB,
        USBDevice = USB,
        USBPrinter = USB,
        USBPrn = USB,
        WindowsSpooler = USB,
        ETHERNET = Ethernet,
        IF_Ethernet = Ethernet,
        InterfaceTypeEthernet = Ethernet,
        LAN = Ethernet,
        Lan = Ethernet,
        Net = Ethernet,
        Network = Ethernet,
        PORT9100 = Ethernet,
        RJ45 = Ethernet,
        TCP = Ethernet,
        TCP_IP = Ethernet,
        TCPIP = Ethernet,
        Wireless = WiFi,
        WIRELESSLAN = WiFi,
        WLAN = WiFi,
        BLUETOOTH = Bluetooth,
        Bluetooth_HID = Bluetooth,
        BluetoothEnh = Bluetooth,
        BluetoothOBEX = Bluetooth,
        BluetoothSPP = Bluetooth,
        InterfaceTypeBluetooth = Bluetooth,
        InterfaceTypeBluetoothLE = Bluetooth,
        NA = NotSet,
        AndroidAccessory = 100,
        IF_Epson = 101,
        IF_eSA = 102,
        InterfaceTypeMfi = 103,
        IPAddress = 104,
        IrDA = 105,
        LOCALTALK = 106,
        OPOS = 107,
        WindowsPrinterQueue = 108,
        WindowsPrintSpoolerPort = 109,
        WSD = 110,
    }
}
