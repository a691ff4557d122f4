/*
 * Lists the four interface types, preselects the connection's current one, and writes each pick
 * straight back to connection.InterfaceType. Next turns that type into its port pane. It creates
 * the pane on first use and then reuses it from a per-type cache, so a user who goes back and
 * forth finds the port pane as it was left. Each port pane gets this pane as its previous one, so
 * its Back button returns here.
 */
using System.Collections.Generic;
using System.Windows.Forms;
using Jalmetix.Helpers.WizardControl;
using Jalmetix.PrinterUtility.PrinterUtilityFn;

namespace Jalmetix.PrinterUtility.PrinterConnectionWizard
{
    /// <summary>
    /// How the printer is connected: the interface types that have a port pane, each of which any
    /// model can use. The port pane of the chosen type comes next.
    /// </summary>
    internal class InterfaceTypePane : Pane
    {
        private static readonly string[] interfaceTypes = new string[]
        {
            InterfaceTypeEnumMapper.USB, InterfaceTypeEnumMapper.Ethernet, InterfaceTypeEnumMapper.Serial, InterfaceTypeEnumMapper.Parallel
        };
        private IInterfaceTypeView view = new ChoiceView("How is the printer connected to this computer?");
        private Dictionary<InterfaceType, IWizardPane> portPanes = new Dictionary<InterfaceType, IWizardPane>();

        public InterfaceTypePane(IWizardPane previous, IPrinterConnection connection, bool allowCancellation)
            : base(previous, connection, allowCancellation)
        {
            view.SubscribeInterfaceTypeSelectedEvent(WhenInterfaceTypeSelected);
        }

        protected override Control Start()
        {
            view.ListChoices(interfaceTypes);
            // If the current type maps to null, or to a name not in the list, nothing is selected.
            view.SelectChoice(InterfaceTypeEnumMapper.MapValue(connection.InterfaceType));
            return view.View;
        }

        protected override IWizardPane Next()
        {
            IWizardPane portPane;
            if (!portPanes.TryGetValue(connection.InterfaceType, out portPane))
            {
                switch (connection.InterfaceType)
                {
                    case InterfaceType.USB:
                        portPane = new USBPortPane(this, connection, allowCancellation);
                        break;
                    case InterfaceType.Ethernet:
                        portPane = new NetworkPortPane(this, connection, allowCancellation);
                        break;
                    case InterfaceType.Serial:
                        portPane = new SerialPortPane(this, connection, allowCancellation);
                        break;
                    case InterfaceType.Parallel:
                        portPane = new ParallelPortPane(this, connection, allowCancellation);
                        break;
                    // Any other value, such as a type not yet chosen, keeps the user on this pane
                    // with a message and caches nothing.
                    default:
                        view.ShowMessageBox("Choose how the printer is connected.", Caption, MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                        return this;
                }
                // Cached so that later calls for the same type return this same pane object, with
                // whatever it already holds.
                portPanes[connection.InterfaceType] = portPane;
            }
            return portPane;
        }

        private void WhenInterfaceTypeSelected(string name)
        {
            // The picked name is mapped back to its enum value at once, so Next sees the latest
            // pick without reading the view.
            connection.InterfaceType = InterfaceTypeEnumMapper.MapValue(name);
        }
    }
}
