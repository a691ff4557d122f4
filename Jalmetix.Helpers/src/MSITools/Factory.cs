namespace Jalmetix.Helpers.MSITools
{
    /// <summary>
    /// Factory class to create IMSIToolBox's
    /// </summary>
    public class Factory : IFactory
    {
        private Factory()
        {
        }


        IMSIToolBox IFactory.New_MSIToolbox()
        {
            return new MSIToolBox();
        }


        /// <summary>
        /// Globally available
        /// </summary>
        public static IFactory I = new Factory();
    }    
}
