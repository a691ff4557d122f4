namespace Jalmetix.PrinterUtility.LogoStoreFn2
{
    /// <summary>
    /// ロゴ追加のリクエストイベントハンドラ
    /// </summary>
    internal delegate void AddLogoRequestedEventHandler();
}
