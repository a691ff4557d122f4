/*
 * Assembles raw printer command byte sequences for test and diagnostic prints. Private static
 * getters return fixed command fragments as new arrays. A few private helpers build fragments from
 * parameters: barcode data, raster image headers, filled boxes and two-run dot patterns. Public
 * static properties and methods join these pieces, through CommandHelperFunctions or a List<byte>,
 * into complete jobs. Many jobs open with the initialization fragment, print sample text or raster
 * data, and close with a cut, while the peripheral, buzzer and snout entries return a bare
 * fragment. The class has no fields, so calls share no state and nothing is sent from here.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;

using Jalmetix.PrinterUtility.PrinterUtilityFn;

namespace Jalmetix.PrinterUtility.TroubleshootingFn
{
	/// <summary>
	/// A class for building specific EPOS commands that can be called out in enums.
	/// </summary>
	public sealed class EPOSCommandBuilder
	{
		/// <summary>
		/// The only constructor is private and the class is sealed, so it cannot be instantiated or
		/// derived from outside; every member is static and is reached through the type name.
		/// </summary>
		private EPOSCommandBuilder()
		{
		}

		/// <summary>
		/// Each get allocates a new two-byte array, so seeding a List&lt;byte&gt; with it or
		/// appending to it never touches another caller's copy. Most jobs below start with these
		/// bytes, and a few also end with them.
		/// </summary>
		private static byte[] C_CommandInitialization
		{
			get { return new byte[] { 0x1B, 0x40 }; }
		}

		/// <summary>
		/// The seven density arrays are identical except for their last byte, which steps by 2 from
		/// 0xFA through 0xFE, wraps past 0xFF to 0x00 at C_SetDensity1_0, and continues to 0x06.
		/// </summary>
		private static byte[] C_SetDensity0_7
		{
			get { return new byte[] { 0x1D, 0x28, 0x4B, 0x02, 0x00, 0x31, 0xFA }; }
		}
		private static byte[] C_SetDensity0_8
		{
			get { return new byte[] { 0x1D, 0x28, 0x4B, 0x02, 0x00, 0x31, 0xFC }; }
		}
		private static byte[] C_SetDensity0_9
		{
			get { return new byte[] { 0x1D, 0x28, 0x4B, 0x02, 0x00, 0x31, 0xFE }; }
		}
		private static byte[] C_SetDensity1_0
		{
			get { return new byte[] { 0x1D, 0x28, 0x4B, 0x02, 0x00, 0x31, 0x00 }; }
		}
		private static byte[] C_SetDensity1_1
		{
			get { return new byte[] { 0x1D, 0x28, 0x4B, 0x02, 0x00, 0x31, 0x02 }; }
		}
		private static byte[] C_SetDensity1_2
		{
			get { return new byte[] { 0x1D, 0x28, 0x4B, 0x02, 0x00, 0x31, 0x04 }; }
		}
		private static byte[] C_SetDensity1_3
		{
			get { return new byte[] { 0x1D, 0x28, 0x4B, 0x02, 0x00, 0x31, 0x06 }; }
		}

		/// <summary>
		/// The select and cancel fragments differ only in their final byte, 0x31 against 0x30.
		/// TP_TwoColorBox and SP700_TwoColorBox send the select near the start and the cancel as
		/// their last bytes, after the cut.
		/// </summary>
		private static byte[] C_Select2ColorPrintMode
		{
			get { return new byte[] { 0x1B, 0x1E, 0x43, 0x31 }; }
		}

		private static byte[] C_CancelColorPrintMode
		{
			get { return new byte[] { 0x1B, 0x1E, 0x43, 0x30 }; }
		}

		/// <summary>
		/// The red and black fragments differ only in their final byte, 0x32 against 0x31. The
		/// dot-printer pair is written in different notations but shares its first two bytes:
		/// decimal 27 and 114 equal 0x1B and 0x72. Only the last byte differs, 1 for red and 0 for
		/// black.
		/// </summary>
		private static byte[] C_SetPrintColor_Red
		{
			get { return new byte[] { 0x1D, 0x28, 0x4E, 0x02, 0x00, 0x30, 0x32 }; }
		}
		private static byte[] C_SetPrintColor_Red_For_DotPrinter
		{
			get { return new byte[] { 27, 114, 1 }; }
		}

		private static byte[] C_SetPrintColor_Black
		{
			get { return new byte[] { 0x1D, 0x28, 0x4E, 0x02, 0x00, 0x30, 0x31 }; }
		}
		private static byte[] C_SetPrintColor_Black_For_DotPrinter
		{
			get { return new byte[] { 0x1B, 0x72, 0x00 }; }
		}

		/// <summary>
		/// The three cut fragments differ only in their third byte: 0x30, 0x41 and 0x42.
		/// </summary>
		private static byte[] C_FullCut
		{
			get { return new byte[] { 0x1D, 0x56, 0x30, 0x30 }; }
		}

		private static byte[] C_FullCutWithFeed
		{
			get { return new byte[] { 0x1D, 0x56, 0x41, 0x30 }; }
		}

		private static byte[] C_PartialCutWithFeed
		{
			get { return new byte[] { 0x1D, 0x56, 0x42, 0x30 }; }
		}

		private static byte[] C_Feed10Lines
		{
			get { return new byte[] { 0x1B, 0x64, 0x0A }; }
		}

		/// <summary>
		/// The five-byte peripheral arrays vary only in their fourth byte (0x00 or 0x01) and their
		/// last byte (0x01, 0x02, 0x04 or 0x08), matching the numbers in their names.
		/// </summary>
		private static byte[] C_Peripheral1Activated100Milliseconds
		{
			get { return new byte[] { 0x10, 0x14, 0x01, 0x00, 0x01 }; }
		}

		private static byte[] C_Peripheral1Activated200Milliseconds
		{
			get { return new byte[] { 0x10, 0x14, 0x01, 0x00, 0x02 }; }
		}

		/// <summary>
		/// Unlike the other DP_C_Peripheral arrays, this one is wrapped by 0x1B, 0x40, the same
		/// bytes as C_CommandInitialization, at both ends. Its middle five bytes follow the layout
		/// of DP_C_Peripheral1Activated400Milliseconds.
		/// </summary>
		private static byte[] DP_C_Peripheral1Activated200Milliseconds
		{
			get { return new byte[] { 0x1B, 0x40, 0x1B, 0x70, 0x00, 0x64, 0x02, 0x1B, 0x40 }; }
		}

		private static byte[] C_Peripheral1Activated400Milliseconds
		{
			get { return new byte[] { 0x10, 0x14, 0x01, 0x00, 0x04 }; }
		}

		private static byte[] DP_C_Peripheral1Activated400Milliseconds
		{
			// This differs from the 200 ms variants in its fourth byte, 0xC8 (200) against 0x64
			// (100). DP_C_Peripheral2Activated200Milliseconds differs from the unwrapped core of
			// the peripheral 1 variant only in its third byte, 0x01.
			get { return new byte[] { 0x1B, 0x70, 0x00, 0xC8, 0x02 }; }
		}

		private static byte[] C_Peripheral1Activated800Milliseconds
		{
			get { return new byte[] { 0x10, 0x14, 0x01, 0x00, 0x08 }; }
		}

		private static byte[] C_Peripheral2Activated200Milliseconds
		{
			get { return new byte[] { 0x10, 0x14, 0x01, 0x01, 0x02 }; }
		}

		private static byte[] DP_C_Peripheral2Activated200Milliseconds
		{
			get { return new byte[] { 0x1B, 0x70, 0x01, 0x64, 0x02 }; }
		}

		private static byte[] C_Peripheral2Activated400Milliseconds
		{
			get { return new byte[] { 0x10, 0x14, 0x01, 0x01, 0x04 }; }
		}

		/// <summary>
		/// The two buzzer fragments differ only in their fourth byte, 0x31 against 0x32.
		/// </summary>
		private static byte[] C_ActivateBuzzer1_400Milliseconds
		{
			get { return new byte[] { 0x1B, 0x1D, 0x07, 0x31, 0x14, 0x14 }; }
		}

		/// <summary>
		/// This is two seven-byte commands in a row, the first with 0x11 as its fourth byte and the
		/// second with 0x12. The buzzer 2 version changes only the fifth byte of each, 0x31 to
		/// 0x32.
		/// </summary>
		private static byte[] DP_C_ActivateBuzzer1_400Milliseconds
		{
			get { return new byte[] { 0x1B, 0x1D, 0x19, 0x11, 0x31, 0x14, 0x00, 0x1B, 0x1D, 0x19, 0x12, 0x31, 0x01, 0x00 }; }
		}

		private static byte[] C_ActivateBuzzer2_400Milliseconds
		{
			get { return new byte[] { 0x1B, 0x1D, 0x07, 0x32, 0x14, 0x14 }; }
		}

		private static byte[] DP_C_ActivateBuzzer2_400Milliseconds
		{
			get { return new byte[] { 0x1B, 0x1D, 0x19, 0x11, 0x32, 0x14, 0x00, 0x1B, 0x1D, 0x19, 0x12, 0x32, 0x01, 0x00 }; }
		}

		/// <summary>
		/// The green and red snout fragments differ only in their fifth byte, 0x01 against 0x02.
		/// </summary>
		private static byte[] C_ActivateSnoutGreen
		{
			get { return new byte[] { 0x1B, 0x1D, 0x1A, 0x13, 0x01, 0x06, 0x06 }; }
		}

		private static byte[] C_ActivateSnoutRed
		{
			get { return new byte[] { 0x1B, 0x1D, 0x1A, 0x13, 0x02, 0x06, 0x06 }; }
		}

		/// <summary>
		/// The three speed fragments share a six-byte prefix and end in 0x03, 0x06 or 0x09.
		/// </summary>
		private static byte[] C_PrintingSpeedLow
		{
			get { return new byte[] { 0x1D, 0x28, 0x4B, 0x02, 0x00, 0x32, 0x03 }; }
		}

		private static byte[] C_PrintingSpeedMid
		{
			get { return new byte[] { 0x1D, 0x28, 0x4B, 0x02, 0x00, 0x32, 0x06 }; }
		}

		private static byte[] C_PrintingSpeedHigh
		{
			get { return new byte[] { 0x1D, 0x28, 0x4B, 0x02, 0x00, 0x32, 0x09 }; }
		}

		/// <summary>
		/// Both parameter bytes are 0xCB, which is 203 decimal, the value repeated in the name.
		/// </summary>
		private static byte[] C_SetCalculatedPitch203x203
		{
			get { return new byte[] { 0x1D, 0x50, 0xCB, 0xCB }; }
		}

		private static byte[] C_SetLineFeedAmountToOnePixel
		{
			get { return new byte[] { 0x1B, 0x33, 0x08 }; }
		}

		/// <summary>
		/// Helper_PrintRasterBitImage gets xL 0x80 (128) and yL 1 here, and the fill count passed
		/// is 128 = 128 × 1. Every raster line property keeps the fill count equal to 128 times the
		/// row count in its header, the same product Helper_BuildBox computes.
		/// </summary>
		private static byte[] C_PrintRaster1PixLine
		{
			get { return CommandHelperFunctions.Flatten(Helper_PrintRasterBitImage(0x80, 0, 1, 0x00), CommandHelperFunctions.CreateRepeatByteArray(0xFF, 128)); }
		}

		/// <summary>
		/// Header rows 8, fill 128 × 8 = 1024.
		/// </summary>
		private static byte[] C_PrintRaster8PixLine
		{
			get { return CommandHelperFunctions.Flatten(Helper_PrintRasterBitImage(0x80, 0, 8, 0x00), CommandHelperFunctions.CreateRepeatByteArray(0xFF, 1024)); }
		}

		/// <summary>
		/// Header rows 48, fill 128 × 48 = 6144.
		/// </summary>
		private static byte[] C_PrintRaster48PixLine
		{
			get { return CommandHelperFunctions.Flatten(Helper_PrintRasterBitImage(0x80, 0, 48, 0x00), CommandHelperFunctions.CreateRepeatByteArray(0xFF, 6144)); }
		}

		/// <summary>
		/// The row count spans two bytes: yL 208 plus yH 2 × 256 gives 720 rows, and the fill is
		/// 128 × 720 = 92160. The 92160-byte run is requested again on every get.
		/// </summary>
		private static byte[] C_PrintRaster720PixLine
		{
			get { return CommandHelperFunctions.Flatten(Helper_PrintRasterBitImage(0x80, 0, 208, 2), CommandHelperFunctions.CreateRepeatByteArray(0xFF, 92160)); }
		}

		/// <summary>
		/// Header rows 240, fill 128 × 240 = 30720. TP_BlackBox is the caller in the shown code.
		/// </summary>
		private static byte[] C_PrintRaster240PixLine
		{
			get { return CommandHelperFunctions.Flatten(Helper_PrintRasterBitImage(0x80, 0, 240, 0), CommandHelperFunctions.CreateRepeatByteArray(0xFF, 30720)); }
		}

		#region BarCode Commands
		/// <summary>
		/// This three-byte fragment follows every barcode and sample line below and is also
		/// repeated ten times ahead of the cut-test cuts.
		/// </summary>
		private static byte[] C_LineFeed1
		{
			get { return new byte[] { 0x1B, 0x64, 0x01 }; }
		}

		private static byte[] C_CenterPositionAlignment
		{
			get { return new byte[] { 0x1B, 0x61, 0x01 }; }
		}

		private static byte[] C_HRIPosition_Below
		{
			get { return new byte[] { 0x1D, 0x48, 0x02 }; }
		}

		private static byte[] C_HRIFont_A
		{
			get { return new byte[] { 0x1D, 0x66, 0x00 }; }
		}

		/// <summary>
		/// Height is a single byte, so only 0 through 255 can be expressed. Both barcode jobs pass
		/// 70.
		/// </summary>
		private static byte[] BarCodeHeight(byte height)
		{
			return new byte[] { 0x1D, 0x68, height };
		}

		/// <summary>
		/// The seven fixed-type builders share one shape: a three-byte prefix whose last byte picks
		/// the type (0x00 through 0x06), then the data, then a trailing 0x00. They write no length
		/// byte.
		/// </summary>
		private static byte[] C_BarCode_UPC_A(byte[] charactersToPrint)
		{
			return CommandHelperFunctions.Flatten(new byte[] { 0x1D, 0x6B, 0x00 }, charactersToPrint, new byte[] { 0x00 });
		}

		private static byte[] C_BarCode_UPC_E(byte[] charactersToPrint)
		{
			return CommandHelperFunctions.Flatten(new byte[] { 0x1D, 0x6B, 0x01 }, charactersToPrint, new byte[] { 0x00 });
		}

		private static byte[] C_BarCode_JAN13_EAN13(byte[] charactersToPrint)
		{
			return CommandHelperFunctions.Flatten(new byte[] { 0x1D, 0x6B, 0x02 }, charactersToPrint, new byte[] { 0x00 });
		}

		private static byte[] C_BarCode_JAN8_EAN8(byte[] charactersToPrint)
		{
			return CommandHelperFunctions.Flatten(new byte[] { 0x1D, 0x6B, 0x03 }, charactersToPrint, new byte[] { 0x00 });
		}

		private static byte[] C_BarCode_CODE39(byte[] charactersToPrint)
		{
			return CommandHelperFunctions.Flatten(new byte[] { 0x1D, 0x6B, 0x04 }, charactersToPrint, new byte[] { 0x00 });
		}

		private static byte[] C_BarCode_ITF(byte[] charactersToPrint)
		{
			return CommandHelperFunctions.Flatten(new byte[] { 0x1D, 0x6B, 0x05 }, charactersToPrint, new byte[] { 0x00 });
		}

		private static byte[] C_BarCode_CODABAR(byte[] charactersToPrint)
		{
			return CommandHelperFunctions.Flatten(new byte[] { 0x1D, 0x6B, 0x06 }, charactersToPrint, new byte[] { 0x00 });
		}

		/// <summary>
		/// CODE93 and CODE128 put a length byte after the type byte (0x48 or 0x49) and add no
		/// trailing 0x00. Callers here pass the data's length: 10 for "ABCD123456".
		/// </summary>
		private static byte[] C_BarCode_CODE93(byte[] charactersToPrint, byte size)
		{
			return CommandHelperFunctions.Flatten(new byte[] { 0x1D, 0x6B, 0x48, size }, charactersToPrint);
		}

		/// <summary>
		/// Here too size is the data length: TP_BarCodes passes 12 for the 12-character
		/// "{AABCD123456". Because size is a byte, data longer than 255 bytes cannot be described.
		/// </summary>
		private static byte[] C_BarCode_CODE128(byte[] charactersToPrint, byte size)
		{
			return CommandHelperFunctions.Flatten(new byte[] { 0x1D, 0x6B, 0x49, size }, charactersToPrint);
		}

		public static byte[] TP_BarCodes
		{
			get
			{
				// The list is seeded with the initialization bytes. The position, font and height
				// settings come right after and are sent once, ahead of the first barcode; each
				// barcode after that adds its label, its data and one line feed, and a full cut
				// with feed closes the job.
				List<byte> commands = new List<byte>(C_CommandInitialization);

				// Print UPC-E
				commands.AddRange(CommandHelperFunctions.Flatten(C_HRIPosition_Below, C_HRIFont_A, BarCodeHeight(70)));
				commands.AddRange(CommandHelperFunctions.Sb("UPC-E\n"));
				commands.AddRange(C_BarCode_UPC_E(CommandHelperFunctions.Sb("01234500005")));
				commands.AddRange(C_LineFeed1);


				// Print UPC-A
				commands.AddRange(CommandHelperFunctions.Sb("UPC-A\n"));
				commands.AddRange(C_BarCode_UPC_A(CommandHelperFunctions.Sb("12345678901")));
				commands.AddRange(C_LineFeed1);

				// Print JAN/EAN8
				commands.AddRange(CommandHelperFunctions.Sb("JAN/EAN8\n"));
				commands.AddRange(C_BarCode_JAN8_EAN8(CommandHelperFunctions.Sb("12345670")));
				commands.AddRange(C_LineFeed1);

				// Print JAN/EAN13
				commands.AddRange(CommandHelperFunctions.Sb("JAN/EAN13\n"));
				commands.AddRange(C_BarCode_JAN13_EAN13(CommandHelperFunctions.Sb("1234567890128")));
				commands.AddRange(C_LineFeed1);

				// Print CODE39
				commands.AddRange(CommandHelperFunctions.Sb("Code39\n"));
				commands.AddRange(C_BarCode_CODE39(CommandHelperFunctions.Sb("ABC123")));
				commands.AddRange(C_LineFeed1);

				// Print ITF
				commands.AddRange(CommandHelperFunctions.Sb("ITF\n"));
				commands.AddRange(C_BarCode_ITF(CommandHelperFunctions.Sb("123456")));
				commands.AddRange(C_LineFeed1);

				// Print CODE128
				commands.AddRange(CommandHelperFunctions.Sb("Code128\n"));
				// The 12 is the length of "{AABCD123456"; change it whenever the text changes.
				commands.AddRange(C_BarCode_CODE128(CommandHelperFunctions.Sb("{AABCD123456"), 12));
				commands.AddRange(C_LineFeed1);

				// Print CODE93
				commands.AddRange(CommandHelperFunctions.Sb("Code93\n"));
				// The 10 is the length of "ABCD123456".
				commands.AddRange(C_BarCode_CODE93(CommandHelperFunctions.Sb("ABCD123456"), 10));
				commands.AddRange(C_LineFeed1);

				// Print Codabar
				commands.AddRange(CommandHelperFunctions.Sb("CodaBar\n"));
				commands.AddRange(C_BarCode_CODABAR(CommandHelperFunctions.Sb("A1234$/+B")));
				commands.AddRange(C_LineFeed1);

				// Full Cut
				commands.AddRange(C_FullCutWithFeed);

				return commands.ToArray();
			}
		}

		/// <summary>
		/// Uses the same settings block as TP_BarCodes but prints only the ITF sample before the
		/// cut.
		/// </summary>
		public static byte[] DP_BarCodes
		{
			get
			{
				List<byte> commands = new List<byte>(C_CommandInitialization);

				commands.AddRange(CommandHelperFunctions.Flatten(C_HRIPosition_Below, C_HRIFont_A, BarCodeHeight(70)));

				commands.AddRange(CommandHelperFunctions.Sb("ITF\n"));
				commands.AddRange(C_BarCode_ITF(CommandHelperFunctions.Sb("123456")));
				commands.AddRange(C_LineFeed1);

				// Full Cut
				commands.AddRange(C_FullCutWithFeed);

				return commands.ToArray();

			}
		}
		#endregion

		/// <summary>
		/// After initialization this sends the pitch and line-feed-amount fragments, then the
		/// label, ten single line feeds and the cut. DP_FullCutWithFeed is the same sequence
		/// without the two setting fragments.
		/// </summary>
		public static byte[] TP_FullCutWithFeed
		{
			get
			{
				return CommandHelperFunctions.Flatten(C_CommandInitialization,
													  C_SetCalculatedPitch203x203,
													  C_SetLineFeedAmountToOnePixel,
													  CommandHelperFunctions.Sb("Full Cut Test"),
													  CommandHelperFunctions.RepeatByteCommand(C_LineFeed1, 10),
													  C_FullCutWithFeed);
			}
		}
		public static byte[] DP_FullCutWithFeed
		{
			get
			{
				return CommandHelperFunctions.Flatten(C_CommandInitialization,
													  CommandHelperFunctions.Sb("Full Cut Test"),
													  CommandHelperFunctions.RepeatByteCommand(C_LineFeed1, 10),
													  C_FullCutWithFeed);
			}
		}

		/// <summary>
		/// Returns the cut fragment alone, with no initialization before it, so it runs under
		/// whatever settings the printer already holds.
		/// </summary>
		public static byte[] TP_BlackMarkFullCut
		{
			get
			{
				return C_FullCutWithFeed;
			}
		}

		/// <summary>
		/// Built like TP_FullCutWithFeed, but it ends with the partial cut fragment.
		/// </summary>
		public static byte[] TP_PartialCutWithFeed
		{
			get
			{
				return CommandHelperFunctions.Flatten(C_CommandInitialization,
													  C_SetCalculatedPitch203x203,
													  C_SetLineFeedAmountToOnePixel,
													  CommandHelperFunctions.Sb("Partial Cut Test"),
													  CommandHelperFunctions.RepeatByteCommand(C_LineFeed1, 10),
													  C_PartialCutWithFeed);
			}
		}
		public static byte[] DP_PartialCutWithFeed
		{
			get
			{
				return CommandHelperFunctions.Flatten(C_CommandInitialization,
													  CommandHelperFunctions.Sb("Partial Cut Test"),
													  CommandHelperFunctions.RepeatByteCommand(C_LineFeed1, 10),
													  C_PartialCutWithFeed);
			}
		}

		/// <summary>
		/// The bytes match TP_PartialCutWithFeed except for the label text. It also ends with
		/// C_PartialCutWithFeed.
		/// </summary>
		public static byte[] TP_CutWithFeed
		{
			get
			{
				return CommandHelperFunctions.Flatten(C_CommandInitialization,
													  C_SetCalculatedPitch203x203,
													  C_SetLineFeedAmountToOnePixel,
													  CommandHelperFunctions.Sb("Cut Test"),
													  CommandHelperFunctions.RepeatByteCommand(C_LineFeed1, 10),
													  C_PartialCutWithFeed);
			}
		}
		/// <summary>
		/// The bytes match DP_PartialCutWithFeed except for the label text.
		/// </summary>
		public static byte[] DP_CutWithFeed
		{
			get
			{
				return CommandHelperFunctions.Flatten(C_CommandInitialization,
													  CommandHelperFunctions.Sb("Cut Test"),
													  CommandHelperFunctions.RepeatByteCommand(C_LineFeed1, 10),
													  C_PartialCutWithFeed);
			}
		}

		/// <summary>
		/// The peripheral properties return their fragment as is, with no initialization or cut
		/// around it.
		/// </summary>
		public static byte[] TP_Peripheral1Activated200Milliseconds
		{
			get
			{
				return C_Peripheral1Activated200Milliseconds;
			}
		}

		/// <summary>
		/// Unlike the other peripheral properties, this one returns bytes that include
		/// initialization at both ends.
		/// </summary>
		public static byte[] DP_Peripheral1Activated200Milliseconds
		{
			get
			{
				return DP_C_Peripheral1Activated200Milliseconds;
			}
		}

		public static byte[] TP_Peripheral1Activated400Milliseconds
		{
			get
			{
				return C_Peripheral1Activated400Milliseconds;
			}
		}

		public static byte[] DP_Peripheral1Activated400Milliseconds
		{
			get
			{
				return DP_C_Peripheral1Activated400Milliseconds;
			}
		}

		public static byte[] TP_Peripheral1Activated800Milliseconds
		{
			get
			{
				return C_Peripheral1Activated800Milliseconds;
			}
		}

		public static byte[] TP_Peripheral2Activated200Milliseconds
		{
			get
			{
				return C_Peripheral2Activated200Milliseconds;
			}
		}

		public static byte[] DP_Peripheral2Activated200Milliseconds
		{
			get
			{
				return DP_C_Peripheral2Activated200Milliseconds;
			}
		}

		public static byte[] TP_Peripheral2Activated400Milliseconds
		{
			get
			{
				return C_Peripheral2Activated400Milliseconds;
			}
		}

		/// <summary>
		/// Returns the bare snout fragment, with no initialization or cut.
		/// </summary>
		public static byte[] TP_SnoutGreen
		{
			get
			{
				return C_ActivateSnoutGreen;
			}
		}

		public static byte[] TP_SnoutRed
		{
			get
			{
				return C_ActivateSnoutRed;
			}
		}

		/// <summary>
		/// Eight 0x0D bytes follow initialization, then C_FullCut, which differs from
		/// C_FullCutWithFeed in its third byte.
		/// </summary>
		public static byte[] TP_CRCode
		{
			get
			{
				List<byte> commands = new List<byte>(C_CommandInitialization);
				commands.AddRange(CommandHelperFunctions.CreateRepeatByteArray(0x0D, 8));
				commands.AddRange(C_FullCut);
				return commands.ToArray();
			}
		}

		/// <summary>
		/// The ten-character string is repeated 30 times, 300 characters in one run, followed by a
		/// single 0x0A and the cut.
		/// </summary>
		public static byte[] TP_CharacterPitch
		{
			get
			{
				List<byte> commands = new List<byte>(C_CommandInitialization);
				commands.AddRange(CommandHelperFunctions.RepeatByteCommand(CommandHelperFunctions.Sb("1234567890"), 30));
				commands.Add(0x0A);
				commands.AddRange(C_FullCutWithFeed);
				return commands.ToArray();
			}
		}

		/// <summary>
		/// Lays out eight rows, each labelled with its first byte value. Row k passes a start of
		/// 0x80 + 16k and an end of 0x80 + 16k + 15, so the last row, 0xF0, ends at 0xFF, the
		/// largest byte value.
		/// </summary>
		public static byte[] TP_CodePage
		{
			get
			{
				List<byte> commands = new List<byte>(C_CommandInitialization);
				commands.AddRange(CommandHelperFunctions.Flatten(CommandHelperFunctions.Sb("")));
				commands.AddRange(CommandHelperFunctions.Flatten(CommandHelperFunctions.Sb("\n      -------------------------------")));
				// The start argument must match the row label. For example, 0x80 + 16 = 0x90 is
				// the first byte of the row labelled "0x90".
				commands.AddRange(CommandHelperFunctions.Flatten(CommandHelperFunctions.Sb("\n0x80: "), CommandHelperFunctions.CreateByteRange(0x80, 0x80 + 15, 32)));
				commands.AddRange(CommandHelperFunctions.Flatten(CommandHelperFunctions.Sb("\n0x90: "), CommandHelperFunctions.CreateByteRange(0x80 + 16, 0x80 + 16 + 15, 32)));
				commands.AddRange(CommandHelperFunctions.Flatten(CommandHelperFunctions.Sb("\n0xA0: "), CommandHelperFunctions.CreateByteRange(0x80 + 32, 0x80 + 32 + 15, 32)));
				commands.AddRange(CommandHelperFunctions.Flatten(CommandHelperFunctions.Sb("\n0xB0: "), CommandHelperFunctions.CreateByteRange(0x80 + 48, 0x80 + 48 + 15, 32)));
				commands.AddRange(CommandHelperFunctions.Flatten(CommandHelperFunctions.Sb("\n0xC0: "), CommandHelperFunctions.CreateByteRange(0x80 + 64, 0x80 + 64 + 15, 32)));
				commands.AddRange(CommandHelperFunctions.Flatten(CommandHelperFunctions.Sb("\n0xD0: "), CommandHelperFunctions.CreateByteRange(0x80 + 80, 0x80 + 80 + 15, 32)));
				commands.AddRange(CommandHelperFunctions.Flatten(CommandHelperFunctions.Sb("\n0xE0: "), CommandHelperFunctions.CreateByteRange(0x80 + 96, 0x80 + 96 + 15, 32)));
				commands.AddRange(CommandHelperFunctions.Flatten(CommandHelperFunctions.Sb("\n0xF0: "), CommandHelperFunctions.CreateByteRange(0x80 + 112, 0x80 + 112 + 15, 32)));
				commands.Add(0x0A);
				commands.AddRange(C_FullCutWithFeed);
				return commands.ToArray();
			}
		}

		/// <summary>
		/// Same layout as TP_CodePage but covers 14 rows starting at 0x20. Row k starts at 0x20 +
		/// 16k, so the label "0x80" pairs with 0x20 + 96 = 0x80.
		/// </summary>
		public static byte[] TP_FullCharacterSet
		{
			get
			{
				List<byte> commands = new List<byte>(C_CommandInitialization);
				commands.AddRange(CommandHelperFunctions.Flatten(CommandHelperFunctions.Sb("")));
				commands.AddRange(CommandHelperFunctions.Flatten(CommandHelperFunctions.Sb("\n      -------------------------------")));
				commands.AddRange(CommandHelperFunctions.Flatten(CommandHelperFunctions.Sb("\n0x20: "), CommandHelperFunctions.CreateByteRange(0x20, 0x20 + 15, 32)));
				commands.AddRange(CommandHelperFunctions.Flatten(CommandHelperFunctions.Sb("\n0x30: "), CommandHelperFunctions.CreateByteRange(0x20 + 16, 0x20 + 16 + 15, 32)));
				commands.AddRange(CommandHelperFunctions.Flatten(CommandHelperFunctions.Sb("\n0x40: "), CommandHelperFunctions.CreateByteRange(0x20 + 32, 0x20 + 32 + 15, 32)));
				commands.AddRange(CommandHelperFunctions.Flatten(CommandHelperFunctions.Sb("\n0x50: "), CommandHelperFunctions.CreateByteRange(0x20 + 48, 0x20 + 48 + 15, 32)));
				commands.AddRange(CommandHelperFunctions.Flatten(CommandHelperFunctions.Sb("\n0x60: "), CommandHelperFunctions.CreateByteRange(0x20 + 64, 0x20 + 64 + 15, 32)));
				// This row ends at 0x20 + 80 + 14 = 0x7E. Every other row spans 15 steps, so this
				// one is a byte shorter and 0x7F is not requested.
				commands.AddRange(CommandHelperFunctions.Flatten(CommandHelperFunctions.Sb("\n0x70: "), CommandHelperFunctions.CreateByteRange(0x20 + 80, 0x20 + 80 + 14, 32)));
				commands.AddRange(CommandHelperFunctions.Flatten(CommandHelperFunctions.Sb("\n0x80: "), CommandHelperFunctions.CreateByteRange(0x20 + 96, 0x20 + 96 + 15, 32)));
				commands.AddRange(CommandHelperFunctions.Flatten(CommandHelperFunctions.Sb("\n0x90: "), CommandHelperFunctions.CreateByteRange(0x20 + 112, 0x20 + 112 + 15, 32)));
				commands.AddRange(CommandHelperFunctions.Flatten(CommandHelperFunctions.Sb("\n0xA0: "), CommandHelperFunctions.CreateByteRange(0x20 + 128, 0x20 + 128 + 15, 32)));
				commands.AddRange(CommandHelperFunctions.Flatten(CommandHelperFunctions.Sb("\n0xB0: "), CommandHelperFunctions.CreateByteRange(0x20 + 144, 0x20 + 144 + 15, 32)));
				commands.AddRange(CommandHelperFunctions.Flatten(CommandHelperFunctions.Sb("\n0xC0: "), CommandHelperFunctions.CreateByteRange(0x20 + 160, 0x20 + 160 + 15, 32)));
				commands.AddRange(CommandHelperFunctions.Flatten(CommandHelperFunctions.Sb("\n0xD0: "), CommandHelperFunctions.CreateByteRange(0x20 + 176, 0x20 + 176 + 15, 32)));
				commands.AddRange(CommandHelperFunctions.Flatten(CommandHelperFunctions.Sb("\n0xE0: "), CommandHelperFunctions.CreateByteRange(0x20 + 192, 0x20 + 192 + 15, 32)));
				// 0xF0 + 15 = 0xFF, so this row cannot be extended and no later row fits in a
				// byte.
				commands.AddRange(CommandHelperFunctions.Flatten(CommandHelperFunctions.Sb("\n0xF0: "), CommandHelperFunctions.CreateByteRange(0x20 + 208, 0x20 + 208 + 15, 32)));
				commands.Add(0x0A);
				commands.AddRange(C_FullCutWithFeed);
				return commands.ToArray();
			}
		}

		/// <summary>
		/// Each entry prints its label, then the byte it names, then 0x0A, so every listed byte
		/// value sits on its own line.
		/// </summary>
		public static byte[] TP_InternationalCharSet
		{
			get
			{
				return CommandHelperFunctions.Flatten(C_CommandInitialization,
					CommandHelperFunctions.Sb("0x23: "), new byte[] { 0x23, 0x0A },
					CommandHelperFunctions.Sb("0x24: "), new byte[] { 0x24, 0x0A },
					CommandHelperFunctions.Sb("0x40: "), new byte[] { 0x40, 0x0A },
					CommandHelperFunctions.Sb("0x5B: "), new byte[] { 0x5B, 0x0A },
					CommandHelperFunctions.Sb("0x5C: "), new byte[] { 0x5C, 0x0A },
					CommandHelperFunctions.Sb("0x5E: "), new byte[] { 0x5E, 0x0A },
					CommandHelperFunctions.Sb("0x60: "), new byte[] { 0x60, 0x0A },
					CommandHelperFunctions.Sb("0x7B: "), new byte[] { 0x7B, 0x0A },
					CommandHelperFunctions.Sb("0x7C: "), new byte[] { 0x7C, 0x0A },
					CommandHelperFunctions.Sb("0x7d: "), new byte[] { 0x7D, 0x0A },
					CommandHelperFunctions.Sb("0x7e: "), new byte[] { 0x7E, 0x0A },
					C_FullCutWithFeed);
			}
		}

		/// <summary>
		/// Four sections in rising order: C_SetDensity1_0 through C_SetDensity1_3. Each sets the
		/// density, prints its label, a line feed, the byte range 0x21 to 0x7E, and two more line
		/// feeds. The density fragment sent after the cut leaves the same setting as the first
		/// section.
		/// </summary>
		public static byte[] TP_Density
		{
			get
			{
				// The cancel fragment is the one difference from
				// TP_Density_NotSupprtCancelColorPrintMode.
				List<byte> commands = new List<byte>(CommandHelperFunctions.Flatten(C_CommandInitialization,
																					C_CancelColorPrintMode));

				commands.AddRange(CommandHelperFunctions.Flatten(C_SetDensity1_0,
																 CommandHelperFunctions.Sb("Print Density: Standard"),
																 C_LineFeed1,
																 CommandHelperFunctions.CreateByteRange(0x21, 0x7E, 0x00),
																 C_LineFeed1, C_LineFeed1));

				commands.AddRange(CommandHelperFunctions.Flatten(C_SetDensity1_1,
																 CommandHelperFunctions.Sb("Print Density: +1"),
																 C_LineFeed1,
																 CommandHelperFunctions.CreateByteRange(0x21, 0x7E, 0x00),
																 C_LineFeed1, C_LineFeed1));

				commands.AddRange(CommandHelperFunctions.Flatten(C_SetDensity1_2,
																 CommandHelperFunctions.Sb("Print Density: +2"),
																 C_LineFeed1,
																 CommandHelperFunctions.CreateByteRange(0x21, 0x7E, 0x00),
																 C_LineFeed1, C_LineFeed1));

				commands.AddRange(CommandHelperFunctions.Flatten(C_SetDensity1_3,
																 CommandHelperFunctions.Sb("Print Density: +3 (Darkest)"),
																 C_LineFeed1,
																 CommandHelperFunctions.CreateByteRange(0x21, 0x7E, 0x00),
																 C_LineFeed1, C_LineFeed1));

				commands.AddRange(C_FullCutWithFeed);

				// Return the print density to standard.
				commands.AddRange(C_SetDensity1_0);

				return commands.ToArray();
			}
		}

		/// <summary>
		/// Byte for byte the same as TP_Density apart from the missing C_CancelColorPrintMode, so
		/// edits to one section should be mirrored in the other property.
		/// </summary>
		public static byte[] TP_Density_NotSupprtCancelColorPrintMode
		{
			get
			{
				List<byte> commands = new List<byte>(CommandHelperFunctions.Flatten(C_CommandInitialization));

				commands.AddRange(CommandHelperFunctions.Flatten(C_SetDensity1_0,
																 CommandHelperFunctions.Sb("Print Density: Standard"),
																 C_LineFeed1,
																 CommandHelperFunctions.CreateByteRange(0x21, 0x7E, 0x00),
																 C_LineFeed1, C_LineFeed1));

				commands.AddRange(CommandHelperFunctions.Flatten(C_SetDensity1_1,
																 CommandHelperFunctions.Sb("Print Density: +1"),
																 C_LineFeed1,
																 CommandHelperFunctions.CreateByteRange(0x21, 0x7E, 0x00),
																 C_LineFeed1, C_LineFeed1));

				commands.AddRange(CommandHelperFunctions.Flatten(C_SetDensity1_2,
																 CommandHelperFunctions.Sb("Print Density: +2"),
																 C_LineFeed1,
																 CommandHelperFunctions.CreateByteRange(0x21, 0x7E, 0x00),
																 C_LineFeed1, C_LineFeed1));

				commands.AddRange(CommandHelperFunctions.Flatten(C_SetDensity1_3,
																 CommandHelperFunctions.Sb("Print Density: +3 (Darkest)"),
																 C_LineFeed1,
																 CommandHelperFunctions.CreateByteRange(0x21, 0x7E, 0x00),
																 C_LineFeed1, C_LineFeed1));

				commands.AddRange(C_FullCutWithFeed);

				// Return the print density to standard.
				commands.AddRange(C_SetDensity1_0);

				return commands.ToArray();
			}
		}

		/// <summary>
		/// Sends no density fragment, so the sample shows whatever density the printer is already
		/// set to.
		/// </summary>
		public static byte[] TP_CurrentDensity
		{
			get
			{
				return CommandHelperFunctions.Flatten(C_CommandInitialization,
													  C_CancelColorPrintMode,
													  CommandHelperFunctions.Sb("Current Print Density\n"),
													  CommandHelperFunctions.CreateByteRange(0x21, 0x7E, 0x00),
													  C_LineFeed1,
													  C_FullCutWithFeed);
			}
		}

		/// <summary>
		/// Prints the 240-row raster block from C_PrintRaster240PixLine after cancelling colour
		/// mode, then cuts.
		/// </summary>
		public static byte[] TP_BlackBox
		{
			get
			{
				return CommandHelperFunctions.Flatten(C_CommandInitialization,
													  C_CancelColorPrintMode,
													  C_PrintRaster240PixLine,
													  C_FullCutWithFeed);
			}
		}

		/// <summary>
		/// Red text comes first, then black, each followed by the 0x21 to 0x7E range and a line
		/// feed. The cancel is sent after the cut, so colour mode is selected for the whole printed
		/// body.
		/// </summary>
		public static byte[] TP_TwoColorBox
		{
			get
			{
				return CommandHelperFunctions.Flatten(C_CommandInitialization,
													  C_Select2ColorPrintMode,
													  C_SetPrintColor_Red,
													  CommandHelperFunctions.Sb("\nRed\n"),
													  CommandHelperFunctions.CreateByteRange(0x21, 0x7E, 0x00),
													  C_LineFeed1,
													  C_SetPrintColor_Black,
													  CommandHelperFunctions.Sb("\nBlack\n"),
													  CommandHelperFunctions.CreateByteRange(0x21, 0x7E, 0x00),
													  C_LineFeed1,
													  C_FullCutWithFeed,
													  C_CancelColorPrintMode);
			}
		}

		/// <summary>
		/// Matches SP700_TwoColorBox except that it never sends C_Select2ColorPrintMode, yet still
		/// ends with C_CancelColorPrintMode. The extra parentheses do not change anything.
		/// </summary>
		public static byte[] SP500_TwoColorBox
		{
			get
			{
				return CommandHelperFunctions.Flatten((C_CommandInitialization),
													  (C_SetPrintColor_Red_For_DotPrinter),
													  CommandHelperFunctions.Sb("\nRed\n"),
													  CommandHelperFunctions.CreateByteRange(0x21, 0x7E, 0x00),
													  (C_LineFeed1),
													  (C_SetPrintColor_Black_For_DotPrinter),
													  CommandHelperFunctions.Sb("\nBlack\n"),
													  CommandHelperFunctions.CreateByteRange(0x21, 0x7E, 0x00),
													  (C_LineFeed1),
													  (C_FullCutWithFeed),
													  (C_CancelColorPrintMode));
			}
		}

		/// <summary>
		/// Same shape as TP_TwoColorBox but uses the dot-printer red and black fragments.
		/// </summary>
		public static byte[] SP700_TwoColorBox
		{
			get
			{
				return CommandHelperFunctions.Flatten(C_CommandInitialization,
													  C_Select2ColorPrintMode,
													  C_SetPrintColor_Red_For_DotPrinter,
													  CommandHelperFunctions.Sb("\nRed\n"),
													  CommandHelperFunctions.CreateByteRange(0x21, 0x7E, 0x00),
													  C_LineFeed1,
													  C_SetPrintColor_Black_For_DotPrinter,
													  CommandHelperFunctions.Sb("\nBlack\n"),
													  CommandHelperFunctions.CreateByteRange(0x21, 0x7E, 0x00),
													  C_LineFeed1,
													  C_FullCutWithFeed,
													  C_CancelColorPrintMode);
			}
		}

		/// <summary>
		/// Switches colour without selecting or cancelling colour mode. Black comes before red
		/// here, and only the red section is followed by a line feed.
		/// </summary>
		public static byte[] TP_PrintMode
		{
			get
			{
				return CommandHelperFunctions.Flatten(C_CommandInitialization,
													  C_SetPrintColor_Black,
													  CommandHelperFunctions.Sb("\nBlack\n"),
													  CommandHelperFunctions.CreateByteRange(0x21, 0x7E, 0x00),
													  C_SetPrintColor_Red,
													  CommandHelperFunctions.Sb("\nRed\n"),
													  CommandHelperFunctions.CreateByteRange(0x21, 0x7E, 0x00),
													  C_LineFeed1,
													  C_FullCutWithFeed);
			}
		}

		/// <summary>
		/// A raster line is printed before and after a single three-byte feed whose count byte is
		/// 0x65 (101 decimal). The setting fragments come first, so the feed is issued after them.
		/// </summary>
		public static byte[] TP_Feed10CM
		{
			get
			{
				return CommandHelperFunctions.Flatten(
						 C_CommandInitialization,
						 C_SetCalculatedPitch203x203,
						 C_PrintRaster8PixLine,
						 C_SetLineFeedAmountToOnePixel,
						 new byte[] { 0x1B, 0x64, 0x65 },
						 C_PrintRaster8PixLine,
						 C_FullCutWithFeed);
			}
		}

		/// <summary>
		/// Same as TP_Feed10CM except for the feed count byte.
		/// </summary>
		public static byte[] TP_Feed5IN
		{
			get
			{
				return CommandHelperFunctions.Flatten(
						 C_CommandInitialization,
						 C_SetCalculatedPitch203x203,
						 C_PrintRaster8PixLine,
						 C_SetLineFeedAmountToOnePixel,
						 new byte[] { 0x1B, 0x64, 0x80 }, // corresponding hex of 128
						 C_PrintRaster8PixLine,
						 C_FullCutWithFeed);
			}
		}

		/// <summary>
		/// The feed counts between raster lines are 0x15, 0x29 and 0x51: 21, 41 and 81 decimal,
		/// each one less than twice the previous. A final count of 0x01 comes before the cut. Here
		/// the line-feed-amount fragment precedes the first raster line.
		/// </summary>
		public static byte[] TP_FeedExponential
		{
			get
			{
				return CommandHelperFunctions.Flatten(
						 C_CommandInitialization,
						 C_SetCalculatedPitch203x203,
						 C_SetLineFeedAmountToOnePixel,
						 C_PrintRaster8PixLine,
						 new byte[] { 0x1B, 0x64, 0x15 },
						 C_PrintRaster8PixLine,
						 new byte[] { 0x1B, 0x64, 0x29 },
						 C_PrintRaster8PixLine,
						 new byte[] { 0x1B, 0x64, 0x51 },
						 C_PrintRaster8PixLine,
						 new byte[] { 0x1B, 0x64, 0x01 },
						 C_FullCutWithFeed);
			}
		}

		/// <summary>
		/// Sends initialization and sixteen 0x0A bytes with no cut fragment.
		/// </summary>
		public static byte[] TP_LineFeedForCut
		{
			get
			{
				return CommandHelperFunctions.Flatten(
						 C_CommandInitialization,
						 CommandHelperFunctions.CreateRepeatByteArray(0x0A, 16)
						);
			}
		}

		/// <summary>
		/// Prints the label line ten times between initialization and a full cut with feed.
		/// </summary>
		public static byte[] TP_LineSpacing
		{
			get
			{
				return CommandHelperFunctions.Flatten(C_CommandInitialization,
													  CommandHelperFunctions.RepeatByteCommand(CommandHelperFunctions.Sb("LineFeed\n"), 10),
													  C_FullCutWithFeed);
			}
		}

		/// <summary>
		/// The buzzer entries are methods rather than properties, so callers invoke them with
		/// parentheses. Each returns only the buzzer fragment.
		/// </summary>
		public static byte[] TP_Buzzer1()
		{
			return EPOSCommandBuilder.C_ActivateBuzzer1_400Milliseconds;
		}

		public static byte[] DP_Buzzer1()
		{
			return EPOSCommandBuilder.DP_C_ActivateBuzzer1_400Milliseconds;
		}

		public static byte[] TP_Buzzer2()
		{
			return EPOSCommandBuilder.C_ActivateBuzzer2_400Milliseconds;
		}

		public static byte[] DP_Buzzer2()
		{
			return EPOSCommandBuilder.DP_C_ActivateBuzzer2_400Milliseconds;
		}

		/// <summary>
		/// Three sections, high, middle and low, each made of a speed fragment, a label and ten
		/// copies of the 0x21 to 0x7E range, each copy followed by a line feed.
		/// </summary>
		public static byte[] TP_PrintSpeed
		{
			get
			{
				List<byte> commands = new List<byte>(CommandHelperFunctions.Flatten(C_CommandInitialization,
																					C_CancelColorPrintMode));

				commands.AddRange(
					CommandHelperFunctions.Flatten(
					 C_PrintingSpeedHigh,
					 CommandHelperFunctions.Sb("\nPrint Speed : High Speed\n"),
					 CommandHelperFunctions.RepeatByteCommand(CommandHelperFunctions.Flatten(CommandHelperFunctions.CreateByteRange(0x21, 0x7E, 0x00), C_LineFeed1), 10)
					)
				);

				commands.AddRange(
					CommandHelperFunctions.Flatten(
					 C_PrintingSpeedMid,
					 CommandHelperFunctions.Sb("\nPrint Speed : Middle Speed\n"),
					 CommandHelperFunctions.RepeatByteCommand(CommandHelperFunctions.Flatten(CommandHelperFunctions.CreateByteRange(0x21, 0x7E, 0x00), C_LineFeed1), 10)
					)
				);

				commands.AddRange(
					CommandHelperFunctions.Flatten(
					 C_PrintingSpeedLow,
					 CommandHelperFunctions.Sb("\nPrint Speed : Low Speed\n"),
					 CommandHelperFunctions.RepeatByteCommand(CommandHelperFunctions.Flatten(CommandHelperFunctions.CreateByteRange(0x21, 0x7E, 0x00), C_LineFeed1), 10)
					)
				);

				// The high-speed fragment is appended after the cut, so the printer is left on the
				// same setting as the first section whatever it was before.
				commands.AddRange(CommandHelperFunctions.Flatten(C_FullCutWithFeed, C_PrintingSpeedHigh));

				return commands.ToArray();
			}
		}

		/// <summary>
		/// Identical to TP_PrintSpeed except that it leaves out C_CancelColorPrintMode, so changes
		/// should be made to both.
		/// </summary>
		public static byte[] TP_PrintSpeed_NotSupprtCancelColorPrintMode
		{
			get
			{
				List<byte> commands = new List<byte>(CommandHelperFunctions.Flatten(C_CommandInitialization));

				commands.AddRange(
					CommandHelperFunctions.Flatten(
					 C_PrintingSpeedHigh,
					 CommandHelperFunctions.Sb("\nPrint Speed : High Speed\n"),
					 CommandHelperFunctions.RepeatByteCommand(CommandHelperFunctions.Flatten(CommandHelperFunctions.CreateByteRange(0x21, 0x7E, 0x00), C_LineFeed1), 10)
					)
				);

				commands.AddRange(
					CommandHelperFunctions.Flatten(
					 C_PrintingSpeedMid,
					 CommandHelperFunctions.Sb("\nPrint Speed : Middle Speed\n"),
					 CommandHelperFunctions.RepeatByteCommand(CommandHelperFunctions.Flatten(CommandHelperFunctions.CreateByteRange(0x21, 0x7E, 0x00), C_LineFeed1), 10)
					)
				);

				commands.AddRange(
					CommandHelperFunctions.Flatten(
					 C_PrintingSpeedLow,
					 CommandHelperFunctions.Sb("\nPrint Speed : Low Speed\n"),
					 CommandHelperFunctions.RepeatByteCommand(CommandHelperFunctions.Flatten(CommandHelperFunctions.CreateByteRange(0x21, 0x7E, 0x00), C_LineFeed1), 10)
					)
				);

				commands.AddRange(CommandHelperFunctions.Flatten(C_FullCutWithFeed, C_PrintingSpeedHigh));

				return commands.ToArray();
			}
		}

		/// <summary>
		/// Sends no speed fragment, so the ten sample lines print at the speed already configured.
		/// </summary>
		public static byte[] TP_CurrentPrintSpeed
		{
			get
			{
				return CommandHelperFunctions.Flatten(
					 C_CommandInitialization,
					 C_CancelColorPrintMode,
					 CommandHelperFunctions.Sb("\nCurrent Print Speed Setting\n"),
					 CommandHelperFunctions.RepeatByteCommand(CommandHelperFunctions.Flatten(CommandHelperFunctions.CreateByteRange(0x21, 0x7E, 0x00), C_LineFeed1), 10),
					 C_FullCutWithFeed
				);
			}
		}

		#region Staggered Lines
		/// <summary>
		/// The header declares 128 bytes by 192 rows, 24576 data bytes. The eight runs of 8 × 384 =
		/// 3072 bytes supply 8 × 3072 = 24576, so each run fills 24 rows with one set bit, moving
		/// from 0x80 down to 0x01. Changing a run length requires changing the header's row count
		/// to keep them equal.
		/// </summary>
		public static byte[] TP_StaggeredLines
		{
			get
			{
				return CommandHelperFunctions.Flatten(C_CommandInitialization,
													  C_SetCalculatedPitch203x203,
													  Helper_PrintRasterBitImage(0x80, 0, 192, 0x00),
													  CommandHelperFunctions.RepeatByteCommand(new byte[] { 0x80 }, 8 * 384),
													  CommandHelperFunctions.RepeatByteCommand(new byte[] { 0x40 }, 8 * 384),
													  CommandHelperFunctions.RepeatByteCommand(new byte[] { 0x20 }, 8 * 384),
													  CommandHelperFunctions.RepeatByteCommand(new byte[] { 0x10 }, 8 * 384),
													  CommandHelperFunctions.RepeatByteCommand(new byte[] { 0x08 }, 8 * 384),
													  CommandHelperFunctions.RepeatByteCommand(new byte[] { 0x04 }, 8 * 384),
													  CommandHelperFunctions.RepeatByteCommand(new byte[] { 0x02 }, 8 * 384),
													  CommandHelperFunctions.RepeatByteCommand(new byte[] { 0x01 }, 8 * 384),
													  C_FullCutWithFeed);
			}
		}

		/// <summary>
		/// Delegates with a repeat count of 1.
		/// </summary>
		private static byte[] Helper_ScatterLine(int firstAmount, Color firstColor, int secondAmount, Color secondColor)
		{
			return Helper_ScatterLine(firstAmount, firstColor, secondAmount, secondColor, 1);
		}

		/// <summary>
		/// Builds one pattern of firstAmount bytes followed by secondAmount bytes, then hands it to
		/// RepeatByteCommand with amountOfTimesToRepeat. For example, (3, White, 5, Black, 2)
		/// builds 00 00 00 FF FF FF FF FF and passes a count of 2.
		/// </summary>
		private static byte[] Helper_ScatterLine(int firstAmount, Color firstColor, int secondAmount, Color secondColor, int amountOfTimesToRepeat)
		{
			List<byte> dotOn = new List<byte>();
			// Color's == compares the name and known-colour state as well as the ARGB value, so
			// only Color.White itself yields 0x00. A white made with Color.FromArgb, or any other
			// colour, yields 0xFF.
			if (firstColor == Color.White) { dotOn.AddRange(CommandHelperFunctions.CreateRepeatByteArray(0x00, firstAmount)); }
			else { dotOn.AddRange(CommandHelperFunctions.CreateRepeatByteArray(0xFF, firstAmount)); }

			if (secondColor == Color.White) { dotOn.AddRange(CommandHelperFunctions.CreateRepeatByteArray(0x00, secondAmount)); }
			else { dotOn.AddRange(CommandHelperFunctions.CreateRepeatByteArray(0xFF, secondAmount)); }

			return CommandHelperFunctions.RepeatByteCommand(dotOn.ToArray(), amountOfTimesToRepeat);

		}

		/// <summary>
		/// Returns a fixed four-byte prefix followed by the width pair and then the height pair,
		/// each given low byte first. Image data must follow separately, as C_PrintRaster1PixLine
		/// and Helper_BuildBox add it.
		/// </summary>
		private static byte[] Helper_PrintRasterBitImage(byte xL, byte xH, byte yL, byte yH)
		{
			return new byte[] { 0x1D, 0x76, 0x30, 0x30, xL, xH, yL, yH };
		}

		/// <summary>
		/// Produces a header and a solid 0xFF fill sized to match it.
		/// </summary>
		private static byte[] Helper_BuildBox(byte xl, byte xh, byte yl, byte yh)
		{
			List<byte> commands = new List<byte>();
			commands.AddRange(Helper_PrintRasterBitImage(xl, xh, yl, yh));
			// Width is xl + xh × 256 and height is yl + yh × 256. For example, (0x80, 0, 48, 0)
			// asks for 128 × 48 = 6144 bytes, the same count C_PrintRaster48PixLine writes as a
			// literal. The int casts prevent byte overflow before multiplying.
			commands.AddRange(CommandHelperFunctions.CreateRepeatByteArray(0xFF, ((int)xl + (int)xh * 256) * ((int)yl + (int)yh * 256)));
			return commands.ToArray();
		}
		#endregion

		/// <summary>
		/// Print out the different heads of an SP500 head.
		/// </summary>
		public static byte[] SP500_StaggeredLines
		{
			get
			{
				// Builds a new sequence on each get by calling DP9Wire_HeadPinCheck.
				return EPOSCommandBuilder.DP9Wire_HeadPinCheck();
			}
		}

		/// <summary>
		/// This function is used to generate a command that will instruct the print head pins to print
		/// staggered lines.
		/// </summary>
		/// <returns>A converted DP9Wire command into a byte array (Head 1-9)</returns>
		private static byte[] DP9Wire_HeadPinCheck()
		{
			List<byte> commands = new List<byte>();

			// The function below is taken straight from the SP500 manual
			commands.AddRange(C_CommandInitialization);
			// Writes nine labels, one per pass. space + 1 + 48 runs from 49 to 57, the ASCII
			// digits 1 through 9, each framed by byte 32, then byte 10 ends the line.
			for (int space = 0; space < 9; space++)
			{ commands.AddRange(new byte[] { 32, Convert.ToByte(space + 1 + 48), 32 }); }
			commands.Add(10); //LF

			// Eight blocks, each a fixed five-byte prefix followed by 15 identical data bytes, 20
			// bytes per block and 160 in all.
			for (int index = 0; index < 8; index++)
			{
				commands.AddRange(new byte[] { 27, 42, 0, 15, 0 });
				// 128 >> index yields 128, 64, 32, 16, 8, 4, 2 and 1 for index 0 through 7, so
				// each block sets a single bit one position lower than the block before.
				// Convert.ToByte cannot overflow, because the largest value is 128.
				for (int position = 0; position < 15; position++)
				{ commands.Add(Convert.ToByte(128 >> index)); }
			}

			commands.AddRange(new byte[] { 27, 45, 1 }); //underline on
			commands.AddRange(new byte[] { 32, 32, 32, 32 });

			commands.AddRange(new byte[] { 27, 45, 0 }); //underline off

			// Fifteen 0x0A bytes follow the underlined spaces, before the closing two-byte command
			// and the final initialization.
			commands.AddRange(new byte[] { 10, 10, 10, 10, 10, 10, 10, 10, 10, 10, 10, 10, 10, 10, 10 });

			// Reset the InferCut counter
			commands.AddRange(new byte[] { 27, 105 });

			// Then reset the printer
			commands.AddRange(C_CommandInitialization);

			// Return the command array
			return commands.ToArray();

		}

		/// <summary>
		/// Print out the different heads of an SP700 head.
		/// </summary>
		public static byte[] SP700_StaggeredLines
		{
			get
			{
				// DP18Wire_HeadPinCheck builds the same bytes as DP9Wire_HeadPinCheck, so this
				// property and SP500_StaggeredLines return equal arrays.
				return DP18Wire_HeadPinCheck();

			}
		}

		/// <summary>
		/// This function is used to generate a command that will instruct the print head pins to print
		/// staggered lines.
		/// </summary>
		/// <returns>A converted DP18Wire command into a byte array (Head 1-9)</returns>
		private static byte[] DP18Wire_HeadPinCheck()
		{
			// Every step, count and byte value matches DP9Wire_HeadPinCheck, so a change to one
			// has no effect on the other unless it is copied across.
			List<byte> commands = new List<byte>();

			// The function below is taken straight from the SP500 manual
			commands.AddRange(C_CommandInitialization);
			for (int space = 0; space < 9; space++)
			{ commands.AddRange(new byte[] { 32, Convert.ToByte(space + 1 + 48), 32 }); }
			commands.Add(10); //LF

			for (int index = 0; index < 8; index++)
			{
				commands.AddRange(new byte[] { 27, 42, 0, 15, 0 });
				for (int position = 0; position < 15; position++)
				{ commands.Add(Convert.ToByte(128 >> index)); }
			}

			commands.AddRange(new byte[] { 27, 45, 1 }); //underline on
			commands.AddRange(new byte[] { 32, 32, 32, 32 });

			commands.AddRange(new byte[] { 27, 45, 0 }); //underline off

			commands.AddRange(new byte[] { 10, 10, 10, 10, 10, 10, 10, 10, 10, 10, 10, 10, 10, 10, 10 });

			// Reset the InferCut counter
			commands.AddRange(new byte[] { 27, 105 });

			// Then reset the printer
			commands.AddRange(C_CommandInitialization);

			// Return the command array
			return commands.ToArray();

		}
	}
}
