namespace Jalmetix.PrinterUtility.LogoStoreFn2
{
    /// <summary>
    /// ロゴエディタのClosingイベントのリクエストイベントハンドラ
    /// </summary>
    internal delegate void ClosingLogoEditorWindowRequestedEventHandler(bool saveChangeToLogo);
}
