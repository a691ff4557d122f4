namespace Jalmetix.PrinterUtility.LogoStoreFn2
{
    /// <summary>
    /// ロゴインポートのリクエストイベントハンドラ
    /// </summary>
    internal delegate void ImportRequestedEventHandler();
}
