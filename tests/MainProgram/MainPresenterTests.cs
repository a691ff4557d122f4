/*
 * Drives the main window end to end: each test builds a MainProgram, seeds connections in the
 * registry with MainProgram.Store, starts the presenter, then acts through menu items, the
 * connection combo box, wizard buttons and the Esc key. It then checks the form's private state,
 * the stored connections and the scripted dialog log. Store must run before Start, because the
 * presenter reads the saved connections and the last active one when the form comes up. Dialogs
 * are answered only from the Names and Answers queues, so a test queues its answers before the
 * click that raises them. The collection attribute puts the class in the shared "Windows Forms"
 * xUnit collection, whose tests run one at a time.
 */
using System;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using Jalmetix.Helpers.Printing;
using Jalmetix.Helpers.WizardControl;
using Jalmetix.PrinterUtility;
using Jalmetix.PrinterUtility.PrinterUtilityFn;
using Xunit;
using Resources = Jalmetix.PrinterUtility.Properties.Resources;

namespace Jalmetix.Tests.MainProgram
{
    /// <summary>
    /// Each job of the main window, through MainPresenter and the real MainForm, with the printer
    /// stand-in running (.ci/run starts it).
    /// </summary>
    [Collection("Windows Forms")]
    public class MainPresenterTests
    {
        /// <summary>
        /// Searches every level below the current content with Find; indexing [0] throws when no
        /// control has that name, so a missing button fails the test rather than yielding null.
        /// </summary>
        private static Button WizardButton(MainProgram program, string name)
        {
            return (Button)program.Content.Controls.Find(name, true)[0];
        }

        [Fact]
        public void WithNoSavedConnectionTheWizardOpensWithoutCancel()
        {
            // Start is chained straight onto the constructor because nothing needs storing; the
            // constructor has already emptied the registry key, so no connection exists.
            using (MainProgram program = new MainProgram().Start())
            {
                Assert.IsType<Wizard>(program.Content);
                Assert.Equal(MainFormDisplaying.PrinterConnectionWizard, program.Displaying);
                // With nothing saved, the wizard is the only way forward, so its cancel button is
                // hidden and the list holds just the unsaved "New Connection" entry.
                Assert.False(WizardButton(program, "button_cancel").Visible);
                Assert.Equal(new[] { "New Connection" }, program.ConnectionList.Items.Cast<string>());

                // Esc must not leave the wizard either: the display stays the same and the active
                // connection still has no name.
                program.Escape();
                Assert.Equal(MainFormDisplaying.PrinterConnectionWizard, program.Displaying);
                Assert.False(program.Active.IsNamed);
            }
        }

        [Fact]
        public void WithSavedConnectionsTheLastActiveOneShowsWithItsTiles()
        {
            using (MainProgram program = new MainProgram())
            {
                // Store returns the saved connection, so the second call can register "Back" as
                // the last active connection before Start reads it.
                MainProgram.Store("Front", PrinterModel.TSP800II);
                MainProgram.Store("Back", PrinterModel.TSP650II).TryRegisterAsActiveConnection();
                program.Start();

                Assert.Equal("Back", program.ConnectionList.SelectedItem);
                // The summary label is matched by substring, so its other lines do not affect the
                // test.
                Assert.Contains("Printer Model: TSP654II", program.Summary);
                Assert.Equal(MainFormDisplaying.UtilityFnSelection, program.Displaying);
                Assert.NotNull(program.Tile("Test Function"));
                // TestUtilityFn keeps the connection passed to Initialize in a static field; Same
                // shows the tile's function got the very object the presenter holds, not a copy.
                Assert.Same(program.Active, TestUtilityFn.LastConnection);
            }
        }

        [Fact]
        public void ChoosingAnotherConnectionLoadsItAndMakesItTheLastActive()
        {
            using (MainProgram program = new MainProgram())
            {
                MainProgram.Store("Front", PrinterModel.TSP800II);
                MainProgram.Store("Back", PrinterModel.TSP650II).TryRegisterAsActiveConnection();
                program.Start();

                // Selecting through the combo box does what the user does; DoEvents runs any
                // messages posted by the change before the asserts.
                program.ConnectionList.SelectedItem = "Front";
                Application.DoEvents();

                Assert.Equal("Front", program.Active.Name);
                Assert.Contains("Printer Model: TSP800II", program.Summary);
                // Switching also rewrites the last active connection name in the store, which
                // decides what the next start shows.
                Assert.Equal("Front", PrinterConnection.TryGetLastActiveConnectionName());
                Assert.Same(program.Active, TestUtilityFn.LastConnection);
            }
        }

