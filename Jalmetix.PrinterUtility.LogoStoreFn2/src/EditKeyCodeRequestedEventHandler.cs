namespace Jalmetix.PrinterUtility.LogoStoreFn2
{
    /// <summary>
    /// KeyCode編集のリクエストイベントハンドラ
    /// </summary>
    internal delegate void EditKeyCodeRequestedEventHandler(System.Windows.Forms.LabelEditEventArgs e);
}
