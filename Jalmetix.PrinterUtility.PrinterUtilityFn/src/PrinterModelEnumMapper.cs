/*
 * Converts between the PrinterModel enum and two string forms, a short model name and a longer
 * driver name. For each model it also supplies the PnP IDs, device IDs and USB hardware IDs to
 * look for, and whether the model is dot-matrix. Every member is static, and the private
 * constructor keeps the sealed class from being instantiated. Two private arrays in matching order
 * back the Values and Drivers lists, while each conversion or lookup is its own switch that never
 * reads those arrays. Input that matches no case makes each method throw
 * ArgumentOutOfRangeException instead of returning a default.
 */
namespace Jalmetix.PrinterUtility.PrinterUtilityFn
{
    using System;

    /// <summary>
    /// PrinterModel を文字列に置き換えできるオブジェクトです
    /// PrinterModelEnumMapper オブジェクトを作成する事はできません
    /// </summary>
    public sealed class PrinterModelEnumMapper
    {
        #region Public Constants

        #region モデル名

        /// <summary>
        /// MapValue(string) matches the string value, not the constant's name, and
        /// MapValue(PrinterModel) returns that value. Several values differ from their names:
        /// TSP650_Cutter is "TSP654" and SP700_Cutter_9w is "SP742". These are public const fields,
        /// so any assembly that references them copies the string in at compile time and keeps the
        /// old text until it is rebuilt.
        /// </summary>
        public const string TSP800 = "TSP800";
        public const string TSP800II = "TSP800II";
        public const string FVP10 = "FVP10";
        public const string TSP650_Cutter = "TSP654";
        public const string TSP650_TearBar = "TSP651";
        public const string TSP650II_Cutter = "TSP654II";
        public const string TSP700II = "TSP700II";
        public const string TUP942 = "TUP942";
        public const string TUP992 = "TUP992";
        public const string TUP542 = "TUP542";
        public const string TUP592 = "TUP592";
        public const string SP700_Cutter_9w = "SP742";
        public const string SP700_TearBar_9w = "SP712";
        public const string SP700_Cutter_18w = "SP747";
        public const string SP700_TearBar_18w = "SP717";
        public const string SP500_Cutter = "SP542";
        public const string SP500_TearBar = "SP512";
        /// <summary>
        /// Unlike the other model names, this one contains a space and a hyphen, and
        /// MapValue(string) accepts it only in exactly this form.
        /// </summary>
        public const string JalmetixT_25 = "Jalmetix T-25";
        public const string BSC10BR = "BSC10BR";

        #endregion
        #region ドライバー名

        /// <summary>
        /// MapDriver(string) accepts these driver names and MapDriver(PrinterModel) returns them.
        /// Each one is a case label in MapDriver(string), and C# rejects a switch with two equal
        /// string labels, so they must all stay distinct. Some pairs differ only in the code inside
        /// the parentheses, such as the SP742 and SP747 cutter drivers, so matching depends on the
        /// full exact string.
        /// </summary>
        public const string TSP800_Driver = "Star TSP800 (TSP847)";
        public const string TSP800II_Driver = "Star TSP800II (TSP847II)";
        public const string FVP10_Driver = "Star FVP10";
        public const string TSP650_Cutter_Driver = "Star TSP650 Cutter (TSP654)";
        public const string TSP650_TearBar_Driver = "Star TSP650 TearBar (TSP651)";
        public const string TSP650II_Cutter_Driver = "Star TSP650II Cutter (TSP654II)";
        public const string TSP700II_Driver = "Star TSP700II (TSP743II)";
        public const string TUP942_Driver = "Star TUP900 (TUP942)";
        public const string TUP992_Driver = "Star TUP900 Presenter (TUP992)";
        public const string TUP542_Driver = "Star TUP500 (TUP542)";
        public const string TUP592_Driver = "Star TUP500 Presenter (TUP592)";
        public const string SP700_Cutter_9w_Driver = "Star SP700 Cutter (SP742)";
        public const string SP700_TearBar_9w_Driver = "Star SP700 TearBar (SP712)";
        public const string SP700_Cutter_18w_Driver = "Star SP700 Cutter (SP747)";
        public const string SP700_TearBar_18w_Driver = "Star SP700 TearBar (SP717)";
        public const string SP500_Cutter_Driver = "Star SP500 Cutter (SP542)";
        public const string SP500_TearBar_Driver = "Star SP500 TearBar (SP512)";
        /// <summary>
        /// This aliases the model name, so JalmetixT_25 and JalmetixT_25_Driver are the same string
        /// and both map back to PrinterModel.JalmetixT_25.
        /// </summary>
        public const string JalmetixT_25_Driver = JalmetixT_25;
        /// <summary>
        /// Like FVP10_Driver, this name has no code in parentheses. MapDriver(string) still needs
        /// exactly this text.
        /// </summary>
        public const string BSC10BR_Driver = "Star BSC10BR";

