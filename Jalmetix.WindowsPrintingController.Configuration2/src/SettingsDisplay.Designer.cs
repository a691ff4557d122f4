namespace Jalmetix.WindowsPrintingController.Configuration2
{
    partial class SettingsDisplay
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

        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(SettingsDisplay));
            this.tableLayoutPanel1 = new System.Windows.Forms.TableLayoutPanel();
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.linkLabel2 = new System.Windows.Forms.LinkLabel();
            this.textBox_Description3 = new System.Windows.Forms.TextBox();
            this.textBox_Description1 = new System.Windows.Forms.TextBox();
            this.textBox_Description2 = new System.Windows.Forms.TextBox();
            this.radioButton_Watch = new System.Windows.Forms.RadioButton();
            this.radioButton_NoWatch = new System.Windows.Forms.RadioButton();
            this.checkBox_AutoRetry = new System.Windows.Forms.CheckBox();
            this.numericUpDown = new System.Windows.Forms.NumericUpDown();
            this.label3 = new System.Windows.Forms.Label();
            this.linkLabel_BusyTimeout = new System.Windows.Forms.LinkLabel();
            this.tableLayoutPanel1.SuspendLayout();
            this.groupBox1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown)).BeginInit();
            this.SuspendLayout();
            // 
            // tableLayoutPanel1
            // 
            this.tableLayoutPanel1.BackColor = System.Drawing.Color.White;
            resources.ApplyResources(this.tableLayoutPanel1, "tableLayoutPanel1");
            this.tableLayoutPanel1.Controls.Add(this.groupBox1, 0, 0);
            this.tableLayoutPanel1.Controls.Add(this.numericUpDown, 1, 1);
            this.tableLayoutPanel1.Controls.Add(this.label3, 2, 1);
            this.tableLayoutPanel1.Controls.Add(this.linkLabel_BusyTimeout, 0, 1);
            this.tableLayoutPanel1.Name = "tableLayoutPanel1";
            this.tableLayoutPanel1.TabStop = true;
            // 
            // groupBox1
            // 
            this.tableLayoutPanel1.SetColumnSpan(this.groupBox1, 3);
            this.groupBox1.Controls.Add(this.linkLabel2);
            this.groupBox1.Controls.Add(this.textBox_Description3);
            this.groupBox1.Controls.Add(this.textBox_Description1);
            this.groupBox1.Controls.Add(this.textBox_Description2);
            this.groupBox1.Controls.Add(this.radioButton_Watch);
            this.groupBox1.Controls.Add(this.radioButton_NoWatch);
            this.groupBox1.Controls.Add(this.checkBox_AutoRetry);
            resources.ApplyResources(this.groupBox1, "groupBox1");
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.TabStop = false;
            // 
            // linkLabel2
            // 
            resources.ApplyResources(this.linkLabel2, "linkLabel2");
            this.linkLabel2.Name = "linkLabel2";
            this.linkLabel2.TabStop = true;
            // 
            // textBox_Description3
            // 
            this.textBox_Description3.BorderStyle = System.Windows.Forms.BorderStyle.None;
            resources.ApplyResources(this.textBox_Description3, "textBox_Description3");
            this.textBox_Description3.Name = "textBox_Description3";
            this.textBox_Description3.ReadOnly = true;
            this.textBox_Description3.TabStop = false;
            this.textBox_Description3.Click += new System.EventHandler(this.textBox_Description3_Click);
            // 
            // textBox_Description1
            // 
            this.textBox_Description1.BorderStyle = System.Windows.Forms.BorderStyle.None;
            resources.ApplyResources(this.textBox_Description1, "textBox_Description1");
            this.textBox_Description1.Name = "textBox_Description1";
            this.textBox_Description1.ReadOnly = true;
            this.textBox_Description1.TabStop = false;
            this.textBox_Description1.Click += new System.EventHandler(this.textBox_Description1_Click);
            // 
            // textBox_Description2
            // 
            this.textBox_Description2.BorderStyle = System.Windows.Forms.BorderStyle.None;
            resources.ApplyResources(this.textBox_Description2, "textBox_Description2");
            this.textBox_Description2.Name = "textBox_Description2";
            this.textBox_Description2.ReadOnly = true;
            this.textBox_Description2.TabStop = false;
            this.textBox_Description2.Click += new System.EventHandler(this.textBox_Description2_Click);
            // 
            // radioButton_Watch
            // 
            resources.ApplyResources(this.radioButton_Watch, "radioButton_Watch");
            this.radioButton_Watch.Checked = true;
            this.radioButton_Watch.Name = "radioButton_Watch";
            this.radioButton_Watch.TabStop = true;
            this.radioButton_Watch.UseVisualStyleBackColor = true;
            this.radioButton_Watch.CheckedChanged += new System.EventHandler(this.radioButton_Watch_CheckedChanged);
            // 
            // radioButton_NoWatch
            // 
            resources.ApplyResources(this.radioButton_NoWatch, "radioButton_NoWatch");
            this.radioButton_NoWatch.Name = "radioButton_NoWatch";
            this.radioButton_NoWatch.TabStop = true;
            this.radioButton_NoWatch.UseVisualStyleBackColor = true;
            this.radioButton_NoWatch.CheckedChanged += new System.EventHandler(this.radioButton_NoWatch_CheckedChanged);
            // 
            // checkBox_AutoRetry
            // 
            resources.ApplyResources(this.checkBox_AutoRetry, "checkBox_AutoRetry");
            this.checkBox_AutoRetry.Checked = true;
            this.checkBox_AutoRetry.CheckState = System.Windows.Forms.CheckState.Checked;
            this.checkBox_AutoRetry.Name = "checkBox_AutoRetry";
            this.checkBox_AutoRetry.UseVisualStyleBackColor = true;
            // 
            // numericUpDown
            // 
            resources.ApplyResources(this.numericUpDown, "numericUpDown");
            this.numericUpDown.Maximum = new decimal(new int[] {
            600,
            0,
            0,
            0});
            this.numericUpDown.Minimum = new decimal(new int[] {
            2,
            0,
            0,
            0});
            this.numericUpDown.Name = "numericUpDown";
            this.numericUpDown.Value = new decimal(new int[] {
            15,
            0,
            0,
            0});
            this.numericUpDown.Validating += new System.ComponentModel.CancelEventHandler(this.numericUpDown_Validating);
            // 
            // label3
            // 
            resources.ApplyResources(this.label3, "label3");
            this.label3.Name = "label3";
            // 
            // linkLabel_BusyTimeout
            // 
            resources.ApplyResources(this.linkLabel_BusyTimeout, "linkLabel_BusyTimeout");
            this.linkLabel_BusyTimeout.Name = "linkLabel_BusyTimeout";
            this.linkLabel_BusyTimeout.TabStop = true;
            this.linkLabel_BusyTimeout.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.WhenSettingInfoRequested);
            // 
            // SettingsDisplay
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.tableLayoutPanel1);
            this.Name = "SettingsDisplay";
            this.tableLayoutPanel1.ResumeLayout(false);
            this.tableLayoutPanel1.PerformLayout();
            this.groupBox1.ResumeLayout(false);
            this.groupBox1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel1;
        private System.Windows.Forms.GroupBox groupBox1;
        private System.Windows.Forms.CheckBox checkBox_AutoRetry;
        private System.Windows.Forms.RadioButton radioButton_NoWatch;
        private System.Windows.Forms.RadioButton radioButton_Watch;
        private System.Windows.Forms.NumericUpDown numericUpDown;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.TextBox textBox_Description1;
        private System.Windows.Forms.TextBox textBox_Description3;
        private System.Windows.Forms.TextBox textBox_Description2;
        private System.Windows.Forms.LinkLabel linkLabel_BusyTimeout;
        private System.Windows.Forms.LinkLabel linkLabel2;
    }
}
