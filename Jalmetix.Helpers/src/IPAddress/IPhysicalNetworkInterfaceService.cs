using System.Net.NetworkInformation;
using System.Net;

namespace Jalmetix.Helpers.IPAddress
{
    /// <summary>
    /// Event handler delegate for ip address changes.
    /// </summary>
    /// <param name="sender">IPhysicalNetworkInterface caster.</param>
    /// <param name="ipAddress">The new ip address.</param>
    public delegate void IPAddressChangedEventHandler(object sender, System.Net.IPAddress ipAddress);

    /// <summary>
    /// A network adapter known by its physical address.
    /// </summary>
    public interface IPhysicalNetworkInterfaceService
    {
    }
}
