namespace Jalmetix.PrinterUtility.LogoStoreFn2
{
    /// <summary>
    /// ロゴエクスポートのリクエストイベントハンドラ
    /// </summary>
    internal delegate void ExportRequestedEventHandler();
}
