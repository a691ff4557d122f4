/*
 * Translates between PrinterModel values and the driver names used for spooler lookups and for the
 * /m argument of PrintUIEntry. It also names the folder under the application root that holds each
 * model's inf file. The forward mapping feeds IsDriverInstalled, AddPrinter and GetPrinterNames in
 * PrinterControl. InstallDriver reads the name and folder constants directly. Both mappings are
 * chains of equality tests that fall through to TSP700II. An input that matches nothing therefore
 * never throws; it resolves to that model or to its driver name.
 */
namespace Jalmetix.PrinterUtility.WindowsPrinterQueueFn
{
    using PrinterModel = Jalmetix.PrinterUtility.PrinterUtilityFn.PrinterModel;

    /// <summary>
    /// Holds only constants and static methods and has no instance state.
    /// </summary>
    internal class WindowsPrinterDriverNameMapper
    {
        /// <summary>
        /// Driver names must match the names that installed drivers report, character for character
        /// and in the same case. Lookups use ordinal ==, and InstallDriver passes these same
        /// strings to /m, where they have to equal a model name inside the inf file.
        /// </summary>
        public const string TSP800_WINDOWSPRINTERDRIVERNAME = "Star TSP800 (TSP847)";
        public const string TSP800II_WINDOWSPRINTERDRIVERNAME = "Star TSP800II (TSP847II)";
        public const string FVP10_WINDOWSPRINTERDRIVERNAME = "Star FVP10";
        public const string SP500_WINDOWSPRINTERDRIVERNAME = "Star SP500";
        public const string SP500_Cutter_WINDOWSPRINTERDRIVERNAME = "Star SP500 Cutter (SP542)";
        public const string SP500_TearBar_WINDOWSPRINTERDRIVERNAME = "Star SP500 TearBar (SP512)";
        public const string SP700_WINDOWSPRINTERDRIVERNAME = "Star SP700";
        public const string SP700_Cutter_9w_WINDOWSPRINTERDRIVERNAME = "Star SP700 Cutter (SP742)";
        public const string SP700_TearBar_9w_WINDOWSPRINTERDRIVERNAME = "Star SP700 TearBar (SP712)";
        public const string SP700_Cutter_18w_WINDOWSPRINTERDRIVERNAME = "Star SP700 Cutter (SP747)";
        public const string SP700_TearBar_18w_WINDOWSPRINTERDRIVERNAME = "Star SP700 TearBar (SP717)";
        public const string TSP650_WINDOWSPRINTERDRIVERNAME = "TSP650";
        public const string TSP650_Cutter_WINDOWSPRINTERDRIVERNAME = "Star TSP650 Cutter (TSP654)";
        public const string TSP650_TearBar_WINDOWSPRINTERDRIVERNAME = "Star TSP650 TearBar (TSP651)";
        public const string TSP650II_Cutter_WINDOWSPRINTERDRIVERNAME = "Star TSP650II Cutter (TSP654II)";
        public const string TSP700II_WINDOWSPRINTERDRIVERNAME = "Star TSP700II (TSP743II)";
        public const string TUP542_WINDOWSPRINTERDRIVERNAME = "Star TUP500 (TUP542)";
        public const string TUP592_WINDOWSPRINTERDRIVERNAME = "Star TUP500 Presenter (TUP592)";
        public const string TUP942_WINDOWSPRINTERDRIVERNAME = "Star TUP900 (TUP942)";
        public const string TUP992_WINDOWSPRINTERDRIVERNAME = "Star TUP900 Presenter (TUP992)";
        public const string JalmetixT_25_WINDOWSPRINTERDRIVERNAME = "Jalmetix T-25";
        public const string BSC10BR_WINDOWSPRINTERDRIVERNAME = "Star BSC10BR";