        #endregion

        #endregion Public Constants

        #region Private Fields

        #region PrinterModelの列挙型に対応したモデル名の列

        /// <summary>
        /// Holds the 19 model names in the same order as drivers, so Values[i] and Drivers[i]
        /// describe the same printer. To add a model, append its constants to both arrays at the
        /// same position and add a case to every switch below. None of those switches reads these
        /// arrays, and nothing here checks that the arrays and the switches agree.
        /// </summary>
        private static string[] models = new string[]
        {
            TSP800,
            TSP800II,
            FVP10,
            TSP650_Cutter,
            TSP650_TearBar,
            TSP650II_Cutter,
            TSP700II,
            TUP942,
            TUP992,
            TUP542,
            TUP592,
            SP700_Cutter_9w,
            SP700_TearBar_9w,
            SP700_Cutter_18w,
            SP700_TearBar_18w,
            SP500_Cutter,
            SP500_TearBar,
            JalmetixT_25,
            BSC10BR
        };

        #endregion

        #region PrinterModelの列挙型に対応したドライバー名の列

        /// <summary>
        /// This array is parallel to models: index i holds the driver for the enum value i, for
        /// example index 17 holds the driver for JalmetixT_25.
        /// </summary>
        private static string[] drivers = new string[]
        {
            TSP800_Driver,
            TSP800II_Driver,
            FVP10_Driver,
            TSP650_Cutter_Driver,
            TSP650_TearBar_Driver,
            TSP650II_Cutter_Driver,
            TSP700II_Driver,
            TUP942_Driver,
            TUP992_Driver,
            TUP542_Driver,
            TUP592_Driver,
            SP700_Cutter_9w_Driver,
            SP700_TearBar_9w_Driver,
            SP700_Cutter_18w_Driver,
            SP700_TearBar_18w_Driver,
            SP500_Cutter_Driver,
            SP500_TearBar_Driver,
            JalmetixT_25_Driver,
            BSC10BR_Driver
        };

        #endregion

        #endregion Private Fields

        #region Constructors

        /// <summary>
        /// Private and empty, so no code outside the class can create an instance; everything is
        /// reached through the static members.
        /// </summary>
        private PrinterModelEnumMapper()
        {
        }

        #endregion Constructors

        #region Public Properties

        /// <summary>
        /// サポートする機種名の一覧（モデル名）
        /// </summary>
        public static string[] Values
        {
            // Returns a new copy on each call. Clone copies only the array, but strings are
            // immutable, so a caller that sorts or overwrites its copy changes neither models nor
            // the result of later calls.
            get
            {
                return (string[])models.Clone();
            }
        }

        /// <summary>
        /// サポートする機種のドライバ名の一覧
        /// </summary>
        public static string[] Drivers
        {
            // Uses the same copy-on-read pattern as Values, over drivers. An index into this array
            // lines up with the same index into Values; for example, index 0 is TSP800 in Values
            // and "Star TSP800 (TSP847)" here.
            get
            {
                return (string[])drivers.Clone();
            }
        }

        #endregion Public Properties

        #region Public Methods (static)

