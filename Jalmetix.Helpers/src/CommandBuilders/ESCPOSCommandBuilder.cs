/*
 * Builds raw ESC/POS byte sequences: bit-image print data for thermal and dot-matrix printers,
 * logo store and logo print commands, and paper cut commands. Every builder is static and returns
 * a new byte array. Image data comes from sampling each pixel with GetPixel, where a brightness
 * below 0.5 becomes a printed dot. The image builders first work out the exact buffer size and
 * then fill it through a running index. They rely on the new array starting at all zeros, so
 * padding rows and columns stay blank. The logo store builders take their sizes from the matching
 * Calculate methods, which also enforce the size limits, so any limit error is thrown before a
 * byte is written.
 */
using System;
using System.Drawing;

namespace Jalmetix.Helpers.CommandBuilders
{
    public sealed class ESCPOSCommandBuilder
    {
        /// <summary>
        /// Only Black exists, and BuildLogoStoreCommand2 throws for any other value.
        /// </summary>
        public enum ColorType
        {
            Black
        }

        /// <summary>
        /// BuildCutCommand maps each member to a byte sequence; NoCut has no case there and yields
        /// an empty array.
        /// </summary>
        public enum CutType
        {
            NoCut,
            FullCut,
            PartialCut,
            FullCutWithFeed,
            /// <summary>
            /// PartialWithFeed shares the underlying value of PartialCutWithFeed, so both produce
            /// the same bytes.
            /// </summary>
            PartialCutWithFeed, PartialWithFeed = PartialCutWithFeed,
        }

        /// <summary>
        /// Every member is static, so the private constructor keeps the class from being
        /// instantiated.
        /// </summary>
        private ESCPOSCommandBuilder() {/* Shuts up FXCop */}

