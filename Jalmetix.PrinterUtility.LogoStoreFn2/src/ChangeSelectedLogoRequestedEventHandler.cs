namespace Jalmetix.PrinterUtility.LogoStoreFn2
{
    /// <summary>
    /// 選択ロゴの変更リクエストのイベントハンドラ
    /// </summary>
    internal delegate void ChangeSelectedLogoRequestedEventHandler();
}
