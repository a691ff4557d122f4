namespace Jalmetix.PrinterUtility.LogoStoreFn2
{
    /// <summary>
    /// イメージのディザリング方式変更のリクエストイベントハンドラ
    /// </summary>
    internal delegate void ChangeDitheringMethodRequestedHandler(DitheringMethod ditheringMethod);
}
