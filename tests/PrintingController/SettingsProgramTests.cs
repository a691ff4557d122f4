using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing.Printing;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using Jalmetix.Helpers.MsgBox;
using Jalmetix.WindowsPrintingController.Configuration2;
using Microsoft.Win32;
using Xunit;

namespace Jalmetix.Tests.PrintingController
{
    /// <summary>
    /// The printing-controller settings window, driven through its controls; each printer's settings
    /// live in the test host's own registry (tests/test.runsettings).
    /// </summary>
    [Collection("Windows Forms")]
    public class SettingsProgramTests : IDisposable, IFactory, IMsgBoxProvider
    {
        private const string StoreKey = "SOFTWARE\\Jalmetix T-25\\Jalmetix T-25\\WindowsPrintingController\\";

        private readonly IFactory previousMsgBoxFactory = Jalmetix.Helpers.MsgBox.Factory.I;
        private readonly List<string> printers = new List<string>();
        private readonly List<string> messages = new List<string>();

        public SettingsProgramTests()
        {
            Jalmetix.Helpers.MsgBox.Factory.I = this;
        }

        public void Dispose()
        {
            Jalmetix.Helpers.MsgBox.Factory.I = previousMsgBoxFactory;
            foreach (string printer in printers)
            {
                Registry.CurrentUser.DeleteSubKeyTree(StoreKey + printer, false);
            }
        }

        IMsgBoxProvider IFactory.New_MsgBoxProvider()
        {
            return this;
        }

        DialogResult IMsgBoxProvider.Show(string text, string caption, MessageBoxButtons buttons, MessageBoxIcon icon)
        {
            messages.Add(text);
            return DialogResult.OK;
        }

        /// <summary>
        /// A printer name of this test and its key in the store, holding the given DWORD values.
        /// </summary>
        private string Printer(string name, params object[] nameValuePairs)
        {
            string printer = name + " " + Guid.NewGuid().ToString("N");
            UsePrinter(printer, nameValuePairs);
            return printer;
        }

        private void UsePrinter(string printer, params object[] nameValuePairs)
        {
            printers.Add(printer);
            using (RegistryKey key = Registry.CurrentUser.CreateSubKey(StoreKey + printer))
            {
                for (int i = 0; i < nameValuePairs.Length; i += 2)
                {
                    key.SetValue((string)nameValuePairs[i], nameValuePairs[i + 1], RegistryValueKind.DWord);
                }
            }
        }

        private static object Stored(string printer, string name)
        {
            using (RegistryKey key = Registry.CurrentUser.OpenSubKey(StoreKey + printer))
            {
                return key.GetValue(name);
            }
        }

        private static T Find<T>(Control form, string name) where T : Control
        {
            return (T)form.Controls.Find(name, true)[0];
        }

