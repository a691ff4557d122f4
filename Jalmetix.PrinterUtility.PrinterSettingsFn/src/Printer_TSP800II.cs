/*
 * Builds the list of configurable settings for one printer model, choosing the list by the
 * connection's emulation. The constructor keeps the connection, then dispatches to one of three
 * methods. Each method appends SettingBaseInfo entries to the inherited supportedSettings list. An
 * entry pairs a group number from 0x00 to 0x0F with a bit pattern and a resource title, and some
 * entries add a fourth number. The ESC/POS list also depends on the connection's interface type,
 * so the connection must be stored before the dispatch runs.
 */
using Jalmetix.PrinterUtility.PrinterUtilityFn;
using Jalmetix.PrinterUtility.PrinterSettingsFn.Properties;

namespace Jalmetix.PrinterUtility.PrinterSettingsFn
{
    /// <summary>
    /// Derives from PrinterSupportedSettingInfo, which supplies the supportedSettings list and the
    /// printerConnection field that this class fills in.
    /// </summary>
    class Printer_TSP800II : PrinterSupportedSettingInfo
    {
        /// <summary>
        /// プリンターのエミュレーションによって設定項目が異なる
        /// </summary>

        public Printer_TSP800II(IPrinterConnection printerConnection)
        {
            // Stored first because AppendSupportedSetting_ESCPOSMode reads
            // printerConnection.InterfaceType; moving this below the switch would make that read
            // use whatever the field held before.
            this.printerConnection = printerConnection;

            // There is no default branch, so an emulation other than these three adds no entries
            // here and supportedSettings stays as the base class left it.
            switch (printerConnection.PrinterEmulation)
            {
                case PrinterEmulation.StarLine:
                    AppendSupportedSetting_StarLineMode();
                    break;
                case PrinterEmulation.StarPage:
                    AppendSupportedSetting_StarPageMode();
                    break;
                case PrinterEmulation.EscPos:
                    AppendSupportedSetting_ESCPOSMode();
                    break;
            }
        }

