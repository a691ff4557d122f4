using System;
using System.Collections.Generic;
using System.Windows.Forms;
using System.Drawing;
using System.Xml.Serialization;
using System.Runtime.Serialization.Formatters.Binary;
using Jalmetix.PrinterUtility.PrinterUtilityFn;


namespace Jalmetix.PrinterUtility.TroubleshootingFn
{
    /// <summary>
    /// This class consists exclusively of static methods that create 
    /// various command sequences for printouts in PAGE Mode.
    /// </summary>
    public sealed class PageCommands
    {
        //Constants
        private const byte NUMBER128 = (byte)128;
        private const byte NUMBER144 = (byte)144;
        private const byte NUMBER160 = (byte)160;
        private const byte NUMBER176 = (byte)176;
        private const byte NUMBER192 = (byte)192;
        private const byte NUMBER208 = (byte)208;
        private const byte NUMBER224 = (byte)224;
        private const byte NUMBER240 = (byte)240;
        private const byte NUMBER255 = (byte)255;
        private const byte NUMBER1 = (byte)1;
        private const byte NUMBER32 = (byte)32;
        private const byte NUMBER48 = (byte)48;
        private const byte NUMBER64 = (byte)64;
        private const byte NUMBER80 = (byte)80;
        private const byte NUMBER96 = (byte)96;
        private const byte NUMBER112 = (byte)112;


        /// <summary>
        /// Private constructor to ensure no instances of this class can be made.
        /// </summary>
        private PageCommands()
        {
        }

        /// <summary>
        /// Gets the print density command for density -3.
        /// <para>NOTE: This command will dynamically change a value in the printers memory.</para>
        /// </summary>
        private static byte[] C_SetPrintDensity1_3
        { get { return new byte[] { 27, 30, 100, 48 /*0*/ }; } }

        /// <summary>
        /// Gets the print density command for density -2.
        /// <para>NOTE: This command will dynamically change a value in the printers memory.</para>
        /// </summary>
        private static byte[] C_SetPrintDensity1_2
        { get { return new byte[] { 27, 30, 100, 49 /*1*/ }; } }

        /// <summary>
        /// Gets the print density command for density -1.
        /// <para>NOTE: This command will dynamically change a value in the printers memory.</para>
        /// </summary>
        private static byte[] C_SetPrintDensity1_1
        { get { return new byte[] { 27, 30, 100, 50 /*2*/ }; } }

        /// <summary>
        /// Gets the print density command for default density 0.
        /// <para>NOTE: This command will dynamically change a value in the printers memory.</para>
        /// </summary>
        private static byte[] C_SetPrintDensity1_0
        { get { return new byte[] { 27, 30, 100, 51 /*3*/ }; } }

        /// <summary>
        /// Gets the print density command for density +1.
        /// <para>NOTE: This command will dynamically change a value in the printers memory.</para>
        /// </summary>
        private static byte[] C_SetPrintDensity0_9
        { get { return new byte[] { 27, 30, 100, 52 /*4*/ }; } }

        /// <summary>
        /// Gets the print density command for density +2.
        /// <para>NOTE: This command will dynamically change a value in the printers memory.</para>
        /// </summary>
        private static byte[] C_SetPrintDensity0_8
        { get { return new byte[] { 27, 30, 100, 53 /*5*/ }; } }

        /// <summary>
        /// Gets the print density command for density +3.
        /// <para>NOTE: This command will dynamically change a value in the printers memory.</para>
        /// </summary>
        private static byte[] C_SetPrintDensity0_7
        { get { return new byte[] { 27, 30, 100, 54/*6*/ }; } }


        /// <summary>
        /// Gets the command that will select 2 color printing mode.
        /// <para>NOTE: In this mode, the command to print a 2 color QR Code (e.g. red in the QR Code) 
        /// is not available.</para>
        /// </summary>
        private static byte[] C_Select2ColorPrintMode
        { get { return new byte[] { 27, 30, 67, 49 /*1*/ }; } }

        /// <summary>
        /// Gets the command that will cancel 2 color printing mode.
        /// </summary>
        private static byte[] C_Cancel2ColorPrintMode
        { get { return new byte[] { 27, 30, 67, 48 /*0*/ }; } }


        /// <summary>
        /// Gets the command to initialize all paper controls.
        /// <para>Command Code: ESC-C-LF-NUL</para>
        /// </summary>
        private static byte[] C_FormatInitialization
        { get { return new byte[] { 27, 67, 10, 0 }; } }

        /// <summary>
        /// Gets the command to cause buzzer 1 to ring on the printer.
        /// <para>NOTE: The buzzer will ring for 400 milliseconds.</para>
        /// </summary>
        private static byte[] C_RingBuzzer1_400ms
        { get { return new byte[] { 27, 29, 7, 49, 20, 1 }; } }

        /// <summary>
        /// Gets the command to cause buzzer 2 to ring on the printer.
        /// <para>NOTE: The buzzer will ring for 400 milliseconds.</para>
        /// </summary>
        private static byte[] C_RingBuzzer2_400ms
        { get { return new byte[] { 27, 29, 7, 50, 20, 1 }; } }

        /// <summary>
        /// Gets the command to cause the snout light to flash green.
        /// <para>NOTE: The light will flash 3 times with 6/10 second intervals between the flashes.</para>
        /// </summary>
        private static byte[] C_SnoutGreen
        { get { return new byte[] { 27, 29, 26, 19, 1, 6, 6 }; } }

        /// <summary>
        /// Gets the command to cause the snout light to flash red.
        /// <para>NOTE: The light will flash 3 times with 6/10 second intervals between the flashes.</para>
        /// </summary>
        private static byte[] C_SnoutRed
        { get { return new byte[] { 27, 29, 26, 19, 2, 6, 6 }; } }

        /// <summary>
        /// Gets the external device drive instruction to cause cash drawer 2 to open for 200 milliseconds.
        /// </summary>
        private static byte[] C_ExternalDevice2DriveInstruction
        { get { return new byte[] { 27, 85, 50, ((byte)';'), ((byte)'0'), 
            ((byte)'2'), ((byte)'0'), ((byte)','), ((byte)'0'), ((byte)'2'), ((byte)'0'), 10, 0 }; } }


        /// <summary>
        /// Gets the external device drive instruction to cause cash drawer 1 to open for 200 milliseconds.
        /// </summary>
        private static byte[] C_SetExternalDriverDevice1PulseWidth_200_DriverInstruction
        { get { return new byte[] { 27, 85, 49, ((byte)';'), ((byte)'0'), 
            ((byte)'2'), ((byte)'0'), ((byte)','), ((byte)'0'), ((byte)'2'), ((byte)'0'), 10, 0 }; } }

        /// <summary>
        /// Gets the external device drive instruction to cause cash drawer 1 to open for 400 milliseconds.
        /// </summary>
        private static byte[] C_SetExternalDriverDevice1PulseWidth_400_DriverInstruction
        { get { return new byte[] { 27, 85, 49, ((byte)';'), ((byte)'0'), ((byte)'4'), 
            ((byte)'0'), ((byte)','), ((byte)'0'), ((byte)'4'), ((byte)'0'), 10, 0 }; } } 

        /// <summary>
        /// Gets the external device drive instruction to cause cash drawer 1 to open for 800 milliseconds.
        /// </summary>
        private static byte[] C_SetExternalDriverDevice1PulseWidth_800_DriverInstruction
        { get { return new byte[] { 27, 85, 49, ((byte)';'), ((byte)'0'), ((byte)'8'), 
            ((byte)'0'), ((byte)','), ((byte)'0'), ((byte)'8'), ((byte)'0'), 10, 0 }; } }


        /// <summary>
        /// Command to print the configured page mode image and issue paper based on the cut defined.
        /// </summary>
        private static byte[] C_IssuePaper
        { get { return new byte[] { 27, 73, 10, 0 }; } }

        /// <summary>
        /// Command to define the print area on the paper.
        /// </summary>
        /// <param name="size">The height in dots of page printing area.</param>
        /// <returns>The byte command sequence.</returns>
        private static byte[] C_SetPrintArea(int size)
        {
            return CommandHelperFunctions.Flatten(new byte[][]{
                new byte[] { 27 }, 
                CommandHelperFunctions.Sb("D" + Helper_IS(size, 4)), 
                new byte[] { 10, 0 }});
        }

        /// <summary>
        /// Gets the command to select 2 color printing mode.
        /// <para>NOTE: This mode is cancelled with "ESC-C-LF-NUL".</para>
        /// </summary>
        private static byte[] C_TwoColorPrinting
        { get { return new byte[] { 27, 30, 67 }; } }