        /// <summary>
        /// PrinterModel列挙型 値 から モデル名へ変換します
        /// </summary>
        /// <param name="value">PrinterModel列挙型 値</param>
        /// <returns>モデル名</returns>
        public static string MapValue(PrinterModel value)
        {
            // Returns the model-name constant for the enum value; for example,
            // PrinterModel.TSP650II_Cutter gives "TSP654II". MapValue(string) reverses this for
            // all 19 names, so turning a model into a name and back gives the same model.
            switch (value)
            {
                case PrinterModel.TSP800:
                    return TSP800;
                case PrinterModel.TSP800II:
                    return TSP800II;
                case PrinterModel.FVP10:
                    return FVP10;
                case PrinterModel.TSP650_Cutter:
                    return TSP650_Cutter;
                case PrinterModel.TSP650_TearBar:
                    return TSP650_TearBar;
                case PrinterModel.TSP650II_Cutter:
                    return TSP650II_Cutter;
                case PrinterModel.TSP700II:
                    return TSP700II;
                case PrinterModel.TUP942:
                    return TUP942;
                case PrinterModel.TUP992:
                    return TUP992;
                case PrinterModel.TUP542:
                    return TUP542;
                case PrinterModel.TUP592:
                    return TUP592;
                case PrinterModel.SP700_Cutter_9w:
                    return SP700_Cutter_9w;
                case PrinterModel.SP700_TearBar_9w:
                    return SP700_TearBar_9w;
                case PrinterModel.SP700_Cutter_18w:
                    return SP700_Cutter_18w;
                case PrinterModel.SP700_TearBar_18w:
                    return SP700_TearBar_18w;
                case PrinterModel.SP500_Cutter:
                    return SP500_Cutter;
                case PrinterModel.SP500_TearBar:
                    return SP500_TearBar;
                case PrinterModel.JalmetixT_25:
                    return JalmetixT_25;
                case PrinterModel.BSC10BR:
                    return BSC10BR;
                default:
                    // Any value without its own case ends up here, such as an integer cast to
                    // PrinterModel; the exception names the parameter "value".
                    throw new ArgumentOutOfRangeException("value");
            }
        }

        /// <summary>
        /// モデル名 から PrinterModel列挙型 値 へ変換します
        /// </summary>
        /// <param name="value">モデル名</param>
        /// <returns>PrinterModel列挙型 値</returns>
        public static PrinterModel MapValue(string value)
        {
            // The string switch compares with ordinal, case-sensitive equality, so "tsp800", or
            // "TSP800" with a trailing space, falls through to the default and throws. A null
            // argument also reaches the default and throws ArgumentOutOfRangeException, not
            // ArgumentNullException.
            switch (value)
            {
                case TSP800:
                    return PrinterModel.TSP800;
                case TSP800II:
                    return PrinterModel.TSP800II;
                case FVP10:
                    return PrinterModel.FVP10;
                case TSP650_Cutter:
                    return PrinterModel.TSP650_Cutter;
                case TSP650_TearBar:
                    return PrinterModel.TSP650_TearBar;
                // Only the "II" separates this name from TSP650_Cutter's "TSP654", so "TSP654" and
                // "TSP654II" give different models.
                case TSP650II_Cutter:
                    return PrinterModel.TSP650II_Cutter;
                case TSP700II:
                    return PrinterModel.TSP700II;
                case TUP942:
                    return PrinterModel.TUP942;
                case TUP992:
                    return PrinterModel.TUP992;
                case TUP542:
                    return PrinterModel.TUP542;
                case TUP592:
                    return PrinterModel.TUP592;
                case SP700_Cutter_9w:
                    return PrinterModel.SP700_Cutter_9w;
                case SP700_TearBar_9w:
                    return PrinterModel.SP700_TearBar_9w;
                case SP700_Cutter_18w:
                    return PrinterModel.SP700_Cutter_18w;
                case SP700_TearBar_18w:
                    return PrinterModel.SP700_TearBar_18w;
                case SP500_Cutter:
                    return PrinterModel.SP500_Cutter;
                case SP500_TearBar:
                    return PrinterModel.SP500_TearBar;
                case JalmetixT_25:
                    return PrinterModel.JalmetixT_25;
                case BSC10BR:
                    return PrinterModel.BSC10BR;
                // Only the 19 short model names have a case here. A driver name such as "Star
                // BSC10BR" lands on the default and throws, so driver names must go through
                // MapDriver(string).
                default:
                    throw new ArgumentOutOfRangeException("value");
            }
        }

