namespace Jalmetix.WindowsPrintingController.Configuration2.Properties {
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
                    global::System.Resources.ResourceManager temp = new global::System.Resources.ResourceManager("Jalmetix.WindowsPrintingController.Configuration2.Properties.Resources", typeof(Resources).Assembly);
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
        ///   Looks up a localized string similar to The settings of this printer were customized elsewhere. The default settings are shown..
        /// </summary>
        internal static string String_CustomizedSettings {
            get {
                return ResourceManager.GetString("String_CustomizedSettings", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to The default settings could not be restored..
        /// </summary>
        internal static string String_DefaultSettingsSaveFailure {
            get {
                return ResourceManager.GetString("String_DefaultSettingsSaveFailure", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to Failure.
        /// </summary>
        internal static string String_Failure {
            get {
                return ResourceManager.GetString("String_Failure", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to How many seconds a print job may go without progress before it counts as failed..
        /// </summary>
        internal static string String_JobProgressTimeout_Info {
            get {
                return ResourceManager.GetString("String_JobProgressTimeout_Info", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to Enter the timeout as a whole number of seconds..
        /// </summary>
        internal static string String_SettingIsEmpty_Warning {
            get {
                return ResourceManager.GetString("String_SettingIsEmpty_Warning", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to The settings could not be saved..
        /// </summary>
        internal static string String_SettingsSaveFailure {
            get {
                return ResourceManager.GetString("String_SettingsSaveFailure", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to The settings of this printer are not available..
        /// </summary>
        internal static string String_SettingsStoreUnavailable {
            get {
                return ResourceManager.GetString("String_SettingsStoreUnavailable", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to Warning.
        /// </summary>
        internal static string String_Warning {
            get {
                return ResourceManager.GetString("String_Warning", resourceCulture);
            }
        }
    }
}
