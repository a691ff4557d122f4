/*
 * Builds the byte commands for the printer's text-search feature. Every command starts with the
 * prefix 0x1B 0x1D 0x29 0x42, followed by a little-endian length and a function byte. The setting
 * classes each hold one value and add a single parameter byte. The define classes work out their
 * length fields from the data they wrap, and the others return fixed arrays. Callers read the
 * bytes only through the explicit ICommandSimple.Command property, and the setting and define
 * classes rebuild them on each read so the bytes match the current property values.
 */
using System;
using System.Collections.Generic;
using Jalmetix.Helpers.CommandBuilders;
using Jalmetix.PrinterUtility.PrinterUtilityFn;

namespace Jalmetix.PrinterUtility.TextSearchFn.CommandClass
{
    class Command_EnabledTextSearch : ICommandSimple
    {
		/// <summary>
		/// The length 0x02 0x00 covers the function byte 0x30 and the one parameter byte that
		/// GetCommand appends.
		/// </summary>
		byte [] trailer = {0x1b, 0x1d,0x29,0x42, 0x02, 0x00, 0x30};
        public Command_EnabledTextSearch()
        {
        }

        private bool enabled;
        public bool TextSearchEnabled
        {
            set { enabled = value; }
            get { return enabled; }
        }
		
		private byte[] GetCommand ()
		{
			byte p0 = enabled ? (byte)1 : (byte)0; 
			return CommandCommonFunction.AppendParameters( trailer, new byte[] { p0 } );
		}
		
        byte[] ICommandSimple.Command
        {
            get { return GetCommand(); }
        }
    }
	
    class Command_RepeatCount : ICommandSimple
    {
		byte [] trailer = {0x1b, 0x1d,0x29,0x42, 0x02, 0x00, 0x31};
        public Command_RepeatCount()
        {
        }

        private bool oneTime;
        public bool OneTime
        {
            set { oneTime = value; }
            get { return oneTime; }
        }
		
		private byte[] GetCommand ()
		{
			// The mapping is inverted compared with the enable flag: OneTime true sends 0 and
			// false sends 1.
			byte p0 = oneTime ? (byte)0 : (byte)1; 
			return CommandCommonFunction.AppendParameters( trailer, new byte[] { p0 } );
		}
		
        byte[] ICommandSimple.Command
        {
            get { return GetCommand(); }
        }
    }

    class Command_PrintSearchText : ICommandSimple
    {
		byte [] trailer = {0x1b, 0x1d,0x29,0x42, 0x02, 0x00, 0x32};
        public Command_PrintSearchText()
        {
        }

        private TextSearchPrintSetting printSetting;
        public TextSearchPrintSetting Print
        {
            set { printSetting = value; }
            get { return printSetting; }
        }
		
		private byte[] GetCommand ()
		{
			byte p0;
			// Any setting other than Print or NoPrint sends 2.
			if( printSetting == TextSearchPrintSetting.Print ) { p0 = 0; }
			else
			if( printSetting == TextSearchPrintSetting.NoPrint ) { p0 = 1; }
			else { p0 = 2; }
			return CommandCommonFunction.AppendParameters( trailer, new byte[] { p0 } );
		}
		
        byte[] ICommandSimple.Command
        {
            get { return GetCommand(); }
        }
    }
	
    class Command_DefineSearchText : ICommandSimple
    {
        string searchText;
		int triggerNo;
		int macroNo;
        Language codepage;
		byte [] trailer = {0x1b, 0x1d,0x29,0x42};

        public Command_DefineSearchText(string searchText, int triggerNo, int macroNo, Language codepage)
        {
            this.searchText = searchText;
			this.triggerNo = triggerNo;
			this.macroNo = macroNo;
            this.codepage = codepage;
        }
		
		/// <summary>
		/// The length field counts the four bytes 0x40, trigger, macro and text length, plus the
		/// text itself. For example, a 3-byte encoded text gives len + 4 = 7, so the header is 07
		/// 00 40 t m 03. The text length is a single byte, so only its low 8 bits are sent. The
		/// trigger and macro numbers are also cut to one byte each.
		/// </summary>
		private byte[] GetCommand ()
		{
            List< byte[] > commands = new List<byte[]>();
			byte[] bytesStdCode = codepage.GetBytes( searchText );
			int len = bytesStdCode.Length;
			byte lenLower = (byte)((len + 4) & ( 0x00ff ));
			byte lenUpper = (byte)(((len + 4) & ( 0xff00 )) >> 8);
			byte[] header = new byte[] { lenLower, lenUpper, 0x40, ( byte )triggerNo, ( byte )macroNo, ( byte )len };
			commands.Add( trailer );
			commands.Add( header );
			commands.Add( bytesStdCode );
			return StarCommandBuilder.Projection( commands );
		}
		
