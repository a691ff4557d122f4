/*
 * Turns text with embedded hex escapes such as \x41 or \0x4 into bytes. GetBytes takes one piece
 * at a time from the front of the string, either one escape as a byte or the plain text before the
 * next escape encoded with the code page. It stops when the helper sets the remainder to null; for
 * example, "ab\x0Dc" gives the bytes of "ab", then 0x0D, then the bytes of "c".
 */
using System.Collections.Generic;
using System.Text.RegularExpressions;
using Jalmetix.PrinterUtility.PrinterUtilityFn;

namespace Jalmetix.PrinterUtility.TextSearchFn
{
	class TextWithHexDecimal
	{
		string text;
		Language codepage;
		/// <summary>
		/// The pattern is a backslash, an optional 0, an x and one or two hex digits. A third hex
		/// digit is left as plain text.
		/// </summary>
		Regex regex = new Regex( @"\\0?x[0-9a-fA-F][0-9a-fA-F]?" );
		Match match;
		
		public TextWithHexDecimal(Language codepage)
		{
			this.codepage = codepage;
		}
		
		private byte [] TrimStarWithHexDecimal( ref string inputString )
		{
			List< byte > data = new List<byte>();
			match = regex.Match( inputString );
			
			if( match.Success )
			{
				int index = match.Index;
				
				if( index == 0 )
				{
					// TrimStart removes the backslash and x but not a leading 0. For the \0x form,
					// Convert.ToByte in base 16 accepts the "0x" prefix that is left.
					data.Add( System.Convert.ToByte( match.Value.TrimStart( '\\', 'x' ), 16 ) );
					inputString = inputString.Substring( match.Length );
				}
			
				else
				{
					string s = inputString.Substring( 0, index );
					data.AddRange( codepage.GetBytes( s ) );
					inputString = inputString.Substring( index );
				}
				
				return data.ToArray();
			}
			else
			{
				// When no escape is left, the whole remainder is encoded, and setting it to null
				// ends the loop in GetBytes. An empty string also ends up here.
				byte [] bytes = codepage.GetBytes( inputString );
				
				inputString = null;
				return bytes;
			}
		}
		
		/// <summary>
		/// A null input skips the loop and returns an empty array. The text field is shared across
		/// calls on the same instance.
		/// </summary>
		public byte [] GetBytes(string inputText)
		{
			text = inputText;
			List< byte > commands = new List<byte>();

			while( text != null )
			{
				commands.AddRange( TrimStarWithHexDecimal( ref text ) );
			}
			return commands.ToArray();
		}
		
	}
}