        /// <summary>
        /// Command to define a filled (black) box.
        /// </summary>
        /// <param name="boxSize">Width (A) in bytes, must be less than 100mm = 800 dots NOTE: Even if the size of the area is specified larger, the maximum size the image data takes up in the memory data is 72000 dots. Height (B) in dots.</param>
        /// <param name="startingPosition">The starting position.</param>
        /// <returns></returns>
        /// <remarks>Use the method "C_DefineBox" to make a image data which is used by image data storing command.</remarks>
        private static byte[] C_DefineBox(System.Drawing.Size boxSize, System.Drawing.Point startingPosition)
        {
            List<byte> imageBuffer = new List<byte>();

            //set up box characteristics
            byte[][] boxDefinition = new byte[][]{
                new byte[] { 27 }, 
                CommandHelperFunctions.Sb("Q:" //Command to defining the raster image
                + Helper_IS(startingPosition.X, 4) + "," 
                + Helper_IS(startingPosition.Y, 4) + "," 
                + Helper_IS(boxSize.Height, 4)                 /*Height - In Dots*/  + "," 
                + Helper_IS(boxSize.Width, 3)                 /*Width  - in Bytes*/ + ",")};
            imageBuffer.AddRange(CommandHelperFunctions.Flatten(boxDefinition));
            
            //box data
            for (int y = 0; y < boxSize.Height; y++)
            {
                for (int x = 0; x < boxSize.Width; x++)
                    imageBuffer.Add(NUMBER255); 
                imageBuffer.Add((byte)10);              //<Data block> + LF - A raster image can define the line end code LF
            }

            //end of data command
            imageBuffer.AddRange(new byte[] { 10, 0 });

            return imageBuffer.ToArray();
        }

        /// <summary>
        /// Command to define a box composed of space lines.
        /// </summary>
        /// <param name="boxSize">Width (A) in bytes, must be less than 100mm = 800 dots NOTE: Even if the size of the area is specified larger, the maximum size the image data takes up in the memory data is 72000 dots. Height (B) in dots.</param>
        /// <param name="startingPosition">The starting position.</param>
        /// <returns></returns>
        /// <remarks>Use the method "C_DefineBox" to make a image data which is used by image data storing command.</remarks>
        private static byte[] C_DefineSpaceLines(System.Drawing.Size boxSize, System.Drawing.Point startingPosition)
        {
            List<byte> imageBuffer = new List<byte>();

            //set up box characteristics
            byte[][] boxDefinition = new byte[][]{
                new byte[] { 27 }, 
                CommandHelperFunctions.Sb("Q:" //Command to defining the raster image
                + Helper_IS(startingPosition.X, 4) + "," 
                + Helper_IS(startingPosition.Y, 4) + "," 
                + Helper_IS(boxSize.Height, 4)                 /*Height - In Dots*/  + "," 
                + Helper_IS(boxSize.Width, 3)                 /*Width  - in Bytes*/ + ",")};
            imageBuffer.AddRange(CommandHelperFunctions.Flatten(boxDefinition));

            //box data
            //data pattern will stair-step 1 dot every 24 lines

            for (int y = 0; y < boxSize.Height; y++)
            {
                for (int x = 0; x < boxSize.Width; x++)
                {
                    if ((y % 192) < 24) imageBuffer.Add(128);
                    else if ((y % 192) < 48) imageBuffer.Add(64);
                    else if ((y % 192) < 72) imageBuffer.Add(32);
                    else if ((y % 192) < 96) imageBuffer.Add(16);
                    else if ((y % 192) < 120) imageBuffer.Add(8);
                    else if ((y % 192) < 144) imageBuffer.Add(4);
                    else if ((y % 192) < 168) imageBuffer.Add(2);
                    else if ((y % 192) < 192) imageBuffer.Add(1);
                }
                imageBuffer.Add((byte)10);              //<Data block> + LF - A raster image can define the line end code LF
            }

            //end of data command
            imageBuffer.AddRange(new byte[] { 10, 0 });

            return imageBuffer.ToArray();
        }

        /// <summary>
        /// Command to define a colored box.
        /// </summary>
        /// <param name="boxSize">Width (A) in bytes, must be less than 100mm = 800 dots NOTE: Even if the size of the area is specified larger, the maximum size the image data takes up in the memory data is 72000 dots. Height (B) in dots.</param>
        /// <param name="startingPosition">The starting position.</param>
        /// <returns></returns>
        /// <remarks>Use the method "C_DefineBox" to make a image data which is used by image data storing command.</remarks>
        private static byte[] C_DefineBox(System.Drawing.Size boxSize, System.Drawing.Point startingPosition, System.Drawing.Color color)
        {
            List<byte> imageBuffer = new List<byte>();

            string colorValue;
            if (color == System.Drawing.Color.Black) colorValue = "0"; else colorValue = "1";

            //set up box characteristics
            byte[][] boxDefinition = new byte[][]{
                new byte[] { 27 }, 
                CommandHelperFunctions.Sb("Q:" 
                + Helper_IS(startingPosition.X, 4) + "," 
                + Helper_IS(startingPosition.Y, 4) + "," 
                + colorValue + ","
                + Helper_IS(boxSize.Height, 4)                 /*Height - In Dots*/  + "," 
                + Helper_IS(boxSize.Width, 3)                 /*Width  - in Bytes*/ + ",")};
            imageBuffer.AddRange(CommandHelperFunctions.Flatten(boxDefinition));

            //box data
            for (int y = 0; y < boxSize.Height; y++)
            {
                for (int x = 0; x < boxSize.Width; x++)
                    imageBuffer.Add(NUMBER255);
                imageBuffer.Add((byte)10);              //<Data block> + LF - A raster image can define the line end code LF
            }

            //end of data command
            imageBuffer.AddRange(new byte[] { 10, 0 });


            return imageBuffer.ToArray();
        }


        /// <summary>
        /// Gets the command to clear image memory.
        /// <para>This command is limited for use in PAGE Mode.</para>
        /// <para>Command Code: ESC-X-LF-NUL</para>
        /// </summary>
        private static byte[] C_ClearImageMemory
        { get { return new byte[] { 27, 88, 10, 0 }; } }


        /// <summary>
        /// Gets the command that is a combination of the full cut and the print command.
        /// </summary>
        /// <param name="feed">The extra feed length.</param>
        /// <returns>The byte command sequence.</returns>
        private static byte[] C_CutterControl_FullCut(int feed)
        {
            return CommandHelperFunctions.Flatten(new byte[][]{
                new byte[] { 27 }, 
                CommandHelperFunctions.Sb("B+" + Helper_IS(feed, 2)), /*Extra feed*/
                new byte[] { 10, 0 }});
        }


        /// <summary>
        /// Gets the command that is a combination of the partial cut and the print command.
        /// </summary>
        /// <param name="feed">The extra feed length.</param>
        /// <returns>The byte command sequence.</returns>
        private static byte[] C_CutterControl_PartialCut(int feed)
        {
            return CommandHelperFunctions.Flatten(new byte[][]{
                new byte[] { 27 }, 
                CommandHelperFunctions.Sb("B*" + Helper_IS(feed, 2)), /*Extra feed*/
                new byte[] { 10, 0 }});
        }

        /// <summary>
        /// Gets the command that is a combination of the feed command and the print command.
        /// </summary>
        private static byte[] C_CutterControl_NoCut
        { get { return new byte[] { 27, 66, 64, 10, 0 }; } }

        /// <summary>
        /// Gets the print speed command for high speed printing.
        /// </summary>
        private static byte[] C_SetPrintSpeedHigh
        { get { return new byte[] { 27, 30, 114, 48 /*0*/ }; } }

        /// <summary>
        /// Gets the print speed command for middle speed printing.
        /// </summary>
        private static byte[] C_SetPrintSpeedMid
        { get { return new byte[] { 27, 30, 114, 49 /*1*/ }; } }

        /// <summary>
        /// Gets the print speed command for low speed printing.
        /// </summary>
        private static byte[] C_SetPrintSpeedLow
        { get { return new byte[] { 27, 30, 114, 50 /*2*/ }; } }

        /// <summary>
        /// Gets the print speed command for option speed printing.
        /// </summary>
        private static byte[] C_SetPrintSpeedOption
        { get { return new byte[] { 27, 30, 114, 51 /*3*/ }; } }


        /// <summary>
        /// Get the command to store character data into the memory string data.
        /// </summary>
        /// <param name="stringNumber">Memory string number (0-15)</param>
        /// <param name="data">Only the following characters are available (' ' to ';', '<' to 'z', '{' to '~').
        /// <para>NOTE: If data is longer than the paper is (NV is 86.4mm), it is automatically returned to the beginning of the next line.</para></param>
        /// <returns>The bytes creating the command.</returns>
        private static byte[] DefineStringData(int stringNumber, string data)
        {
            return DefineStringData(stringNumber, CommandHelperFunctions.Sb(data));
        }