        byte[] ICommandSimple.Command
        {
            get { return GetCommand(); }
        }
    }

    class Command_DefineTextSearchMacro : ICommandSimple
    {
        byte [] macroCommand;
        int macroNo;
		byte [] trailer = {0x1b, 0x1d,0x29,0x42};
		
        /// <summary>
        /// macroCommand is not checked here; a null array makes the Length read in GetCommand
        /// throw.
        /// </summary>
        public Command_DefineTextSearchMacro(byte[] macroCommand, int no)
        {
            this.macroCommand = macroCommand;
			macroNo = no;
        }
		
		private byte[] GetCommand ()
		{
            List< byte[] > commands = new List<byte[]>();
			// The outer length adds 4 for 0x41, the macro number and the two action-length bytes.
			// For example, a 10-byte macro gives the header 0E 00 41 n 0A 00.
			int len = macroCommand.Length;
			byte lenMacroLower = (byte)((len + 4) & ( 0x00ff ));
			byte lenMacroUpper = (byte)(((len + 4) & ( 0xff00 )) >> 8);
			byte lenActionLower = (byte)( len & ( 0x00ff ));
			byte lenActionUpper = (byte)(( len & ( 0xff00 )) >> 8);
			byte[] bytesMacroHeader = new byte[] { lenMacroLower, lenMacroUpper, 0x41, ( byte )macroNo, lenActionLower, lenActionUpper };
			commands.Add( trailer );
			commands.Add( bytesMacroHeader );
			commands.Add( macroCommand );
			return StarCommandBuilder.Projection( commands );
		}
		
        byte[] ICommandSimple.Command
        {
            get { return GetCommand(); }
        }
    }
	
    class Command_RegisterTextSearchSettings : ICommandSimple
    {
		/// <summary>
		/// This is a fixed command with function byte 0x50 and parameter 0.
		/// TextSearchSetting.Register sends it last, after all the definitions.
		/// </summary>
		byte [] command = { 0x1b, 0x1d,0x29,0x42, 0x02, 0x00, 0x50, 0x00 };
		
        public Command_RegisterTextSearchSettings()
        {
		}
		
        byte[] ICommandSimple.Command
        {
            get { return command; }
        }
    }

    class Command_DefineTextSearchMacro_ExecuteTiming : ICommandSimple
    {
        int macroNo;
		/// <summary>
		/// The length 0x03 0x00 covers the function byte 0x42 plus the macro number and trigger
		/// bytes that GetCommand appends.
		/// </summary>
		byte [] command = { 0x1b, 0x1d,0x29,0x42, 0x03, 0x00, 0x42 };

        public Command_DefineTextSearchMacro_ExecuteTiming(int macroNo)
        {
            this.macroNo = macroNo;
        }
		
		private byte[] GetCommand ()
		{
            List< byte[] > commands = new List<byte[]>();
			byte[] data = new byte[] { ( byte )macroNo };
			// The trigger number is fixed at 1, whatever the macro number is.
			byte triggerNo = 1;
			commands.Add( command );
			commands.Add( data );
			commands.Add( new byte[] { triggerNo } );
			return StarCommandBuilder.Projection( commands );
		}
		
        byte[] ICommandSimple.Command
        {
            get { return GetCommand(); }
        }
    }

}
namespace Jalmetix.PrinterUtility.TextSearchFn.CommandClass
{
    class Command_InitializeTextSearch : ICommandSimple
    {
		/// <summary>
		/// This is a fixed command with function byte 0x51. Register sends it first, before any
		/// definitions.
		/// </summary>
		byte [] command = { 0x1b, 0x1d,0x29,0x42, 0x02, 0x00, 0x51, 0x00 };
        public Command_InitializeTextSearch()
        {
		}
		
        byte[] ICommandSimple.Command
        {
            get { return command; }
        }
    }
	
    class Command_PrintSettingsInPrinter : ICommandSimple
    {
		byte [] command = { 0x1b, 0x1d,0x29,0x42, 0x02, 0x00, 0x60, 0x00 };
        public Command_PrintSettingsInPrinter()
        {
		}
		
        byte[] ICommandSimple.Command
        {
            get { return command; }
        }
    }

    class Command_ExecuteTextSearchMacro : ICommandSimple
    {
        /// <summary>
        /// Reading Command always throws, so an instance cannot be placed in a command list that
        /// reads its bytes.
        /// </summary>
        byte[] ICommandSimple.Command
        {
            get { throw new Exception("The method or operation is not implemented."); }
        }
    }
}
