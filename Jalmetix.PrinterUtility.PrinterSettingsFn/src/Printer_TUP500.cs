/*
 * Builds the list of configurable settings offered for a TUP500 printer, choosing the entries from
 * the connection's emulation mode and, for a few of them, its interface type. The constructor
 * stores the connection and then calls exactly one of three private append methods, or none when
 * the emulation is not one of the three handled modes. Each append method adds SettingBaseInfo
 * entries to the inherited supportedSettings collection. An entry is built from a group number, a
 * hex bit pattern, a title resource and, for some entries, a fourth integer. The groups are added
 * in ascending order (0, 1, 2, 3, 4, 6, 7, 8 where present, then A, B, C).
 */
using Jalmetix.PrinterUtility.PrinterUtilityFn;

namespace Jalmetix.PrinterUtility.PrinterSettingsFn
{
	/// <summary>
	/// Neither supportedSettings nor printerConnection is declared in this class, so both come from
	/// PrinterSupportedSettingInfo, and every append method writes to that shared collection.
	/// </summary>
	internal class Printer_TUP500 : PrinterSupportedSettingInfo
	{
		#region コンストラクタ

		/// <summary>
		/// The result depends only on PrinterEmulation and InterfaceType as they are read during
		/// construction; changing them later on the connection does not rebuild the list.
		/// </summary>
		public Printer_TUP500(IPrinterConnection printerConnection)
		{
			// This assignment must stay before the switch, because the append methods read
			// printerConnection.InterfaceType to decide on their conditional entries.
			this.printerConnection = printerConnection;

			switch (printerConnection.PrinterEmulation)
			{
			case PrinterEmulation.StarLineMode:
				AppendSupportedSetting_StarLineMode();
				break;
			case PrinterEmulation.StarPageMode:
				AppendSupportedSetting_StarPageMode();
				break;
			case PrinterEmulation.ESCPOSMode:
				AppendSupportedSetting_ESCPOSMode();
				break;
			// For any other emulation value this constructor adds nothing, so the collection keeps
			// whatever the base class put there.
			default:
				break;
			}
		}

		#endregion

		#region プライベート メソッド