        /// <summary>
        /// Builds the command data to print an image on a thermal printer.
        /// </summary>
        /// <param name="image">The image to print.</param>
        /// <returns>Byte array containing the command data</returns>
        public static byte[] BuildThermalImagePrintCommand(Bitmap image)
        {
            int width = image.Width;
            int height = image.Height;
            // The image is sent in horizontal bands 24 rows tall. Each band takes a 5-byte header,
            // three bytes per column and a 3-byte trailer. For example, width 10 and height 30
            // round up to 48 rows, which gives 2 bands of 5 + 30 + 3 = 38 bytes, or 76 in all. A
            // height of 0 gives zero bands and an empty array.
            byte[] commandData = new byte[RoundNumberTo24(height) / 24 * (3 + 2 + width * 3 + 3)];

            int index = 0;
            for (int y = 0; y < RoundNumberTo24(height) / 24; y++)
            {
                // The band header is three fixed bytes followed by the column count as two
                // little-endian bytes; a width of 300 gives 44, then 1.
                commandData[index++] = 0x1B;
                commandData[index++] = 0x2A;
                commandData[index++] = 0x21;
                commandData[index++] = (byte)(width % 256); // Low part width
                commandData[index++] = (byte)(width / 256); // High part width
                for (int x = 0; x < width; x++)
                {
                    // Each column takes three bytes that cover rows y*24 to y*24+23, with the top
                    // row in bit 7 of the first byte. The bound checks skip rows below the image,
                    // so the padding rows of the last band stay zero; the |= writes also depend on
                    // the array starting zeroed.
                    int currentHeight = y * 24;
                    if (currentHeight < height) commandData[index] |= (byte)(((image.GetPixel(x, currentHeight).GetBrightness() < 0.5) ? 1 : 0) << 7);
                    if (currentHeight + 1 < height) commandData[index] |= (byte)(((image.GetPixel(x, currentHeight + 1).GetBrightness() < 0.5) ? 1 : 0) << 6);
                    if (currentHeight + 2 < height) commandData[index] |= (byte)(((image.GetPixel(x, currentHeight + 2).GetBrightness() < 0.5) ? 1 : 0) << 5);
                    if (currentHeight + 3 < height) commandData[index] |= (byte)(((image.GetPixel(x, currentHeight + 3).GetBrightness() < 0.5) ? 1 : 0) << 4);
                    if (currentHeight + 4 < height) commandData[index] |= (byte)(((image.GetPixel(x, currentHeight + 4).GetBrightness() < 0.5) ? 1 : 0) << 3);
                    if (currentHeight + 5 < height) commandData[index] |= (byte)(((image.GetPixel(x, currentHeight + 5).GetBrightness() < 0.5) ? 1 : 0) << 2);
                    if (currentHeight + 6 < height) commandData[index] |= (byte)(((image.GetPixel(x, currentHeight + 6).GetBrightness() < 0.5) ? 1 : 0) << 1);
                    if (currentHeight + 7 < height) commandData[index] |= (byte)((image.GetPixel(x, currentHeight + 7).GetBrightness() < 0.5) ? 1 : 0);
                    // index advances after each group of 8 rows, so the three bytes of one column
                    // are written one after another before the next column starts.
                    index++;
                    if (currentHeight + 8 < height) commandData[index] |= (byte)(((image.GetPixel(x, currentHeight + 8).GetBrightness() < 0.5) ? 1 : 0) << 7);
                    if (currentHeight + 9 < height) commandData[index] |= (byte)(((image.GetPixel(x, currentHeight + 9).GetBrightness() < 0.5) ? 1 : 0) << 6);
                    if (currentHeight + 10 < height) commandData[index] |= (byte)(((image.GetPixel(x, currentHeight + 10).GetBrightness() < 0.5) ? 1 : 0) << 5);
                    if (currentHeight + 11 < height) commandData[index] |= (byte)(((image.GetPixel(x, currentHeight + 11).GetBrightness() < 0.5) ? 1 : 0) << 4);
                    if (currentHeight + 12 < height) commandData[index] |= (byte)(((image.GetPixel(x, currentHeight + 12).GetBrightness() < 0.5) ? 1 : 0) << 3);
                    if (currentHeight + 13 < height) commandData[index] |= (byte)(((image.GetPixel(x, currentHeight + 13).GetBrightness() < 0.5) ? 1 : 0) << 2);
                    if (currentHeight + 14 < height) commandData[index] |= (byte)(((image.GetPixel(x, currentHeight + 14).GetBrightness() < 0.5) ? 1 : 0) << 1);
                    if (currentHeight + 15 < height) commandData[index] |= (byte)((image.GetPixel(x, currentHeight + 15).GetBrightness() < 0.5) ? 1 : 0);
                    index++;
                    if (currentHeight + 16 < height) commandData[index] |= (byte)(((image.GetPixel(x, currentHeight + 16).GetBrightness() < 0.5) ? 1 : 0) << 7);
                    if (currentHeight + 17 < height) commandData[index] |= (byte)(((image.GetPixel(x, currentHeight + 17).GetBrightness() < 0.5) ? 1 : 0) << 6);
                    if (currentHeight + 18 < height) commandData[index] |= (byte)(((image.GetPixel(x, currentHeight + 18).GetBrightness() < 0.5) ? 1 : 0) << 5);
                    if (currentHeight + 19 < height) commandData[index] |= (byte)(((image.GetPixel(x, currentHeight + 19).GetBrightness() < 0.5) ? 1 : 0) << 4);
                    if (currentHeight + 20 < height) commandData[index] |= (byte)(((image.GetPixel(x, currentHeight + 20).GetBrightness() < 0.5) ? 1 : 0) << 3);
                    if (currentHeight + 21 < height) commandData[index] |= (byte)(((image.GetPixel(x, currentHeight + 21).GetBrightness() < 0.5) ? 1 : 0) << 2);
                    if (currentHeight + 22 < height) commandData[index] |= (byte)(((image.GetPixel(x, currentHeight + 22).GetBrightness() < 0.5) ? 1 : 0) << 1);
                    if (currentHeight + 23 < height) commandData[index] |= (byte)((image.GetPixel(x, currentHeight + 23).GetBrightness() < 0.5) ? 1 : 0);
                    index++;
                }
                // Three fixed trailer bytes close every band, after all of its columns.
                commandData[index++] = 0x1B; // The Custom Function Code Command, see the CMD manual
                commandData[index++] = 0x4A; // -------------------------- //
                commandData[index++] = 0x18; // -------------------------- //
            }
            return commandData;
        }
        /// <summary>
        /// Copies the image, then for every column and each of the 8 rows of band raw calls
        /// ShiftBit with a bit height of 8. Dots are OR-ed into TestImadeData by column index, so
        /// that array needs at least image.Width bytes.
        /// </summary>
        private static void ConvertTestDataESC(int raw, byte[] TestImadeData, Bitmap image)
        {
            Bitmap Picdata = new Bitmap(image);
            for (int TestWide = 0; TestWide < image.Width; TestWide++)
            {
                for (int TestHeight = 0; TestHeight < 8; TestHeight++)
                {
                    ShiftBit(Picdata, TestWide, 8, TestHeight, TestImadeData, raw);
                }
            }
        }
        /// <summary>
        /// Works like ConvertTestDataESC, but reads only the first Lastraw rows of band raw, for a
        /// final band shorter than 8 rows.
        /// </summary>
        private static void ConvertLastTestDataESC(int raw, byte[] TestImadeData, int Lastraw, Bitmap image)
        {
            Bitmap Picdata = new Bitmap(image);
            for (int TestWide = 0; TestWide < image.Width; TestWide++)
            {
                for (int TestHeight = 0; TestHeight < Lastraw; TestHeight++)
                {
                    ShiftBit(Picdata, TestWide, 8, TestHeight, TestImadeData, raw);
                }
            }
        }
        /// <summary>
        /// Sets one bit of TestImadeData[TestWide] when the pixel at row TestHeight + raw * bit has
        /// a red value of 0. The bit position is 7 minus bitNum % 8, so row 0 lands in 0x80 and row
        /// 7 in 0x01.
        /// </summary>
        private static void ShiftBit(Bitmap picData, int TestWide, int bit, int TestHeight, byte[] TestImadeData, int raw)
        {
            int bitNum;
            // With a bit height of 16, two rows share one bit position, so rows 2 and 3 both map
            // to bitNum 1; any other bit height uses the row number as it is.
            if (bit == 16)
                bitNum = TestHeight / 2; // 雙倍寬
            else
                bitNum = TestHeight; // 單倍寬

            // Any exception, such as GetPixel receiving a row below the image, is swallowed and
            // leaves that bit clear.
            try
            {
                if (picData.GetPixel(TestWide, TestHeight + raw * bit).R == 0)
                {
                    switch (bitNum % 8)
                    {
                        case 7:
                            TestImadeData[TestWide] |= 0x1; break;

                        case 6:
                            TestImadeData[TestWide] |= 0x2; break;

                        case 5:
                            TestImadeData[TestWide] |= 0x4; break;

                        case 4:
                            TestImadeData[TestWide] |= 0x8; break;

                        case 3:
                            TestImadeData[TestWide] |= 0x10; break;

                        case 2:
                            TestImadeData[TestWide] |= 0x20; break;

                        case 1:
                            TestImadeData[TestWide] |= 0x40; break;

                        case 0:
                            TestImadeData[TestWide] |= 0x80; break;
                    }
                }
            }
            catch { }
        }

