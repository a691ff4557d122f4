using System.Net.NetworkInformation;
using System.Net;

namespace Jalmetix.Helpers.IPAddress
{
    /// <summary>
    /// Event handler delegate for physical address changes.
    /// </summary>
    /// <param name="sender">IPhysicalNetworkInterfaceService caster.</param>
    /// <param name="physcialAddress">The new physical address.</param>
    public delegate void PhysicalAddressChangedEventHandler(object sender, PhysicalAddress physcialAddress);

    /// <summary>
    /// Event handler delegate for ip address changes.
    /// </summary>
    /// <param name="sender">IPhysicalNetworkInterface caster.</param>
    /// <param name="ipAddress">The new ip address.</param>
    public delegate void IPAddressChangedEventHandler(object sender, System.Net.IPAddress ipAddress);
}
