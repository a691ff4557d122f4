using System.Drawing;
using System.Resources;
using Jalmetix.PrinterUtility.PrinterUtilityFn;

namespace Jalmetix.PrinterUtility.PrinterConnectionWizard
{
    /// <summary>
    /// Maps printer models to the wizard's pictures of them.
    /// </summary>
    public sealed class ResourcesMapper
    {
        private static ResourceManager pictures = new ResourceManager(typeof(ResourcesMapper));

        private ResourcesMapper() { }

        /// <summary>
        /// The picture of the model, kept in ResourcesMapper.resx under the model's name.
        /// </summary>
        public static Bitmap GetPrinterModelPicture(PrinterModel printerModel)
        {
            return (Bitmap)pictures.GetObject(PrinterModelEnumMapper.MapValue(printerModel));
        }
    }
}
