namespace Jalmetix.PrinterUtility.OPOSRegistryFn.Properties {
    /// <summary>
    ///   A strongly-typed resource class, for looking up localized strings, etc.
    /// </summary>
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Resources.Tools.StronglyTypedResourceBuilder", "2.0.0.0")]
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    [global::System.Runtime.CompilerServices.CompilerGeneratedAttribute()]
    internal class Resources {

        private static global::System.Resources.ResourceManager resourceMan;

        private static global::System.Globalization.CultureInfo resourceCulture;

        internal Resources() {
        }

        /// <summary>
        ///   Returns the cached ResourceManager instance used by this class.
        /// </summary>
        internal static global::System.Resources.ResourceManager ResourceManager {
            get {
                if (object.ReferenceEquals(resourceMan, null)) {
                    global::System.Resources.ResourceManager temp = new global::System.Resources.ResourceManager("Jalmetix.PrinterUtility.OPOSRegistryFn.Properties.Resources", typeof(Resources).Assembly);
                    resourceMan = temp;
                }
                return resourceMan;
            }
        }

        /// <summary>
        ///   Overrides the current thread's CurrentUICulture property for all
        ///   resource lookups using this strongly typed resource class.
        /// </summary>
        internal static global::System.Globalization.CultureInfo Culture {
            get {
                return resourceCulture;
            }
            set {
                resourceCulture = value;
            }
        }

        /// <summary>
        ///   Looks up a localized resource of type System.Drawing.Icon similar to (Icon).
        /// </summary>
        internal static System.Drawing.Icon AppIcon {
            get {
                object obj = ResourceManager.GetObject("AppIcon", resourceCulture);
                return ((System.Drawing.Icon)(obj));
            }
        }

