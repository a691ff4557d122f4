/*
 * Wraps printer data between a fixed twelve-byte leading sequence and a six-byte trailing
 * sequence. The byte overload joins all three into one flat array through
 * StarCommandBuilder.Projection.
 */
using System.Collections.Generic;
using System.Linq;

namespace Jalmetix.Helpers.CommandBuilders {
    public sealed class DocPackage {
        public static byte[] MakeDocPack(byte [] data) {                                           
            byte[] start = new byte[]   { 0x1b, 0x1D, 0x03, 0x04, 0x00, 0x00,
                                          0x1b, 0x1D, 0x03, 0x03, 0x00, 0x00};
            byte[] end  = new byte[]    { 0x1b, 0x1D, 0x03, 0x04, 0x00, 0x00};            
            return StarCommandBuilder.Projection(new List<byte[]> { start, data, end });
        }

        /// <summary>
        /// The data chunks are not flattened; the result is the leading chunk, each data chunk in
        /// order, then the trailing chunk, so an empty input yields just the two.
        /// </summary>
        public static byte[][] MakeDocPack(byte[][] data) {
            byte[] start = new byte[] { 0x1b, 0x1D, 0x03, 0x04, 0x00, 0x00,
                                          0x1b, 0x1D, 0x03, 0x03, 0x00, 0x00};
            byte[] end = new byte[] { 0x1b, 0x1D, 0x03, 0x04, 0x00, 0x00 };

            List<byte[]> prepedArray = new List<byte[]> {start};
            prepedArray.AddRange(data);
            prepedArray.Add(end);
            return prepedArray.ToArray();
        }
    }
}
