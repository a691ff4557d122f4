namespace Jalmetix.PrinterUtility.NetworkPrinterDiscovery
{
    using System;

    /// <summary>
    /// Thrown when printer discovery or a temporary IP address assignment fails.
    /// </summary>
    public class DiscoveryException : Exception
    {
        public DiscoveryException()
        {
        }

        public DiscoveryException(string message) : base(message)
        {
        }
    }
}
