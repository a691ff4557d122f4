/*
 * Holds helpers that build byte sequences shared by the text-search commands. One helper joins a
 * fixed trailer to its parameter bytes. A second pair wraps text or raw bytes after a three-byte
 * header and a two-byte length. A last pair returns the byte sequences sent before and after kanji
 * text, chosen first by emulation and then by whether the code page is Japanese.
 */
using System.Collections.Generic;
using Jalmetix.PrinterUtility.PrinterUtilityFn;
using Jalmetix.Helpers.CommandBuilders;

namespace Jalmetix.PrinterUtility.TextSearchFn.CommandClass
{
	public class CommandCommonFunction
	{
		/// <summary>
		/// The trailer bytes come first and the parameters follow in order. AddRange throws
		/// ArgumentNullException if either array is null.
		/// </summary>
		public static byte[] AppendParameters( byte[] trailer, byte[] parameters )
		{
			List< byte > commands = new List<byte>();
			commands.AddRange( trailer );
			commands.AddRange( parameters );
			return commands.ToArray();
		}
			
		/// <summary>
		/// Wraps text in ESC GS CAN so the printer skips it; the length is sent as two bytes, so
		/// text up to 65535 encoded bytes is framed correctly.
		/// </summary>
		public static byte[] CommentOut(string info, Language codepage)
		{
			byte [] bytes = codepage.GetBytes( info );
			List< byte[] > commands = new List<byte[]>();
			commands.Add( new byte[]{ 0x1B, 0x1D, 0x18 } );
			// Low byte then high byte of the length, e.g. 10 bytes
			// gives 0x0A 0x00.
			commands.Add( new byte[] { ( byte )( bytes.Length & 0xFF ), ( byte )( ( bytes.Length >> 8 ) & 0xFF ) } );
			commands.Add( bytes );
			return StarCommandBuilder.Projection( commands );
		}
		
		/// <summary>
		/// Uses the same framing as the string overload, but for bytes that are already encoded.
		/// Only the low 16 bits of the length are sent, so a 65536-byte sequence is framed with
		/// length 0x00 0x00.
		/// </summary>
		public static byte[] CommentOut(byte[] sequence)
		{
			List< byte[] > commands = new List<byte[]>();
			commands.Add( new byte[]{ 0x1B, 0x1D, 0x18 } );
			commands.Add( new byte[] { ( byte )( sequence.Length & 0xFF ), ( byte )( ( sequence.Length >> 8 ) & 0xFF ) } );
			commands.Add( sequence );
			return StarCommandBuilder.Projection( commands );
		}
		
		/// <summary>
		/// Every branch starts with 0x1B 0x40 and then adds the mode bytes for the emulation and
		/// code page. The Star non-Japanese case sends only those two bytes.
		/// </summary>
		public static byte[] Enable_Kanji(PrinterEmulation emulation, Language codepage)
		{
			if( emulation == PrinterEmulation.EscPos )
			{
				if( codepage.isJapanese() )
				{
					return new byte[]{ 0x1B, 0x40, 0x1C, 0x43, 0x01 };
				}
				else
				{
					return new byte[]{ 0x1B, 0x40, 0x1C, 0x26 };
				}
			}
			else
			{
				if( codepage.isJapanese() )
				{
					return new byte[]{ 0x1B, 0x40, 0x1B, 0x24, 0x01 };
				}
				else
				{
					return new byte[]{ 0x1B, 0x40 };
				}
			}
		}
		
		/// <summary>
		/// Unlike Enable_Kanji, these sequences have no leading 0x1B 0x40. The Star non-Japanese
		/// case returns an empty array, so a caller that appends it adds nothing.
		/// </summary>
		public static byte[] Disable_Kanji(PrinterEmulation emulation, Language codepage)
		{
			if( emulation == PrinterEmulation.EscPos )
			{
				if( codepage.isJapanese() )
				{
					return new byte[]{ 0x1C, 0x43, 0x00 };
				}
				else
				{
					return new byte[]{ 0x1C, 0x2E };
				}
			}
			else
			{
				if( codepage.isJapanese() )
				{
					return new byte[]{ 0x1B, 0x24, 0x00 };
				}
				else
				{
					return new byte[0];
				}
			}
		}
	}
}
