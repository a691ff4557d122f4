namespace Jalmetix.PrinterUtility.LogoStoreFn2
{
    /// <summary>
    /// 保存済みロゴテストプリントのテストプリントのリクエストイベントハンドラ
    /// </summary>
    internal delegate void TestPrintStoredLogoRequestedEventHandler();
}