        private static void Click(Control control)
        {
            typeof(Control).GetMethod("OnClick", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(control, new object[] { EventArgs.Empty });
        }

        private static void AssertShows(Form form, bool watch, bool autoRetry, decimal timeout)
        {
            Assert.Equal(watch, Find<RadioButton>(form, "radioButton_Watch").Checked);
            Assert.Equal(!watch, Find<RadioButton>(form, "radioButton_NoWatch").Checked);
            Assert.Equal(autoRetry, Find<CheckBox>(form, "checkBox_AutoRetry").Checked);
            Assert.Equal(watch, Find<CheckBox>(form, "checkBox_AutoRetry").Enabled);
            Assert.Equal(timeout, Find<NumericUpDown>(form, "numericUpDown").Value);
        }

        [Fact]
        public void StartWithAPrinterNameHidesTheListAndShowsDefaultsForANewStore()
        {
            string printer = Printer("Named");
            using (MainForm form = new MainForm(printer))
            {
                form.Show();

                Assert.False(Find<ComboBox>(form, "comboBox_PrinterName").Visible);
                Assert.EndsWith(": " + printer, Find<Label>(form, "label_Printer").Text);
                Assert.False(Find<Label>(form, "label_SettingsStoreFailure").Visible);
                Assert.True(Find<Button>(form, "button_OK").Visible);
                AssertShows(form, true, true, 15);
                Assert.Empty(messages);
            }
        }

        [Fact]
        public void StartWithoutANameListsTheInstalledPrintersAndLoadsTheChosenOne()
        {
            // .ci/run and the README's start set up a CUPS queue, which Mono lists here.
            string[] installed = System.Drawing.Printing.PrinterSettings.InstalledPrinters.Cast<string>().ToArray();
            Assert.NotEmpty(installed);
            UsePrinter(installed[0], "JobProgressTimeout", 40, "DoCheckedBlockPrinting", 0, "AutoRestartFailedJobs", 0, "BackgroundStatusInterval", 3);
            string other = Printer("Other");
            using (MainForm form = new MainForm())
            {
                form.Show();
                ComboBox list = Find<ComboBox>(form, "comboBox_PrinterName");

                Assert.True(list.Visible);
                Assert.Equal(installed, list.Items.Cast<string>().ToArray());
                Assert.Equal(0, list.SelectedIndex);
                AssertShows(form, false, false, 40);

                list.SelectedIndex = list.Items.Add(other);
                AssertShows(form, true, true, 15);
                Assert.Empty(messages);
            }
        }

        [Fact]
        public void AStoreWithoutBackgroundStatusShowsDefaultsUnderTheCustomizedWarning()
        {
            string printer = Printer("Customized", "JobProgressTimeout", 40, "DoCheckedBlockPrinting", 0, "BackgroundStatusInterval", 0);
            using (MainForm form = new MainForm(printer))
            {
                form.Show();

                AssertShows(form, true, true, 15);
                Assert.Equal(new[] { "The settings of this printer were customized elsewhere. The default settings are shown." }, messages);
                Assert.True(Find<Button>(form, "button_OK").Visible);
            }
        }

        [Fact]
        public void WatchEnablesAutoRetryAndTheDescriptionsChooseTheOptions()
        {
            string printer = Printer("Watch");
            using (MainForm form = new MainForm(printer))
            {
                form.Show();

                Find<RadioButton>(form, "radioButton_NoWatch").PerformClick();
                AssertShows(form, false, true, 15);
                Click(Find<TextBox>(form, "textBox_Description2"));
                Assert.True(Find<CheckBox>(form, "checkBox_AutoRetry").Checked);

                Click(Find<TextBox>(form, "textBox_Description1"));
                Click(Find<TextBox>(form, "textBox_Description2"));
                AssertShows(form, true, false, 15);
                Find<Button>(form, "button_OK").PerformClick();

                Assert.Equal(1, Stored(printer, "DoCheckedBlockPrinting"));
                Assert.Equal(0, Stored(printer, "AutoRestartFailedJobs"));

            }

            string noWatchPrinter = Printer("NoWatch", "DoCheckedBlockPrinting", 1, "AutoRestartFailedJobs", 1);
            using (MainForm form = new MainForm(noWatchPrinter))
            {
                form.Show();
                Click(Find<TextBox>(form, "textBox_Description3"));
                Find<Button>(form, "button_OK").PerformClick();
            }
            Assert.Equal(0, Stored(noWatchPrinter, "DoCheckedBlockPrinting"));
            Assert.Equal(0, Stored(noWatchPrinter, "AutoRestartFailedJobs"));
        }

        [Fact]
        public void ATimeoutThatIsEmptyOrNotAWholeNumberWarns()
        {
            using (MainForm form = new MainForm(Printer("Timeout")))
            {
                form.Show();
                NumericUpDown timeout = Find<NumericUpDown>(form, "numericUpDown");
                TextBox typed = timeout.Controls.OfType<TextBox>().Single();

                foreach (string text in new[] { "", "2.5", "30" })
                {
                    typed.Text = text;
                    typeof(Control).GetMethod("OnValidating", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(timeout, new object[] { new CancelEventArgs() });
                }

                Assert.Equal(2, messages.Count);
                Assert.All(messages, m => Assert.Equal("Enter the timeout as a whole number of seconds.", m));
            }
        }

        [Fact]
        public void RestoreDefaultsChangesTheControlsButNotTheStore()
        {
            string printer = Printer("Restore", "JobProgressTimeout", 40, "DoCheckedBlockPrinting", 0, "AutoRestartFailedJobs", 0, "BackgroundStatusInterval", 3);
            using (MainForm form = new MainForm(printer))
            {
                form.Show();
                AssertShows(form, false, false, 40);

                Find<Button>(form, "button_RestoreDefaults").PerformClick();

                AssertShows(form, true, true, 15);
                Assert.Equal(40, Stored(printer, "JobProgressTimeout"));
                Assert.Equal(0, Stored(printer, "DoCheckedBlockPrinting"));
            }
        }

        /// <summary>
        /// The window of a printer, shown, with No watch chosen and a timeout of 42 typed in.
        /// </summary>
        private static MainForm ShowNoWatchAnd42(string printer)
        {
            MainForm form = new MainForm(printer);
            form.Show();
            Find<RadioButton>(form, "radioButton_NoWatch").PerformClick();
            Find<NumericUpDown>(form, "numericUpDown").Value = 42;
            return form;
        }

        [Fact]
        public void OkSavesEveryValueAndClosesAndASecondStartShowsThem()
        {
            string printer = Printer("Saved");
            MainForm form = ShowNoWatchAnd42(printer);

            Find<Button>(form, "button_OK").PerformClick();

            Assert.True(form.IsDisposed);
            var expected = new Dictionary<string, int>
            {
                { "OpenPortTimeout", 15 }, { "IOTimeout", 5 }, { "IOTimeout2", 3 }, { "BackgroundStatusInterval", 3 },
                { "ClearCommandParserBeforeJob", 0 }, { "ClearPrintBufferBeforeJob", 0 }, { "RelinkPort", 1 },
                { "ResetDeviceOnJobFailure", 0 }, { "DoCheckedBlockPrinting", 0 }, { "AutoRestartFailedJobs", 0 },
                { "JobProgressTimeout", 42 },
            };
            foreach (var value in expected)
            {
                Assert.Equal(value.Value, Stored(printer, value.Key));
            }

            using (MainForm second = new MainForm(printer))
            {
                second.Show();
                AssertShows(second, false, false, 42);
            }
            Assert.Empty(messages);
        }

        [Fact]
        public void CancelClosesWithoutSaving()
        {
            string printer = Printer("Cancelled");
            MainForm form = ShowNoWatchAnd42(printer);

            Find<Button>(form, "button_Cancel").PerformClick();

            Assert.True(form.IsDisposed);
            Assert.Null(Stored(printer, "DoCheckedBlockPrinting"));
            Assert.Null(Stored(printer, "JobProgressTimeout"));
        }
    }
}