        /// <summary>
        /// Get the command to store character data into the memory string data.
        /// </summary>
        /// <param name="stringNumber">Memory string number (0-15)</param>
        /// <param name="data">Specify ADR1·ADR2, where ADR is a control code inside 09H to 13H in arbitrary sequence. Up to 16 ADR can be specified within one command.</param>
        /// <returns>The bytes creating the command.</returns>
        /// <remarks>NOTE: Because this function is not directly supported by the command set, it is private. It can, if desired, be made public at a later date.</remarks>
        private static byte[] DefineStringData(int stringNumber, byte[] data)
        {
            return CommandHelperFunctions.Flatten(new byte[][]{
                new byte[] { 27 }, 
                CommandHelperFunctions.Sb("RC" + Helper_IS(stringNumber, 2) + ";"),  /*memory string number*/
                data, 
                new byte[] { 10, 0 }});
        }


        /// <summary>
        /// Get bytes to define the initial printing position of the memory string data. Characters are arranged in the X-Y direction.
        /// </summary>
        /// <param name="lineNumber">0 to 15 Specify one of the lines of the command CS when forming string data in memory.</param>
        /// <param name="startingPosition">The starting position.</param>
        /// <returns>A colllection of the bytes creating a command sequence.</returns>
        /// <remarks>
        /// <para>NOTE: This defines black only.</para>
        /// </remarks> 
        private static byte[] DefineStringFormat(int lineNumber, System.Drawing.Point startingPosition)
        {
            return CommandHelperFunctions.Flatten(new byte[][]{
                new byte[] { 27 }, 
                CommandHelperFunctions.Sb("PC" + Helper_IS(lineNumber, 2) + ";"
                + Helper_IS(startingPosition.X, 4) + "," 
                + Helper_IS(startingPosition.Y, 4) + ",1,1,2,00,01"),               /*rest of standard base command (black)*/ 
                new byte[] { 10, 0 }});
        }

        /// <summary>
        /// Get bytes to define the initial printing position of the memory string data. Characters are arranged in the X-Y direction.
        /// </summary>
        /// <param name="lineNumber">0 to 15 Specify one of the lines of the command CS when forming string data in memory.</param>
        /// <param name="startingPosition">The starting position.</param>
        /// <param name="color">The color to print the string with.</param>
        /// <returns>A colllection of the bytes creating a command sequence.</returns>
        private static byte[] DefineStringFormat(int lineNumber, System.Drawing.Point startingPosition, System.Drawing.Color color)
        {
            if (color == System.Drawing.Color.Red)
                return CommandHelperFunctions.Flatten(new byte[][]{
                new byte[] { 27 }, 
                CommandHelperFunctions.Sb("PC" + Helper_IS(lineNumber, 2) + ";"
                    + Helper_IS(startingPosition.X, 4) + "," 
                    + Helper_IS(startingPosition.Y, 4) + ",1,1,2,00,01,00,1"),               /*rest of base command*/ new byte[] { 10, 0 }}); 
            else
                return CommandHelperFunctions.Flatten(new byte[][]{
                new byte[] { 27 }, 
                CommandHelperFunctions.Sb("PC" + Helper_IS(lineNumber, 2) + ";"
                    + Helper_IS(startingPosition.X, 4) + "," 
                    + Helper_IS(startingPosition.Y, 4) + ",1,1,2,00,01,00,0"),               /*rest of base command*/ 
                new byte[] { 10, 0 }});
        }


        /// <summary>
        /// Get the bytes to define a UPC-E bar code format configuration.
        /// </summary>
        /// <param name="lineNumber">0 to 15 Specify one of the lines of the command CS when forming string data in memory.</param>
        /// <param name="startingPosition">The starting position.</param>
        /// <returns>A byte array representing a command sequence.</returns>
        private static byte[] DefineBarCodeFormat_UPC_E(int lineNumber, System.Drawing.Point startingPosition)
        {
            return CommandHelperFunctions.Flatten(new byte[][]{
                new byte[] { 27 }, 
                CommandHelperFunctions.Sb("PB" + Helper_IS(lineNumber, 2) + ";"
                + Helper_IS(startingPosition.X, 4) + "," 
                + Helper_IS(startingPosition.Y, 4) + ",3,9,0,0090"), 
                new byte[] { 10, 0 }});
        }

        /// <summary>
        /// Get the bytes to define a UPC-A bar code format configuration.
        /// </summary>
        /// <param name="lineNumber">0 to 15 Specify one of the lines of the command CS when forming string data in memory.</param>
        /// <param name="startingPosition">The starting position.</param>
        /// <returns>A byte array representing a command sequence.</returns>
        private static byte[] DefineBarCodeFormat_UPC_A(int lineNumber, System.Drawing.Point startingPosition)
        {
            return CommandHelperFunctions.Flatten(new byte[][]{
                new byte[] { 27 }, 
                CommandHelperFunctions.Sb("PB" + Helper_IS(lineNumber, 2) + ";" 
                + Helper_IS(startingPosition.X, 4) + "," 
                + Helper_IS(startingPosition.Y, 4) + ",3,4,0,0090"), 
                new byte[] { 10, 0 }});
        }

        /// <summary>
        /// Get the bytes to define a JAV/EAN8 bar code format configuration.
        /// </summary>
        /// <param name="lineNumber">0 to 15 Specify one of the lines of the command CS when forming string data in memory.</param>
        /// <param name="startingPosition">The starting position.</param>
        /// <returns>A byte array representing a command sequence.</returns>
        private static byte[] DefineBarCodeFormat_JAV_EAN8(int lineNumber, System.Drawing.Point startingPosition)
        {
            return CommandHelperFunctions.Flatten(new byte[][]{
                new byte[] { 27 }, 
                CommandHelperFunctions.Sb("PB" + Helper_IS(lineNumber, 2) + ";"
                + Helper_IS(startingPosition.X, 4) + "," 
                + Helper_IS(startingPosition.Y, 4) + ",3,5,0,0090"), 
                new byte[] { 10, 0 }});
        }

        /// <summary>
        /// Get the bytes to define a JAV/EAN13 bar code format configuration.
        /// </summary>
        /// <param name="lineNumber">0 to 15 Specify one of the lines of the command CS when forming string data in memory.</param>
        /// <param name="startingPosition">The starting position.</param>
        /// <returns>A byte array representing a command sequence.</returns>
        private static byte[] DefineBarCodeFormat_JAV_EAN13(int lineNumber, System.Drawing.Point startingPosition)
        {
            return CommandHelperFunctions.Flatten(new byte[][]{
                new byte[] { 27 }, 
                CommandHelperFunctions.Sb("PB" + Helper_IS(lineNumber, 2) + ";" 
                + Helper_IS(startingPosition.X, 4) + "," 
                + Helper_IS(startingPosition.Y, 4) + ",3,6,0,0090"),
                new byte[] { 10, 0 }});
        }

        /// <summary>
        /// Get the bytes to define a Code39 bar code format configuration.
        /// </summary>
        /// <param name="lineNumber">0 to 15 Specify one of the lines of the command CS when forming string data in memory.</param>
        /// <param name="startingPosition">The starting position.</param>
        /// <returns>A byte array representing a command sequence.</returns>
        private static byte[] DefineBarCodeFormat_Code39(int lineNumber, System.Drawing.Point startingPosition)
        {
            return CommandHelperFunctions.Flatten(new byte[][]{
                new byte[] { 27 }, 
                CommandHelperFunctions.Sb("PB" + Helper_IS(lineNumber, 2) + ";" 
                + Helper_IS(startingPosition.X, 4) + "," 
                + Helper_IS(startingPosition.Y, 4) + ",3,1,0,0090"), 
                new byte[] { 10, 0 }});
        }

        /// <summary>
        /// Get the bytes to define a ITF bar code format configuration.
        /// </summary>
        /// <param name="lineNumber">0 to 15 Specify one of the lines of the command CS when forming string data in memory.</param>
        /// <param name="startingPosition">The starting position.</param>
        /// <returns>A byte array representing a command sequence.</returns>
        private static byte[] DefineBarCodeFormat_ITF(int lineNumber, System.Drawing.Point startingPosition)
        {
            return CommandHelperFunctions.Flatten(new byte[][]{
                        new byte[] { 27 }, 
                CommandHelperFunctions.Sb("PB" + Helper_IS(lineNumber, 2) + ";"
                + Helper_IS(startingPosition.X, 4) + "," 
                + Helper_IS(startingPosition.Y, 4) + ",3,2,0,0090"), 
                        new byte[] { 10, 0 }});
        }