        /// <summary>
        /// Builds the command data to print an image on a dot matrix printer.
        /// </summary>
        /// <param name="image">The image to print.</param>
        /// <returns>Byte array containing the command data</returns>
        public static byte[] BuildDotMatrixImagePrintCommand(Bitmap image)
        {
            int width = image.Width;
            int height = image.Height;
            int ESCForInit = 2;
            // The image is split into 8-row bands after its height is rounded up to a multiple of
            // 8. Each band costs 5 header bytes, one byte per column and 5 trailer bytes, and the
            // 2 initial bytes are counted once. For width 100 and height 20: 24 rows make 3 bands,
            // giving 2 + 3 * 110 = 332 bytes.
            int commandHeadersSize = (RoundNumberTo8(height) / 8);
            int imageBytes = 5 + width + 3 + 2;
            byte[] commandData = new byte[ESCForInit + commandHeadersSize * imageBytes];

            int index = 0;
            // These two bytes start the stream once, before any band.
            commandData[index++] = 0x1B;
            commandData[index++] = 0x40;

            for (int y = 0; y < RoundNumberTo8(height) / 8; y++)
            {
                commandData[index++] = 0x1B;
                commandData[index++] = 0x2A;
                commandData[index++] = 0x01;
                commandData[index++] = (byte)(width % 256); // Low part width
                commandData[index++] = (byte)(width / 256); // High part width
                for (int x = 0; x < width; x++)
                {
                    // One byte per column holds rows y*8 to y*8+7, with the top row in bit 7; rows
                    // below the image are skipped and stay zero.
                    int currentHeight = y * 8;
                    if (currentHeight < height) commandData[index] |= (byte)(((image.GetPixel(x, currentHeight).GetBrightness() < 0.5) ? 1 : 0) << 7);
                    if (currentHeight + 1 < height) commandData[index] |= (byte)(((image.GetPixel(x, currentHeight + 1).GetBrightness() < 0.5) ? 1 : 0) << 6);
                    if (currentHeight + 2 < height) commandData[index] |= (byte)(((image.GetPixel(x, currentHeight + 2).GetBrightness() < 0.5) ? 1 : 0) << 5);
                    if (currentHeight + 3 < height) commandData[index] |= (byte)(((image.GetPixel(x, currentHeight + 3).GetBrightness() < 0.5) ? 1 : 0) << 4);
                    if (currentHeight + 4 < height) commandData[index] |= (byte)(((image.GetPixel(x, currentHeight + 4).GetBrightness() < 0.5) ? 1 : 0) << 3);
                    if (currentHeight + 5 < height) commandData[index] |= (byte)(((image.GetPixel(x, currentHeight + 5).GetBrightness() < 0.5) ? 1 : 0) << 2);
                    if (currentHeight + 6 < height) commandData[index] |= (byte)(((image.GetPixel(x, currentHeight + 6).GetBrightness() < 0.5) ? 1 : 0) << 1);
                    if (currentHeight + 7 < height) commandData[index] |= (byte)((image.GetPixel(x, currentHeight + 7).GetBrightness() < 0.5) ? 1 : 0);
                    index++;
                }
                // Five trailer bytes follow each band, and the last two are a carriage return and
                // a line feed.
                commandData[index++] = 0x1B; // The Custom Function Code Command, see the CMD manual
                commandData[index++] = 0x33; // -------------------------- //
                commandData[index++] = 0x10; // -------------------------- //
                commandData[index++] = 0x0D; // -------------------------- //
                commandData[index++] = 0x0A; // -------------------------- //
            }
            return commandData;
        }

