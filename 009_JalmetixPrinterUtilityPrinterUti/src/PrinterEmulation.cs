namespace Jalmetix.PrinterUtility.PrinterUtilityFn
{
    /// <summary>
    /// プリンタのエミュレーション
    /// </summary>
    public enum PrinterEmulation
    {
        /// <summary>
        /// STAR ラインモード
        /// </summary>
        StarLineMode = 0,

        /// <summary>
        /// STAR ページモード
        /// </summary>
        StarPageMode = 1,

        /// <summary>
        /// ESC/POS モード
        /// </summary>
        ESCPOS = 2
    }
}
