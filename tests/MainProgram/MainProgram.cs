/*
 * Hosts the real MainForm and MainPresenter in one process and puts this object in place of the
 * presenter's message and input boxes. It logs every shown text into Messages and answers from the
 * Answers and Names queues. Get and Set read and write private fields of form and presenter by
 * reflection, and the read-only properties expose what tests assert on. The constructor and
 * Dispose both delete the key under StorePath, so Store must run after construction and before
 * Start. TestUtilityFn is the plug-in that the program finds in the tests' own assembly; it
 * records its last connection in a static field.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using Jalmetix.Helpers.InputBox;
using Jalmetix.Helpers.MsgBox;
using Jalmetix.PrinterUtility;
using Jalmetix.PrinterUtility.PrinterUtilityFn;
using Microsoft.Win32;

namespace Jalmetix.Tests.MainProgram
{
    /// <summary>
    /// The printer utility's main window and presenter as the program joins them, with the
    /// presenter's message and input boxes answered from a script. Connections live in the test
    /// host's registry (set by tests/Tests.csproj), below the program's own key, which is emptied
    /// before and after.
    /// </summary>
    internal sealed class MainProgram : IDisposable, IMsgBoxProvider, IInputBoxProvider
    {
        /// <summary>
        /// Registry path below HKEY_CURRENT_USER whose whole subtree the constructor and Dispose
        /// delete.
        /// </summary>
        public const string StorePath = @"SOFTWARE\Jalmetix T-25\Jalmetix T-25\PrinterUtility";
        /// <summary>
        /// A serial port name: the port library opens the printer stand-in's pty for it.
        /// </summary>
        public const string PrinterPort = "COM7";

        public MainForm Form;
        public MainPresenter Presenter;
        /// <summary>
        /// Message box answers, used in order; when the queue is empty a message box returns OK.
        /// </summary>
        public readonly Queue<DialogResult> Answers = new Queue<DialogResult>();
        /// <summary>
        /// Input box answers, used in order; when the queue is empty an input box returns Cancel
        /// with a null response.
        /// </summary>
        public readonly Queue<string> Names = new Queue<string>();
        /// <summary>
        /// Every message text, and every input prompt with its default in brackets, in the order
        /// shown.
        /// </summary>
        public readonly List<string> Messages = new List<string>();

        public MainProgram()
        {
            // The false argument means no exception when the key does not exist yet.
            Registry.CurrentUser.DeleteSubKeyTree(StorePath, false);
        }

        public static string StandInDir
        {
            // Falls back to a fixed folder when the environment variable is unset.
            get { return Environment.GetEnvironmentVariable("JALMETIX_STANDIN_DIR") ?? "/tmp/jalmetix-standin"; }
        }

        public static string Hex(params byte[] bytes)
        {
            // For example, Hex(0x1B, 0x40) gives "1b 40": BitConverter separates pairs with
            // hyphens, which become spaces.
            return BitConverter.ToString(bytes).Replace('-', ' ').ToLowerInvariant();
        }

        /// <summary>
        /// A plug-in's page in a window of its own, shown.
        /// </summary>
        public static Form Show(IPrinterUtilityFn fn)
        {
            // Adding Display to the new window's controls gives it that window as its parent;
            // DoEvents lets the window lay out before it is returned.
            Form window = new Form();
            fn.Display.Dock = DockStyle.Fill;
            window.Controls.Add(fn.Display);
            window.Show();
            Application.DoEvents();
            return window;
        }

        /// <summary>
        /// The bytes the printer stand-in received on its pty, as hex pairs.
        /// </summary>
        public static string PrinterBytes
        {
            get
            {
                // Keeps only lines that start with "pty ", drops that prefix and joins the rest
                // with spaces, so hex from separate lines reads as one sequence; ReadAllLines
                // throws if the log is absent.
                return string.Join(" ", File.ReadAllLines(Path.Combine(StandInDir, "printer.log"))
                    .Where(line => line.StartsWith("pty ")).Select(line => line.Substring(4)));
            }
        }

        /// <summary>
        /// Stores a connection to the printer stand-in the way the program does.
        /// </summary>
        public static IManagedPrinterConnection Store(string name, PrinterModel model)
        {
            // Every connection stored here uses the same serial setup on PrinterPort and differs
            // only in name and model.
            IManagedPrinterConnection connection = InternalFactory.I.New_PrinterConnection(null);
            connection.PrinterModel = model;
            connection.InterfaceType = InterfaceType.Serial;
            connection.PortName = PrinterPort;
            connection.PortSettings = "9600,n,8,1,h";
            connection.Save(name);
            return connection;
        }

        public MainProgram Start(params string[] args)
        {
            // The providers and folder are replaced before Form.Show, because dialogs raised while
            // the form loads, such as the name prompt for a printer queue, must already reach this
            // object.
            Form = (MainForm)InternalFactory.I.New_MainForm();
            Presenter = new MainPresenter(Form, args);
            Set(Presenter, "msgBoxProvider", this);
            Set(Presenter, "inputBoxProvider", this);
            // The program's folder (plug-ins, help) is the tests' own, not the test host's.
            Set(Presenter, "applicationDirectoryPath", Path.GetDirectoryName(typeof(MainProgram).Assembly.Location));
            Form.Show();
            Application.DoEvents();
            return this;
        }

        public static T Get<T>(object target, string field)
        {
            // Finds only non-public instance fields declared on the runtime type; a wrong name
            // makes GetField return null, and the call then throws NullReferenceException.
            return (T)target.GetType().GetField(field, BindingFlags.NonPublic | BindingFlags.Instance).GetValue(target);
        }

        public static void Set(object target, string field, object value)
        {
            target.GetType().GetField(field, BindingFlags.NonPublic | BindingFlags.Instance).SetValue(target, value);
        }

        public void Click(string menuItem)
        {
            // DoEvents after each click runs messages queued by the handler before the test
            // asserts.
            Get<ToolStripMenuItem>(Form, menuItem).PerformClick();
            Application.DoEvents();
        }

        /// <summary>
        /// The Esc key, as the form gets it.
        /// </summary>
        public void Escape()
        {
            // ProcessCmdKey is protected, so it is invoked by reflection with an empty Message and
            // the Escape key.
            typeof(MainForm).GetMethod("ProcessCmdKey", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(Form, new object[] { new Message(), Keys.Escape });
            Application.DoEvents();
        }

        public IManagedPrinterConnection Active
        {
            get { return Get<IManagedPrinterConnection>(Presenter, "activePrinterConnection"); }
        }

        public ComboBox ConnectionList
        {
            get { return Get<ComboBox>(Form, "connectionList"); }
        }

        public string Summary
        {
            get { return Get<Label>(Form, "connectionSummary").Text; }
        }

        public string ContentTitle
        {
            get { return Get<Label>(Form, "contentTitle").Text; }
        }

        public MainFormDisplaying Displaying
        {
            get { return Get<MainFormDisplaying>(Form, "displaying"); }
        }

        public Control Content
        {
            // Only the first child of the content panel is returned; an empty panel throws.
            get { return Get<Panel>(Form, "content").Controls[0]; }
        }

        public FnSelector Tile(string title)
        {
            // Returns null when no tile has that title, which tests use to check whether tiles are
            // shown.
            return Content.Controls.OfType<FnSelector>().FirstOrDefault(tile => tile.Title == title);
        }

        public string[] StoredNames
        {
            // Sorted so that asserts compare against a fixed order whatever order the store
            // returns.
            get { return PrinterConnection.TryGetStoredConnections(null).Select(c => c.Name).OrderBy(n => n).ToArray(); }
        }

        DialogResult IMsgBoxProvider.Show(string text, string caption, MessageBoxButtons buttons, MessageBoxIcon icon)
        {
            Messages.Add(text);
            return Answers.Count > 0 ? Answers.Dequeue() : DialogResult.OK;
        }

        DialogResult IInputBoxProvider.ShowInputBox(string prompt, string title, string defaultResponse, bool acceptsBlankResponse, MessageBoxButtons buttons, out string response)
        {
            Messages.Add(prompt + " [" + defaultResponse + "]");
            // acceptsBlankResponse is ignored, so a queued empty string still comes back with OK,
            // which lets the empty-name case reach the presenter's own check.
            response = Names.Count > 0 ? Names.Dequeue() : null;
            return response == null ? DialogResult.Cancel : DialogResult.OK;
        }

        DialogResult IInputBoxProvider.ShowInputBox(string prompt, string title, string defaultResponse, bool acceptsBlankResponse, MessageBoxButtons buttons, out string response, uint amountOfInputCharacters)
        {
            // The character limit is ignored; this overload defers to the one above.
            return ((IInputBoxProvider)this).ShowInputBox(prompt, title, defaultResponse, acceptsBlankResponse, buttons, out response);
        }

        /// <summary>
        /// Runs answer on the first modal dialog that opens while action runs.
        /// </summary>
        public void WithDialog(Action action, Action<Form> answer)
        {
            // A Windows Forms timer ticks on the UI thread, so while action is blocked in a modal
            // dialog's loop, its ticks still run there and find the dialog. The main form is
            // excluded from the search, and the timer stops before answer runs so one dialog is
            // answered only once. If no dialog opens, the timer is simply disposed.
            Timer timer = new Timer();
            timer.Interval = 100;
            timer.Tick += delegate
            {
                Form dialog = Application.OpenForms.Cast<Form>().FirstOrDefault(f => f.Modal && f != Form);
                if (dialog == null) return;
                timer.Stop();
                answer(dialog);
            };
            timer.Start();
            try
            {
                action();
            }
            finally
            {
                timer.Dispose();
            }
        }

        public void Dispose()
        {
            // Form is null when Start never ran.
            if (Form != null) Form.Dispose();
            Registry.CurrentUser.DeleteSubKeyTree(StorePath, false);
        }
    }

    /// <summary>
    /// A utility function the program finds in the tests' own assembly, beside the test host.
    /// </summary>
    public class TestUtilityFn : IPrinterUtilityFn
    {
        /// <summary>
        /// Static, so it is shared by every instance and overwritten by each Initialize; tests
        /// compare against it right after Start or a selection.
        /// </summary>
        public static IPrinterConnection LastConnection;
        private Label display = new Label();

        public void Initialize(IPrinterConnection printerConnection) { LastConnection = printerConnection; display.Text = "test function"; }
        public Image Icon { get { return null; } }
        public string Title { get { return "Test Function"; } }
        public string Description { get { return "A function of the tests"; } }
        public Control Display { get { return display; } }
        /// <summary>
        /// The help test expects this entry to show HelpNotAvailable rather than open a page.
        /// </summary>
        public string Help { get { return @"TestUtilityFn\index.htm"; } }
        /// <summary>
        /// Shown as 1.2 in the help list entry.
        /// </summary>
        public Version Version { get { return new Version(1, 2); } }
        public int DisplayOrderRank { get { return 0; } }
    }
}
