/*
 * Supplies the cut command bytes, chosen by the emulation set through the write-only Emulation
 * property.
 */
using Jalmetix.PrinterUtility.PrinterUtilityFn;

namespace Jalmetix.PrinterUtility.TextSearchFn.CommandClass
{
    class Command_Cut : ICommandSimple
    {
        static byte [] command_starline = {27, 100, 2};
		static byte [] command_starpage = {27, 100, 2};
		static byte [] command_escpos = {0x0a, 0x1d,0x56, 0x42, 0x00};
		
        public Command_Cut()
        {
        }

        /// <summary>
        /// Until Emulation is set, this field holds the enum's default value, and GetCommand treats
        /// that value like any other emulation.
        /// </summary>
        PrinterEmulation emulation;
        public PrinterEmulation Emulation
        {
            set { emulation = value; }
        }
		
        /// <summary>
        /// Any emulation other than EscPos, including Star page mode, gets the Star line-mode
        /// bytes.
        /// </summary>
        private byte [] GetCommand()
        {
            if( emulation == PrinterEmulation.EscPos )
            {
                return command_escpos;
            }
            else
            {
                return command_starline;
            }
        }
        public byte[] Command
        {
            get { return GetCommand(); }
        }
    }
}
