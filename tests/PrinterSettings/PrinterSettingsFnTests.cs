/*
 * Exercises the printer settings plug-in over a serial connection, plus two Setting rules that
 * need no printer. Covered are categories and rows, Write and Read of memory switches, Set
 * Defaults, Print, and saving and loading a settings file. Open builds a new plug-in on COM1, Show
 * and Hex come from MainProgram, and Choose and Click act as a user would. Sent bytes are checked
 * by noting the printer log's length before an action and reading what was appended after it.
 * WithDialogs polls for new windows so that message and file dialogs can be answered while the
 * action blocks.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Text;
using System.Threading;
using System.Windows.Forms;
using Jalmetix.Helpers.CommandBuilders;
using Jalmetix.PrinterUtility;
using Jalmetix.PrinterUtility.PrinterSettingsFn;
using Jalmetix.PrinterUtility.PrinterUtilityFn;
using Xunit;
using static Jalmetix.Tests.MainProgram.MainProgram;

namespace Jalmetix.Tests.PrinterSettings
{
    /// <summary>
    /// The printer settings plug-in as the program joins it: Initialize with the program's
    /// PrinterConnection, the plug-in's views in a window, the printer stand-in behind the
    /// connection's serial port (its pty; the TCP port is the "Printer stand-in" tests').
    /// </summary>
    [Collection("Windows Forms")]
    public class PrinterSettingsFnTests
    {
        /// <summary>
        /// Shared by every page and by the direct facade test.
        /// </summary>
        const string SerialPort = "COM1";
        const string SerialSettings = "9600,n,8,1,n";

        static IPrinterUtilityFn Open(PrinterModel model)
        {
            IManagedPrinterConnection connection = InternalFactory.I.New_PrinterConnection(InternalFactory.I.New_MainForm());
            connection.PrinterModel = model;
            connection.PrinterEmulation = PrinterEmulation.StarLineMode;
            connection.InterfaceType = InterfaceType.Serial;
            connection.PortName = SerialPort;
            connection.PortSettings = SerialSettings;
            IPrinterUtilityFn fn = new PrinterSettingsFn();
            fn.Initialize(connection);
            return fn;
        }

        static T Find<T>(Control parent, string name) where T : Control
        {
            return (T)parent.Controls.Find(name, true).Single();
        }

        static Control[] Rows(IPrinterUtilityFn fn)
        {
            return Find<FlowLayoutPanel>(fn.Display, "panel_settings").Controls.Cast<Control>().ToArray();
        }

        static ComboBox Options(IPrinterUtilityFn fn, string title)
        {
            // The row whose title matches. Single throws if the title is absent, for example when
            // the current category hides it, or appears twice.
            return Find<ComboBox>(Rows(fn).Single(row => Find<Label>(row, "label_title").Text == title), "comboBox_options");
        }

        /// <summary>
        /// Picks an option as the user does: the selection, then its commit.
        /// </summary>
        static void Choose(ComboBox options, int index)
        {
            options.SelectedIndex = index;
            // Setting SelectedIndex raises only SelectedIndexChanged. SelectionChangeCommitted,
            // which the plug-in listens to for user picks, is raised by invoking its protected
            // method.
            typeof(ComboBox).GetMethod("OnSelectionChangeCommitted", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(options, new object[] { EventArgs.Empty });
        }

        static void Click(IPrinterUtilityFn fn, string button)
        {
            Find<Button>(fn.Display, button).PerformClick();
        }

        /// <summary>
        /// Runs act while each window it opens over the given one is handed to the user's part.
        /// </summary>
        static void WithDialogs(Form window, Action act, Action<Form> user)
        {
            // Ticks every 200 ms on the UI thread, so it also runs inside any modal loop that act
            // starts.
            var timer = new System.Windows.Forms.Timer { Interval = 200 };
            timer.Tick += delegate
            {
                // Copied with ToArray because user may close forms and so change OpenForms. A form
                // still open on a later tick is handed over again.
                foreach (Form form in Application.OpenForms.Cast<Form>().Where(f => f != window && f.Visible).ToArray())
                {
                    user(form);
                }
            };
            timer.Start();
            try
            {
                act();
            }
            finally
            {
                // Stopped in finally so that a failing action does not leave it firing into later
                // tests.
                timer.Stop();
            }
        }

        static void CloseMessages(Form window, Action act)
        {
            WithDialogs(window, act, form => form.Close());
        }

        static string PrinterLog
        {
            get { return Path.Combine(MainProgram.MainProgram.StandInDir, "printer.log"); }
        }

        static long LogLength
        {
            // Taken before an action to mark where that action's bytes begin.
            get { return new FileInfo(PrinterLog).Length; }
        }

        /// <summary>
        /// The bytes the printer stand-in logged since the log had the given length, as hex.
        /// </summary>
        static string ReceivedSince(long start)
        {
            // FileShare.ReadWrite allows reading while another process still holds the log open
            // for writing.
            using (var stream = new FileStream(PrinterLog, FileMode.Open, FileAccess.Read, FileShare.ReadWrite))
            {
                stream.Position = start;
                // Keeps the text after the first space of each line and drops lines without a
                // space. Lines "A 1b 1d" and "A 03" give "1b 1d 03".
                return string.Join(" ", new StreamReader(stream).ReadToEnd().Split('\n').Where(line => line.Contains(' '))
                    .Select(line => line.Substring(line.IndexOf(' ') + 1)));
            }
        }

        /// <summary>
        /// Reads the printer's settings on a new page and returns the text of the setting's option.
        /// </summary>
        static string ReadBack(string title)
        {
            // A fresh page with no earlier choices, so the option it shows after Read comes from
            // the printer.
            IPrinterUtilityFn fn = Open(PrinterModel.TSP800II);
            using (Form window = Show(fn))
            {
                Click(fn, "button_read");
                return (string)Options(fn, title).SelectedItem;
            }
        }

        [Fact]
        public void CategoriesShowTheirSettingsWithTheDescriptionOnTheTitle()
        {
            // Initialize refuses BSP10.
            Assert.Throws<FunctionNotSupportedException>(() => Open(PrinterModel.BSP10));
            IPrinterUtilityFn fn = Open(PrinterModel.TSP800II);
            Assert.Equal("Printer Settings", fn.Title);
            using (Form window = Show(fn))
            {
                ListBox categories = Find<ListBox>(fn.Display, "listBox_categories");
                Assert.Equal(new[] { "All", "Region", "Character Encoding", "Page Control", "Mechanical Control", "Interface" }, categories.Items.Cast<string>());
                // Under All there are 20 rows. Write stays disabled until Read has filled the
                // page.
                Assert.Equal(20, Rows(fn).Length);
                Assert.False(Find<Button>(fn.Display, "button_write").Enabled);

                categories.SelectedItem = "Region";
                Control row = Rows(fn).Single();
                Label title = Find<Label>(row, "label_title");
                Assert.Equal("Asian Character", title.Text);
                // The tooltip lives in a private field of the row, so it is read by reflection.
                ToolTip tip = (ToolTip)row.GetType().GetField("toolTip", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(row);
                Assert.Equal("Asian Character: memory switch 0, No Note.", tip.GetToolTip(title));

                // Asian characters (double-byte) enable the settings that depend on them.
                Choose(Options(fn, "Asian Character"), 1);
                categories.SelectedItem = "Character Encoding";
                Assert.True(Rows(fn).Single(r => Find<Label>(r, "label_title").Text == "Kanji Character Size").Enabled);
                // Code Page is disabled while Asian characters are on.
                Assert.False(Rows(fn).Single(r => Find<Label>(r, "label_title").Text == "Code Page").Enabled);
            }
        }

        [Fact]
        public void WriteStoresTheChosenOptionsAndASecondReadShowsThem()
        {
            IPrinterUtilityFn fn = Open(PrinterModel.TSP800II);
            using (Form window = Show(fn))
            {
                Click(fn, "button_read");
                Assert.True(Find<Button>(fn.Display, "button_write").Enabled);
                Choose(Options(fn, "ANK Character Size"), 1);
                Choose(Options(fn, "Black Mark"), 0);
                // Taken after the choices, so only the write's bytes are compared.
                long start = LogLength;
                // Write raises a message window, which CloseMessages closes so the click can
                // return.
                CloseMessages(window, () => Click(fn, "button_write"));
                string written = ReceivedSince(start);
                // Only the changed settings are sent: bit 0x0010 set in switch 3 and bit 0x0100
                // cleared in switch 1. The bytes end with the store command and the trailing
                // bytes.
                Assert.Contains(Hex(StarCommandBuilder.BuildMswBitSetCommand(3, 0x0010)), written);
                Assert.Contains(Hex(StarCommandBuilder.BuildMswBitResetCommand(1, 0x0100)), written);
                Assert.EndsWith(Hex(StarCommandBuilder.BuildMswStoreCommand(StarCommandBuilder.MswCmdType.Store)) + " 1b 1d 03 04 00 00", written);

                // With self print checked, the store command becomes the store-and-self-print
                // form.
                Find<CheckBox>(fn.Display, "checkBox_selfPrint").Checked = true;
                start = LogLength;
                CloseMessages(window, () => Click(fn, "button_write"));
                Assert.Contains(Hex(StarCommandBuilder.BuildMswStoreCommand(StarCommandBuilder.MswCmdType.StoreAndSelfPrint)), ReceivedSince(start));
            }
            // Read from a new page, so this shows that the printer kept the option written above.
            Assert.Equal("Option 2 *", ReadBack("ANK Character Size"));
        }

        [Fact]
        public void SetDefaultsWritesTheDialogsChoiceOverTheDefaults()
        {
            IPrinterUtilityFn fn = Open(PrinterModel.TSP800II);
            using (Form window = Show(fn))
            {
                Click(fn, "button_read");
                Choose(Options(fn, "ANK Character Size"), 1);
                CloseMessages(window, () => Click(fn, "button_write"));
                long start = LogLength;
                // The defaults dialog's choice of index 1 must send a rollback to defaults
                // followed by setting 0x0010 in switch 0, joined through Projection.
                WithDialogs(window, () => Click(fn, "button_setDefaults"), dialog =>
                {
                    Choose(Find<ComboBox>(dialog, "comboBox_options"), 1);
                    Find<Button>(dialog, "button_ok").PerformClick();
                });
                Assert.Contains(Hex(StarCommandBuilder.Projection(new List<byte[]> { StarCommandBuilder.BuildMswRollbackDefaultCommand(),
                    StarCommandBuilder.BuildMswBitSetCommand(0, 0x0010) })), ReceivedSince(start));
                // The page reads the printer again.
                Assert.Equal("Option 1 *", Options(fn, "ANK Character Size").SelectedItem);
                Assert.Equal("Option 2 *", Options(fn, "Asian Character").SelectedItem);
            }
        }

        [Fact]
        public void PrintSendsEachSettingWithItsOption()
        {
            IPrinterUtilityFn fn = Open(PrinterModel.TSP800II);
            using (Form window = Show(fn))
            {
                // Changed without a Read, so the print must use the page's current option, Option
                // 2.
                Choose(Options(fn, "Black Mark"), 1);
                long start = LogLength;
                Click(fn, "button_print");
                string printed = ReceivedSince(start);
                // Printed text is plain ASCII, compared as hex against the log.
                Assert.Contains(Hex(Encoding.ASCII.GetBytes("Printer Settings - TSP800II\n\n")), printed);
                Assert.Contains(Hex(Encoding.ASCII.GetBytes("Black Mark: Option 2\n")), printed);
                Assert.Contains(Hex(StarCommandBuilder.BuildCutCommand(StarCommandBuilder.CutType.FullCutWithFeed)), printed);
            }
        }

        /// <summary>
        /// Types the file name into Mono's file dialog and presses its button.
        /// </summary>
        static void PickFile(Form dialog, string file, string button)
        {
            // The file-name field is the only editable combo box; Single throws if there are none
            // or several.
            dialog.Controls.OfType<ComboBox>().Single(box => box.DropDownStyle == ComboBoxStyle.DropDown).Text = file;
            dialog.Controls.OfType<Button>().Single(b => b.Text == button).PerformClick();
        }

        [Fact]
        public void SavedSettingsLoadBack()
        {
            // A unique temp file, deleted in finally.
            string file = Path.Combine(Path.GetTempPath(), "jalmetix-settings-" + Guid.NewGuid() + ".txt");
            IPrinterUtilityFn fn = Open(PrinterModel.TSP800II);
            try
            {
                using (Form window = Show(fn))
                {
                    Choose(Options(fn, "ANK Character Size"), 1);
                    WithDialogs(window, () => Click(fn, "button_save"), dialog => PickFile(dialog, file, "Save"));
                    // One line per switch as number=hex value; ANK option 1 is stored as 3=0010.
                    Assert.Contains("3=0010", File.ReadAllLines(file));

                    Choose(Options(fn, "ANK Character Size"), 0);
                    WithDialogs(window, () => Click(fn, "button_load"), dialog => PickFile(dialog, file, "Open"));
                    // Load brings back index 1 after the page was set to 0.
                    Assert.Equal(1, Options(fn, "ANK Character Size").SelectedIndex);

                    // A blank line or a value too large: the program's message, and the page goes on.
                    foreach (string malformed in new[] { "0=0000\n\n2=0003", "2=10000" })
                    {
                        File.WriteAllText(file, malformed);
                        List<string> shown = new List<string>();
                        WithDialogs(window, () => Click(fn, "button_load"), dialog =>
                        {
                            // Only a message window has the msgbox_text field; any other window is
                            // the file dialog and receives the file name.
                            FieldInfo text = dialog.GetType().GetField("msgbox_text", BindingFlags.NonPublic | BindingFlags.Instance);
                            if (text == null) { PickFile(dialog, file, "Open"); return; }
                            shown.Add((string)text.GetValue(dialog));
                            dialog.Close();
                        });
                        // Exactly one message is shown, the same one for both malformed files.
                        Assert.Equal(new[] { "The file could not be read or written." }, shown);
                    }
                }
            }
            finally
            {
                File.Delete(file);
            }
        }

        [Fact]
        public void AReplyNotMatchingTheBanksPatternReadsAsNoData()
        {
            // Uses the facade directly on the port, released in finally so that later tests can
            // open it.
            ICommunicationFacade facade = new CommunicationFacade();
            facade.GetPort(SerialPort, SerialSettings, 5000);
            try
            {
                // Reads bank 0 with the pattern built for bank 1. The reply cannot match, and the
                // mismatch reads as 0xFFFF.
                Assert.Equal((ushort)0xFFFF, facade.LoadMemorySwitchBankData(0, StarCommandBuilder.BuildMswBankDataRegularExpression(1)));
            }
            finally
            {
                facade.ReleasePort();
            }
        }

        [Fact]
        public void ASettingSetsAndClearsOnlyTheBitsOfItsMask()
        {
            // Switch 2 with mask 0x0030. Middle's value 0x0110 has only 0x0010 inside the mask.
            ISetting setting = new Setting(2, 0x0030, "Speed", "", CatId.PageControl, new IOption[]
            {
                new Option("Low", 0x0000), new Option("Middle", 0x0110), new Option("High", 0x0020)
            });
            setting.SelectedOptionIndex = 1;
            // Middle sets 0x0010 and clears 0x0020; bit 0x0100, outside the mask, is neither set
            // nor cleared.
            Assert.Equal(Hex(StarCommandBuilder.Projection(new List<byte[]> { StarCommandBuilder.BuildMswBitSetCommand(2, 0x0010), StarCommandBuilder.BuildMswBitResetCommand(2, 0x0020) })),
                Hex(FunctionPresenter.BuildSettingCommands(new[] { setting })));
        }

        [Fact]
        public void ReadBitsPickTheOptionOfTheSettingsOwnBitsOrTheFirst()
        {
            ISetting setting = new Setting(13, 0x0003, "Raster", "", CatId.Interface, new IOption[]
            {
                new Option("Fast", 0x0001), new Option("Normal", 0x0000, 0x0003), new Option("Slow", 0x0002)
            }, 0x0001);
            // 0xFFF3 masked by 0x0003 gives 3. No option value equals 3, but Normal's extra 0x0003
            // does, so the default is index 1.
            setting.SetDefaultOptionIndex(0xFFF3);
            Assert.Equal(1, setting.DefaultOptionIndex);
            // The default option's name gets a trailing " *".
            Assert.Equal(new[] { "Fast", "Normal *", "Slow" }, setting.OptionNames);
            // 0xFFF2 masked gives 2, which is Slow's value, index 2; bits outside the mask are
            // ignored.
            setting.SetDefaultOptionIndex(0xFFF2);
            Assert.Equal(2, setting.DefaultOptionIndex);
        }
    }
}
