namespace Jalmetix.Helpers.MSITools
{
    /// <summary>
    /// Factory to create IMSIToolBox's
    /// </summary>
    public interface IFactory
    {
        /// <summary>
        /// Create a new MSI toolbox.
        /// </summary>
        /// <returns></returns>
        IMSIToolBox New_MSIToolbox();
    }
}
