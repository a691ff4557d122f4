using System.Drawing;

namespace Jalmetix.Helpers.Imaging
{
    /// <summary>
    /// An abstraction of a bitmap.
    /// </summary>
    public interface IBitmap
    {
        /// <summary>
        /// Gets the currently held bitmap.
        /// </summary>
        Bitmap Bitmap { get; }

        /// <summary>
        /// Gets the size of the bitmap.
        /// </summary>
        Size Size { get; }

        /// <summary>
        /// Given a new width, resize the bitmap to the new width and then return the new bitmap.
        /// </summary>
        /// <param name="newWidth">New width in pixels to resize the bitmap with.</param>
        /// <returns>A new copy of the bitmap shrunk/increased to the newWidth.</returns>
        IBitmap Resize(int newWidth);

        /// <summary>
        /// Performs a floyd steinberg dithering on an image.
        /// </summary>
        /// <param name="intensity">Intensity value </param>
        /// <returns></returns>
        IBitmap DoFloydSteinbergDithering(float intensity);

        /// <summary>
        /// Straight to monochrome dithering conversion.
        /// </summary>
        /// <param name="intensity">Intensity value</param>
        /// <returns></returns>
        IBitmap DoStraightToMonochromeDithering(float intensity);
    }

    /// <summary>
    /// A IBitmap class factory
    /// </summary>
    public interface IFactory
    {
        /// <summary>
        /// Creates a new bitmap from a given file path.
        /// </summary>
        /// <param name="path">The bitmap image to load.</param>
        /// <returns>A new IBitmap object.</returns>
        IBitmap New_Bitmap(string path);

        /// <summary>
        /// Creates a new bitmap from a given bitmap.
        /// </summary>
        /// <param name="bitmap">The bitmap image to load.</param>
        /// <returns>A new IBitmap object.</returns>
        IBitmap New_Bitmap(Bitmap bitmap);
    }
}
