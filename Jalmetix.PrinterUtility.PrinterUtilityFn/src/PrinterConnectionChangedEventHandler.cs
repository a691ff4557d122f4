namespace Jalmetix.PrinterUtility.PrinterUtilityFn
{
    /// <summary>
    /// プリンタへの接続に関する情報が変更された時に呼び出されるイベントハンドラー
    /// </summary>
    /// <param name="printerConnection">プリンタへの接続</param>
    public delegate void PrinterConnectionChangedEventHandler(IPrinterConnection printerConnection);
}
