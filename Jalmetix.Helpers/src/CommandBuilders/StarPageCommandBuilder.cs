using System;
using System.Collections.Generic;
using Jalmetix.Helpers.Properties;
using System.Drawing;

namespace Jalmetix.Helpers.CommandBuilders
{
    /// <summary>
    /// <c>StarPageCommandBuilder</c> helps to generate common commands
    /// for star models that supports the page mode.
    /// <c>StarPageCommandBuilder</c> cannot be instantiated.
    /// </summary>
    public sealed class StarPageCommandBuilder
    {
        #region Private/Protected Constructor

        private StarPageCommandBuilder()
        {
        }

        #endregion

        #region Constant

        private const int STAR_PAGE_MODE_MAX_HEIGHT_MILLIS = 250;
        private const int STAR_PAGE_MODE_MAX_HEIGHT_DOTS = 2000;

        #endregion

        #region Public Shared Methods

        /// <summary>
        /// Construct a image print graphic command for thermal page mode.
        /// </summary>
        /// <param name="image"></param>
        /// <returns></returns>
        /// <exception cref="System.ArgumentOutOfRangeException">
        /// </exception>
        public static byte[] BuildThermalPageModeImagePrintCommand(Bitmap image, int maxHeightDots)
        {
            // Output order is clear buffer, set area, raster data, print, then back to standard
            // mode.
            List<byte> res = new List<byte>();
            //clear page buffer. ESC C LF0:
            byte[] pageBufferClearCommand = new byte[] { 27, 67, 10, 0 };
            res.AddRange(pageBufferClearCommand);
            //计算调整后图片高度
            int adjustedImageHeightDiv8 = 0;
            int adjustedImageHeight = 0;
            // Taller images are cut at maxHeightDots and the rows below are never read.
            if (image.Height > maxHeightDots)
            {
                //传出参数为输出参数允许的最大值
                adjustedImageHeightDiv8 = RoundNumberTo8(maxHeightDots) / 8;
                adjustedImageHeight = maxHeightDots;
            }
            else
            {
                // Area height is in 8-dot units rounded up, e.g. 100 rows gives
                // RoundNumberTo8(100)=104, so 13.
                adjustedImageHeightDiv8 = RoundNumberTo8(image.Height) / 8;
                adjustedImageHeight = image.Height;
            }
            // Fixed-width ASCII digits; a height of 10000 or more gives five digits and only the
            // first four are sent.
            char[] heightDots = adjustedImageHeight.ToString("D4").ToCharArray();
            char[] paramOne = adjustedImageHeightDiv8.ToString("D3").ToCharArray();
            //取得调整后图片宽度
            int adjustedImageWidth = RoundNumberTo8(image.Width);
            int adjustedImageWidthDiv8 = adjustedImageWidth / 8;

            // Over 104 bytes (832 dots) per row is rejected before any pixel is read.
            if (adjustedImageWidthDiv8 > 104)
            {
                throw new ArgumentOutOfRangeException();
            }

            // Zero-padded to three ASCII digits as the print area and raster header expect.
            char[] paramTwo = adjustedImageWidthDiv8.ToString("D3").ToCharArray();
            //set print area in page. ESC D n n n 0 LF0
            byte[] pageModeSetPrintAreaCommand = new byte[]{
				27,68,
				(byte)paramOne[0],
				(byte)paramOne[1],
				(byte)paramOne[2],
				48,
				10,
				0
			};
            res.AddRange(pageModeSetPrintAreaCommand);
            //add raster image print command: ESC Q ; 0000,0000,height,width, data
            List<byte> imgData = new List<byte>(new byte[] { 27, 81, 59, 48, 48, 48, 48, 44, 48, 48, 48, 48, 44 });
            imgData.AddRange(new byte[] { 
				(byte)heightDots[0], 
				(byte)heightDots[1], 
				(byte)heightDots[2], 
				(byte)heightDots[3], 
				44 
			});
            imgData.AddRange(new byte[] { 
				(byte)paramTwo[0], 
				(byte)paramTwo[1], 
				(byte)paramTwo[2], 
				44 
			});
            // Each row is the packed bytes followed by a line feed (10).
            for (int y = 0; y < adjustedImageHeight; y++)
            {
                for (int x = 0; x < adjustedImageWidthDiv8; x++)
                {
                    int start = x * 8;
                    byte b = 0;

                    for (int j = 0; j < 8; j++)
                    {
                        // Padding bits past the real image width stay 0, which is white.
                        if (start + j < image.Width)
                        {
                            // Brightness below 0.5 becomes a black dot; the leftmost pixel is the
                            // most significant bit.
                            b |= (byte)((image.GetPixel(start + j, y).GetBrightness() < 0.5 ? 1 : 0) << (7 - j));
                        }
                    }
                    imgData.Add(b);
                }
                imgData.Add(10);
            }
            // Trailing 0 ends the raster data before the page print command.
            imgData.Add(0);
            res.AddRange(imgData.ToArray());

            //page mode print the data in the buffer
            byte[] pageModePrintCommand = new byte[] { 27, 66, 10, 0 };
            res.AddRange(pageModePrintCommand);

            //to standard mode
            byte[] toStandardCommand = new byte[] { 27, 73, 10, 0 };
            res.AddRange(toStandardCommand);

            return res.ToArray();
        }

        /// <summary>
        /// 向上取8的倍数（主要用于取得星形打印机打印整图片的宽度和高度）
        /// </summary>
        /// <param name="roundNumber"></param>
        /// <returns></returns>
        private static int RoundNumberTo8(int roundNumber)
        {
            // Rounds up to a multiple of 8, e.g. 13 becomes 16 and 16 stays 16; negatives are not
            // handled.
            if (roundNumber % 8 == 0)
            {
                return roundNumber;
            }
            else
            {
                return roundNumber + (8 - roundNumber % 8);
            }
        }

