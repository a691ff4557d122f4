using System.Threading;

namespace Jalmetix.Helpers.Threading
{
    /// <summary>
    /// The Factory impelementation.
    /// </summary>
    public class Factory : IFactory
    {
        private Factory() { }

        #region IFactory Members

        IThread IFactory.New_Thread(ParameterizedThreadStart start)
        {
            // Returns a new, unstarted thread wrapper on each call.
            return new Thread(start);
        }

        #endregion

        /// <summary>
        /// the instance of the factory.
        /// </summary>
        public static IFactory I = new Factory();
    }
}
