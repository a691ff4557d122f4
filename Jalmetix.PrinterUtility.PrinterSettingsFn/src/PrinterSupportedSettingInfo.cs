using System.Collections.Generic;
using Jalmetix.PrinterUtility.PrinterUtilityFn;

namespace Jalmetix.PrinterUtility.PrinterSettingsFn
{
    /// <summary>
    /// The settings one printer model supports for a connection. A model's class fills
    /// supportedSettings; SetEnvironment marks those settings of the catalogue as used with the
    /// connection. A model with no such class supports none.
    /// </summary>
    internal class PrinterSupportedSettingInfo : ISupportEnvironment
    {
        protected IPrinterConnection printerConnection;
        protected List<SettingBaseInfo> supportedSettings = new List<SettingBaseInfo>();

        void ISupportEnvironment.SetEnvironment(ISettingData settings)
        {
            foreach (SettingBaseInfo info in supportedSettings)
            {
                ISetting setting = settings.Find(info);
                if (setting != null)
                {
                    setting.SetEnvironment(printerConnection);
                }
            }
        }
    }
}
