using System;
using System.Collections.Generic;
using System.Windows.Forms;
using Jalmetix.Helpers.WizardControl;
using Jalmetix.PrinterUtility.PrinterUtilityFn;

namespace Jalmetix.PrinterUtility.PrinterConnectionWizard
{
    /// <summary>
    /// The emulations the chosen model has; the connection keeps its emulation when the model has
    /// it, else it takes the model's first.
    /// </summary>
    internal class PrinterEmulationPane : Pane
    {
        private IPrinterEmulationView view = new ChoiceView("Which emulation does the printer use?");
        private InterfaceTypePane interfaceTypePane;

        public PrinterEmulationPane(IWizardPane previous, IPrinterConnection connection, bool allowCancellation)
            : base(previous, connection, allowCancellation)
        {
            view.SubscribePrinterEmulationSelectedEvent(WhenPrinterEmulationSelected);
        }

        /// <summary>
        /// The emulations named by the model's device ids: "(ESP" ESC/POS, "(STRP" Star page mode,
        /// any other "(STR" Star line mode. Ids that name none ("T-25 (USB)") mean the line mode.
        /// </summary>
        private static string[] Emulations(PrinterModel printerModel)
        {
            List<string> emulations = new List<string>();
            foreach (string deviceId in PrinterModelEnumMapper.GetDeviceIds(printerModel))
            {
                string emulation = deviceId.Contains("(ESP") ? PrinterEmulationEnumMapper.ESCPOS
                    : deviceId.Contains("(STRP") ? PrinterEmulationEnumMapper.StarPageMode
                    : deviceId.Contains("(STR") ? PrinterEmulationEnumMapper.StarLineMode : null;
                if (emulation != null && !emulations.Contains(emulation)) emulations.Add(emulation);
            }
            if (emulations.Count == 0) emulations.Add(PrinterEmulationEnumMapper.StarLineMode);
            return emulations.ToArray();
        }

        protected override Control Start()
        {
            string[] emulations = Emulations(connection.PrinterModel);
            if (Array.IndexOf(emulations, PrinterEmulationEnumMapper.MapValue(connection.PrinterEmulation)) < 0)
            {
                connection.PrinterEmulation = PrinterEmulationEnumMapper.MapValue(emulations[0]);
            }
            view.ListChoices(emulations);
            view.SelectChoice(PrinterEmulationEnumMapper.MapValue(connection.PrinterEmulation));
            return view.View;
        }

        protected override IWizardPane Next()
        {
            if (interfaceTypePane == null) interfaceTypePane = new InterfaceTypePane(this, connection, allowCancellation);
            return interfaceTypePane;
        }

        private void WhenPrinterEmulationSelected(string name)
        {
            connection.PrinterEmulation = PrinterEmulationEnumMapper.MapValue(name);
        }
    }
}
