namespace Jalmetix.Helpers.Registry
{
    /// <summary>
    /// The implementation of the <see cref="IFactory"/> interface.
    /// </summary>
    public class Factory : IFactory
    {
        private Factory() { }

        IRegistryPlumber IFactory.New_RegistryPlumber()
        {
            return new RegistryPlumber();
        }

        /// <summary>
        /// The factory instance.
        /// </summary>
        public static IFactory I = new Factory();
    }
}
