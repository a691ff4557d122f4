/*
 * Checks that the troubleshooting plug-in offers and runs the right tests. Open builds a
 * PrinterConnection on COM1 with the given model, emulation and interface, then initializes a new
 * TroubleshootingFn with it; the plug-in's tree of tests depends on that combination. To check
 * that a test ran, the printer log's length is noted before the click and only what was appended
 * afterwards is read. Print from file goes through an IOpenFileDialog factory, which PickedFile
 * replaces for the test's duration and finally restores.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Threading;
using System.Windows.Forms;
using Jalmetix.Helpers.OpenFileDialog;
using Jalmetix.PrinterUtility;
using Jalmetix.PrinterUtility.PrinterUtilityFn;
using Jalmetix.PrinterUtility.TroubleshootingFn;
using Xunit;
using static Jalmetix.Tests.MainProgram.MainProgram;

namespace Jalmetix.Tests.Troubleshooting
{
    /// <summary>
    /// The troubleshooting plug-in as the program joins it: Initialize with the program's
    /// PrinterConnection, the plug-in's own view in a window, the printer stand-in behind the
    /// connection's serial port (its pty; the TCP port is the "Printer stand-in" tests').
    /// </summary>
    [Collection("Windows Forms")]
    public class TroubleshootingFnTests
    {
        /// <summary>
        /// Initialize throws FunctionNotSupportedException when the combination offers no test, so
        /// a caller that expects refusal wraps the call to Open itself.
        /// </summary>
        static IPrinterUtilityFn Open(PrinterModel model, PrinterEmulation emulation, InterfaceType interfaceType)
        {
            IManagedPrinterConnection connection = InternalFactory.I.New_PrinterConnection(InternalFactory.I.New_MainForm());
            connection.PrinterModel = model;
            connection.PrinterEmulation = emulation;
            connection.InterfaceType = interfaceType;
            connection.PortName = "COM1";
            connection.PortSettings = "9600,n,8,1,n";
            IPrinterUtilityFn fn = new Jalmetix.PrinterUtility.TroubleshootingFn.TroubleshootingFn();
            fn.Initialize(connection);
            return fn;
        }

        static T Find<T>(IPrinterUtilityFn fn, string name) where T : Control
        {
            // Single throws if the name is missing or matches more than one control.
            return (T)fn.Display.Controls.Find(name, true).Single();
        }

        /// <summary>
        /// The tree as "class: test, test" lines.
        /// </summary>
        static string[] Offered(IPrinterUtilityFn fn)
        {
            // Each top-level node becomes one line: its text, a colon, then its children's texts
            // joined by ", ".
            return Find<TreeView>(fn, "treeView_TestNames").Nodes.Cast<TreeNode>()
                .Select(c => c.Text + ": " + string.Join(", ", c.Nodes.Cast<TreeNode>().Select(t => t.Text))).ToArray();
        }

        static string PrinterLog
        {
            get { return Path.Combine(MainProgram.MainProgram.StandInDir, "printer.log"); }
        }

        /// <summary>
        /// The bytes the printer stand-in logged after the log had the given length, as hex; waits
        /// up to 5 s for the expected bytes.
        /// </summary>
        static string ReceivedSince(long start, byte[] expected)
        {
            // Starts empty so the loop always reads at least once.
            string hex = "";
            // Runs up to 50 rounds of 100 ms, about 5 s, and stops as soon as the expected hex
            // appears. Otherwise it returns the last read, so the caller's assertion shows what
            // did arrive.
            for (int i = 0; i < 50 && !hex.Contains(Hex(expected)); i++)
            {
                Thread.Sleep(100);
                // Opened with FileShare.ReadWrite so the log can be read while its writer still
                // holds it open.
                using (var stream = new FileStream(PrinterLog, FileMode.Open, FileAccess.Read, FileShare.ReadWrite))
                {
                    // Seeking to the earlier length skips everything logged before the click.
                    stream.Position = start;
                    // Only lines containing a space are kept, each cut after its first space; a
                    // line "T 1b 40" contributes "1b 40". The pieces are then joined with single
                    // spaces.
                    hex = string.Join(" ", new StreamReader(stream).ReadToEnd().Split('\n')
                        .Where(line => line.Contains(' ')).Select(line => line.Substring(line.IndexOf(' ') + 1)));
                }
            }
            return hex;
        }

        [Fact]
        public void OfferedTestsFollowTheModelEmulationInterfaceTable()
        {
            // The same TSP800II model gets a different list for each emulation and interface
            // below; Ethernet with Star line mode offers four classes.
            Assert.Equal(new[] { "Peripherals: Cash drawer 2 (200 ms pulse)", "Cutter: Full cut", "Print head: Pixel test", "Printer settings: Full character set" },
                Offered(Open(PrinterModel.TSP800II, PrinterEmulation.StarLineMode, InterfaceType.Ethernet)));
            // Parallel keeps only the peripherals class.
            Assert.Equal(new[] { "Peripherals: Cash drawer 2 (200 ms pulse)" },
                Offered(Open(PrinterModel.TSP800II, PrinterEmulation.StarLineMode, InterfaceType.Parallel)));
            Assert.Equal(new[] { "Peripherals: Cash drawer 2 (200 ms pulse)", "Cutter: Full cut" },
                Offered(Open(PrinterModel.TSP800II, PrinterEmulation.ESCPOS, InterfaceType.Ethernet)));
            Assert.Equal(new[] { "Cutter: Full cut", "Print head: Pixel test", "Printer settings: Full character set" },
                Offered(Open(PrinterModel.TSP800II, PrinterEmulation.StarPageMode, InterfaceType.Ethernet)));

            // The title carries the emulation name; the tree does not.
            IPrinterUtilityFn miniPrinter = Open(PrinterModel.MiniPrinterEscPos, PrinterEmulation.ESCPOS, InterfaceType.USB);
            Assert.Equal(new[] { "Peripherals: Cash drawer 1 (200 ms pulse)" }, Offered(miniPrinter));
            Assert.Equal("Troubleshooting (ESC/POS)", miniPrinter.Title);

            // A printer that no test lists drops the plug-in.
            Assert.Throws<FunctionNotSupportedException>(() => Open(PrinterModel.TSP650_TearBar, PrinterEmulation.StarLineMode, InterfaceType.Serial));
        }

        [Fact]
        public void RunSendsTheSelectedTestInTheConnectionsEmulation()
        {
            IPrinterUtilityFn fn = Open(PrinterModel.TSP800II, PrinterEmulation.ESCPOS, InterfaceType.Serial);
            using (Form window = Show(fn))
            {
                TreeView tree = Find<TreeView>(fn, "treeView_TestNames");
                // A class node shows its description and hides the run button; only a test node
                // can be run.
                tree.SelectedNode = tree.Nodes[0];
                Assert.Equal("Tests of the cash drawers, buzzers and lights connected to the printer.", Find<TextBox>(fn, "textBox_Description").Text);
                Assert.False(Find<Button>(fn, "button_RunTest").Visible);

                tree.SelectedNode = tree.Nodes[0].Nodes[0];
                Assert.Equal("Cash drawer 2 (200 ms pulse)", Find<Label>(fn, "label_Title").Text);
                // The log's length before the click marks where this test's bytes begin.
                long start = new FileInfo(PrinterLog).Length;
                Find<Button>(fn, "button_RunTest").PerformClick();

                byte[] escPosCommand = EPOSCommandBuilder.DP_Peripheral2Activated200Milliseconds;
                Assert.Contains(Hex(escPosCommand), ReceivedSince(start, escPosCommand));
            }

            // The bar code sheet: the Code93 data is as long as its command says, so the feed and
            // the next caption follow it.
            fn = Open(PrinterModel.RPS_31L, PrinterEmulation.ESCPOS, InterfaceType.Serial);
            using (Form window = Show(fn))
            {
                TreeView tree = Find<TreeView>(fn, "treeView_TestNames");
                // The bar code test is found by name across all classes; Single requires exactly
                // one match.
                tree.SelectedNode = tree.Nodes.Cast<TreeNode>().SelectMany(c => c.Nodes.Cast<TreeNode>()).Single(t => t.Text == "Bar code");
                long start = new FileInfo(PrinterLog).Length;
                Find<Button>(fn, "button_RunTest").PerformClick();

                // The ten characters of "ABCD123456" match the 0x0a before them, and the feed and
                // the "CodaBar" caption must follow directly.
                byte[] code93 = new byte[] { 0x1d, 0x6b, 0x48, 0x0a }.Concat(System.Text.Encoding.ASCII.GetBytes("ABCD123456")).Concat(new byte[] { 0x1b, 0x64, 0x01 })
                    .Concat(System.Text.Encoding.ASCII.GetBytes("CodaBar\n")).ToArray();
                Assert.Contains(Hex(code93), ReceivedSince(start, code93));
            }
        }

        /// <summary>
        /// The file the user picks, in place of the open-file dialog.
        /// </summary>
        class PickedFile : IFactory, IOpenFileDialog
        {
            /// <summary>
            /// Returned as FileName, so the plug-in opens whatever path the test put here.
            /// </summary>
            public string Path;
            public string Title { set { } }
            public string Filter { set { } }
            public string FileName { get { return Path; } }
            /// <summary>
            /// Always answers OK, so the plug-in goes on to read the file.
            /// </summary>
            public DialogResult ShowDialog(IWin32Window owner) { return DialogResult.OK; }
            public IOpenFileDialog New_OpenFileDialog() { return this; }
        }

        [Fact]
        public void PrintFromFileSendsTheFileAndShowsWhenItCannotBeRead()
        {
            IPrinterUtilityFn fn = Open(PrinterModel.TSP800II, PrinterEmulation.StarLineMode, InterfaceType.Serial);
            // Saved so finally can restore it, since the factory is shared by every test that
            // opens a file dialog.
            IFactory dialogs = Jalmetix.Helpers.OpenFileDialog.Factory.I;
            // GetTempFileName creates the file, which the data below then overwrites.
            var picked = new PickedFile { Path = System.IO.Path.GetTempFileName() };
            Jalmetix.Helpers.OpenFileDialog.Factory.I = picked;
            try
            {
                using (Form window = Show(fn))
                {
                    byte[] data = { 0x1b, 0x40, 0x46, 0x49, 0x4c, 0x45, 0x0a, 0x1b, 0x64, 0x03 };
                    File.WriteAllBytes(picked.Path, data);
                    long start = new FileInfo(PrinterLog).Length;
                    Find<Button>(fn, "button_PrintFromFile").PerformClick();
                    Assert.Contains(Hex(data), ReceivedSince(start, data));

                    // A file that can't be read: the plug-in's message, closed here as a user would.
                    File.Delete(picked.Path);
                    // The error box is modal, so PerformClick returns only once it is closed; a
                    // Windows Forms timer still ticks inside that modal loop.
                    var captions = new List<string>();
                    var closer = new System.Windows.Forms.Timer { Interval = 200 };
                    closer.Tick += delegate
                    {
                        // Each open form other than the test window is taken as the message box;
                        // its caption is recorded and the form closed.
                        foreach (Form form in Application.OpenForms.Cast<Form>().Where(f => f != window).ToArray())
                        {
                            captions.Add(form.Text);
                            form.Close();
                        }
                    };
                    closer.Start();
                    // Returns after the timer has closed the error box.
                    Find<Button>(fn, "button_PrintFromFile").PerformClick();
                    closer.Stop();
                    // Exactly one form appeared, captioned "Error".
                    Assert.Equal(new[] { "Error" }, captions);
                }
            }
            finally
            {
                // Put back before the file is removed, even if an assertion above failed.
                Jalmetix.Helpers.OpenFileDialog.Factory.I = dialogs;
                File.Delete(picked.Path);
            }
        }
    }
}
