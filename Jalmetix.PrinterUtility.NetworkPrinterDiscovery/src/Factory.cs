/*
 * Hands out NetworkPrinterExplorer objects through IFactory, using one shared Factory that callers
 * reach through Instance.
 */
namespace Jalmetix.PrinterUtility.NetworkPrinterDiscovery
{
    public class Factory : IFactory
    {
        private Factory() {}

        INetworkPrinterExplorer IFactory.New_NetworkPrinterExplorer()
        {
            return new NetworkPrinterExplorer();
        }

        /* Static members. */
        public static IFactory Instance = new Factory();

    }

}
