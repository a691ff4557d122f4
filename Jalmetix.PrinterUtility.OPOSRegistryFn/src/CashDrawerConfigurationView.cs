/*
 * A modal dialog shows cash drawer settings and a list of logical device names, and turns user
 * edits into calls on delegates registered through SubscribeRequests. The owning code pushes
 * values in through the Display and List methods, which raise the updating flag while they set the
 * controls. With the flag raised, the change events those settings fire return early and do not
 * come back as requests. User actions call the matching stored delegate. OK calls the save
 * delegate before closing, while Cancel and Escape close without calling any delegate.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

using Jalmetix.PrinterUtility.OPOSRegistryFn.Properties;
using Jalmetix.Helpers.MsgBox;
using Jalmetix.Helpers.InputBox;

namespace Jalmetix.PrinterUtility.OPOSRegistryFn
{
	/// <summary>
	///	Description résumée de CashDrawerConfigurationView.
	/// </summary>
	public class CashDrawerConfigurationView : System.Windows.Forms.Form, ICashDrawerConfigurationView
	{
		private System.ComponentModel.IContainer components;
        private System.Windows.Forms.NumericUpDown numericUpDown_Timeout;
		private System.Windows.Forms.Button button_RestoreDefaults;
		private System.Windows.Forms.Label label_Timeout;
		private System.Windows.Forms.ComboBox comboBox_Circuit;
		private System.Windows.Forms.GroupBox groupBox_Settings;
		private System.Windows.Forms.Label label_Circuit;
		private System.Windows.Forms.Button button_DeleteLDN;
		private System.Windows.Forms.Button button_AddNewLDN;
		private System.Windows.Forms.GroupBox groupBox_LDN;
		private System.Windows.Forms.ListBox listBox_LogicalDeviceNames;
		private System.Windows.Forms.ComboBox comboBox_OffPulseWidth;
		private System.Windows.Forms.Label label_OffPulseWidth;
		private System.Windows.Forms.ComboBox comboBox_OnPulseWidth;
		private System.Windows.Forms.Label label_OnPulseWidth;
		private System.Windows.Forms.ComboBox comboBox_DrawerStatus;
		private System.Windows.Forms.Label label_DrawerStatus;
		private System.Windows.Forms.ComboBox comboBox_StatusSignal;
		private System.Windows.Forms.Label label_StatusSignal;
		private System.Windows.Forms.Button button_OK;
		private System.Windows.Forms.Label label1;
		private System.Windows.Forms.Button button_Cancel;
		private System.Windows.Forms.TableLayoutPanel tableLayoutPanel1;
		
		/// <summary>
		/// Created once in each constructor and used only by ShowMessageBox.
		/// </summary>
		private IMsgBoxProvider msgBoxProvider;

		/// <summary>
		/// Raised while the interface Display and List methods set control values. Every handler
		/// under Event Handlers returns early while it is set, so values written by the code are
		/// never reported back as user requests.
		/// </summary>
		private bool updating;
		/// <summary>
		/// Each of these delegate chains starts null and grows only through SubscribeRequests.
		/// Handlers that find their chain null return without doing anything.
		/// </summary>
		private AddNewCashDrawerLDNRequestHandler addNewCashDrawerLDNRequestHandlers;
		private DeleteCashDrawerLDNRequestHandler deleteCashDrawerLDNRequestHandlers;
		private CashDrawerCircuitChangeRequestHandler cashDrawerCircuitChangeRequestHandlers;
		private CashDrawerOnPulseWidthChangeRequestHandler cashDrawerOnPulseWidthChangeRequestHandlers;
		private CashDrawerOffPulseWidthChangeRequestHandler cashDrawerOffPulseWidthChangeRequestHandlers;
		private CashDrawerStatusSupportChangeRequestHandler cashDrawerStatusSupportChangeRequestHandlers;
		private CashDrawerStatusSignalTypeChangeRequestHandler cashDrawerStatusSignalTypeChangeRequestHandlers;
		private CashDrawerTimeoutChangeRequestHandler cashDrawerTimeoutChangeRequestHandlers;
		private SaveCashDrawerRegistrationRequestHandler saveCashDrawerRegistrationRequestHandlers;
		private RestoreCashDrawerDefaultsRequestHandler restoreCashDrawerDefaultsRequestHandlers;
		
		#region Constructeur-Destructeur

		protected override void Dispose(bool disposing)
		{
			// The base Form is disposed even when components is null.
			if(disposing && components != null)
				components.Dispose();
			base.Dispose(disposing);
		}
		
        /// <summary>
        /// The timeout spinner allows 200 to 30000 and starts at 2000. The Circuit, DrawerStatus
        /// and StatusSignal lists each hold two resource items, and their handlers treat index 0 as
        /// true. The pulse width lists hold twelve resource strings each. Every list is
        /// DropDownList, so only listed items can be chosen. ControlBox is false, so the dialog can
        /// be closed only through OK, Cancel or Escape. KeyPreview is true, which lets the form's
        /// KeyUp see Escape before the focused control.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(CashDrawerConfigurationView));
            numericUpDown_Timeout = new System.Windows.Forms.NumericUpDown();
            button_RestoreDefaults = new System.Windows.Forms.Button();
            label_Timeout = new System.Windows.Forms.Label();
            comboBox_Circuit = new System.Windows.Forms.ComboBox();
            groupBox_Settings = new System.Windows.Forms.GroupBox();
            tableLayoutPanel1 = new System.Windows.Forms.TableLayoutPanel();
            comboBox_StatusSignal = new System.Windows.Forms.ComboBox();
            label_Circuit = new System.Windows.Forms.Label();
            label_OnPulseWidth = new System.Windows.Forms.Label();
            label_OffPulseWidth = new System.Windows.Forms.Label();
            comboBox_DrawerStatus = new System.Windows.Forms.ComboBox();
            label_DrawerStatus = new System.Windows.Forms.Label();
            label_StatusSignal = new System.Windows.Forms.Label();
            comboBox_OffPulseWidth = new System.Windows.Forms.ComboBox();
            comboBox_OnPulseWidth = new System.Windows.Forms.ComboBox();
            label1 = new System.Windows.Forms.Label();
            button_DeleteLDN = new System.Windows.Forms.Button();
            button_AddNewLDN = new System.Windows.Forms.Button();
            groupBox_LDN = new System.Windows.Forms.GroupBox();
            listBox_LogicalDeviceNames = new System.Windows.Forms.ListBox();
            button_OK = new System.Windows.Forms.Button();
            button_Cancel = new System.Windows.Forms.Button();
            ((System.ComponentModel.ISupportInitialize)(numericUpDown_Timeout)).BeginInit();
            groupBox_Settings.SuspendLayout();
            tableLayoutPanel1.SuspendLayout();
            groupBox_LDN.SuspendLayout();
            this.SuspendLayout();
            // 
            // numericUpDown_Timeout
            // 
            numericUpDown_Timeout.AccessibleDescription = null;
            numericUpDown_Timeout.AccessibleName = null;
            resources.ApplyResources(numericUpDown_Timeout, "numericUpDown_Timeout");
            numericUpDown_Timeout.Maximum = new decimal(new int[] {
            30000,
            0,
            0,
            0});
            numericUpDown_Timeout.Minimum = new decimal(new int[] {
            200,
            0,
            0,
            0});
            numericUpDown_Timeout.Name = "numericUpDown_Timeout";
            numericUpDown_Timeout.Value = new decimal(new int[] {
            2000,
            0,
            0,
            0});
            numericUpDown_Timeout.ValueChanged += new System.EventHandler(numericUpDown_Timeout_ValueChanged);
            // 
            // button_RestoreDefaults
            // 
            button_RestoreDefaults.AccessibleDescription = null;
            button_RestoreDefaults.AccessibleName = null;
            resources.ApplyResources(button_RestoreDefaults, "button_RestoreDefaults");
            button_RestoreDefaults.BackgroundImage = null;
            button_RestoreDefaults.Font = null;
            button_RestoreDefaults.Name = "button_RestoreDefaults";
            button_RestoreDefaults.UseVisualStyleBackColor = true;
            button_RestoreDefaults.Click += new System.EventHandler(button_RestoreDefaults_Click);
            // 
            // label_Timeout
            // 
            label_Timeout.AccessibleDescription = null;
            label_Timeout.AccessibleName = null;
            resources.ApplyResources(label_Timeout, "label_Timeout");
            label_Timeout.AutoEllipsis = true;
            label_Timeout.Name = "label_Timeout";
            // 
            // comboBox_Circuit
            // 
            comboBox_Circuit.AccessibleDescription = null;
            comboBox_Circuit.AccessibleName = null;
            resources.ApplyResources(comboBox_Circuit, "comboBox_Circuit");
            comboBox_Circuit.BackgroundImage = null;
            comboBox_Circuit.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            comboBox_Circuit.DropDownWidth = 125;
            comboBox_Circuit.FormattingEnabled = true;
            comboBox_Circuit.Items.AddRange(new object[] {
            resources.GetString("comboBox_Circuit.Items"),
            resources.GetString("comboBox_Circuit.Items1")});
            comboBox_Circuit.Name = "comboBox_Circuit";
            comboBox_Circuit.SelectedIndexChanged += new System.EventHandler(comboBox_Circuit_SelectedIndexChanged);
            comboBox_Circuit.DropDown += new System.EventHandler(comboBox_Circuit_DropDown);
            // 
            // groupBox_Settings
            // 
            groupBox_Settings.AccessibleDescription = null;
            groupBox_Settings.AccessibleName = null;
            resources.ApplyResources(groupBox_Settings, "groupBox_Settings");
            groupBox_Settings.BackgroundImage = null;
            groupBox_Settings.Controls.Add(tableLayoutPanel1);
            groupBox_Settings.Controls.Add(button_RestoreDefaults);
            groupBox_Settings.Font = null;
            groupBox_Settings.Name = "groupBox_Settings";
            groupBox_Settings.TabStop = false;
            // 
            // tableLayoutPanel1
            // 
            tableLayoutPanel1.AccessibleDescription = null;
            tableLayoutPanel1.AccessibleName = null;
            resources.ApplyResources(tableLayoutPanel1, "tableLayoutPanel1");
            tableLayoutPanel1.BackgroundImage = null;
            tableLayoutPanel1.Controls.Add(comboBox_StatusSignal, 2, 4);
            tableLayoutPanel1.Controls.Add(label_Circuit, 1, 0);
            tableLayoutPanel1.Controls.Add(label_OnPulseWidth, 1, 1);
            tableLayoutPanel1.Controls.Add(numericUpDown_Timeout, 2, 5);
            tableLayoutPanel1.Controls.Add(label_OffPulseWidth, 1, 2);
            tableLayoutPanel1.Controls.Add(comboBox_DrawerStatus, 2, 3);
            tableLayoutPanel1.Controls.Add(label_DrawerStatus, 1, 3);
            tableLayoutPanel1.Controls.Add(label_StatusSignal, 1, 4);
            tableLayoutPanel1.Controls.Add(comboBox_OffPulseWidth, 2, 2);
            tableLayoutPanel1.Controls.Add(label_Timeout, 1, 5);
            tableLayoutPanel1.Controls.Add(comboBox_OnPulseWidth, 2, 1);
            tableLayoutPanel1.Controls.Add(comboBox_Circuit, 2, 0);
            tableLayoutPanel1.Controls.Add(label1, 1, 6);
            tableLayoutPanel1.Font = null;
            tableLayoutPanel1.Name = "tableLayoutPanel1";
            // 
            // comboBox_StatusSignal
            // 
            comboBox_StatusSignal.AccessibleDescription = null;
            comboBox_StatusSignal.AccessibleName = null;
            resources.ApplyResources(comboBox_StatusSignal, "comboBox_StatusSignal");
            comboBox_StatusSignal.BackgroundImage = null;
            comboBox_StatusSignal.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            comboBox_StatusSignal.DropDownWidth = 125;
            comboBox_StatusSignal.FormattingEnabled = true;
            comboBox_StatusSignal.Items.AddRange(new object[] {
            resources.GetString("comboBox_StatusSignal.Items"),
            resources.GetString("comboBox_StatusSignal.Items1")});
            comboBox_StatusSignal.Name = "comboBox_StatusSignal";
            comboBox_StatusSignal.SelectedIndexChanged += new System.EventHandler(comboBox_StatusSignal_SelectedIndexChanged);
            // 
            // label_Circuit
            // 
            label_Circuit.AccessibleDescription = null;
            label_Circuit.AccessibleName = null;
            resources.ApplyResources(label_Circuit, "label_Circuit");
            label_Circuit.AutoEllipsis = true;
            label_Circuit.Name = "label_Circuit";
            // 
            // label_OnPulseWidth
            // 
            label_OnPulseWidth.AccessibleDescription = null;
            label_OnPulseWidth.AccessibleName = null;
            resources.ApplyResources(label_OnPulseWidth, "label_OnPulseWidth");
            label_OnPulseWidth.AutoEllipsis = true;
            label_OnPulseWidth.Name = "label_OnPulseWidth";
            // 
            // label_OffPulseWidth
            // 
            label_OffPulseWidth.AccessibleDescription = null;
            label_OffPulseWidth.AccessibleName = null;
            resources.ApplyResources(label_OffPulseWidth, "label_OffPulseWidth");
            label_OffPulseWidth.AutoEllipsis = true;
            label_OffPulseWidth.Name = "label_OffPulseWidth";
            // 
            // comboBox_DrawerStatus
            // 
            comboBox_DrawerStatus.AccessibleDescription = null;
            comboBox_DrawerStatus.AccessibleName = null;
            resources.ApplyResources(comboBox_DrawerStatus, "comboBox_DrawerStatus");
            comboBox_DrawerStatus.BackgroundImage = null;
            comboBox_DrawerStatus.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            comboBox_DrawerStatus.DropDownWidth = 125;
            comboBox_DrawerStatus.FormattingEnabled = true;
            comboBox_DrawerStatus.Items.AddRange(new object[] {
            resources.GetString("comboBox_DrawerStatus.Items"),
            resources.GetString("comboBox_DrawerStatus.Items1")});
            comboBox_DrawerStatus.Name = "comboBox_DrawerStatus";
            comboBox_DrawerStatus.SelectedIndexChanged += new System.EventHandler(comboBox_DrawerStatus_SelectedIndexChanged);
            comboBox_DrawerStatus.DropDown += new System.EventHandler(comboBox_DrawerStatus_DropDown);
            // 
            // label_DrawerStatus
            // 
            label_DrawerStatus.AccessibleDescription = null;
            label_DrawerStatus.AccessibleName = null;
            resources.ApplyResources(label_DrawerStatus, "label_DrawerStatus");
            label_DrawerStatus.AutoEllipsis = true;
            label_DrawerStatus.Name = "label_DrawerStatus";
            // 
            // label_StatusSignal
            // 
            label_StatusSignal.AccessibleDescription = null;
            label_StatusSignal.AccessibleName = null;
            resources.ApplyResources(label_StatusSignal, "label_StatusSignal");
            label_StatusSignal.AutoEllipsis = true;
            label_StatusSignal.Name = "label_StatusSignal";
            // 
            // comboBox_OffPulseWidth
            // 
            comboBox_OffPulseWidth.AccessibleDescription = null;
            comboBox_OffPulseWidth.AccessibleName = null;
            resources.ApplyResources(comboBox_OffPulseWidth, "comboBox_OffPulseWidth");
            comboBox_OffPulseWidth.BackgroundImage = null;
            comboBox_OffPulseWidth.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            comboBox_OffPulseWidth.DropDownWidth = 125;
            comboBox_OffPulseWidth.FormattingEnabled = true;
            comboBox_OffPulseWidth.Items.AddRange(new object[] {
            resources.GetString("comboBox_OffPulseWidth.Items"),
            resources.GetString("comboBox_OffPulseWidth.Items1"),
            resources.GetString("comboBox_OffPulseWidth.Items2"),
            resources.GetString("comboBox_OffPulseWidth.Items3"),
            resources.GetString("comboBox_OffPulseWidth.Items4"),
            resources.GetString("comboBox_OffPulseWidth.Items5"),
            resources.GetString("comboBox_OffPulseWidth.Items6"),
            resources.GetString("comboBox_OffPulseWidth.Items7"),
            resources.GetString("comboBox_OffPulseWidth.Items8"),
            resources.GetString("comboBox_OffPulseWidth.Items9"),
            resources.GetString("comboBox_OffPulseWidth.Items10"),
            resources.GetString("comboBox_OffPulseWidth.Items11")});
            comboBox_OffPulseWidth.Name = "comboBox_OffPulseWidth";
            comboBox_OffPulseWidth.SelectedIndexChanged += new System.EventHandler(comboBox_OffPulseWidth_SelectedIndexChanged);
            // 
            // comboBox_OnPulseWidth
            // 
            comboBox_OnPulseWidth.AccessibleDescription = null;
            comboBox_OnPulseWidth.AccessibleName = null;
            resources.ApplyResources(comboBox_OnPulseWidth, "comboBox_OnPulseWidth");
            comboBox_OnPulseWidth.BackgroundImage = null;
            comboBox_OnPulseWidth.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            comboBox_OnPulseWidth.DropDownWidth = 125;
            comboBox_OnPulseWidth.FormattingEnabled = true;
            comboBox_OnPulseWidth.Items.AddRange(new object[] {
            resources.GetString("comboBox_OnPulseWidth.Items"),
            resources.GetString("comboBox_OnPulseWidth.Items1"),
            resources.GetString("comboBox_OnPulseWidth.Items2"),
            resources.GetString("comboBox_OnPulseWidth.Items3"),
            resources.GetString("comboBox_OnPulseWidth.Items4"),
            resources.GetString("comboBox_OnPulseWidth.Items5"),
            resources.GetString("comboBox_OnPulseWidth.Items6"),
            resources.GetString("comboBox_OnPulseWidth.Items7"),
            resources.GetString("comboBox_OnPulseWidth.Items8"),
            resources.GetString("comboBox_OnPulseWidth.Items9"),
            resources.GetString("comboBox_OnPulseWidth.Items10"),
            resources.GetString("comboBox_OnPulseWidth.Items11")});
            comboBox_OnPulseWidth.Name = "comboBox_OnPulseWidth";
            comboBox_OnPulseWidth.SelectedIndexChanged += new System.EventHandler(comboBox_OnPulseWidth_SelectedIndexChanged);
            // 
            // label1
            // 
            label1.AccessibleDescription = null;
            label1.AccessibleName = null;
            resources.ApplyResources(label1, "label1");
            label1.AutoEllipsis = true;
            tableLayoutPanel1.SetColumnSpan(label1, 2);
            label1.Name = "label1";
            // 
            // button_DeleteLDN
            // 
            button_DeleteLDN.AccessibleDescription = null;
            button_DeleteLDN.AccessibleName = null;
            resources.ApplyResources(button_DeleteLDN, "button_DeleteLDN");
            button_DeleteLDN.BackgroundImage = null;
            button_DeleteLDN.Font = null;
            button_DeleteLDN.Name = "button_DeleteLDN";
            button_DeleteLDN.UseVisualStyleBackColor = true;
            button_DeleteLDN.Click += new System.EventHandler(button_DeleteLDN_Click);
            // 
            // button_AddNewLDN
            // 
            button_AddNewLDN.AccessibleDescription = null;
            button_AddNewLDN.AccessibleName = null;
            resources.ApplyResources(button_AddNewLDN, "button_AddNewLDN");
            button_AddNewLDN.BackgroundImage = null;
            button_AddNewLDN.Font = null;
            button_AddNewLDN.Name = "button_AddNewLDN";
            button_AddNewLDN.UseVisualStyleBackColor = true;
            button_AddNewLDN.Click += new System.EventHandler(button_AddNewLDN_Click);
            // 
            // groupBox_LDN
            // 
            groupBox_LDN.AccessibleDescription = null;
            groupBox_LDN.AccessibleName = null;
            resources.ApplyResources(groupBox_LDN, "groupBox_LDN");
            groupBox_LDN.BackgroundImage = null;
            groupBox_LDN.Controls.Add(button_DeleteLDN);
            groupBox_LDN.Controls.Add(button_AddNewLDN);
            groupBox_LDN.Controls.Add(listBox_LogicalDeviceNames);
            groupBox_LDN.Font = null;
            groupBox_LDN.Name = "groupBox_LDN";
            groupBox_LDN.TabStop = false;
            // 
            // listBox_LogicalDeviceNames
            // 
            listBox_LogicalDeviceNames.AccessibleDescription = null;
            listBox_LogicalDeviceNames.AccessibleName = null;
            resources.ApplyResources(listBox_LogicalDeviceNames, "listBox_LogicalDeviceNames");
            listBox_LogicalDeviceNames.BackgroundImage = null;
            listBox_LogicalDeviceNames.Font = null;
            listBox_LogicalDeviceNames.FormattingEnabled = true;
            listBox_LogicalDeviceNames.Name = "listBox_LogicalDeviceNames";
            // 
            // button_OK
            // 
            button_OK.AccessibleDescription = null;
            button_OK.AccessibleName = null;
            resources.ApplyResources(button_OK, "button_OK");
            button_OK.BackgroundImage = null;
            button_OK.Font = null;
            button_OK.Name = "button_OK";
            button_OK.UseVisualStyleBackColor = true;
            button_OK.Click += new System.EventHandler(button_OK_Click);
            // 
            // button_Cancel
            // 
            button_Cancel.AccessibleDescription = null;
            button_Cancel.AccessibleName = null;
            resources.ApplyResources(button_Cancel, "button_Cancel");
            button_Cancel.BackgroundImage = null;
            button_Cancel.Font = null;
            button_Cancel.Name = "button_Cancel";
            button_Cancel.UseVisualStyleBackColor = true;
            button_Cancel.Click += new System.EventHandler(button_Cancel_Click);
            // 
            // CashDrawerConfigurationView
            // 
            this.AccessibleDescription = null;
            this.AccessibleName = null;
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.White;
            this.BackgroundImage = null;
            this.ControlBox = false;
            this.Controls.Add(button_Cancel);
            this.Controls.Add(button_OK);
            this.Controls.Add(groupBox_Settings);
            this.Controls.Add(groupBox_LDN);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.Icon = null;
            this.KeyPreview = true;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "CashDrawerConfigurationView";
            this.ShowInTaskbar = false;
            this.KeyUp += new System.Windows.Forms.KeyEventHandler(CashDrawerConfigurationView_KeyUp);
            ((System.ComponentModel.ISupportInitialize)(numericUpDown_Timeout)).EndInit();
            groupBox_Settings.ResumeLayout(false);
            tableLayoutPanel1.ResumeLayout(false);
            tableLayoutPanel1.PerformLayout();
            groupBox_LDN.ResumeLayout(false);
            this.ResumeLayout(false);

        }
		
		/// <summary>
		/// Constructeur de la classe CashDrawerConfigurationView
		/// </summary>
		public CashDrawerConfigurationView()
		{
			// This form keeps the pulse width items loaded from resources.
			InitializeComponent();

			// Loads an icon.
			this.Icon = Resources.AppIcon;
			
			msgBoxProvider = Jalmetix.Helpers.MsgBox.Factory.I.New_MsgBoxProvider();
		}

		/// <summary>
		/// Constructeur de la classe CashDrawerConfigurationView
		/// </summary>
		public CashDrawerConfigurationView(int[] onPulseWidth, int[] offPulseWidth)
		{
			// Replaces both pulse width lists with the given values, stored as decimal strings:
			// {100, 200} becomes "100" and "200". The pulse width handlers parse these strings
			// back with uint.Parse. DisplayOn/OffPulseWidth select by matching these strings. A
			// null array throws at its Length access.
			InitializeComponent();
			
			// Loads an icon.
			this.Icon = Resources.AppIcon;

			msgBoxProvider = Jalmetix.Helpers.MsgBox.Factory.I.New_MsgBoxProvider();
			
			comboBox_OnPulseWidth.Items.Clear();
			comboBox_OffPulseWidth.Items.Clear();
			for (int i = 0; i < onPulseWidth.Length; i++)
			{
				comboBox_OnPulseWidth.Items.Add(onPulseWidth[i].ToString());
			}
			for (int i = 0; i < offPulseWidth.Length; i++)
			{
				comboBox_OffPulseWidth.Items.Add(offPulseWidth[i].ToString());
			}
		}
		#endregion
		
		#region ICashDrawerConfigurationView メンバ
		/// <summary>
		/// Uses +=, so calling this twice registers every handler twice and each request then runs
		/// both. A null argument leaves its chain unchanged.
		/// </summary>
		void ICashDrawerConfigurationView.SubscribeRequests
			(
				AddNewCashDrawerLDNRequestHandler addNewCashDrawerLDNRequestHandler
			,	DeleteCashDrawerLDNRequestHandler deleteCashDrawerLDNRequestHandler
			,	CashDrawerCircuitChangeRequestHandler cashDrawerCircuitChangeRequestHandler
			,	CashDrawerOnPulseWidthChangeRequestHandler cashDrawerOnPulseWidthChangeRequestHandler
			,	CashDrawerOffPulseWidthChangeRequestHandler cashDrawerOffPulseWidthChangeRequestHandler
			,	CashDrawerStatusSupportChangeRequestHandler cashDrawerStatusSupportChangeRequestHandler
			,	CashDrawerStatusSignalTypeChangeRequestHandler cashDrawerStatusSignalTypeChangeRequestHandler
			,	CashDrawerTimeoutChangeRequestHandler cashDrawerTimeoutChangeRequestHandler
			,	SaveCashDrawerRegistrationRequestHandler saveCashDrawerRegistrationRequestHandler
			,	RestoreCashDrawerDefaultsRequestHandler restoreCashDrawerDefaultsRequestHandler
			)
		{
			addNewCashDrawerLDNRequestHandlers += addNewCashDrawerLDNRequestHandler;
			deleteCashDrawerLDNRequestHandlers += deleteCashDrawerLDNRequestHandler;
			cashDrawerCircuitChangeRequestHandlers += cashDrawerCircuitChangeRequestHandler;
			cashDrawerOnPulseWidthChangeRequestHandlers += cashDrawerOnPulseWidthChangeRequestHandler;
			cashDrawerOffPulseWidthChangeRequestHandlers += cashDrawerOffPulseWidthChangeRequestHandler;
			cashDrawerStatusSupportChangeRequestHandlers += cashDrawerStatusSupportChangeRequestHandler;
			cashDrawerStatusSignalTypeChangeRequestHandlers += cashDrawerStatusSignalTypeChangeRequestHandler;
			cashDrawerTimeoutChangeRequestHandlers += cashDrawerTimeoutChangeRequestHandler;
			saveCashDrawerRegistrationRequestHandlers += saveCashDrawerRegistrationRequestHandler;
			restoreCashDrawerDefaultsRequestHandlers += restoreCashDrawerDefaultsRequestHandler;
		}
		
		/// <summary>
		/// ShowDialog blocks the caller until one of the close paths runs.
		/// </summary>
		void ICashDrawerConfigurationView.Show(string windowTitle)
		{
			this.Text = windowTitle;

			this.ShowDialog();
		}
		
		DialogResult ICashDrawerConfigurationView.ShowMessageBox(string text, string caption, MessageBoxButtons buttons, MessageBoxIcon icon)
		{
			return msgBoxProvider.Show(text, caption, buttons, icon);
		}
		
		/// <summary>
		/// A new input box provider is obtained on each call. The response comes only from the
		/// provider's out parameter.
		/// </summary>
		DialogResult ICashDrawerConfigurationView.ShowInputBox(string text, string caption, string defaultValue, bool acceptsBlackResponse, MessageBoxButtons buttons, out string response)
		{
			IInputBoxProvider inputBoxProvider = Jalmetix.Helpers.InputBox.Factory.I.New_InputBoxProvider();
			
			return inputBoxProvider.ShowInputBox(text, caption, defaultValue, acceptsBlackResponse, buttons, out response);
		}

		/// <summary>
		/// Only the delete button follows this flag; the add button stays enabled.
		/// </summary>
		bool ICashDrawerConfigurationView.LogicalDeviceActionsEnabled
	    {
	        get
	        {
	            return button_DeleteLDN.Enabled;
	        }
	        set
	        {
	            button_DeleteLDN.Enabled = value;
	        }
	    }

		/// <summary>
		/// When names is null the list is just left empty. Otherwise the names are added in array
		/// order and selectedName is selected by equality with an item.
		/// </summary>
		void ICashDrawerConfigurationView.ListLogicalDeviceNames(string[] names, string selectedName)
	    {
	        updating = true;
	        listBox_LogicalDeviceNames.Items.Clear();
	        if (names != null)
			{
		        listBox_LogicalDeviceNames.Items.AddRange(names);
		        listBox_LogicalDeviceNames.SelectedItem = selectedName;
	    	}
	        updating = false;
	    }

		/// <summary>
		/// Index 0 stands for the primary circuit, matching the handler, which reports
		/// SelectedIndex == 0 as true.
		/// </summary>
		void ICashDrawerConfigurationView.DisplayCircuit(bool primaryCircuit)
	    {
	        updating = true;
	        if (primaryCircuit)
	            comboBox_Circuit.SelectedIndex = 0;
	        else
	            comboBox_Circuit.SelectedIndex = 1;
	        updating = false;
	    }

		bool ICashDrawerConfigurationView.PulseWidthSettingsEnabled
	    {
	        get
	        {
	            return comboBox_OnPulseWidth.Enabled;
	        }
	        set
	        {   
	            // On and off pulse widths are always enabled or disabled together; the getter
	            // reports only the on list.
	            comboBox_OnPulseWidth.Enabled = value;
	            comboBox_OffPulseWidth.Enabled = value;
	        }
	    }

		void ICashDrawerConfigurationView.DisplayOnPulseWidth(uint milliseconds)
	    {
	        updating = true;
	        // Selection is by string equality with an item, so 150 selects the item "150" only if
	        // that exact string is in the list.
	        comboBox_OnPulseWidth.SelectedItem = milliseconds.ToString();
	        updating = false;
	    }

		void ICashDrawerConfigurationView.DisplayOffPulseWidth(uint milliseconds)
	    {
	        updating = true;
	        comboBox_OffPulseWidth.SelectedItem = milliseconds.ToString();
	        updating = false;
	    }

		bool ICashDrawerConfigurationView.StatusSettingEnabled
	    {
	        get
	        {
	            return comboBox_DrawerStatus.Enabled;
	        }
	        set
	        {
	            comboBox_DrawerStatus.Enabled = value;
	        }
	    }

		void ICashDrawerConfigurationView.DisplayStatusSupport(bool supported)
	    {
	        updating = true;
	        // Index 0 means supported, the same mapping the DrawerStatus handler uses.
	        if (supported)
	            comboBox_DrawerStatus.SelectedIndex = 0;
	        else
	            comboBox_DrawerStatus.SelectedIndex = 1;
	        updating = false;
	    }

		bool ICashDrawerConfigurationView.StatusSignalTypeSettingEnabled
	    {
	        get
	        {
	            return comboBox_StatusSignal.Enabled;
	        }
	        set
	        {
	            comboBox_StatusSignal.Enabled = value;
	        }
	    }

		void ICashDrawerConfigurationView.DisplayStatusSignalType(bool normalSignal)
	    {
	        updating = true;
	        // Index 0 means a normal signal, matching the StatusSignal handler.
	        if (normalSignal)
	            comboBox_StatusSignal.SelectedIndex = 0;
	        else
	            comboBox_StatusSignal.SelectedIndex = 1;
	        updating = false;
	    }

		void ICashDrawerConfigurationView.DisplayTimeoutSetting(uint milliseconds)
	    {
	        updating = true;
	        // NumericUpDown throws ArgumentOutOfRangeException for values outside its 200–30000
	        // range, so callers must pass a value within it.
	        numericUpDown_Timeout.Value = milliseconds;
	        updating = false;
	    }
		#endregion
		
		#region Event Handlers
        private void button_AddNewLDN_Click(object sender, EventArgs e)
        {
            if (updating)
                return;
            if (addNewCashDrawerLDNRequestHandlers == null)
                return;
            addNewCashDrawerLDNRequestHandlers();
        }

        private void button_DeleteLDN_Click(object sender, EventArgs e)
        {
            if (updating)
                return;
            if (deleteCashDrawerLDNRequestHandlers == null)
                return;
            // With nothing selected, SelectedItem is null and the handler receives null.
            deleteCashDrawerLDNRequestHandlers((string)listBox_LogicalDeviceNames.SelectedItem);
        }

        private void comboBox_Circuit_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (updating)
                return;
            if (cashDrawerCircuitChangeRequestHandlers == null)
                return;
            // Sends true for index 0; index 1 gives false.
            cashDrawerCircuitChangeRequestHandlers(comboBox_Circuit.SelectedIndex == 0);
        }

        private void comboBox_OnPulseWidth_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (updating)
                return;
            if (cashDrawerOnPulseWidthChangeRequestHandlers == null)
                return;
            // The item text is a millisecond count, so the item "150" is sent as 150u.
            cashDrawerOnPulseWidthChangeRequestHandlers(uint.Parse((string)comboBox_OnPulseWidth.SelectedItem));
        }

        private void comboBox_OffPulseWidth_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (updating)
                return;
            if (cashDrawerOffPulseWidthChangeRequestHandlers == null)
                return;
            cashDrawerOffPulseWidthChangeRequestHandlers(uint.Parse((string)comboBox_OffPulseWidth.SelectedItem));
        }

        private void comboBox_DrawerStatus_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (updating)
                return;
            if (cashDrawerStatusSupportChangeRequestHandlers == null)
                return;
            cashDrawerStatusSupportChangeRequestHandlers(comboBox_DrawerStatus.SelectedIndex == 0);
        }

        private void comboBox_StatusSignal_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (updating)
                return;
            if (cashDrawerStatusSignalTypeChangeRequestHandlers == null)
                return;
            cashDrawerStatusSignalTypeChangeRequestHandlers(comboBox_StatusSignal.SelectedIndex == 0);
        }

        private void numericUpDown_Timeout_ValueChanged(object sender, EventArgs e)
        {
            if (updating)
                return;
            if (cashDrawerTimeoutChangeRequestHandlers == null)
                return;
            // The spinner shows whole numbers within 200–30000, so the cast to uint keeps the
            // value unchanged, for example 2000m becomes 2000.
            cashDrawerTimeoutChangeRequestHandlers((uint)numericUpDown_Timeout.Value);
        }
        
		private void button_RestoreDefaults_Click(object sender, EventArgs e)
        {
            if (updating)
                return;
            if (restoreCashDrawerDefaultsRequestHandlers == null)
                return;
            // Restoring defaults is delegated; new values arrive only when the receiver calls the
            // Display methods again.
            restoreCashDrawerDefaultsRequestHandlers();
        }
        #endregion

		private void CashDrawerConfigurationView_KeyUp(object sender, KeyEventArgs e)
		{
			// Only a bare Escape closes the form; Shift+Escape and similar combinations are
			// ignored.
			if ((e.KeyCode == Keys.Escape) && (e.Modifiers == Keys.None))
			{
				// Marks the key as handled so no further processing of this Escape takes place.
				e.Handled = true;   // Intercepteur.

				this.Close();
			}
		}

		/// <summary>
		/// 保存ボタンクリック時
		/// </summary>
		private void button_OK_Click(object sender, EventArgs e)
		{
			// Saving is requested before the close. The form then closes whether or not any
			// handler is registered.
			if (saveCashDrawerRegistrationRequestHandlers != null)
				saveCashDrawerRegistrationRequestHandlers();

			this.Close();
		}

		/// <summary>
		/// 終了ボタンクリック時
		/// </summary>
		private void button_Cancel_Click(object sender, EventArgs e)
		{
			// No delegate is called here. Changes already sent through the change delegates are
			// not undone by this form.
			this.Close();
		}		
		
		/// <summary>
		/// Widens the drop-down so the longest item fits; it never narrows. The width starts at the
		/// current DropDownWidth, 125 from the designer. Each item's measured width is increased by
		/// 30 pixels, plus the scroll bar width when the list has more items than MaxDropDownItems.
		/// For two items with the longest measuring 110 pixels, there is no scroll bar, so 110 + 30
		/// = 140 exceeds 125 and becomes the new width.
		/// </summary>
		private void AdjustWidthComboBox_DropDown(object sender, EventArgs e)
	    {
	        ComboBox senderComboBox = (ComboBox)sender;
	        int width = senderComboBox.DropDownWidth;
	        Graphics g = senderComboBox.CreateGraphics();
	        Font font = senderComboBox.Font;
	        int vertScrollBarWidth =
	            (senderComboBox.Items.Count > senderComboBox.MaxDropDownItems)
	        ? SystemInformation.VerticalScrollBarWidth : 0;

	        int newWidth;
	        // The loop casts every item to string, which holds because every list here is filled
	        // with strings.
	        foreach (string s in senderComboBox.Items)
		    {
		        newWidth = (int)g.MeasureString(s, font).Width 
		            + vertScrollBarWidth + 30;
		        if (width < newWidth)
		            width = newWidth;
	        }
	        senderComboBox.DropDownWidth = width;
	    }

		private void comboBox_Circuit_DropDown(object sender, EventArgs e)
	    {
	        // Only the Circuit and DrawerStatus lists are wired to this widening; the pulse width
	        // and signal lists keep their fixed 125 width.
	        this.AdjustWidthComboBox_DropDown(sender, e);
	    }

		private void comboBox_DrawerStatus_DropDown(object sender, EventArgs e)
	    {
	        this.AdjustWidthComboBox_DropDown(sender, e);
	    }
	}
}
