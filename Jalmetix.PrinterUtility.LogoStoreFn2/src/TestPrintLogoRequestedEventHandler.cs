namespace Jalmetix.PrinterUtility.LogoStoreFn2
{
    /// <summary>
    /// テストプリントのリクエストイベントハンドラ
    /// </summary>
    internal delegate void TestPrintLogoRequestedEventHandler();
}