        /// <summary>
        /// Construct a cut command.
        /// </summary>
        /// <param name="cutType"></param>
        /// <returns></returns>
        public static byte[] BuildCutCommand(CutType cutType)
        {
            // Prints an empty page of height "0001" so that only the cut behaviour of the print
            // command matters.
            List<byte> res = new List<byte>();

            //clear page buffer. ESC C LF0:
            byte[] pageBufferClearCommand = new byte[] { 27, 67, 10, 0 };
            res.AddRange(pageBufferClearCommand);

            //set print area in page. ESC D 0 0 0 1 LF0
            byte[] pageModeSetPrintAreaCommand = new byte[] { 27, 68, 48, 48, 48, 49, 10, 0 };
            res.AddRange(pageModeSetPrintAreaCommand);

            byte[] pageModePrintCommand = null;
            //add actual cut command depending on cutType.
            switch (cutType)
            {
                // The extra 64 byte marks the print without a cut.
                case CutType.NoCut:
                    pageModePrintCommand = new byte[] { 27, 66, 64, 10, 0 };
                    break;
                case CutType.FullCutWithFeed:
                    pageModePrintCommand = new byte[] { 27, 66, 10, 0 };
                    break;
                // Any value other than NoCut is given the FullCutWithFeed bytes.
                default:
                    pageModePrintCommand = new byte[] { 27, 66, 10, 0 };
                    break;
            }
            //page mode print the data in the buffer
            res.AddRange(pageModePrintCommand);

            //to standard mode
            byte[] toStandardCommand = new byte[] { 27, 73, 10, 0 };
            res.AddRange(toStandardCommand);


            return res.ToArray();
        }

        /// <summary>
        /// Construct a logo store command.
        /// </summary>
        /// <param name="logoImages"></param>
        /// <returns></returns>
        public static byte[] BuildLogoStoreCommand(Bitmap[] logoImages)
        {
            // The logo store format is shared with the standard builder, so this only forwards to
            // it.
            return StarCommandBuilder.BuildLogoStoreCommand(logoImages);
        }

        /// <summary>
        /// Calculate the size of the logo store command.
        /// </summary>
        /// <param name="logoImages"></param>
        /// <param name="includeCommandSize"></param>
        /// <returns></returns>
        public static int CalculateLogoStoreCommandSize(
            Bitmap[] logoImages,
            bool includeCommandSize)
        {
            return StarCommandBuilder.CalculateLogoStoreCommandSize(
                logoImages, includeCommandSize);
        }

        /// <summary>
        /// Construct a logo print command.
        /// </summary>
        /// <param name="logoNumber"></param>
        /// <param name="heightPixel"></param>
        /// <returns></returns>
        public static byte[] BuildLogoPrintCommand(byte logoNumber, int heightPixel)
        {
            // Logo number 0 is rejected; any other byte is sent as three ASCII digits.
            if (logoNumber == 0)
            {
                throw new ArgumentException(Jalmetix.Helpers.Properties.Resources.String_Invalid_LogoNumber);
            }
            if (heightPixel <= 0)
            {
                throw new ArgumentException();
            }

            List<byte> res = new List<byte>();
            //clear page buffer. ESC C LF0:
            byte[] pageBufferClearCommand = new byte[] { 27, 67, 10, 0 };
            res.AddRange(pageBufferClearCommand);
            //设置打印区域高度。
            int roundedHeight = RoundNumberTo8(heightPixel) / 8;
            char[] heightChars = roundedHeight.ToString("D3").ToCharArray();
            byte[] pageModeSetPrintAreaCommand = new byte[]{
				27,68,
				(byte)heightChars[0],
				(byte)heightChars[1],
				(byte)heightChars[2],
				48,
				10,
				0
			};
            res.AddRange(pageModeSetPrintAreaCommand);
            //加Logo打印命令
            char[] logoNumberChars = logoNumber.ToString("D3").ToCharArray();
            byte[] logoPrintCommand = new byte[]{
				27,
				//Logo打印K:
				75,58,
				//垂直方向起点4位
				48,48,48,48,
				44,
				//水平方向起点四位
				48,48,48,48,
				44,
				//Logo编号
				(byte)logoNumberChars[0],
				(byte)logoNumberChars[1],
				(byte)logoNumberChars[2],
				10,0
			};
            res.AddRange(logoPrintCommand);

            // Uses the 64 variant, so the logo page itself is printed without a cut.
            byte[] pageModePrintCommand = new byte[] { 27, 66, 64, 10, 0 };
            res.AddRange(pageModePrintCommand);
            //to standard mode
            byte[] toStandardCommand = new byte[] { 27, 73, 10, 0 };
            res.AddRange(toStandardCommand);

            // A second empty page of area "0080" follows the logo and is printed with the cut
            // variant; the page buffer is cleared first.
            res.AddRange(pageBufferClearCommand);
            //切纸
            byte[] cutCommand = new byte[] { 27, 68, 48, 48, 56, 48, 10, 0 };
            res.AddRange(cutCommand);
            res.AddRange(new byte[] { 27, 66, 10, 0 });
            res.AddRange(toStandardCommand);
            return res.ToArray();
        }

        #endregion

        #region Public Shared Enum

        /// <summary>
        /// represents one of the cutting types.
        /// </summary>
        public enum CutType
        {
            NoCut = 0,
            FullCutWithFeed = 1
        };

        #endregion
    }
}