        /// <summary>
        ///   Looks up a localized resource of type System.Drawing.Bitmap.
        /// </summary>
        internal static System.Drawing.Bitmap Image_UtilityFnIcon {
            get {
                object obj = ResourceManager.GetObject("Image_UtilityFnIcon", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to The cash drawer could not be added..
        /// </summary>
        internal static string String_AddCashDrawer_FailureText {
            get {
                return ResourceManager.GetString("String_AddCashDrawer_FailureText", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to Enter a name for the new cash drawer:.
        /// </summary>
        internal static string String_AddCashDrawer_InputText {
            get {
                return ResourceManager.GetString("String_AddCashDrawer_InputText", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to Add Cash Drawer.
        /// </summary>
        internal static string String_AddCashDrawer_InputTitle {
            get {
                return ResourceManager.GetString("String_AddCashDrawer_InputTitle", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to The logical device name could not be added. It may already be in use..
        /// </summary>
        internal static string String_AddLDN_FailureText {
            get {
                return ResourceManager.GetString("String_AddLDN_FailureText", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to The POS printer could not be added..
        /// </summary>
        internal static string String_AddPOSPrinter_FailureText {
            get {
                return ResourceManager.GetString("String_AddPOSPrinter_FailureText", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to Enter a name for the new POS printer:.
        /// </summary>
        internal static string String_AddPOSPrinter_InputText {
            get {
                return ResourceManager.GetString("String_AddPOSPrinter_InputText", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to Add POS Printer.
        /// </summary>
        internal static string String_AddPOSPrinter_InputTitle {
            get {
                return ResourceManager.GetString("String_AddPOSPrinter_InputTitle", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to All Registered Cash Drawers.
        /// </summary>
        internal static string String_AllRegisteredCashDrawers {
            get {
                return ResourceManager.GetString("String_AllRegisteredCashDrawers", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to All Registered POS Printers.
        /// </summary>
        internal static string String_AllRegisteredPOSPrinters {
            get {
                return ResourceManager.GetString("String_AllRegisteredPOSPrinters", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to A logical device name cannot contain "\"..
        /// </summary>
        internal static string String_BadLogicalPOSName {
            get {
                return ResourceManager.GetString("String_BadLogicalPOSName", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to A device name cannot contain "\"..
        /// </summary>
        internal static string String_BadPOSName {
            get {
                return ResourceManager.GetString("String_BadPOSName", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to The registered cash drawers could not be listed..
        /// </summary>
        internal static string String_CashDrawerDeviceEnumeration_FailureText {
            get {
                return ResourceManager.GetString("String_CashDrawerDeviceEnumeration_FailureText", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to  Configuration.
        /// </summary>
        internal static string String_Configuration {
            get {
                return ResourceManager.GetString("String_Configuration", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to The cash drawer settings could not be opened. It may be registered for another printer or connection..
        /// </summary>
        internal static string String_ConfigureCashDrawer_FailureText {
            get {
                return ResourceManager.GetString("String_ConfigureCashDrawer_FailureText", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to The POS printer settings could not be opened. It may be registered for another printer or connection..
        /// </summary>
        internal static string String_ConfigurePOSPrinter_FailureText {
            get {
                return ResourceManager.GetString("String_ConfigurePOSPrinter_FailureText", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to Confirmation.
        /// </summary>
        internal static string String_ConfirmationTitle {
            get {
                return ResourceManager.GetString("String_ConfirmationTitle", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to The cash drawer could not be deleted..
        /// </summary>
        internal static string String_DeleteCashDrawer_FailureText {
            get {
                return ResourceManager.GetString("String_DeleteCashDrawer_FailureText", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to Delete the selected device and its logical device names?.
        /// </summary>
        internal static string String_DeleteDevice_Confirmation {
            get {
                return ResourceManager.GetString("String_DeleteDevice_Confirmation", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to The logical device name could not be deleted..
        /// </summary>
        internal static string String_DeleteLDN_FailureText {
            get {
                return ResourceManager.GetString("String_DeleteLDN_FailureText", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to Delete the selected logical device name?.
        /// </summary>
        internal static string String_DeleteLogicalDevice_Confirmation {
            get {
                return ResourceManager.GetString("String_DeleteLogicalDevice_Confirmation", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to The POS printer could not be deleted..
        /// </summary>
        internal static string String_DeletePOSPrinter_FailureText {
            get {
                return ResourceManager.GetString("String_DeletePOSPrinter_FailureText", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to Error.
        /// </summary>
        internal static string String_FailureTitle {
            get {
                return ResourceManager.GetString("String_FailureTitle", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to Registers POS printers and cash drawers for OPOS, installs the OPOS control and service objects and tests a device..
        /// </summary>
        internal static string String_FnDescription {
            get {
                return ResourceManager.GetString("String_FnDescription", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to OPOS Registry.
        /// </summary>
        internal static string String_FnTitle {
            get {
                return ResourceManager.GetString("String_FnTitle", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to OPOS Registry (ESC/POS).
        /// </summary>
        internal static string String_FnTitle_ESCPOS {
            get {
                return ResourceManager.GetString("String_FnTitle_ESCPOS", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to Cash drawer control object not installed.
        /// </summary>
        internal static string String_GetCashDrawerCOInformation_FailureText {
            get {
                return ResourceManager.GetString("String_GetCashDrawerCOInformation_FailureText", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to Cash drawer service object not installed.
        /// </summary>
        internal static string String_GetCashDrawerSOInformation_FailureText {
            get {
                return ResourceManager.GetString("String_GetCashDrawerSOInformation_FailureText", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to POS printer control object not installed.
        /// </summary>
        internal static string String_GetPosPrinterCOInformation_FailureText {
            get {
                return ResourceManager.GetString("String_GetPosPrinterCOInformation_FailureText", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to POS printer service object not installed.
        /// </summary>
        internal static string String_GetPosPrinterSOInformation_FailureText {
            get {
                return ResourceManager.GetString("String_GetPosPrinterSOInformation_FailureText", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to Enter a logical device name:.
        /// </summary>
        internal static string String_LDNQuery_InputText {
            get {
                return ResourceManager.GetString("String_LDNQuery_InputText", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to Add Logical Device Name.
        /// </summary>
        internal static string String_LDNQuery_InputTitle {
            get {
                return ResourceManager.GetString("String_LDNQuery_InputTitle", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to A device with this name is already registered. Overwrite it?.
        /// </summary>
        internal static string String_NameAlreadyTaken_Text {
            get {
                return ResourceManager.GetString("String_NameAlreadyTaken_Text", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to Name Already Registered.
        /// </summary>
        internal static string String_NameAlreadyTaken_Title {
            get {
                return ResourceManager.GetString("String_NameAlreadyTaken_Title", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to The registered POS printers could not be listed..
        /// </summary>
        internal static string String_POSPrinterDeviceEnumeration_FailureText {
            get {
                return ResourceManager.GetString("String_POSPrinterDeviceEnumeration_FailureText", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to The Windows printer queue of this connection's USB port was not found. The queue may have been renamed..
        /// </summary>
        internal static string String_PrinterQueueNameChanged_FailureText {
            get {
                return ResourceManager.GetString("String_PrinterQueueNameChanged_FailureText", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to The default settings could not be restored..
        /// </summary>
        internal static string String_RestoreDefaults_FailureText {
            get {
                return ResourceManager.GetString("String_RestoreDefaults_FailureText", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to The setting could not be stored..
        /// </summary>
        internal static string String_SettingRegistration_FailureText {
            get {
                return ResourceManager.GetString("String_SettingRegistration_FailureText", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to The device test failed..
        /// </summary>
        internal static string String_Test_FailureMessage {
            get {
                return ResourceManager.GetString("String_Test_FailureMessage", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to The device test finished..
        /// </summary>
        internal static string String_Test_ResultMessage {
            get {
                return ResourceManager.GetString("String_Test_ResultMessage", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to Device Test.
        /// </summary>
        internal static string String_Test_ResultTitle {
            get {
                return ResourceManager.GetString("String_Test_ResultTitle", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to  dots.
        /// </summary>
        internal static string String_Unit_Dots {
            get {
                return ResourceManager.GetString("String_Unit_Dots", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to mm.
        /// </summary>
        internal static string String_Unit_Mm {
            get {
                return ResourceManager.GetString("String_Unit_Mm", resourceCulture);
            }
        }
    }
}