        /// <summary>
        /// Builds the command data to store a logo image. Currently still needs to be printed to be activated.
        /// </summary>
        /// <param name="logoImages">The logo images to store, only allows for a maximum of 255 logos.</param>
        /// <returns>Byte array containing the command data</returns>
        public static byte[] BuildLogoStoreCommand(Bitmap[] logoImages)
        {
            // The image count is written as a single byte, so more than 255 images is rejected
            // before any other work.
            if (logoImages.Length > 255) throw new ArgumentException(Properties.Resources.String_TooManyLogos);
            // The size calculation also checks every image against the size limits, so an
            // oversized image throws before any data is written.
            byte[] commandData = new byte[CalculateLogoStoreCommandSize(logoImages, true)];
            int index = 0;
            commandData[index++] = 0x1C; // Command FS q n
            commandData[index++] = 0x71; // -------------------------- //
            // The header is two command bytes plus the image count; each image then follows with
            // its own 4 size bytes and its data.
            commandData[index++] = (byte)logoImages.Length;
            foreach (Bitmap image in logoImages)
            {
                int imageWidth = image.Width;
                int imageHeight = image.Height;
                int printerWidth = RoundNumberTo8(imageWidth);
                int printerHeight = RoundNumberTo8(imageHeight);

                // Width and height are sent in units of 8 dots after rounding up, each as a low
                // byte and then a high byte; a 10 x 10 image is sent as 2 by 2.
                commandData[index++] = (byte)((printerWidth / 8) % 256);
                commandData[index++] = (byte)((printerWidth / 8) / 256);
                commandData[index++] = (byte)((printerHeight / 8) % 256);
                commandData[index++] = (byte)((printerHeight / 8) / 256);

                // The data is column-major: each padded column gets one byte per 8-row band, with
                // the top row in bit 7. A 10 x 10 image gives 16 columns x 2 bands = 32 bytes.
                for (int x = 0; x < printerWidth; x++)
                {
                    for (int y = 0; y < printerHeight / 8; y++)
                    {
                        // Padding columns beyond the image width are set to zero here, while
                        // padding rows inside a band are skipped and stay zero.
                        if (x >= imageWidth)
                        {
                            commandData[index] = 0x00;
                        }
                        else
                        {
                            int currentHeight = y * 8;
                            if (currentHeight < imageHeight)
                                commandData[index] |= (byte)(((image.GetPixel(x,
                                                     currentHeight).GetBrightness() < 0.5) ? 1 : 0) << 7);
                            if (currentHeight + 1 < imageHeight)
                                commandData[index] |= (byte)(((image.GetPixel(x,
                                                     currentHeight + 1).GetBrightness() < 0.5) ? 1 : 0) << 6);
                            if (currentHeight + 2 < imageHeight)
                                commandData[index] |= (byte)(((image.GetPixel(x,
                                                     currentHeight + 2).GetBrightness() < 0.5) ? 1 : 0) << 5);
                            if (currentHeight + 3 < imageHeight)
                                commandData[index] |= (byte)(((image.GetPixel(x,
                                                     currentHeight + 3).GetBrightness() < 0.5) ? 1 : 0) << 4);
                            if (currentHeight + 4 < imageHeight)
                                commandData[index] |= (byte)(((image.GetPixel(x,
                                                     currentHeight + 4).GetBrightness() < 0.5) ? 1 : 0) << 3);
                            if (currentHeight + 5 < imageHeight)
                                commandData[index] |= (byte)(((image.GetPixel(x,
                                                     currentHeight + 5).GetBrightness() < 0.5) ? 1 : 0) << 2);
                            if (currentHeight + 6 < imageHeight)
                                commandData[index] |= (byte)(((image.GetPixel(x,
                                                     currentHeight + 6).GetBrightness() < 0.5) ? 1 : 0) << 1);
                            if (currentHeight + 7 < imageHeight)
                                commandData[index] |= (byte)((image.GetPixel(x,
                                                     currentHeight + 7).GetBrightness() < 0.5) ? 1 : 0);
                        }
                        index++;
                    }
                }
            }
            return commandData;
        }

