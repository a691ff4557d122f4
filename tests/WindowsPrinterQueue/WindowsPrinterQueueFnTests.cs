/*
 * Drives the Windows printer queue plug-in against the print spooler that the Toolbox talks to.
 * The test class answers message and input boxes itself. It installs itself as both factories in
 * the constructor and records each message text. Message boxes are answered from the answers
 * queue, with OK when it is empty, and input boxes from names, with Cancel when no name is queued.
 * Each test adds uniquely named queues on the TUP592 driver through the Toolbox, opens the
 * plug-in's view and clicks its controls, then checks the spooler through the Toolbox. EditSpooler
 * rewrites the spooler's state file directly, to remove a driver or mark a queue busy. The
 * constructor and Dispose both delete every queue on the driver, so a test starts without queues
 * left by another.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Runtime.InteropServices;
using System.Text;
using System.Threading;
using System.Windows.Forms;
using Jalmetix.Helpers.InputBox;
using Jalmetix.Helpers.MsgBox;
using Jalmetix.Helpers.Printing;
using Jalmetix.PrinterUtility;
using Jalmetix.PrinterUtility.PrinterUtilityFn;
using Jalmetix.PrinterUtility.WindowsPrinterQueueFn;
using Xunit;

namespace Jalmetix.Tests.WindowsPrinterQueue
{
    /// <summary>
    /// The Windows printer queue plug-in as the program joins it: Initialize with the program's
    /// PrinterConnection, its own views in a window, message and input boxes answered from a script,
    /// the print spooler stand-in (whose state the assertions read), the UAC helper and the print-UI
    /// launcher as child processes.
    /// </summary>
    [Collection("Windows Forms")]
    public class WindowsPrinterQueueFnTests : IDisposable, Jalmetix.Helpers.MsgBox.IFactory, IMsgBoxProvider, Jalmetix.Helpers.InputBox.IFactory, IInputBoxProvider
    {
        /// <summary>
        /// The queues of these tests use the driver of TUP592, which no other test installs.
        /// </summary>
        public const string Driver = "Star TUP500 Presenter (TUP592)";
        /// <summary>
        /// The port name every listed queue is added on, and the connection port that OpenList
        /// uses.
        /// </summary>
        public const string Port = "TCP:127.0.0.1";
        /// <summary>
        /// One shared toolbox serves setup, cleanup and the assertions on spooler state.
        /// </summary>
        public static readonly IWindowsPrintingToolbox Toolbox = Jalmetix.Helpers.Printing.Factory.I.New_WindowsPrintingToolbox();

        private readonly Jalmetix.Helpers.MsgBox.IFactory previousMsgBoxFactory = Jalmetix.Helpers.MsgBox.Factory.I;
        private readonly Jalmetix.Helpers.InputBox.IFactory previousInputBoxFactory = Jalmetix.Helpers.InputBox.Factory.I;
        /// <summary>
        /// One answer is dequeued per message box; an empty queue answers OK.
        /// </summary>
        private readonly Queue<DialogResult> answers = new Queue<DialogResult>();
        /// <summary>
        /// One name is dequeued per input box; when the queue is empty the box returns Cancel with
        /// a null response.
        /// </summary>
        private readonly Queue<string> names = new Queue<string>();
        /// <summary>
        /// Every message text in the order shown; nothing clears it within a test.
        /// </summary>
        private readonly List<string> messages = new List<string>();
        private Form window;
        private IPrinterUtilityFn fn;

        public WindowsPrinterQueueFnTests()
        {
            Jalmetix.Helpers.MsgBox.Factory.I = this;
            Jalmetix.Helpers.InputBox.Factory.I = this;
            // Makes sure the driver exists before the cleanup lists queues by it.
            InstallDriver(Driver);
            foreach (string printer in Toolbox.EnumPrinterNames("", "", Driver))
            {
                Toolbox.DeletePrinter(printer);
            }
        }

        public void Dispose()
        {
            if (window != null) window.Dispose();
            Jalmetix.Helpers.MsgBox.Factory.I = previousMsgBoxFactory;
            Jalmetix.Helpers.InputBox.Factory.I = previousInputBoxFactory;
            foreach (string printer in Toolbox.EnumPrinterNames("", "", Driver))
            {
                Toolbox.DeletePrinter(printer);
            }
        }

        IMsgBoxProvider Jalmetix.Helpers.MsgBox.IFactory.New_MsgBoxProvider()
        {
            return this;
        }

        IInputBoxProvider Jalmetix.Helpers.InputBox.IFactory.New_InputBoxProvider()
        {
            return this;
        }

        DialogResult IMsgBoxProvider.Show(string text, string caption, MessageBoxButtons buttons, MessageBoxIcon icon)
        {
            messages.Add(text);
            // Answers come in order, so a test enqueues them before the click that asks.
            return answers.Count > 0 ? answers.Dequeue() : DialogResult.OK;
        }

        DialogResult IInputBoxProvider.ShowInputBox(string prompt, string title, string defaultResponse, bool acceptsBlankResponse, MessageBoxButtons buttons, out string response)
        {
            // A null response means no name was queued and makes the result Cancel; a queued name
            // returns OK.
            response = names.Count > 0 ? names.Dequeue() : null;
            return response == null ? DialogResult.Cancel : DialogResult.OK;
        }

        DialogResult IInputBoxProvider.ShowInputBox(string prompt, string title, string defaultResponse, bool acceptsBlankResponse, MessageBoxButtons buttons, out string response, uint amountOfInputCharacters)
        {
            // The character limit is ignored, so both overloads share one script.
            return ((IInputBoxProvider)this).ShowInputBox(prompt, title, defaultResponse, acceptsBlankResponse, buttons, out response);
        }

        [DllImport("libc")]
        private static extern int flock(int fd, int operation);

        /// <summary>
        /// Changes the spooler stand-in's state file under its lock: each line through editLine
        /// (null drops it), then the added lines.
        /// </summary>
        public static void EditSpooler(Func<string, string> editLine, params string[] added)
        {
            // The state file's path comes from JALMETIX_SPOOLER_STATE; FileShare.ReadWrite lets
            // the spooler keep its own handle open.
            using (FileStream file = new FileStream(Environment.GetEnvironmentVariable("JALMETIX_SPOOLER_STATE"), FileMode.OpenOrCreate, FileAccess.ReadWrite, FileShare.ReadWrite))
            {
                // Locks the file's descriptor until the using block closes the stream, so the
                // rewrite below happens under the lock.
                flock(file.SafeFileHandle.DangerousGetHandle().ToInt32(), 2);
                // Blank entries are dropped, so a trailing newline does not become an extra empty
                // line.
                string[] lines = new StreamReader(file).ReadToEnd().Split(new[] { '\n' }, StringSplitOptions.RemoveEmptyEntries);
                // editLine runs on each line, the added lines follow, nulls fall out and every
                // line gets a newline. For example, lines "a" and "b" with b mapped to null and
                // "c" added give "a\nc\n".
                byte[] text = Encoding.UTF8.GetBytes(string.Concat(lines.Select(editLine).Concat(added).Where(line => line != null).Select(line => line + "\n")));
                // Truncating before the write lets a shorter text replace a longer one without
                // leftover bytes at the end.
                file.SetLength(0);
                file.Write(text, 0, text.Length);
            }
        }

        public static void InstallDriver(string driver)
        {
            // The driver line is added only when the Toolbox does not already list the driver, so
            // repeated calls add no duplicate.
            if (!Toolbox.EnumPrinterDrivers("", "").Any(d => d.pName == driver))
            {
                EditSpooler(line => line, "driver\t" + driver);
            }
        }

        /// <summary>
        /// A text of the plug-in's resources.
        /// </summary>
        private static string Text(string name)
        {
            // Reads the plug-in's own resource strings, so assertions compare against exactly the
            // texts the plug-in shows.
            return new System.Resources.ResourceManager("Jalmetix.PrinterUtility.WindowsPrinterQueueFn.Resources", typeof(WindowsPrinterQueueFn).Assembly).GetString(name);
        }

        private void Open(PrinterModel model, InterfaceType interfaceType, string port, string settings)
        {
            // No main form and no emulation are set; the plug-in gets only model, interface, port
            // and settings.
            IManagedPrinterConnection connection = InternalFactory.I.New_PrinterConnection(null);
            connection.PrinterModel = model;
            connection.InterfaceType = interfaceType;
            connection.PortName = port;
            connection.PortSettings = settings;
            fn = new WindowsPrinterQueueFn();
            fn.Initialize(connection);
        }

        /// <summary>
        /// Shows the function's display, which lists the queues the first time.
        /// </summary>
        private void Show()
        {
            window = new Form();
            window.Size = new System.Drawing.Size(700, 400);
            fn.Display.Dock = DockStyle.Fill;
            window.Controls.Add(fn.Display);
            window.Show();
            // Pumps messages so the first listing has run before the test reads the grid.
            Application.DoEvents();
        }

        private void OpenList()
        {
            Open(PrinterModel.TUP592, InterfaceType.Ethernet, Port, "");
            Show();
        }

        private T Find<T>(string name) where T : Control
        {
            return (T)fn.Display.Controls.Find(name, true).Single();
        }

        private DataGridView Grid
        {
            get { return Find<DataGridView>("dataGridView_PrinterQueue"); }
        }

        private string[] Listed
        {
            // The first cell of each row holds the queue name.
            get { return Grid.Rows.Cast<DataGridViewRow>().Select(row => (string)row.Cells[0].Value).ToArray(); }
        }

        private void Click(string button)
        {
            Find<Button>(button).PerformClick();
            Application.DoEvents();
        }

        private void Select(string printer)
        {
            // Makes that row's first cell current; Single fails unless the name is listed exactly
            // once.
            Grid.CurrentCell = Grid.Rows.Cast<DataGridViewRow>().Single(row => (string)row.Cells[0].Value == printer).Cells[0];
            Application.DoEvents();
        }

        private static string AddQueue(string name, string port)
        {
            // Eight hex characters from a new Guid keep the name unique, for example "Listed
            // 3f2a9c01".
            string printer = name + " " + Guid.NewGuid().ToString("N").Substring(0, 8);
            Toolbox.AddPrinter(printer, port, Driver);
            return printer;
        }

        /// <summary>
        /// The line that the print-UI stand-in logged for the printer's request, waiting up to 5 s.
        /// </summary>
        private static string PrintUiLog(string request, string printer)
        {
            // Polls up to 50 times at 100 ms for the last line starting with the request, the
            // printer name and a colon; returns null if none turns up.
            string log = Path.Combine(MainProgram.MainProgram.StandInDir, "printui.log"), line = null;
            for (int i = 0; i < 50 && line == null; i++)
            {
                Thread.Sleep(100);
                line = File.Exists(log) ? File.ReadAllLines(log).LastOrDefault(l => l.StartsWith(request + " " + printer + ":")) : null;
            }
            return line;
        }

        [Fact]
        public void OpeningListsTheQueuesOnTheConnectionsPortWithItsModelsDriver()
        {
            string listed = AddQueue("Listed", Port);
            // This queue is on COM1, so it must not be listed for a connection on Port.
            string otherPort = AddQueue("Other port", "COM1");

            OpenList();

            Assert.Equal(Text("PRIMARY_TITLE"), fn.Title);
            Assert.IsType<PrinterListView>(fn.Display.Controls[0]);
            // Only the queue on the connection's port is listed, although both queues use the
            // driver.
            Assert.Equal(new[] { listed }, Listed);
            Assert.Empty(messages);
        }

        [Fact]
        public void TheQueueTileShowsForAConnectionWhoseModelsDriverIsInstalled()
        {
            using (MainProgram.MainProgram program = new MainProgram.MainProgram())
            {
                MainProgram.MainProgram.Store("Queues", PrinterModel.TUP592).TryRegisterAsActiveConnection();
                program.Start();
                Assert.NotNull(program.Tile(Text("PRIMARY_TITLE")));
            }
            // No driver and no driver package beside the program: the function is not offered.
            EditSpooler(line => line.TrimEnd('\t') == "driver\tStar TUP900 (TUP942)" ? null : line);
            // The line above removed the TUP942 driver from the spooler's state; TrimEnd drops
            // trailing tabs so the line matches even with empty fields after the name. Without
            // that driver, Initialize refuses the model.
            Assert.Throws<FunctionNotSupportedException>(() => Open(PrinterModel.TUP942, InterfaceType.Ethernet, Port, ""));
        }

        [Fact]
        public void AddedQueueIsInTheSpoolerAndATakenOrProhibitedNameIsRefused()
        {
            OpenList();
            string printer = "Added " + Guid.NewGuid().ToString("N").Substring(0, 8);

            // The first click takes this name and succeeds.
            names.Enqueue(printer);
            Click("button_AddPrinter");
            Assert.Equal(new[] { printer }, Toolbox.EnumPrinterNames("", Port, Driver));
            Assert.Equal(new[] { printer }, Listed);
            Assert.Empty(messages);

            // The same name again, then a name with a comma, one per click.
            names.Enqueue(printer);
            names.Enqueue("Added, with a comma");
            Click("button_AddPrinter");
            Click("button_AddPrinter");
            // The taken name and the comma each bring their own message, in click order.
            Assert.Equal(new[] { Text("CANT_ADD_PRINTER"), Text("PROHIBITTED_CHARACTER_FOR_PRINTERNAME") }, messages);
            // Listing on all ports shows that neither refused click added a queue.
            Assert.Equal(new[] { printer }, Toolbox.EnumPrinterNames("", "", Driver));
            Assert.Equal(new[] { printer }, Listed);
        }

        [Fact]
        public void InstallDriverInstallsTheModelsDriverThroughTheLauncherAndThenListsTheQueues()
        {
            const string fvp10 = "Star FVP10";
            // Installed first so that Initialize accepts FVP10. The line below removes the driver
            // before the view shows, so the view offers the install button instead of the list.
            InstallDriver(fvp10);
            Open(PrinterModel.FVP10, InterfaceType.Ethernet, Port, "");
            EditSpooler(line => line.TrimEnd('\t') == "driver\t" + fvp10 ? null : line);
            Show();
            Assert.True(Find<Button>("button_InstallDriver").Visible);

            // The click installs the driver and switches the display to the queue list.
            Click("button_InstallDriver");

            Assert.Contains(Toolbox.EnumPrinterDrivers("", ""), d => d.pName == fvp10);
            Assert.IsType<PrinterListView>(fn.Display.Controls[0]);
            Assert.Empty(messages);
        }

        [Fact]
        public void ConfigureComPortSetsTheConnectionsSettingsThroughTheUacHelper()
        {
            Toolbox.SetDefaultComConfig("COM4", "9600,n,8,1,n");
            // The connection's settings differ from the port's current default.
            Open(PrinterModel.TUP592, InterfaceType.Serial, "COM4", "19200,e,7,1,c,np");
            Show();
            Assert.True(Find<Button>("button_ConfigureComSettings").Visible);

            Click("button_ConfigureComSettings");

            // The port takes the connection's settings, with the trailing "c,np" turned into "h".
            Assert.Equal("19200,e,7,1,h", Toolbox.GetDefaultComConfig("COM4"));
            Assert.IsType<PrinterListView>(fn.Display.Controls[0]);
        }

        [Fact]
        public void DeleteIsRefusedWhileTheQueueHasJobs()
        {
            string printer = AddQueue("Busy", Port);
            // Replaces the last tab-separated field of this printer's line with 1. Matching on
            // "printer\t" + name + "\t" stops a longer name that begins with this one from
            // matching.
            EditSpooler(line => line.StartsWith("printer\t" + printer + "\t") ? line.Substring(0, line.LastIndexOf('\t')) + "\t1" : line);
            OpenList();
            Select(printer);

            // Yes answers the delete confirmation, so the refusal that follows comes from the
            // queued jobs.
            answers.Enqueue(DialogResult.Yes);
            Click("button_Delete");
            Assert.Equal(new[] { Text("DELETE_PRINTER_CONFIRMATION"), Text("CANT_DELETE_PRINTER_IS_IN_USED") }, messages);
            Assert.Equal(new[] { printer }, Toolbox.EnumPrinterNames("", Port, Driver));

            // Setting the field back to 0 leaves the queue with no jobs.
            EditSpooler(line => line.StartsWith("printer\t" + printer + "\t") ? line.Substring(0, line.LastIndexOf('\t')) + "\t0" : line);
            answers.Enqueue(DialogResult.Yes);
            // messages now also holds this second confirmation, which is not asserted.
            Click("button_Delete");
            Assert.Empty(Toolbox.EnumPrinterNames("", Port, Driver));
            Assert.Empty(Listed);
        }

        [Fact]
        public void RenameWithoutWmiShowsTheProgramsFailureAndKeepsTheName()
        {
            string printer = AddQueue("Rename", Port);
            OpenList();
            Select(printer);

            // BeginEdit on the current cell, new text, then EndEdit commits the change as a user
            // edit would.
            Grid.BeginEdit(true);
            Grid.EditingControl.Text = "Renamed";
            Grid.EndEdit();
            Application.DoEvents();

            // The rename fails with its message, and the name stays unchanged in both the grid and
            // the spooler.
            Assert.Equal(new[] { Text("CANT_RENAME_PRINTER") }, messages);
            Assert.Equal(new[] { printer }, Listed);
            Assert.Equal(new[] { printer }, Toolbox.EnumPrinterNames("", Port, Driver));
        }

        [Fact]
        public void SetAsDefaultWithoutWmiShowsTheProgramsFailure()
        {
            string printer = AddQueue("Default", Port);
            OpenList();
            Select(printer);

            Click("button_SetAsDefault");

            Assert.Equal(new[] { Text("CANT_SET_DEFAULT_PRINTER") }, messages);
        }

        [Fact]
        public void ClickingTheSharedMarkerSharesAndUnsharesThroughTheUacHelper()
        {
            string printer = AddQueue("Share", Port);
            OpenList();
            Action clickShared = delegate
            {
                // OnCellClick is protected, so reflection calls it with a click on column 2 of row
                // 0, the only queue listed.
                typeof(DataGridView).GetMethod("OnCellClick", System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Instance)
                    .Invoke(Grid, new object[] { new DataGridViewCellEventArgs(2, 0) });
            };

            clickShared();
            Assert.True(Toolbox.IsPrinterShared(printer));
            // The share name given is the printer's own name.
            Assert.Equal(printer, Toolbox.GetPrinter(printer).pShareName);
            clickShared();
            Assert.False(Toolbox.IsPrinterShared(printer));
            Assert.Empty(messages);
        }

        [Fact]
        public void PaperSizesAreAddedChangedAndDeletedAndBuiltInFormsAreNotOffered()
        {
            string printer = AddQueue("Paper", Port);
            string form = "Form " + Guid.NewGuid().ToString("N").Substring(0, 8);
            OpenList();
            Select(printer);
            string[] offered = null;
            FORM_INFO_1W added = new FORM_INFO_1W(), changed = new FORM_INFO_1W();
            bool deleted = false;

            // The paper size dialog is modal, so a timer ticking inside its loop drives it. The
            // values are kept in locals and asserted after Click returns.
            System.Windows.Forms.Timer timer = new System.Windows.Forms.Timer();
            timer.Interval = 100;
            timer.Tick += delegate
            {
                // Each tick returns until the dialog is open; once it is found the timer stops, so
                // the steps below run once.
                Form dialog = Application.OpenForms.Cast<Form>().FirstOrDefault(f => f is PaperSizeView);
                if (dialog == null) return;
                timer.Stop();
                Func<string, Control> find = name => dialog.Controls.Find(name, true).Single();
                DataGridView sizes = (DataGridView)find("dataGridView_PaperSizes");
                offered = sizes.Rows.Cast<DataGridViewRow>().Select(row => (string)row.Cells[0].Value).ToArray();
                find("textBox_Name").Text = form;
                find("numberBox_Height").Text = "200.5";
                find("numberBox_Width").Text = "80";
                ((Button)find("button_Add")).PerformClick();
                // Each step reads the spooler back at once, before the next edit changes the form.
                added = Toolbox.EnumForms(printer).Single(f => f.pName == form);

                // Column 1 of the form's row is edited, and the assertions show that it holds the
                // height.
                sizes.CurrentCell = sizes.Rows.Cast<DataGridViewRow>().Single(row => (string)row.Cells[0].Value == form).Cells[1];
                sizes.BeginEdit(true);
                sizes.EditingControl.Text = "150";
                sizes.EndEdit();
                changed = Toolbox.EnumForms(printer).Single(f => f.pName == form);

                ((Button)find("button_Delete")).PerformClick();
                // True once the form is gone from the printer's list.
                deleted = !Toolbox.EnumForms(printer).Any(f => f.pName == form);
                dialog.Close();
            };
            timer.Start();
            Click("button_PaperSize");
            // Click returns only after the dialog has closed.
            timer.Dispose();

            Assert.NotNull(offered);
            Assert.DoesNotContain("A4", offered);
            // Width 80 and height 200.5 come back as 80000 and 200500, a factor of 1000.
            Assert.Equal(new System.Drawing.Size(80000, 200500), new System.Drawing.Size(added.Size.cx, added.Size.cy));
            // The edit to 150 changed only the height, to 150000.
            Assert.Equal(new System.Drawing.Size(80000, 150000), new System.Drawing.Size(changed.Size.cx, changed.Size.cy));
            Assert.True(deleted);
            Assert.Empty(messages);
        }

        [Fact]
        public void TestPrintSendsATestPageToThePrinterThroughTheLauncher()
        {
            string printer = AddQueue("Test page", Port);
            OpenList();
            Select(printer);

            Click("button_TestPrint");

            Assert.Equal("/k " + printer + ": test page sent to 127.0.0.1", PrintUiLog("/k", printer));
            // The bytes of "Printer: <name>" as two-digit lowercase hex joined by spaces, to be
            // found in the printer log.
            string expected = string.Join(" ", Encoding.ASCII.GetBytes("Printer: " + printer).Select(b => b.ToString("x2")));
            // The stand-in logs what it reads a moment after the launcher has sent it.
            string log = "";
            // The log is reread every 100 ms for up to 5 s until the page's text shows up.
            for (int i = 0; i < 50 && !(log = File.ReadAllText(Path.Combine(MainProgram.MainProgram.StandInDir, "printer.log"))).Contains(expected); i++) Thread.Sleep(100);
            Assert.Contains(expected, log);
        }

        [Fact]
        public void OpenQueueOpensThePrintersQueueWindowThroughTheLauncher()
        {
            string printer = AddQueue("Queue @window", Port);
            OpenList();
            Select(printer);

            Click("button_Queue");

            Assert.Equal("/o " + printer + ": queue window", PrintUiLog("/o", printer));
        }

        [Fact]
        public void PropertiesOpensThePrintersPropertiesWindowThroughTheLauncher()
        {
            string printer = AddQueue("Properties", Port);
            OpenList();
            Select(printer);

            Click("button_Properties");

            // The properties window's title is the printer name followed by the plug-in's
            // PROPERTIES_TITLE text.
            Assert.Equal("/p " + printer + ": window " + printer + " " + Text("PROPERTIES_TITLE"), PrintUiLog("/p", printer));
        }
    }
}