        /// <summary>
        /// Get the bytes to define a Code128 bar code format configuration.
        /// </summary>
        /// <param name="lineNumber">0 to 15 Specify one of the lines of the command CS when forming string data in memory.</param>
        /// <param name="startingPosition">The starting position.</param>
        /// <returns>A byte array representing a command sequence.</returns>
        private static byte[] DefineBarCodeFormat_Code128(int lineNumber, System.Drawing.Point startingPosition)
        {
            return CommandHelperFunctions.Flatten(new byte[][]{
                new byte[] { 27 }, 
                CommandHelperFunctions.Sb("PB" + Helper_IS(lineNumber, 2) + ";"
                + Helper_IS(startingPosition.X, 4) + "," 
                + Helper_IS(startingPosition.Y, 4) + ",3,7,0,0090"), 
                new byte[] { 10, 0 }});
        }

        /// <summary>
        /// Get the bytes to define a Code93 bar code format configuration.
        /// </summary>
        /// <param name="lineNumber">0 to 15 Specify one of the lines of the command CS when forming string data in memory.</param>
        /// <param name="startingPosition">The starting position.</param>
        /// <returns>A byte array representing a command sequence.</returns>
        private static byte[] DefineBarCodeFormat_Code93(int lineNumber, System.Drawing.Point startingPosition)
        {
            return CommandHelperFunctions.Flatten(new byte[][]{
                        new byte[] { 27 }, 
                CommandHelperFunctions.Sb("PB" + Helper_IS(lineNumber, 2) + ";"
                + Helper_IS(startingPosition.X, 4) + "," 
                + Helper_IS(startingPosition.Y, 4) + ",3,3,0,0090"), 
                        new byte[] { 10, 0 }});
        }

        /// <summary>
        /// Get the bytes to define a NW-7 bar code format configuration.
        /// </summary>
        /// <param name="lineNumber">0 to 15 Specify one of the lines of the command CS when forming string data in memory.</param>
        /// <param name="startingPosition">The starting position.</param>
        /// <returns>A byte array representing a command sequence.</returns>
        private static byte[] DefineBarCodeFormat_NW_7(int lineNumber, System.Drawing.Point startingPosition)
        {
            return CommandHelperFunctions.Flatten(new byte[][]{
                new byte[] { 27 }, 
                CommandHelperFunctions.Sb("PB" + Helper_IS(lineNumber, 2) + ";"
                + Helper_IS(startingPosition.X, 4) + "," 
                + Helper_IS(startingPosition.Y, 4) + ",3,8,0,0090"), 
                new byte[] { 10, 0 }});
        }

        /// <summary>
        /// Get the bytes to defines a bar code and stores it in a specified area.
        /// </summary>
        /// <param name="lineNumber">Sets up the printing area bar code storage area. 1 to 16 of the configured areas. The areas have already been defined as bar code formats.</param>
        /// <param name="data">Use the setup data from the bar code format (Expressed with a hexadecimal code).</param>
        /// <returns>The bytes creating the command.</returns>
        private static byte[] DefineBarCodeData(int lineNumber, byte[] data)
        {
            return CommandHelperFunctions.Flatten(new byte[][]{
                new byte[] { 27 }, 
                CommandHelperFunctions.Sb("RB" + Helper_IS(lineNumber, 2) + ";"), 
            data,    new byte[] { 10, 0 }});
        }
        private static byte[] DefineBarCodeData(int lineNumber, string data)
        {
            string command = "RB" + Helper_IS(lineNumber, 2) + ";" + data;

            return CommandHelperFunctions.Flatten(new byte[][]{
            new byte[] { 27 }, 
                CommandHelperFunctions.Sb(command), 
            new byte[] { 10, 0 }});
        }

        /// <summary>
        /// Gets the command sequence defining a test print for black box.
        /// </summary>
        public static byte[] TP_BlackBox
        {
            get
            {
                Size boxSize = new System.Drawing.Size(100, 300);
                Point p = new Point(0, 0);
                return CommandHelperFunctions.Flatten(new byte[][]{
                    C_FormatInitialization, C_ClearImageMemory, C_Cancel2ColorPrintMode, 
                    C_CutterControl_FullCut(20),
                    C_SetPrintArea(300), 
                    C_DefineBox(boxSize, p),
                    C_IssuePaper});
            }
        }

        /// <summary>
        /// Gets the command sequence defining a test print for two color boxes.
        /// </summary>
        public static byte[] TP_TwoColorBox
        {
            get
            {
                return CommandHelperFunctions.Flatten(new byte[][]{
                C_FormatInitialization, 
                C_Select2ColorPrintMode,     /*The color attributes of the registered bar code get reset when 
                                                2-color print is enabled with the print mode configured.*/
                C_SetPrintArea(1000), 
                C_DefineBox(new System.Drawing.Size(50, 300), new System.Drawing.Point(0, 0), System.Drawing.Color.Black),
                C_DefineBox(new System.Drawing.Size(50, 300), new System.Drawing.Point(500, 0), System.Drawing.Color.Red), /*500=62.5mm*/
                C_DefineBox(new System.Drawing.Size(50, 300), new System.Drawing.Point(0, 300), System.Drawing.Color.Red),
                C_DefineBox(new System.Drawing.Size(50, 300), new System.Drawing.Point(500, 300), System.Drawing.Color.Black),
                            /*Issue the command: paper cut then issue*/
                C_CutterControl_FullCut(20), 
                C_IssuePaper});
            }
        }

        /// <summary>
        /// Gets the command sequence defining a test print for color printing.
        /// </summary>
        public static byte[] TP_ColorPrinting
        {
            get
            {
                return CommandHelperFunctions.Flatten(new byte[][]{
                        C_FormatInitialization, 
                        C_Select2ColorPrintMode, /*Red characteristics as defined in "DefineStringFormat" get reset when the 
                                                print mode is configured for 2 colors.*/
                        C_SetPrintArea(500), 

                        DefineStringFormat(0, new Point(0, 0), System.Drawing.Color.Red), //command needs to be sent to the printer before defining string data
                        DefineStringData(0, "Red"),
                        DefineStringFormat(1, new Point(0, 40), System.Drawing.Color.Red),
                        DefineStringData(1, Helper_GetCharacterRange('!', '?')),
                        DefineStringFormat(2, new Point(0, 80), System.Drawing.Color.Red),
                        DefineStringData(2, Helper_GetCharacterRange('@', '^')),
                        DefineStringFormat(3, new Point(0, 120), System.Drawing.Color.Red),
                        DefineStringData(3, Helper_GetCharacterRange('_', '~')),

                        DefineStringFormat(4, new Point(0, 200), System.Drawing.Color.Black), //print black characters
                        DefineStringData(4, "Black"),
                        DefineStringFormat(5, new Point(0, 240), System.Drawing.Color.Black), 
                        DefineStringData(5, Helper_GetCharacterRange('!', '?')),
                        DefineStringFormat(6, new Point(0, 280), System.Drawing.Color.Black),
                        DefineStringData(6, Helper_GetCharacterRange('@', '^')),
                        DefineStringFormat(7, new Point(0, 320), System.Drawing.Color.Black),
                        DefineStringData(7, Helper_GetCharacterRange('_', '~')),

                        C_CutterControl_FullCut(20), 
                        C_IssuePaper, 
         C_Cancel2ColorPrintMode
                        });
            }
        }

