/*
 * Names the command modes a printer can be driven in: StarLineMode is 0, StarPageMode is 1 and
 * ESCPOS is 2. Every other name except Line (100) and S2 (101) is an alias for one of those three
 * numbers. An alias has no value of its own, so a switch over PrinterEmulation can hold only one
 * case label for each number, and ToString on 0, 1 or 2 may return an alias instead of the main
 * name.
 */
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
        ESCPOS = 2,

        // Other names the parts use for these emulations; Line and S2 stand for none of them.
        DefaultMode = StarLineMode,
        POINT_CARD = StarLineMode,
        PosPrinter = StarLineMode,
        Raster = StarLineMode,
        Standard = StarLineMode,
        Star = StarLineMode,
        STAR = StarLineMode,
        STAR_LINE_MODE = StarLineMode,
        STAR_PRNT = StarLineMode,
        StarLine = StarLineMode,
        StarPRNT = StarLineMode,
        T25 = StarLineMode,
        WindowsDriverInstall = StarLineMode,
        ESCLabel_CPCL = StarPageMode,
        EscPosMobile = StarPageMode,
        MODEL_STAR = StarPageMode,
        Page = StarPageMode,
        PageMode = StarPageMode,
        STAR_PAGE_MODE = StarPageMode,
        StarDotImpact = StarPageMode,
        StarGraphic = StarPageMode,
        StarLineModeCloudConfig = StarPageMode,
        StarMicronics = StarPageMode,
        StarPage = StarPageMode,
        StarPRNTL = StarPageMode,
        BixolonControl = ESCPOS,
        EPOS = ESCPOS,
        EPOSCommand = ESCPOS,
        EPSON = ESCPOS,
        EPSON_EPOS = ESCPOS,
        ESC_POS = ESCPOS,
        EscPos = ESCPOS,
        Escpos = ESCPOS,
        ESCPOSMode = ESCPOS,
        MODEL_ESCPOS = ESCPOS,
        NewMode = ESCPOS,
        POS = ESCPOS,
        SeikoEpson = ESCPOS,
        STAR_PRNTL = ESCPOS,
        StarGraphicMode = ESCPOS,
        /// <summary>
        /// Line and S2 take values above the three modes, so they never equal any mode or any
        /// alias.
        /// </summary>
        Line = 100,
        S2 = 101,
    }
}
