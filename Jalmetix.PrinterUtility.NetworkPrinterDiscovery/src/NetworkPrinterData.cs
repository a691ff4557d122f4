/*
 * Immutable holder for one discovered printer: the constructor stores its nine arguments
 * unchanged, and each INetworkPrinterData property returns one of them. Nothing is validated, so
 * null addresses or strings pass straight through to callers.
 */
namespace Jalmetix.PrinterUtility.NetworkPrinterDiscovery
{
    using System.Net;
    using System.Net.NetworkInformation;

    /// <summary>
    /// Members are implemented explicitly, so they are reachable only through an
    /// INetworkPrinterData reference; the class is internal, so callers outside the assembly see
    /// only the interface.
    /// </summary>
    internal class NetworkPrinterData : INetworkPrinterData
    {
        /// <summary>
        /// These readonly fields are assigned only in the constructor, so a value never changes
        /// after NetworkPrinterExplorer builds it.
        /// </summary>
        private readonly IPAddress ipAddress;
        private readonly IPAddress gateway;
        private readonly IPAddress subnet;
        private readonly PhysicalAddress physicalAddress;
        private readonly string manufacturer;
        private readonly string emulation;
        private readonly string model;
        private readonly string clazz;
        private readonly IPProtocol ipProtocol;

        /// <summary>
        /// Parameters are positional and several share a type, so swapping two IPAddress or string
        /// arguments still compiles; Discover passes address, gateway, subnet, MAC, manufacturer,
        /// emulation, model, class and protocol in this order.
        /// </summary>
        public NetworkPrinterData(IPAddress _ipAddress, IPAddress _gateway, IPAddress _subnet, PhysicalAddress _physicalAddress, string _manufacturer, string _emulation, string _model, string _class, IPProtocol _ipProtocol)
        {
            this.ipAddress = _ipAddress;
            this.gateway = _gateway;
            this.subnet = _subnet;
            this.physicalAddress = _physicalAddress;
            this.manufacturer = _manufacturer;
            this.emulation = _emulation;
            this.model = _model;
            this.clazz = _class;
            this.ipProtocol = _ipProtocol;
        }

        IPAddress INetworkPrinterData.IPAddress
        {
            get
            {
                return this.ipAddress;
            }
        }

        IPAddress INetworkPrinterData.Gateway
        {
            get
            {
                return this.gateway;
            }
        }

        IPAddress INetworkPrinterData.Subnet
        {
            get
            {
                return this.subnet;
            }
        }

        PhysicalAddress INetworkPrinterData.PhysicalAddress
        {
            get
            {
                return this.physicalAddress;
            }
        }

        string INetworkPrinterData.Manufacturer
        {
            get
            {
                return this.manufacturer;
            }
        }

        string INetworkPrinterData.Emulation
        {
            get
            {
                return this.emulation;
            }
        }

        string INetworkPrinterData.Model
        {
            get
            {
                return this.model;
            }
        }

        string INetworkPrinterData.Class
        {
            get
            {
                return this.clazz;
            }
        }

        IPProtocol INetworkPrinterData.IPProtocol
        {
            get
            {
                return this.ipProtocol;
            }
        }
    }
}
