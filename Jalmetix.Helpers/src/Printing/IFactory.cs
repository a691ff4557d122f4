namespace Jalmetix.Helpers.Printing
{
    /// <summary>
    /// Factory to produce IWindowsPrintingToolbox objects.
    /// </summary>
    public interface IFactory
    {
        /// <summary>
        /// Create a new toolbox over the Windows print spooler.
        /// </summary>
        IWindowsPrintingToolbox New_WindowsPrintingToolbox();
    }
}