        /// <summary>
        /// ドライバ名 から PrinterModel列挙型 値 へ変換します
        /// </summary>
        /// <param name="value">ドライバ名</param>
        /// <returns>PrinterModel列挙型 値</returns>
        public static PrinterModel MapDriver(string value)
        {
            // Recognises only full driver strings. For example, "Star TSP700II (TSP743II)" gives
            // PrinterModel.TSP700II, while the short name "TSP700II" matches no case and throws.
            switch (value)
            {
                case TSP800_Driver:
                    return PrinterModel.TSP800;
                case TSP800II_Driver:
                    return PrinterModel.TSP800II;
                case FVP10_Driver:
                    return PrinterModel.FVP10;
                case TSP650_Cutter_Driver:
                    return PrinterModel.TSP650_Cutter;
                case TSP650_TearBar_Driver:
                    return PrinterModel.TSP650_TearBar;
                case TSP650II_Cutter_Driver:
                    return PrinterModel.TSP650II_Cutter;
                case TSP700II_Driver:
                    return PrinterModel.TSP700II;
                case TUP942_Driver:
                    return PrinterModel.TUP942;
                case TUP992_Driver:
                    return PrinterModel.TUP992;
                case TUP542_Driver:
                    return PrinterModel.TUP542;
                case TUP592_Driver:
                    return PrinterModel.TUP592;
                case SP700_Cutter_9w_Driver:
                    return PrinterModel.SP700_Cutter_9w;
                case SP700_TearBar_9w_Driver:
                    return PrinterModel.SP700_TearBar_9w;
                // The two SP700 cutter drivers differ only in SP742 versus SP747; they give
                // SP700_Cutter_9w and SP700_Cutter_18w.
                case SP700_Cutter_18w_Driver:
                    return PrinterModel.SP700_Cutter_18w;
                case SP700_TearBar_18w_Driver:
                    return PrinterModel.SP700_TearBar_18w;
                case SP500_Cutter_Driver:
                    return PrinterModel.SP500_Cutter;
                case SP500_TearBar_Driver:
                    return PrinterModel.SP500_TearBar;
                case JalmetixT_25_Driver:
                    return PrinterModel.JalmetixT_25;
                case BSC10BR_Driver:
                    return PrinterModel.BSC10BR;
                // Unknown strings, strings in another case, and null all end here and throw
                // ArgumentOutOfRangeException.
                default:
                    throw new ArgumentOutOfRangeException("driver");
            }
        }

        /// <summary>
        /// PrinterModel列挙型 値 から ドライバ名へ変換します
        /// </summary>
        /// <param name="value">PrinterModel列挙型 値</param>
        /// <returns>ドライバ名</returns>
        public static string MapDriver(PrinterModel value)
        {
            // Reverses MapDriver(string) for the 19 listed models: passing the returned string
            // back to MapDriver(string) gives the same PrinterModel. For example,
            // PrinterModel.SP700_TearBar_18w gives "Star SP700 TearBar (SP717)" and back again.
            switch (value)
            {
                case PrinterModel.TSP800:
                    return TSP800_Driver;
                case PrinterModel.TSP800II:
                    return TSP800II_Driver;
                case PrinterModel.FVP10:
                    return FVP10_Driver;
                case PrinterModel.TSP650_Cutter:
                    return TSP650_Cutter_Driver;
                case PrinterModel.TSP650_TearBar:
                    return TSP650_TearBar_Driver;
                case PrinterModel.TSP650II_Cutter:
                    return TSP650II_Cutter_Driver;
                case PrinterModel.TSP700II:
                    return TSP700II_Driver;
                case PrinterModel.TUP942:
                    return TUP942_Driver;
                case PrinterModel.TUP992:
                    return TUP992_Driver;
                case PrinterModel.TUP542:
                    return TUP542_Driver;
                case PrinterModel.TUP592:
                    return TUP592_Driver;
                case PrinterModel.SP700_Cutter_9w:
                    return SP700_Cutter_9w_Driver;
                case PrinterModel.SP700_TearBar_9w:
                    return SP700_TearBar_9w_Driver;
                case PrinterModel.SP700_Cutter_18w:
                    return SP700_Cutter_18w_Driver;
                case PrinterModel.SP700_TearBar_18w:
                    return SP700_TearBar_18w_Driver;
                case PrinterModel.SP500_Cutter:
                    return SP500_Cutter_Driver;
                case PrinterModel.SP500_TearBar:
                    return SP500_TearBar_Driver;
                case PrinterModel.JalmetixT_25:
                    return JalmetixT_25_Driver;
                case PrinterModel.BSC10BR:
                    return BSC10BR_Driver;
                // Any value without a case throws here, the same as in MapValue(PrinterModel).
                default:
                    throw new ArgumentOutOfRangeException("driver");
            }
        }

