namespace Jalmetix.Helpers.PrinterModelEmulationBox
{
    public partial class PrinterModelEmulationBoxView : IPrinterModelEmulationBoxView
    {
        /// <summary> 
        /// 必要なデザイナ変数です。
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// 使用中のリソースをすべてクリーンアップします。
        /// </summary>
        /// <param name="disposing">マネージ リソースを破棄する場合は true を指定し、その他の場合は false を指定します。</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                if (components != null)
                {
                    components.Dispose();
                }
            }
            base.Dispose(disposing);
        }

        #region デザイナで生成したコード

        /// <summary>
        /// デザイナ サポートに必要なメソッドです。このメソッドの内容を 
        /// コード エディタで変更しないでください。
        /// </summary>
        private void InitializeComponent()
        {
            this.button_OK = new System.Windows.Forms.Button();
            this.label_PrinterModel = new System.Windows.Forms.Label();
            this.comboBox_PrinterModels = new System.Windows.Forms.ComboBox();
            this.comboBox_PrintEmulations = new System.Windows.Forms.ComboBox();
            this.label_PrinterEmulation = new System.Windows.Forms.Label();
            this.textBox_PortName = new System.Windows.Forms.TextBox();
            this.textBox_PortSettings = new System.Windows.Forms.TextBox();
            this.label_PortName = new System.Windows.Forms.Label();
            this.label_PortSettings = new System.Windows.Forms.Label();
            this.SuspendLayout();
            // 
            // button_OK
            // 
            this.button_OK.Location = new System.Drawing.Point(210, 208);
            this.button_OK.Name = "button_OK";
            this.button_OK.Size = new System.Drawing.Size(75, 23);
            this.button_OK.TabIndex = 0;
            this.button_OK.Text = "OK";
            this.button_OK.UseVisualStyleBackColor = true;
            this.button_OK.Click += new System.EventHandler(this.button_OK_Click);
            // 
            // label_PrinterModel
            // 
            this.label_PrinterModel.AutoSize = true;
            this.label_PrinterModel.Location = new System.Drawing.Point(12, 40);
            this.label_PrinterModel.Name = "label_PrinterModel";
            this.label_PrinterModel.Size = new System.Drawing.Size(69, 13);
            this.label_PrinterModel.TabIndex = 3;
            this.label_PrinterModel.Text = "Printer Model";
            // 
            // comboBox_PrinterModels
            // 
            this.comboBox_PrinterModels.FormattingEnabled = true;
            this.comboBox_PrinterModels.Location = new System.Drawing.Point(15, 56);
            this.comboBox_PrinterModels.Name = "comboBox_PrinterModels";
            this.comboBox_PrinterModels.Size = new System.Drawing.Size(110, 21);
            this.comboBox_PrinterModels.TabIndex = 4;
            // 
            // comboBox_PrintEmulations
            // 
            this.comboBox_PrintEmulations.FormattingEnabled = true;
            this.comboBox_PrintEmulations.Location = new System.Drawing.Point(158, 56);
            this.comboBox_PrintEmulations.Name = "comboBox_PrintEmulations";
            this.comboBox_PrintEmulations.Size = new System.Drawing.Size(121, 21);
            this.comboBox_PrintEmulations.TabIndex = 5;
            // 
            // label_PrinterEmulation
            // 
            this.label_PrinterEmulation.AutoSize = true;
            this.label_PrinterEmulation.Location = new System.Drawing.Point(155, 40);
            this.label_PrinterEmulation.Name = "label_PrinterEmulation";
            this.label_PrinterEmulation.Size = new System.Drawing.Size(86, 13);
            this.label_PrinterEmulation.TabIndex = 6;
            this.label_PrinterEmulation.Text = "Printer Emulation";
            // 
            // textBox_PortName
            // 
            this.textBox_PortName.Location = new System.Drawing.Point(15, 144);
            this.textBox_PortName.Name = "textBox_PortName";
            this.textBox_PortName.Size = new System.Drawing.Size(110, 20);
            this.textBox_PortName.TabIndex = 7;
            // 
            // textBox_PortSettings
            // 
            this.textBox_PortSettings.Location = new System.Drawing.Point(158, 144);
            this.textBox_PortSettings.Name = "textBox_PortSettings";
            this.textBox_PortSettings.Size = new System.Drawing.Size(121, 20);
            this.textBox_PortSettings.TabIndex = 8;
            // 
            // label_PortName
            // 
            this.label_PortName.AutoSize = true;
            this.label_PortName.Location = new System.Drawing.Point(12, 128);
            this.label_PortName.Name = "label_PortName";
            this.label_PortName.Size = new System.Drawing.Size(57, 13);
            this.label_PortName.TabIndex = 9;
            this.label_PortName.Text = "Port Name";
            // 
            // label_PortSettings
            // 
            this.label_PortSettings.AutoSize = true;
            this.label_PortSettings.Location = new System.Drawing.Point(155, 128);
            this.label_PortSettings.Name = "label_PortSettings";
            this.label_PortSettings.Size = new System.Drawing.Size(67, 13);
            this.label_PortSettings.TabIndex = 10;
            this.label_PortSettings.Text = "Port Settings";
            // 
            // PrinterModelEmulationBoxView
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(297, 243);
            this.ControlBox = false;
            this.Controls.Add(this.label_PortSettings);
            this.Controls.Add(this.label_PortName);
            this.Controls.Add(this.textBox_PortSettings);
            this.Controls.Add(this.textBox_PortName);
            this.Controls.Add(this.label_PrinterEmulation);
            this.Controls.Add(this.comboBox_PrintEmulations);
            this.Controls.Add(this.comboBox_PrinterModels);
            this.Controls.Add(this.label_PrinterModel);
            this.Controls.Add(this.button_OK);
            this.Name = "PrinterModelEmulationBoxView";
            this.ShowIcon = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Printer Settings";
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.Button button_OK;
        private System.Windows.Forms.Label label_PrinterModel;
        private System.Windows.Forms.ComboBox comboBox_PrinterModels;
        private System.Windows.Forms.ComboBox comboBox_PrintEmulations;
        private System.Windows.Forms.Label label_PrinterEmulation;
        private System.Windows.Forms.TextBox textBox_PortName;
        private System.Windows.Forms.TextBox textBox_PortSettings;
        private System.Windows.Forms.Label label_PortName;
        private System.Windows.Forms.Label label_PortSettings;
    }
}
