namespace Jalmetix.Helpers.Service
{
    /// <summary>
    /// Factory to produce IServiceToolbox objects
    /// </summary>
    public class Factory : IFactory
    {
        /// <summary>
        /// A new toolbox is made on every call; none are cached.
        /// </summary>
        IServiceToolBox IFactory.New_ServiceToolBox(string serviceName)
        {
            return new ServiceToolBox(serviceName);  
        }

        /// <summary>
        /// Implement a public constructor to shut up FXCop
        /// </summary>
        public Factory()
        {
        }

        /// <summary>
        /// Globally available
        /// </summary>
        public static IFactory I = new Factory();
    }
}