        /// <summary>
        /// 指定した機種のPnP IDのリストを返します
        /// </summary>
        /// <param name="printerModel">機種</param>
        /// <returns>PnP IDのリスト</returns>
        public static string[] GetPnPIds(PrinterModel printerModel)
        {
            // Builds a new array on each call, so callers may change the returned list freely.
            // Most models get two entries with the same suffix, one under LPTENUM and one under
            // USBPRINT. TSP800, TSP800II, TUP942 and TUP992 break that pattern in the ways noted
            // at their cases.
            switch (printerModel)
            {
                // TSP800 has six entries, four under LPTENUM and two under USBPRINT, and each has
                // a different suffix.
                case PrinterModel.TSP800:
                    return new string[]
                  {
                   @"LPTENUM\StarTSP800_(STR-001)D5A1",
                   @"LPTENUM\StarTSP800_(STR_R-00870B",
                   @"USBPRINT\StarTSP800_(STR_R-U0D112",
                   @"LPTENUM\StarTSP800_(STR_T-00E30B",
                   @"USBPRINT\StarTSP800_(STR_T-U0B175",
                   @"LPTENUM\StarTSP800_(STR_T-E072B4",
                  };
                // TSP800II has six entries in three LPTENUM/USBPRINT pairs, and the two entries of
                // each pair share a suffix.
                case PrinterModel.TSP800II:
                    return new string[]
                    {
                      @"LPTENUM\StarTSP847II_(STR_T-7989",
                      @"USBPRINT\StarTSP847II_(STR_T-7989",
                      @"LPTENUM\StarTSP847II_(STRP-00A10",
                      @"USBPRINT\StarTSP847II_(STRP-00A10",
                      @"LPTENUM\StarTSP847II_(ESP-0048D4",
                      @"USBPRINT\StarTSP847II_(ESP-0048D4"
                    };
                case PrinterModel.FVP10:
                    return new string[]
                    {
                      @"LPTENUM\StarFVP10_(STR_T-00179ED",
                      @"USBPRINT\StarFVP10_(STR_T-00179ED",
                    };
                case PrinterModel.TSP700II:
                    return new string[]
                    {
                      @"LPTENUM\StarTSP743II_(STR_T-4119",
                      @"USBPRINT\StarTSP743II_(STR_T-4119"
                    };
                case PrinterModel.TSP650_Cutter:
                    return new string[]
                        {
                          @"LPTENUM\StarTSP654_(STR_T-00070E",
                          @"USBPRINT\StarTSP654_(STR_T-00070E"
                        };
                case PrinterModel.TSP650_TearBar:
                    return new string[]
                        {
                          @"LPTENUM\StarTSP651_(STR_T-00DB81",
                          @"USBPRINT\StarTSP651_(STR_T-00DB81"
                        };
                // Returns the same two strings as TSP650_Cutter, so these IDs alone do not tell
                // the two models apart.
                case PrinterModel.TSP650II_Cutter:
                    return new string[]
                       {
                          @"LPTENUM\StarTSP654_(STR_T-00070E",
                          @"USBPRINT\StarTSP654_(STR_T-00070E"
                       };
                // The TUP942 entries use TUP900 in the name rather than TUP942. Its LPTENUM and
                // USBPRINT entries have different suffixes, and so do those of TUP992 below.
                case PrinterModel.TUP942:
                    return new string[]
                       {
                          @"LPTENUM\StarTUP900_(STR_T-00FA28",
                          @"USBPRINT\StarTUP900_(STR_T-U0082C"
                       };
                case PrinterModel.TUP992:
                    return new string[]
                       {
                          @"LPTENUM\StarTUP992_(STR_T-00D127",
                          @"USBPRINT\StarTUP992_(STR_T-U0CCE6"
                       };
                case PrinterModel.TUP542:
                    return new string[]
                       {
                          @"LPTENUM\StarTUP542_(STR_T-007926",
                          @"USBPRINT\StarTUP542_(STR_T-007926"
                       };
                case PrinterModel.TUP592:
                    return new string[]
                       {
                          @"LPTENUM\StarTUP592_(STR_T-00B42A",
                          @"USBPRINT\StarTUP592_(STR_T-00B42A"
                       };
                case PrinterModel.SP500_Cutter:
                    return new string[]
                       {
                          @"LPTENUM\StarSP542_(STR-001)19CC",
                          @"USBPRINT\StarSP542_(STR-001)19CC"
                       };
                case PrinterModel.SP500_TearBar:
                    return new string[]
                    {
                          @"LPTENUM\StarSP512_(STR-001)75D9",
                          @"USBPRINT\StarSP512_(STR-001)75D9"
                    };
                case PrinterModel.SP700_Cutter_9w:
                    return new string[]
                   {
                          @"LPTENUM\StarSP742_(STR-001)296B",
                          @"USBPRINT\StarSP742_(STR-001)296B"
                   };
                case PrinterModel.SP700_TearBar_9w:
                    return new string[]
                   {
                          @"LPTENUM\StarSP712_(STR-001)FD7F",
                          @"USBPRINT\StarSP712_(STR-001)FD7F"
                   };
                case PrinterModel.SP700_Cutter_18w:
                    return new string[]
                    {
                          @"LPTENUM\StarSP747_(STR-001)5D7B",
                          @"USBPRINT\StarSP747_(STR-001)5D7B"
                    };
                case PrinterModel.SP700_TearBar_18w:
                    return new string[]
                    {
                          @"LPTENUM\StarSP717_(STR-001)316E",
                          @"USBPRINT\StarSP717_(STR-001)316E"
                    };
                case PrinterModel.JalmetixT_25:
                    return new string[]
                    {
                          @"LPTENUM\JalmetixT-25_(USB)2DB0",
                          @"USBPRINT\JalmetixT-25_(USB)2DB0"
                    };
                case PrinterModel.BSC10BR:
                    return new string[]
                    {
                        @"LPTENUM\StarBSC10BR_(ESP-001F0FB",
                        @"USBPRINT\StarBSC10BR_(ESP-001F0FB"
                    };
                // Any value without a case throws, as in the conversion methods above.
                default:
                    throw new ArgumentOutOfRangeException("printerModel");
            }
        }

