using System.Net.NetworkInformation;
using System.Net;

namespace Jalmetix.Helpers.IPAddress
{
    /// <summary>
    /// Factory to build IPhysicalNetworkInterfaceService items.
    /// </summary>
    public interface IFactory
    {
        /// <summary>
        /// Create a new IPhysicalNetworkInterface given a 
        /// NetworkInterfaceType.Ethernet component physical address.
        /// </summary>
        /// <param name="physical_address">
        /// A 6 byte array usually in the form [XX XX XX XX XX XX].
        /// </param>
        /// <returns>An object that represents a NIC adapter.</returns>
        IPhysicalNetworkInterfaceService 
            New_PhysicalNetworkInterface(byte[] physical_address);
    }
}
