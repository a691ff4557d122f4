using System;
using System.Collections.Generic;

namespace Jalmetix.PrinterUtility.PrinterSettingsFn
{
    /// <summary>
    /// Settingのadapter
    /// </summary>
    partial class SettingData : ISettingData
    {
        #region Implementation of ISettingData

        List<ISetting> ISettingData.Settings
        {
            // Hands out the list itself, so changes by callers alter these settings.
            get { return settings; }
        }

        ISetting ISettingData.Find(SettingBaseInfo info)
        {

            // Returns the first setting for which info.IsMatchFor is true, or null when none
            // matches.
            return settings.Find(delegate(ISetting setting) { return info.IsMatchFor(setting); });
            
        }

        #endregion
    }
}
