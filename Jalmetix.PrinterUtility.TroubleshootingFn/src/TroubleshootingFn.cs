/*
 * Plug-in entry point that the host uses through IPrinterUtilityFn. Initialize records the printer
 * model, builds the view, hands the view and the connection to a new presenter, and keeps the
 * view's control for Display. The other members return fixed resources or values, except Title,
 * which depends on the recorded model.
 */
using System;
using System.Windows.Forms;
using System.Drawing;
using System.Reflection;

using Jalmetix.PrinterUtility.PrinterUtilityFn;
using Jalmetix.PrinterUtility.TroubleshootingFn.Properties;

namespace Jalmetix.PrinterUtility.TroubleshootingFn
{
    public class TroubleshootingFn : IPrinterUtilityFn
    {
        private Control display;
        private PrinterModel printerModel;

        /// <summary>
        /// Must run before Display or Title is read. Until then, display is null and printerModel
        /// holds its default value.
        /// </summary>
        void IPrinterUtilityFn.Initialize(
            IPrinterConnection applicationSettings)
        {
            printerModel = applicationSettings.PrinterModel;
            IPrimaryView view = Factory.I.New_PrimaryView();
            Factory.I.New_PrimaryPresenter(view, applicationSettings);
            display = view.View;
        }
        string IPrinterUtilityFn.Description
        {
            get
            {
                return Resources.PLUGIN_DESCRIPTION;
            }
        }
        Control IPrinterUtilityFn.Display
        {
            get
            {
                return display;
            }
        }
        string IPrinterUtilityFn.Help
        {
            get
            {
                return "Troubleshooting\\index.htm";
            }
        }
        Image IPrinterUtilityFn.Icon
        {
            get
            {
                return Resources.Image_UtilityFnIcon;
            }
        }
        string IPrinterUtilityFn.Title
        {
            get
            {
                // Only MiniPrinterEscPos gets the ESC/POS title; every other model gets the
                // general title.
                if (printerModel == PrinterModel.MiniPrinterEscPos)
                {

                    return Resources.PLUGIN_TITLE_ESCPOS;
                }
                else
                {
                    return Resources.PLUGIN_TITLE;
                }
            }
        }
        Version IPrinterUtilityFn.Version
        {
            get
            {
                // Reports the version of the assembly that contains this plug-in, not the host's
                // version.
                return Assembly.GetExecutingAssembly().GetName().Version;
            }
        }
        int IPrinterUtilityFn.DisplayOrderRank
        {
            get
            {
                return 120;
            }
        }
    }
}
