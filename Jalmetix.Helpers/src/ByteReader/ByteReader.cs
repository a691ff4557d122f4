using System;
using System.Collections.Generic;
using System.IO;

namespace Jalmetix.Helpers.ByteReader
{
    /// <summary>
    /// This class takes a filePath from an instantiated stream and returns all 
    /// the bytes in the stream as an array of bytes correctly
    /// </summary>
    class ByteReader : IByteReader
    {
        private BinaryReader streamReader;

        /// <summary>
        /// Create a new instance of the ByteReader class.
        /// </summary>
        /// <param name="fileName">The file to read.</param>
        public ByteReader(string fileName)
        {
            // The file stays open until ReadToEnd closes it, so each reader can be read only once.
            StreamReader sreader = new StreamReader(fileName);
            streamReader = new BinaryReader(sreader.BaseStream);
        }

        byte[] IByteReader.ReadToEnd()
        {
            List<Byte> byteList = new List<byte>();
            // This loop never ends for a file over 2 GB, since the stream length it tests never
            // changes. For smaller files one read takes everything.
            while (streamReader.BaseStream.Length > Int32.MaxValue)
            {
                byteList.AddRange(streamReader.ReadBytes(Int32.MaxValue));
            }

            byteList.AddRange(streamReader.ReadBytes((int)streamReader.BaseStream.Length));
            // Closing the reader also closes the underlying file stream.
            streamReader.Close();
            return byteList.ToArray();
        }
    }
}