        /// <summary>
        /// Return the length of a given logo store command
        /// </summary>
        /// <param name="logoImages">A list of logo's to store.</param>
        /// <param name="includeCommandSize">Whether the size should include the actual command size (Command + Amount of logos)</param>
        /// <returns></returns>
        public static int CalculateLogoStoreCommandSize(Bitmap[] logoImages, bool includeCommandSize)
        {
            int commandSize = 0;
            // The flag adds 3 bytes for the command header and 4 bytes per image for its size
            // fields; without the flag only data bytes are counted.
            if (includeCommandSize) commandSize += 3;
            foreach (Bitmap image in logoImages)
            {
                if (includeCommandSize) commandSize += 4;
                int imageWidth = image.Width;
                int imageHeight = image.Height;
                int printerWidth = RoundNumberTo8(imageWidth);
                int printerHeight = RoundNumberTo8(imageHeight);
                int printerMemoryWidth = printerWidth;
                int printerMemoryHeight = printerHeight / 8;

                // The limits apply to the rounded sizes. A width of 1017 rounds to 1024 and is
                // rejected, and so is any height needing more than 288 bands, that is, over 2304
                // rows. The check runs whatever the flag is.
                if (printerMemoryWidth > 1023 || printerMemoryHeight > 288)
                    throw new ArgumentException(Properties.Resources.String_Exceed_MaxLogoSize);

                // One byte is counted per padded column per 8-row band, matching the data loop in
                // BuildLogoStoreCommand.
                commandSize += (printerMemoryWidth * printerMemoryHeight);
            }
            return commandSize;
        }

