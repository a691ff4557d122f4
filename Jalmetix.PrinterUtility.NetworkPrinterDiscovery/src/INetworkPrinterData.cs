/*
 * Read-only description of one printer found by discovery: its IPv4 settings, MAC address,
 * identity strings and how it got its address.
 */
namespace Jalmetix.PrinterUtility.NetworkPrinterDiscovery
{
    using System.Net;
    using System.Net.NetworkInformation;

    public interface INetworkPrinterData
    {
        IPAddress IPAddress { get; }

        IPAddress Gateway { get; }

        IPAddress Subnet { get; }

        PhysicalAddress PhysicalAddress { get; }

        string Manufacturer { get; }

        string Emulation { get; }

        string Model { get; }

        string Class { get; }

        IPProtocol IPProtocol { get; }
    }
}
