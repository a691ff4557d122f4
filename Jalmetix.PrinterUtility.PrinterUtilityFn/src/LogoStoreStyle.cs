namespace Jalmetix.PrinterUtility.PrinterUtilityFn
{
    /// <summary>
    /// プリンタのロゴ保存様式
    /// </summary>
    public enum LogoStoreStyle
    {
        /// <summary>
        /// The values are explicit so that a stored 0 or 1 keeps its meaning.
        /// </summary>
        Old = 0,
        New = 1,
        // The names the main program uses for the two styles.
        NONE__PRINTERMODEL__TSP650II = Old,
        T2000 = New,
    }
}