        /// <summary>
        /// Builds the command data to store a logo image. Currently still needs to be printed to be activated.
        /// </summary>
        /// <param name="logoImage">The logo image to store.</param>
        /// <param name="keyCode">KeyCode check ESC/POS manual RF -> GS8L</param>
        /// <param name="colorType">Currently only supports Black</param>
        /// <returns>Byte array containing the command data</returns>
        public static byte[] BuildLogoStoreCommand2(Bitmap logoImage, char[] keyCode, ColorType colorType)
        {
            // Any colour other than Black throws before the key code is looked at.
            if (colorType != ColorType.Black)
                throw new NotImplementedException();

            // A keyCode of any other length returns null instead of throwing, so callers must
            // check the result for null.
            if (keyCode.Length != 2)
                return null;

            byte[] commandData = new byte[CalculateLogoStoreCommand2Size(logoImage, true)];
            int index = 0;

            commandData[index++] = 0x1D; // Command GS 8 L
            commandData[index++] = 0x38; // -------------------------- //
            commandData[index++] = 0x4C; // -------------------------- //

            // pL counts every byte after the four pL bytes, that is, the whole command minus its 7
            // header bytes. It is written little-endian over four bytes.
            int pL = CalculateLogoStoreCommand2Size(logoImage, false);
            commandData[index++] = (byte)(pL % 256);
            commandData[index++] = (byte)((pL / 256) % 256);
            commandData[index++] = (byte)((pL / 65536) % 256);
            commandData[index++] = (byte)((pL / 16777216) % 256);

            commandData[index++] = 0x30; // Group 48
            commandData[index++] = 0x43; // Function 67

            commandData[index++] = 0x30; // Store by pressing Function key F1-F10 (A)
            // Each char is narrowed to a byte, which keeps only its low 8 bits.
            commandData[index++] = (byte)keyCode[0]; // KeyCode first code (check ESC/POS manual RF -> GS8L)
            commandData[index++] = (byte)keyCode[1]; // KeyCode second code (check ESC/POS manual RF -> GS8L)
            commandData[index++] = 0x01; // Color number 1 (B)

            int imageWidth = logoImage.Width;
            int imageHeight = logoImage.Height;
            int printerWidth = RoundNumberTo8(imageWidth);
            int printerHeight = RoundNumberTo8(imageHeight);
            int printerMemoryWidth = printerWidth / 8;
            int printerMemoryHeight = imageHeight;

            // The real image width goes into these bytes, while each data row below is padded to
            // whole bytes.
            commandData[index++] = (byte)(imageWidth % 256); // Width
            commandData[index++] = (byte)(imageWidth / 256); // ------- //
            commandData[index++] = (byte)(imageHeight % 256); // Height
            commandData[index++] = (byte)(imageHeight / 256); // ------ //

            commandData[index++] = 0x31; // Fixed for the moment

            // The data is row-major: each row packs 8 horizontal pixels per byte with the leftmost
            // in bit 7, and columns past the image width stay zero. A 20 x 3 image pads to 24
            // columns, so 3 bytes per row and 9 bytes in all.
            for (int y = 0; y < printerMemoryHeight; y++)
            {
                for (int x = 0; x < printerWidth; x += 8)
                {
                    for (int i = 0; i < 8; i++)
                    {
                        if (x + i < imageWidth)
                            commandData[index] += (byte)(((logoImage.GetPixel(x + i,
                                                            y).GetBrightness() < 0.5) ? 1 : 0) << (7 - i));
                    }
                    index++;
                }
            }
            return commandData;
        }

