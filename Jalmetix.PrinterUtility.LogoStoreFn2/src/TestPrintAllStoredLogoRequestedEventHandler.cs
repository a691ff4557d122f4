namespace Jalmetix.PrinterUtility.LogoStoreFn2
{
    /// <summary>
    /// 保存済みロゴテストプリント(全ロゴ)のリクエストイベントハンドラ
    /// </summary>
    internal delegate void TestPrintAllStoredLogoRequestedEventHandler();
}
