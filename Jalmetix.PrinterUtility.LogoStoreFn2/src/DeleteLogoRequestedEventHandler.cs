namespace Jalmetix.PrinterUtility.LogoStoreFn2
{
    /// <summary>
    /// ロゴ削除のリクエストイベントハンドラ
    /// </summary>
    internal delegate void DeleteLogoRequestedEventHandler();
}
