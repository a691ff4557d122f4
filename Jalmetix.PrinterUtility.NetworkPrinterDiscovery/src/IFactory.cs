/*
 * Abstraction that callers use to get a new printer explorer.
 */
namespace Jalmetix.PrinterUtility.NetworkPrinterDiscovery
{
    public interface IFactory
    {
        INetworkPrinterExplorer New_NetworkPrinterExplorer();
    }
}
