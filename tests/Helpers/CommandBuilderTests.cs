/*
 * Checks the byte layouts the Star and ESC/POS command builders produce for storing and printing
 * logos and for cutting. One small bitmap with two black corner pixels makes the position of each
 * set bit visible in the output. SmallLogo gives each call a fresh bitmap, and Slice cuts out the
 * part of a command that an assertion compares.
 */
using System;
using System.Drawing;
using Jalmetix.Helpers.CommandBuilders;
using Xunit;

namespace Jalmetix.Tests.Helpers
{
    public class CommandBuilderTests
    {
        /// <summary>
        /// 10 x 3 white bitmap with black pixels at (0, 0) and (9, 2).
        /// </summary>
        private static Bitmap SmallLogo()
        {
            Bitmap bitmap = new Bitmap(10, 3);
            using (Graphics graphics = Graphics.FromImage(bitmap))
            {
                graphics.Clear(Color.White);
            }
            // The black pixels sit in opposite corners: (0, 0) lands in the first data byte and
            // (9, 2) near the end, so a wrong byte order or bit order moves one of them.
            bitmap.SetPixel(0, 0, Color.Black);
            bitmap.SetPixel(9, 2, Color.Black);
            return bitmap;
        }

        [Fact]
        public void StarLogoStoreIsColumnMajorPaddedToEightDots()
        {
            byte[] command = StarCommandBuilder.BuildLogoStoreCommand(new[] { SmallLogo() });

            // ESC FS q n, then width 16 and height 8 in 8-dot units, then one byte per column.
            Assert.Equal(new byte[] { 0x1B, 0x1C, 0x71, 1, 2, 0, 1, 0 }, Slice(command, 0, 8));
            // Padding 10 x 3 up to 16 x 8 gives 16 columns, each one byte tall, after the 8-byte
            // header.
            Assert.Equal(8 + 16, command.Length);
            // Pixel (0, 0) is the top dot of column 0, which is the most significant bit.
            Assert.Equal(0x80, command[8]);
            // Pixel (9, 2) is the third dot from the top of column 9, and 0x80 shifted right twice
            // is 0x20.
            Assert.Equal(0x20, command[8 + 9]);
            // The padding must stay white, so only the two set bytes may be non-zero.
            Assert.Equal(2, Array.FindAll(Slice(command, 8, 16), b => b != 0).Length);
            // The size calculation must agree with the length of the command built from the same
            // input.
            Assert.Equal(command.Length, StarCommandBuilder.CalculateLogoStoreCommandSize(new[] { SmallLogo() }, true));
        }

        [Fact]
        public void KeyCodeLogoStoreIsRowMajorAndStarPrefixesEsc()
        {
            byte[] command = ESCPOSCommandBuilder.BuildLogoStoreCommand2(SmallLogo(), new[] { 'A', '1' }, ESCPOSCommandBuilder.ColorType.Black);

            // GS 8 L, 4 length bytes, 48 67 48 kc1 kc2 1, width 10, height 3, 49, then 2 bytes a row.
            int length = 11 + 2 * 3;
            // The length field counts the 11 bytes from 48 through 49 plus the data. Ten pixels
            // need 2 bytes a row, and 3 rows give 6, so the total is 17.
            Assert.Equal(new byte[] { 0x1D, 0x38, 0x4C, (byte)length, 0, 0, 0, 0x30, 0x43, 0x30, (byte)'A', (byte)'1', 1, 10, 0, 3, 0, 0x31 }, Slice(command, 0, 18));
            // Row 0 starts with 0x80 for pixel (0, 0). In row 2, pixel (9, 2) is bit 1 of the
            // second byte, which is 0x40.
            Assert.Equal(new byte[] { 0x80, 0, 0, 0, 0, 0x40 }, Slice(command, 18, 6));

            byte[] star = StarCommandBuilder.BuildLogoStoreCommand2(SmallLogo(), new[] { 'A', '1' }, StarCommandBuilder.ColorType.Mono);
            Assert.Equal(0x1B, star[0]);
            // Apart from the leading 0x1B, the Star builder's key-code command is the ESC/POS one
            // byte for byte.
            Assert.Equal(command, Slice(star, 1, star.Length - 1));
        }

        [Fact]
        public void PrintAndCutCommands()
        {
            Assert.Equal(new byte[] { 0x1B, 0x1C, 0x70, 2, 0x30 }, StarCommandBuilder.BuildLogoPrintCommand(2));
            Assert.Equal(new byte[] { 0x1C, 0x70, 2, 0x30 }, ESCPOSCommandBuilder.BuildLogoPrintCommand(2));
            // Logo number 0 is refused with an ArgumentException whose message mentions the logo
            // number.
            ArgumentException e = Assert.Throws<ArgumentException>(() => StarCommandBuilder.BuildLogoPrintCommand(0));
            Assert.Contains("logo number", e.Message);
            Assert.Equal(new byte[] { 0x1D, 0x56, 66, 0x00 }, ESCPOSCommandBuilder.BuildCutCommand(ESCPOSCommandBuilder.CutType.PartialWithFeed));
            // The ESC/POS partial cut with feed is GS V 66 0, the bytes the logo tests later find
            // in the printer log as 1d 56 42 00.
            Assert.Equal(StarCommandBuilder.ParcialCutWithFeed, StarCommandBuilder.BuildCutCommand(StarCommandBuilder.CutType.PartialWithFeed));
        }

        /// <summary>
        /// Copies count bytes starting at start, and throws if that range runs past the end of
        /// data.
        /// </summary>
        private static byte[] Slice(byte[] data, int start, int count)
        {
            byte[] part = new byte[count];
            Array.Copy(data, start, part, 0, count);
            return part;
        }
    }
}
