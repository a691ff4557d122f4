/*
 * Lists the two dithering methods a logo can be converted with.
 */
namespace Jalmetix.PrinterUtility.LogoStoreFn2
{
    /// <summary>
    /// ディザリング方式
    /// </summary>
    internal enum DitheringMethod
    {
        Straight,
        FloydSteignberg,
    }
}
