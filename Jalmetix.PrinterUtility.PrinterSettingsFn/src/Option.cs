namespace Jalmetix.PrinterUtility.PrinterSettingsFn
{
    /// <summary>
    /// One choice of a setting: its label and the bits it stands for inside the setting's mask; an
    /// alternative id is a second bit pattern read from the printer that means the same choice.
    /// </summary>
    internal class Option : IOption
    {
        private string name;
        private ushort id;
        private ushort altId;
        private bool hasAltId;

        public Option(string name, ushort id)
        {
            this.name = name;
            this.id = id;
        }

        public Option(string name, ushort id, ushort altId)
            : this(name, id)
        {
            this.altId = altId;
            hasAltId = true;
        }

        string IOption.Name
        {
            get { return name; }
        }

        bool IOption.IsIdMatchFor(ushort testId)
        {
            return testId == id || (hasAltId && testId == altId);
        }

        /// <summary>
        /// The bits of the mask this option sets.
        /// </summary>
        ushort IOption.GetPositiveBits(ushort bitMask)
        {
            return (ushort)(id & bitMask);
        }

        /// <summary>
        /// The bits of the mask this option clears.
        /// </summary>
        ushort IOption.GetNagativeBits(ushort bitMask)
        {
            return (ushort)(~id & bitMask);
        }
    }
}
