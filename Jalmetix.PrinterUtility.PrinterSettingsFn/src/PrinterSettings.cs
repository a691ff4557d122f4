/*
 * Holds the connected printer's setting catalogue, narrows it to the model and connection, and
 * keeps the category the page shows. The constructor builds the catalogue, lets the model's
 * support environment mark its settings, then works out the categories. Each settings list is
 * filtered again on every read through IsUsedIn with a FitCondition, and CurrentSettings narrows
 * further to the selected category. Categories are kept until RefreshCategories runs again.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Jalmetix.PrinterUtility.PrinterUtilityFn;

namespace Jalmetix.PrinterUtility.PrinterSettingsFn
{
    /// <summary>
    /// The settings of the connected printer: the catalogue, narrowed to what the model supports
    /// for this connection, and the category the page shows.
    /// </summary>
    internal class PrinterSettings : IPrinterSettings
    {
        private IPrinterConnection printerConnection;
        private ISettingData settingData;
        private CatId[] categories;
        /// <summary>
        /// All shows every setting, so the page starts unfiltered.
        /// </summary>
        private CatId selectedCategory = CatId.All;

        public PrinterSettings(IPrinterConnection printerConnection)
        {
            this.printerConnection = printerConnection;
            settingData = new SettingData();
            // The environment must mark the settings before RefreshCategories, because the
            // categories come from the settings that fit the connection.
            Factory.I.New_SupportEnvironmentFactory(printerConnection).SetEnvironment(settingData);
            ((IPrinterSettings)this).RefreshCategories();
        }

        private ISetting[] SettingsFor(FitCondition condition)
        {
            // A new array on each call, filtered from the current settingData.
            return settingData.Settings.Where(s => s.IsUsedIn(printerConnection, condition)).ToArray();
        }

        CatId[] IPrinterSettings.Categories
        {
            get { return categories; }
        }

        CatId IPrinterSettings.SelectedCategory
        {
            get { return selectedCategory; }
            set { selectedCategory = value; }
        }

        /// <summary>
        /// The settings shown and written: not hidden, and Japanese-only ones only under a Japanese culture.
        /// </summary>
        ISetting[] IPrinterSettings.Settings
        {
            get { return SettingsFor(FitCondition.JustFitConnection); }
        }

        ISetting[] IPrinterSettings.SettingsExceptHidden
        {
            get { return SettingsFor(FitCondition.AllConnection); }
        }

        ISetting[] IPrinterSettings.SettingsAll
        {
            // The presenter uses this wider list for the region lookup and for reading banks.
            get { return SettingsFor(FitCondition.PlusHidden); }
        }

        ISetting[] IPrinterSettings.CurrentSettings
        {
            get
            {
                ISetting[] settings = SettingsFor(FitCondition.JustFitConnection);
                // With All the shown settings come back unchanged; otherwise only those of the
                // selected category.
                return selectedCategory == CatId.All ? settings : settings.Where(s => s.Category == selectedCategory).ToArray();
            }
        }

        /// <summary>
        /// All first, then each category that holds a setting, in the enum's order.
        /// </summary>
        void IPrinterSettings.RefreshCategories()
        {
            // Duplicates are dropped and the rest sorted by enum value: settings in categories B,
            // A, B give All, A, B.
            List<CatId> found = SettingsFor(FitCondition.JustFitConnection).Select(s => s.Category).Distinct().OrderBy(c => c).ToList();
            found.Insert(0, CatId.All);
            categories = found.ToArray();
        }

        bool IPrinterSettings.IsMatchFor(string modelName)
        {
            // An exact string comparison with the mapped model name.
            return ((IPrinterSettings)this).Model == modelName;
        }

        string IPrinterSettings.Model
        {
            get { return PrinterModelEnumMapper.MapValue(printerConnection.PrinterModel); }
        }

        ISettingData IPrinterSettings.SettingData
        {
            get { return settingData; }
            // A new catalogue leaves categories as they were until RefreshCategories is called.
            set { settingData = value; }
        }
    }
}
