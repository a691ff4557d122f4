/*
 * Drives the OPOS registry plug-in through its page and configuration dialogs, and checks the
 * values it writes under HKLM for POS printers and cash drawers. The constructor replaces the
 * message-box and input-box factories with one scripted Boxes object. Dispose restores the saved
 * factories, disposes the timers and host forms, and deletes every device key and logical-name
 * value tied to an OposTest name. Open hosts a fresh plug-in page in a shown form, and Find and
 * Click reach controls by name. A modal dialog is handled by arming OnDialog before the click that
 * opens it, because that click blocks until the dialog closes.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using Jalmetix.Helpers.InputBox;
using Jalmetix.Helpers.MsgBox;
using Jalmetix.Helpers.Printing;
using Jalmetix.PrinterUtility;
using Jalmetix.PrinterUtility.OPOSRegistryFn;
using Jalmetix.PrinterUtility.PrinterUtilityFn;
using Microsoft.Win32;
using Xunit;

namespace Jalmetix.Tests.OPOSRegistry
{
    /// <summary>
    /// Each job through the plug-in as the program joins it: Initialize with a connection, then the
    /// buttons of its page and dialogs. Message and input boxes answer from a script; the
    /// registry values are the assertion. The script replaces the helpers' box factories, so these
    /// tests share the collection of every other test that shows forms.
    /// </summary>
    [Collection("Windows Forms")]
    public class OPOSRegistryTests : IDisposable
    {
        /// <summary>
        /// Device keys are subkeys of these paths. Logical names are string values on the class key
        /// whose data is a device name, as SetValue(Printers, "OposTestLdn", "OposTestPrinter")
        /// shows.
        /// </summary>
        private const string Printers = @"SOFTWARE\OLEforRetail\ServiceOPOS\POSPrinter";
        private const string Drawers = @"SOFTWARE\OLEforRetail\ServiceOPOS\CashDrawer";

        /// <summary>
        /// Installed as both factories, so its queues script every box a test raises.
        /// </summary>
        private readonly Boxes boxes = new Boxes();
        /// <summary>
        /// The factories in place before the test, saved so that Dispose can restore them for the
        /// other tests in the collection.
        /// </summary>
        private readonly Jalmetix.Helpers.MsgBox.IFactory msgBoxFactory = Jalmetix.Helpers.MsgBox.Factory.I;
        private readonly Jalmetix.Helpers.InputBox.IFactory inputBoxFactory = Jalmetix.Helpers.InputBox.Factory.I;
        /// <summary>
        /// Every form made by Open and every timer made by OnDialog is kept here so that Dispose
        /// can dispose them.
        /// </summary>
        private readonly List<Form> hosts = new List<Form>();
        private readonly List<Timer> timers = new List<Timer>();

        /// <summary>
        /// xUnit builds a new instance for each test, so each test starts with its own empty Boxes
        /// queues.
        /// </summary>
        public OPOSRegistryTests()
        {
            Jalmetix.Helpers.MsgBox.Factory.I = boxes;
            Jalmetix.Helpers.InputBox.Factory.I = boxes;
        }

        public void Dispose()
        {
            Jalmetix.Helpers.MsgBox.Factory.I = msgBoxFactory;
            Jalmetix.Helpers.InputBox.Factory.I = inputBoxFactory;
            foreach (Timer timer in timers)
            {
                timer.Dispose();
            }
            foreach (Form host in hosts)
            {
                host.Dispose();
            }
            // Only the devices and logical names of these tests, all named OposTest...
            foreach (string classKey in new[] { Printers, Drawers })
            {
                // Opened writable because deleting needs it. A class key that does not exist yet
                // is skipped.
                using (RegistryKey key = Registry.LocalMachine.OpenSubKey(classKey, true))
                {
                    if (key == null)
                    {
                        continue;
                    }
                    foreach (string device in key.GetSubKeyNames().Where(IsTestName))
                    {
                        key.DeleteSubKeyTree(device);
                    }
                    // A value goes if its name or its data starts with OposTest, so both test
                    // logical names and logical names pointing at test devices are removed.
                    // Non-string data casts to null, which IsTestName refuses.
                    foreach (string logicalName in key.GetValueNames().Where(n => IsTestName(n) || IsTestName(key.GetValue(n) as string)))
                    {
                        key.DeleteValue(logicalName);
                    }
                }
            }
        }

        private static bool IsTestName(string name)
        {
            // Ignores case, so the upper-case name typed in the overwrite test matches as well.
            return name != null && name.StartsWith("OposTest", StringComparison.OrdinalIgnoreCase);
        }

        [Fact]
        public void InitializeAdmitsRasterAndOnlyTwoModelsInESCPOS()
        {
            IPrinterUtilityFn fn = NewFn();
            // A Raster printer is accepted and gets the plain title.
            fn.Initialize(Connection(PrinterModel.TSP650II_Cutter, PrinterEmulation.Raster));
            Assert.NotNull(fn.Display);
            Assert.Equal("OPOS Registry", fn.Title);

            fn = NewFn();
            // BSC10BR under ESC/POS is accepted, and its title gains the "(ESC/POS)" suffix.
            fn.Initialize(Connection(PrinterModel.BSC10BR, PrinterEmulation.ESCPOS));
            Assert.Equal("OPOS Registry (ESC/POS)", fn.Title);

            // TSP650II under ESC/POS or Line, and BSP10 even under Raster, are refused with
            // FunctionNotSupportedException.
            Assert.Throws<FunctionNotSupportedException>(() => NewFn().Initialize(Connection(PrinterModel.TSP650II_Cutter, PrinterEmulation.ESCPOS)));
            Assert.Throws<FunctionNotSupportedException>(() => NewFn().Initialize(Connection(PrinterModel.TSP650II_Cutter, PrinterEmulation.Line)));
            Assert.Throws<FunctionNotSupportedException>(() => NewFn().Initialize(Connection(PrinterModel.BSP10, PrinterEmulation.Raster)));
        }

        [Fact]
        public void AddPOSPrinterWritesTheModelsValuesAndSelectsTheNameAsTyped()
        {
            Control page = Open(Connection(PrinterModel.TSP650II_Cutter, PrinterEmulation.Raster));
            // This text answers the one input box raised by Add. No Yes/No box is expected:
            // Answers is empty, so one would throw.
            boxes.Inputs.Enqueue("OposTestPrinter");
            Click(page, "button_AddNewPOSPrinter");

            Assert.Equal("OposTestPrinter", Find<ListBox>(page, "listBox_POSPrinters").SelectedItem);
            // The dictionary must equal every value of the key, so an extra or missing value
            // fails. "" is the key's default value.
            Assert.Equal(new Dictionary<string, string>
            {
                { "", "T25.OPOSPOSPrinter.Service.2009" }, { "Service", "POSPrinterSO.dll" }, { "Version", "1.13" },
                { "DeviceClass", "15" }, { "Emulation", "1" }, { "Model", "TSP654IIE" }, { "Description", "MP TSP654IIE OPOS POSPrinter" },
                { "Interface", "1024" }, { "Port", "16777343" }, { "Baud", "9600" }, { "Parity", "0" }, { "Data", "1" }, { "Stop", "0" },
                { "FlowControl", "1" }, { "Timeout", "10000" }, { "CapRecNvBitImage", "0" }, { "CapRecPaperCut", "1" },
                { "RecDotsToPaperCut", "120" }, { "RecDotsToTearBar", "120" }, { "RecLineWidth", "576" }, { "DeviceName", "OposTestPrinter" },
            }, Values(Printers + @"\OposTestPrinter"));
        }

        [Fact]
        public void AddRefusesABackslashAndOverwritesOnlyAfterYes()
        {
            Control page = Open(Connection(PrinterModel.TSP650II_Cutter, PrinterEmulation.Raster));
            // A backslash would nest the key, so the test also checks that no "OposTest" key
            // appeared.
            boxes.Inputs.Enqueue(@"OposTest\Printer");
            Click(page, "button_AddNewPOSPrinter");
            Assert.Equal("A device name cannot contain \"\\\".", boxes.Messages.Last());
            Assert.Null(Registry.LocalMachine.OpenSubKey(Printers + @"\OposTest"));

            boxes.Inputs.Enqueue("OposTestPrinter");
            Click(page, "button_AddNewPOSPrinter");
            // A changed Timeout and a logical name pointing at the device let the later steps see
            // whether an overwrite happened.
            SetValue(Printers + @"\OposTestPrinter", "Timeout", "3000");
            SetValue(Printers, "OposTestLdn", "OposTestPrinter");

            // Different case still counts as the same device; answering No keeps Timeout at 3000.
            boxes.Inputs.Enqueue("OPOSTESTPRINTER");
            boxes.Answers.Enqueue(DialogResult.No);
            Click(page, "button_AddNewPOSPrinter");
            Assert.Equal("A device with this name is already registered. Overwrite it?", boxes.Messages.Last());
            Assert.Equal("3000", Values(Printers + @"\OposTestPrinter")["Timeout"]);

            // Yes rewrites the model's values (Timeout back to 10000) and drops the logical name
            // that pointed at the device.
            boxes.Inputs.Enqueue("OposTestPrinter");
            boxes.Answers.Enqueue(DialogResult.Yes);
            Click(page, "button_AddNewPOSPrinter");
            Assert.Equal("10000", Values(Printers + @"\OposTestPrinter")["Timeout"]);
            Assert.False(Values(Printers).ContainsKey("OposTestLdn"));
        }

        [Fact]
        public void AddOnAUsbPrinterPortNeedsItsWindowsQueue()
        {
            IWindowsPrintingToolbox spooler = Jalmetix.Helpers.Printing.Factory.I.New_WindowsPrintingToolbox();
            // A GUID makes the queue name unique, so no queue from another run can satisfy the
            // lookup.
            string queue = "OposTestQueue " + Guid.NewGuid().ToString("N");
            IPrinterConnection connection = Connection(PrinterModel.TSP650II_Cutter, PrinterEmulation.Raster);
            connection.InterfaceType = InterfaceType.USB;
            // "USBPRN:" plus a queue name is the port form whose Windows queue the plug-in must
            // find.
            connection.PortName = "USBPRN:" + queue;
            Control page = Open(connection);
            boxes.Inputs.Enqueue("OposTestPrinter");
            Click(page, "button_AddNewPOSPrinter");
            // With no such queue, Add shows this message and writes no key.
            Assert.StartsWith("The Windows printer queue of this connection's USB port was not found.", boxes.Messages.Last());
            Assert.Null(Registry.LocalMachine.OpenSubKey(Printers + @"\OposTestPrinter"));

            // The queue on a USB port, as Windows installs a USB printer (lines of the spooler stand-in's state).
            File.AppendAllText(Environment.GetEnvironmentVariable("JALMETIX_SPOOLER_STATE"),
                "driver\tOposTest Driver\nport\tUSB002\tUSB Monitor\nprinter\t" + queue + "\tUSB002\tOposTest Driver\n");
            // The finally deletes the queue even when an assertion fails.
            try
            {
                boxes.Inputs.Enqueue("OposTestPrinter");
                Click(page, "button_AddNewPOSPrinter");
                Dictionary<string, string> values = Values(Printers + @"\OposTestPrinter");
                // Once the queue sits on a USB port, the values are the U model with Interface 64
                // and Port 1.
                Assert.Equal(new[] { "TSP654IIU", "64", "1" }, new[] { values["Model"], values["Interface"], values["Port"] });
            }
            finally
            {
                spooler.DeletePrinter(queue);
            }
        }

        [Fact]
        public void ConfigurePOSPrinterSavesOnOkOnlyAndRestoresDefaults()
        {
            Control page = Open(Connection(PrinterModel.TSP650II_Cutter, PrinterEmulation.Raster));
            boxes.Inputs.Enqueue("OposTestPrinter");
            Click(page, "button_AddNewPOSPrinter");

            // Queued before the dialog opens; the dialog's Add LDN button takes this text from its
            // input box.
            boxes.Inputs.Enqueue("OposTestLdn");
            // Armed before the click, because the click blocks in the modal dialog until this
            // action presses OK.
            OnDialog<POSPrinterConfigurationView>(dialog =>
            {
                Click(dialog, "button_AddNewLDN");
                // Region 1 gives DeviceClass 16 and the -J model; stored logos 0 gives
                // CapRecNvBitImage 1; line width 1 gives 406, as the assertion below shows.
                Find<ComboBox>(dialog, "comboBox_CharacterRegion").SelectedIndex = 1;
                Find<ComboBox>(dialog, "comboBox_UseStoredLogos").SelectedIndex = 0;
                Find<ComboBox>(dialog, "comboBox_RecLineWidth").SelectedIndex = 1;
                Find<NumericUpDown>(dialog, "numericUpDown_Timeout").Value = 3000;
                Click(dialog, "button_OK");
            });
            Click(page, "button_ConfigurePOSPrinter");
            Dictionary<string, string> values = Values(Printers + @"\OposTestPrinter");
            Assert.Equal("OposTestPrinter", Values(Printers)["OposTestLdn"]);
            Assert.Equal(new[] { "16", "TSP654IIE-J", "MP TSP654IIE-J OPOS POSPrinter", "1", "406", "3000" },
                new[] { values["DeviceClass"], values["Model"], values["Description"], values["CapRecNvBitImage"], values["RecLineWidth"], values["Timeout"] });

            OnDialog<POSPrinterConfigurationView>(dialog =>
            {
                Find<NumericUpDown>(dialog, "numericUpDown_Timeout").Value = 5000;
                // Cancel discards the 5000, so Timeout stays 3000.
                Click(dialog, "button_Cancel");
            });
            Click(page, "button_ConfigurePOSPrinter");
            Assert.Equal("3000", Values(Printers + @"\OposTestPrinter")["Timeout"]);

            // Answers the confirmation raised by Delete LDN inside the dialog.
            boxes.Answers.Enqueue(DialogResult.Yes);
            OnDialog<POSPrinterConfigurationView>(dialog =>
            {
                Click(dialog, "button_DeleteLDN");
                // Restore Defaults followed by OK writes back class 15, the base model, 576 and
                // 10000.
                Click(dialog, "button_RestoreDefaults");
                Click(dialog, "button_OK");
            });
            Click(page, "button_ConfigurePOSPrinter");
            values = Values(Printers + @"\OposTestPrinter");
            Assert.False(Values(Printers).ContainsKey("OposTestLdn"));
            Assert.Equal(new[] { "15", "TSP654IIE", "0", "576", "10000" },
                new[] { values["DeviceClass"], values["Model"], values["CapRecNvBitImage"], values["RecLineWidth"], values["Timeout"] });
        }

        [Fact]
        public void DeletePOSPrinterRemovesItsKeyAndLogicalNamesAfterYes()
        {
            Control page = Open(Connection(PrinterModel.TSP650II_Cutter, PrinterEmulation.Raster));
            boxes.Inputs.Enqueue("OposTestPrinter");
            Click(page, "button_AddNewPOSPrinter");
            SetValue(Printers, "OposTestLdn", "OposTestPrinter");

            // No keeps the key. Yes then removes the key, the logical name pointing at it, and the
            // list entry.
            boxes.Answers.Enqueue(DialogResult.No);
            Click(page, "button_DeletePOSPrinter");
            Assert.NotNull(Registry.LocalMachine.OpenSubKey(Printers + @"\OposTestPrinter"));

            boxes.Answers.Enqueue(DialogResult.Yes);
            Click(page, "button_DeletePOSPrinter");
            Assert.Null(Registry.LocalMachine.OpenSubKey(Printers + @"\OposTestPrinter"));
            Assert.False(Values(Printers).ContainsKey("OposTestLdn"));
            // The page's list holds only this connection's devices, so it empties once the single
            // test device is gone.
            Assert.Empty(Find<ListBox>(page, "listBox_POSPrinters").Items);
        }

        [Fact]
        public void CashDrawerAddConfigureAndDelete()
        {
            Control page = Open(Connection(PrinterModel.TSP650II_Cutter, PrinterEmulation.Raster));
            boxes.Inputs.Enqueue("OposTestDrawer");
            Click(page, "button_AddNewCashDrawer");
            Assert.Equal("OposTestDrawer", Find<ListBox>(page, "listBox_CashDrawers").SelectedItem);
            Dictionary<string, string> values = Values(Drawers + @"\OposTestDrawer");
            // A new drawer gets its model's values: channel 1, 200/200 pulses, CapStatus 0,
            // active, timeout 10000.
            Assert.Equal(new[] { "T25.OPOSCashDrawer.Service.2009", "CashDrawerSO.dll", "TSP650IIE", "1", "1024", "1", "200", "200", "0", "1", "10000" },
                new[] { values[""], values["Service"], values["Model"], values["Emulation"], values["Interface"], values["Channel1"], values["OnPulse"], values["OffPulse"], values["CapStatus"], values["Active"], values["Timeout"] });

            boxes.Inputs.Enqueue("OposTestDrawerLdn");
            OnDialog<CashDrawerConfigurationView>(dialog =>
            {
                Click(dialog, "button_AddNewLDN");
                // Circuit 1 sets Channel1 to 0 and adds "(2)" to the model. The pulse items must
                // exist in the combo boxes, or setting SelectedItem would change nothing.
                Find<ComboBox>(dialog, "comboBox_Circuit").SelectedIndex = 1;
                Find<ComboBox>(dialog, "comboBox_OnPulseWidth").SelectedItem = "400";
                Find<ComboBox>(dialog, "comboBox_OffPulseWidth").SelectedItem = "1200";
                // These two status choices make CapStatus 1 and Active 0.
                Find<ComboBox>(dialog, "comboBox_DrawerStatus").SelectedIndex = 0;
                Find<ComboBox>(dialog, "comboBox_StatusSignal").SelectedIndex = 1;
                Find<NumericUpDown>(dialog, "numericUpDown_Timeout").Value = 4000;
                Click(dialog, "button_OK");
            });
            Click(page, "button_ConfigureCashDrawer");
            values = Values(Drawers + @"\OposTestDrawer");
            Assert.Equal("OposTestDrawer", Values(Drawers)["OposTestDrawerLdn"]);
            Assert.Equal(new[] { "0", "TSP650IIE(2)", "MP TSP650IIE(2) OPOS CashDrawer", "400", "1200", "1", "0", "4000" },
                new[] { values["Channel1"], values["Model"], values["Description"], values["OnPulse"], values["OffPulse"], values["CapStatus"], values["Active"], values["Timeout"] });

            OnDialog<CashDrawerConfigurationView>(dialog =>
            {
                // Restore Defaults followed by Cancel writes nothing, so OnPulse keeps 400.
                Click(dialog, "button_RestoreDefaults");
                Click(dialog, "button_Cancel");
            });
            Click(page, "button_ConfigureCashDrawer");
            Assert.Equal("400", Values(Drawers + @"\OposTestDrawer")["OnPulse"]);

            boxes.Answers.Enqueue(DialogResult.Yes);
            Click(page, "button_DeleteCashDrawer");
            Assert.Null(Registry.LocalMachine.OpenSubKey(Drawers + @"\OposTestDrawer"));
            Assert.False(Values(Drawers).ContainsKey("OposTestDrawerLdn"));

            // A TUP500's drawer is named after the TUP500.
            page = Open(Connection(PrinterModel.TUP500, PrinterEmulation.Raster));
            boxes.Inputs.Enqueue("OposTestTUP500Drawer");
            Click(page, "button_AddNewCashDrawer");
            Assert.Equal("TUP500E", Values(Drawers + @"\OposTestTUP500Drawer")["Model"]);
        }

        [Fact]
        public void SeeAllListsDevicesOfEveryConnectionAndDeletes()
        {
            // Two pages for different models; each adds a device under the same class key.
            Control other = Open(Connection(PrinterModel.TSP800, PrinterEmulation.Raster));
            Control page = Open(Connection(PrinterModel.TSP650II_Cutter, PrinterEmulation.Raster));
            foreach (string kind in new[] { "POSPrinter", "CashDrawer" })
            {
                string list = kind == "POSPrinter" ? "POSPrinters" : "CashDrawers";
                boxes.Inputs.Enqueue("OposTestOther" + kind);
                Click(other, "button_AddNew" + kind);
                boxes.Inputs.Enqueue("OposTest" + kind);
                Click(page, "button_AddNew" + kind);
                // The other page's device must not appear in this page's list, even though both
                // live in one key.
                Assert.DoesNotContain("OposTestOther" + kind, Find<ListBox>(page, "listBox_" + list).Items.Cast<string>());

                string[] listed = null;
                // Answers the delete confirmation inside the all-devices dialog.
                boxes.Answers.Enqueue(DialogResult.Yes);
                // The action records the test devices listed, deletes the other page's device, and
                // closes the dialog.
                OnDialog<AllDeviceListView>(dialog =>
                {
                    ListBox devices = Find<ListBox>(dialog, "listBox_POSDevices");
                    listed = devices.Items.Cast<string>().Where(IsTestName).ToArray();
                    devices.SelectedItem = "OposTestOther" + kind;
                    Click(dialog, "button_Delete");
                    Click(dialog, "button_Close");
                });
                LinkLabel seeAll = Find<LinkLabel>(page, "linkLabel_SeeAll" + list);
                // LinkLabel has no public click method, so its protected OnLinkClicked is invoked
                // with its first link, as a user click would raise it.
                typeof(LinkLabel).GetMethod("OnLinkClicked", System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Instance)
                    .Invoke(seeAll, new object[] { new LinkLabelLinkClickedEventArgs(seeAll.Links[0]) });

                // Ordering by length puts OposTestX before OposTestOtherX; the dialog must list
                // the devices of both pages.
                Assert.Equal(new[] { "OposTest" + kind, "OposTestOther" + kind }, listed.OrderBy(n => n.Length));
                string classKey = kind == "POSPrinter" ? Printers : Drawers;
                // Only the device picked in the dialog is deleted; this page's device remains.
                Assert.Null(Registry.LocalMachine.OpenSubKey(classKey + @"\OposTestOther" + kind));
                Assert.NotNull(Registry.LocalMachine.OpenSubKey(classKey + @"\OposTest" + kind));
            }
        }

        [Fact]
        public void ControlObjectsUninstallAndInstallThroughRegsvr32AndTestRunsCheckHealth()
        {
            Control page = Open(Connection(PrinterModel.TSP650II_Cutter, PrinterEmulation.Raster));
            foreach (string kind in new[] { "POSPrinter", "CashDrawer" })
            {
                CheckBox co = Find<CheckBox>(page, "checkBox_" + kind + "CO");
                Label info = Find<Label>(page, "label_" + kind + "CO");
                string installed = "OPOS " + kind + " Control 1.13.000 [stand-in] 1.13.0";
                // The check box starts checked with the version text. Unchecking uninstalls and
                // shows the not-installed text, and checking again reinstalls.
                Assert.True(co.Checked);
                Assert.Equal(installed, info.Text);
                co.Checked = false;
                Assert.Equal(kind == "POSPrinter" ? "POS printer control object not installed" : "Cash drawer control object not installed", info.Text);
                co.Checked = true;
                Assert.Equal(installed, info.Text);

                boxes.Inputs.Enqueue("OposTest" + kind);
                Click(page, "button_AddNew" + kind);
                // The test button runs CheckHealth on the added device. Its message carries the
                // Description stored in the registry, read back here.
                Click(page, "button_Test" + kind);
                Assert.Equal("The device test finished.\n\nInteractive CheckHealth of " + Values((kind == "POSPrinter" ? Printers : Drawers) + @"\OposTest" + kind)["Description"] + ": successful",
                    boxes.Messages.Last());
            }
        }

        [Fact]
        public void AddedPrintersGetTheValuesOfTheirModel()
        {
            // model, emulation: default value, DeviceClass, Model, Interface, RecLineWidth, RecDotsToTearBar
            var expected = new[]
            {
                Tuple.Create(PrinterModel.SP700_Cutter_9w, PrinterEmulation.Raster, new[] { "T25.OPOSPOSPrinter.Service.2009", "5", "SP746ME", "1024", "210", "96" }),
                Tuple.Create(PrinterModel.JalmetixT_25, PrinterEmulation.Raster, new[] { "T25.OPOSPOSPrinter.Service.2009.T25", "13", "Jalmetix T-25LAN", "4096", "512", "120" }),
                Tuple.Create(PrinterModel.BSC10BR, PrinterEmulation.ESCPOS, new[] { "T25.OPOSPOSPrinter.Service.2009.BSC10BR", "13", "BSC10BRLAN", "4096", "512", "120" }),
                Tuple.Create(PrinterModel.TSP800, PrinterEmulation.Raster, new[] { "T25.OPOSPOSPrinter.Service.2009", "7", "TSP847E", "1024", "832", "200" }),
            };
            // Each pass opens its own page and names the device after the enum value, so every
            // model gets its own key.
            foreach (var model in expected)
            {
                Control page = Open(Connection(model.Item1, model.Item2));
                boxes.Inputs.Enqueue("OposTest" + model.Item1);
                Click(page, "button_AddNewPOSPrinter");
                Dictionary<string, string> values = Values(Printers + @"\OposTest" + model.Item1);
                Assert.Equal(model.Item3, new[] { values[""], values["DeviceClass"], values["Model"], values["Interface"], values["RecLineWidth"], values["RecDotsToTearBar"] });

                // Every model's dialog opens on its stored values and saves them back unchanged.
                bool shown = false;
                // The action only presses OK. shown proves the dialog opened, and the equal values
                // prove that load and save round-trip every value.
                OnDialog<POSPrinterConfigurationView>(dialog =>
                {
                    shown = true;
                    Click(dialog, "button_OK");
                });
                Click(page, "button_ConfigurePOSPrinter");
                Assert.True(shown);
                Assert.Equal(values, Values(Printers + @"\OposTest" + model.Item1));
            }
        }

        /// <summary>
        /// The program's connection to a network printer at 127.0.0.1.
        /// </summary>
        private static IPrinterConnection Connection(PrinterModel model, PrinterEmulation emulation)
        {
            // Built without a form; only model, emulation, Ethernet and the loopback port are set.
            IManagedPrinterConnection connection = InternalFactory.I.New_PrinterConnection(null);
            connection.PrinterModel = model;
            connection.PrinterEmulation = emulation;
            connection.InterfaceType = InterfaceType.Ethernet;
            connection.PortName = "TCP:127.0.0.1";
            return connection;
        }

        private static IPrinterUtilityFn NewFn()
        {
            return new Jalmetix.PrinterUtility.OPOSRegistryFn.OPOSRegistryFn();
        }

        /// <summary>
        /// The plug-in's page for the connection, shown in a form as the main window shows it.
        /// </summary>
        private Control Open(IPrinterConnection connection)
        {
            IPrinterUtilityFn fn = NewFn();
            fn.Initialize(connection);
            Form host = new Form();
            hosts.Add(host);
            // Sized to the page and shown, because PerformClick does nothing on a button that
            // cannot be selected, as on a hidden form.
            host.ClientSize = fn.Display.Size;
            host.Controls.Add(fn.Display);
            host.Show();
            return fn.Display;
        }

        private static T Find<T>(Control parent, string name) where T : Control
        {
            // Searches all descendants. Single throws when the name is missing or repeated, so a
            // renamed control fails at once.
            return (T)parent.Controls.Find(name, true).Single();
        }

        private static void Click(Control parent, string name)
        {
            Find<Button>(parent, name).PerformClick();
        }

        /// <summary>
        /// Acts on the modal dialog of type T once it shows; the action closes it.
        /// </summary>
        private void OnDialog<T>(Action<T> act) where T : Form
        {
            // A Windows Forms timer ticks on the UI thread, so it keeps ticking inside the modal
            // loop of the dialog opened by the next click.
            Timer timer = new Timer();
            timers.Add(timer);
            timer.Interval = 50;
            timer.Tick += delegate
            {
                // Only a visible dialog of type T counts, so a dialog not yet shown is picked up
                // on a later 50 ms tick.
                T dialog = Application.OpenForms.OfType<T>().FirstOrDefault(f => f.Visible);
                if (dialog != null)
                {
                    // Stopped before acting so the action runs only once; the timer stays in
                    // timers for Dispose.
                    timer.Stop();
                    act(dialog);
                }
            };
            timer.Start();
        }

        private static Dictionary<string, string> Values(string path)
        {
            using (RegistryKey key = Registry.LocalMachine.OpenSubKey(path))
            {
                // Every value is cast to string, so a value of any other type would throw; the
                // default value appears under the name "".
                return key.GetValueNames().ToDictionary(n => n, n => (string)key.GetValue(n));
            }
        }

        private static void SetValue(string path, string name, string value)
        {
            using (RegistryKey key = Registry.LocalMachine.OpenSubKey(path, true))
            {
                // Writing a string stores a string value.
                key.SetValue(name, value);
            }
        }

        /// <summary>
        /// Message and input boxes answered from a script: a Yes/No box takes the next answer, an
        /// input box the next text (null for Cancel).
        /// </summary>
        private class Boxes : Jalmetix.Helpers.MsgBox.IFactory, IMsgBoxProvider, Jalmetix.Helpers.InputBox.IFactory, IInputBoxProvider
        {
            public readonly Queue<DialogResult> Answers = new Queue<DialogResult>();
            public readonly Queue<string> Inputs = new Queue<string>();
            public readonly List<string> Messages = new List<string>();

            public IMsgBoxProvider New_MsgBoxProvider()
            {
                return this;
            }

            public IInputBoxProvider New_InputBoxProvider()
            {
                return this;
            }

            /// <summary>
            /// OK-only boxes are just recorded. Any other button set takes the next queued answer,
            /// and an empty queue throws.
            /// </summary>
            public DialogResult Show(string text, string caption, MessageBoxButtons buttons, MessageBoxIcon icon)
            {
                Messages.Add(text);
                return buttons == MessageBoxButtons.OK ? DialogResult.OK : Answers.Dequeue();
            }

            public DialogResult ShowInputBox(string prompt, string title, string defaultResponse, bool acceptsBlankResponse, MessageBoxButtons buttons, out string response)
            {
                // A queued null means Cancel; an empty queue throws InvalidOperationException.
                response = Inputs.Dequeue();
                return response == null ? DialogResult.Cancel : DialogResult.OK;
            }

            public DialogResult ShowInputBox(string prompt, string title, string defaultResponse, bool acceptsBlankResponse, MessageBoxButtons buttons, out string response, uint amountOfInputCharacters)
            {
                // The character limit is ignored.
                return ShowInputBox(prompt, title, defaultResponse, acceptsBlankResponse, buttons, out response);
            }
        }
    }
}
