/*
 * Finds network printers, and makes a device answer at a chosen IPv4 address by mapping that
 * address to its MAC.
 */
namespace Jalmetix.PrinterUtility.NetworkPrinterDiscovery
{
    using System.Net;
    using System.Net.NetworkInformation;

    public interface INetworkPrinterExplorer
    {
        INetworkPrinterData[] Discover(int timeout);

        void AssignTemporaryIPAddress(IPAddress ipAddress, PhysicalAddress physicalAddress, int timeoutMillis);
    }
}
