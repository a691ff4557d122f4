namespace Jalmetix.Helpers.Printing
{
    /// <summary>
    /// the implementation of the <see cref="IFactory"/> interface.
    /// </summary>
    public class Factory : IFactory
    {
        private Factory() { }
        #region IFactory Members

        IWindowsPrintingToolbox IFactory.New_WindowsPrintingToolbox()
        {
            // A new toolbox is created on each call.
            return new WindowsPrintingToolbox();
        }

        #endregion

        /// <summary>
        /// the factory instance.
        /// </summary>
        public static IFactory I = new Factory();
    }
}