		/// <summary>
		/// Line mode gets the broadest set, including entries the other modes lack: SJIS kanji,
		/// line-mode font, zero character, upside-down, print start timing, kanji and ANK character
		/// size, line-feed amount, serial error handling and raster-mode status. Within each group
		/// here, the bit patterns never share a bit.
		/// </summary>
		private void AppendSupportedSetting_StarLineMode()
		{
			// In group 0, 0x0010 and 0x0020 are single adjacent bits, bit 4 and bit 5.
			supportedSettings.Add(new SettingBaseInfo(0, 0x0010, Properties.Resources.Setting0_AsianCharacter_Title));
			supportedSettings.Add(new SettingBaseInfo(0, 0x0020, Properties.Resources.Setting0_SJIS_Kanji_Title));

			// 0x0600 spans two bits, 9 and 10, and 0x000F below spans the four low bits. Group 1
			// therefore uses bits 10–9, 8, 6, 4 and 3–0 with no overlap.
			supportedSettings.Add(new SettingBaseInfo(1, 0x0600, Properties.Resources.Setting1_Adjust_TopMargin_Title, 7));
			supportedSettings.Add(new SettingBaseInfo(1, 0x0100, Properties.Resources.Setting1_BlackMark_Title));
			supportedSettings.Add(new SettingBaseInfo(1, 0x0040, Properties.Resources.Setting1_Font_Type_LineMode_Title));
			supportedSettings.Add(new SettingBaseInfo(1, 0x0010, Properties.Resources.Setting1_Zero_Character_Title));
			// Line mode passes 1 as the fourth argument here, while page mode passes 0 for the
			// same setting.
			supportedSettings.Add(new SettingBaseInfo(1, 0x000F, Properties.Resources.Setting1_International_Chr_Title, 1));

			supportedSettings.Add(new SettingBaseInfo(2, 0x1000, Properties.Resources.Setting2_Upside_Down_Title));
			supportedSettings.Add(new SettingBaseInfo(2, 0x0100, Properties.Resources.Setting2_Print_Start_Timing_Title, 0));
			supportedSettings.Add(new SettingBaseInfo(2, 0x0030, Properties.Resources.Setting2_Print_Speed_Title, 1));
			supportedSettings.Add(new SettingBaseInfo(2, 0x0007, Properties.Resources.Setting2_Print_Density_Title));

			// 0xFF00 takes the whole upper byte of group 3, so the remaining group 3 entries all
			// sit in the low byte. Line mode passes 0 here, and page mode passes 1.
			supportedSettings.Add(new SettingBaseInfo(3, 0xFF00, Properties.Resources.Setting3_CodePage_Title, 0));
			supportedSettings.Add(new SettingBaseInfo(3, 0x0020, Properties.Resources.Setting3_Kanji_Character_Size_Title));
			supportedSettings.Add(new SettingBaseInfo(3, 0x0010, Properties.Resources.Setting3_ANK_Character_Size_Title));
			supportedSettings.Add(new SettingBaseInfo(3, 0x0002, Properties.Resources.Setting3_CR_Code_Title, 3));
			supportedSettings.Add(new SettingBaseInfo(3, 0x0001, Properties.Resources.Setting3_LineFeed_Amount_Title));

			supportedSettings.Add(new SettingBaseInfo(4, 0x0300, Properties.Resources.Setting4_Color_Printing_Title, 1));
			supportedSettings.Add(new SettingBaseInfo(4, 0x007F, Properties.Resources.Setting4_Printable_Area_Title, 4));

			supportedSettings.Add(new SettingBaseInfo(6, 0x4000, Properties.Resources.Setting6_Autoloading_Speed_Title));
			supportedSettings.Add(new SettingBaseInfo(6, 0x1000, Properties.Resources.Setting6_Autoloading_Title));

			supportedSettings.Add(new SettingBaseInfo(7, 0x1000, Properties.Resources.Setting7_Automatic_Status_Title, 2));
			// NSB is offered only for parallel, serial or USB connections; any other interface
			// type skips it. The ESC/POS list never adds it.
			if ((printerConnection.InterfaceType == InterfaceType.Parallel)
				|| (printerConnection.InterfaceType == InterfaceType.Serial)
				|| (printerConnection.InterfaceType == InterfaceType.Usb))
			{
				supportedSettings.Add(new SettingBaseInfo(7, 0x0100, Properties.Resources.Setting7_NSB_Title, 0));
			}

			supportedSettings.Add(new SettingBaseInfo(0xA, 0x0400, Properties.Resources.SettingA_NearEnd_Signal_Level_Title));
			supportedSettings.Add(new SettingBaseInfo(0xA, 0x0200, Properties.Resources.SettingA_NearEnd_Sensor_Type_Title));
			supportedSettings.Add(new SettingBaseInfo(0xA, 0x0100, Properties.Resources.SettingA_NearEnd_Sensor_Title));
			// Of the two modes that have this entry, line mode and page mode, each adds parallel
			// paper-end only when the interface is parallel.
			if (printerConnection.InterfaceType == InterfaceType.Parallel)
			{
				supportedSettings.Add(new SettingBaseInfo(0xA, 0x0010, Properties.Resources.SettingA_Parallel_PaperEnd_Title));
			}

			supportedSettings.Add(new SettingBaseInfo(0xB, 0x2000, Properties.Resources.SettingB_PrinterResetInErrorRecovery_Title, 1));
			supportedSettings.Add(new SettingBaseInfo(0xB, 0x0700, Properties.Resources.SettingB_Receive_Buffer_Size_Title));
			supportedSettings.Add(new SettingBaseInfo(0xB, 0x0020, Properties.Resources.SettingB_Status_Sending_Condition_Title));
			supportedSettings.Add(new SettingBaseInfo(0xB, 0x0008, Properties.Resources.SettingB_Receive_Mode_Title));
			// Bit 0 of group B appears only in the line-mode list.
			supportedSettings.Add(new SettingBaseInfo(0xB, 0x0001, Properties.Resources.SettingB_Serial_Error_Handling_Title));

			// Bit 13 of group C appears only in line mode. Page mode and ESC/POS start group C at
			// 0x1000.
			supportedSettings.Add(new SettingBaseInfo(0xC, 0x2000, Properties.Resources.SettingC_Status_In_RasterMode_Title));
			supportedSettings.Add(new SettingBaseInfo(0xC, 0x1000, Properties.Resources.SettingC_1284ReverseMode_Title));
			supportedSettings.Add(new SettingBaseInfo(0xC, 0x0100, Properties.Resources.SettingC_Ack_Pulse_Width_Title));
			supportedSettings.Add(new SettingBaseInfo(0xC, 0x0010, Properties.Resources.SettingC_Status_In_Sending_Title));
			supportedSettings.Add(new SettingBaseInfo(0xC, 0x0002, Properties.Resources.SettingC_Usb_SerialNo_Title));
			supportedSettings.Add(new SettingBaseInfo(0xC, 0x0001, Properties.Resources.SettingC_1284_DeviceID_Title));
		}