        /// <summary>
        /// Folder names are single path segments appended to the application folder. Several models
        /// share one folder, so InstallDriver tells them apart by inf file or by /m name. Example:
        /// all four SP700 variants resolve to the same folder, and TSP650 Cutter and TearBar share
        /// another.
        /// </summary>
        public const string TSP800_WINDOWSPRINTER_FOLDERNAME = "Star TSP800";
        public const string TSP800II_WINDOWSPRINTER_FOLDERNAME = "Star TSP800II (TSP847II)";
        public const string FVP10_WINDOWSPRINTER_FOLDERNAME = "Star FVP10";
        public const string SP500_WINDOWSPRINTER_FOLDERNAME = "Star SP500";
        public const string SP500_Cutter_WINDOWSPRINTER_FOLDERNAME = "Star SP500";
        public const string SP500_TearBar_WINDOWSPRINTER_FOLDERNAME = "Star SP500";
        public const string SP700_WINDOWSPRINTER_FOLDERNAME = "Star SP700";
        public const string SP700_Cutter_9w_WINDOWSPRINTER_FOLDERNAME = "Star SP700";
        public const string SP700_TearBar_9w_WINDOWSPRINTER_FOLDERNAME = "Star SP700";
        public const string SP700_Cutter_18w_WINDOWSPRINTER_FOLDERNAME = "Star SP700";
        public const string SP700_TearBar_18w_WINDOWSPRINTER_FOLDERNAME = "Star SP700";
        public const string TSP650_WINDOWSPRINTER_FOLDERNAME = "Star TSP650";
        public const string TSP650_Cutter_WINDOWSPRINTER_FOLDERNAME = "Star TSP650";
        public const string TSP650_TearBar_WINDOWSPRINTER_FOLDERNAME = "Star TSP650";
        public const string TSP650II_Cutter_WINDOWSPRINTER_FOLDERNAME = "Star TSP650II";
        public const string TSP700II_WINDOWSPRINTER_FOLDERNAME = "Star TSP700II (TSP743II)";
        public const string TUP542_WINDOWSPRINTER_FOLDERNAME = "Star TUP542";
        public const string TUP592_WINDOWSPRINTER_FOLDERNAME = "Star TUP592";
        public const string TUP942_WINDOWSPRINTER_FOLDERNAME = "Star TUP942";
        public const string TUP992_WINDOWSPRINTER_FOLDERNAME = "Star TUP992";
        public const string JalmetixT_25_WINDOWSPRINTER_FOLDERNAME = "Jalmetix T-25";
        public const string BSC10BR_WINDOWSPRINTER_FOLDERNAME = "Star BSC10BR";

        /// <summary>
        /// Returns the driver name for a model by testing the branches in order and stopping at the
        /// first match. Every input yields a non-null constant.
        /// </summary>
        public static string MapValue(PrinterModel printerModel)
        {
            if (printerModel == PrinterModel.TSP800)
            {
                return TSP800_WINDOWSPRINTERDRIVERNAME;
            }
            else if (printerModel == PrinterModel.TSP800II)
            {
                return TSP800II_WINDOWSPRINTERDRIVERNAME;
            }
            else if (printerModel == PrinterModel.FVP10)
            {
                return FVP10_WINDOWSPRINTERDRIVERNAME;
            }
            else if (printerModel == PrinterModel.SP500_Cutter)
            {
                return SP500_Cutter_WINDOWSPRINTERDRIVERNAME;
            }
            else if (printerModel == PrinterModel.SP500_TearBar)
            {
                return SP500_TearBar_WINDOWSPRINTERDRIVERNAME;
            }
            else if (printerModel == PrinterModel.SP700_Cutter_9w)
            {
                return SP700_Cutter_9w_WINDOWSPRINTERDRIVERNAME;
            }
            else if (printerModel == PrinterModel.SP700_TearBar_9w)
            {
                return SP700_TearBar_9w_WINDOWSPRINTERDRIVERNAME;
            }
            else if (printerModel == PrinterModel.SP700_Cutter_18w)
            {
                return SP700_Cutter_18w_WINDOWSPRINTERDRIVERNAME;
            }
            else if (printerModel == PrinterModel.SP700_TearBar_18w)
            {
                return SP700_TearBar_18w_WINDOWSPRINTERDRIVERNAME;
            }
            else if (printerModel == PrinterModel.TSP650_Cutter)
            {
                return TSP650_Cutter_WINDOWSPRINTERDRIVERNAME;
            }
            else if (printerModel == PrinterModel.TSP650_TearBar)
            {
                return TSP650_TearBar_WINDOWSPRINTERDRIVERNAME;
            }
            else if (printerModel == PrinterModel.TSP650II_Cutter)
            {
                return TSP650II_Cutter_WINDOWSPRINTERDRIVERNAME;
            }
            else if (printerModel == PrinterModel.TUP542)
            {
                return TUP542_WINDOWSPRINTERDRIVERNAME;
            }
            else if (printerModel == PrinterModel.TUP592)
            {
                return TUP592_WINDOWSPRINTERDRIVERNAME;
            }
            else if (printerModel == PrinterModel.TUP942)
            {
                return TUP942_WINDOWSPRINTERDRIVERNAME;
            }
            else if (printerModel == PrinterModel.TUP992)
            {
                return TUP992_WINDOWSPRINTERDRIVERNAME;
            }
            else if (printerModel == PrinterModel.JalmetixT_25)
            {
                return JalmetixT_25_WINDOWSPRINTERDRIVERNAME;
            }
            else if (printerModel == PrinterModel.BSC10BR)
            {
                return BSC10BR_WINDOWSPRINTERDRIVERNAME;
            }
            else
            {
                // Default branch. TSP700II has no branch of its own and arrives here, as does any
                // model missing from the chain above.
                return TSP700II_WINDOWSPRINTERDRIVERNAME;
            }
        }