        ///<summary>
        /// Return the length of a given logo store command
        /// </summary>
        /// <param name="logoImage">The logo to store.</param>
        /// <param name="includeCommandSize">Whether the size should include the actual command size (Command + Amount of logos)</param>
        /// <returns></returns>
        public static int CalculateLogoStoreCommand2Size(Bitmap logoImage, bool includeCommandSize)
        {
            int commandSize = 0;

            // The 7 optional bytes are the command and the pL field; the 10 that always follow are
            // the function, key, colour and size bytes. For a 20 x 3 image this gives 10 + 1 + 9 =
            // 20 without the header and 27 with it.
            if (includeCommandSize)
                commandSize += 7;
            commandSize += 10;

            int imageWidth = logoImage.Width;
            int imageHeight = logoImage.Height;
            int printerWidth = RoundNumberTo8(imageWidth);
            int printerHeight = RoundNumberTo8(imageHeight);
            int printerMemoryWidth = printerWidth / 8;
            int printerMemoryHeight = imageHeight;

            commandSize++; // For Fixed byte (0x31, 49)

            commandSize += (printerMemoryWidth * printerMemoryHeight);
            return commandSize;
        }

        /// <summary>
        /// Builds a logo print command that prints the logo of a speciffic logo number.
        /// </summary>
        /// <param name="logoNumber"> The logo number (starting at 1), of the logo that should be printed.</param>
        /// <returns>Byte array containing the command data</returns>
        public static byte[] BuildLogoPrintCommand(byte logoNumber)
        {
            // Logo numbers start at 1, so 0 is rejected; any value from 1 to 255 is accepted
            // without checking how many logos are stored.
            if (logoNumber == 0)
                throw new ArgumentException(Properties.Resources.String_Invalid_LogoNumber);
            byte[] commandData = new byte[4];
            int index = 0;
            commandData[index++] = 0x1C; // Command FS p
            commandData[index++] = 0x70; // -------------------------- //
            commandData[index++] = logoNumber;
            commandData[index++] = 0x30; // Store to n = 48
            return commandData;
        }

        /// <summary>
        /// Rounds up to the next multiple of 8: 13 gives 16, while 16 and 0 stay as they are.
        /// </summary>
        private static int RoundNumberTo8(int roundNumber)
        {
            if (roundNumber % 8 == 0) return roundNumber;
            else return roundNumber + (8 - (roundNumber % 8));
        }

        /// <summary>
        /// Rounds up to the next multiple of 24: 30 gives 48, and 24 stays 24.
        /// </summary>
        private static int RoundNumberTo24(int roundNumber)
        {
            if (roundNumber % 24 == 0) return roundNumber;
            else return roundNumber + (24 - (roundNumber % 24));
        }

        /// <summary>
        /// Build a ESCPOS cut command.
        /// </summary>
        /// <param name="cutType">the type of cut to build the command for.</param>
        /// <returns>The esc pos command as a byte array</returns>
        public static byte[] BuildCutCommand(CutType cutType)
        {
            // The with-feed variants put a fourth byte of 0 after the mode byte, while the plain
            // cuts are three bytes long.
            switch (cutType)
            {
                case CutType.FullCut:
                    return new byte[] { 0x1D, 0x56, 0x00 };
                case CutType.FullCutWithFeed:
                    return new byte[] { 0x1D, 0x56, 65, 0x00 };
                case CutType.PartialCut:
                    return new byte[] { 0x1D, 0x56, 0x01 };
                case CutType.PartialCutWithFeed:
                    return new byte[] { 0x1D, 0x56, 66, 0x00 };
            }
            // NoCut and any value outside the handled cases fall through to an empty array, so
            // appending the result adds nothing.
            return new byte[] { };
        }
    }
}