		/// <summary>
		/// Page mode drops several line-mode entries and adds Japanese encoding in group 0, error
		/// recovery in group B, and page-mode format in group 8. The interface-type checks for NSB
		/// and parallel paper-end are the same as in line mode.
		/// </summary>
		private void AppendSupportedSetting_StarPageMode()
		{
			supportedSettings.Add(new SettingBaseInfo(0, 0x0010, Properties.Resources.Setting0_AsianCharacter_Title));
			// Here 0x00C0 covers bits 6 and 7 of group 0, next to the asian-character bit 4; the
			// line mode list uses bit 5 for SJIS kanji instead.
			supportedSettings.Add(new SettingBaseInfo(0, 0x00C0, Properties.Resources.Setting0_Jp_Encoding_Title));

			supportedSettings.Add(new SettingBaseInfo(1, 0x0600, Properties.Resources.Setting1_Adjust_TopMargin_Title, 7));
			supportedSettings.Add(new SettingBaseInfo(1, 0x0100, Properties.Resources.Setting1_BlackMark_Title));
			supportedSettings.Add(new SettingBaseInfo(1, 0x0010, Properties.Resources.Setting1_Zero_Character_Title));
			supportedSettings.Add(new SettingBaseInfo(1, 0x000F, Properties.Resources.Setting1_International_Chr_Title, 0));

			supportedSettings.Add(new SettingBaseInfo(2, 0x0030, Properties.Resources.Setting2_Print_Speed_Title, 1));
			// Group 2 in page mode keeps only speed and density. Upside-down (bit 12) and print
			// start timing (bit 8) are absent.
			supportedSettings.Add(new SettingBaseInfo(2, 0x0007, Properties.Resources.Setting2_Print_Density_Title));

			// Group 3 in page mode has only the code page entry over the upper byte; none of the
			// low-byte entries from line mode are added.
			supportedSettings.Add(new SettingBaseInfo(3, 0xFF00, Properties.Resources.Setting3_CodePage_Title, 1));

			supportedSettings.Add(new SettingBaseInfo(4, 0x0300, Properties.Resources.Setting4_Color_Printing_Title, 1));
			supportedSettings.Add(new SettingBaseInfo(4, 0x007F, Properties.Resources.Setting4_Printable_Area_Title, 4));

			supportedSettings.Add(new SettingBaseInfo(6, 0x4000, Properties.Resources.Setting6_Autoloading_Speed_Title));
			supportedSettings.Add(new SettingBaseInfo(6, 0x1000, Properties.Resources.Setting6_Autoloading_Title));

			supportedSettings.Add(new SettingBaseInfo(7, 0x1000, Properties.Resources.Setting7_Automatic_Status_Title, 2));
			if ((printerConnection.InterfaceType == InterfaceType.Parallel)
				|| (printerConnection.InterfaceType == InterfaceType.Serial)
				|| (printerConnection.InterfaceType == InterfaceType.Usb))
			{
				supportedSettings.Add(new SettingBaseInfo(7, 0x0100, Properties.Resources.Setting7_NSB_Title, 0));
			}

			// Group 8 is added only in this page-mode list, and it uses the two low bits 0x0003.
			supportedSettings.Add(new SettingBaseInfo(0x8, 0x0003, Properties.Resources.Setting8_PageMode_Format_Title));

			supportedSettings.Add(new SettingBaseInfo(0xA, 0x0400, Properties.Resources.SettingA_NearEnd_Signal_Level_Title));
			supportedSettings.Add(new SettingBaseInfo(0xA, 0x0200, Properties.Resources.SettingA_NearEnd_Sensor_Type_Title));
			supportedSettings.Add(new SettingBaseInfo(0xA, 0x0100, Properties.Resources.SettingA_NearEnd_Sensor_Title));
			if (printerConnection.InterfaceType == InterfaceType.Parallel)
			{
				supportedSettings.Add(new SettingBaseInfo(0xA, 0x0010, Properties.Resources.SettingA_Parallel_PaperEnd_Title));
			}

			supportedSettings.Add(new SettingBaseInfo(0xB, 0x2000, Properties.Resources.SettingB_PrinterResetInErrorRecovery_Title, 1));
			// Bit 12 of group B, error recovery, appears in the page mode and ESC/POS lists but
			// not in line mode.
			supportedSettings.Add(new SettingBaseInfo(0xB, 0x1000, Properties.Resources.SettingB_Error_Recovery_Title));
			supportedSettings.Add(new SettingBaseInfo(0xB, 0x0700, Properties.Resources.SettingB_Receive_Buffer_Size_Title));
			supportedSettings.Add(new SettingBaseInfo(0xB, 0x0020, Properties.Resources.SettingB_Status_Sending_Condition_Title));
			supportedSettings.Add(new SettingBaseInfo(0xB, 0x0008, Properties.Resources.SettingB_Receive_Mode_Title));

			supportedSettings.Add(new SettingBaseInfo(0xC, 0x1000, Properties.Resources.SettingC_1284ReverseMode_Title));
			supportedSettings.Add(new SettingBaseInfo(0xC, 0x0100, Properties.Resources.SettingC_Ack_Pulse_Width_Title));
			supportedSettings.Add(new SettingBaseInfo(0xC, 0x0010, Properties.Resources.SettingC_Status_In_Sending_Title));
			supportedSettings.Add(new SettingBaseInfo(0xC, 0x0002, Properties.Resources.SettingC_Usb_SerialNo_Title));
			supportedSettings.Add(new SettingBaseInfo(0xC, 0x0001, Properties.Resources.SettingC_1284_DeviceID_Title));
		}

