namespace Jalmetix.PrinterUtility.LogoStoreFn2
{
    /// <summary>
    /// 保存済みロゴ情報のリロードのリクエストイベントハンドラ
    /// </summary>
    internal delegate void ReloadStoredLogoRequestedEventHandler();
}