        /// <summary>
        /// Gets the command sequence defining a test print of prnitng speeds..
        /// </summary>
        public static byte[] TP_PrintSpeed
        {
            get
            {
                return CommandHelperFunctions.Flatten(new byte[][]{
                    //High
                C_FormatInitialization,  
                C_Cancel2ColorPrintMode,
                C_SetPrintArea(680), 
                C_CutterControl_NoCut, /*This command gets triggered after the above 
                                                page mode command gets processed. The "C_SetPrintArea" method sets up for the 
                                                C_CutterControl_NoCut.*/
                C_SetPrintSpeedHigh,

                DefineStringFormat(0, new Point(0, 0)),
                DefineStringData(0, "Print Speed: High Speed"),
                DefineStringFormat(1, new Point(0, 40)),
                DefineStringData(1, Helper_GetCharacterRange('!', '?')),
                DefineStringFormat(2, new Point(0, 80)),
                DefineStringData(2, Helper_GetCharacterRange('@', '^')),
                DefineStringFormat(3, new Point(0, 120)),
                DefineStringData(3, Helper_GetCharacterRange('_', '~')),
                DefineStringFormat(4, new Point(0, 160)),
                DefineStringData(4, Helper_GetCharacterRange('!', '?')),
                DefineStringFormat(5, new Point(0, 200)),
                DefineStringData(5, Helper_GetCharacterRange('@', '^')),
                DefineStringFormat(6, new Point(0, 240)),
                DefineStringData(6, Helper_GetCharacterRange('_', '~')),
                DefineStringFormat(7, new Point(0, 280)),
                DefineStringData(7, Helper_GetCharacterRange('!', '?')),
                DefineStringFormat(8, new Point(0, 320)),
                DefineStringData(8, Helper_GetCharacterRange('@', '^')),
                DefineStringFormat(9, new Point(0, 360)),
                DefineStringData(9, Helper_GetCharacterRange('_', '~')),
                DefineStringFormat(10, new Point(0, 400)),
                DefineStringData(10, Helper_GetCharacterRange('!', '?')),
                DefineStringFormat(11, new Point(0, 440)),
                DefineStringData(11, Helper_GetCharacterRange('@', '^')),
                DefineStringFormat(12, new Point(0, 480)),
                DefineStringData(12, Helper_GetCharacterRange('_', '~')),
                DefineStringFormat(13, new Point(0, 520)),
                DefineStringData(13, Helper_GetCharacterRange('!', '?')),
                DefineStringFormat(14, new Point(0, 560)),
                DefineStringData(14, Helper_GetCharacterRange('@', '^')),
                DefineStringFormat(15, new Point(0, 600)),
                DefineStringData(15, Helper_GetCharacterRange('_', '~')),
                C_IssuePaper, 
                
                //Mid
                C_FormatInitialization, 
                C_SetPrintArea(680), 
                C_CutterControl_NoCut, /*This command gets triggered after the above 
                                                page mode command gets processed. The "C_SetPrintArea" method sets up for the 
                                                C_CutterControl_NoCut.*/
                C_SetPrintSpeedMid,
                
                DefineStringFormat(0, new Point(0, 0)),
                DefineStringData(0, "Print Speed: Middle Speed"),
                DefineStringFormat(1, new Point(0, 40)),
                DefineStringData(1, Helper_GetCharacterRange('!', '?')),
                DefineStringFormat(2, new Point(0, 80)),
                DefineStringData(2, Helper_GetCharacterRange('@', '^')),
                DefineStringFormat(3, new Point(0, 120)),
                DefineStringData(3, Helper_GetCharacterRange('_', '~')),
                DefineStringFormat(4, new Point(0, 160)),
                DefineStringData(4, Helper_GetCharacterRange('!', '?')),
                DefineStringFormat(5, new Point(0, 200)),
                DefineStringData(5, Helper_GetCharacterRange('@', '^')),
                DefineStringFormat(6, new Point(0, 240)),
                DefineStringData(6, Helper_GetCharacterRange('_', '~')),
                DefineStringFormat(7, new Point(0, 280)),
                DefineStringData(7, Helper_GetCharacterRange('!', '?')),
                DefineStringFormat(8, new Point(0, 320)),
                DefineStringData(8, Helper_GetCharacterRange('@', '^')),
                DefineStringFormat(9, new Point(0, 360)),
                DefineStringData(9, Helper_GetCharacterRange('_', '~')),
                DefineStringFormat(10, new Point(0, 400)),
                DefineStringData(10, Helper_GetCharacterRange('!', '?')),
                DefineStringFormat(11, new Point(0, 440)),
                DefineStringData(11, Helper_GetCharacterRange('@', '^')),
                DefineStringFormat(12, new Point(0, 480)),
                DefineStringData(12, Helper_GetCharacterRange('_', '~')),
                DefineStringFormat(13, new Point(0, 520)),
                DefineStringData(13, Helper_GetCharacterRange('!', '?')),
                DefineStringFormat(14, new Point(0, 560)),
                DefineStringData(14, Helper_GetCharacterRange('@', '^')),
                DefineStringFormat(15, new Point(0, 600)),
                DefineStringData(15, Helper_GetCharacterRange('_', '~')),
                C_IssuePaper, 

                C_CutterControl_FullCut(20), 
                    //Low
                C_SetPrintSpeedLow,
                
                DefineStringFormat(0, new Point(0, 0)),
                DefineStringData(0, "Print Speed: Low Speed"),
                DefineStringFormat(1, new Point(0, 40)),
                DefineStringData(1, Helper_GetCharacterRange('!', '?')),
                DefineStringFormat(2, new Point(0, 80)),
                DefineStringData(2, Helper_GetCharacterRange('@', '^')),
                DefineStringFormat(3, new Point(0, 120)),
                DefineStringData(3, Helper_GetCharacterRange('_', '~')),
                DefineStringFormat(4, new Point(0, 160)),
                DefineStringData(4, Helper_GetCharacterRange('!', '?')),
                DefineStringFormat(5, new Point(0, 200)),
                DefineStringData(5, Helper_GetCharacterRange('@', '^')),
                DefineStringFormat(6, new Point(0, 240)),
                DefineStringData(6, Helper_GetCharacterRange('_', '~')),
                DefineStringFormat(7, new Point(0, 280)),
                DefineStringData(7, Helper_GetCharacterRange('!', '?')),
                DefineStringFormat(8, new Point(0, 320)),
                DefineStringData(8, Helper_GetCharacterRange('@', '^')),
                DefineStringFormat(9, new Point(0, 360)),
                DefineStringData(9, Helper_GetCharacterRange('_', '~')),
                DefineStringFormat(10, new Point(0, 400)),
                DefineStringData(10, Helper_GetCharacterRange('!', '?')),
                DefineStringFormat(11, new Point(0, 440)),
                DefineStringData(11, Helper_GetCharacterRange('@', '^')),
                DefineStringFormat(12, new Point(0, 480)),
                DefineStringData(12, Helper_GetCharacterRange('_', '~')),
                DefineStringFormat(13, new Point(0, 520)),
                DefineStringData(13, Helper_GetCharacterRange('!', '?')),
                DefineStringFormat(14, new Point(0, 560)),
                DefineStringData(14, Helper_GetCharacterRange('@', '^')),
                DefineStringFormat(15, new Point(0, 600)),
                DefineStringData(15, Helper_GetCharacterRange('_', '~')),
                C_IssuePaper, 
                C_SetPrintSpeedHigh /*reset*/
                });
            }
        }

        /// <summary>
        /// Gets the command sequence defining a test print of full cut.
        /// </summary>
        public static byte[] TP_FullCut
        {
            get
            {
                return CommandHelperFunctions.Flatten(new byte[][]{
                C_FormatInitialization, 
                C_SetPrintArea(200), 
                DefineStringFormat(0, new Point(0, 0)), 
                DefineStringData(0, CommandHelperFunctions.Sb("Full Cut Test")),
                C_CutterControl_FullCut(0), 
                C_IssuePaper});
            }
        }

        /// <summary>
        /// Gets the command sequence defining a test print of a partial cut.
        /// </summary>
        public static byte[] TP_PartialCut
        {
            get
            {
                return CommandHelperFunctions.Flatten(new byte[][]{
                C_FormatInitialization, 
                C_SetPrintArea(200), 
                DefineStringFormat(0, new Point(0, 0)), 
                DefineStringData(0, CommandHelperFunctions.Sb("Partial Cut Test")),
                C_CutterControl_PartialCut(0), 
                C_IssuePaper});
            }
        }

        /// <summary>
        /// Gets the command sequence defining a test print of a partial cut.
        /// </summary>
        public static byte[] TP_Cut
        {
            get
            {
                return CommandHelperFunctions.Flatten(new byte[][]{
                C_FormatInitialization, 
                C_SetPrintArea(200), 
                DefineStringFormat(0, new Point(0, 0)), 
                DefineStringData(0, CommandHelperFunctions.Sb("Cut Test")),
                C_CutterControl_PartialCut(0), 
                C_IssuePaper});
            }
        }

        /// <summary>
        /// Gets the command sequence defining a test print of a 5 inch paper feed.
        /// </summary>
        public static byte[] TP_5inchFeed
        {
            get
            {
                return CommandHelperFunctions.Flatten(new byte[][]{
                C_FormatInitialization, 
                C_ClearImageMemory, 
                C_SetPrintArea(1400), 
                C_DefineBox(new System.Drawing.Size(100, 16), new System.Drawing.Point(0, 0)),
                C_DefineBox(new System.Drawing.Size(100, 16), new System.Drawing.Point(0, 1286)), /*5 inches from the starting position*/
                C_CutterControl_FullCut(0), 
                C_IssuePaper});
            }
        }

        /// <summary>
        /// Gets the command sequence defining a test print of a 10 centimeter paper feed.
        /// </summary>
        public static byte[] TP_10cmFeed
        {
            get
            {
                return CommandHelperFunctions.Flatten(new byte[][]{
                C_FormatInitialization, 
                C_Cancel2ColorPrintMode,
                C_ClearImageMemory, 
                C_SetPrintArea(1200), 
                C_DefineBox(new System.Drawing.Size(100, 16), new System.Drawing.Point(0, 0)),
                C_DefineBox(new System.Drawing.Size(100, 16), new System.Drawing.Point(0, 1026)), /*100mm from the starting position*/
                C_CutterControl_FullCut(0), 
                C_IssuePaper});
            }
        }

