/*
 * Lays out one setting row as a fixed 400x28 control holding a title label and a drop-down list.
 * The owner fills the list with ShowSettingOptions and registers handlers through the two
 * Subscribe methods. A choice the user commits in the list is passed on as the selected index, and
 * a click on the title passes the label itself.
 */
using System.Drawing;
using System.Windows.Forms;

namespace Jalmetix.PrinterUtility.PrinterSettingsFn
{
    /// <summary>
    /// One setting as a row: its title, whose tooltip is the description, and its options.
    /// </summary>
    internal class SettingView : UserControl, ISettingView
    {
        private Label titleLabel;
        private ComboBox optionComboBox;
        private ToolTip toolTip;
        private string description;
        /// <summary>
        /// Both events are private, so handlers can only be added through the Subscribe methods,
        /// and with none added the ?.Invoke calls do nothing.
        /// </summary>
        private event SettingOptionChangeCommittedEventHandler settingOptionChangeCommitted;
        private event ClickOnSettingTitleEventHandler clickOnSettingTitle;

        public SettingView()
        {
            InitializeComponent();
        }

        /// <summary>
        /// SelectionChangeCommitted fires only for a choice the user makes, so setting
        /// SelectedIndex in code raises no change event.
        /// </summary>
        private void InitializeComponent()
        {
            titleLabel = new Label();
            optionComboBox = new ComboBox();
            toolTip = new ToolTip();
            toolTip.ShowAlways = true;
            SuspendLayout();
            titleLabel.Name = "label_title";
            titleLabel.Location = new Point(3, 6);
            titleLabel.Size = new Size(190, 20);
            titleLabel.AutoEllipsis = true;
            titleLabel.Click += delegate { clickOnSettingTitle?.Invoke(titleLabel); };
            optionComboBox.Name = "comboBox_options";
            optionComboBox.DropDownStyle = ComboBoxStyle.DropDownList;
            optionComboBox.Location = new Point(196, 3);
            optionComboBox.Size = new Size(200, 21);
            optionComboBox.SelectionChangeCommitted += delegate { settingOptionChangeCommitted?.Invoke(optionComboBox.SelectedIndex); };
            Controls.Add(titleLabel);
            Controls.Add(optionComboBox);
            Size = new Size(400, 28);
            ResumeLayout(false);
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                // The tooltip is not a child control, so base.Dispose would not release it.
                toolTip.Dispose();
            }
            base.Dispose(disposing);
        }

        Control ISettingView.View
        {
            get { return this; }
        }

        bool ISettingView.Enable
        {
            set { Enabled = value; }
        }

        string ISettingView.Title
        {
            get { return titleLabel.Text; }
            set { titleLabel.Text = value; }
        }

        string ISettingView.Description
        {
            get { return description; }
            set
            {
                description = value;
                toolTip.SetToolTip(titleLabel, value);
            }
        }

        void ISettingView.ShowSettingOptions(string[] settingOptions, int initiallySelectedOption)
        {
            optionComboBox.BeginUpdate();
            optionComboBox.Items.Clear();
            optionComboBox.Items.AddRange(settingOptions);
            // The index must be -1 or inside the new list, or ComboBox throws
            // ArgumentOutOfRangeException. With three options, 0 to 2 or -1 are valid.
            optionComboBox.SelectedIndex = initiallySelectedOption;
            optionComboBox.EndUpdate();
        }

        void ISettingView.SubscribeSettingOptionChangeCommittedEvent(SettingOptionChangeCommittedEventHandler handler)
        {
            settingOptionChangeCommitted += handler;
        }

        void ISettingView.SubscribeClickOnSettingTitleEvent(ClickOnSettingTitleEventHandler handler)
        {
            clickOnSettingTitle += handler;
        }
    }
}
