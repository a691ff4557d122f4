namespace Jalmetix.Helpers.IPAddress
{
    partial class PhysicalAddressInputBox
    {
        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.label4 = new System.Windows.Forms.Label();
            this.label3 = new System.Windows.Forms.Label();
            this.label2 = new System.Windows.Forms.Label();
            this.textBox_Field2 = new System.Windows.Forms.TextBox();
            this.textBox_Field3 = new System.Windows.Forms.TextBox();
            this.textBox_Field4 = new System.Windows.Forms.TextBox();
            this.textBox_Field1 = new System.Windows.Forms.TextBox();
            this.label1 = new System.Windows.Forms.Label();
            this.textBox_Field5 = new System.Windows.Forms.TextBox();
            this.label5 = new System.Windows.Forms.Label();
            this.textBox_Field6 = new System.Windows.Forms.TextBox();
            this.SuspendLayout();

            this.label4.AutoSize = true;
            this.label4.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.label4.Location = new System.Drawing.Point(143, 3);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(10, 13);
            this.label4.TabIndex = 36;
            this.label4.Text = ":";

            this.label3.AutoSize = true;
            this.label3.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.label3.Location = new System.Drawing.Point(91, 3);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(10, 13);
            this.label3.TabIndex = 35;
            this.label3.Text = ":";

            this.label2.AutoSize = true;
            this.label2.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.label2.Location = new System.Drawing.Point(39, 3);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(10, 13);
            this.label2.TabIndex = 34;
            this.label2.Text = ":";

            this.textBox_Field2.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.textBox_Field2.Location = new System.Drawing.Point(55, 3);
            this.textBox_Field2.MaxLength = 3;
            this.textBox_Field2.Name = "textBox_Field2";
            this.textBox_Field2.Size = new System.Drawing.Size(30, 13);
            this.textBox_Field2.TabIndex = 31;
            this.textBox_Field2.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.textBox_Field2.TextChanged += new System.EventHandler(this.textBox_FieldN_TextChanged);
            this.textBox_Field2.KeyDown += new System.Windows.Forms.KeyEventHandler(this.textBox_FieldN_KeyDown);

            this.textBox_Field3.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.textBox_Field3.Location = new System.Drawing.Point(107, 3);
            this.textBox_Field3.MaxLength = 3;
            this.textBox_Field3.Name = "textBox_Field3";
            this.textBox_Field3.Size = new System.Drawing.Size(30, 13);
            this.textBox_Field3.TabIndex = 32;
            this.textBox_Field3.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.textBox_Field3.TextChanged += new System.EventHandler(this.textBox_FieldN_TextChanged);
            this.textBox_Field3.KeyDown += new System.Windows.Forms.KeyEventHandler(this.textBox_FieldN_KeyDown);

            this.textBox_Field4.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.textBox_Field4.Location = new System.Drawing.Point(162, 3);
            this.textBox_Field4.MaxLength = 3;
            this.textBox_Field4.Name = "textBox_Field4";
            this.textBox_Field4.Size = new System.Drawing.Size(30, 13);
            this.textBox_Field4.TabIndex = 33;
            this.textBox_Field4.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.textBox_Field4.TextChanged += new System.EventHandler(this.textBox_FieldN_TextChanged);
            this.textBox_Field4.KeyDown += new System.Windows.Forms.KeyEventHandler(this.textBox_FieldN_KeyDown);

            this.textBox_Field1.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.textBox_Field1.Location = new System.Drawing.Point(3, 3);
            this.textBox_Field1.MaxLength = 3;
            this.textBox_Field1.Name = "textBox_Field1";
            this.textBox_Field1.Size = new System.Drawing.Size(30, 13);
            this.textBox_Field1.TabIndex = 30;
            this.textBox_Field1.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.textBox_Field1.TextChanged += new System.EventHandler(this.textBox_FieldN_TextChanged);
            this.textBox_Field1.KeyDown += new System.Windows.Forms.KeyEventHandler(this.textBox_FieldN_KeyDown);

            this.label1.AutoSize = true;
            this.label1.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.label1.Location = new System.Drawing.Point(198, 3);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(10, 13);
            this.label1.TabIndex = 37;
            this.label1.Text = ":";

            this.textBox_Field5.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.textBox_Field5.Location = new System.Drawing.Point(214, 3);
            this.textBox_Field5.MaxLength = 3;
            this.textBox_Field5.Name = "textBox_Field5";
            this.textBox_Field5.Size = new System.Drawing.Size(30, 13);
            this.textBox_Field5.TabIndex = 38;
            this.textBox_Field5.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.textBox_Field5.TextChanged += new System.EventHandler(this.textBox_FieldN_TextChanged);
            this.textBox_Field5.KeyDown += new System.Windows.Forms.KeyEventHandler(this.textBox_FieldN_KeyDown);

            this.label5.AutoSize = true;
            this.label5.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.label5.Location = new System.Drawing.Point(250, 3);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(10, 13);
            this.label5.TabIndex = 39;
            this.label5.Text = ":";

            this.textBox_Field6.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.textBox_Field6.Location = new System.Drawing.Point(266, 3);
            this.textBox_Field6.MaxLength = 3;
            this.textBox_Field6.Name = "textBox_Field6";
            this.textBox_Field6.Size = new System.Drawing.Size(30, 13);
            this.textBox_Field6.TabIndex = 40;
            this.textBox_Field6.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.textBox_Field6.TextChanged += new System.EventHandler(this.textBox_FieldN_TextChanged);
            this.textBox_Field6.KeyDown += new System.Windows.Forms.KeyEventHandler(this.textBox_FieldN_KeyDown);

            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.AutoSize = true;
            this.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.BackColor = System.Drawing.SystemColors.Window;
            this.Controls.Add(this.textBox_Field6);
            this.Controls.Add(this.label5);
            this.Controls.Add(this.textBox_Field5);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.label4);
            this.Controls.Add(this.label3);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.textBox_Field2);
            this.Controls.Add(this.textBox_Field3);
            this.Controls.Add(this.textBox_Field4);
            this.Controls.Add(this.textBox_Field1);
            this.Name = "PhysicalAddressInputBox";
            this.Size = new System.Drawing.Size(299, 19);
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.TextBox textBox_Field2;
        private System.Windows.Forms.TextBox textBox_Field3;
        private System.Windows.Forms.TextBox textBox_Field4;
        private System.Windows.Forms.TextBox textBox_Field1;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.TextBox textBox_Field5;
        private System.Windows.Forms.Label label5;
        private System.Windows.Forms.TextBox textBox_Field6;
    }
}