        /// <summary>
        /// Reverse lookup by exact, case-sensitive string equality. Example: the TUP592 driver name
        /// returns TUP592. A name that differs only in letter case, or null, matches no branch and
        /// falls through.
        /// </summary>
        public static PrinterModel MapValue(string windowsPrinterDriverName)
        {
            if (windowsPrinterDriverName == TSP800_WINDOWSPRINTERDRIVERNAME)
            {
                return PrinterModel.TSP800;
            }
            else if (windowsPrinterDriverName == TSP800II_WINDOWSPRINTERDRIVERNAME)
            {
                return PrinterModel.TSP800II;
            }
            else if (windowsPrinterDriverName == SP500_Cutter_WINDOWSPRINTERDRIVERNAME)
            {
                return PrinterModel.SP500_Cutter;
            }
            else if (windowsPrinterDriverName == SP500_TearBar_WINDOWSPRINTERDRIVERNAME)
            {
                return PrinterModel.SP500_TearBar;
            }
            else if (windowsPrinterDriverName == SP700_Cutter_9w_WINDOWSPRINTERDRIVERNAME)
            {
                return PrinterModel.SP700_Cutter_9w;
            }
            else if (windowsPrinterDriverName == SP700_TearBar_9w_WINDOWSPRINTERDRIVERNAME)
            {
                return PrinterModel.SP700_TearBar_9w;
            }
            else if (windowsPrinterDriverName == SP700_Cutter_18w_WINDOWSPRINTERDRIVERNAME)
            {
                return PrinterModel.SP700_Cutter_18w;
            }
            else if (windowsPrinterDriverName == SP700_TearBar_18w_WINDOWSPRINTERDRIVERNAME)
            {
                return PrinterModel.SP700_TearBar_18w;
            }
            else if (windowsPrinterDriverName == TSP650_Cutter_WINDOWSPRINTERDRIVERNAME)
            {
                return PrinterModel.TSP650_Cutter;
            }
            else if (windowsPrinterDriverName == TSP650_TearBar_WINDOWSPRINTERDRIVERNAME)
            {
                return PrinterModel.TSP650_TearBar;
            }
            else if (windowsPrinterDriverName == TSP650II_Cutter_WINDOWSPRINTERDRIVERNAME)
            {
                return PrinterModel.TSP650II_Cutter;
            }
            else if (windowsPrinterDriverName == TUP542_WINDOWSPRINTERDRIVERNAME)
            {
                return PrinterModel.TUP542;
            }
            else if (windowsPrinterDriverName == TUP592_WINDOWSPRINTERDRIVERNAME)
            {
                return PrinterModel.TUP592;
            }
            else if (windowsPrinterDriverName == TUP942_WINDOWSPRINTERDRIVERNAME)
            {
                return PrinterModel.TUP942;
            }
            else if (windowsPrinterDriverName == TUP992_WINDOWSPRINTERDRIVERNAME)
            {
                return PrinterModel.TUP992;
            }
            else if (windowsPrinterDriverName == JalmetixT_25_WINDOWSPRINTERDRIVERNAME)
            {
                return PrinterModel.JalmetixT_25;
            }
            else if (windowsPrinterDriverName == BSC10BR_WINDOWSPRINTERDRIVERNAME)
            {
                return PrinterModel.BSC10BR;
            }
            else
            {
                // Fall-through for any unmatched name. From the result alone, a caller cannot tell
                // an unknown driver name from the actual TSP700II driver name, which also lands
                // here.
                return PrinterModel.TSP700II;
            }
        }
    }
}