		/// <summary>
		/// ESC/POS has the smallest list. It has no group 0 encoding entries beyond asian
		/// character, no code page, no NSB, no parallel paper-end, and no group B status condition.
		/// </summary>
		private void AppendSupportedSetting_ESCPOSMode()
		{
			supportedSettings.Add(new SettingBaseInfo(0, 0x0010, Properties.Resources.Setting0_AsianCharacter_Title));

			supportedSettings.Add(new SettingBaseInfo(1, 0x0600, Properties.Resources.Setting1_Adjust_TopMargin_Title, 7));
			supportedSettings.Add(new SettingBaseInfo(1, 0x0100, Properties.Resources.Setting1_BlackMark_Title));
			// The ESC/POS font entry uses bit 7 (0x0080), while the line-mode font entry uses bit
			// 6 (0x0040).
			supportedSettings.Add(new SettingBaseInfo(1, 0x0080, Properties.Resources.Setting1_Font_Type_ESCPOS_Title));

			supportedSettings.Add(new SettingBaseInfo(2, 0x1000, Properties.Resources.Setting2_Upside_Down_Title));
			supportedSettings.Add(new SettingBaseInfo(2, 0x0100, Properties.Resources.Setting2_Print_Start_Timing_Title, 0));
			supportedSettings.Add(new SettingBaseInfo(2, 0x0030, Properties.Resources.Setting2_Print_Speed_Title, 1));
			supportedSettings.Add(new SettingBaseInfo(2, 0x0007, Properties.Resources.Setting2_Print_Density_Title));

			// ANK right spacing uses 0x00C0 in group 3. That is the same bit pattern as page
			// mode's Japanese encoding, but it is in a different group, so the two do not collide.
			supportedSettings.Add(new SettingBaseInfo(3, 0x00C0, Properties.Resources.Setting3_ANK_Right_Spacing_Title));
			// Unlike line mode, which always adds CR code, ESC/POS adds it only for a parallel
			// interface.
			if (printerConnection.InterfaceType == InterfaceType.Parallel)
			{
				supportedSettings.Add(new SettingBaseInfo(3, 0x0002, Properties.Resources.Setting3_CR_Code_Title, 3));
			}

			supportedSettings.Add(new SettingBaseInfo(4, 0x0300, Properties.Resources.Setting4_Color_Printing_Title, 1));
			supportedSettings.Add(new SettingBaseInfo(4, 0x007F, Properties.Resources.Setting4_Printable_Area_Title, 4));

			supportedSettings.Add(new SettingBaseInfo(6, 0x4000, Properties.Resources.Setting6_Autoloading_Speed_Title));
			supportedSettings.Add(new SettingBaseInfo(6, 0x1000, Properties.Resources.Setting6_Autoloading_Title));

			// Group 7 in ESC/POS stops at automatic status, with no interface-dependent NSB entry
			// after it.
			supportedSettings.Add(new SettingBaseInfo(7, 0x1000, Properties.Resources.Setting7_Automatic_Status_Title, 2));

			supportedSettings.Add(new SettingBaseInfo(0xA, 0x0400, Properties.Resources.SettingA_NearEnd_Signal_Level_Title));
			supportedSettings.Add(new SettingBaseInfo(0xA, 0x0200, Properties.Resources.SettingA_NearEnd_Sensor_Type_Title));
			supportedSettings.Add(new SettingBaseInfo(0xA, 0x0100, Properties.Resources.SettingA_NearEnd_Sensor_Title));

			// This is the only PrinterResetInErrorRecovery entry built without a fourth argument;
			// the line and page mode lists pass 1.
			supportedSettings.Add(new SettingBaseInfo(0xB, 0x2000, Properties.Resources.SettingB_PrinterResetInErrorRecovery_Title));
			supportedSettings.Add(new SettingBaseInfo(0xB, 0x1000, Properties.Resources.SettingB_Error_Recovery_Title));
			supportedSettings.Add(new SettingBaseInfo(0xB, 0x0700, Properties.Resources.SettingB_Receive_Buffer_Size_Title));
			supportedSettings.Add(new SettingBaseInfo(0xB, 0x0008, Properties.Resources.SettingB_Receive_Mode_Title));

			// Group C in ESC/POS omits bit 4 (status in sending), which the other two modes
			// include.
			supportedSettings.Add(new SettingBaseInfo(0xC, 0x1000, Properties.Resources.SettingC_1284ReverseMode_Title));
			supportedSettings.Add(new SettingBaseInfo(0xC, 0x0100, Properties.Resources.SettingC_Ack_Pulse_Width_Title));
			supportedSettings.Add(new SettingBaseInfo(0xC, 0x0002, Properties.Resources.SettingC_Usb_SerialNo_Title));
			supportedSettings.Add(new SettingBaseInfo(0xC, 0x0001, Properties.Resources.SettingC_1284_DeviceID_Title));
		}

		#endregion
	}
}
