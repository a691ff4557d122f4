namespace Jalmetix.PrinterUtility.WindowsPrinterQueueFn {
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
                    global::System.Resources.ResourceManager temp = new global::System.Resources.ResourceManager("Jalmetix.PrinterUtility.WindowsPrinterQueueFn.Resources", typeof(Resources).Assembly);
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
        ///   Looks up a localized string similar to Enter a name for the new printer:.
        /// </summary>
        internal static string ADD_PRINTERNAME_DIALOG {
            get {
                return ResourceManager.GetString("ADD_PRINTERNAME_DIALOG", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to Add Printer.
        /// </summary>
        internal static string ADD_PRINTERNAME_DIALOG_TITLE {
            get {
                return ResourceManager.GetString("ADD_PRINTERNAME_DIALOG_TITLE", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to The paper size could not be added..
        /// </summary>
        internal static string CANT_ADD_PAPERSIZE {
            get {
                return ResourceManager.GetString("CANT_ADD_PAPERSIZE", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to The printer could not be added..
        /// </summary>
        internal static string CANT_ADD_PRINTER {
            get {
                return ResourceManager.GetString("CANT_ADD_PRINTER", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to The printer name must not be empty..
        /// </summary>
        internal static string CANT_ADD_PRINTER_SPACE_NAME {
            get {
                return ResourceManager.GetString("CANT_ADD_PRINTER_SPACE_NAME", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to The paper size could not be changed..
        /// </summary>
        internal static string CANT_CHANGE_PAPERSIZE {
            get {
                return ResourceManager.GetString("CANT_CHANGE_PAPERSIZE", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to The paper size could not be deleted..
        /// </summary>
        internal static string CANT_DELETE_PAPERSIZE {
            get {
                return ResourceManager.GetString("CANT_DELETE_PAPERSIZE", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to The printer could not be deleted..
        /// </summary>
        internal static string CANT_DELETE_PRINTER {
            get {
                return ResourceManager.GetString("CANT_DELETE_PRINTER", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to The printer has print jobs and cannot be deleted now..
        /// </summary>
        internal static string CANT_DELETE_PRINTER_IS_IN_USED {
            get {
                return ResourceManager.GetString("CANT_DELETE_PRINTER_IS_IN_USED", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to The COM port settings could not be read..
        /// </summary>
        internal static string CANT_GET_COM_SETTINGS {
            get {
                return ResourceManager.GetString("CANT_GET_COM_SETTINGS", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to The installed printer drivers could not be read..
        /// </summary>
        internal static string CANT_GET_DRIVERINFO {
            get {
                return ResourceManager.GetString("CANT_GET_DRIVERINFO", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to The paper sizes could not be opened..
        /// </summary>
        internal static string CANT_OPEN_PAPERSIZES {
            get {
                return ResourceManager.GetString("CANT_OPEN_PAPERSIZES", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to The printer queue could not be opened..
        /// </summary>
        internal static string CANT_OPEN_PRINTERQUEUE {
            get {
                return ResourceManager.GetString("CANT_OPEN_PRINTERQUEUE", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to The printer properties could not be opened..
        /// </summary>
        internal static string CANT_OPEN_PROPERTIES {
            get {
                return ResourceManager.GetString("CANT_OPEN_PROPERTIES", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to The test page could not be printed..
        /// </summary>
        internal static string CANT_PERFORM_TESTPRINT {
            get {
                return ResourceManager.GetString("CANT_PERFORM_TESTPRINT", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to The printer could not be renamed..
        /// </summary>
        internal static string CANT_RENAME_PRINTER {
            get {
                return ResourceManager.GetString("CANT_RENAME_PRINTER", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to The printer name must not be empty..
        /// </summary>
        internal static string CANT_RENAME_PRINTER_SPACE_NAME {
            get {
                return ResourceManager.GetString("CANT_RENAME_PRINTER_SPACE_NAME", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to The printer could not be set as the default printer..
        /// </summary>
        internal static string CANT_SET_DEFAULT_PRINTER {
            get {
                return ResourceManager.GetString("CANT_SET_DEFAULT_PRINTER", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to No new default printer could be set..
        /// </summary>
        internal static string CANT_SET_NEW_DEFAULT_PRINTER {
            get {
                return ResourceManager.GetString("CANT_SET_NEW_DEFAULT_PRINTER", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to The sharing of the printer could not be changed..
        /// </summary>
        internal static string CANT_SHARE_PRINTER {
            get {
                return ResourceManager.GetString("CANT_SHARE_PRINTER", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to The list of printers could not be updated..
        /// </summary>
        internal static string CANT_UPDATE_PRINTERQUEUE {
            get {
                return ResourceManager.GetString("CANT_UPDATE_PRINTERQUEUE", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to The Windows settings of the COM port differ from the settings of this printer connection..
        /// </summary>
        internal static string COM_SETTINGS_MISMATCH {
            get {
                return ResourceManager.GetString("COM_SETTINGS_MISMATCH", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to Configure COM Port.
        /// </summary>
        internal static string CONFIGURE_COM_SETTINGS {
            get {
                return ResourceManager.GetString("CONFIGURE_COM_SETTINGS", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to Confirmation.
        /// </summary>
        internal static string CONFIRMATION {
            get {
                return ResourceManager.GetString("CONFIRMATION", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized resource of type System.Drawing.Bitmap.
        /// </summary>
        internal static System.Drawing.Bitmap Default {
            get {
                object obj = ResourceManager.GetObject("Default", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to Do you want to delete the selected printer?.
        /// </summary>
        internal static string DELETE_PRINTER_CONFIRMATION {
            get {
                return ResourceManager.GetString("DELETE_PRINTER_CONFIRMATION", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to The Windows printer driver of this printer is not installed..
        /// </summary>
        internal static string DRIVER_NOT_INSTALLED {
            get {
                return ResourceManager.GetString("DRIVER_NOT_INSTALLED", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to Error.
        /// </summary>
        internal static string ERROR_TITLE {
            get {
                return ResourceManager.GetString("ERROR_TITLE", resourceCulture);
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
        ///   Looks up a localized string similar to Install Driver.
        /// </summary>
        internal static string INSTALL_DRIVER {
            get {
                return ResourceManager.GetString("INSTALL_DRIVER", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to Installing the printer driver....
        /// </summary>
        internal static string INSTALLING_DRIVER {
            get {
                return ResourceManager.GetString("INSTALLING_DRIVER", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to The new default printer is .
        /// </summary>
        internal static string NEW_DEFAULT_PRINTER {
            get {
                return ResourceManager.GetString("NEW_DEFAULT_PRINTER", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to The height and the width must not be zero..
        /// </summary>
        internal static string NOT_VALID_PAPER_SIZE {
            get {
                return ResourceManager.GetString("NOT_VALID_PAPER_SIZE", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to Add, delete, rename and share the Windows printers of this printer, and set their paper sizes..
        /// </summary>
        internal static string PRIMARY_DESCRIPTION {
            get {
                return ResourceManager.GetString("PRIMARY_DESCRIPTION", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to Windows Printer Queue.
        /// </summary>
        internal static string PRIMARY_TITLE {
            get {
                return ResourceManager.GetString("PRIMARY_TITLE", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to Windows Printer Queue (ESC/POS).
        /// </summary>
        internal static string PRIMARY_TITLE_ESCPOS {
            get {
                return ResourceManager.GetString("PRIMARY_TITLE_ESCPOS", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to The printer was changed outside this program. The list is updated..
        /// </summary>
        internal static string PRINTER_NAME_CHANGED {
            get {
                return ResourceManager.GetString("PRINTER_NAME_CHANGED", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to A printer with this name already exists..
        /// </summary>
        internal static string PRINTER_NAME_CONFLICT {
            get {
                return ResourceManager.GetString("PRINTER_NAME_CONFLICT", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to A printer name must not contain ",", "\" or "!"..
        /// </summary>
        internal static string PROHIBITTED_CHARACTER_FOR_PRINTERNAME {
            get {
                return ResourceManager.GetString("PROHIBITTED_CHARACTER_FOR_PRINTERNAME", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to Properties.
        /// </summary>
        internal static string PROPERTIES_TITLE {
            get {
                return ResourceManager.GetString("PROPERTIES_TITLE", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized resource of type System.Drawing.Bitmap.
        /// </summary>
        internal static System.Drawing.Bitmap shared {
            get {
                object obj = ResourceManager.GetObject("shared", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to Enter a valid number..
        /// </summary>
        internal static string VALID_NUMBER {
            get {
                return ResourceManager.GetString("VALID_NUMBER", resourceCulture);
            }
        }
    }

    /// <summary>
    ///   The same resources under the name the plug-in's files use (PrinterControl.cs aliases Resources as Resources1).
    /// </summary>
    internal class Resources1 : Resources {
    }
}
