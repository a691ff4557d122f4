using System;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Drawing.Imaging;
using System.Runtime.InteropServices;

namespace Jalmetix.Helpers.Imaging
{
    /// <summary>
    /// The implementation of the <see cref="IFactory"/> interface.
    /// </summary>
    public class Factory : IFactory
    {
        private Factory() { }

        IBitmap IFactory.New_Bitmap(string path)
        {
            using (Bitmap loaded = new Bitmap(path))
            {
                return new BitmapImage(loaded, loaded.Width, loaded.Height);
            }
        }

        IBitmap IFactory.New_Bitmap(Bitmap bitmap)
        {
            return new BitmapImage(bitmap, bitmap.Width, bitmap.Height);
        }

        /// <summary>
        /// The factory instance.
        /// </summary>
        public static IFactory I = new Factory();
    }

    /// <summary>
    /// A bitmap of its own, scaled or turned into black and white as new copies.
    /// </summary>
    internal class BitmapImage : IBitmap
    {
        private Bitmap bitmap;

        /// <summary>
        /// Draws the image at the given size onto white, so transparent parts count as paper.
        /// </summary>
        public BitmapImage(Image image, int width, int height)
        {
            bitmap = new Bitmap(width, height, PixelFormat.Format24bppRgb);
            using (Graphics graphics = Graphics.FromImage(bitmap))
            {
                graphics.Clear(Color.White);
                graphics.InterpolationMode = InterpolationMode.HighQualityBicubic;
                graphics.PixelOffsetMode = PixelOffsetMode.HighQuality;
                using (ImageAttributes attributes = new ImageAttributes())
                {
                    // Mirrors the edge pixels outward, so scaling does not blend the edges with white.
                    attributes.SetWrapMode(WrapMode.TileFlipXY);
                    graphics.DrawImage(image, new Rectangle(0, 0, width, height), 0, 0, image.Width, image.Height, GraphicsUnit.Pixel, attributes);
                }
            }
        }

        private BitmapImage(Bitmap monochrome)
        {
            bitmap = monochrome;
        }

        Bitmap IBitmap.Bitmap { get { return bitmap; } }

        Size IBitmap.Size { get { return bitmap.Size; } }

        /// <summary>
        /// Keeps the aspect ratio; the height is rounded and at least 1.
        /// </summary>
        IBitmap IBitmap.Resize(int newWidth)
        {
            int newHeight = Math.Max(1, (int)Math.Round((double)bitmap.Height * newWidth / bitmap.Width));
            return new BitmapImage(bitmap, newWidth, newHeight);
        }

        /// <summary>
        /// Spreads each pixel's rounding error to its unvisited neighbours (7/16 right, 3/16
        /// below left, 5/16 below, 1/16 below right).
        /// </summary>
        IBitmap IBitmap.DoFloydSteinbergDithering(float intensity)
        {
            return Dither(intensity, true);
        }

        /// <summary>
        /// Each pixel becomes black when its brightness is below one half.
        /// </summary>
        IBitmap IBitmap.DoStraightToMonochromeDithering(float intensity)
        {
            return Dither(intensity, false);
        }

        /// <summary>
        /// Brightness is the pixel's luminance (0 black .. 1 white) times intensity; the result
        /// is a 1 bit per pixel bitmap of the same size.
        /// </summary>
        private IBitmap Dither(float intensity, bool diffuseError)
        {
            int width = bitmap.Width;
            int height = bitmap.Height;
            float[,] level = new float[height, width];
            for (int y = 0; y < height; y++)
            {
                for (int x = 0; x < width; x++)
                {
                    Color c = bitmap.GetPixel(x, y);
                    level[y, x] = (0.299f * c.R + 0.587f * c.G + 0.114f * c.B) / 255f * intensity;
                }
            }

            Bitmap result = new Bitmap(width, height, PixelFormat.Format1bppIndexed);
            BitmapData data = result.LockBits(new Rectangle(0, 0, width, height), ImageLockMode.WriteOnly, PixelFormat.Format1bppIndexed);
            byte[] bits = new byte[data.Stride * height];
            for (int y = 0; y < height; y++)
            {
                for (int x = 0; x < width; x++)
                {
                    bool white = level[y, x] >= 0.5f;
                    if (white)
                    {
                        // Palette entry 1 of a 1 bit bitmap is white; the leftmost pixel is bit 7.
                        bits[y * data.Stride + x / 8] |= (byte)(0x80 >> (x % 8));
                    }
                    if (diffuseError)
                    {
                        float error = level[y, x] - (white ? 1f : 0f);
                        if (x + 1 < width) level[y, x + 1] += error * 7 / 16;
                        if (y + 1 < height)
                        {
                            if (x > 0) level[y + 1, x - 1] += error * 3 / 16;
                            level[y + 1, x] += error * 5 / 16;
                            if (x + 1 < width) level[y + 1, x + 1] += error * 1 / 16;
                        }
                    }
                }
            }
            Marshal.Copy(bits, 0, data.Scan0, bits.Length);
            result.UnlockBits(data);
            return new BitmapImage(result);
        }
    }
}
