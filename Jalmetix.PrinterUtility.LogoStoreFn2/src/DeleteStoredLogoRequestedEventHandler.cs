namespace Jalmetix.PrinterUtility.LogoStoreFn2
{
    /// <summary>
    /// 保存済みロゴ削除のリクエストイベントハンドラ
    /// </summary>
    internal delegate void DeleteStoredLogoRequestedEventHandler();
}
