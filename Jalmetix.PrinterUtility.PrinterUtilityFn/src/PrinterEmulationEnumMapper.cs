namespace Jalmetix.PrinterUtility.PrinterUtilityFn
{
    using System;

    /// <summary>
    /// PrinterEmulation を文字列に置き換えできるオブジェクトです
    /// PrinterEmulationEnumMapper オブジェクトを作成する事はできません
    /// </summary>
    public sealed class PrinterEmulationEnumMapper
    {
        #region Public Constants

        /// <summary>
        /// Emulation names, one per canonical member. The switches below name only the canonical
        /// members: an alias such as SeikoEpson has the value of ESCPOS and maps as ESCPOS does,
        /// whichever name ToString() would give it.
        /// </summary>
        public const string StarLineMode = "StarLineMode";
        public const string StarPageMode = "StarPageMode";
        public const string ESCPOS = "ESCPOS";

        #endregion Public Constants

        #region Constructors

        private PrinterEmulationEnumMapper()
        {
        }

        #endregion Constructors

        #region Public Methods (static)

        /// <summary>
        /// PrinterEmulation列挙型 値 から エミュレーション名へ変換します
        /// </summary>
        /// <param name="value">PrinterEmulation列挙型 値</param>
        /// <returns>エミュレーション名</returns>
        public static string MapValue(PrinterEmulation value)
        {
            switch (value)
            {
                case PrinterEmulation.StarLineMode:
                    return StarLineMode;
                case PrinterEmulation.StarPageMode:
                    return StarPageMode;
                case PrinterEmulation.ESCPOS:
                    return ESCPOS;
                default:
                    throw new ArgumentOutOfRangeException("value");
            }
        }

        /// <summary>
        /// エミュレーション名 から PrinterEmulation列挙型 値 へ変換します
        /// </summary>
        /// <param name="value">エミュレーション名</param>
        /// <returns>PrinterEmulation列挙型 値</returns>
        public static PrinterEmulation MapValue(string value)
        {
            switch (value)
            {
                case StarLineMode:
                    return PrinterEmulation.StarLineMode;
                case StarPageMode:
                    return PrinterEmulation.StarPageMode;
                case ESCPOS:
                    return PrinterEmulation.ESCPOS;
                default:
                    throw new ArgumentOutOfRangeException("value");
            }
        }

        /// <summary>
        /// 指定したエミュレーションで送るデータを DocPackage で包めるかどうかを返します
        /// </summary>
        /// <param name="value">PrinterEmulation列挙型 値</param>
        /// <returns>包めると true</returns>
        public static bool CanPack(PrinterEmulation value)
        {
            // The package markers (ESC GS ETX) are Star commands, so only the two Star modes
            // take them.
            switch (value)
            {
                case PrinterEmulation.StarLineMode:
                    return true;
                case PrinterEmulation.StarPageMode:
                    return true;
                case PrinterEmulation.ESCPOS:
                    return false;
                default:
                    throw new ArgumentOutOfRangeException("value");
            }
        }

        #endregion Public Methods (static)
    }
}
