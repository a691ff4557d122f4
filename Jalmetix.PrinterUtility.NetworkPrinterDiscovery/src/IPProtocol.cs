/*
 * How a printer reports it got its IP address, parsed from discovery text.
 */
namespace Jalmetix.PrinterUtility.NetworkPrinterDiscovery
{
    public enum IPProtocol
    {
        None = 0,
        Static = 1,
        DHCP = 2,
        BOOTP = 3,
        RARP = 4,
        ARP_Ping = 5,
        DidNotObtain = 6
    }
}
