/*
 * Builds the settings page in code as a user control: a category list on the left, a scrolling
 * column of setting rows, and a row of actions at the bottom. Each control raises a private event
 * that the presenter joins through the Subscribe methods; with no subscriber the raise does
 * nothing. The presenter pushes data back through ShowCategories, PopulateCategory and
 * EnableStoreFeature. Saving and loading only pick a file and pass its path on.
 */
using System.Drawing;
using System.Windows.Forms;
using Jalmetix.Helpers.CommandBuilders;
using Jalmetix.Helpers.OpenFileDialog;
using Jalmetix.PrinterUtility.PrinterSettingsFn.Properties;

namespace Jalmetix.PrinterUtility.PrinterSettingsFn
{
    /// <summary>
    /// The settings page: the categories on the left, the settings of the chosen one as rows, and
    /// the read, write, print, save, load and set-defaults actions below.
    /// </summary>
    internal class FunctionView : UserControl, IFunctionView
    {
        private Panel categoryPanel;
        private ListBox categoryListBox;
        private FlowLayoutPanel settingsPanel;
        private FlowLayoutPanel buttonPanel;
        private Button readButton;
        private Button writeButton;
        private CheckBox selfPrintCheckBox;
        private Button printButton;
        private Button saveButton;
        private Button loadButton;
        private Button setDefaultsButton;
        /// <summary>
        /// True while ShowCategories refills the list, so the selection changes it causes are not
        /// raised back to the presenter as a user's choice.
        /// </summary>
        private bool showingCategories;

        private event CategorySelectedEventHandler categorySelected;
        private event PrintSettingsRequestedEventHandler printSettingsRequested;
        private event StoreSettingsRequestedEventHandler storeSettingsRequested;
        private event LoadSettingsRequestedEventHandler loadSettingsRequested;
        private event SerializeSettingsRequestedEventHandler serializeSettingsRequested;
        private event DeserializeSettingsRequestedEventHandler deserializeSettingsRequested;
        private event LoadViewRequestedEventHandler loadViewRequested;
        private event SetDefaultsEventHandler setDefaults;

        public FunctionView()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Buttons are added to the parent as they are made, so the flow order of the action row is
        /// the order of these calls.
        /// </summary>
        private static Button NewButton(string name, string text, Control parent)
        {
            Button button = new Button();
            button.Name = name;
            button.Text = text;
            button.AutoSize = true;
            parent.Controls.Add(button);
            return button;
        }

        /// <summary>
        /// The fill panel is added first and the bottom row last, so by WinForms docking order the
        /// button row spans the full width and the category list stands above it; Load raises the
        /// load-view request that fills the page.
        /// </summary>
        private void InitializeComponent()
        {
            categoryPanel = new Panel();
            categoryListBox = new ListBox();
            settingsPanel = new FlowLayoutPanel();
            buttonPanel = new FlowLayoutPanel();
            SuspendLayout();
            categoryListBox.Name = "listBox_categories";
            categoryListBox.Dock = DockStyle.Fill;
            categoryListBox.IntegralHeight = false;
            categoryListBox.SelectedIndexChanged += delegate
            {
                if (!showingCategories && categoryListBox.SelectedItem != null)
                {
                    categorySelected?.Invoke((string)categoryListBox.SelectedItem);
                }
            };
            categoryPanel.Dock = DockStyle.Left;
            categoryPanel.Width = 150;
            categoryPanel.Padding = new Padding(3);
            categoryPanel.Controls.Add(categoryListBox);
            settingsPanel.Name = "panel_settings";
            settingsPanel.Dock = DockStyle.Fill;
            settingsPanel.FlowDirection = FlowDirection.TopDown;
            settingsPanel.WrapContents = false;
            settingsPanel.AutoScroll = true;
            buttonPanel.Dock = DockStyle.Bottom;
            buttonPanel.AutoSize = true;
            readButton = NewButton("button_read", Resources.Button_Read, buttonPanel);
            readButton.Click += delegate { loadSettingsRequested?.Invoke(); };
            writeButton = NewButton("button_write", Resources.Button_Write, buttonPanel);
            writeButton.Click += delegate { ((IFunctionView)this).StoreSettingRequest(); };
            selfPrintCheckBox = new CheckBox();
            selfPrintCheckBox.Name = "checkBox_selfPrint";
            selfPrintCheckBox.Text = Resources.CheckBox_SelfPrint;
            selfPrintCheckBox.AutoSize = true;
            selfPrintCheckBox.Margin = new Padding(3, 7, 3, 3);
            buttonPanel.Controls.Add(selfPrintCheckBox);
            printButton = NewButton("button_print", Resources.Button_Print, buttonPanel);
            printButton.Click += delegate { printSettingsRequested?.Invoke(); };
            saveButton = NewButton("button_save", Resources.Button_Save, buttonPanel);
            saveButton.Click += delegate
            {
                using (SaveFileDialog dialog = new SaveFileDialog())
                {
                    dialog.Filter = Resources.FileFilter;
                    if (dialog.ShowDialog(this) == DialogResult.OK)
                    {
                        serializeSettingsRequested?.Invoke(dialog.FileName);
                    }
                }
            };
            loadButton = NewButton("button_load", Resources.Button_Load, buttonPanel);
            loadButton.Click += delegate
            {
                IOpenFileDialog dialog = Jalmetix.Helpers.OpenFileDialog.Factory.I.New_OpenFileDialog();
                dialog.Filter = Resources.FileFilter;
                if (dialog.ShowDialog(this) == DialogResult.OK)
                {
                    deserializeSettingsRequested?.Invoke(dialog.FileName);
                }
            };
            setDefaultsButton = NewButton("button_setDefaults", Resources.Button_SetDefaults, buttonPanel);
            setDefaultsButton.Click += delegate { setDefaults?.Invoke(); };
            Controls.Add(settingsPanel);
            Controls.Add(categoryPanel);
            Controls.Add(buttonPanel);
            Name = "PrinterSettingsFunctionView";
            Size = new Size(800, 500);
            Load += delegate { loadViewRequested?.Invoke(); };
            ResumeLayout(false);
        }

