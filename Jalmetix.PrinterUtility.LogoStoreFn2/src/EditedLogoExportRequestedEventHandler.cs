namespace Jalmetix.PrinterUtility.LogoStoreFn2
{
    /// <summary>
    /// 編集済みロゴエクスポートのリクエストイベントハンドラ
    /// </summary>
    internal delegate void EditedLogoExportRequestedEventHandler(string filename);
}