        /// <summary>
        /// The settings stand in supportedSettings in the order in which they are added.
        /// </summary>
        private void AppendSupportedSetting_StarLineMode()
        {
            // The first argument is the group and the second the bits within it; a single-bit
            // pattern such as 0x10 marks exactly one bit of group 0x00.
            supportedSettings.Add(new SettingBaseInfo(0x00, 0x00000010, Resources.Setting0_AsianCharacter_Title));
            supportedSettings.Add(new SettingBaseInfo(0x00, 0x00000020, Resources.Setting0_SJIS_Kanji_Title));

            // Multi-bit patterns are built with |, so 0x200 | 0x400 gives 0x600 and the entry
            // covers both bits. The trailing number is passed straight to SettingBaseInfo.
            supportedSettings.Add(new SettingBaseInfo(0x01, 0x00000200|0x00000400, Resources.Setting1_Adjust_TopMargin_Title, 0));
            supportedSettings.Add(new SettingBaseInfo(0x01, 0x00000100, Resources.Setting1_BlackMark_Title));
            supportedSettings.Add(new SettingBaseInfo(0x01, 0x00000040, Resources.Setting1_Font_Type_LineMode_Title));
            supportedSettings.Add(new SettingBaseInfo(0x01, 0x00000010, Resources.Setting1_Zero_Character_Title));
            // 0x0F spans the low four bits, giving sixteen possible values for this field; the
            // trailing number is 1 here but 0 in the page-mode list.
            supportedSettings.Add(new SettingBaseInfo(0x01, 0x0000000F,Resources.Setting1_International_Chr_Title, 1));

            supportedSettings.Add(new SettingBaseInfo(0x02, 0x00001000, Resources.Setting2_Upside_Down_Title));
            supportedSettings.Add(new SettingBaseInfo(0x02, 0x00000100, Resources.Setting2_Print_Start_Timing_Title, 0));
            // 0x10 | 0x20 = 0x30, two adjacent bits.
            supportedSettings.Add(new SettingBaseInfo(0x02, 0x00000010 | 0x00000020, Resources.Setting2_Print_Speed_Title));
            // 0x07 covers the low three bits of group 0x02, so this field holds up to eight
            // values.
            supportedSettings.Add(new SettingBaseInfo(0x02, 0x00000007,Resources.Setting2_Print_Density_Title));
            supportedSettings.Add(new SettingBaseInfo(0x02, 0x00000080, Resources.Setting2_PrinterPerformance_Title));

            supportedSettings.Add(new SettingBaseInfo(0x03, 0x0000FF00 | 0x00000100, Resources.Setting3_CodePage_Title, 0));
            supportedSettings.Add(new SettingBaseInfo(0x03, 0x00000020, Resources.Setting3_Kanji_Character_Size_Title));
            supportedSettings.Add(new SettingBaseInfo(0x03, 0x00000010, Resources.Setting3_ANK_Character_Size_Title));
            // CR_Code is always included in line mode, while the ESC/POS list adds it only for
            // TCP/IP connections.
            supportedSettings.Add(new SettingBaseInfo(0x03, 0x00000002, Resources.Setting3_CR_Code_Title, 3));
            supportedSettings.Add(new SettingBaseInfo(0x03, 0x00000001, Resources.Setting3_LineFeed_Amount_Title));

            // 0x100 | 0x0000200 is 0x300; the second literal has one digit fewer than elsewhere
            // but the same value as 0x00000200.
            supportedSettings.Add(new SettingBaseInfo(0x04, 0x00000100 | 0x0000200, Resources.Setting4_Color_Printing_Title, 1));
            supportedSettings.Add(new SettingBaseInfo(0x04, 0x00000007, Resources.Setting4_Printable_Area_Title, 0));

            supportedSettings.Add(new SettingBaseInfo(0x0A, 0x00000100, Resources.SettingA_NearEnd_Sensor_Title));
            supportedSettings.Add(new SettingBaseInfo(0x0A, 0x00000010, Resources.SettingA_Parallel_PaperEnd_Title));

            supportedSettings.Add(new SettingBaseInfo(0x0B, 0x00002000, Resources.SettingB_PrinterResetInErrorRecovery_Title));
            supportedSettings.Add(new SettingBaseInfo(0x0B, 0x00000700|0x00000400, Resources.SettingB_Receive_Buffer_Size_Title));
            supportedSettings.Add(new SettingBaseInfo(0x0B, 0x00000020, Resources.SettingB_Status_Sending_Condition_Title));
            supportedSettings.Add(new SettingBaseInfo(0x0B, 0x00000010, Resources.SettingB_XonXoff_Title));
            supportedSettings.Add(new SettingBaseInfo(0x0B, 0x00000008, Resources.SettingB_Receive_Mode_Title));
            // Only the line-mode list includes Serial_Error_Handling; the page-mode and ESC/POS
            // lists leave it out.
            supportedSettings.Add(new SettingBaseInfo(0x0B, 0x00000001, Resources.SettingB_Serial_Error_Handling_Title));

            // Status_In_RasterMode likewise appears only in the line-mode list.
            supportedSettings.Add(new SettingBaseInfo(0x0C, 0x00002000, Resources.SettingC_Status_In_RasterMode_Title));
            supportedSettings.Add(new SettingBaseInfo(0x0C, 0x00001000, Resources.SettingC_1284ReverseMode_Title));
            supportedSettings.Add(new SettingBaseInfo(0x0C, 0x00000100, Resources.SettingC_Ack_Pulse_Width_Title));
            supportedSettings.Add(new SettingBaseInfo(0x0C, 0x00000010, Resources.SettingC_Status_In_Sending_Title));
            supportedSettings.Add(new SettingBaseInfo(0x0C, 0x00000002, Resources.SettingC_Usb_SerialNo_Title));
            supportedSettings.Add(new SettingBaseInfo(0x0C, 0x00000001, Resources.SettingC_1284_DeviceID_Title));

            // Group 0x0F appears in the line-mode and ESC/POS lists but not in page mode; 0xF000
            // spans four bits.
            supportedSettings.Add(new SettingBaseInfo(0x0F, 0x0000F000, Resources.SettingF_Consecutive_LF_Title));
            supportedSettings.Add(new SettingBaseInfo(0x0F, 0x00000800, Resources.SettingF_Consecutive_LF_CutType_Title));
        }
        /// <summary>
        /// Page-mode list. It shares most group 0x01 to 0x0C entries with line mode, but it uses
        /// Jp_Encoding instead of the SJIS entry and adds group 0x08 and SettingB_Error_Recovery.
        /// It omits upside-down printing, print start timing, the line-mode font type, the
        /// character size, CR and line feed entries, and group 0x0F.
        /// </summary>
        private void AppendSupportedSetting_StarPageMode()
        {
            supportedSettings.Add(new SettingBaseInfo(0x00, 0x00000010, Resources.Setting0_AsianCharacter_Title));
            // 0xC0 combines bits 0x40 and 0x80 of group 0x00.
            supportedSettings.Add(new SettingBaseInfo(0x00, 0x000000C0, Resources.Setting0_Jp_Encoding_Title));

            supportedSettings.Add(new SettingBaseInfo(0x01, 0x00000200|0x00000400, Resources.Setting1_Adjust_TopMargin_Title, 0));
            supportedSettings.Add(new SettingBaseInfo(0x01, 0x00000100, Resources.Setting1_BlackMark_Title));
            supportedSettings.Add(new SettingBaseInfo(0x01, 0x00000010, Resources.Setting1_Zero_Character_Title));
            supportedSettings.Add(new SettingBaseInfo(0x01, 0x0000000F, Resources.Setting1_International_Chr_Title, 0));

            supportedSettings.Add(new SettingBaseInfo(0x02, 0x00000010|0x00000020, Resources.Setting2_Print_Speed_Title));
            supportedSettings.Add(new SettingBaseInfo(0x02, 0x00000007, Resources.Setting2_Print_Density_Title));
            supportedSettings.Add(new SettingBaseInfo(0x02, 0x00000080, Resources.Setting2_PrinterPerformance_Title));

            // Same group and bits as the line-mode CodePage entry, but the trailing number is 1
            // instead of 0.
            supportedSettings.Add(new SettingBaseInfo(0x03, 0x0000FF00 | 0x00000100, Resources.Setting3_CodePage_Title, 1));

            supportedSettings.Add(new SettingBaseInfo(0x04, 0x00000100 | 0x00000200, Resources.Setting4_Color_Printing_Title, 1));
            supportedSettings.Add(new SettingBaseInfo(0x04, 0x00000007, Resources.Setting4_Printable_Area_Title, 0));

            // Group 0x08 is listed only in page mode; 0x01 | 0x02 = 0x03.
            supportedSettings.Add(new SettingBaseInfo(0x08, 0x00000001|0x00000002, Resources.Setting8_PageMode_Format_Title));

            supportedSettings.Add(new SettingBaseInfo(0x0A, 0x00000100, Resources.SettingA_NearEnd_Sensor_Title));
            supportedSettings.Add(new SettingBaseInfo(0x0A, 0x00000010, Resources.SettingA_Parallel_PaperEnd_Title));

            supportedSettings.Add(new SettingBaseInfo(0x0B, 0x00002000, Resources.SettingB_PrinterResetInErrorRecovery_Title));
            // Error_Recovery is added in the page-mode and ESC/POS lists but not in line mode.
            supportedSettings.Add(new SettingBaseInfo(0x0B, 0x00001000, Resources.SettingB_Error_Recovery_Title));
            supportedSettings.Add(new SettingBaseInfo(0x0B, 0x00000700|0x00000400, Resources.SettingB_Receive_Buffer_Size_Title));
            supportedSettings.Add(new SettingBaseInfo(0x0B, 0x00000020, Resources.SettingB_Status_Sending_Condition_Title));
            supportedSettings.Add(new SettingBaseInfo(0x0B, 0x00000010, Resources.SettingB_XonXoff_Title));
            supportedSettings.Add(new SettingBaseInfo(0x0B, 0x00000008, Resources.SettingB_Receive_Mode_Title));

            supportedSettings.Add(new SettingBaseInfo(0x0C, 0x00001000, Resources.SettingC_1284ReverseMode_Title));
            supportedSettings.Add(new SettingBaseInfo(0x0C, 0x00000100, Resources.SettingC_Ack_Pulse_Width_Title));
            supportedSettings.Add(new SettingBaseInfo(0x0C, 0x00000010, Resources.SettingC_Status_In_Sending_Title));
            supportedSettings.Add(new SettingBaseInfo(0x0C, 0x00000002, Resources.SettingC_Usb_SerialNo_Title));
            supportedSettings.Add(new SettingBaseInfo(0x0C, 0x00000001, Resources.SettingC_1284_DeviceID_Title));
        }
        /// <summary>
        /// ESC/POS list, the shortest of the three. It has its own font type entry at bit 0x80 of
        /// group 0x01 and ANK right spacing at 0xC0 of group 0x03, and it lacks the XonXoff and
        /// status entries of groups 0x0B and 0x0C.
        /// </summary>
        private void AppendSupportedSetting_ESCPOSMode()
        {
            supportedSettings.Add(new SettingBaseInfo(0x00, 0x00000010, Resources.Setting0_AsianCharacter_Title));

            supportedSettings.Add(new SettingBaseInfo(0x01, 0x00000200 | 0x00000400, Resources.Setting1_Adjust_TopMargin_Title, 0));
            supportedSettings.Add(new SettingBaseInfo(0x01, 0x00000100, Resources.Setting1_BlackMark_Title));
            supportedSettings.Add(new SettingBaseInfo(0x01, 0x00000080, Resources.Setting1_Font_Type_ESCPOS_Title));

            supportedSettings.Add(new SettingBaseInfo(0x02, 0x00001000, Resources.Setting2_Upside_Down_Title));
            supportedSettings.Add(new SettingBaseInfo(0x02, 0x00000100, Resources.Setting2_Print_Start_Timing_Title, 0));
            supportedSettings.Add(new SettingBaseInfo(0x02, 0x00000010 | 0x00000020, Resources.Setting2_Print_Speed_Title));
            supportedSettings.Add(new SettingBaseInfo(0x02, 0x00000007, Resources.Setting2_Print_Density_Title));
            supportedSettings.Add(new SettingBaseInfo(0x02, 0x00000080, Resources.Setting2_PrinterPerformance_Title));

            supportedSettings.Add(new SettingBaseInfo(0x03, 0x000000C0, Resources.Setting3_ANK_Right_Spacing_Title));
            // For a TCP_IP connection the list gains CR_Code; otherwise group 0x03 holds only the
            // spacing entry. This reads the connection the constructor stored before dispatching.
            if (printerConnection.InterfaceType == InterfaceType.TCP_IP)
            {
                supportedSettings.Add(new SettingBaseInfo(0x03, 0x00000002, Resources.Setting3_CR_Code_Title, 3)); 
            }

            supportedSettings.Add(new SettingBaseInfo(0x04, 0x00000100 | 0x0000200, Resources.Setting4_Color_Printing_Title, 1));
            supportedSettings.Add(new SettingBaseInfo(0x04, 0x00000007, Resources.Setting4_Printable_Area_Title, 0));

            // Only the near-end sensor is listed in group 0x0A; the parallel paper-end entry of
            // the other two modes is left out.
            supportedSettings.Add(new SettingBaseInfo(0x0A, 0x00000100, Resources.SettingA_NearEnd_Sensor_Title));

            supportedSettings.Add(new SettingBaseInfo(0x0B, 0x00002000, Resources.SettingB_PrinterResetInErrorRecovery_Title));
            supportedSettings.Add(new SettingBaseInfo(0x0B, 0x00001000, Resources.SettingB_Error_Recovery_Title));
            supportedSettings.Add(new SettingBaseInfo(0x0B, 0x00000700 | 0x00000400, Resources.SettingB_Receive_Buffer_Size_Title));
            supportedSettings.Add(new SettingBaseInfo(0x0B, 0x00000008, Resources.SettingB_Receive_Mode_Title));

            supportedSettings.Add(new SettingBaseInfo(0x0C, 0x00001000, Resources.SettingC_1284ReverseMode_Title));
            supportedSettings.Add(new SettingBaseInfo(0x0C, 0x00000100, Resources.SettingC_Ack_Pulse_Width_Title));
            supportedSettings.Add(new SettingBaseInfo(0x0C, 0x00000002, Resources.SettingC_Usb_SerialNo_Title));
            supportedSettings.Add(new SettingBaseInfo(0x0C, 0x00000001, Resources.SettingC_1284_DeviceID_Title));

            // The same two group 0x0F entries as line mode, ending the list.
            supportedSettings.Add(new SettingBaseInfo(0x0F, 0x0000F000, Resources.SettingF_Consecutive_LF_Title));
            supportedSettings.Add(new SettingBaseInfo(0x0F, 0x00000800, Resources.SettingF_Consecutive_LF_CutType_Title));
        }
    }


}