        /// <summary>
        /// The control itself, used by the presenter as owner of dialogs and message boxes.
        /// </summary>
        Control IFunctionView.View
        {
            get { return this; }
        }

        void IFunctionView.SubscribeCategorySelectedEvent(CategorySelectedEventHandler handler)
        {
            categorySelected += handler;
        }

        void IFunctionView.SubscribePrintSettingsRequestedEvent(PrintSettingsRequestedEventHandler handler)
        {
            printSettingsRequested += handler;
        }

        void IFunctionView.SubscribeStoreSettingsRequestedEvent(StoreSettingsRequestedEventHandler handler)
        {
            storeSettingsRequested += handler;
        }

        void IFunctionView.SubscribeLoadSettingsRequestedEvent(LoadSettingsRequestedEventHandler handler)
        {
            loadSettingsRequested += handler;
        }

        void IFunctionView.SubscribeSerializeSettingsRequestedEvent(SerializeSettingsRequestedEventHandler handler)
        {
            serializeSettingsRequested += handler;
        }

        void IFunctionView.SubscribeDeserializeSettingsRequestedEvent(DeserializeSettingsRequestedEventHandler handler)
        {
            deserializeSettingsRequested += handler;
        }

        void IFunctionView.SubscribeLoadViewRequestedEvent(LoadViewRequestedEventHandler handler)
        {
            loadViewRequested += handler;
        }

        void IFunctionView.SubscribeSetDefaultsEvent(SetDefaultsEventHandler handler)
        {
            setDefaults += handler;
        }

        void IFunctionView.ShowCategories(string[] categories, string selectedCategory)
        {
            showingCategories = true;
            categoryListBox.Items.Clear();
            categoryListBox.Items.AddRange(categories);
            // Selecting the presenter's current category here raises no event, because
            // showingCategories is still true.
            categoryListBox.SelectedItem = selectedCategory;
            showingCategories = false;
        }

        void IFunctionView.PopulateCategory(Control[] settings)
        {
            settingsPanel.SuspendLayout();
            // Clear only removes the old rows; the presenter disposes their presenters after this
            // call.
            settingsPanel.Controls.Clear();
            settingsPanel.Controls.AddRange(settings);
            settingsPanel.ResumeLayout();
        }

        void IFunctionView.EnableStoreFeature(bool enable)
        {
            // Write and self-print are switched together, since self-print only applies to a
            // write.
            writeButton.Enabled = enable;
            selfPrintCheckBox.Enabled = enable;
        }

        string IFunctionView.GetCurrentCategory()
        {
            // The shown name of the chosen category, or null when nothing is selected.
            return (string)categoryListBox.SelectedItem;
        }

        /// <summary>
        /// Raises the store request, with self-print when its box is ticked.
        /// </summary>
        void IFunctionView.StoreSettingRequest()
        {
            // The check box is read at click time, so ticking it after a read takes effect on the
            // next write.
            storeSettingsRequested?.Invoke(selfPrintCheckBox.Checked ? StarCommandBuilder.MswCmdType.StoreAndSelfPrint : StarCommandBuilder.MswCmdType.Store);
        }

        DialogResult IFunctionView.ShowMessageBox(IWin32Window owner, string text, string caption, MessageBoxButtons buttons, MessageBoxIcon icon)
        {
            return Jalmetix.Helpers.MsgBox.Factory.I.New_MsgBoxProvider().Show(text, caption, buttons, icon);
        }
    }
}
