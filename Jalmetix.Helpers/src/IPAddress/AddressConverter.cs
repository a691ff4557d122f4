using System;
using System.Net.NetworkInformation;

namespace Jalmetix.Helpers.IPAddress
{
    /// <summary>
    /// Writes addresses in the text forms that system tools such as arp take.
    /// </summary>
    public static class AddressConverter
    {
        /// <summary>
        /// Dotted form, e.g. "192.168.0.5".
        /// </summary>
        public static string StringifyIPAddress(System.Net.IPAddress ipAddress)
        {
            return ipAddress.ToString();
        }

        /// <summary>
        /// Dashed hexadecimal bytes, e.g. "00-11-62-AA-BB-CC".
        /// </summary>
        public static string StringifyPhysicalAddress(PhysicalAddress physicalAddress)
        {
            return BitConverter.ToString(physicalAddress.GetAddressBytes());
        }
    }
}