        /// <summary>
        /// Gets the command sequence defining a test print of a exponential paper feed.
        /// </summary>
        public static byte[] TP_ExponentialFeed
        {
            get
            {
                return CommandHelperFunctions.Flatten(new byte[][]{
                    C_FormatInitialization, 
                C_Cancel2ColorPrintMode,
                    C_ClearImageMemory, 
                    C_SetPrintArea(1550), 
                    C_DefineBox(new System.Drawing.Size(100, 16), new System.Drawing.Point(0, 0)),
                C_DefineBox(new System.Drawing.Size(100, 16), new System.Drawing.Point(0, 216)),
                C_DefineBox(new System.Drawing.Size(100, 16), new System.Drawing.Point(0, 632)),
                C_DefineBox(new System.Drawing.Size(100, 16), new System.Drawing.Point(0, 1448)),
                    C_CutterControl_FullCut(0), 
                    C_IssuePaper});
            }
        }

        /// <summary>
        /// Gets the command sequence defining a test print for print density adjustments.
        /// </summary>
        public static byte[] TP_Density
        {
            get
            {
                Point p = new Point(0, 0);

                return CommandHelperFunctions.Flatten(new byte[][]{
                C_FormatInitialization, C_Cancel2ColorPrintMode, C_SetPrintArea(220), C_CutterControl_NoCut, 
                    DefineStringFormat(0, p),
                    C_SetPrintDensity0_7,      /*NOTE: These settings are "light" - The setting must be reset at the end of execution.*/
                    DefineStringData(0, "Print Density: -3(Lightest)"),
                    DefineStringFormat(1, new System.Drawing.Point(0, 40)),
                    DefineStringData(1, Helper_GetCharacterRange('!', ';')),
                    DefineStringFormat(2, new System.Drawing.Point(0, 80)),
                    DefineStringData(2, Helper_GetCharacterRange('<', 'V')),
                    DefineStringFormat(3, new System.Drawing.Point(0, 120)),
                    DefineStringData(3, Helper_GetCharacterRange('W', 'q')),
                    DefineStringFormat(4, new System.Drawing.Point(0, 160)),
                    DefineStringData(4, Helper_GetCharacterRange('r', '~')),
                    C_IssuePaper, 

                C_FormatInitialization, C_SetPrintArea(220), C_CutterControl_NoCut, 
                    DefineStringFormat(0, p),
                    C_SetPrintDensity0_8,
                    DefineStringData(0, "Print Density: -2"),
                    DefineStringFormat(1, new System.Drawing.Point(0, 40)),
                    DefineStringData(1, Helper_GetCharacterRange('!', ';')),
                    DefineStringFormat(2, new System.Drawing.Point(0, 80)),
                    DefineStringData(2, Helper_GetCharacterRange('<', 'V')),
                    DefineStringFormat(3, new System.Drawing.Point(0, 120)),
                    DefineStringData(3, Helper_GetCharacterRange('W', 'q')),
                    DefineStringFormat(4, new System.Drawing.Point(0, 160)),
                    DefineStringData(4, Helper_GetCharacterRange('r', '~')),
                    C_IssuePaper, 

                C_FormatInitialization, C_SetPrintArea(220), C_CutterControl_NoCut, 
                    DefineStringFormat(0, p),
                    C_SetPrintDensity0_9,
                    DefineStringData(0, "Print Density: -1"),
                    DefineStringFormat(1, new System.Drawing.Point(0, 40)),
                    DefineStringData(1, Helper_GetCharacterRange('!', ';')),
                    DefineStringFormat(2, new System.Drawing.Point(0, 80)),
                    DefineStringData(2, Helper_GetCharacterRange('<', 'V')),
                    DefineStringFormat(3, new System.Drawing.Point(0, 120)),
                    DefineStringData(3, Helper_GetCharacterRange('W', 'q')),
                    DefineStringFormat(4, new System.Drawing.Point(0, 160)),
                    DefineStringData(4, Helper_GetCharacterRange('r', '~')),
                    C_IssuePaper, 

                C_FormatInitialization, C_SetPrintArea(220), C_CutterControl_NoCut, 
                    DefineStringFormat(0, p),
                    C_SetPrintDensity1_0,
                    DefineStringData(0, "Print Density: Standard"),
                    DefineStringFormat(1, new System.Drawing.Point(0, 40)),
                    DefineStringData(1, Helper_GetCharacterRange('!', ';')),
                    DefineStringFormat(2, new System.Drawing.Point(0, 80)),
                    DefineStringData(2, Helper_GetCharacterRange('<', 'V')),
                    DefineStringFormat(3, new System.Drawing.Point(0, 120)),
                    DefineStringData(3, Helper_GetCharacterRange('W', 'q')),
                    DefineStringFormat(4, new System.Drawing.Point(0, 160)),
                    DefineStringData(4, Helper_GetCharacterRange('r', '~')),
                    C_IssuePaper, 

                C_FormatInitialization, C_SetPrintArea(220), C_CutterControl_NoCut, 
                    DefineStringFormat(0, p),
                    C_SetPrintDensity1_1,
                    DefineStringData(0, "Print Density: +1"),
                    DefineStringFormat(1, new System.Drawing.Point(0, 40)),
                    DefineStringData(1, Helper_GetCharacterRange('!', ';')),
                    DefineStringFormat(2, new System.Drawing.Point(0, 80)),
                    DefineStringData(2, Helper_GetCharacterRange('<', 'V')),
                    DefineStringFormat(3, new System.Drawing.Point(0, 120)),
                    DefineStringData(3, Helper_GetCharacterRange('W', 'q')),
                    DefineStringFormat(4, new System.Drawing.Point(0, 160)),
                    DefineStringData(4, Helper_GetCharacterRange('r', '~')),
                    C_IssuePaper, 

                C_FormatInitialization, C_SetPrintArea(220), C_CutterControl_NoCut, 
                    DefineStringFormat(0, p),
                    C_SetPrintDensity1_2,
                    DefineStringData(0, "Print Density: +2"),
                    DefineStringFormat(1, new System.Drawing.Point(0, 40)),
                    DefineStringData(1, Helper_GetCharacterRange('!', ';')),
                    DefineStringFormat(2, new System.Drawing.Point(0, 80)),
                    DefineStringData(2, Helper_GetCharacterRange('<', 'V')),
                    DefineStringFormat(3, new System.Drawing.Point(0, 120)),
                    DefineStringData(3, Helper_GetCharacterRange('W', 'q')),
                    DefineStringFormat(4, new System.Drawing.Point(0, 160)),
                    DefineStringData(4, Helper_GetCharacterRange('r', '~')),
                    C_IssuePaper, 

                C_FormatInitialization, C_SetPrintArea(220), C_CutterControl_FullCut(20), 
                    DefineStringFormat(0, p),
                    C_SetPrintDensity1_3,
                    DefineStringData(0, "Print Density: +3(Darkest)"),
                    DefineStringFormat(1, new System.Drawing.Point(0, 40)),
                    DefineStringData(1, Helper_GetCharacterRange('!', ';')),
                    DefineStringFormat(2, new System.Drawing.Point(0, 80)),
                    DefineStringData(2, Helper_GetCharacterRange('<', 'V')),
                    DefineStringFormat(3, new System.Drawing.Point(0, 120)),
                    DefineStringData(3, Helper_GetCharacterRange('W', 'q')),
                    DefineStringFormat(4, new System.Drawing.Point(0, 160)),
                    DefineStringData(4, Helper_GetCharacterRange('r', '~')),
                    C_IssuePaper, 
                    C_SetPrintDensity1_0 /*reset*/});
            }
        }

        /// <summary>
        /// Gets the command sequence defining a test print of Buzzer1
        /// </summary>
        public static byte[] TP_Buzzer1
        {
            get
            {
                return C_RingBuzzer1_400ms;
            }
        }

        /// <summary>
        /// Gets the command sequence defining a test print of Buzzer1
        /// </summary>
        public static byte[] DP_Buzzer1
        {
            get
            {
                return C_RingBuzzer1_400ms;
            }
        }

        /// <summary>
        /// Gets the command sequence defining a test print of Buzzer2
        /// </summary>
        public static byte[] TP_Buzzer2
        {
            get
            {
                return C_RingBuzzer2_400ms;
            }
        }

        /// <summary>
        /// Gets the command sequence defining a test print of the snout green operation.
        /// </summary>
        public static byte[] TP_SnoutGreen
        {
            get
            {
                return C_SnoutGreen;
            }
        }

        /// <summary>
        /// Gets the command sequence defining a test print of the snout red operation.
        /// </summary>
        public static byte[] TP_SnoutRed
        {
            get
            {
                return C_SnoutRed;
            }
        }

        /// <summary>
        /// Gets the command sequence defining a test print of peripheral2 activation for 200 milliseconds.
        /// </summary>
        public static byte[] TP_Peripheral2Activated200Milliseconds
        {
            get
            {
                return CommandHelperFunctions.Flatten(new byte[][]{
                C_FormatInitialization, 
                C_SetPrintArea(200), 
                C_ExternalDevice2DriveInstruction, 
                DefineStringFormat(0, new Point(0, 0)), 
                DefineStringData(0, CommandHelperFunctions.Sb("Cash Drawer 2 200mSec. Width")),
                C_CutterControl_FullCut(0), 
                C_IssuePaper});
            }
        }