        [Fact]
        public void SaveAndRenameRefuseEmptyReservedTakenAndBackslashNames()
        {
            using (MainProgram program = new MainProgram())
            {
                MainProgram.Store("Front", PrinterModel.TSP800II);
                program.Start();
                // A new connection is created first, so each saveItem click below asks for a name
                // through the scripted input box.
                program.Click("newItem");
                // Four refused names: empty, "LocalHandler", a case-only duplicate of "Front", and
                // one with a backslash. The asserts expect the reserved-name text twice, plus one
                // taken and one invalid-character message, and nothing stored beyond Front.
                foreach (string name in new[] { "", "LocalHandler", "FRONT", @"Till\1" })
                {
                    program.Names.Enqueue(name);
                    program.Click("saveItem");
                }
                Assert.Equal(new[] { "Front" }, program.StoredNames);
                Assert.Equal(2, program.Messages.Count(m => m == Resources.String_ConnectionName_IsReserved));
                Assert.Contains(Resources.String_ConnectionName_IsTaken, program.Messages);
                Assert.Contains(Resources.String_ConnectionName_InvalidCharacter, program.Messages);

                // A valid name is stored and becomes the last active connection at once.
                program.Names.Enqueue("Till");
                program.Click("saveItem");
                Assert.Equal(new[] { "Front", "Till" }, program.StoredNames);
                Assert.Equal("Till", PrinterConnection.TryGetLastActiveConnectionName());

                // Only the end state after both renames is checked: the connection is called
                // Counter, is selected and is the last active one, while Front is untouched.
                program.Names.Enqueue("front");
                program.Click("renameItem");
                program.Names.Enqueue("Counter");
                program.Click("renameItem");
                Assert.Equal(new[] { "Counter", "Front" }, program.StoredNames);
                Assert.Equal("Counter", program.ConnectionList.SelectedItem);
                Assert.Equal("Counter", PrinterConnection.TryGetLastActiveConnectionName());
            }
        }

        [Fact]
        public void DeleteAsksFirstAndDeletingTheLastConnectionOpensTheWizard()
        {
            using (MainProgram program = new MainProgram())
            {
                MainProgram.Store("Front", PrinterModel.TSP800II);
                MainProgram.Store("Back", PrinterModel.TSP650II).TryRegisterAsActiveConnection();
                program.Start();

                // Answers feed the confirmation box in order: No leaves both connections; Yes
                // deletes the active "Back" and the presenter falls back to the remaining "Front".
                program.Answers.Enqueue(DialogResult.No);
                program.Click("deleteItem");
                Assert.Equal(new[] { "Back", "Front" }, program.StoredNames);

                program.Answers.Enqueue(DialogResult.Yes);
                program.Click("deleteItem");
                Assert.Equal(new[] { "Front" }, program.StoredNames);
                Assert.Equal("Front", program.Active.Name);
                Assert.Equal(MainFormDisplaying.UtilityFnSelection, program.Displaying);

                // Deleting the last stored connection leaves nothing to fall back to, so the
                // presenter shows the wizard with an unnamed connection, as at a first start.
                program.Answers.Enqueue(DialogResult.Yes);
                program.Click("deleteItem");
                Assert.Empty(program.StoredNames);
                Assert.IsType<Wizard>(program.Content);
                Assert.False(program.Active.IsNamed);
            }
        }

        [Fact]
        public void CheckConnectionShowsTheFirmwareAndPrintsTheCheckPage()
        {
            using (MainProgram program = new MainProgram())
            {
                MainProgram.Store("Front", PrinterModel.TSP650II);
                program.Start();
                // The check reports model and firmware in one message box; Single below also
                // asserts that exactly one message was shown.
                program.Click("checkItem");

                // The expected model and version come from the environment when those variables
                // are set, and otherwise from the fallbacks given here.
                string model = Environment.GetEnvironmentVariable("JALMETIX_PRINTER_MODEL") ?? "TSP650II";
                string version = Environment.GetEnvironmentVariable("JALMETIX_PRINTER_VERSION") ?? "1.0";
                Assert.Contains(Resources.String_PrinterModel + " : " + model + Environment.NewLine + Resources.String_FirmwareVersion + " : " + version, program.Messages.Single());
                // The check page text is put into the same lower-case, space-separated hex form
                // that PrinterBytes returns, so a substring match finds it in the logged traffic.
                string checkPrint = BitConverter.ToString(System.Text.Encoding.ASCII.GetBytes("Connection check print.")).Replace('-', ' ').ToLowerInvariant();
                Assert.Contains(checkPrint, MainProgram.PrinterBytes);
            }
        }

