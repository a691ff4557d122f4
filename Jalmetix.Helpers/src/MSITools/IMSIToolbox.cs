/*
 * Declares the Windows Installer operations behind the toolbox, together with the feature-state
 * and UI-level enums that it shares with the native imports.
 */
using System;

namespace Jalmetix.Helpers.MSITools
{
    /// <summary>
    /// Abstraction of windows installer API calls.  
    /// </summary>
    public interface IMSIToolBox
    {
        string[] EnumRelatedProducts(string upgradeCode);
        INSTALLSTATE UseFeature(string productCode, string feature);
        void ConfigureFeature(string productCode, string feature, INSTALLSTATE installState);
        void SetInternalUI(INSTALLUILEVEL uiLevel, IntPtr parentWindow);
        bool IsFeatureReadyForUse(string productCode, string feature);
        void InstallFeatureForUse(string productCode, string feature);
        void InstallFeatureForUse(string productCode, string feature, INSTALLUILEVEL uiLevel, IntPtr parentWindow);
    }

    /// <summary>
    /// Windows Installer feature states.
    /// </summary>
    public enum INSTALLSTATE
    {
        /// <summary>
        /// These values pass to and from the native Msi calls unchanged, so they must keep the
        /// Windows Installer numbering; negative values report errors or an unknown state.
        /// </summary>
        INSTALLSTATE_BADCONFIG = -6,
        INSTALLSTATE_INVALIDARG = -2,
        INSTALLSTATE_UNKNOWN = -1,
        INSTALLSTATE_ADVERTISED = 1,
        INSTALLSTATE_ABSENT = 2,
        INSTALLSTATE_LOCAL = 3,
        INSTALLSTATE_SOURCE = 4,
        INSTALLSTATE_DEFAULT = 5
    }

    /// <summary>
    /// Windows Installer user interface levels.
    /// </summary>
    public enum INSTALLUILEVEL
    {
        /// <summary>
        /// Only one level is named, though any integer can still be cast to the enum.
        /// </summary>
        INSTALLUILEVEL_DEFAULT = 1
    }
}
