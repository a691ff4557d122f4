namespace Jalmetix.Helpers.MsgBox
{
    /// <summary>
    /// Factory class to create IMsgBoxProviders
    /// </summary>
    public class Factory : IFactory
    {
        private Factory()
        {
        }

        IMsgBoxProvider IFactory.New_MsgBoxProvider()
        {
            return new MsgBoxProvider();
        }

        /// <summary>
        /// Globally available
        /// </summary>
        public static IFactory I = new Factory();
    }
}
