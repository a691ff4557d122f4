namespace Jalmetix.UACHelper.Properties {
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
                    global::System.Resources.ResourceManager temp = new global::System.Resources.ResourceManager("Jalmetix.UACHelper.Properties.Resources", typeof(Resources).Assembly);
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
        ///   Looks up a localized string similar to The default settings of the COM port could not be set.
        /// </summary>
        internal static string String_SetDefaultComSetting_Failure {
            get {
                return ResourceManager.GetString("String_SetDefaultComSetting_Failure", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to The printer could not be shared.
        /// </summary>
        internal static string String_SharedPrinterSetting_Failure {
            get {
                return ResourceManager.GetString("String_SharedPrinterSetting_Failure", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to The process could not be started.
        /// </summary>
        internal static string String_StartProcess_Failure {
            get {
                return ResourceManager.GetString("String_StartProcess_Failure", resourceCulture);
            }
        }
    }
}
