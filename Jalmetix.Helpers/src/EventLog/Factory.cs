namespace Jalmetix.Helpers.EventLog
{
    /// <summary>
    /// the implementation of the <see cref="IFactory"/> interface.
    /// </summary>
    public class Factory : IFactory
    {
        private Factory() { }
        #region IFactory Members

        /// <summary>
        /// Each call returns a new logger; no instance is cached or shared.
        /// </summary>
        IEventLogger IFactory.New_EventLogger()
        {
            return new EventLogger();
        }

        #endregion

        /// <summary>
        /// the factory instance.
        /// </summary>
        public static IFactory I = new Factory();
    }
}
