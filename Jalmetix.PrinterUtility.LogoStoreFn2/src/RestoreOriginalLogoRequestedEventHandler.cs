namespace Jalmetix.PrinterUtility.LogoStoreFn2
{
    /// <summary>
    /// ロゴ復元のリクエストイベントハンドラ
    /// </summary>
    internal delegate void RestoreOriginalLogoRequestedEventHandler();
}
