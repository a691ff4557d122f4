/*
 * Wraps native Windows Installer calls behind IMSIToolBox, turning any nonzero return code from
 * enumeration or configuration into a Win32Exception. Related products are collected by calling
 * the enumerator with a rising index until the end-of-list code arrives. Installing a feature for
 * use sets the installer UI level, queries the feature through UseFeature, and calls
 * ConfigureFeature only when the feature is advertised or absent. The two-argument overload passes
 * the default UI level and a zero parent window.
 */
using System;
using System.Collections.Generic;
using System.Text;
using System.ComponentModel;

namespace Jalmetix.Helpers.MSITools
{
    class MSIToolBox : IMSIToolBox
    {
        string[] IMSIToolBox.EnumRelatedProducts(string upgradeCode)
        {
            List<string> tmp = new List<string>();
            int retValue = 0;
            uint dwIndex = 0;

            while (true)
            {
                // A fresh 39-character buffer each pass holds a braced GUID product code (38
                // characters) plus the terminator.
                StringBuilder productCode = new StringBuilder(39);
                retValue = (int)NativeMethods.MsiEnumRelatedProductsW(upgradeCode, 
                    0, dwIndex, productCode);
                
                // ERROR_NO_MORE_ITEMS ends the enumeration normally; any other nonzero code
                // throws.
                if (retValue == NativeConstants.ERROR_NO_MORE_ITEMS)
                {
                    //end of list
                    break;
                }
                else if (retValue != NativeConstants.ERROR_SUCCESS)
                {
                    throw new Win32Exception(retValue);
                }
                tmp.Add(productCode.ToString());
                // The index starts at 0 and rises by one per product found, so products are read
                // in the installer's enumeration order.
                dwIndex++;
            }
            return tmp.ToArray();
        }

        INSTALLSTATE IMSIToolBox.UseFeature(string productCode, string feature)
        {
            return NativeMethods.MsiUseFeatureW(productCode, feature);
        }

        void IMSIToolBox.ConfigureFeature(string productCode, string feature, INSTALLSTATE installState)
        {
            int retValue = (int)NativeMethods.MsiConfigureFeatureW(productCode, feature, installState);
            if (retValue != NativeConstants.ERROR_SUCCESS)
            {
                throw new Win32Exception(retValue);
            }
        }

        void IMSIToolBox.SetInternalUI(INSTALLUILEVEL uiLevel, IntPtr parentWindow)
        {
            // This sets the UI level for installer calls made afterwards, not just for one call.
            NativeMethods.MsiSetInternalUI(uiLevel, ref parentWindow);
        }

        bool IMSIToolBox.IsFeatureReadyForUse(string productCode, string feature)
        {
            INSTALLSTATE state = 
                NativeMethods.MsiQueryFeatureStateW(productCode, feature);
            // Only local and run-from-source count as ready; advertised, absent and error states
            // all return false.
            if (state == INSTALLSTATE.INSTALLSTATE_LOCAL ||
                state == INSTALLSTATE.INSTALLSTATE_SOURCE)
            {
                return true;
            }
            else
            {
                return false;
            }

        }

        void IMSIToolBox.InstallFeatureForUse(string productCode, string feature)
        {
            ((IMSIToolBox)this).InstallFeatureForUse(
                productCode, feature, INSTALLUILEVEL.INSTALLUILEVEL_DEFAULT, 
                IntPtr.Zero);
        }

        void IMSIToolBox.InstallFeatureForUse(string productCode, string feature, 
            INSTALLUILEVEL uiLevel, IntPtr parentWindow)
        {
            // The UI level is set first so that any install triggered by UseFeature or
            // ConfigureFeature below uses it.
            NativeMethods.MsiSetInternalUI(uiLevel, ref parentWindow);
            INSTALLSTATE state = 
                ((IMSIToolBox)this).UseFeature(productCode, feature);
            // Advertised or absent features are installed to their default state, and a failure
            // there surfaces as Win32Exception from ConfigureFeature; states such as local or
            // source fall through with nothing done.
            if (state == INSTALLSTATE.INSTALLSTATE_ADVERTISED ||
                state == INSTALLSTATE.INSTALLSTATE_ABSENT)
            {
                ((IMSIToolBox)this).ConfigureFeature(
                    productCode, feature, INSTALLSTATE.INSTALLSTATE_DEFAULT);
            }
            else if (state == INSTALLSTATE.INSTALLSTATE_BADCONFIG ||
                state == INSTALLSTATE.INSTALLSTATE_INVALIDARG ||
                state == INSTALLSTATE.INSTALLSTATE_UNKNOWN)
            {
                throw new ArgumentException("The specified feature is not available for use as described.");
            }
        }
    }
}