        /// <summary>
        /// Gets the command sequence defining a test print of peripheral1 activation for 200 milliseconds.
        /// </summary>
        public static byte[] TP_Peripheral1Activated200Milliseconds
        {
            get
            {
                return CommandHelperFunctions.Flatten(new byte[][]{
                C_FormatInitialization, 
                C_SetPrintArea(200), 
                C_SetExternalDriverDevice1PulseWidth_200_DriverInstruction, 
                DefineStringFormat(0, new Point(0, 0)), 
                DefineStringData(0, CommandHelperFunctions.Sb("Cash Drawer 1 200mSec. Width")),
                C_CutterControl_FullCut(0), 
                C_IssuePaper});
            }
        }

        /// <summary>
        /// Gets the command sequence defining a test print of peripheral1 activation for 400 milliseconds.
        /// </summary>
        public static byte[] TP_Peripheral1Activated400Milliseconds
        {
            get
            {
                return CommandHelperFunctions.Flatten(new byte[][]{
                C_FormatInitialization, 
                C_SetPrintArea(200), 
                C_SetExternalDriverDevice1PulseWidth_400_DriverInstruction, 
                DefineStringFormat(0, new Point(0, 0)), 
                DefineStringData(0, CommandHelperFunctions.Sb("Cash Drawer 1 400mSec. Width")),
                C_CutterControl_FullCut(0), 
                C_IssuePaper});
            }
        }

        /// <summary>
        /// Gets the command sequence defining a test print of peripheral1 activation for 800 milliseconds.
        /// </summary>
        public static byte[] TP_Peripheral1Activated800Milliseconds
        {
            get
            {
                return CommandHelperFunctions.Flatten(new byte[][]{
                C_FormatInitialization, 
                C_SetPrintArea(200), 
                C_SetExternalDriverDevice1PulseWidth_800_DriverInstruction, 
                DefineStringFormat(0, new Point(0, 0)), 
                DefineStringData(0, CommandHelperFunctions.Sb("Cash Drawer 1 800mSec. Width")),
                C_CutterControl_FullCut(0), 
                C_IssuePaper});
            }
        }


        /// <summary>
        /// Gets the command sequence defining a test print of the current density.
        /// </summary>
        public static byte[] TP_CurrentDensity
        {
            get
            {
                return CommandHelperFunctions.Flatten(new byte[][]{
                C_FormatInitialization, C_Cancel2ColorPrintMode, C_SetPrintArea(220), C_CutterControl_FullCut(20), 
                    DefineStringFormat(0, new Point(0, 0)),
                    DefineStringData(0, "Current Density"),
                    DefineStringFormat(1, new System.Drawing.Point(0, 40)),
                    DefineStringData(1, Helper_GetCharacterRange('!', ';')),
                    DefineStringFormat(2, new System.Drawing.Point(0, 80)),
                    DefineStringData(2, Helper_GetCharacterRange('<', 'V')),
                    DefineStringFormat(3, new System.Drawing.Point(0, 120)),
                    DefineStringData(3, Helper_GetCharacterRange('W', 'q')),
                    DefineStringFormat(4, new System.Drawing.Point(0, 160)),
                    DefineStringData(4, Helper_GetCharacterRange('r', '~')),
                    C_IssuePaper});
            }
        }

        /// <summary>
        /// Gets the command sequence defining a test print of the current print speed.
        /// </summary>
        public static byte[] TP_CurrentPrintSpeed
        {
            get
            {
                return CommandHelperFunctions.Flatten(new byte[][]{
                C_FormatInitialization, 
                C_Cancel2ColorPrintMode,
                C_SetPrintArea(680), 
                C_CutterControl_FullCut(20), 
                DefineStringFormat(0, new Point(0, 0)),
                DefineStringData(0, "Print Speed: High Speed"),
                DefineStringFormat(1, new Point(0, 40)),
                DefineStringData(1, Helper_GetCharacterRange('!', '?')),
                DefineStringFormat(2, new Point(0, 80)),
                DefineStringData(2, Helper_GetCharacterRange('@', '^')),
                DefineStringFormat(3, new Point(0, 120)),
                DefineStringData(3, Helper_GetCharacterRange('_', '~')),
                DefineStringFormat(4, new Point(0, 160)),
                DefineStringData(4, Helper_GetCharacterRange('!', '?')),
                DefineStringFormat(5, new Point(0, 200)),
                DefineStringData(5, Helper_GetCharacterRange('@', '^')),
                DefineStringFormat(6, new Point(0, 240)),
                DefineStringData(6, Helper_GetCharacterRange('_', '~')),
                DefineStringFormat(7, new Point(0, 280)),
                DefineStringData(7, Helper_GetCharacterRange('!', '?')),
                DefineStringFormat(8, new Point(0, 320)),
                DefineStringData(8, Helper_GetCharacterRange('@', '^')),
                DefineStringFormat(9, new Point(0, 360)),
                DefineStringData(9, Helper_GetCharacterRange('_', '~')),
                DefineStringFormat(10, new Point(0, 400)),
                DefineStringData(10, Helper_GetCharacterRange('!', '?')),
                DefineStringFormat(11, new Point(0, 440)),
                DefineStringData(11, Helper_GetCharacterRange('@', '^')),
                DefineStringFormat(12, new Point(0, 480)),
                DefineStringData(12, Helper_GetCharacterRange('_', '~')),
                DefineStringFormat(13, new Point(0, 520)),
                DefineStringData(13, Helper_GetCharacterRange('!', '?')),
                DefineStringFormat(14, new Point(0, 560)),
                DefineStringData(14, Helper_GetCharacterRange('@', '^')),
                DefineStringFormat(15, new Point(0, 600)),
                DefineStringData(15, Helper_GetCharacterRange('_', '~')),
                C_IssuePaper});
            }
        }

        /// <summary>
        /// Gets the command sequence defining a test print of full character set.
        /// </summary>
        public static byte[] TP_FullCharacterSet
        {
            get
            {
                return CommandHelperFunctions.Flatten(new byte[][]{
                C_FormatInitialization, 
                C_Cancel2ColorPrintMode,
                C_SetPrintArea(640), 
                C_CutterControl_FullCut(20), 
                    DefineStringFormat(0, new Point(125, 0)),
                    DefineStringFormat(1, new Point(125, 40)),
                    DefineStringFormat(2, new Point(0, 80)),
                    DefineStringFormat(3, new Point(0, 120)),
                    DefineStringFormat(4, new Point(0, 160)),
                    DefineStringFormat(5, new Point(0, 200)),
                    DefineStringFormat(6, new Point(0, 240)),
                    DefineStringFormat(7, new Point(0, 280)),
                    DefineStringFormat(8, new Point(0, 320)),
                    DefineStringFormat(9, new Point(0, 360)),
                    DefineStringFormat(10, new Point(0, 400)),
                    DefineStringFormat(11, new Point(0, 440)),
                    DefineStringFormat(12, new Point(0, 480)),
                    DefineStringFormat(13, new Point(0, 520)),
                    DefineStringFormat(14, new Point(0, 560)),
                    DefineStringFormat(15, new Point(0, 600)),
                    DefineStringData(0, CommandHelperFunctions.Sb("")), //ASCII names
                    DefineStringData(1, CommandHelperFunctions.Sb("-------------------------------")),
                    DefineStringData(2, CommandHelperFunctions.Flatten(new byte[][]{CommandHelperFunctions.Sb("0x" + ((byte)32).ToString("X2") + ": "), CommandHelperFunctions.CreateByteRange(32, 47, 32)})),
                    DefineStringData(3, CommandHelperFunctions.Flatten(new byte[][]{CommandHelperFunctions.Sb("0x" + ((byte)48).ToString("X2") + ": "), CommandHelperFunctions.CreateByteRange(48, 63, 32)})),
                    DefineStringData(4, CommandHelperFunctions.Flatten(new byte[][]{CommandHelperFunctions.Sb("0x" + ((byte)64).ToString("X2") + ": "), CommandHelperFunctions.CreateByteRange(64, 79, 32)})),
                    DefineStringData(5, CommandHelperFunctions.Flatten(new byte[][]{CommandHelperFunctions.Sb("0x" + ((byte)80).ToString("X2") + ": "), CommandHelperFunctions.CreateByteRange(80, 95, 32)})),
                    DefineStringData(6, CommandHelperFunctions.Flatten(new byte[][]{CommandHelperFunctions.Sb("0x" + ((byte)96).ToString("X2") + ": "), CommandHelperFunctions.CreateByteRange(96, 111, 32)})),
                    DefineStringData(7, CommandHelperFunctions.Flatten(new byte[][]{CommandHelperFunctions.Sb("0x" + ((byte)112).ToString("X2") + ": "), CommandHelperFunctions.CreateByteRange(112, 127, 32)})),
                    DefineStringData(8, CommandHelperFunctions.Flatten(new byte[][]{CommandHelperFunctions.Sb("0x" + ((byte)128).ToString("X2") + ": "), CommandHelperFunctions.CreateByteRange(128, 143, 32)})),
                    DefineStringData(9, CommandHelperFunctions.Flatten(new byte[][]{CommandHelperFunctions.Sb("0x" + ((byte)144).ToString("X2") + ": "), CommandHelperFunctions.CreateByteRange(144, 159, 32)})),
                    DefineStringData(10, CommandHelperFunctions.Flatten(new byte[][]{CommandHelperFunctions.Sb("0x" + ((byte)160).ToString("X2") + ": "), CommandHelperFunctions.CreateByteRange(160, 175, 32)})),
                    DefineStringData(11, CommandHelperFunctions.Flatten(new byte[][]{CommandHelperFunctions.Sb("0x" + ((byte)176).ToString("X2") + ": "), CommandHelperFunctions.CreateByteRange(176, 191, 32)})),
                    DefineStringData(12, CommandHelperFunctions.Flatten(new byte[][]{CommandHelperFunctions.Sb("0x" + ((byte)192).ToString("X2") + ": "), CommandHelperFunctions.CreateByteRange(192, 207, 32)})),
                    DefineStringData(13, CommandHelperFunctions.Flatten(new byte[][]{CommandHelperFunctions.Sb("0x" + ((byte)208).ToString("X2") + ": "), CommandHelperFunctions.CreateByteRange(208, 223, 32)})),
                    DefineStringData(14, CommandHelperFunctions.Flatten(new byte[][]{CommandHelperFunctions.Sb("0x" + ((byte)224).ToString("X2") + ": "), CommandHelperFunctions.CreateByteRange(224, 239, 32)})),
                    DefineStringData(15, CommandHelperFunctions.Flatten(new byte[][]{CommandHelperFunctions.Sb("0x" + ((byte)240).ToString("X2") + ": "), CommandHelperFunctions.CreateByteRange(240, 255, 32)})),
                C_IssuePaper});
            }
        }



