namespace Jalmetix.Helpers.ByteReader
{
    /// <summary>
    /// Takes a filePath from an instantiated stream and returns all the bytes 
    /// in the stream as an array of bytes correctly
    /// </summary>
    public interface IByteReader
    {
        /// <summary>
        /// Extract the entire contents out of the interface.
        /// </summary>
        /// <returns>An array of bytes representing the entire contents 
        /// captured by the interface.</returns>
        byte[] ReadToEnd();
    }

    /// <summary>
    /// Factory to produce IByteReader objects.
    /// </summary>
    public interface IFactory
    {
        /// <summary>
        /// Create a new byte reader for a given file.
        /// </summary>
        /// <param name="filePath">The file to read.</param>
        /// <returns>A new IByteReader.</returns>
        IByteReader New_ByteReader(string filePath);
    }
}
