/*
 * Builds the list of device settings offered for one printer connection, choosing the list by the
 * connection's emulation: line mode, page mode or ESC/POS mode. Each entry is a SettingBaseInfo
 * carrying a setting group number, a bit mask within that group, a resource title and, for some
 * entries, a fourth integer. The constructor stores the connection in the inherited
 * printerConnection field before any append method runs, because those methods read its
 * InterfaceType to add or leave out parallel- and USB-only entries. Entries go into the inherited
 * supportedSettings list in ascending group order.
 */
using Jalmetix.PrinterUtility.PrinterUtilityFn;
using Jalmetix.PrinterUtility.PrinterSettingsFn.Properties;

namespace Jalmetix.PrinterUtility.PrinterSettingsFn
{
	#region Printer_TUP900withPresenter
	internal class Printer_TUP900withPresenter: PrinterSupportedSettingInfo
	{
		public Printer_TUP900withPresenter(IPrinterConnection printerConnection)
		{
			this.printerConnection = printerConnection;

			// Any other emulation matches no case, so nothing is appended and supportedSettings
			// keeps whatever the base class put in it.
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
			}
		}
		/// <summary>
		/// This is the line-mode list. Masks read as bit fields within a group: 0x00000200 is the
		/// single bit 9, noted as [1:9], while 0x0000000F covers bits 0 to 3, noted as [1:0:4] for
		/// a four-bit field starting at bit 0. Only this list carries the [0:5] entry, the code
		/// page and character size entries of group 3, LineFeed_Amount [3:0] and
		/// Serial_Error_Handling [B:0].
		/// </summary>
		private void AppendSupportedSetting_StarLineMode()
		{
			// NOTE: TUP942/992etc. + StarLineMode
			supportedSettings.Add(new SettingBaseInfo(0x00, 0x00000010, Resources.Setting0_AsianCharacter_Title));			// [0:4] Setting0 AsianCharacter 
			// Page mode uses bit 6 of this group instead of this bit 5 entry.
			supportedSettings.Add(new SettingBaseInfo(0x00, 0x00000020, Resources.Setting0_SJIS_Kanji_Title));				// [0:5] Setting0 SJIS_78toJIS83
			supportedSettings.Add(new SettingBaseInfo(0x01, 0x00000200, Resources.Setting1_Adjust_TopMargin_Title, 8));		// [1:9] Setting1 Adjust_TopMargin
			supportedSettings.Add(new SettingBaseInfo(0x01, 0x00000100, Resources.Setting1_BlackMark_Title));					// [1:8] Setting1 BlackMark
			supportedSettings.Add(new SettingBaseInfo(0x01, 0x00000010, Resources.Setting1_Zero_Character_Title));				// [1:4] Setting1 0 Zero_Character
			// The fourth argument here is 1, while the page-mode list passes 0 for the same
			// [1:0:4] entry.
			supportedSettings.Add(new SettingBaseInfo(0x01, 0x0000000F, Resources.Setting1_International_Chr_Title, 1));		// [1:0:4] Setting1 International_Chr start=0x01
			supportedSettings.Add(new SettingBaseInfo(0x02, 0x00000030, Resources.Setting2_Print_Speed_Title, 0));				// [2:4:2] Setting2 Print_Speed start=0x00
			supportedSettings.Add(new SettingBaseInfo(0x02, 0x00000007, Resources.Setting2_Print_Density_Title));				// [2:0:3] Setting2 Print_Density
			// Mask 0x0000FF00 spans bits 8 to 15, an eight-bit field. The only other eight-bit
			// field in these lists is the presenter retract entry at 0x000000FF.
			supportedSettings.Add(new SettingBaseInfo(0x03, 0x0000FF00, Resources.Setting3_CodePage_Title, 0));					// [3:8:8] Setting3 CodePage
			supportedSettings.Add(new SettingBaseInfo(0x03, 0x00000020, Resources.Setting3_Kanji_Character_Size_Title));		// [3:5] Setting3 Kanji_Character
			supportedSettings.Add(new SettingBaseInfo(0x03, 0x00000010, Resources.Setting3_ANK_Character_Size_Title));			// [3:4] Setting3 ANK_Character_Size
			supportedSettings.Add(new SettingBaseInfo(0x03, 0x00000002, Resources.Setting3_CR_Code_Title, 3));					// [3:1] Setting3 CR_Code
			// Group 3 fields here do not overlap: CR_Code, LineFeed_Amount and the two size
			// entries use bits 1, 0, 4 and 5, and the code page uses bits 8 to 15.
			supportedSettings.Add(new SettingBaseInfo(0x03, 0x00000001, Resources.Setting3_LineFeed_Amount_Title));				// [3:0] Setting3 LineFeed_Amount
			supportedSettings.Add(new SettingBaseInfo(0x04, 0x00000007, Resources.Setting4_Printable_Area_Title, 5));			// [4:0:3] Setting4 Printable_Area
			// The nine group 5 and group 6 entries, for presenter and autoloading settings, appear
			// unchanged in all three mode lists.
			supportedSettings.Add(new SettingBaseInfo(0x05, 0x00003000, Resources.Setting5_Presenter_Min_Page_Length_Title));		// [5:12:2]
			supportedSettings.Add(new SettingBaseInfo(0x05, 0x00000700, Resources.Setting5_Presenter_Adjustment_Title));		// [5:8:3]
			supportedSettings.Add(new SettingBaseInfo(0x05, 0x000000FF, Resources.Setting5_Presenter_RetractTime_Title));		// [5:0:8]
			supportedSettings.Add(new SettingBaseInfo(0x06, 0x00004000, Resources.Setting6_Autoloading_Speed_Title));			// [6:14]
			supportedSettings.Add(new SettingBaseInfo(0x06, 0x00002000, Resources.Setting6_Autoloading_Error_Title));			// [6:13]
			supportedSettings.Add(new SettingBaseInfo(0x06, 0x00001000, Resources.Setting6_Autoloading_Title));					// [6:12]
			// 0x00000300 covers bits 8 and 9, a two-bit field at [6:8:2]. The 0x00000010 entry
			// after it is the lone bit 4.
			supportedSettings.Add(new SettingBaseInfo(0x06, 0x00000300, Resources.Setting6_Paper_InPresenter_AtPowerOn_Title));	// [6:8:2]
			supportedSettings.Add(new SettingBaseInfo(0x06, 0x00000010, Resources.Setting6_ASB_Presenter_Paper_Position_Status_Title));	// [6:4]
			supportedSettings.Add(new SettingBaseInfo(0x06, 0x0000000F, Resources.Setting6_PresenterMode_Title));				// [6:0:4]
			// This entry, with fourth argument 1, is added the same way in all three modes.
			supportedSettings.Add(new SettingBaseInfo(0x07, 0x00001000, Resources.Setting7_Automatic_Status_Title, 1));		// [7:12] Automatic_Status
			// NSB is offered only on parallel or USB connections, and other interface types skip
			// it. Page mode uses the same test, and ESC/POS mode never adds it.
			if (printerConnection.InterfaceType == InterfaceType.Parallel || printerConnection.InterfaceType == InterfaceType.USB)
			{
				supportedSettings.Add(new SettingBaseInfo(0x07, 0x00000100, Resources.Setting7_NSB_Title, 1));					// [7:8] NSB_Interface
			}

			supportedSettings.Add(new SettingBaseInfo(0x0A, 0x00000400, Resources.SettingA_NearEnd_Signal_Level_Title));	// [A:10] NearEnd_Signal_Level
			supportedSettings.Add(new SettingBaseInfo(0x0A, 0x00000200, Resources.SettingA_NearEnd_Sensor_Type_Title));	// [A:9] NearEnd_Sensor_Type
			supportedSettings.Add(new SettingBaseInfo(0x0A, 0x00000100, Resources.SettingA_NearEnd_Sensor_Title));			// [A:8] NearEndSensor

			// Parallel_PaperEnd is added only for parallel connections, so a USB connection gets
			// the NSB entry but not this one.
			if (printerConnection.InterfaceType == InterfaceType.Parallel)
			{
				supportedSettings.Add(new SettingBaseInfo(0x0A, 0x00000010, Resources.SettingA_Parallel_PaperEnd_Title));
			} // [A:4] Parallel_PaperEnd

			// 0x00000700 spans bits 8 to 10, a three-bit field, which agrees with the [B:8:3]
			// note.
			supportedSettings.Add(new SettingBaseInfo(0x0B, 0x00000700, Resources.SettingB_Receive_Buffer_Size_Title));		// [B:8:3] Receive_Buffer_Size
			supportedSettings.Add(new SettingBaseInfo(0x0B, 0x00000020, Resources.SettingB_Status_Sending_Condition_Title));	// [B:5] Status_Sending_Condition
			supportedSettings.Add(new SettingBaseInfo(0x0B, 0x00000002, Resources.SettingB_Data_Pool_Mode_Title));		// [B:1] Data_Pool_Mode
			// Serial_Error_Handling appears only in the line-mode list.
			supportedSettings.Add(new SettingBaseInfo(0x0B, 0x00000001, Resources.SettingB_Serial_Error_Handling_Title));	// [B:0] Serial_Error_Handling

			// Group C entries carry no interface test, so every interface type gets the 1284 and
			// USB serial number entries.
			supportedSettings.Add(new SettingBaseInfo(0x0C, 0x00001000, Resources.SettingC_1284ReverseMode_Title));		// [C:12] 1284ReverseMode
			supportedSettings.Add(new SettingBaseInfo(0x0C, 0x00000100, Resources.SettingC_Ack_Pulse_Width_Title));			// [C:8] Ack_Pulse_Width
			supportedSettings.Add(new SettingBaseInfo(0x0C, 0x00000010, Resources.SettingC_Status_In_Sending_Title));		// [C:4] Status_In_Sending
			supportedSettings.Add(new SettingBaseInfo(0x0C, 0x00000002, Resources.SettingC_Usb_SerialNo_Title));			// [C:1] Usb_SerialNo
			supportedSettings.Add(new SettingBaseInfo(0x0C, 0x00000001, Resources.SettingC_1284_DeviceID_Title));			// [C:0] 1284_DeviceID
		}
		/// <summary>
		/// This is the page-mode list. It differs from line mode in four ways: Jp_Encoding [0:6]
		/// replaces the [0:5] entry, group 3 is dropped entirely, PageMode_Format is added in group
		/// 8, and in group B Error_Recovery [B:12] takes the place of Data_Pool_Mode and
		/// Serial_Error_Handling.
		/// </summary>
		private void AppendSupportedSetting_StarPageMode()
		{
			// NOTE: TUP942/992etc. + StarPageMode
			supportedSettings.Add(new SettingBaseInfo(0x00, 0x00000010, Resources.Setting0_AsianCharacter_Title));				// [0:4] Setting0 AsianCharacter 
			// Jp_Encoding uses bit 6 with fourth argument 1, and no other list has an entry at
			// this bit.
			supportedSettings.Add(new SettingBaseInfo(0x00, 0x00000040, Resources.Setting0_Jp_Encoding_Title, 1));				// [0:6] Setting0 Jp_Encoding
			supportedSettings.Add(new SettingBaseInfo(0x01, 0x00000200, Resources.Setting1_Adjust_TopMargin_Title, 8));			// [1:9] Setting1 Adjust_TopMargin
			supportedSettings.Add(new SettingBaseInfo(0x01, 0x00000100, Resources.Setting1_BlackMark_Title));					// [1:8] Setting1 BlackMark
			supportedSettings.Add(new SettingBaseInfo(0x01, 0x00000010, Resources.Setting1_Zero_Character_Title));				// [1:4] Setting1 0 Zero_Character
			// This passes 0 where line mode passes 1 for the same entry.
			supportedSettings.Add(new SettingBaseInfo(0x01, 0x0000000F, Resources.Setting1_International_Chr_Title, 0));		// [1:0:4] Setting1 International_Chr start=0x00
			supportedSettings.Add(new SettingBaseInfo(0x02, 0x00000030, Resources.Setting2_Print_Speed_Title, 0));				// [2:4:2] Setting2 Print_Speed start=0x00
			supportedSettings.Add(new SettingBaseInfo(0x02, 0x00000007, Resources.Setting2_Print_Density_Title));				// [2:0:3] Setting2 Print_Density
			// With group 3 skipped, the list moves from group 2 straight to group 4.
			supportedSettings.Add(new SettingBaseInfo(0x04, 0x00000007, Resources.Setting4_Printable_Area_Title, 5));			// [4:0:3] Setting4 Printable_Area
			supportedSettings.Add(new SettingBaseInfo(0x05, 0x00003000, Resources.Setting5_Presenter_Min_Page_Length_Title));		// [5:12:2]
			supportedSettings.Add(new SettingBaseInfo(0x05, 0x00000700, Resources.Setting5_Presenter_Adjustment_Title));		// [5:8:3]
			supportedSettings.Add(new SettingBaseInfo(0x05, 0x000000FF, Resources.Setting5_Presenter_RetractTime_Title));		// [5:0:8]
			supportedSettings.Add(new SettingBaseInfo(0x06, 0x00004000, Resources.Setting6_Autoloading_Speed_Title));			// [6:14]
			supportedSettings.Add(new SettingBaseInfo(0x06, 0x00002000, Resources.Setting6_Autoloading_Error_Title));			// [6:13]
			supportedSettings.Add(new SettingBaseInfo(0x06, 0x00001000, Resources.Setting6_Autoloading_Title));				// [6:12]
			supportedSettings.Add(new SettingBaseInfo(0x06, 0x00000300, Resources.Setting6_Paper_InPresenter_AtPowerOn_Title));	// [6:8:2]
			supportedSettings.Add(new SettingBaseInfo(0x06, 0x00000010, Resources.Setting6_ASB_Presenter_Paper_Position_Status_Title));	// [6:4]
			supportedSettings.Add(new SettingBaseInfo(0x06, 0x0000000F, Resources.Setting6_PresenterMode_Title));				// [6:0:4]
			supportedSettings.Add(new SettingBaseInfo(0x07, 0x00001000, Resources.Setting7_Automatic_Status_Title, 1));		// [7:12] Automatic_Status
			if (printerConnection.InterfaceType == InterfaceType.Parallel || printerConnection.InterfaceType == InterfaceType.USB)
			{
				supportedSettings.Add(new SettingBaseInfo(0x07, 0x00000100, Resources.Setting7_NSB_Title, 1));					// [7:8] NSB_Interface
			}

			// Mask 0x00000003 covers bits 0 and 1. Group 8 appears only in this mode's list.
			supportedSettings.Add(new SettingBaseInfo(0x08, 0x00000003, Resources.Setting8_PageMode_Format_Title));		// [8:0:2] PageMode_Format
			supportedSettings.Add(new SettingBaseInfo(0x0A, 0x00000400, Resources.SettingA_NearEnd_Signal_Level_Title));	// [A:10] NearEnd_Signal_Level
			supportedSettings.Add(new SettingBaseInfo(0x0A, 0x00000200, Resources.SettingA_NearEnd_Sensor_Type_Title));	// [A:9] NearEnd_Sensor_Type
			supportedSettings.Add(new SettingBaseInfo(0x0A, 0x00000100, Resources.SettingA_NearEnd_Sensor_Title));			// [A:8] NearEndSensor

			if (printerConnection.InterfaceType == InterfaceType.Parallel)
			{
				supportedSettings.Add(new SettingBaseInfo(0x0A, 0x00000010, Resources.SettingA_Parallel_PaperEnd_Title));
			} // [A:4] Parallel_PaperEnd

			// Error_Recovery [B:12] appears only in the page-mode list.
			supportedSettings.Add(new SettingBaseInfo(0x0B, 0x00001000, Resources.SettingB_Error_Recovery_Title));			// [B:12] Error_Recovery
			supportedSettings.Add(new SettingBaseInfo(0x0B, 0x00000700, Resources.SettingB_Receive_Buffer_Size_Title));		// [B:8:3] Receive_Buffer_Size
			supportedSettings.Add(new SettingBaseInfo(0x0B, 0x00000020, Resources.SettingB_Status_Sending_Condition_Title));	// [B:5] Status_Sending_Condition

			supportedSettings.Add(new SettingBaseInfo(0x0C, 0x00001000, Resources.SettingC_1284ReverseMode_Title));		// [C:12] 1284ReverseMode
			supportedSettings.Add(new SettingBaseInfo(0x0C, 0x00000100, Resources.SettingC_Ack_Pulse_Width_Title));			// [C:8] Ack_Pulse_Width
			supportedSettings.Add(new SettingBaseInfo(0x0C, 0x00000010, Resources.SettingC_Status_In_Sending_Title));		// [C:4] Status_In_Sending
			supportedSettings.Add(new SettingBaseInfo(0x0C, 0x00000002, Resources.SettingC_Usb_SerialNo_Title));			// [C:1] Usb_SerialNo
			supportedSettings.Add(new SettingBaseInfo(0x0C, 0x00000001, Resources.SettingC_1284_DeviceID_Title));			// [C:0] 1284_DeviceID
		}

