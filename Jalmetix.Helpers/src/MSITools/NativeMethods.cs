/*
 * Holds P/Invoke declarations into Msi.dll and the Win32 constants used to read their results. The
 * enumeration functions are called with a rising index until they return ERROR_NO_MORE_ITEMS, and
 * each call fills a StringBuilder that the caller allocates.
 */
using System;
using System.Text;
using System.Runtime.InteropServices;

namespace Jalmetix.Helpers.MSITools
{
    /// <exclude />
    internal class NativeConstants
    {
        /// <summary>
        /// Win32 result codes: 0 means success, and 259 ends an enumeration.
        /// </summary>
        public const int ERROR_SUCCESS = 0;
        public const int ERROR_NO_MORE_ITEMS = 259;
        /// <summary>
        /// A Windows Installer feature name is at most 38 characters, so a buffer needs one more
        /// for the terminating null.
        /// </summary>
        public const int MAX_FEATURE_CHARS = 38;
    }

    /// <exclude />
    internal class NativeMethods
    {
        /// <summary>
        /// The W entry points take wide strings, and the parameters are marshalled as LPWStr; any
        /// change to one must match the other.
        /// </summary>
        [DllImport("Msi.dll", EntryPoint = "MsiEnumRelatedProductsW")]
        public static extern uint MsiEnumRelatedProductsW(
            [MarshalAs(UnmanagedType.LPWStr), In]
            string lpUpgradeCode,
            uint dwReserved,
            uint iProductIndex,
            [MarshalAs(UnmanagedType.LPWStr)]
            StringBuilder lpProductBuf
            );

        /// <summary>
        /// The state enum comes back directly instead of an error code, so failures appear as
        /// negative INSTALLSTATE values.
        /// </summary>
        [DllImport("Msi.dll", EntryPoint = "MsiQueryFeatureStateW")]
        public static extern INSTALLSTATE MsiQueryFeatureStateW(
            [MarshalAs(UnmanagedType.LPWStr), In]
            string szProduct,
            [MarshalAs(UnmanagedType.LPWStr), In]
            string szFeature
            );

        [DllImport("Msi.dll", EntryPoint = "MsiUseFeatureW")]
        public static extern INSTALLSTATE MsiUseFeatureW(
            [MarshalAs(UnmanagedType.LPWStr), In]
            string szProduct,
            [MarshalAs(UnmanagedType.LPWStr), In]
            string szFeature
            );

        /// <summary>
        /// Returns a Win32 error code, which is compared against ERROR_SUCCESS.
        /// </summary>
        [DllImport("Msi.dll", EntryPoint = "MsiConfigureFeatureW")]
        public static extern uint MsiConfigureFeatureW(
            [MarshalAs(UnmanagedType.LPWStr), In]
            string szProduct,
            [MarshalAs(UnmanagedType.LPWStr), In]
            string szFeature,
            INSTALLSTATE eInstallState
            );

        /// <summary>
        /// The call takes no strings, so no character-set suffix is needed; the window handle is
        /// passed by reference, and the UI level in effect before the call is returned.
        /// </summary>
        [DllImport("Msi.dll", EntryPoint = "MsiSetInternalUI")]
        public static extern INSTALLUILEVEL MsiSetInternalUI(
            INSTALLUILEVEL dwUILevel,
            ref IntPtr phWnd
            );

        /// <summary>
        /// With no A or W suffix and the default ANSI character set, the runtime binds to the ANSI
        /// export, which matches the LPStr marshalling of these buffers.
        /// </summary>
        [DllImport("Msi.dll", EntryPoint = "MsiEnumProducts")]
        public static extern uint MsiEnumProducts(
            uint iProductIndex,
            [MarshalAs(UnmanagedType.LPStr), Out]
            StringBuilder lpProductBuf
            );

        [DllImport("Msi.dll", EntryPoint = "MsiEnumFeatures")]
        public static extern uint MsiEnumFeatures(
            [MarshalAs(UnmanagedType.LPStr), In]
            string szProduct,
            uint iFeatureIndex,
            [MarshalAs(UnmanagedType.LPStr), Out]
            StringBuilder lpFeatureBuf,
            [MarshalAs(UnmanagedType.LPStr), Out]
            StringBuilder lpParentBuf
            );
    }   
}
