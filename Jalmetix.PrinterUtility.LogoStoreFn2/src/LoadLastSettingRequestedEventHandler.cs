namespace Jalmetix.PrinterUtility.LogoStoreFn2
{
    /// <summary>
    /// 前回起動時の状態ロードのリクエストイベントハンドラ
    /// </summary>
    internal delegate void LoadLastSettingRequestedEventHandler();
}
