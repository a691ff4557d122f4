/*
 * Drives the connection wizard inside a real Form by picking list items and clicking its buttons,
 * then checks the fields of the connection object the wizard wrote to. A timer started in the
 * constructor ticks every 100 ms. On each tick it closes every other open form, records that
 * form's text in messages, and hands the temporary IP address dialog to answerDialog. Open builds
 * a wizard on the shared connection, and the other helpers find controls by name in it. Click
 * pumps the message loop, so each pane change has happened before the next step runs.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Net.NetworkInformation;
using System.Reflection;
using System.Windows.Forms;
using Jalmetix.Helpers.IPAddress;
using Jalmetix.Helpers.WizardControl;
using Jalmetix.PrinterUtility;
using Jalmetix.PrinterUtility.PrinterConnectionWizard;
using Jalmetix.PrinterUtility.PrinterUtilityFn;
using Xunit;

namespace Jalmetix.Tests.ConnectionWizard
{
    /// <summary>
    /// The connection wizard as the program opens it (its Factory, on the program's own
    /// PrinterConnection) in a window, one test per pane path. Message boxes are closed as a user
    /// would and their texts kept; the stand-ins on PATH, the printer stand-in and the spooler
    /// stand-in's state file (tests/Tests.csproj) stand behind the port panes.
    /// </summary>
    [Collection("Windows Forms")]
    public class ConnectionWizardTests : IDisposable
    {
        readonly Form window = new Form();
        readonly Timer closer = new Timer { Interval = 100 };
        /// <summary>
        /// The wizard writes its choices into this one object, and AssertConnection reads them from
        /// it; xUnit creates a new test-class instance for each test, so each test starts with a
        /// fresh connection.
        /// </summary>
        readonly IManagedPrinterConnection connection = InternalFactory.I.New_PrinterConnection(null);
        readonly List<string> messages = new List<string>();
        Control wizard;
        /// <summary>
        /// These count the done and canceled events, through the subscriptions made in Open.
        /// </summary>
        int done, canceled;
        /// <summary>
        /// Answers the temporary IP address dialog while it is open (clicks are posted: Mono runs no
        /// timer tick inside another).
        /// </summary>
        Action<Form> answerDialog;

        public ConnectionWizardTests()
        {
            closer.Tick += delegate
            {
                // This collects every form except the test window, which covers message boxes and
                // the IP address dialog, recognised by its form name.
                Form[] open = Application.OpenForms.Cast<Form>().Where(f => f != window).ToArray();
                Form dialog = open.FirstOrDefault(f => f.Name == "TemporaryIPAddressInput");
                foreach (Form message in open.Where(f => f != dialog))
                {
                    // The box text is read by reflection from the non-public field msgbox_text;
                    // when that field is missing, the form's own Text is recorded instead.
                    FieldInfo text = message.GetType().GetField("msgbox_text", BindingFlags.NonPublic | BindingFlags.Instance);
                    messages.Add(text == null ? message.Text : (string)text.GetValue(message));
                    message.Close();
                }
                // The dialog is answered only when it is the sole other open form, so any message
                // box raised from it has already been recorded and closed on this tick or an
                // earlier one.
                if (open.Length == 1 && dialog != null && answerDialog != null) answerDialog(dialog);
            };
            closer.Start();
        }

        public void Dispose()
        {
            closer.Dispose();
            window.Dispose();
        }

        void Open(bool allowCancellation)
        {
            IWizard opened = Factory.I.New_PrinterConnectionWizard(false, allowCancellation, connection);
            opened.SubscribeWizardDoneEvent(delegate { done++; });
            opened.SubscribeWizardCanceledEvent(delegate { canceled++; });
            wizard = opened.View;
            wizard.Dock = DockStyle.Fill;
            // Clearing first lets a second Open in the same test replace the earlier wizard, as
            // the serial test does.
            window.Controls.Clear();
            window.Controls.Add(wizard);
            window.Show();
            // Pumping messages lets the window lay out and show the first pane before controls are
            // looked up.
            Application.DoEvents();
        }

        static T Find<T>(Control parent, string name) where T : Control
        {
            // The search is recursive, and Single throws when the name is missing or found twice,
            // so a step run on the wrong pane fails here.
            return (T)parent.Controls.Find(name, true).Single();
        }

        ListBox List(string name = "listBox_choices")
        {
            return Find<ListBox>(wizard, name);
        }

        void Choose(string item, string list = "listBox_choices")
        {
            List(list).SelectedItem = item;
        }

        void Click(string button)
        {
            Find<Button>(wizard, button).PerformClick();
            // DoEvents processes what the click posted, so the next pane is showing before the
            // test goes on.
            Application.DoEvents();
        }

        void Next()
        {
            Click("button_next");
        }

        /// <summary>
        /// Model, emulation and interface type panes, each choice made where given.
        /// </summary>
        void ChooseUpToPortPane(string model, string emulation, string interfaceType)
        {
            // A null keeps the pane's preselected item; with all nulls the serial test ends up
            // with model TSP800 and emulation StarLineMode.
            if (model != null) Choose(model);
            Next();
            if (emulation != null) Choose(emulation);
            Next();
            Choose(interfaceType);
            Next();
        }

        void TypeAddress(string name, string address)
        {
            string[] fields = address.Split('.');
            for (int i = 0; i < 4; i++) Find<NumericUpDown>(wizard.FindForm(), name + (i + 1)).Text = fields[i];
        }

        void AssertConnection(PrinterModel model, PrinterEmulation emulation, InterfaceType interfaceType, string portName, string portSettings)
        {
            // Comparing two arrays reports all five values together when the assertion fails.
            Assert.Equal(new object[] { model, emulation, interfaceType, portName, portSettings },
                new object[] { connection.PrinterModel, connection.PrinterEmulation, connection.InterfaceType, connection.PortName, connection.PortSettings });
        }

        [Fact]
        public void UsbPaneListsTheModelsVendorClassPortsAndPrinterQueuesOrExplainsWhyNone()
        {
            // A Windows queue of the TSP654's driver, added to the spooler stand-in the way the
            // README seeds it.
            string queue = "Wizard test " + Guid.NewGuid().ToString("N");
            string spoolerState = Environment.GetEnvironmentVariable("JALMETIX_SPOOLER_STATE");
            Directory.CreateDirectory(Path.GetDirectoryName(spoolerState));
            File.AppendAllText(spoolerState,
                "driver\tStar TSP650 Cutter (TSP654)\tUSBPRINT\\StarTSP654_(STR_T-00070E\nport\tUSB001\tUSB Monitor\n" +
                "printer\t" + queue + "\tUSB001\tStar TSP650 Cutter (TSP654)\n");
            try
            {
                Open(false);
                Assert.Equal(PrinterModelEnumMapper.Values, List().Items.Cast<string>());
                ChooseUpToPortPane("SP742", null, "USB");
                // SP742 over USB has no ports, so the label shows, the list hides, and Next only
                // raises one message without finishing.
                Assert.True(Find<Label>(wizard, "label_noPorts").Visible);
                Assert.False(List("listBox_ports").Visible);
                Next();
                Assert.Single(messages);
                Assert.Equal(0, done);

                // Back to the model: the panes show the choices made on them.
                Click("button_back");
                Click("button_back");
                Assert.Equal("StarLineMode", List().SelectedItem);
                Click("button_back");
                Assert.Equal("SP742", List().SelectedItem);
                Choose("TSP654");
                Next();
                Assert.Equal(new[] { "StarLineMode", "ESCPOS" }, List().Items.Cast<string>());
                Next();
                Assert.Equal("USB", List().SelectedItem);
                Next();
                Assert.False(Find<Label>(wizard, "label_noPorts").Visible);
                // The port list holds the vendor-class port COM5 and the new queue with the
                // USBPRN: prefix.
                Assert.Equal(new[] { "USBVEN:COM5", "USBPRN:" + queue }, List("listBox_ports").Items.Cast<string>());
                Choose("USBPRN:" + queue, "listBox_ports");
                Next();
                Assert.Equal(1, done);
                // TSP654 maps to PrinterModel.TSP650_Cutter, and a USB connection keeps empty port
                // settings.
                AssertConnection(PrinterModel.TSP650_Cutter, PrinterEmulation.StarLineMode, InterfaceType.USB, "USBPRN:" + queue, "");
            }
            finally
            {
                // The queue is deleted in finally so the spooler state does not carry it into
                // other tests, even when an assertion fails.
                Jalmetix.Helpers.Printing.Factory.I.New_WindowsPrintingToolbox().DeletePrinter(queue);
            }
        }

        [Fact]
        public void NetworkPaneSearchFindsThePrinterStandInAndTakesTheChosenPrintersAddress()
        {
            Open(false);
            ChooseUpToPortPane("TSP654II", "ESCPOS", "Ethernet");
            Next();
            // Next with no address typed only records this hint.
            Assert.Equal(new[] { "Search for the printer and choose it, or type its IP address." }, messages);

            Click("button_search");
            string printer = Assert.Single(List("listBox_printers").Items.Cast<string>());
            Assert.StartsWith("127.0.0.1 ", printer);
            Choose(printer, "listBox_printers");
            // Choosing a found printer fills the address fields, so the last one reads "1".
            Assert.Equal("1", Find<NumericUpDown>(wizard, "numericUpDown_address4").Text);
            Next();
            Assert.Equal(1, done);
            // An Ethernet port name is "TCP:" followed by the address.
            AssertConnection(PrinterModel.TSP650II_Cutter, PrinterEmulation.ESCPOS, InterfaceType.Ethernet, "TCP:127.0.0.1", "");
        }

        [Fact]
        public void NetworkPaneRefusesAnInvalidAddressAndGivesTheTypedOneToThePrinterOfTheEnteredMac()
        {
            Open(false);
            ChooseUpToPortPane("BSC10BR", null, "Ethernet");
            TypeAddress("numericUpDown_address", "240.1.2.3");
            Next();
            Assert.Equal(0, done);

            // The dialog: a wrong MAC fails and leaves it open; Retry with the printer's MAC succeeds.
            // The ARP table holds another device at an address that begins with the typed one.
            File.WriteAllText(Path.Combine(MainProgram.MainProgram.StandInDir, "arp.txt"), "127.0.0.20 02-00-00-00-00-05\n");
            TypeAddress("numericUpDown_address", "127.0.0.2");
            // step 0 assigns with a wrong MAC, step 1 retries with the printer's MAC, and step 2
            // closes a dialog that is still open.
            int step = 0;
            answerDialog = delegate (Form dialog)
            {
                // Still open after the retry: the assignment failed, close the dialog.
                if (step == 2) { dialog.BeginInvoke((MethodInvoker)dialog.Close); return; }
                // The printer's MAC comes from JALMETIX_PRINTER_MAC, and 02-00-00-00-00-01 is used
                // when that is unset.
                string mac = step == 0 ? "02-00-00-00-00-99" : Environment.GetEnvironmentVariable("JALMETIX_PRINTER_MAC") ?? "02-00-00-00-00-01";
                Find<PhysicalAddressInputBox>(dialog, "physicalAddressInputBox").PhysicalAddress = PhysicalAddress.Parse(mac);
                Button button = Find<Button>(dialog, step++ == 0 ? "button_assign" : "button_retry");
                dialog.BeginInvoke((MethodInvoker)button.PerformClick);
            };
            Click("button_setIPAddress");
            Assert.Equal(2, step);
            Assert.Equal("2", Find<NumericUpDown>(wizard, "numericUpDown_address4").Text);
            // The two messages are the refused address and the failed assignment under the wrong
            // MAC.
            Assert.Equal(2, messages.Count);
            Assert.StartsWith("240.1.2.3 is not", messages[0]);
            Assert.StartsWith("The printer did not answer at 127.0.0.2", messages[1]);
            Next();
            Assert.Equal(1, done);
            AssertConnection(PrinterModel.BSC10BR, PrinterEmulation.ESCPOS, InterfaceType.Ethernet, "TCP:127.0.0.2", "");

            // The printer now owns that address: Check Connection on the saved connection shows its firmware.
            closer.Stop();
            using (MainProgram.MainProgram program = new MainProgram.MainProgram())
            {
                // The connection is saved under the name "Temporary" before the program starts.
                connection.Save("Temporary");
                program.Start();
                program.Click("checkItem");
                Assert.StartsWith(Jalmetix.PrinterUtility.Properties.Resources.String_PrinterModel + " : ", program.Messages.Single());
            }
        }

        [Fact]
        public void SerialPaneWritesTheSettingsStringAndShowsItAgain()
        {
            Open(false);
            ChooseUpToPortPane(null, null, "Serial");
            string[] combos = { "comboBox_port", "comboBox_baudRate", "comboBox_parity", "comboBox_dataBits", "comboBox_stopBits", "comboBox_flowControl" };
            // This reads the six combo texts in the order of combos.
            Func<string[]> shown = () => combos.Select(name => Find<ComboBox>(wizard, name).Text).ToArray();
            Assert.Equal(new[] { "COM1", "9600", "None", "8", "1", "DTR/DSR" }, shown());
            Assert.Equal("9600,n,8,1,h", connection.PortSettings);
            string[] chosen = { "COM2", "19200", "Even", "7", "2", "None" };
            for (int i = 0; i < combos.Length; i++) Find<ComboBox>(wizard, combos[i]).SelectedItem = chosen[i];
            Next();
            Assert.Equal(1, done);
            // The string is built from the choices: Even becomes e, flow control None becomes n,
            // and DTR/DSR in the default settings string appears as h.
            AssertConnection(PrinterModel.TSP800, PrinterEmulation.StarLineMode, InterfaceType.Serial, "COM2", "19200,e,7,2,n");

            // Reopening on the same connection and pressing Next three times reaches the serial
            // pane again, which must show the saved choices.
            Open(false);
            Next();
            Next();
            Next();
            Assert.Equal(chosen, shown());
        }

        [Fact]
        public void ParallelPaneAsksForAPortAndTakesTheChosenOne()
        {
            Open(false);
            ChooseUpToPortPane("SP512", null, "Parallel");
            // The parallel port pane reuses listBox_choices and offers LPT1 to LPT3.
            Assert.Equal(new[] { "LPT1", "LPT2", "LPT3" }, List().Items.Cast<string>());
            Next();
            Assert.Equal(new[] { "Choose the parallel port of the printer." }, messages);
            Choose("LPT2");
            Next();
            Assert.Equal(1, done);
            // SP512 maps to PrinterModel.SP500_TearBar.
            AssertConnection(PrinterModel.SP500_TearBar, PrinterEmulation.StarLineMode, InterfaceType.Parallel, "LPT2", "");
        }

        [Fact]
        public void CancelIsOfferedOnlyWhenAllowedAndTheHostsRollbackUndoesTheChoices()
        {
            // The connection is preset to a serial setup so the rollback below has values to
            // restore.
            connection.PrinterModel = PrinterModel.TSP700II;
            connection.InterfaceType = InterfaceType.Serial;
            connection.PortName = "COM3";
            connection.PortSettings = "9600,n,8,1,h";
            Open(false);
            // With allowCancellation false, the cancel button is hidden.
            Assert.False(Find<Button>(wizard, "button_cancel").Visible);

            // The rollback point is taken before the wizard runs; cancelling leaves the wizard's
            // changes in place, and only Rollback restores the preset values.
            connection.SetRollbackPoint();
            Open(true);
            Choose("FVP10");
            Next();
            Choose("StarPageMode");
            Next();
            Choose("Parallel");
            Click("button_cancel");
            Assert.Equal(new[] { 1, 0 }, new[] { canceled, done });
            AssertConnection(PrinterModel.FVP10, PrinterEmulation.StarPageMode, InterfaceType.Parallel, "COM3", "9600,n,8,1,h");
            connection.Rollback();
            AssertConnection(PrinterModel.TSP700II, PrinterEmulation.StarLineMode, InterfaceType.Serial, "COM3", "9600,n,8,1,h");
        }
    }
}
