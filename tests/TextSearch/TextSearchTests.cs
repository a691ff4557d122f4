/*
 * Drives the text search plug-in through its real view. Each test builds a serial ESC/POS
 * connection, initializes a TextSearchFn and shows its display in a form, then works the controls,
 * the grid and the view's private events much as a user would. Message boxes go to a recorder
 * installed through the MsgBox factory, so a test asserts on the texts shown instead of blocking
 * on a dialog. Bytes meant for the printer are checked by polling MainProgram.PrinterBytes for an
 * expected hex string. Each test starts and ends with the autosave file deleted, so a table saved
 * by one test is never loaded by the next.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Text;
using System.Threading;
using System.Windows.Forms;
using Jalmetix.Helpers.MsgBox;
using Jalmetix.PrinterUtility;
using Jalmetix.PrinterUtility.PrinterUtilityFn;
using Jalmetix.PrinterUtility.TextSearchFn;
using Xunit;

namespace Jalmetix.Tests.TextSearch
{
    /// <summary>
    /// The text search plug-in as the program runs it: TextSearchFn.Initialize with the program's
    /// PrinterConnection (serial COM1, which the port library opens as the printer stand-in's pty),
    /// its real view in a shown form; the bytes are read back from the stand-in's log.
    /// </summary>
    [Collection("Windows Forms")]
    public class TextSearchTests : IDisposable
    {
        /// <summary>
        /// Serves as both the message box factory and its provider, so boxes created through the
        /// factory land in Texts. A Yes/No question is answered Yes and anything else OK, so
        /// confirmations go ahead without a click.
        /// </summary>
        private class MessageRecorder : IFactory, IMsgBoxProvider
        {
            public List<string> Texts = new List<string>();
            public IMsgBoxProvider New_MsgBoxProvider() { return this; }
            public DialogResult Show(string text, string caption, MessageBoxButtons buttons, MessageBoxIcon icon)
            {
                Texts.Add(text);
                return buttons == MessageBoxButtons.YesNo ? DialogResult.Yes : DialogResult.OK;
            }
        }

        /// <summary>
        /// The plug-in saves its last table under this name beside its own assembly. The
        /// constructor and Dispose both delete it, so a test sees a saved table only if it made
        /// one.
        /// </summary>
        private static readonly string AutosaveFile = Path.Combine(Path.GetDirectoryName(typeof(TextSearchFn).Assembly.Location), "TextSearchFn_LastTimeEditData.xml");
        /// <summary>
        /// Kept so Dispose can put back the factory that was installed before the recorder replaced
        /// it.
        /// </summary>
        private readonly IFactory savedMsgBoxFactory = Factory.I;
        private readonly MessageRecorder messages = new MessageRecorder();
        private readonly List<Form> forms = new List<Form>();
        /// <summary>
        /// A fresh directory for each test instance holds the binary and exported files; Dispose
        /// removes it with its contents.
        /// </summary>
        private readonly string tempDir = Path.Combine(Path.GetTempPath(), "textsearch-tests-" + Guid.NewGuid().ToString("N"));
        /// <summary>
        /// Set by Open. A second Open in the same test points these at the newer view and grid,
        /// while the older form stays in forms until Dispose.
        /// </summary>
        private FunctionView view;
        private DataGridView grid;

        public TextSearchTests()
        {
            // Installed before any view exists, so even messages raised while opening are
            // recorded.
            Factory.I = messages;
            Directory.CreateDirectory(tempDir);
            File.Delete(AutosaveFile);
        }

        public void Dispose()
        {
            foreach (Form form in forms) form.Dispose();
            Factory.I = savedMsgBoxFactory;
            File.Delete(AutosaveFile);
            Directory.Delete(tempDir, true);
        }

        /// <summary>
        /// Builds a serial COM1 connection at 9600 with ESC/POS emulation; only the model varies
        /// between tests.
        /// </summary>
        private static IPrinterConnection Connection(PrinterModel model)
        {
            IManagedPrinterConnection connection = InternalFactory.I.New_PrinterConnection(InternalFactory.I.New_MainForm());
            connection.PrinterModel = model;
            connection.PrinterEmulation = PrinterEmulation.ESCPOS;
            connection.InterfaceType = InterfaceType.Serial;
            connection.PortName = "COM1";
            connection.PortSettings = "9600,n,8,1,h";
            return connection;
        }

        /// <summary>
        /// Opens the function as the main window does: Initialize, then its Display shown.
        /// </summary>
        private void Open(PrinterModel model = PrinterModel.SP532)
        {
            IPrinterUtilityFn fn = new TextSearchFn();
            fn.Initialize(Connection(model));
            Form form = new Form();
            forms.Add(form);
            fn.Display.Dock = DockStyle.Fill;
            form.Controls.Add(fn.Display);
            form.Show();
            // Lets the form finish showing, so handlers that run on load or show have run before
            // the test touches the controls.
            Application.DoEvents();
            view = (FunctionView)fn.Display;
            grid = (DataGridView)Find("dataGridView_TriggerTextList");
        }

        private Control Find(string name)
        {
            // Searches the whole control tree and takes the first match, so an unknown name throws
            // IndexOutOfRangeException rather than returning null.
            return view.Controls.Find(name, true)[0];
        }

        private void Click(string button)
        {
            ((Button)Find(button)).PerformClick();
        }

        /// <summary>
        /// Reads the view's private delegate field of that name and invokes it. The handlers
        /// subscribed to the event run with these arguments, without the dialogs or combo box
        /// drop-downs that would normally raise it.
        /// </summary>
        private void Raise(string viewEvent, params object[] arguments)
        {
            ((Delegate)typeof(FunctionView).GetField(viewEvent, BindingFlags.NonPublic | BindingFlags.Instance).GetValue(view)).DynamicInvoke(arguments);
        }

        /// <summary>
        /// A row as the user fills it: the action picked in its combo box (the view then asks the
        /// presenter for the parameter cell of that action), then the parameter.
        /// </summary>
        private void AddRow(string trigger, string action, string parameter)
        {
            // Rows.Add returns the index of the row it added, which the cell writes below use.
            int row = grid.Rows.Add();
            grid["Enabled_", row].Value = true;
            grid["TriggerText", row].Value = trigger;
            grid["Action", row].Value = action;
            // Raised before the parameter is written, so the value lands in whatever parameter
            // cell the event's handling leaves in the row.
            Raise("changeActionTypeEvent", grid["Action", row], "", action);
            grid["ActionParameter", row].Value = parameter;
        }

        private void Enable()
        {
            ((RadioButton)Find("radioButton_Enable")).PerformClick();
        }

        private string[] Triggers()
        {
            // Skips the placeholder row the grid keeps for new entries, which holds no trigger.
            return grid.Rows.Cast<DataGridViewRow>().Where(r => !r.IsNewRow).Select(r => (string)r.Cells["TriggerText"].Value).ToArray();
        }

        private static string Hex(string text)
        {
            return MainProgram.MainProgram.Hex(Encoding.ASCII.GetBytes(text));
        }

        private static void AssertPrinterReceives(string hex)
        {
            // Polls up to 50 times at 100 ms, about 5 s, because the bytes arrive asynchronously.
            // The final Assert.Contains then reports the bytes seen if the expected ones never
            // came.
            for (int i = 0; i < 50 && !MainProgram.MainProgram.PrinterBytes.Contains(hex); i++) Thread.Sleep(100);
            Assert.Contains(hex, MainProgram.MainProgram.PrinterBytes);
        }

        [Fact]
        public void InitializeAdmitsOnlyItsFourModels()
        {
            IPrinterUtilityFn fn = new TextSearchFn();
            // TSP800 is refused at Initialize and leaves no display; HM242BT5 is accepted.
            Assert.Throws<FunctionNotSupportedException>(() => fn.Initialize(Connection(PrinterModel.TSP800)));
            Assert.Null(fn.Display);
            fn.Initialize(Connection(PrinterModel.HM242BT5));
            Assert.IsType<FunctionView>(fn.Display);
            Assert.Equal("Text Search Macro Function", fn.Title);
        }

        [Fact]
        public void StoreSendsTheRegistrationOfTheEnabledRows()
        {
            Open();
            Enable();
            AddRow("STORE1", "Open Cash Drawer 1", "100msec");
            Click("button_SetPrint");

            // An empty recorder means the store passed its size check without a message.
            Assert.Empty(messages.Texts);
            AssertPrinterReceives("1b 1d 29 42 02 00 51 00 1b 1d 29 42 02 00 30 01 1b 1d 29 42 02 00 31 00 1b 1d 29 42 02 00 32 00 "
                + "1b 1d 29 42 0a 00 40 01 01 06 " + Hex("STORE1") + " 1b 1d 29 42 09 00 41 01 05 00 1b 70 00 64 64 1b 1d 29 42 02 00 50 00");
        }

        [Fact]
        public void StoreOverTheSizeLimitIsRefused()
        {
            Open();
            Enable();
            // The parameter is 8 + 7680 = 7688 characters, over the 7680 bytes that the later logo
            // case shows to fit.
            AddRow("TOOBIG", "Feed one line", "OVERSIZE" + new string('x', 7680));
            Click("button_SetPrint");

            Assert.Equal(new[] { "Capacity over occured. Please check Trigger Text and its Action." }, messages.Texts);
            // Absence can't be polled for, so the test waits a fixed half second for any late
            // bytes before asserting that none arrived.
            Thread.Sleep(500);
            Assert.DoesNotContain(Hex("OVERSIZE"), MainProgram.MainProgram.PrinterBytes);

            // Two binary files of 7000 bytes count their files' bytes before Store reads them; one fits.
            string binaryFile = Path.Combine(tempDir, "store.bin");
            // Each file is 11 + 6989 = 7000 bytes, so two rows give 14000 and one row 7000.
            File.WriteAllBytes(binaryFile, Encoding.ASCII.GetBytes("BINARYSTORE" + new string('y', 6989)));
            grid.Rows.Clear();
            AddRow("BIN1", "Binary File", binaryFile);
            AddRow("BIN2", "Binary File", binaryFile);
            Click("button_SetPrint");
            // The second message is the capacity refusal of the two-file table, after the first
            // refusal already in Texts.
            Assert.Equal(2, messages.Texts.Count);
            Thread.Sleep(500);
            Assert.DoesNotContain(Hex("BINARYSTORE"), MainProgram.MainProgram.PrinterBytes);
            // With one binary row left the store succeeds; the unchanged count of 2 confirms it
            // before the file's bytes are awaited.
            grid.Rows.RemoveAt(1);
            Click("button_SetPrint");
            Assert.Equal(2, messages.Texts.Count);
            AssertPrinterReceives(Hex("BINARYSTORE"));

            // A logo with its cut counts the bytes it sends (FS p and the 5-byte ESC/POS cut): with a
            // feed row of the rest, 7680 bytes fit, on SP532 ...
            grid.Rows.Clear();
            AddRow("LOGO", "Logo-Logo-Cut", "5");
            // The feed parameter is 6 + 7660 = 7666 characters.
            AddRow("FILL", "Feed one line", "FILLER" + new string('z', 7660));
            Click("button_SetPrint");
            Assert.Equal(2, messages.Texts.Count);
            AssertPrinterReceives(Hex("FILLER"));

            // ... and on HM242BT5 (its logo chosen from the list), 7681 bytes are refused.
            Open(PrinterModel.HM242BT5);
            Enable();
            AddRow("LOGO", "Logo-Logo-Cut", "Jump to SWITCH No.  5");
            // This parameter is 8 + 7659 = 7667 characters, one more than FILLER above; with this
            // model's logo row, that puts the table one byte over.
            AddRow("FILL", "Feed one line", "OVERFILL" + new string('z', 7659));
            Click("button_SetPrint");
            // Texts is shared across both opened views, so the third entry is this refusal.
            Assert.Equal(3, messages.Texts.Count);
        }

        [Fact]
        public void TestPrintAsksThePrinterToPrintItsSettingsAndCut()
        {
            Open();
            Click("button_TestPrint");

            // No Enable and no rows are needed; the test print is sent from the view's default
            // state.
            AssertPrinterReceives("1b 40 1c 26 1b 1d 29 42 02 00 60 00 1c 2e 0a 1d 56 42 00");
        }

        [Fact]
        public void RunSendsTheActionsOfTheSelectedRowsNow()
        {
            string binaryFile = Path.Combine(tempDir, "run.bin");
            File.WriteAllBytes(binaryFile, new byte[] { 0x52, 0x55, 0x4e, 0x01, 0x02 });
            Open();
            Enable();
            AddRow("A", "Buzzer 2", "200msec");
            AddRow("B", "Binary File", binaryFile);
            AddRow("C", "Cut", "5");
            // Selection, not the current cell, decides which rows run; all three are selected here
            // in grid order.
            grid.ClearSelection();
            grid.Rows[0].Selected = true;
            grid.Rows[1].Selected = true;
            grid.Rows[2].Selected = true;
            Click("button_RunSelectedActions");

            // The binary file's five bytes appear unchanged in the expected sequence, between the
            // buzzer row's bytes and the cut.
            Assert.Empty(messages.Texts);
            // "Cut" cuts the paper, then prints logo 5.
            AssertPrinterReceives("1b 40 1b 1d 07 02 0a 0a 52 55 4e 01 02 0a 1d 56 42 00 1c 70 05 30");
        }

        [Fact]
        public void RowsMoveCopyAndDeleteFromTheContextMenu()
        {
            Open();
            AddRow("FIRST", "Feed one line", "one");
            AddRow("SECOND", "Feed one line", "two");
            ToolStripItemCollection menu = grid.ContextMenuStrip.Items;

            // Each menu command acts on the row of the current cell, so the test sets the current
            // cell before the clicks.
            grid.CurrentCell = grid["TriggerText", 1];
            menu["upToolStripMenuItem"].PerformClick();
            Assert.Equal(new[] { "SECOND", "FIRST" }, Triggers());

            grid.CurrentCell = grid["TriggerText", 0];
            menu["downToolStripMenuItem"].PerformClick();
            Assert.Equal(new[] { "FIRST", "SECOND" }, Triggers());

            // The row copied is FIRST, with its parameter, and the copy lands next to it ahead of
            // SECOND.
            menu["copyPasteToolStripMenuItem"].PerformClick();
            Assert.Equal(new[] { "FIRST", "FIRST", "SECOND" }, Triggers());
            Assert.Equal("one", grid["ActionParameter", 1].Value);

            // Index 2 is SECOND after the copy shifted it down.
            grid.CurrentCell = grid["TriggerText", 2];
            menu["deleteToolStripMenuItem"].PerformClick();
            Assert.Equal(new[] { "FIRST", "FIRST" }, Triggers());
        }

        [Fact]
        public void ExportedXmlImportsBackWithItsRepeatCount()
        {
            string file = Path.Combine(tempDir, "table.xml");
            Open();
            Enable();
            ComboBox repeat = (ComboBox)Find("comboBox_RepeatCount");
            // Index 1 is exported as selectedoption 0, and importing 0 restores index 1, as the
            // assertions below check.
            repeat.SelectedIndex = 1;
            AddRow("XMLROW", "Buzzer 1", "100msec");
            Raise("saveTextSearchSettingsEvent", file);
            Assert.Contains("<repeat selectedoption=\"0\" />", File.ReadAllText(file));

            grid.Rows.Clear();
            // Reset to index 0 first, so the final assertion shows that the import set the repeat
            // count rather than leaving the old value in place.
            repeat.SelectedIndex = 0;
            // Called with the path directly, skipping the open-file dialog.
            Raise("loadTextSearchSettingsEvent", file);

            Assert.Empty(messages.Texts);
            Assert.Equal(new[] { "XMLROW" }, Triggers());
            Assert.Equal("Buzzer 1", grid["Action", 0].Value);
            Assert.Equal("100msec", grid["ActionParameter", 0].Value);
            Assert.Equal(1, repeat.SelectedIndex);
        }

        [Fact]
        public void PrnExportHoldsTheCommentedRegistration()
        {
            string file = Path.Combine(tempDir, "table.prn");
            Open();
            Enable();
            AddRow("PRN", "Open Cash Drawer 2", "100msec");
            Raise("saveTextSearchSettingsEvent", file);

            string hex = MainProgram.MainProgram.Hex(File.ReadAllBytes(file));
            // Enum values concatenate as their names, so this is "SP532 ESCPOS Serial", padded
            // with spaces to 127 characters in the expected header.
            string comment = PrinterModel.SP532 + " " + PrinterEmulation.ESCPOS + " " + InterfaceType.Serial;
            Assert.StartsWith("1b 1d 18 7f 00 " + Hex(comment.PadRight(127)) + " 1b 40 1b 1d 29 42 02 00 51 00", hex);
            Assert.Contains(Hex("PRN") + " 1b 1d 29 42 09 00 41 01 05 00 1b 70 01 64 64", hex);
            Assert.EndsWith("1b 1d 29 42 02 00 50 00", hex);
        }

        [Fact]
        public void TheTableIsSavedOnLeavingAndLoadedTheNextTime()
        {
            Open();
            Enable();
            AddRow("KEPT", "Buzzer 1", "100msec");
            // Moving focus from the grid to the Export button and pumping messages lets the grid's
            // leave handling run, which writes the autosave file.
            grid.Focus();
            Find("button_Export").Focus();
            Application.DoEvents();
            Assert.True(File.Exists(AutosaveFile));

            // A second TextSearchFn reads the file the first one saved, restoring both the row and
            // the Enable choice.
            Open();
            Assert.Equal(new[] { "KEPT" }, Triggers());
            Assert.True(((RadioButton)Find("radioButton_Enable")).Checked);
        }
    }
}
