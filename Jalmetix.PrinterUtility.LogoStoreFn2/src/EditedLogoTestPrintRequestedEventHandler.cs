namespace Jalmetix.PrinterUtility.LogoStoreFn2
{
    /// <summary>
    /// 編集済みロゴテストプリントのリクエストイベントハンドラ
    /// </summary>
    internal delegate void EditedLogoTestPrintRequestedEventHandler();
}
