namespace Jalmetix.Helpers.MsgBox
{
    /// <summary>
    /// Factory interface to create IMsgBoxProviders
    /// </summary>
    public interface IFactory
    {
        /// <summary>
        /// Create a new message box provider.
        /// </summary>
        /// <returns>A new message box provider.</returns>
        IMsgBoxProvider New_MsgBoxProvider();
    }
}
