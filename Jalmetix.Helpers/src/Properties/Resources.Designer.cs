namespace Jalmetix.Helpers.Properties {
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
                    global::System.Resources.ResourceManager temp = new global::System.Resources.ResourceManager("Jalmetix.Helpers.Properties.Resources", typeof(Resources).Assembly);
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
        ///   Looks up a localized string similar to Done.
        /// </summary>
        internal static string String_DoneButton {
            get {
                return ResourceManager.GetString("String_DoneButton", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to The logo is too large to be stored in the printer..
        /// </summary>
        internal static string String_Exceed_MaxLogoSize {
            get {
                return ResourceManager.GetString("String_Exceed_MaxLogoSize", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to The logo number must be 1 or higher..
        /// </summary>
        internal static string String_Invalid_LogoNumber {
            get {
                return ResourceManager.GetString("String_Invalid_LogoNumber", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to Next &gt;.
        /// </summary>
        internal static string String_NextButton {
            get {
                return ResourceManager.GetString("String_NextButton", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to No more than 255 logos can be stored at once..
        /// </summary>
        internal static string String_TooManyLogos {
            get {
                return ResourceManager.GetString("String_TooManyLogos", resourceCulture);
            }
        }
    }
}
