namespace Jalmetix.PrinterUtility.LogoStoreFn2
{
    /// <summary>
    /// ロゴ編集のリクエストイベントハンドラ
    /// </summary>
    internal delegate void EditLogoRequestedEventHandler();
}
