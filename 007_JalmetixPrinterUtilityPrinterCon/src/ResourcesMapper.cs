using System.Drawing;
using Jalmetix.PrinterUtility.PrinterUtilityFn;

namespace Jalmetix.PrinterUtility.PrinterConnectionWizard
{
    /// <summary>
    /// Maps printer models to the wizard's pictures of them.
    /// </summary>
    public sealed class ResourcesMapper
    {
        private ResourcesMapper() { }

        /// <summary>
        /// The picture of the model; null while the wizard has no pictures.
        /// </summary>
        public static Bitmap GetPrinterModelPicture(PrinterModel printerModel)
        {
            return null;
        }
    }
}
