namespace Jalmetix.PrinterUtility.LogoStoreFn2
{
    /// <summary>
    /// ロゴストア機能の終了のリクエストイベントハンドラ
    /// </summary>
    internal delegate void LeaveLogoStoreFnRequestedEventHandler();
}
