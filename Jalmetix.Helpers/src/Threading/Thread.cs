using System.Threading;

namespace Jalmetix.Helpers.Threading
{
    /// <summary>
    /// A thread that can be started.
    /// </summary>
    public interface IThread
    {
        /// <summary>
        /// Starts the thread; its method gets null as parameter.
        /// </summary>
        void Start();
    }

    /// <summary>
    /// Factory to produce IThread objects.
    /// </summary>
    public interface IFactory
    {
        /// <summary>
        /// Create a new, unstarted thread that runs the given method.
        /// </summary>
        IThread New_Thread(ParameterizedThreadStart start);
    }

    /// <summary>
    /// The IThread over System.Threading.Thread.
    /// </summary>
    internal class Thread : IThread
    {
        private System.Threading.Thread thread;

        public Thread(ParameterizedThreadStart start)
        {
            thread = new System.Threading.Thread(start);
        }

        void IThread.Start()
        {
            thread.Start();
        }
    }
}
