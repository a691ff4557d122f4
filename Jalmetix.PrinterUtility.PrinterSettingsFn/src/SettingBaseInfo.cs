namespace Jalmetix.PrinterUtility.PrinterSettingsFn
{
    /// <summary>
    /// Names one setting of the catalogue by its bank, mask, title and variant number, as a model's
    /// list of supported settings does.
    /// </summary>
    internal class SettingBaseInfo
    {
        private int bank;
        private int mask;
        private string title;
        private int seriesNo;

        public SettingBaseInfo(int bank, int mask, string title)
            : this(bank, mask, title, 0)
        {
        }

        public SettingBaseInfo(int bank, int mask, string title, int seriesNo)
        {
            this.bank = bank;
            this.mask = mask;
            this.title = title;
            this.seriesNo = seriesNo;
        }

        /// <summary>
        /// True when the setting is the one this info names.
        /// </summary>
        public bool IsMatchFor(ISetting setting)
        {
            return setting.Bank == bank && setting.BitMask == mask && setting.Title == title && setting.SeriesNo == seriesNo;
        }
    }
}
