using System;

namespace Jalmetix.Helpers.CRC
{
    /// <summary>
    /// Checksums in the text form printers report them in.
    /// </summary>
    public sealed class CRCCalculator
    {
        /// <summary>
        /// The checksum kinds.
        /// </summary>
        public enum CRC_TYPE
        {
            /// <summary>
            /// CRC-16 with polynomial 0x1021, initial value 0xFFFF, no reflection and no final XOR
            /// (CRC-16/CCITT-FALSE); the check value of "123456789" is 29B1.
            /// </summary>
            SCRC
        }

        private CRCCalculator() { }

        /// <summary>
        /// Returns the checksum of the data as 4 upper-case hexadecimal characters.
        /// </summary>
        public static string CalculateCRC(CRC_TYPE type, byte[] data)
        {
            ushort crc = 0xFFFF;
            foreach (byte b in data)
            {
                crc ^= (ushort)(b << 8);
                for (int bit = 0; bit < 8; bit++)
                {
                    crc = (crc & 0x8000) != 0 ? (ushort)((crc << 1) ^ 0x1021) : (ushort)(crc << 1);
                }
            }
            return crc.ToString("X4");
        }
    }
}
