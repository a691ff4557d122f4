/*
 * Checks that Resize keeps the aspect ratio. It also checks that both dithering methods turn a
 * uniform mid-gray picture into a 1-bit image of the same size, with the black-pixel share each
 * method should give. Gray builds the input through the imaging factory. BlackPixels counts black
 * pixels and asserts along the way that every pixel is pure black or pure white.
 */
using System.Drawing;
using System.Drawing.Imaging;
using Jalmetix.Helpers.Imaging;
using Xunit;

namespace Jalmetix.Tests.Helpers
{
    public class ImagingTests
    {
        private static IBitmap Gray(int width, int height, int level)
        {
            Bitmap bitmap = new Bitmap(width, height);
            using (Graphics graphics = Graphics.FromImage(bitmap))
            {
                graphics.Clear(Color.FromArgb(level, level, level));
            }
            return Factory.I.New_Bitmap(bitmap);
        }

        private static int BlackPixels(IBitmap bitmap)
        {
            int black = 0;
            for (int y = 0; y < bitmap.Size.Height; y++)
            {
                for (int x = 0; x < bitmap.Size.Width; x++)
                {
                    Color c = bitmap.Bitmap.GetPixel(x, y);
                    // A 1-bit result may hold only brightness 0 or 1; any gray value fails here.
                    Assert.True(c.GetBrightness() == 0f || c.GetBrightness() == 1f);
                    if (c.GetBrightness() == 0f) black++;
                }
            }
            return black;
        }

        [Fact]
        public void ResizeKeepsAspectAndBothDitheringsGiveOneBitOfThatWidth()
        {
            IBitmap resized = Gray(80, 40, 128).Resize(30);
            // Scaling 80 x 40 to width 30 keeps the 2:1 ratio, so the height becomes 15.
            Assert.Equal(new Size(30, 15), resized.Size);

            IBitmap floyd = resized.DoFloydSteinbergDithering(1f);
            IBitmap straight = resized.DoStraightToMonochromeDithering(1f);
            foreach (IBitmap dithered in new[] { floyd, straight })
            {
                Assert.Equal(PixelFormat.Format1bppIndexed, dithered.Bitmap.PixelFormat);
                Assert.Equal(new Size(30, 15), dithered.Size);
            }

            // Mid gray: the threshold makes it all white, error diffusion about half black.
            Assert.Equal(0, BlackPixels(straight));
            int floydBlack = BlackPixels(floyd);
            // Of the 450 pixels, between 180 and 270 must be black, which is 40 to 60 percent.
            Assert.InRange(floydBlack, 30 * 15 * 4 / 10, 30 * 15 * 6 / 10);
            // A lower intensity darkens the same picture.
            Assert.Equal(30 * 15, BlackPixels(resized.DoStraightToMonochromeDithering(0.9f)));
        }
    }
}
