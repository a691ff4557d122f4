namespace Jalmetix.PrinterUtility.LogoStoreFn2
{
    /// <summary>
    /// ロゴ転送のリクエストイベントハンドラ
    /// </summary>
    internal delegate void StoreLogoRequestedEventHandler();
}