		/// <summary>
		/// This is the ESC/POS list. It adds Font_Type [1:7], ANK right spacing [3:6:2], and the
		/// raster graphic speed and color printing entries in group 4. It leaves out
		/// International_Chr, NSB, the near-end sensor entry [A:8], Parallel_PaperEnd,
		/// Status_Sending_Condition and Status_In_Sending.
		/// </summary>
		private void AppendSupportedSetting_ESCPOSMode()
		{
			// NOTE: TUP942/992etc. + ESCPOSMode
			supportedSettings.Add(new SettingBaseInfo(0x00, 0x00000010, Resources.Setting0_AsianCharacter_Title));				// [0:4] Setting0 AsianCharacter 
			// Adjust_TopMargin keeps the same mask and fourth argument 8 in all three lists.
			supportedSettings.Add(new SettingBaseInfo(0x01, 0x00000200, Resources.Setting1_Adjust_TopMargin_Title, 8));		// [1:9] Setting1 Adjust_TopMargin
			supportedSettings.Add(new SettingBaseInfo(0x01, 0x00000100, Resources.Setting1_BlackMark_Title));					// [1:8] Setting1 BlackMark
			// Bit 7 of group 1 is used only in this mode.
			supportedSettings.Add(new SettingBaseInfo(0x01, 0x00000080, Resources.Setting1_Font_Type_ESCPOS_Title));			// [1:7] Setting1 Font_Type
			supportedSettings.Add(new SettingBaseInfo(0x01, 0x00000010, Resources.Setting1_Zero_Character_Title));				// [1:4] Setting1 0_Zero_Character
			supportedSettings.Add(new SettingBaseInfo(0x02, 0x00000030, Resources.Setting2_Print_Speed_Title, 0));				// [2:4:2] Setting2 Print_Speed start=0x00
			supportedSettings.Add(new SettingBaseInfo(0x02, 0x00000007, Resources.Setting2_Print_Density_Title));				// [2:0:3] Setting2 Print_Density
			// 0x000000C0 covers bits 6 and 7, the two-bit field noted as [3:6:2].
			supportedSettings.Add(new SettingBaseInfo(0x03, 0x000000C0, Resources.Setting3_ANK_Right_Spacing_Title));			// [3:6:2] Setting3 ANK_Right_side_Character_Spacing
			
			// In this mode the CR code entry is tied to a parallel connection only; line mode offers
			// it on every interface and page mode does not offer it at all.
			if (printerConnection.InterfaceType == InterfaceType.Parallel)
			{
				supportedSettings.Add(new SettingBaseInfo(0x03, 0x00000002, Resources.Setting3_CR_Code_Title, 3));				// [3:1] Setting3 CR_Code
			}

			// Group 4 holds three entries here, bits 9 and 8 plus the three-bit Printable_Area
			// field, while the other modes have only Printable_Area.
			supportedSettings.Add(new SettingBaseInfo(0x04, 0x00000200, Resources.Setting4_Raster_Graphic_Speed_Title));			// [4:9] Setting4 Raster_Graphic_Speed
			supportedSettings.Add(new SettingBaseInfo(0x04, 0x00000100, Resources.Setting4_Color_Printing_Title, 0));			// [4:8] Setting4 Color_Printing
			supportedSettings.Add(new SettingBaseInfo(0x04, 0x00000007, Resources.Setting4_Printable_Area_Title, 5));			// [4:0:3] Setting4 Printable_Area
			supportedSettings.Add(new SettingBaseInfo(0x05, 0x00003000, Resources.Setting5_Presenter_Min_Page_Length_Title));		// [5:12:2]
			supportedSettings.Add(new SettingBaseInfo(0x05, 0x00000700, Resources.Setting5_Presenter_Adjustment_Title));		// [5:8:3]
			supportedSettings.Add(new SettingBaseInfo(0x05, 0x000000FF, Resources.Setting5_Presenter_RetractTime_Title));		// [5:0:8]
			supportedSettings.Add(new SettingBaseInfo(0x06, 0x00004000, Resources.Setting6_Autoloading_Speed_Title));			// [6:14]
			supportedSettings.Add(new SettingBaseInfo(0x06, 0x00002000, Resources.Setting6_Autoloading_Error_Title));			// [6:13]
			supportedSettings.Add(new SettingBaseInfo(0x06, 0x00001000, Resources.Setting6_Autoloading_Title));				// [6:12]
			supportedSettings.Add(new SettingBaseInfo(0x06, 0x00000300, Resources.Setting6_Paper_InPresenter_AtPowerOn_Title));	// [6:8:2]
			supportedSettings.Add(new SettingBaseInfo(0x06, 0x00000010, Resources.Setting6_ASB_Presenter_Paper_Position_Status_Title));	// [6:4]
			supportedSettings.Add(new SettingBaseInfo(0x06, 0x0000000F, Resources.Setting6_PresenterMode_Title));				// [6:0:4]
			// Automatic_Status is added, but the NSB entry that follows it in the other modes is
			// not, whatever the interface.
			supportedSettings.Add(new SettingBaseInfo(0x07, 0x00001000, Resources.Setting7_Automatic_Status_Title, 1));		// [7:12] Automatic_Status
			
			// Only two near-end entries are added in this mode, and neither has an interface test.
			supportedSettings.Add(new SettingBaseInfo(0x0A, 0x00000400, Resources.SettingA_NearEnd_Signal_Level_Title));	// [A:10] NearEnd_Signal_Level
			supportedSettings.Add(new SettingBaseInfo(0x0A, 0x00000200, Resources.SettingA_NearEnd_Sensor_Type_Title));	// [A:9] NearEnd_Sensor_Type
			
			supportedSettings.Add(new SettingBaseInfo(0x0B, 0x00000700, Resources.SettingB_Receive_Buffer_Size_Title));		// [B:8:3] Receive_Buffer_Size
			// Data_Pool_Mode is shared with line mode, and page mode has no entry for it.
			supportedSettings.Add(new SettingBaseInfo(0x0B, 0x00000002, Resources.SettingB_Data_Pool_Mode_Title));			// [B:1] Data_Pool_Mode

			// Status_In_Sending [C:4] is absent here, though both other lists include it.
			supportedSettings.Add(new SettingBaseInfo(0x0C, 0x00001000, Resources.SettingC_1284ReverseMode_Title));			// [C:12] 1284ReverseMode
			supportedSettings.Add(new SettingBaseInfo(0x0C, 0x00000100, Resources.SettingC_Ack_Pulse_Width_Title));			// [C:8] Ack_Pulse_Width
			supportedSettings.Add(new SettingBaseInfo(0x0C, 0x00000002, Resources.SettingC_Usb_SerialNo_Title));			// [C:1] Usb_SerialNo
			supportedSettings.Add(new SettingBaseInfo(0x0C, 0x00000001, Resources.SettingC_1284_DeviceID_Title));			// [C:0] 1284_DeviceID
		}
	}
	#endregion
}
