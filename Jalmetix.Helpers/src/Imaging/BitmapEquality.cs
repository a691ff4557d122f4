/*
 * Compares bitmaps byte for byte. Any pair whose width, height or pixel format differ is rejected
 * first; otherwise each bitmap is locked read-only and its raw rows are copied into a managed
 * array. AreBitmapsEqual compares two such arrays. IsBitmapInCollection reads the expected bitmap
 * once and stops at the first candidate whose bytes all match.
 */
using System.Drawing;
using System.Runtime.InteropServices;
using System.Drawing.Imaging;

namespace Jalmetix.Helpers.Imaging
{
    public sealed class BitmapEquality
    {
        /// <summary>
        /// Only static members are exposed, so the private constructor prevents callers from
        /// creating instances.
        /// </summary>
        private BitmapEquality()
        {
        }

        public static bool AreBitmapsEqual(Bitmap l, Bitmap r)
        {
            if (l.Width != r.Width)
            {
                return false;
            }

            if (l.Height != r.Height)
            {
                return false;
            }

            if (l.PixelFormat != r.PixelFormat)
            {
                return false;
            }

            // Pixel memory is locked and copied only after the property checks above have passed.
            byte[] lImage = GetBitmapData(l);
            byte[] rImage = GetBitmapData(r);
            
            if (lImage.Length != rImage.Length)
            {
                return false;
            }

            for (int i = 0; i < lImage.Length; i++)
            {
                if (lImage[i] != rImage[i])
                {
                    return false;
                }
            }

            return true;
        }

        public static bool IsBitmapInCollection(Bitmap expected, Bitmap[] collection)
        {
            // The expected bitmap is copied once and reused for every candidate; an empty
            // collection returns false.
            byte[] expectedData = GetBitmapData(expected);
            
            foreach (Bitmap bitmap in collection)
            {
                if (expected.Width == bitmap.Width &&
                    expected.Height == bitmap.Height &&
                    expected.PixelFormat == bitmap.PixelFormat)
                {
                    byte[] actualData = GetBitmapData(bitmap);
                    // A candidate with no differing byte is a match.
                    bool differs = false;

                    for (int i = 0; i < expectedData.Length; i++)
                    {
                        if (expectedData[i] != actualData[i])
                        {
                            differs = true;
                            break;
                        }
                    }

                    if (!differs)
                    {
                        return true;
                    }
                }
            }

            return false;
        }

        private static byte[] GetBitmapData(Bitmap bitmap)
        {
            BitmapData bitmapData = bitmap.LockBits(new Rectangle(0, 0, bitmap.Width, bitmap.Height), ImageLockMode.ReadOnly, bitmap.PixelFormat);

            // Stride is the byte length of one row in memory, including any row padding, so a
            // stride of 12 and a height of 5 gives a 60-byte buffer.
            byte[] buffer = new byte[bitmapData.Stride * bitmap.Height];
            Marshal.Copy(bitmapData.Scan0, buffer, 0, buffer.Length);

            // Unlocking after the copy lets later calls lock the bitmap again.
            bitmap.UnlockBits(bitmapData);

            return buffer;
        }
    }
}
