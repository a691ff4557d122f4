namespace Jalmetix.Helpers.ByteReader
{
    /// <summary>
    /// The implementation of the <see cref="IFactory"/> interface.
    /// </summary>
    public class Factory : IFactory
    {
        private Factory() { }

        IByteReader IFactory.New_ByteReader(string filePath)
        {
            return new ByteReader(filePath);
        }

        /// <summary>
        /// The factory instance.
        /// </summary>
        public static IFactory I = new Factory();
    }
}