        /// <summary>
        /// Gets the command sequence defining a test print of a black mark.
        /// </summary>
        public static byte[] TP_BlackMark
        {
            get
            {
                Point p = new Point(0, 0);
                Size boxSize = new System.Drawing.Size(100, 60);
                return CommandHelperFunctions.Flatten(new byte[][]{
                C_FormatInitialization, 
                C_SetPrintArea(66), 
                C_CutterControl_FullCut(20), 
                        C_SetPrintDensity1_0,
                        C_DefineBox(boxSize, p),
                        C_IssuePaper});
            }
        }

        /// <summary>
        /// Gets the command sequence defining a test print of staggered lines.
        /// </summary>
        public static byte[] TP_StaggeredLines
        {
            get
            {
                Point p = new Point(0, 0);
                Size boxSize = new System.Drawing.Size(104, 192);
                return CommandHelperFunctions.Flatten(new byte[][]{
                C_FormatInitialization, C_SetPrintArea(250), C_CutterControl_FullCut(20), 
                    C_DefineSpaceLines(boxSize, p),
                    C_IssuePaper});
            }
        }

        /// <summary>
        /// Gets the command sequence defining a test print of staggered lines.
        /// </summary>
        public static byte[] TUP500StarPageMode_StaggeredLines
        {
            get
            {
                Point p = new Point(0, 0);
                Size boxSize = new System.Drawing.Size(80, 192);
                return CommandHelperFunctions.Flatten(new byte[][]{
                C_FormatInitialization, C_SetPrintArea(250), C_CutterControl_FullCut(20), 
                    C_DefineSpaceLines(boxSize, p),
                    C_IssuePaper});
            }
        }

        /// <summary>
        /// Gets the command sequence defining a test print of barcodes.
        /// </summary>
        public static byte[] TP_BarCodes
        {
            get
            {
                return CommandHelperFunctions.Flatten(new byte[][]{
                C_FormatInitialization, C_SetPrintArea(2000), C_CutterControl_FullCut(20),
                        DefineStringFormat(1, new Point(0, 0)),
                        DefineStringData(1, "UPC-E (123455)"),
                        DefineBarCodeFormat_UPC_E(1, new Point(0, 40)),                    /*A line of text printed above the bar code.*/
                        DefineBarCodeData(1, "01234500005"),
                        DefineStringFormat(2, new Point(70, 150)),
                        DefineStringData(2, "-"),
                        DefineStringFormat(3, new Point(0, 200)),
                        DefineStringData(3, "UPC-A (12345678901)"),
                        DefineBarCodeFormat_UPC_A(2, new Point(0, 240)),
                        DefineBarCodeData(2, "12345678901"),
                        DefineStringFormat(4, new Point(130, 350)),
                        DefineStringData(4, "-"),
                        DefineStringFormat(5, new Point(0, 400)),
                        DefineStringData(5, "JAN/EAN8 (12345670)"),
                        DefineBarCodeFormat_JAV_EAN8(3, new Point(0, 440)),
                        DefineBarCodeData(3, "12345670"),
                        DefineStringFormat(6, new Point(100, 550)),
                        DefineStringData(6, "-"),
                        DefineStringFormat(7, new Point(0, 600)),
                        DefineStringData(7, "JAN/EAN13 (1234567890128)"),
                        DefineBarCodeFormat_JAV_EAN13(4, new Point(0, 640)),    
                        DefineBarCodeData(4, "1234567890128"),
                        DefineStringFormat(8, new Point(110, 750)),
                        DefineStringData(8, "-"),
                        DefineStringFormat(9, new Point(0, 800)),
                        DefineStringData(9, "Code39 (ABC123)"),
                        DefineBarCodeFormat_Code39(5, new Point(0, 840)),
                        DefineBarCodeData(5, "ABC123"),
                        DefineStringFormat(10, new Point(200, 950)),
                        DefineStringData(10, "-"),
                        DefineStringFormat(11, new Point(0, 1000)),
                        DefineStringData(11, "ITF (123456)"),
                        DefineBarCodeFormat_ITF(6, new Point(0, 1040)),
                        DefineBarCodeData(6, "123456"),
                        DefineStringFormat(12, new Point(200, 1150)),
                        DefineStringData(12, "-"),
                        DefineStringFormat(13, new Point(0, 1200)),
                        DefineStringData(13, "Code128 (ABCD123456)"),
                        DefineBarCodeFormat_Code128(7, new Point(0, 1240)),
                        DefineBarCodeData(7, "ABCD123456"),
                        DefineStringFormat(14, new Point(160, 1350)),
                        DefineStringData(14, "-"),
                        DefineStringFormat(15, new Point(0, 1400)),
                        DefineStringData(15, "Code93 (ABCD123456)"),
                        DefineBarCodeFormat_Code93(8, new Point(0, 1440)),
                        DefineBarCodeData(8, "ABCD123456"),
                        DefineStringFormat(16, new Point(250, 1550)),
                        DefineStringData(16, "-"),
                        DefineStringFormat(17, new Point(0, 1600)),
                        DefineStringData(17, "NW-7 (A1234$/+B)"),
                        DefineBarCodeFormat_NW_7(9, new Point(0, 1640)),
                        DefineBarCodeData(9, "A1234$/+B"),
                        DefineStringFormat(18, new Point(200, 1750)),
                        DefineStringData(18, "-"),
                        C_IssuePaper});
            }
        }

        /// <summary>
        /// Gets the command sequence defining a test print of barcodes.
        /// </summary>
        public static byte[] DP_BarCodes
        {
            get
            {
                return CommandHelperFunctions.Flatten(new byte[][]{
                C_FormatInitialization, C_SetPrintArea(2000), C_CutterControl_FullCut(20),
                        DefineStringFormat(1, new Point(0, 0)),
                        DefineStringData(1, "ITF (123456)"),
                        DefineBarCodeFormat_ITF(1, new Point(0, 40)),
                        DefineBarCodeData(1, "123456"),
                        DefineStringFormat(2, new Point(70, 150)),
                        DefineStringData(2, ""),
                        C_IssuePaper});
            }
        }

        private static string Helper_GetCharacterRange(char start, char end)
        {
            string retVal = string.Empty;
            for (byte i = 0; i <= (end - start); i++)
                retVal += (char)(i + (byte)start);
            return retVal;
        }

        private static string Helper_IS(int number, int size)
        {
            string value = number.ToString();
            while (value.Length < size)
                value = "0" + value;
            return value;
        }

    } //class
} //Namespace
