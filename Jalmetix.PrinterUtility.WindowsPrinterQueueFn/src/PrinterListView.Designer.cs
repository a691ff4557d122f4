namespace Jalmetix.PrinterUtility.WindowsPrinterQueueFn
{
    partial class PrinterListView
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

        private System.Windows.Forms.Button button_SetAsDefault;
        private System.Windows.Forms.Button button_PaperSize;
        private System.Windows.Forms.Button button_RefreshQueue;
        private System.Windows.Forms.Button button_TestPrint;
        private System.Windows.Forms.Button button_Queue;

        private System.Windows.Forms.DataGridView dataGridView_PrinterQueue;
        private System.Windows.Forms.DataGridViewTextBoxColumn PrinterNameColumn;
        private System.Windows.Forms.DataGridViewImageColumn DefaultColumn;
        private System.Windows.Forms.DataGridViewImageColumn SharedColumn;

        private System.Windows.Forms.Button button_Properties;
        private System.Windows.Forms.Button button_AddPrinter;
        private System.Windows.Forms.Button button_Delete;

        private System.Windows.Forms.ToolTip toolTip1;
        private System.Windows.Forms.TextBox textBox1;

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(PrinterListView));
            this.button_SetAsDefault = new System.Windows.Forms.Button();
            this.button_PaperSize = new System.Windows.Forms.Button();
            this.button_RefreshQueue = new System.Windows.Forms.Button();
            this.button_TestPrint = new System.Windows.Forms.Button();
            this.button_Queue = new System.Windows.Forms.Button();
            this.dataGridView_PrinterQueue = new System.Windows.Forms.DataGridView();
            this.PrinterNameColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.DefaultColumn = new System.Windows.Forms.DataGridViewImageColumn();
            this.SharedColumn = new System.Windows.Forms.DataGridViewImageColumn();
            this.button_Properties = new System.Windows.Forms.Button();
            this.button_AddPrinter = new System.Windows.Forms.Button();
            this.button_Delete = new System.Windows.Forms.Button();
            this.toolTip1 = new System.Windows.Forms.ToolTip(this.components);
            this.textBox1 = new System.Windows.Forms.TextBox();
            ((System.ComponentModel.ISupportInitialize) (this.dataGridView_PrinterQueue)).BeginInit();
            this.SuspendLayout();
            // 
            // button_SetAsDefault
            // 
            resources.ApplyResources(this.button_SetAsDefault, "button_SetAsDefault");
            this.button_SetAsDefault.AutoEllipsis = true;
            this.button_SetAsDefault.Name = "button_SetAsDefault";
            this.button_SetAsDefault.UseVisualStyleBackColor = true;
            this.button_SetAsDefault.Click += new System.EventHandler(this.button_SetAsDefault_Click);
            // 
            // button_PaperSize
            // 
            resources.ApplyResources(this.button_PaperSize, "button_PaperSize");
            this.button_PaperSize.Name = "button_PaperSize";
            this.button_PaperSize.UseVisualStyleBackColor = true;
            this.button_PaperSize.Click += new System.EventHandler(this.button_PaperSize_Click);
            // 
            // button_RefreshQueue
            // 
            this.button_RefreshQueue.AccessibleRole = System.Windows.Forms.AccessibleRole.None;
            this.button_RefreshQueue.AutoEllipsis = true;
            resources.ApplyResources(this.button_RefreshQueue, "button_RefreshQueue");
            this.button_RefreshQueue.Name = "button_RefreshQueue";
            this.toolTip1.SetToolTip(this.button_RefreshQueue, resources.GetString("button_RefreshQueue.ToolTip"));
            this.button_RefreshQueue.UseVisualStyleBackColor = true;
            this.button_RefreshQueue.Click += new System.EventHandler(this.button_RefreshQueue_Click);
            // 
            // button_TestPrint
            // 
            resources.ApplyResources(this.button_TestPrint, "button_TestPrint");
            this.button_TestPrint.AutoEllipsis = true;
            this.button_TestPrint.Name = "button_TestPrint";
            this.button_TestPrint.UseVisualStyleBackColor = true;
            this.button_TestPrint.Click += new System.EventHandler(this.button_TestPrint_Click);
            // 
            // button_Queue
            // 
            resources.ApplyResources(this.button_Queue, "button_Queue");
            this.button_Queue.AutoEllipsis = true;
            this.button_Queue.Name = "button_Queue";
            this.button_Queue.UseVisualStyleBackColor = true;
            this.button_Queue.Click += new System.EventHandler(this.button_Queue_Click);
            // 
            // dataGridView_PrinterQueue
            // 
            this.dataGridView_PrinterQueue.AllowUserToAddRows = false;
            this.dataGridView_PrinterQueue.AllowUserToDeleteRows = false;
            this.dataGridView_PrinterQueue.AllowUserToResizeColumns = false;
            this.dataGridView_PrinterQueue.AllowUserToResizeRows = false;
            this.dataGridView_PrinterQueue.BackgroundColor = System.Drawing.SystemColors.ControlLightLight;
            this.dataGridView_PrinterQueue.CellBorderStyle = System.Windows.Forms.DataGridViewCellBorderStyle.None;
            this.dataGridView_PrinterQueue.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.DisableResizing;
            this.dataGridView_PrinterQueue.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.PrinterNameColumn,
            this.DefaultColumn,
            this.SharedColumn});
            resources.ApplyResources(this.dataGridView_PrinterQueue, "dataGridView_PrinterQueue");
            this.dataGridView_PrinterQueue.MultiSelect = false;
            this.dataGridView_PrinterQueue.Name = "dataGridView_PrinterQueue";
            this.dataGridView_PrinterQueue.RowHeadersVisible = false;
            this.dataGridView_PrinterQueue.RowTemplate.Height = 21;
            this.dataGridView_PrinterQueue.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.dataGridView_PrinterQueue.StandardTab = true;
            this.dataGridView_PrinterQueue.CellClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.dataGridView_PrinterQueue_CellClick);
            this.dataGridView_PrinterQueue.CellBeginEdit += new System.Windows.Forms.DataGridViewCellCancelEventHandler(this.dataGridView_PrinterQueue_CellBeginEdit);
            this.dataGridView_PrinterQueue.CellMouseEnter += new System.Windows.Forms.DataGridViewCellEventHandler(this.dataGridView_PrinterQueue_CellMouseEnter);
            this.dataGridView_PrinterQueue.CellEndEdit += new System.Windows.Forms.DataGridViewCellEventHandler(this.dataGridView_PrinterQueue_CellEndEdit);
            this.dataGridView_PrinterQueue.SelectionChanged += new System.EventHandler(this.dataGridView_PrinterQueue_SelectionChanged);
            // 
            // PrinterNameColumn
            // 
            this.PrinterNameColumn.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            resources.ApplyResources(this.PrinterNameColumn, "PrinterNameColumn");
            this.PrinterNameColumn.MaxInputLength = 220;
            this.PrinterNameColumn.Name = "PrinterNameColumn";
            // 
            // DefaultColumn
            // 
            this.DefaultColumn.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.ColumnHeader;
            resources.ApplyResources(this.DefaultColumn, "DefaultColumn");
            this.DefaultColumn.Name = "DefaultColumn";
            this.DefaultColumn.Resizable = System.Windows.Forms.DataGridViewTriState.False;
            // 
            // SharedColumn
            // 
            this.SharedColumn.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.ColumnHeader;
            resources.ApplyResources(this.SharedColumn, "SharedColumn");
            this.SharedColumn.Name = "SharedColumn";
            this.SharedColumn.Resizable = System.Windows.Forms.DataGridViewTriState.False;
            // 
            // button_Properties
            // 
            resources.ApplyResources(this.button_Properties, "button_Properties");
            this.button_Properties.AutoEllipsis = true;
            this.button_Properties.Name = "button_Properties";
            this.button_Properties.UseVisualStyleBackColor = true;
            this.button_Properties.Click += new System.EventHandler(this.button_Properties_Click);
            // 
            // button_AddPrinter
            // 
            resources.ApplyResources(this.button_AddPrinter, "button_AddPrinter");
            this.button_AddPrinter.AutoEllipsis = true;
            this.button_AddPrinter.Name = "button_AddPrinter";
            this.button_AddPrinter.UseVisualStyleBackColor = true;
            this.button_AddPrinter.Click += new System.EventHandler(this.button_AddPrinter_Click);
            // 
            // button_Delete
            // 
            resources.ApplyResources(this.button_Delete, "button_Delete");
            this.button_Delete.AutoEllipsis = true;
            this.button_Delete.Name = "button_Delete";
            this.button_Delete.UseVisualStyleBackColor = true;
            this.button_Delete.Click += new System.EventHandler(this.button_Delete_Click);
            // 
            // toolTip1
            // 
            this.toolTip1.ShowAlways = true;
            // 
            // textBox1
            // 
            this.textBox1.BackColor = System.Drawing.SystemColors.Window;
            this.textBox1.BorderStyle = System.Windows.Forms.BorderStyle.None;
            resources.ApplyResources(this.textBox1, "textBox1");
            this.textBox1.ForeColor = System.Drawing.Color.Red;
            this.textBox1.Name = "textBox1";
            this.textBox1.ReadOnly = true;
            this.textBox1.TabStop = false;
            // 
            // PrinterListView
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.textBox1);
            this.Controls.Add(this.button_PaperSize);
            this.Controls.Add(this.button_SetAsDefault);
            this.Controls.Add(this.button_RefreshQueue);
            this.Controls.Add(this.dataGridView_PrinterQueue);
            this.Controls.Add(this.button_AddPrinter);
            this.Controls.Add(this.button_Properties);
            this.Controls.Add(this.button_Queue);
            this.Controls.Add(this.button_TestPrint);
            this.Controls.Add(this.button_Delete);
            this.Name = "PrinterListView";
            ((System.ComponentModel.ISupportInitialize) (this.dataGridView_PrinterQueue)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }
        #endregion
    }
}