        /// <summary>
        /// 指定した機種のデバイスIDのリストを返します
        /// </summary>
        /// <param name="printerModel">機種</param>
        /// <returns>デバイスのリスト</returns>
        public static string[] GetDeviceIds(PrinterModel printerModel)
        {
            // Returns device ID strings in a new array on each call. Unlike the PnP IDs, these
            // have no bus prefix, and the lists run from one entry to eleven.
            switch (printerModel)
            {
                // TSP800 has the longest list, eleven strings, and two of them begin with "ops_"
                // instead of the model name.
                case PrinterModel.TSP800:
                    return new string[]
                  {
                   @"ops_TSP800 (STR_R-U001)",
                   @"ops_TSP800 (STR_T-U001)",
                   @"TSP800 (STR_R-001)",
                   @"TSP800 (STR_R-U001)",
                   @"TSP800 (STR_T-001)",
                   @"TSP800 (STR_T-E001)",
                   @"TSP800 (STR_T-U001)",
                   @"TSP800 (STR-001)",
                   @"TSP800 (STRP-E001)", 
                   @"TSP800 (ESP-E001)", 
                   @"TSP800 (STRP-U001)",
                  };
                case PrinterModel.TSP800II:
                    return new string[]
                    {
                      @"TSP847II (STR_T-001)",
                      @"TSP847II (STRP-001)",
                      @"TSP847II (ESP-001)"
                    };
                case PrinterModel.FVP10:
                    return new string[]
                    {
                      @"FVP10 (STR_T-001)",
                      @"FVP10 (STRP-001)",
                      @"FVP10 (ESP-001)"
                    };
                case PrinterModel.TSP700II:
                    return new string[]
                    {
                      @"TSP743II (STR_T-001)",
                      @"TSP743II (ESP-001)"
                    };
                case PrinterModel.TSP650_Cutter:
                    return new string[]
                        {
                          @"TSP654 (STR_T-001)",
                          @"TSP654 (ESP-001)"
                        };
                case PrinterModel.TSP650_TearBar:
                    return new string[]
                        {
                          @"TSP651 (STR_T-001)",
                          @"TSP651 (ESP-001)"
                        };
                // Returns the same two strings as TSP650_Cutter, just as in GetPnPIds, so a device
                // ID does not separate the two models either.
                case PrinterModel.TSP650II_Cutter:
                    return new string[]
                       {
                          @"TSP654 (STR_T-001)",
                          @"TSP654 (ESP-001)",
                       };
                // The TUP942 entries use the TUP900 prefix. The TUP942 and TUP992 entries end in
                // U001, while the TUP542 and TUP592 entries end in 001.
                case PrinterModel.TUP942:
                    return new string[]
                       {
                          @"TUP900 (STR_T-U001)",
                          @"TUP900 (STRP-U001)",
                          @"TUP900 (ESP-U001)",
                       };
                case PrinterModel.TUP992:
                    return new string[]
                       {
                          @"TUP992 (STR_T-U001)",
                          @"TUP992 (STRP-U001)",
                          @"TUP992 (ESP-U001)",
                       };
                case PrinterModel.TUP542:
                    return new string[]
                       {
                          @"TUP542 (STR_T-001)",
                          @"TUP542 (STRP-001)",
                          @"TUP542 (ESP-001)",
                       };
                case PrinterModel.TUP592:
                    return new string[]
                    {
                          @"TUP592 (STR_T-001)",
                          @"TUP592 (STRP-001)",
                          @"TUP592 (ESP-001)",
                    };
                case PrinterModel.SP500_Cutter:
                    return new string[]
                       {
                          @"SP542 (STR-001)",
                          @"SP542 (ESP-001)",
                       };
                case PrinterModel.SP500_TearBar:
                    return new string[]
                    {
                          @"SP512 (STR-001)",
                          @"SP512 (ESP-001)",
                    };
                case PrinterModel.SP700_Cutter_9w:
                    return new string[]
                   {
                          @"SP742 (STR-001)",
                          @"SP742 (ESP-001)",
                   };
                case PrinterModel.SP700_TearBar_9w:
                    return new string[]
                   {
                          @"SP712 (STR-001)",
                          @"SP712 (ESP-001)",
                   };
                case PrinterModel.SP700_Cutter_18w:
                    return new string[]
                    {
                          @"SP747 (STR-001)",
                          @"SP747 (ESP-001)",
                    };
                case PrinterModel.SP700_TearBar_18w:
                    return new string[]
                    {
                          @"SP717 (STR-001)",
                          @"SP717 (ESP-001)",
                    };
                // JalmetixT_25 has a single device ID, and BSC10BR has a single ESP entry.
                case PrinterModel.JalmetixT_25:
                    return new string[]
                    {
                          @"T-25 (USB)",
                    };
                case PrinterModel.BSC10BR:
                    return new string[]
                    {
                        @"BSC10BR (ESP-001)",
                    };
                // Any value without a case throws ArgumentOutOfRangeException rather than
                // returning an empty list.
                default:
                    throw new ArgumentOutOfRangeException("printerModel");
            }
        }

