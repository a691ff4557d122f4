/*
 * Lets the user pick the LPT port of a parallel printer. Start lists the local ports that
 * LocalPorts returns for "LPT" and preselects the connection's port. A pick in the view writes
 * that port into the connection and clears its settings. Next accepts only a port name found in
 * the list made by the last Start.
 */
using System;
using System.Windows.Forms;
using Jalmetix.Helpers.WizardControl;
using Jalmetix.PrinterUtility.PrinterUtilityFn;

namespace Jalmetix.PrinterUtility.PrinterConnectionWizard
{
    /// <summary>
    /// The LPT port of a parallel printer.
    /// </summary>
    internal class ParallelPortPane : Pane
    {
        private IParallelPortView view = new ChoiceView("To which parallel port is the printer connected?");
        /// <summary>
        /// Stays empty until Start runs, so a Next before that finds no match and shows the
        /// message.
        /// </summary>
        private string[] ports = new string[0];

        public ParallelPortPane(IWizardPane previous, IPrinterConnection connection, bool allowCancellation)
            : base(previous, connection, allowCancellation)
        {
            view.SubscribeParallelPortConfiguredEvent(WhenParallelPortConfigured);
        }

        protected override bool IsLast
        {
            get { return true; }
        }

        protected override Control Start()
        {
            // The port list is rebuilt each time the pane starts, so Next checks against the ports
            // found most recently.
            ports = LocalPorts("LPT");
            view.ListChoices(ports);
            view.SelectChoice(connection.PortName);
            return view.View;
        }

        protected override IWizardPane Next()
        {
            // This also catches a null PortName or a port kept from an earlier pane, such as a COM
            // port, because neither is in the LPT list.
            if (Array.IndexOf(ports, connection.PortName) < 0)
            {
                view.ShowMessageBox("Choose the parallel port of the printer.", Caption, MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                return this;
            }
            return null;
        }

        private void WhenParallelPortConfigured(string port)
        {
            connection.PortName = port;
            // Parallel ports carry no settings, so a serial string such as "9600,n,8,1,h" does not
            // stay with an LPT port.
            connection.PortSettings = string.Empty;
        }
    }
}
