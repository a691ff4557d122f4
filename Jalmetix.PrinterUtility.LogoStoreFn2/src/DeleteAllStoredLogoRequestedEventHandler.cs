namespace Jalmetix.PrinterUtility.LogoStoreFn2
{
    /// <summary>
    /// 保存済みロゴ全削除のリクエストイベントハンドラ
    /// </summary>
    internal delegate void DeleteAllStoredLogoRequestedEventHandler();
}
