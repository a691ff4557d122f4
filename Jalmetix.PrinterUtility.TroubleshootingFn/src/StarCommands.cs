namespace Jalmetix.PrinterUtility.TroubleshootingFn
{
    using System;
    using System.Collections.Generic;

    internal class StarCommands
    {
        /// <summary>
        /// This value was Hex value 0x80
        /// </summary>
        private const byte NUMBER128 = 128;

        /// <summary>
        /// This value was Hex value 0x90
        /// </summary>
        private const byte NUMBER144 = 144;

        /// <summary>
        /// This value was Hex value 0xA0
        /// </summary>
        private const byte NUMBER160 = 160;

        /// <summary>
        /// This value was Hex value 0xB0
        /// </summary>
        private const byte NUMBER176 = 176;

        /// <summary>
        /// This value was Hex value 0xC0
        /// </summary>
        private const byte NUMBER192 = 192;

        /// <summary>
        /// This value was Hex value 0xD0
        /// </summary>
        private const byte NUMBER208 = 208;

        /// <summary>
        /// This value was Hex value 0xE0
        /// </summary>
        private const byte NUMBER224 = 224;

        /// <summary>
        /// This value was Hex value 0xF0
        /// </summary>
        private const byte NUMBER240 = 240;

        /// <summary>
        /// This value was Hex value 0x01
        /// </summary>
        private const byte NUMBER1 = 1;

        /// <summary>
        /// This value was Hex value 0x20
        /// </summary>
        private const byte NUMBER32 = 32;

        /// <summary>
        /// This value was Hex value 0x30
        /// </summary>
        private const byte NUMBER48 = 48;

        /// <summary>
        /// This value was Hex value 0x40
        /// </summary>
        private const byte NUMBER64 = 64;

        /// <summary>
        /// This value was Hex value 0x50
        /// </summary>
        private const byte NUMBER80 = 80;

        /// <summary>
        /// This value was Hex value 0x60
        /// </summary>
        private const byte NUMBER96 = 96;

        /// <summary>
        /// This value was Hex value 0x70
        /// </summary>
        private const byte NUMBER112 = 112;

        /// <summary>
        /// Gets the starPrinterCommand for centered alignment
        /// </summary>
        private static byte[] C_CenterAlignment
        {
            get { return new byte[] { 0x1B, 0x1D, 0x61, 0x31 }; }
        }

        /// <summary>
        /// Gets the starPrinterCommand for initialization
        /// </summary>
        private static byte[] C_CommandInitialization
        {
            get { return new byte[] { (byte)0x1b, (byte)0x40 }; }
        }

        /// <summary>
        /// Gets the starPrinterCommand for autocutter - Full Cut
        /// </summary>
        private static byte[] C_AutoCutterFullCut
        {
            get { return new byte[] { 0x1B, 0x64, 0x30 }; }
        }

        /// <summary>
        /// Gets the starPrinterCommand for autocutter - Partial Cut
        /// </summary>
        private static byte[] C_AutoCutterPartialCut
        {
            get { return new byte[] { 0x1B, 0x64, 0x31 }; }
        }

        /// <summary>
        /// Gets the starPrinterCommand for autocutter - Full Cut with Feed
        /// </summary>
        private static byte[] C_AutoCutterFullCutWithFeed
        {
            get { return new byte[] { 0x1B, 0x64, 0x32 }; }
        }

        /// <summary>
        /// Gets the starPrinterCommand for autocutter - Partial cut with feed
        /// </summary>
        private static byte[] C_AutoCutterPartialCutWithFeed
        {
            get { return new byte[] { 0x1B, 0x64, 0x33 }; }
        }

        // Print Color
        /// <summary>
        /// Gets the starPrinterCommand to select 2 Color printing mode
        /// </summary>
        private static byte[] C_Select2ColorPrintMode
        {
            get { return new byte[] { 0x1B, 0x1E, 0x43, 0x31 }; }
        }

        /// <summary>
        /// Gets the starPrinterCommand to unselect 2 Color printing mode
        /// </summary>
        private static byte[] C_Cancel2ColorPrintMode
        {
            get { return new byte[] { 0x1B, 0x1E, 0x43, 0x30 }; }
        }

        /// <summary>
        /// Gets the starPrinterCommand to set the color to black
        /// </summary>
        private static byte[] C_SetPrintColor_Black
        {
            get { return new byte[] { 0x1B, 0x1E, 0x63, 0x30 }; }
        }

        /// <summary>
        /// Gets the starPrinterCommand to Select the print color as black for dot printers
        /// </summary>
        private static byte[] C_SetPrintColor_Black_For_DotPrinter
        {
            get { return new byte[] { 0x1B, 0x35 }; }
        }

        /// <summary>
        /// Gets the starPrinterCommand to set the color to red
        /// </summary>
        private static byte[] C_SetPrintColor_Red
        {
            get { return new byte[] { 0x1B, 0x1E, 0x63, 0x31 }; }
        }

        /// <summary>
        /// Gets the starPrinterCommand to Select the print mode reverse color
        /// </summary>
        private static byte[] C_SetPrintColor_Red_For_DotPrinter
        {
            get { return new byte[] { 0x1B, 0x1E, 0x43, 0x31, 0x1B, 0x34 }; }
        }

        // Setting Print Density
        /// <summary>
        /// Gets the starPrinterCommand to set print density to Darkest(-3)
        /// </summary>
        private static byte[] C_SetPrintDensity_0_7
        {
            get { return new byte[] { 0x1B, 0x1E, 0x64, 0x36 }; }
        }

        /// <summary>
        /// Gets the starPrinterCommand to set print density Dark(-2)
        /// </summary>
        private static byte[] C_SetPrintDensity_0_8
        {
            get { return new byte[] { 0x1B, 0x1E, 0x64, 0x35 }; }
        }

        /// <summary>
        /// Gets the starPrinterCommand to set print density Slightly Dark(-1)
        /// </summary>
        private static byte[] C_SetPrintDensity_0_9
        {
            get { return new byte[] { 0x1B, 0x1E, 0x64, 0x34 }; }
        }

        /// <summary>
        /// Gets the starPrinterCommand to set print density Standard(0)
        /// </summary>
        private static byte[] C_SetPrintDensity_1_0
        {
            get { return new byte[] { 0x1B, 0x1E, 0x64, 0x33 }; }
        }

        /// <summary>
        /// Gets the starPrinterCommand to set print density Slightly Light(+1)
        /// </summary>
        private static byte[] C_SetPrintDensity_1_1
        {
            get { return new byte[] { 0x1B, 0x1E, 0x64, 0x32 }; }
        }

        /// <summary>
        /// Gets the starPrinterCommand to set print density Light(+2)
        /// </summary>
        private static byte[] C_SetPrintDensity_1_2
        {
            get { return new byte[] { 0x1B, 0x1E, 0x64, 0x31 }; }
        }

        /// <summary>
        /// Gets the starPrinterCommand to set print density Lightest(+3)
        /// </summary>
        private static byte[] C_SetPrintDensity_1_3
        {
            get { return new byte[] { 0x1B, 0x1E, 0x64, 0x30 }; }
        }

        // External Driver Device 1
        /// <summary>
        /// Gets the starPrinterCommand for External Driver Device 1 and pulse width - 400 ms
        /// </summary>
        private static byte[] C_SetExternalDriverDevice1PulseWidth_400_DriverInstruction
        {
            get { return new byte[] { 0x1B, 0x07, 0x28, 0x14, 0x07 }; }
        }

        /// <summary>
        /// Gets the starPrinterCommand for External Driver Device 1 and pulse width - 100 ms
        /// </summary>
        private static byte[] C_SetExternalDriverDevice1PulseWidth_100_DriverInstruction
        {
            get { return new byte[] { 0x1B, 0x07, 0x0a, 0x14, 0x07 }; }
        }

        /// <summary>
        /// Gets the starPrinterCommand for External Driver Device 1 and pulse width - 800 ms
        /// </summary>
        private static byte[] C_SetExternalDriverDevice1PulseWidth_800_DriverInstruction
        {
            get { return new byte[] { 0x1B, 0x07, 0x50, 0x14, 0x07 }; }
        }

        /// <summary>
        /// Gets the starPrinterCommand for External Driver Device 1 and pulse width - 1200 ms
        /// </summary>
        private static byte[] C_SetExternalDriverDevice1PulseWidth_1200_DriverInstruction
        {
            get { return new byte[] { 0x1B, 0x07, 0x78, 0x14, 0x07 }; }
        }

        /// <summary>
        /// Gets the starPrinterCommand for External Driver Device 1 and pulse width - 200 ms
        /// </summary>
        private static byte[] C_SetExternalDriverDevice1PulseWidth_200_DriverInstruction
        {
            get { return new byte[] { 0x1B, 0x07, 0x14, 0x14, 0x07 }; }
        }

        // External Driver Device 2
        /// <summary>
        /// Gets the starPrinterCommand to activate External Driver Device 2
        /// </summary>
        private static byte[] C_ExternalDevice2DriveInstruction
        {
            get { return new byte[] { 0x1A }; }
        }

        // Set Print Speed
        /// <summary>
        /// Gets the starPrinterCommand to select Speed -- High Speed
        /// </summary>
        private static byte[] C_SetPrintingSpeed_High
        {
            get { return new byte[] { 0x1B, 0x1E, 0x72, 0x30 }; }
        }

        /// <summary>
        /// Gets the starPrinterCommand to select Speed -- Standard Speed
        /// </summary>
        private static byte[] C_SetPrintingSpeed_Mid
        {
            get { return new byte[] { 0x1B, 0x1E, 0x72, 0x31 }; }
        }

        /// <summary>
        /// Gets the starPrinterCommand to select Speed -- Low Speed
        /// </summary>
        private static byte[] C_SetPrintingSpeed_Low
        {
            get { return new byte[] { 0x1B, 0x1E, 0x72, 0x32 }; }
        }

        // Paper Feed(Paper Feed line amount for EX900 = 7dots, for EX1000 = 1dot)
        /// <summary>
        /// Gets the starPrinterCommand to Feed paper to 3mm(24 dots)
        /// </summary>
        private static byte[] C_Feed8DotsPerMM_24
        {
            get { return new byte[] { 0x1B, 0x49, 0x18 }; }
        }

        /// <summary>
        /// Gets the starPrinterCommand to Feed paper to 10mm(80 dots)
        /// </summary>
        private static byte[] C_Feed8DotsPerMM_80
        {
            get { return new byte[] { 0x1B, 0x49, 0x50 }; }
        }

        /// <summary>
        /// Gets the starPrinterCommand to Feed paper to 5mm(40 dots)
        /// </summary>
        private static byte[] C_Feed8DotsPerMM_40
        {
            get { return new byte[] { 0x1B, 0x49, 0x28 }; }
        }

        /// <summary>
        /// Gets the starPrinterCommand to Feed paper to 8 dots
        /// </summary>
        private static byte[] C_Feed8DotsPerMM_8
        {
            get { return new byte[] { 0x1B, 0x49, 0x08 }; }
        }

        /// <summary>
        /// Gets the starPrinterCommand to Feed paper to 255 dots
        /// </summary>
        private static byte[] C_Feed8DotsPerMM_255
        {
            get { return new byte[] { 0x1B, 0x49, 0xFF }; }
        }

        /// <summary>
        /// Gets the starPrinterCommand to Feed paper to 12 dots
        /// </summary>
        private static byte[] C_Feed8DotsPerMM_12
        {
            get { return new byte[] { 0x1B, 0x49, 0x0C }; }
        }

        /// <summary>
        /// Gets the starPrinterCommand to Feed paper to 51 dots(Feed up to black mark - ONLY FOR EX1000)
        /// </summary>
        private static byte[] C_Feed8DotsPerMM_51
        {
            get { return new byte[] { 0x1B, 0x49, 0x33 }; }
        }

        /// <summary>
        /// Gets the starPrinterCommand to Feed paper to 160 dots
        /// </summary>
        private static byte[] C_Feed8DotsPerMM_160
        {
            get { return new byte[] { 0x1B, 0x49, 0xa0 }; }
        }

        // Line Feed
        /// <summary>
        /// Gets the starPrinterCommand to Feed line to new line
        /// </summary>
        private static byte[] C_LineFeed
        {
            get { return new byte[] { 0x0A }; }
        }

        // Form Feed
        /// <summary>
        /// Gets the starPrinterCommand to Feed onto black mark
        /// </summary>
        private static byte[] C_FormFeed
        {
            get { return new byte[] { 0x0C }; }
        }

        /// <summary>
        /// Gets the starPrinterCommand to Echo Carriage Return
        /// </summary>
        private static byte[] C_CRCode
        {
            get { return new byte[] { 0x0D }; }
        }

        // Barcodes
        /// <summary>
        /// Gets the starPrinterCommand to Print UPC-E barcode
        /// </summary>
        /// <param name="charactersToPrint">The String to be printed</param>
        /// <returns>Returns the starPrinterCommand for the UPC-E Barcode print</returns>
        private static byte[] C_BarCode_UPC_E(byte[] charactersToPrint)
        {
            return CommandHelperFunctions.Flatten(new[] { new byte[] { 0x1B, 0x62, 0x30, 0x32, 0x33, 0x46 }, charactersToPrint, new byte[] { 0x1E } });
        }

        /// <summary>
        /// Gets the starPrinterCommand to Print UPC-A barcode
        /// </summary>
        /// <param name="charactersToPrint">The String to be printed</param>
        /// <returns>Returns the starPrinterCommand for the UPC-A Barcode print</returns>
        private static byte[] C_BarCode_UPC_A(byte[] charactersToPrint)
        {
            return CommandHelperFunctions.Flatten(new[] { new byte[] { 0x1B, 0x62, 0x31, 0x32, 0x33, 0x46 }, charactersToPrint, new byte[] { 0x1E } });
        }

        /// <summary>
        /// Gets the starPrinterCommand to Print JAN/EAN8 barcode
        /// </summary>
        /// <param name="charactersToPrint">The String to be printed</param>
        /// <returns>Returns the starPrinterCommand for the JAN/EAN8 print</returns>
        private static byte[] C_BarCode_JAN_EAN8(byte[] charactersToPrint)
        {
            return CommandHelperFunctions.Flatten(new[] { new byte[] { 0x1B, 0x62, 0x32, 0x32, 0x33, 0x46 }, charactersToPrint, new byte[] { 0x1E } });
        }

        /// <summary>
        /// Gets the starPrinterCommand to Print JAN/EAN13 barcode
        /// </summary>
        /// <param name="charactersToPrint">The String to be printed</param>
        /// <returns>Returns the starPrinterCommand for the JAN/EAN13 Barcode print</returns>
        private static byte[] C_BarCode_JAN_EAN13(byte[] charactersToPrint)
        {
            return CommandHelperFunctions.Flatten(new[] { new byte[] { 0x1B, 0x62, 0x33, 0x32, 0x33, 0x46 }, charactersToPrint, new byte[] { 0x1E } });
        }

        /// <summary>
        /// Gets the starPrinterCommand to Print Code39 barcode
        /// </summary>
        /// <param name="charactersToPrint">The String to be printed</param>
        /// <returns>Returns the starPrinterCommand for the Code39 Barcode print</returns>
        private static byte[] C_BarCode_Code39(byte[] charactersToPrint)
        {
            return CommandHelperFunctions.Flatten(new[] { new byte[] { 0x1B, 0x62, 0x34, 0x32, 0x33, 0x46 }, charactersToPrint, new byte[] { 0x1E } });
        }

        /// <summary>
        /// Gets the starPrinterCommand to Print ITF barcode
        /// </summary>
        /// <param name="charactersToPrint">The String to be printed</param>
        /// <returns>Returns the starPrinterCommand for the ITF Barcode print</returns>
        private static byte[] C_BarCode_ITF(byte[] charactersToPrint)
        {
            return CommandHelperFunctions.Flatten(new[] { new byte[] { 0x1B, 0x62, 0x35, 0x32, 0x33, 0x46 }, charactersToPrint, new byte[] { 0x1E } });
        }

        /// <summary>
        /// Gets the starPrinterCommand to Print Code 128 barcode
        /// </summary>
        /// <param name="charactersToPrint">The String to be printed</param>
        /// <returns>Returns the starPrinterCommand for the Code128 Barcode print</returns>
        private static byte[] C_BarCode_Code128(byte[] charactersToPrint)
        {
            return CommandHelperFunctions.Flatten(new[] { new byte[] { 0x1B, 0x62, 0x36, 0x32, 0x33, 0x46 }, charactersToPrint, new byte[] { 0x1E } });
        }

        /// <summary>
        /// Gets the starPrinterCommand to Print Code 93 barcode
        /// </summary>
        /// <param name="charactersToPrint">The String to be printed</param>
        /// <returns>Returns the starPrinterCommand for the Code 93 Barcode print</returns>
        private static byte[] C_BarCode_Code93(byte[] charactersToPrint)
        {
            return CommandHelperFunctions.Flatten(new[] { new byte[] { 0x1B, 0x62, 0x37, 0x32, 0x33, 0x46 }, charactersToPrint, new byte[] { 0x1E } });
        }

        /// <summary>
        /// Gets the starPrinterCommand to Print NW7 barcode
        /// </summary>
        /// <param name="charactersToPrint">The String to be printed</param>
        /// <returns>Returns the starPrinterCommand for the NW7 Barcode print</returns>
        private static byte[] C_BarCode_NW_7(byte[] charactersToPrint)
        {
            return CommandHelperFunctions.Flatten(new[] { new byte[] { 0x1B, 0x62, 0x38, 0x32, 0x33, 0x46 }, charactersToPrint, new byte[] { 0x1E } });
        }

        // Utility variable for commonly re-used commands
        /// <summary>
        /// Gets the starPrinterCommand to Print a 3mm Vertical Solid Line
        /// </summary>
        private static byte[] ThreeMMLine
        {
            get
            {
                return CommandHelperFunctions.Flatten(new[]
                               {
                                   new byte[] { 0x1B, 0x58, 0xC8, 0x00 },
                                   CommandHelperFunctions.CreateRepeatByteArray(0xFF, 200 * 3),
                                   new byte[] { 0x1B, 0x58, 0x00, 0x03 },
                                   CommandHelperFunctions.CreateRepeatByteArray(0xFF, 768 * 3),
                                   C_Feed8DotsPerMM_24
                               });
            }
        }

        /// <summary>
        /// Gets the starPrinterCommand to Print a 3mm Vertical Solid Line cut at 250pxl width
        /// </summary>
        private static byte[] PixelWidth250ThreeMMLine
        {
            get { return CommandHelperFunctions.Flatten(new[] { new byte[] { 0x1B, 0x58, (byte)0xFA, 0x00 }, CommandHelperFunctions.CreateRepeatByteArray(0xFF, 250 * 3) }); }
        }

        /// <summary>
        /// Gets the starPrinterCommand to Print a 1 dot wide Solid Line
        /// </summary>
        private static byte[] EightPixelLine
        {
            get
            {
                return CommandHelperFunctions.Flatten(new[]
                               {
                                   new byte[] { 0x1B, 0x58, 0xC8, 0x00 },
                                   CommandHelperFunctions.RepeatByteCommand(new byte[] { 0xFF, 0x00, 0x00 }, 200),
                                   new byte[] { 0x1B, 0x58, 0x00, 0x03 },
                                   CommandHelperFunctions.RepeatByteCommand(new byte[] { 0xFF, 0x00, 0x00 }, 768),
                                   C_Feed8DotsPerMM_8
                               });
            }
        }

        // External Buzzer 1
        /// <summary>
        /// Gets the starPrinterCommand to Activate buzzer 1 for 400 milliseconds
        /// </summary>
        private static byte[] C_ActivateBuzzer1_400Milliseconds
        {
            get { return new byte[] { 0x1B, 0x1D, 0x07, 0x31, 0x14, 0x14 }; }
        }

        /// <summary>
        /// Gets the starPrinterCommand to Activate buzzer 1 for 400 milliseconds for DP printers
        /// </summary>
        private static byte[] C_ActivateBuzzer1_400MillisecondsForDP
        {
            get { return new byte[] { 0x1B, 0x1D, 0x19, 0x11, 0x31, 0x14, 0x14, 0x1B, 0x1D, 0x19, 0x12, 0x31, 0x01, 0x00 }; }
        }

        // External Buzzer 2
        /// <summary>
        /// Gets the starPrinterCommand to Activate buzzer 2 for 400 milliseconds
        /// </summary>
        private static byte[] C_ActivateBuzzer2_400Milliseconds
        {
            get { return new byte[] { 0x1B, 0x1D, 0x07, 0x32, 0x14, 0x14 }; }
        }

        /// <summary>
        /// Gets the starPrinterCommand to Activate buzzer 2 for 400 milliseconds for DP printers
        /// </summary>
        private static byte[] C_ActivateBuzzer2_400MillisecondsForDP
        {
            get { return new byte[] { 0x1B, 0x1D, 0x19, 0x11, 0x32, 0x14, 0x14, 0x1B, 0x1D, 0x19, 0x12, 0x32, 0x01, 0x00 }; }
        }

        // SNOUT
        /// <summary>
        /// Gets the starPrinterCommand to Activate Snout Green(SNOUT 1)
        /// </summary>
        private static byte[] C_ActivateSnoutGreen
        {
            get { return new byte[] { 0x1b, 0x1d, 0x1a, 0x13, 0x01, 0x06, 0x06 }; }
        }

        /// <summary>
        /// Gets the starPrinterCommand to Activate Snout Red(SNOUT 2)
        /// </summary>
        private static byte[] C_ActivateSnoutRed
        {
            get { return new byte[] { 0x1b, 0x1d, 0x1a, 0x13, 0x02, 0x06, 0x06 }; }
        }

        /// <summary>
        /// Helper function to create a new byte array to represent a range of values provided.
        /// </summary>
        /// <param name="startValue">The starting number for the range</param>
        /// <param name="endValue">The ending number for the range</param>
        /// <returns>A byte array of the same values contained in the range</returns>
        private static byte[] CreateRangeByteArray(byte startValue, byte endValue)
        {
            var count = (byte)(endValue - startValue);
            var returnBytes = new byte[count];
            var byteToWork = startValue;

            for (var i = 0; i < returnBytes.Length; i++)
            {
                returnBytes[i] = byteToWork;
                byteToWork++;
            }

            return returnBytes;
        }

        /// <summary>
        /// Prints the BlackBox Print
        /// </summary>
        /// <returns>StarPrinterCommand to print the test print - BlackBox print</returns>
        public static byte[] TP_BlackBox()
        {
            return CommandHelperFunctions.Flatten(new[]
                           {
                               C_CommandInitialization, C_Cancel2ColorPrintMode,
                               CommandHelperFunctions.RepeatByteCommand(ThreeMMLine, 10),
                               C_AutoCutterFullCutWithFeed
                           });
        }

        /// <summary>
        /// Prints the Print Speed print
        /// </summary>
        /// <returns>StarPrinterCommand to print the test print - Print speed</returns>
        public static byte[] TP_PrintSpeed()
        {
            return CommandHelperFunctions.Flatten(new[]
            {
                C_CommandInitialization, C_Cancel2ColorPrintMode, C_SetPrintingSpeed_High,
                CommandHelperFunctions.Sb("\nPrint Speed: High Speed\n"),
                CommandHelperFunctions.RepeatByteCommand(CommandHelperFunctions.Flatten(new[] { CommandHelperFunctions.CreateByteRange(0x21, 0x7E), CommandHelperFunctions.Sb("\n") }), 10),
                C_SetPrintingSpeed_Mid, CommandHelperFunctions.Sb("\nPrint Speed: Middle Speed\n"),
                CommandHelperFunctions.RepeatByteCommand(CommandHelperFunctions.Flatten(new[] { CommandHelperFunctions.CreateByteRange(0x21, 0x7E), CommandHelperFunctions.Sb("\n") }), 10),
                C_SetPrintingSpeed_Low, CommandHelperFunctions.Sb("\nPrint Speed: Low Speed\n"),
                CommandHelperFunctions.RepeatByteCommand(CommandHelperFunctions.Flatten(new[] { CommandHelperFunctions.CreateByteRange(0x21, 0x7E), CommandHelperFunctions.Sb("\n") }), 10),
                C_AutoCutterFullCutWithFeed, C_SetPrintingSpeed_High
            });
        }

        /// <summary>
        /// Prints the Color Printing Print
        /// </summary>
        /// <returns>StarPrinterCommand to print the test print - Color printing</returns>
        public static byte[] TP_ColorPrinting()
        {
            return CommandHelperFunctions.Flatten(new[]
            {
                C_CommandInitialization, C_Select2ColorPrintMode, C_SetPrintColor_Red, CommandHelperFunctions.Sb("Red\n"), CommandHelperFunctions.CreateByteRange(0x21, 0x7E), CommandHelperFunctions.Sb("\n\n"), C_SetPrintColor_Black,
                CommandHelperFunctions.Sb("Black\n"), CommandHelperFunctions.CreateByteRange(0x21, 0x7E), CommandHelperFunctions.Sb("\n\n"), C_AutoCutterFullCutWithFeed, C_Cancel2ColorPrintMode
            });
        }

        /// <summary>
        /// Prints the Color Printing Print
        /// </summary>
        /// <returns>StarPrinterCommand to print the test print - Color printing</returns>
        public static byte[] SP500_ColorPrinting()
        {
            return CommandHelperFunctions.Flatten(new[]
            {
                C_CommandInitialization, C_Select2ColorPrintMode, C_SetPrintColor_Red_For_DotPrinter, CommandHelperFunctions.Sb("Reverse\n"), CommandHelperFunctions.CreateByteRange(0x21, 0x7E), CommandHelperFunctions.Sb("\n\n"), C_SetPrintColor_Black_For_DotPrinter,
                CommandHelperFunctions.Sb("Normal\n"), CommandHelperFunctions.CreateByteRange(0x21, 0x7E), CommandHelperFunctions.Sb("\n\n"), C_AutoCutterFullCutWithFeed
            });
        }

        /// <summary>
        /// Prints the Color Printing Print
        /// </summary>
        /// <returns>StarPrinterCommand to print the test print - Color printing</returns>
        public static byte[] DP_ColorPrinting()
        {
            return CommandHelperFunctions.Flatten(new[]
            {
                C_CommandInitialization, C_Select2ColorPrintMode, C_SetPrintColor_Red_For_DotPrinter, CommandHelperFunctions.Sb("Red\n"), CommandHelperFunctions.CreateByteRange(0x21, 0x7E), CommandHelperFunctions.Sb("\n\n"), C_SetPrintColor_Black_For_DotPrinter,
                CommandHelperFunctions.Sb("Black\n"), CommandHelperFunctions.CreateByteRange(0x21, 0x7E), CommandHelperFunctions.Sb("\n\n"), C_AutoCutterFullCutWithFeed
            });
        }

        /// <summary>
        /// Prints the Print Density print
        /// </summary>
        /// <returns>StarPrinterCommand to print the test print - Print Density</returns>
        public static byte[] TP_Density()
        {
            return CommandHelperFunctions.Flatten(new[]
            {
                C_CommandInitialization, C_Cancel2ColorPrintMode, C_SetPrintDensity_0_7, CommandHelperFunctions.Sb("Print Density: -3(Lightest)\n"), CommandHelperFunctions.CreateByteRange(0x21, 0x7E), CommandHelperFunctions.Sb("\n\n"), C_SetPrintDensity_0_8,
                CommandHelperFunctions.Sb("Print Density: -2\n"), CommandHelperFunctions.CreateByteRange(0x21, 0x7E), CommandHelperFunctions.Sb("\n\n"), C_SetPrintDensity_0_9, CommandHelperFunctions.Sb("Print Density: -1\n"), CommandHelperFunctions.CreateByteRange(0x21, 0x7E),
                CommandHelperFunctions.Sb("\n\n"), C_SetPrintDensity_1_0, CommandHelperFunctions.Sb("Print Density: Standard\n"), CommandHelperFunctions.CreateByteRange(0x21, 0x7E), CommandHelperFunctions.Sb("\n\n"), C_SetPrintDensity_1_1,
                CommandHelperFunctions.Sb("Print Density: +1\n"), CommandHelperFunctions.CreateByteRange(0x21, 0x7E), CommandHelperFunctions.Sb("\n\n"), C_SetPrintDensity_1_2, CommandHelperFunctions.Sb("Print Density: +2\n"), CommandHelperFunctions.CreateByteRange(0x21, 0x7E),
                CommandHelperFunctions.Sb("\n\n"), C_SetPrintDensity_1_3, CommandHelperFunctions.Sb("Print Density: +3(Darkest)\n"), CommandHelperFunctions.CreateByteRange(0x21, 0x7E), CommandHelperFunctions.Sb("\n\n"), C_AutoCutterFullCutWithFeed,
                C_SetPrintDensity_1_0
            });
        }

        /// <summary>
        /// Prints the 5 inch Line feed print
        /// </summary>
        /// <returns>StarPrinterCommand to print the test print - 5 inch Line feed</returns>
        public static byte[] TP_FiveInchLineFeed()
        {
            return CommandHelperFunctions.Flatten(new[]
            {
                C_CommandInitialization, C_Cancel2ColorPrintMode, EightPixelLine, C_Feed8DotsPerMM_255, C_Feed8DotsPerMM_255, C_Feed8DotsPerMM_255, C_Feed8DotsPerMM_255,
                C_Feed8DotsPerMM_12, EightPixelLine, C_AutoCutterFullCutWithFeed
            });
        }

        /// <summary>
        /// Prints the 10cm Line feed print
        /// </summary>
        /// <returns>StarPrinterCommand to print the test print - 10cm Line feed</returns>
        public static byte[] TP_TenCMLineFeed()
        {
            return CommandHelperFunctions.Flatten(new[]
            {
                C_CommandInitialization, C_Cancel2ColorPrintMode, EightPixelLine, C_Feed8DotsPerMM_255, C_Feed8DotsPerMM_255, C_Feed8DotsPerMM_255, C_Feed8DotsPerMM_51,
                EightPixelLine, C_AutoCutterFullCutWithFeed
            });
        }

        /// <summary>
        /// Prints the Full Cut print
        /// </summary>
        /// <returns>StarPrinterCommand to print the test print - Full Cut</returns>
        public static byte[] TP_FullCut()
        {
            return CommandHelperFunctions.Flatten(new[] { C_CommandInitialization, CommandHelperFunctions.Sb("Full Cut Test"), C_Feed8DotsPerMM_160, C_AutoCutterFullCutWithFeed });
        }

        /// <summary>
        /// Prints the Partial Cut print
        /// </summary>
        /// <returns>StarPrinterCommand to print the test print - Partial Cut</returns>
        public static byte[] TP_PartialCut()
        {
            return CommandHelperFunctions.Flatten(new[] { C_CommandInitialization, CommandHelperFunctions.Sb("Partial Cut Test"), C_Feed8DotsPerMM_160, C_AutoCutterPartialCutWithFeed });
        }

        /// <summary>
        /// Prints the Cut print
        /// </summary>
        /// <returns>StarPrinterCommand to print the test print - Cut</returns>
        public static byte[] TP_Cut()
        {
            return CommandHelperFunctions.Flatten(new[] { C_CommandInitialization, CommandHelperFunctions.Sb("Cut Test"), C_Feed8DotsPerMM_160, C_AutoCutterPartialCutWithFeed });
        }

        /// <summary>
        /// Prints the Peripheral 2 Activated Print
        /// </summary>
        /// <returns>StarPrinterCommand to print the test print - Peripheral 2 Activated</returns>
        public static byte[] TP_Peripheral2Activated200Milliseconds()
        {
            return C_ExternalDevice2DriveInstruction;
        }

        /// <summary>
        /// Prints the Peripheral 1 Activated 200 ms Print
        /// </summary>
        /// <returns>StarPrinterCommand to print the test print - Peripheral 1 Activated 200 ms</returns>
        public static byte[] TP_Peripheral1Activated200Milliseconds()
        {
            return C_SetExternalDriverDevice1PulseWidth_200_DriverInstruction;
        }

        /// <summary>
        /// Prints the Peripheral 1 Activated 800 ms Print
        /// </summary>
        /// <returns>StarPrinterCommand to print the test print - Peripheral 1 Activated 800 ms</returns>
        public static byte[] TP_Peripheral1Activated800Milliseconds()
        {
            return C_SetExternalDriverDevice1PulseWidth_800_DriverInstruction;
        }

        /// <summary>
        /// Prints the Peripheral 1 Activated 400 ms Print
        /// </summary>
        /// <returns>StarPrinterCommand to print the test print - Peripheral 1 Activated 400 ms</returns>
        public static byte[] TP_Peripheral1Activated400Milliseconds()
        {
            return C_SetExternalDriverDevice1PulseWidth_400_DriverInstruction;
        }

        /// <summary>
        /// Prints the Peripheral 1 Activated 1200 ms Print
        /// </summary>
        /// <returns>StarPrinterCommand to print the test print - Peripheral 1 Activated 1200 ms</returns>
        public static byte[] TP_Peripheral1Activated1200Milliseconds()
        {
            return C_SetExternalDriverDevice1PulseWidth_1200_DriverInstruction;
        }

        /// <summary>
        /// Prints the Print for black mark cut
        /// </summary>
        /// <returns>StarPrinterCommand to print the test print - Black mark cut</returns>
        public static byte[] TP_BlackMark()
        {
            return C_AutoCutterFullCutWithFeed; // sending these instructions cuts the last printed item
        }

        /// <summary>
        /// Prints the Code Page print
        /// </summary>
        /// <returns>StarPrinterCommand to print the test print - Code Page</returns>
        public static byte[] TP_CodePage()
        {
            return CommandHelperFunctions.Flatten(new[]
            {
                C_CommandInitialization, CommandHelperFunctions.Sb("0x" + NUMBER128.ToString("X2") + ": "),
                CommandHelperFunctions.CreateByteRange(NUMBER128, (byte)(NUMBER128 + 15), NUMBER32), C_LineFeed, CommandHelperFunctions.Sb("0x" + NUMBER144.ToString("X2") + ": "),
                CommandHelperFunctions.CreateByteRange(NUMBER144, (byte)(NUMBER144 + 15), NUMBER32), C_LineFeed, CommandHelperFunctions.Sb("0x" + NUMBER160.ToString("X2") + ": "),
                CommandHelperFunctions.CreateByteRange(NUMBER160, (byte)(NUMBER160 + 15), NUMBER32), C_LineFeed, CommandHelperFunctions.Sb("0x" + NUMBER176.ToString("X2") + ": "),
                CommandHelperFunctions.CreateByteRange(NUMBER176, (byte)(NUMBER176 + 15), NUMBER32), C_LineFeed, CommandHelperFunctions.Sb("0x" + NUMBER192.ToString("X2") + ": "),
                CommandHelperFunctions.CreateByteRange(NUMBER192, (byte)(NUMBER192 + 15), NUMBER32), C_LineFeed, CommandHelperFunctions.Sb("0x" + NUMBER208.ToString("X2") + ": "),
                CommandHelperFunctions.CreateByteRange(NUMBER208, (byte)(NUMBER208 + 15), NUMBER32), C_LineFeed, CommandHelperFunctions.Sb("0x" + NUMBER224.ToString("X2") + ": "),
                CommandHelperFunctions.CreateByteRange(NUMBER224, (byte)(NUMBER224 + 15), NUMBER32), C_LineFeed, CommandHelperFunctions.Sb("0x" + NUMBER240.ToString("X2") + ": "),
                CommandHelperFunctions.CreateByteRange(NUMBER240, byte.MaxValue, NUMBER32), C_LineFeed, C_AutoCutterFullCutWithFeed
            });
        }

        /// <summary>
        /// Prints the Full Character set print
        /// </summary>
        /// <returns>StarPrinterCommand to print the test print - Full Character set</returns>
        public static byte[] TP_FullCharacterSet()
        {
            return CommandHelperFunctions.Flatten(new[]
            {
                C_CommandInitialization, CommandHelperFunctions.Sb(""), C_LineFeed, CommandHelperFunctions.Sb("      -------------------------------"),
                C_LineFeed, CommandHelperFunctions.Sb("0x" + NUMBER32.ToString("X2") + ": "), CommandHelperFunctions.CreateByteRange(NUMBER32, (byte)(NUMBER32 + 15), NUMBER32),
                C_LineFeed, CommandHelperFunctions.Sb("0x" + NUMBER48.ToString("X2") + ": "), CommandHelperFunctions.CreateByteRange(NUMBER48, (byte)(NUMBER48 + 15), NUMBER32),
                C_LineFeed, CommandHelperFunctions.Sb("0x" + NUMBER64.ToString("X2") + ": "), CommandHelperFunctions.CreateByteRange(NUMBER64, (byte)(NUMBER64 + 15), NUMBER32),
                C_LineFeed, CommandHelperFunctions.Sb("0x" + NUMBER80.ToString("X2") + ": "), CommandHelperFunctions.CreateByteRange(NUMBER80, (byte)(NUMBER80 + 15), NUMBER32),
                C_LineFeed, CommandHelperFunctions.Sb("0x" + NUMBER96.ToString("X2") + ": "), CommandHelperFunctions.CreateByteRange(NUMBER96, (byte)(NUMBER96 + 15), NUMBER32),
                C_LineFeed, CommandHelperFunctions.Sb("0x" + NUMBER112.ToString("X2") + ": "), CommandHelperFunctions.CreateByteRange(NUMBER112, (byte)(NUMBER112 + 15), NUMBER32),
                C_LineFeed, CommandHelperFunctions.Sb("0x" + NUMBER128.ToString("X2") + ": "), CommandHelperFunctions.CreateByteRange(NUMBER128, (byte)(NUMBER128 + 15), NUMBER32),
                C_LineFeed, CommandHelperFunctions.Sb("0x" + NUMBER144.ToString("X2") + ": "), CommandHelperFunctions.CreateByteRange(NUMBER144, (byte)(NUMBER144 + 15), NUMBER32),
                C_LineFeed, CommandHelperFunctions.Sb("0x" + NUMBER160.ToString("X2") + ": "), CommandHelperFunctions.CreateByteRange(NUMBER160, (byte)(NUMBER160 + 15), NUMBER32),
                C_LineFeed, CommandHelperFunctions.Sb("0x" + NUMBER176.ToString("X2") + ": "), CommandHelperFunctions.CreateByteRange(NUMBER176, (byte)(NUMBER176 + 15), NUMBER32),
                C_LineFeed, CommandHelperFunctions.Sb("0x" + NUMBER192.ToString("X2") + ": "), CommandHelperFunctions.CreateByteRange(NUMBER192, (byte)(NUMBER192 + 15), NUMBER32),
                C_LineFeed, CommandHelperFunctions.Sb("0x" + NUMBER208.ToString("X2") + ": "), CommandHelperFunctions.CreateByteRange(NUMBER208, (byte)(NUMBER208 + 15), NUMBER32),
                C_LineFeed, CommandHelperFunctions.Sb("0x" + NUMBER224.ToString("X2") + ": "), CommandHelperFunctions.CreateByteRange(NUMBER224, (byte)(NUMBER224 + 15), NUMBER32),
                C_LineFeed, CommandHelperFunctions.Sb("0x" + NUMBER240.ToString("X2") + ": "), CommandHelperFunctions.CreateByteRange(NUMBER240, byte.MaxValue, NUMBER32), C_LineFeed, C_AutoCutterFullCutWithFeed
            });
        }

        /// <summary>
        /// Prints the International Character set print
        /// </summary>
        /// <returns>StarPrinterCommand to print the test print - International Character set</returns>
        public static byte[] TP_InternationalCharSet()
        {
            return CommandHelperFunctions.Flatten(new[]
            {
                C_CommandInitialization, CommandHelperFunctions.Sb("0x23: "), new byte[] { 0x23 }, // #
                C_LineFeed, CommandHelperFunctions.Sb("0x24: "), new byte[] { 0x24 }, // $
                C_LineFeed, CommandHelperFunctions.Sb("0x40: "), new byte[] { 0x40 }, // @
                C_LineFeed, CommandHelperFunctions.Sb("0x5B: "), new byte[] { 0x5B }, // [
                C_LineFeed, CommandHelperFunctions.Sb("0x5C: "), new byte[] { 0x5C }, // \
                C_LineFeed, CommandHelperFunctions.Sb("0x5E: "), new byte[] { 0x5E }, // ^
                C_LineFeed, CommandHelperFunctions.Sb("0x60: "), new byte[] { 0x60 }, // `
                C_LineFeed, CommandHelperFunctions.Sb("0x7B: "), new byte[] { 0x7B }, // {
                C_LineFeed, CommandHelperFunctions.Sb("0x7C: "), new byte[] { 0x7C }, // |
                C_LineFeed, CommandHelperFunctions.Sb("0x7d: "), new byte[] { 0x7D }, // }
                C_LineFeed, CommandHelperFunctions.Sb("0x7e: "), new byte[] { 0x7E }, // ~
                C_AutoCutterFullCutWithFeed
            });
        }

        /// <summary>
        /// Prints the Print speed print
        /// </summary>
        /// <returns>StarPrinterCommand to print the test print - Print speed</returns>
        public static byte[] TP_CurrentPrintSpeed()
        {
            return CommandHelperFunctions.Flatten(new[]
            {
                C_CommandInitialization, C_Cancel2ColorPrintMode, CommandHelperFunctions.Sb("\nPrint Speed: Current Speed\n"),
                CommandHelperFunctions.RepeatByteCommand(CommandHelperFunctions.Flatten(new[] { CommandHelperFunctions.CreateByteRange(0x21, 0x7E), CommandHelperFunctions.Sb("\n") }), 10),
                C_AutoCutterFullCutWithFeed
            });
        }

        /// <summary>
        /// Prints the Print Density print
        /// </summary>
        /// <returns>StarPrinterCommand to print the test print - Print Density</returns>
        public static byte[] TP_CurrentDensity()
        {
            return CommandHelperFunctions.Flatten(new[]
            {
                C_CommandInitialization, C_Cancel2ColorPrintMode, CommandHelperFunctions.Sb("Print Density: Current Density\n"), CommandHelperFunctions.CreateByteRange(0x21, 0x7E),
                CommandHelperFunctions.Sb("\n\n"), C_AutoCutterFullCutWithFeed
            });
        }

        /// <summary>
        /// Prints the Exponential Feed print
        /// </summary>
        /// <returns>StarPrinterCommand to print the test print - Exponential Feed</returns>
        public static byte[] TP_FeedExponential()
        {
            return CommandHelperFunctions.Flatten(new[]
            {
                C_CommandInitialization, C_Cancel2ColorPrintMode,
                EightPixelLine, C_Feed8DotsPerMM_160,
                EightPixelLine, C_Feed8DotsPerMM_160, C_Feed8DotsPerMM_160,
                EightPixelLine, C_Feed8DotsPerMM_160, C_Feed8DotsPerMM_160, C_Feed8DotsPerMM_160, C_Feed8DotsPerMM_160,
                EightPixelLine, C_Feed8DotsPerMM_51,
                C_AutoCutterFullCutWithFeed
            });
        }

        /// <summary>
        /// Prints the Character Pitch print
        /// </summary>
        /// <returns>StarPrinterCommand to print the test print - Character Pitch</returns>
        public static byte[] TP_CharacterPitch()
        {
            return CommandHelperFunctions.Flatten(new[]
            {
                C_CommandInitialization, CommandHelperFunctions.RepeatByteCommand(CommandHelperFunctions.Sb("1234567890"), 30), C_LineFeed, C_AutoCutterFullCutWithFeed
            });
        }

        /// <summary>
        /// Prints the Form Feed print
        /// </summary>
        /// <returns>StarPrinterCommand to print the test print - Form Feed</returns>
        public static byte[] TP_FormFeed()
        {
            return CommandHelperFunctions.Flatten(new[] { C_CommandInitialization, C_Feed8DotsPerMM_80, C_FormFeed });
        }

        /// <summary>
        /// Prints the CR Code print
        /// </summary>
        /// <returns>StarPrinterCommand to print the test print - Carriage Return</returns>
        public static byte[] TP_CRCode()
        {
            return CommandHelperFunctions.Flatten(new[] { C_CommandInitialization, CommandHelperFunctions.RepeatByteCommand(C_CRCode, 8), C_AutoCutterFullCut });
        }

        /// <summary>
        /// Prints the Print mode print
        /// </summary>
        /// <returns>StarPrinterCommand to print the test print - Print mode</returns>
        public static byte[] TP_PrintMode()
        {
            return CommandHelperFunctions.Flatten(new[]
            {
                C_CommandInitialization, C_SetPrintColor_Black, CommandHelperFunctions.Sb("Black\n"), CommandHelperFunctions.CreateByteRange(0x21, 0x7E), CommandHelperFunctions.Sb("\n\n"), C_SetPrintColor_Red,
                CommandHelperFunctions.Sb("Red\n"), CommandHelperFunctions.CreateByteRange(0x21, 0x7E), CommandHelperFunctions.Sb("\n\n"), C_AutoCutterFullCutWithFeed
            });
        }

        /// <summary>
        /// Prints the Line spacing print
        /// </summary>
        /// <returns>StarPrinterCommand to print the test print - Line spacing</returns>
        public static byte[] TP_LineSpacing()
        {
            return CommandHelperFunctions.Flatten(new[]
            {
                C_CommandInitialization,
                CommandHelperFunctions.Sb("Line Feed"), C_LineFeed,
                CommandHelperFunctions.Sb("Line Feed"), C_LineFeed,
                CommandHelperFunctions.Sb("Line Feed"), C_LineFeed,
                CommandHelperFunctions.Sb("Line Feed"), C_LineFeed,
                CommandHelperFunctions.Sb("Line Feed"), C_LineFeed,
                CommandHelperFunctions.Sb("Line Feed"), C_LineFeed,
                CommandHelperFunctions.Sb("Line Feed"), C_LineFeed,
                CommandHelperFunctions.Sb("Line Feed"), C_LineFeed,
                CommandHelperFunctions.Sb("Line Feed"), C_LineFeed,
                CommandHelperFunctions.Sb("Line Feed"), C_LineFeed,
                C_AutoCutterFullCutWithFeed
            });
        }

        /// <summary>
        /// Prints the Line Feed in cut
        /// </summary>
        /// <returns>StarPrinterCommand to print the test print - Line Feed in cut</returns>
        public static byte[] TP_LineFeedForCut()
        {
            return CommandHelperFunctions.Flatten(new[] { C_CommandInitialization, CommandHelperFunctions.RepeatByteCommand(C_LineFeed, 16) });
        }

        /// <summary>
        /// Prints the Buzzer 1 print
        /// </summary>
        /// <returns>StarPrinterCommand to print the test print - Buzzer 1</returns>
        public static byte[] TP_Buzzer1()
        {
            return C_ActivateBuzzer1_400Milliseconds;
        }

        /// <summary>
        /// Prints the Buzzer 1 print for dot printers
        /// </summary>
        /// <returns>StarPrinterCommand to print the test print - Buzzer 1</returns>
        public static byte[] DP_Buzzer1()
        {
            return C_ActivateBuzzer1_400MillisecondsForDP;
        }

        /// <summary>
        /// Prints the Buzzer 2 print
        /// </summary>
        /// <returns>StarPrinterCommand to print the test print - Buzzer 2</returns>
        public static byte[] TP_Buzzer2()
        {
            return C_ActivateBuzzer2_400Milliseconds;
        }

        /// <summary>
        /// Prints the Buzzer 2 print
        /// </summary>
        /// <returns>StarPrinterCommand to print the test print - Buzzer 2</returns>
        public static byte[] DP_Buzzer2()
        {
            return C_ActivateBuzzer2_400MillisecondsForDP;
        }

        /// <summary>
        /// Prints the Snout Green print
        /// </summary>
        /// <returns>StarPrinterCommand to print the test print - Snout Green</returns>
        public static byte[] TP_SnoutGreen()
        {
            return C_ActivateSnoutGreen;
        }

        /// <summary>
        /// Prints the Snout Red print
        /// </summary>
        /// <returns>StarPrinterCommand to print the test print - Snout Red</returns>
        public static byte[] TP_SnoutRed()
        {
            return C_ActivateSnoutRed;
        }

        /// <summary>
        /// Prints the Staggered Lines print
        /// </summary>
        /// <returns>StarPrinterCommand to print the test print - Staggered Lines</returns>
        public static byte[] TP_StaggeredLines()
        {
            return CommandHelperFunctions.Flatten(new[]
            {
                C_CommandInitialization, Helper_DotedLine600(0), C_Feed8DotsPerMM_24, Helper_DotedLine600(1), C_Feed8DotsPerMM_24, Helper_DotedLine600(2), C_Feed8DotsPerMM_24,
                Helper_DotedLine600(3), C_Feed8DotsPerMM_24, Helper_DotedLine600(4), C_Feed8DotsPerMM_24, Helper_DotedLine600(5), C_Feed8DotsPerMM_24, Helper_DotedLine600(6), C_Feed8DotsPerMM_24,
                Helper_DotedLine600(7), C_Feed8DotsPerMM_24, C_Feed8DotsPerMM_24, C_AutoCutterFullCutWithFeed
            });
        }

        /// <summary>
        /// Prints the Staggered Lines print
        /// </summary>
        /// <returns>StarPrinterCommand to print the test print - Staggered Lines</returns>
        public static byte[] SP500_StaggeredLines()
        {
            return DP9Wire_HeadPinCheck();
        }

        /// <summary>
        /// Prints the Staggered Lines print
        /// </summary>
        /// <returns>StarPrinterCommand to print the test print - Staggered Lines</returns>
        public static byte[] SP700_StaggeredLines()
        {
            return DP18Wire_HeadPinCheck();
        }

        /// <summary>
        /// Prints the Bar codes print
        /// </summary>
        /// <returns>StarPrinterCommand to print the test print - Bar codes for international languages</returns>
        public static byte[] TP_BarCodes()
        {
            return CommandHelperFunctions.Flatten(new[]
            {
                C_CommandInitialization, CommandHelperFunctions.Sb("UPC-E\n"), C_BarCode_UPC_E(CommandHelperFunctions.Sb("01234500005")), CommandHelperFunctions.Sb("\nUPC-A\n"),
                C_BarCode_UPC_A(CommandHelperFunctions.Sb("12345678901")), CommandHelperFunctions.Sb("\nJAN/EAN8\n"), C_BarCode_JAN_EAN8(CommandHelperFunctions.Sb("12345670")),
                CommandHelperFunctions.Sb("\nJAN/EAN13\n"), C_BarCode_JAN_EAN13(CommandHelperFunctions.Sb("1234567890128")), CommandHelperFunctions.Sb("\nCode39\n"),
                C_BarCode_Code39(CommandHelperFunctions.Sb("ABC123")), CommandHelperFunctions.Sb("\nITF\n"), C_BarCode_ITF(CommandHelperFunctions.Sb("123456")),
                CommandHelperFunctions.Sb("\nCode128\n"), C_BarCode_Code128(CommandHelperFunctions.Sb("")), CommandHelperFunctions.Sb("\nCode93\n"), C_BarCode_Code93(CommandHelperFunctions.Sb("")),
                CommandHelperFunctions.Sb("\nNW-7\n"), C_BarCode_NW_7(CommandHelperFunctions.Sb("A1234$/+B")), C_AutoCutterFullCutWithFeed
            });
        }

        public static byte[] DP_BarCodes()
        {
            return CommandHelperFunctions.Flatten(new[] { C_CommandInitialization, CommandHelperFunctions.Sb("\nITF\n"), C_BarCode_ITF(CommandHelperFunctions.Sb("123456")), C_AutoCutterFullCutWithFeed });
        }

        // Helper functions
        // used for the "staggered lines" test print
        /// <summary>
        /// Helper function to write a dotted line of 832 columns
        /// </summary>
        /// <param name="whiteOffSet">The no of dots to be left white at the beginning of the line</param>
        /// <returns>Returns an array of bytes</returns>
        private static byte[] Helper_DotedLine600(int whiteOffSet)
        {
            var returnList = new List<byte>(new byte[] { 0x1B, 0x58, 0x40, 0x03 });
            for (var i = 0; i < whiteOffSet; i++)
            {
                returnList.AddRange(new byte[] { 0x00, 0x00, 0x00 });
            }

            var startLoopCounter = whiteOffSet;
            var writeThree = 1;
            var writeLines = true;
            for (var i = startLoopCounter; i < 832; i++)
            {
                if (writeLines)
                {
                    returnList.AddRange(new byte[] { 0xFF, 0xFF, 0xFF });
                    if (writeThree == 1)
                    {
                        writeThree = 0;
                        writeLines = false;
                    }
                }
                else
                {
                    returnList.AddRange(new byte[] { 0x00, 0x00, 0x00 });
                    if (writeThree == 7)
                    {
                        writeThree = 0;
                        writeLines = true;
                    }
                }

                writeThree++;
            }

            return returnList.ToArray();
        }

        /// <summary>
        /// Helper function for constructing bytes for DP9-Wire-Head-Pin-Check
        /// </summary>
        /// <returns>Returns an array of bytes</returns>
        private static byte[] DP9Wire_HeadPinCheck()
        {
            var b1 = new List<byte>();
            b1.AddRange(C_CommandInitialization);

            // Print the number
            for (var i = 0; i < 9; i++)
            {
                b1.AddRange(new byte[] { 0x20, (byte)(i + '0' + 0x01), 0x20 });
            }

            // move to the nest Line
            b1.Add(0x0A);

            for (var j = 0; j < 8; j++)
            {
                // Set the printable area => The start : 0 / width : 15 (Dot Size is 8 bits in this printer.)
                b1.AddRange(new byte[] { 0x1b, 0x5e, 0, 15, 0 });

                // Print the Dot state
                for (var i = 0; i < 15; i++)
                {
                    b1.AddRange(new byte[] { (byte)(0x80 >> j), 0x00 });
                }
            }

            // Set the printable area => The start : 0 / width : 15 (Dot Size is 8 bits in this printable line)
            b1.AddRange(new byte[] { 0x1b, 0x5e, 0, 15, 0 });

            // Print the Dot state
            for (var i = 0; i < 15; i++)
            {
                b1.AddRange(new byte[] { 0x00, 0x80 });
            }

            // Cut the paper
            b1.AddRange(new byte[] { 0x1b, 0x64, 0x03 });

            return b1.ToArray();
        }

        /// <summary>
        /// Helper function for constructing bytes for DP18-Wire-Head-Pin-Check
        /// </summary>
        /// <returns>Returns an array of bytes</returns>
        private static byte[] DP18Wire_HeadPinCheck()
        {
            var b1 = new List<byte>();
            b1.AddRange(C_CommandInitialization);

            // -----------------------------------------
            // Verifying #1 head
            // -----------------------------------------

            // Printing the number-1
            for (var i = 0; i < 9; i++)
            {
                b1.AddRange(new byte[] { 0x20, (byte)(i + '0' + 0x01), 0x20 });
            }

            // Enter Command
            b1.Add(0x0A);

            for (var j = 0; j < 8; j++)
            {
                // Start Position (Fixed Value:4) / Print Size / Fixed Value
                b1.AddRange(new byte[] { 0x1b, 0x5e, 4, 15, 0 });

                // Print the Dot condition
                for (var i = 0; i < 15; i++)
                {
                    b1.AddRange(new byte[] { (byte)(0x80 >> j), 0x00, 0x00 });
                }
            }

            // Start Position (Fixed Value:4) / Print Size / Fixed Value
            b1.AddRange(new byte[] { 0x1b, 0x5e, 4, 15, 0 });

            // Print the Dot condition
            for (var i = 0; i < 15; i++)
            {
                b1.AddRange(new byte[] { 0x00, 0x80, 0x00 });
            }

            // Enter Command
            b1.Add(0x0A);

            // Printing the number-2
            for (var i = 0; i < 9; i++)
            {
                b1.AddRange(new byte[] { 0x20, 0x31, (byte)(i + 0x30) });
            }

            // Enter Command
            b1.Add(0x0A);

            for (var j = 0; j < 7; j++)
            {
                // Start Position (Fixed Value:4) / Print Size / Fixed Value
                b1.AddRange(new byte[] { 0x1b, 0x5e, 4, 15, 0 });

                // Print the Dot condition
                for (var i = 0; i < 15; i++)
                {
                    b1.AddRange(new byte[] { 0x00, (byte)(0x80 >> (j + 1)), 0x00 });
                }
            }

            for (var j = 0; j < 2; j++)
            {
                // Start Position (Fixed Value:4) / Print Size / Fixed Value
                b1.AddRange(new byte[] { 0x1b, 0x5e, 0x04, 15, 0x00 });

                // Print the Dot condition
                for (var i = 0; i < 15; i++)
                {
                    b1.AddRange(new byte[] { 0x00, 0x00, (byte)(0x80 >> j) });
                }
            }

            // Cut the paper
            b1.AddRange(new byte[] { 0x1B, 0x64, 0x03 });

            return b1.ToArray();
        }
    }
}
