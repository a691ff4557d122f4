namespace Jalmetix.Helpers.MSITools
{
    /// <summary>
    /// Abstraction of windows installer API calls.  
    /// </summary>
    public interface IMSIToolBox
    {
    }
}
