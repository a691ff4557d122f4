namespace Jalmetix.PrinterUtility.OPOSRegistryFn
{
    partial class OPOSRegistryView
    {
        /// <summary> 
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary> 
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Component Designer generated code

        /// <summary> 
        /// Required method for Designer support - do not modify 
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(OPOSRegistryView));
            this.groupBox_CashDrawers = new System.Windows.Forms.GroupBox();
            this.label_CashDrawerSO = new System.Windows.Forms.Label();
            this.checkBox_CashDrawerSO = new System.Windows.Forms.CheckBox();
            this.checkBox_CashDrawerCO = new System.Windows.Forms.CheckBox();
            this.linkLabel_SeeAllCashDrawers = new System.Windows.Forms.LinkLabel();
            this.label_CashDrawerCO = new System.Windows.Forms.Label();
            this.button_DeleteCashDrawer = new System.Windows.Forms.Button();
            this.button_ConfigureCashDrawer = new System.Windows.Forms.Button();
            this.button_TestCashDrawer = new System.Windows.Forms.Button();
            this.listBox_CashDrawers = new System.Windows.Forms.ListBox();
            this.button_AddNewCashDrawer = new System.Windows.Forms.Button();
            this.groupBox_POSPrinters = new System.Windows.Forms.GroupBox();
            this.label_POSPrinterSO = new System.Windows.Forms.Label();
            this.checkBox_POSPrinterSO = new System.Windows.Forms.CheckBox();
            this.checkBox_POSPrinterCO = new System.Windows.Forms.CheckBox();
            this.linkLabel_SeeAllPOSPrinters = new System.Windows.Forms.LinkLabel();
            this.label_POSPrinterCO = new System.Windows.Forms.Label();
            this.button_AddNewPOSPrinter = new System.Windows.Forms.Button();
            this.button_DeletePOSPrinter = new System.Windows.Forms.Button();
            this.button_ConfigurePOSPrinter = new System.Windows.Forms.Button();
            this.button_TestPOSPrinter = new System.Windows.Forms.Button();
            this.listBox_POSPrinters = new System.Windows.Forms.ListBox();
            this.groupBox_CashDrawers.SuspendLayout();
            this.groupBox_POSPrinters.SuspendLayout();
            this.SuspendLayout();
            // 
            // groupBox_CashDrawers
            // 
            this.groupBox_CashDrawers.AccessibleDescription = null;
            this.groupBox_CashDrawers.AccessibleName = null;
            resources.ApplyResources(this.groupBox_CashDrawers, "groupBox_CashDrawers");
            this.groupBox_CashDrawers.BackgroundImage = null;
            this.groupBox_CashDrawers.Controls.Add(this.label_CashDrawerSO);
            this.groupBox_CashDrawers.Controls.Add(this.checkBox_CashDrawerSO);
            this.groupBox_CashDrawers.Controls.Add(this.checkBox_CashDrawerCO);
            this.groupBox_CashDrawers.Controls.Add(this.linkLabel_SeeAllCashDrawers);
            this.groupBox_CashDrawers.Controls.Add(this.label_CashDrawerCO);
            this.groupBox_CashDrawers.Controls.Add(this.button_DeleteCashDrawer);
            this.groupBox_CashDrawers.Controls.Add(this.button_ConfigureCashDrawer);
            this.groupBox_CashDrawers.Controls.Add(this.button_TestCashDrawer);
            this.groupBox_CashDrawers.Controls.Add(this.listBox_CashDrawers);
            this.groupBox_CashDrawers.Controls.Add(this.button_AddNewCashDrawer);
            this.groupBox_CashDrawers.Font = null;
            this.groupBox_CashDrawers.Name = "groupBox_CashDrawers";
            this.groupBox_CashDrawers.TabStop = false;
            // 
            // label_CashDrawerSO
            // 
            this.label_CashDrawerSO.AccessibleDescription = null;
            this.label_CashDrawerSO.AccessibleName = null;
            resources.ApplyResources(this.label_CashDrawerSO, "label_CashDrawerSO");
            this.label_CashDrawerSO.AutoEllipsis = true;
            this.label_CashDrawerSO.Name = "label_CashDrawerSO";
            // 
            // checkBox_CashDrawerSO
            // 
            this.checkBox_CashDrawerSO.AccessibleDescription = null;
            this.checkBox_CashDrawerSO.AccessibleName = null;
            resources.ApplyResources(this.checkBox_CashDrawerSO, "checkBox_CashDrawerSO");
            this.checkBox_CashDrawerSO.BackgroundImage = null;
            this.checkBox_CashDrawerSO.Name = "checkBox_CashDrawerSO";
            this.checkBox_CashDrawerSO.UseVisualStyleBackColor = true;
            this.checkBox_CashDrawerSO.CheckedChanged += new System.EventHandler(this.checkBox_CashDrawerSO_CheckedChanged);
            // 
            // checkBox_CashDrawerCO
            // 
            this.checkBox_CashDrawerCO.AccessibleDescription = null;
            this.checkBox_CashDrawerCO.AccessibleName = null;
            resources.ApplyResources(this.checkBox_CashDrawerCO, "checkBox_CashDrawerCO");
            this.checkBox_CashDrawerCO.BackgroundImage = null;
            this.checkBox_CashDrawerCO.Name = "checkBox_CashDrawerCO";
            this.checkBox_CashDrawerCO.UseVisualStyleBackColor = true;
            this.checkBox_CashDrawerCO.CheckedChanged += new System.EventHandler(this.checkBox_CashDrawerCO_CheckedChanged);
            // 
            // linkLabel_SeeAllCashDrawers
            // 
            this.linkLabel_SeeAllCashDrawers.AccessibleDescription = null;
            this.linkLabel_SeeAllCashDrawers.AccessibleName = null;
            resources.ApplyResources(this.linkLabel_SeeAllCashDrawers, "linkLabel_SeeAllCashDrawers");
            this.linkLabel_SeeAllCashDrawers.Name = "linkLabel_SeeAllCashDrawers";
            this.linkLabel_SeeAllCashDrawers.TabStop = true;
            this.linkLabel_SeeAllCashDrawers.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.linkLabel_SeeAllCashDrawers_LinkClicked);
            // 
            // label_CashDrawerCO
            // 
            this.label_CashDrawerCO.AccessibleDescription = null;
            this.label_CashDrawerCO.AccessibleName = null;
            resources.ApplyResources(this.label_CashDrawerCO, "label_CashDrawerCO");
            this.label_CashDrawerCO.AutoEllipsis = true;
            this.label_CashDrawerCO.Name = "label_CashDrawerCO";
            // 
            // button_DeleteCashDrawer
            // 
            this.button_DeleteCashDrawer.AccessibleDescription = null;
            this.button_DeleteCashDrawer.AccessibleName = null;
            resources.ApplyResources(this.button_DeleteCashDrawer, "button_DeleteCashDrawer");
            this.button_DeleteCashDrawer.BackgroundImage = null;
            this.button_DeleteCashDrawer.Font = null;
            this.button_DeleteCashDrawer.Name = "button_DeleteCashDrawer";
            this.button_DeleteCashDrawer.UseVisualStyleBackColor = true;
            this.button_DeleteCashDrawer.Click += new System.EventHandler(this.button_DeleteCashDrawer_Click);
            // 
            // button_ConfigureCashDrawer
            // 
            this.button_ConfigureCashDrawer.AccessibleDescription = null;
            this.button_ConfigureCashDrawer.AccessibleName = null;
            resources.ApplyResources(this.button_ConfigureCashDrawer, "button_ConfigureCashDrawer");
            this.button_ConfigureCashDrawer.BackgroundImage = null;
            this.button_ConfigureCashDrawer.Font = null;
            this.button_ConfigureCashDrawer.Name = "button_ConfigureCashDrawer";
            this.button_ConfigureCashDrawer.UseVisualStyleBackColor = true;
            this.button_ConfigureCashDrawer.Click += new System.EventHandler(this.button_ConfigureCashDrawer_Click);
            // 
            // button_TestCashDrawer
            // 
            this.button_TestCashDrawer.AccessibleDescription = null;
            this.button_TestCashDrawer.AccessibleName = null;
            resources.ApplyResources(this.button_TestCashDrawer, "button_TestCashDrawer");
            this.button_TestCashDrawer.BackgroundImage = null;
            this.button_TestCashDrawer.Font = null;
            this.button_TestCashDrawer.Name = "button_TestCashDrawer";
            this.button_TestCashDrawer.UseVisualStyleBackColor = true;
            this.button_TestCashDrawer.Click += new System.EventHandler(this.buttonTest_CashDrawer_Click);
            // 
            // listBox_CashDrawers
            // 
            this.listBox_CashDrawers.AccessibleDescription = null;
            this.listBox_CashDrawers.AccessibleName = null;
            resources.ApplyResources(this.listBox_CashDrawers, "listBox_CashDrawers");
            this.listBox_CashDrawers.BackgroundImage = null;
            this.listBox_CashDrawers.Font = null;
            this.listBox_CashDrawers.FormattingEnabled = true;
            this.listBox_CashDrawers.Name = "listBox_CashDrawers";
            // 
            // button_AddNewCashDrawer
            // 
            this.button_AddNewCashDrawer.AccessibleDescription = null;
            this.button_AddNewCashDrawer.AccessibleName = null;
            resources.ApplyResources(this.button_AddNewCashDrawer, "button_AddNewCashDrawer");
            this.button_AddNewCashDrawer.BackgroundImage = null;
            this.button_AddNewCashDrawer.Font = null;
            this.button_AddNewCashDrawer.Name = "button_AddNewCashDrawer";
            this.button_AddNewCashDrawer.UseVisualStyleBackColor = true;
            this.button_AddNewCashDrawer.Click += new System.EventHandler(this.button_AddNewCashDrawer_Click);
            // 
            // groupBox_POSPrinters
            // 
            this.groupBox_POSPrinters.AccessibleDescription = null;
            this.groupBox_POSPrinters.AccessibleName = null;
            resources.ApplyResources(this.groupBox_POSPrinters, "groupBox_POSPrinters");
            this.groupBox_POSPrinters.BackgroundImage = null;
            this.groupBox_POSPrinters.Controls.Add(this.label_POSPrinterSO);
            this.groupBox_POSPrinters.Controls.Add(this.checkBox_POSPrinterSO);
            this.groupBox_POSPrinters.Controls.Add(this.checkBox_POSPrinterCO);
            this.groupBox_POSPrinters.Controls.Add(this.linkLabel_SeeAllPOSPrinters);
            this.groupBox_POSPrinters.Controls.Add(this.label_POSPrinterCO);
            this.groupBox_POSPrinters.Controls.Add(this.button_AddNewPOSPrinter);
            this.groupBox_POSPrinters.Controls.Add(this.button_DeletePOSPrinter);
            this.groupBox_POSPrinters.Controls.Add(this.button_ConfigurePOSPrinter);
            this.groupBox_POSPrinters.Controls.Add(this.button_TestPOSPrinter);
            this.groupBox_POSPrinters.Controls.Add(this.listBox_POSPrinters);
            this.groupBox_POSPrinters.Font = null;
            this.groupBox_POSPrinters.Name = "groupBox_POSPrinters";
            this.groupBox_POSPrinters.TabStop = false;
            // 
            // label_POSPrinterSO
            // 
            this.label_POSPrinterSO.AccessibleDescription = null;
            this.label_POSPrinterSO.AccessibleName = null;
            resources.ApplyResources(this.label_POSPrinterSO, "label_POSPrinterSO");
            this.label_POSPrinterSO.AutoEllipsis = true;
            this.label_POSPrinterSO.Name = "label_POSPrinterSO";
            // 
            // checkBox_POSPrinterSO
            // 
            this.checkBox_POSPrinterSO.AccessibleDescription = null;
            this.checkBox_POSPrinterSO.AccessibleName = null;
            resources.ApplyResources(this.checkBox_POSPrinterSO, "checkBox_POSPrinterSO");
            this.checkBox_POSPrinterSO.BackgroundImage = null;
            this.checkBox_POSPrinterSO.Name = "checkBox_POSPrinterSO";
            this.checkBox_POSPrinterSO.UseVisualStyleBackColor = true;
            this.checkBox_POSPrinterSO.CheckedChanged += new System.EventHandler(this.checkBox_POSPrinterSO_CheckedChanged);
            // 
            // checkBox_POSPrinterCO
            // 
            this.checkBox_POSPrinterCO.AccessibleDescription = null;
            this.checkBox_POSPrinterCO.AccessibleName = null;
            resources.ApplyResources(this.checkBox_POSPrinterCO, "checkBox_POSPrinterCO");
            this.checkBox_POSPrinterCO.BackgroundImage = null;
            this.checkBox_POSPrinterCO.Name = "checkBox_POSPrinterCO";
            this.checkBox_POSPrinterCO.UseVisualStyleBackColor = true;
            this.checkBox_POSPrinterCO.CheckedChanged += new System.EventHandler(this.checkBox_POSPrinterCO_CheckedChanged);
            // 
            // linkLabel_SeeAllPOSPrinters
            // 
            this.linkLabel_SeeAllPOSPrinters.AccessibleDescription = null;
            this.linkLabel_SeeAllPOSPrinters.AccessibleName = null;
            resources.ApplyResources(this.linkLabel_SeeAllPOSPrinters, "linkLabel_SeeAllPOSPrinters");
            this.linkLabel_SeeAllPOSPrinters.Name = "linkLabel_SeeAllPOSPrinters";
            this.linkLabel_SeeAllPOSPrinters.TabStop = true;
            this.linkLabel_SeeAllPOSPrinters.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.linkLabel_SeeAllPOSPrinters_LinkClicked);
            // 
            // label_POSPrinterCO
            // 
            this.label_POSPrinterCO.AccessibleDescription = null;
            this.label_POSPrinterCO.AccessibleName = null;
            resources.ApplyResources(this.label_POSPrinterCO, "label_POSPrinterCO");
            this.label_POSPrinterCO.AutoEllipsis = true;
            this.label_POSPrinterCO.Name = "label_POSPrinterCO";
            // 
            // button_AddNewPOSPrinter
            // 
            this.button_AddNewPOSPrinter.AccessibleDescription = null;
            this.button_AddNewPOSPrinter.AccessibleName = null;
            resources.ApplyResources(this.button_AddNewPOSPrinter, "button_AddNewPOSPrinter");
            this.button_AddNewPOSPrinter.BackgroundImage = null;
            this.button_AddNewPOSPrinter.Font = null;
            this.button_AddNewPOSPrinter.Name = "button_AddNewPOSPrinter";
            this.button_AddNewPOSPrinter.UseVisualStyleBackColor = true;
            this.button_AddNewPOSPrinter.Click += new System.EventHandler(this.button_AddNewPOSPrinter_Click);
            // 
            // button_DeletePOSPrinter
            // 
            this.button_DeletePOSPrinter.AccessibleDescription = null;
            this.button_DeletePOSPrinter.AccessibleName = null;
            resources.ApplyResources(this.button_DeletePOSPrinter, "button_DeletePOSPrinter");
            this.button_DeletePOSPrinter.BackgroundImage = null;
            this.button_DeletePOSPrinter.Font = null;
            this.button_DeletePOSPrinter.Name = "button_DeletePOSPrinter";
            this.button_DeletePOSPrinter.UseVisualStyleBackColor = true;
            this.button_DeletePOSPrinter.Click += new System.EventHandler(this.button_DeletePOSPrinter_Click);
            // 
            // button_ConfigurePOSPrinter
            // 
            this.button_ConfigurePOSPrinter.AccessibleDescription = null;
            this.button_ConfigurePOSPrinter.AccessibleName = null;
            resources.ApplyResources(this.button_ConfigurePOSPrinter, "button_ConfigurePOSPrinter");
            this.button_ConfigurePOSPrinter.BackgroundImage = null;
            this.button_ConfigurePOSPrinter.Font = null;
            this.button_ConfigurePOSPrinter.Name = "button_ConfigurePOSPrinter";
            this.button_ConfigurePOSPrinter.UseVisualStyleBackColor = true;
            this.button_ConfigurePOSPrinter.Click += new System.EventHandler(this.button_ConfigurePOSPrinter_Click);
            // 
            // button_TestPOSPrinter
            // 
            this.button_TestPOSPrinter.AccessibleDescription = null;
            this.button_TestPOSPrinter.AccessibleName = null;
            resources.ApplyResources(this.button_TestPOSPrinter, "button_TestPOSPrinter");
            this.button_TestPOSPrinter.BackgroundImage = null;
            this.button_TestPOSPrinter.Font = null;
            this.button_TestPOSPrinter.Name = "button_TestPOSPrinter";
            this.button_TestPOSPrinter.UseVisualStyleBackColor = true;
            this.button_TestPOSPrinter.Click += new System.EventHandler(this.button_TestPOSPrinter_Click);
            // 
            // listBox_POSPrinters
            // 
            this.listBox_POSPrinters.AccessibleDescription = null;
            this.listBox_POSPrinters.AccessibleName = null;
            resources.ApplyResources(this.listBox_POSPrinters, "listBox_POSPrinters");
            this.listBox_POSPrinters.BackgroundImage = null;
            this.listBox_POSPrinters.Font = null;
            this.listBox_POSPrinters.FormattingEnabled = true;
            this.listBox_POSPrinters.Name = "listBox_POSPrinters";
            // 
            // OPOSRegistryView
            // 
            this.AccessibleDescription = null;
            this.AccessibleName = null;
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackgroundImage = null;
            this.Controls.Add(this.groupBox_POSPrinters);
            this.Controls.Add(this.groupBox_CashDrawers);
            this.Name = "OPOSRegistryView";
            this.groupBox_CashDrawers.ResumeLayout(false);
            this.groupBox_CashDrawers.PerformLayout();
            this.groupBox_POSPrinters.ResumeLayout(false);
            this.groupBox_POSPrinters.PerformLayout();
            this.ResumeLayout(false);
        }

        #endregion

        private System.Windows.Forms.GroupBox groupBox_POSPrinters;
        private System.Windows.Forms.Button button_AddNewPOSPrinter;
        private System.Windows.Forms.GroupBox groupBox_CashDrawers;
        private System.Windows.Forms.Button button_TestCashDrawer;
        private System.Windows.Forms.Button button_DeleteCashDrawer;
        private System.Windows.Forms.Button button_ConfigureCashDrawer;
        private System.Windows.Forms.Button button_AddNewCashDrawer;
        private System.Windows.Forms.ListBox listBox_CashDrawers;
        private System.Windows.Forms.ListBox listBox_POSPrinters;
        private System.Windows.Forms.Button button_TestPOSPrinter;
        private System.Windows.Forms.Button button_ConfigurePOSPrinter;
        private System.Windows.Forms.Button button_DeletePOSPrinter;
        private System.Windows.Forms.Label label_POSPrinterCO;
        private System.Windows.Forms.Label label_CashDrawerCO;
        private System.Windows.Forms.LinkLabel linkLabel_SeeAllPOSPrinters;
        private System.Windows.Forms.LinkLabel linkLabel_SeeAllCashDrawers;
        private System.Windows.Forms.CheckBox checkBox_CashDrawerCO;
        private System.Windows.Forms.CheckBox checkBox_POSPrinterCO;
        private System.Windows.Forms.CheckBox checkBox_CashDrawerSO;
        private System.Windows.Forms.Label label_POSPrinterSO;
        private System.Windows.Forms.CheckBox checkBox_POSPrinterSO;
        private System.Windows.Forms.Label label_CashDrawerSO;
    }
}