        [Fact]
        public void HelpListsTheUtilityAndEachFunctionAndOpensTheChosenPage()
        {
            using (MainProgram program = new MainProgram())
            {
                MainProgram.Store("Front", PrinterModel.TSP800II);
                program.Start();
                // Opened pages are expected as lines in opened.log; deleting it first means only
                // this test's openings are read.
                string opened = Path.Combine(MainProgram.StandInDir, "opened.log");
                File.Delete(opened);
                string[] items = null;
                // Each pass opens the help dialog anew and picks one entry: the utility's own
                // help, the test function's and "Printer Settings"; items keeps the list from the
                // last dialog.
                foreach (string item in new[] { Resources.String_PrinterUtility_HelpTitle, "Test Function", "Printer Settings" })
                {
                    // The help dialog is modal, so the click does not return until it closes;
                    // WithDialog answers it from a timer tick that runs inside the dialog's
                    // message loop.
                    program.WithDialog(delegate { program.Click("helpItem"); }, delegate (Form dialog)
                    {
                        ListBox list = dialog.Controls.OfType<ListBox>().Single();
                        items = list.Items.Cast<string>().ToArray();
                        list.SelectedIndex = list.FindString(item);
                        // FindString matches by prefix, so an entry with a version after its title
                        // is still found by the title alone.
                        dialog.Controls.OfType<Button>().Single(b => b.Text == "Open").PerformClick();
                    });
                }

                // Entries join a title and a version with four spaces; the utility's version is
                // its main assembly's, the test function's is the 1.2 its Version property
                // returns.
                Assert.Equal(Resources.String_PrinterUtility_HelpTitle + "    " + Resources.String_Version + " " + typeof(MainPresenter).Assembly.GetName().Version, items[0]);
                Assert.Equal("Test Function    " + Resources.String_Version + " 1.2", items[1]);
                // The log may be written after the click returns, so this polls up to 50 times at
                // 100 ms, about five seconds, until two lines exist.
                for (int i = 0; i < 50 && (!File.Exists(opened) || File.ReadAllLines(opened).Length < 2); i++) System.Threading.Thread.Sleep(100);
                string[] pages = File.ReadAllLines(opened);
                // Three choices give two pages and one HelpNotAvailable message: the test
                // function's entry yields the message instead of a page.
                Assert.EndsWith("/en/PrinterUtility/index.htm", pages[0]);
                Assert.EndsWith("/en/PrinterSettings/index.htm", pages[1]);
                // The Printer Settings page must name a file that exists on disk.
                Assert.True(File.Exists(pages[1]));
                Assert.Equal(new[] { Resources.String_HelpNotAvailable }, program.Messages);
            }
        }

        [Fact]
        public void ATileOpensItsFunctionAndReturnToDashboardShowsTheTilesAgain()
        {
            using (MainProgram program = new MainProgram())
            {
                MainProgram.Store("Front", PrinterModel.TSP800II);
                program.Start();
                // Clicking a tile replaces the content with the function's Display, here the label
                // that TestUtilityFn filled in Initialize.
                program.Tile("Test Function").PerformClick();
                Assert.Equal(MainFormDisplaying.UtilityFn, program.Displaying);
                Assert.Equal("Test Function", program.ContentTitle);
                Assert.Equal("test function", program.Content.Text);

                // Tile searches the current content again, so a non-null result shows the tiles
                // are back in the panel.
                program.Click("returnItem");
                Assert.Equal(MainFormDisplaying.UtilityFnSelection, program.Displaying);
                Assert.NotNull(program.Tile("Test Function"));
            }
        }

        [Fact]
        public void TheLogoStoreModeItemShowsForATSP650IIOnlyAndSwitchesItsStoredStyle()
        {
            using (MainProgram program = new MainProgram())
            {
                MainProgram.Store("Front", PrinterModel.TSP800II);
                MainProgram.Store("Back", PrinterModel.TSP650II).TryRegisterAsActiveConnection();
                program.Start();
                // Available is read instead of Visible because Visible is false whenever the
                // item's drop-down is closed.
                ToolStripMenuItem item = MainProgram.Get<ToolStripMenuItem>(program.Form, "logoStoreModeItem");
                Assert.True(item.Available);
                // The item starts checked for Back; one click switches the stored style to T2000,
                // which a fresh PrinterConnection reads back from the store, and the summary shows
                // the new style.
                Assert.True(item.Checked);

                program.Click("logoStoreModeItem");
                Assert.Equal(LogoStoreStyle.T2000, new PrinterConnection("Back", null).LogoStoreStyle);
                Assert.Contains("Logo Store: New", program.Summary);

                // Switching to the TSP800II connection hides the item.
                program.ConnectionList.SelectedItem = "Front";
                Application.DoEvents();
                Assert.False(item.Available);
            }
        }