        /// <summary>
        /// 指定した機種のUSB HardwareID VID_PIDのリストを返します
        /// </summary>
        /// <param name="printerModel">機種</param>
        /// <returns>USB HardwareIDのリスト</returns>
        public static string[] GetUSBVEN_VID_PID(PrinterModel printerModel)
        {
            // Returns USB hardware ID strings in a new array on each call. Every one of the 19
            // listed models includes the same hardware ID string, so this list alone does not
            // single out a model. FVP10 is the only model with a second entry.
            switch (printerModel)
            {
                case PrinterModel.TSP800:
                    return new string[]
                   {
                        @"USB\VID_0519&PID_0002" 
                   };
                case PrinterModel.TSP800II:
                    return new string[]
                    {
                         @"USB\VID_0519&PID_0002"
                    };
                // FVP10 lists its other ID first, ahead of the shared one, so a caller that reads
                // only element 0 gets a different string for FVP10 than for every other model.
                case PrinterModel.FVP10:
                    return new string[]
                    {
                         @"USB\VID_0519&PID_000A",
                         @"USB\VID_0519&PID_0002"
                    };
                case PrinterModel.TSP700II:
                    return new string[]
                    {
                         @"USB\VID_0519&PID_0002"
                    };
                case PrinterModel.TUP942:
                    return new string[]
                    {
                         @"USB\VID_0519&PID_0002"
                    };
                case PrinterModel.TUP992:
                    return new string[]
                    {
                        @"USB\VID_0519&PID_0002"
                    };
                case PrinterModel.TUP542:
                    return new string[]
                    {
                        @"USB\VID_0519&PID_0002"
                    };
                case PrinterModel.TUP592:
                    return new string[]
                    {
                        @"USB\VID_0519&PID_0002"
                    };
                case PrinterModel.SP500_Cutter:
                    return new string[]
                    {
                        @"USB\VID_0519&PID_0002"
                    };
                case PrinterModel.SP500_TearBar:
                    return new string[]
                    {
                        @"USB\VID_0519&PID_0002"
                    };
                case PrinterModel.SP700_Cutter_9w:
                    return new string[]
                    {
                        @"USB\VID_0519&PID_0002"
                    };
                case PrinterModel.SP700_TearBar_9w:
                    return new string[]
                    {
                        @"USB\VID_0519&PID_0002"
                    };
                case PrinterModel.SP700_Cutter_18w:
                    return new string[]
                    {
                        @"USB\VID_0519&PID_0002"
                    };
                case PrinterModel.SP700_TearBar_18w:
                    return new string[]
                    {
                        @"USB\VID_0519&PID_0002"
                    };
                case PrinterModel.TSP650_Cutter:
                    return new string[]
                    {
                        @"USB\VID_0519&PID_0002"
                    };
                case PrinterModel.TSP650_TearBar:
                    return new string[]
                    {
                        @"USB\VID_0519&PID_0002"
                    };
                case PrinterModel.TSP650II_Cutter:
                    return new string[]
                    {
                        @"USB\VID_0519&PID_0002"
                    };
                case PrinterModel.JalmetixT_25:
                    return new string[]
                    {
                        @"USB\VID_0519&PID_0002"
                    };
                case PrinterModel.BSC10BR:
                    return new string[]
                    {
                        @"USB\VID_0519&PID_0002"
                    };
                // Any value without a case throws, the same as in the other lookups.
                default:
                    throw new ArgumentOutOfRangeException("printerModel");
            }
        }

