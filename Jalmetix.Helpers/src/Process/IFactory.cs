using System.Diagnostics;

namespace Jalmetix.Helpers.Process
{
    /// <summary>
    /// Factory to produce IProcessToolBox objects
    /// </summary>
    public interface IFactory
    {
        /// <summary>
        /// Create a new IProcessToolBox
        /// </summary>
        /// <returns></returns>
        IProcessToolBox New_ProcessToolBox();

        /// <summary>
        /// Create a new IProcessStarter
        /// </summary>
        IProcessStarter New_ProcessStarter();
    }
}