        [Fact]
        public void CancelingAChangeRestoresTheConnectionAndDoneSavesIt()
        {
            using (MainProgram program = new MainProgram())
            {
                MainProgram.Store("Front", PrinterModel.TSP800II);
                program.Start();
                // In the wizard, edits go straight to the live connection object, as the summary
                // shows before anything is saved.
                program.Click("changeItem");
                Assert.True(WizardButton(program, "button_cancel").Visible);
                program.Active.PortName = "COM9";
                program.Active.PrinterModel = PrinterModel.TSP650II;
                Assert.Contains("Port: COM9", program.Summary);

                // Cancel restores the stored port and model, clears IsChanged and returns to the
                // tiles.
                WizardButton(program, "button_cancel").PerformClick();
                Assert.Equal(MainProgram.PrinterPort, program.Active.PortName);
                Assert.Equal(PrinterModel.TSP800II, program.Active.PrinterModel);
                Assert.False(program.Active.IsChanged);
                Assert.Equal(MainFormDisplaying.UtilityFnSelection, program.Displaying);

                // A second change, this time carried through to Done.
                program.Click("changeItem");
                // Model, emulation and interface as they are; COM2 on the serial port pane, then Done.
                for (int pane = 0; pane < 3; pane++) WizardButton(program, "button_next").PerformClick();
                ((ComboBox)program.Content.Controls.Find("comboBox_port", true)[0]).SelectedItem = "COM2";
                // Done asks for confirmation, answered with OK here; a fresh PrinterConnection
                // then reads COM2 from the store, and the confirmation is the only message shown.
                program.Answers.Enqueue(DialogResult.OK);
                WizardButton(program, "button_next").PerformClick();
                Assert.Equal("COM2", new PrinterConnection("Front", null).PortName);
                Assert.Equal(new[] { Resources.String_SaveChanges_Confirmation }, program.Messages);
            }
        }

        [Fact]
        public void CancelingANewConnectionRemovesIt()
        {
            using (MainProgram program = new MainProgram())
            {
                MainProgram.Store("Front", PrinterModel.TSP800II);
                program.Start();
                program.Click("newItem");
                // The new connection is listed as "New Connection" beside the stored one before it
                // is saved.
                Assert.Equal(new[] { "Front", "New Connection" }, program.ConnectionList.Items.Cast<string>());

                // Esc from a new connection's wizard drops the unsaved entry and falls back to
                // Front.
                program.Escape();
                Assert.Equal(new[] { "Front" }, program.ConnectionList.Items.Cast<string>());
                Assert.Equal("Front", program.Active.Name);
            }
        }

        [Fact]
        public void AWindowsPrinterQueueStartShowsItsPrinterOffersToSaveItAndLaterReusesIt()
        {
            // The test needs a real Windows printer queue: when the TSP650II driver is not listed,
            // a driver line is appended to the file named by JALMETIX_SPOOLER_STATE, then a queue
            // with a GUID in its name is added so repeated runs use distinct names.
            IWindowsPrintingToolbox toolbox = Jalmetix.Helpers.Printing.Factory.I.New_WindowsPrintingToolbox();
            string driver = PrinterModelEnumMapper.MapDriver(PrinterModel.TSP650II);
            if (!toolbox.EnumPrinterDrivers("", "").Any(d => d.pName == driver))
            {
                File.AppendAllText(Environment.GetEnvironmentVariable("JALMETIX_SPOOLER_STATE"), "driver\t" + driver + "\n");
            }
            string queue = "Receipt " + Guid.NewGuid().ToString("N");
            toolbox.AddPrinter(queue, "TCP:127.0.0.1", driver);
            try
            {
                using (MainProgram program = new MainProgram())
                {
                    // The first start with a queue prompts for a name, defaulting to the queue
                    // name; Receipt is stored with the model, the Ethernet interface and the port
                    // taken from the queue.
                    program.Names.Enqueue("Receipt");
                    program.Start("-WindowsPrinterQueue", queue);
                    Assert.Equal(new[] { Resources.String_ConnectionName_Prompt + " [" + queue + "]" }, program.Messages);
                    Assert.Equal(new[] { "Receipt" }, program.StoredNames);
                    Assert.Equal(PrinterModel.TSP650II, program.Active.PrinterModel);
                    Assert.Equal(InterfaceType.Ethernet, program.Active.InterfaceType);
                    Assert.Equal("TCP:127.0.0.1", program.Active.PortName);
                    Assert.True(MainProgram.Get<MenuStrip>(program.Form, "menuBar").Visible);
                    // Disposing only the form lets Start run again on the same MainProgram and
                    // registry, as a second launch with the same queue; this time there is no
                    // prompt and the stored Receipt is reused.
                    program.Form.Dispose();

                    program.Messages.Clear();
                    program.Start("-WindowsPrinterQueue", queue);
                    Assert.Empty(program.Messages);
                    Assert.Equal("Receipt", program.Active.Name);
                }
            }
            finally
            {
                // The queue is deleted in finally so a failed assert does not leave it behind.
                toolbox.DeletePrinter(queue);
            }
        }
    }
}