        /// <summary>
        /// 指定した機種がドットインパクト かどうかを返します
        /// 複写復写対応の機種になると true
        /// </summary>
        /// <param name="printerModel">機種</param>
        /// <returns>
        /// 複写復写対応の機種になると true
        /// true以外はサーマル
        /// </returns>
        public static bool IsDotMatrix(PrinterModel printerModel)
        {
            // Answers from a fixed table, not from the name: true for the six SP500 and SP700
            // models and false for the other thirteen listed models. A value with no case throws
            // instead of defaulting to false, so a newly added model needs a case here before it
            // is passed in.
            switch (printerModel)
            {
                case PrinterModel.TSP800:
                    return false;
                case PrinterModel.TSP800II:
                    return false;
                case PrinterModel.FVP10:
                    return false;
                case PrinterModel.TSP700II:
                    return false;
                case PrinterModel.TSP650_Cutter:
                    return false;
                case PrinterModel.TSP650_TearBar:
                    return false;
                case PrinterModel.TSP650II_Cutter:
                    return false;
                case PrinterModel.TUP942:
                    return false;
                case PrinterModel.TUP992:
                    return false;
                case PrinterModel.TUP542:
                    return false;
                case PrinterModel.TUP592:
                    return false;
                // The SP500 and SP700 variants are the only cases that return true, cutter and
                // tear bar alike, and for SP700 both 9w and 18w.
                case PrinterModel.SP500_Cutter:
                    return true;
                case PrinterModel.SP500_TearBar:
                    return true;
                case PrinterModel.SP700_Cutter_9w:
                    return true;
                case PrinterModel.SP700_Cutter_18w:
                    return true;
                case PrinterModel.SP700_TearBar_9w:
                    return true;
                case PrinterModel.SP700_TearBar_18w:
                    return true;
                // JalmetixT_25 and BSC10BR come after the SP models in this switch but return
                // false, like the TSP and TUP models.
                case PrinterModel.JalmetixT_25:
                    return false;
                case PrinterModel.BSC10BR:
                    return false;
                // An unlisted model therefore raises an error instead of being counted as thermal,
                // which is what a false result would mean.
                default:
                    throw new ArgumentOutOfRangeException("printerModel");
            }
        }
        #endregion Public Methods (static)
    }
}
