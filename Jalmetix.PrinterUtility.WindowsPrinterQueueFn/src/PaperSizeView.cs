/*
 * Shows paper sizes in a modal grid dialog and turns user actions into events for any handler
 * attached through IPaperSizesView. Rows are filled by AddForm and emptied by Clear. Adding a
 * size, editing a height or width cell, deleting the selected row, and typing in the new-size
 * fields each raise one of four private events, and only when a handler is attached. The
 * prevousValue field links CellBeginEdit to CellEndEdit so that an unparsable edit can be rolled
 * back. The Delete button's enabled state follows the row count through RowsAdded and RowsRemoved.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace Jalmetix.PrinterUtility.WindowsPrinterQueueFn
{
    public class PaperSizeView : System.Windows.Forms.Form, IPaperSizesView
    {
        private event SavePaperSizeEventHandler savePaperSizeEvent;
        private event AddPaperSizeEventHandler addPaperSizeEvent;
        private event DeletePaperSizeEventHandler deletePaperSizeEvent;
        private event paperSizeChangedEventHandler paperSizeChangedEvent;

        #region constructor
        public PaperSizeView()
        {
            InitializeComponent();   
        }

        /// <summary>
        /// Disposes the designer's component container only on an explicit dispose, not during
        /// finalization.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #endregion

        #region IPaperSizesView

        void IPaperSizesView.AddForm(string formName, float height, float width)
        {
            // Height and width are stored as strings, because CellEndEdit and CellBeginEdit cast
            // cell values to string.
            this.dataGridView_PaperSizes.Rows.Add(formName, height.ToString(), width.ToString());
            // Column 0 is the name column, so after every add the list is re-sorted alphabetically
            // by name.
            this.dataGridView_PaperSizes.Sort(this.dataGridView_PaperSizes.Columns[0], ListSortDirection.Ascending);
        } 

        void IPaperSizesView.Show(IWin32Window parent)
        {
            // ShowDialog blocks the caller until the dialog closes.
            this.ShowDialog(parent);
        }

        void IPaperSizesView.Clear()
        {
            this.dataGridView_PaperSizes.Rows.Clear();
        }

        /// <summary>
        /// Clearing each field can raise its TextChanged handler, so paperSizeChangedEvent may fire
        /// up to three times here.
        /// </summary>
        void IPaperSizesView.ClearAddPaperSizes()
        {
            this.textBox_Name.Clear();
            this.numberBox_Width.Text = "";
            this.numberBox_Height.Text = "";

        }

        void IPaperSizesView.ShowMessageBox(string text,string caption,MessageBoxButtons buttons,MessageBoxIcon icon)
        {
         MessageBox.Show(text, caption, buttons, icon);   
        }

        /// <summary>
        /// These explicit interface events forward to the private backing events, so only this
        /// class can raise them.
        /// </summary>
        event SavePaperSizeEventHandler IPaperSizesView.savePaperSizeEvent
        {
            add { savePaperSizeEvent += value; }
            remove { savePaperSizeEvent -= value; }
        }

        event AddPaperSizeEventHandler IPaperSizesView.addPaperSizeEvent
        {
            add { addPaperSizeEvent += value; }
            remove { addPaperSizeEvent -= value; }
        }

        event DeletePaperSizeEventHandler IPaperSizesView.deletePaperSizeEvent
        {
            add { deletePaperSizeEvent += value; }
            remove { deletePaperSizeEvent -= value; }
        }

        event paperSizeChangedEventHandler IPaperSizesView.paperSizeChangedEvent
        {
            add { paperSizeChangedEvent += value; }
            remove { paperSizeChangedEvent -= value; }
        }

        /// <summary>
        /// Gives interface callers direct control over whether the Add button can be clicked.
        /// </summary>
        bool IPaperSizesView.AddPaperSizeEnabled
        {
            get { return this.button_Add.Enabled; }
            set { this.button_Add.Enabled = value; }
        }
        #endregion

        private void SelectRow()
        {

        }

        /// <summary>
        /// An empty name aborts silently. An empty height or width is written back as "0" before
        /// parsing, so name "A4", height "" and width "210" raises addPaperSizeEvent("A4", 0, 210).
        /// Writing "0" also fires the TextChanged handlers.
        /// </summary>
        private void button_Add_Click(object sender, EventArgs e)
        {
            if (this.textBox_Name.Text == "")
                return;

            if (this.numberBox_Height.Text==""){
                this.numberBox_Height.Text = "0";
            }

            if (this.numberBox_Width.Text == "")
            {
                this.numberBox_Width.Text = "0";
            }


            if (addPaperSizeEvent != null)
                addPaperSizeEvent(this.textBox_Name.Text, float.Parse(this.numberBox_Height.Text), float.Parse(this.numberBox_Width.Text));
        }

        private void button_Delete_Click(object sender, EventArgs e)
        {
            Helper_DeleteSelectedItem();
        }

        /// <summary>
        /// The name column is read-only, so only height and width cells reach here. If the text
        /// does not parse, for example "abc", an error is shown, the cell gets back the value
        /// captured in CellBeginEdit, and no save is raised. Otherwise the whole row is sent as
        /// name, height, width.
        /// </summary>
        private void dataGridView_PaperSizes_CellEndEdit(object sender, DataGridViewCellEventArgs e)
        {
            float result;
            
            string temp = (string)this.dataGridView_PaperSizes[e.ColumnIndex, e.RowIndex].Value;

            if (!float.TryParse(temp,out result)) {
                
                MessageBox.Show(this, Resources1.VALID_NUMBER, Resources1.ERROR_TITLE, MessageBoxButtons.OK, MessageBoxIcon.Error);
                this.dataGridView_PaperSizes[e.ColumnIndex, e.RowIndex].Value = prevousValue;

                return;            
            
            }


            if (savePaperSizeEvent != null)
                savePaperSizeEvent(
                (string)this.dataGridView_PaperSizes[0, e.RowIndex].Value,
                float.Parse((string)this.dataGridView_PaperSizes[1, e.RowIndex].Value),
                float.Parse((string)this.dataGridView_PaperSizes[2, e.RowIndex].Value));

        }

        //keep track of the this value before the user changes it incase there is an error
        //and we have to change it back to the original value. The error shouldnt occur because we make sure there are valid values
        //but it is there just in case
        private String prevousValue;
        /// <summary>
        /// Captures the cell's text before editing, so CellEndEdit has something to restore.
        /// </summary>
        private void dataGridView_PaperSizes_CellBeginEdit(object sender, DataGridViewCellCancelEventArgs e)
        {
            prevousValue = (String)this.dataGridView_PaperSizes[e.ColumnIndex, e.RowIndex].Value;
        }

        /// <summary>
        /// Any added row means there is something to delete.
        /// </summary>
        private void dataGridView_PaperSizes_RowsAdded(object sender, DataGridViewRowsAddedEventArgs e)
        {
            this.button_Delete.Enabled = true;
        }

        /// <summary>
        /// The button is disabled only once the last row is gone.
        /// </summary>
        private void dataGridView_PaperSizes_RowsRemoved(object sender, DataGridViewRowsRemovedEventArgs e)
        {
            if (this.dataGridView_PaperSizes.Rows.Count == 0)
                this.button_Delete.Enabled = false;
        }

        //HotKey: Delete
        private void dataGridView_PaperSizes_KeyDown(object sender, KeyEventArgs e)
        {
            // The Delete key behaves exactly like the Delete button.
            if (e.KeyCode == Keys.Delete)
                Helper_DeleteSelectedItem();

        }

        /// <summary>
        /// MultiSelect is off and selection is by full row, so at most one row is selected and its
        /// name identifies it. The row is not removed here; the grid changes only through the
        /// interface methods.
        /// </summary>
        private void Helper_DeleteSelectedItem() {
            if (deletePaperSizeEvent != null && this.dataGridView_PaperSizes.SelectedRows.Count!=0)
                    deletePaperSizeEvent((string)this.dataGridView_PaperSizes.SelectedRows[0].Cells[0].Value);
        
        }

        /// <summary>
        /// Arguments are name, width, height, which is a different order from addPaperSizeEvent's
        /// name, height, width.
        /// </summary>
        private void numberBox_Height_TextChanged(object sender, EventArgs e)
        {
            if (paperSizeChangedEvent != null)
                paperSizeChangedEvent(this.textBox_Name.Text,
                    this.numberBox_Width.Text,
                    this.numberBox_Height.Text);
        }

        /// <summary>
        /// Same payload as the height handler, so any of the three fields triggers the same event.
        /// </summary>
        private void numberBox_Width_TextChanged(object sender, EventArgs e)
        {
            if (paperSizeChangedEvent != null)
                paperSizeChangedEvent(this.textBox_Name.Text,
                    this.numberBox_Width.Text,
                    this.numberBox_Height.Text);
        }

        private void textBox_Name_TextChanged(object sender, EventArgs e)
        {
            if (paperSizeChangedEvent != null)
                paperSizeChangedEvent(this.textBox_Name.Text,
                    this.numberBox_Width.Text,
                    this.numberBox_Height.Text);
        }

        #region Windows Form Designer generated code

        private System.ComponentModel.IContainer components = null;
        private System.Windows.Forms.Button button_Add;
        private System.Windows.Forms.Label label_Width2;
        private System.Windows.Forms.Label label_Height2;
        private System.Windows.Forms.TextBox textBox_Name;
        private System.Windows.Forms.Label label_Name;
        private NumberBox numberBox_Height;
        private NumberBox numberBox_Width;
        private System.Windows.Forms.Button button_Delete;
        private System.Windows.Forms.DataGridView dataGridView_PaperSizes;
        private System.Windows.Forms.GroupBox groupBox_ExistingPaperSize;
        private System.Windows.Forms.GroupBox groupBox_NewSize;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel1;
        private System.Windows.Forms.DataGridViewTextBoxColumn PaperName;
        private System.Windows.Forms.DataGridViewTextBoxColumn column_Height;
        private System.Windows.Forms.DataGridViewTextBoxColumn column_Width;

        /// <summary>
        /// The grid sits in a fixed 235-pixel top row, and the new-size group fills the rest of the
        /// layout.
        /// </summary>
        private void InitializeComponent()
        {
            this.button_Add = new System.Windows.Forms.Button();
            this.label_Width2 = new System.Windows.Forms.Label();
            this.label_Height2 = new System.Windows.Forms.Label();
            this.textBox_Name = new System.Windows.Forms.TextBox();
            this.label_Name = new System.Windows.Forms.Label();
            this.button_Delete = new System.Windows.Forms.Button();
            this.dataGridView_PaperSizes = new System.Windows.Forms.DataGridView();
            this.groupBox_ExistingPaperSize = new System.Windows.Forms.GroupBox();
            this.groupBox_NewSize = new System.Windows.Forms.GroupBox();
            this.numberBox_Width = new NumberBox();
            this.numberBox_Height = new NumberBox();
            this.tableLayoutPanel1 = new System.Windows.Forms.TableLayoutPanel();
            this.PaperName = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.column_Height = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.column_Width = new System.Windows.Forms.DataGridViewTextBoxColumn();
            ((System.ComponentModel.ISupportInitialize)(this.dataGridView_PaperSizes)).BeginInit();
            this.groupBox_ExistingPaperSize.SuspendLayout();
            this.groupBox_NewSize.SuspendLayout();
            this.tableLayoutPanel1.SuspendLayout();
            this.SuspendLayout();
            // 
            // button_Add
            // 
            this.button_Add.Location = new System.Drawing.Point(161, 69);
            this.button_Add.Name = "button_Add";
            this.button_Add.Size = new System.Drawing.Size(69, 27);
            this.button_Add.TabIndex = 6;
            this.button_Add.Text = "Add";
            this.button_Add.UseVisualStyleBackColor = true;
            this.button_Add.Click += new System.EventHandler(this.button_Add_Click);
            // 
            // label_Width2
            // 
            this.label_Width2.AutoSize = true;
            this.label_Width2.Location = new System.Drawing.Point(86, 57);
            this.label_Width2.Name = "label_Width2";
            this.label_Width2.Size = new System.Drawing.Size(60, 13);
            this.label_Width2.TabIndex = 10;
            this.label_Width2.Text = "Width (mm)";
            // 
            // label_Height2
            // 
            this.label_Height2.AutoSize = true;
            this.label_Height2.Location = new System.Drawing.Point(11, 57);
            this.label_Height2.Name = "label_Height2";
            this.label_Height2.Size = new System.Drawing.Size(63, 13);
            this.label_Height2.TabIndex = 9;
            this.label_Height2.Text = "Height (mm)";
            // 
            // textBox_Name
            // 
            this.textBox_Name.Location = new System.Drawing.Point(11, 34);
            this.textBox_Name.Name = "textBox_Name";
            this.textBox_Name.Size = new System.Drawing.Size(104, 20);
            this.textBox_Name.TabIndex = 11;
            this.textBox_Name.TextChanged += new System.EventHandler(this.textBox_Name_TextChanged);
            // 
            // label_Name
            // 
            this.label_Name.AutoSize = true;
            this.label_Name.Location = new System.Drawing.Point(11, 18);
            this.label_Name.Name = "label_Name";
            this.label_Name.Size = new System.Drawing.Size(89, 13);
            this.label_Name.TabIndex = 14;
            this.label_Name.Text = "Paper Size Name";
            // 
            // button_Delete
            // 
            this.button_Delete.Location = new System.Drawing.Point(6, 195);
            this.button_Delete.Name = "button_Delete";
            this.button_Delete.Size = new System.Drawing.Size(69, 27);
            this.button_Delete.TabIndex = 17;
            this.button_Delete.Text = "Delete";
            this.button_Delete.UseVisualStyleBackColor = true;
            this.button_Delete.Click += new System.EventHandler(this.button_Delete_Click);
            // 
            // dataGridView_PaperSizes
            // 
            this.dataGridView_PaperSizes.AllowUserToAddRows = false;
            this.dataGridView_PaperSizes.AllowUserToDeleteRows = false;
            this.dataGridView_PaperSizes.BackgroundColor = System.Drawing.SystemColors.ControlLightLight;
            this.dataGridView_PaperSizes.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dataGridView_PaperSizes.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.PaperName,
            this.column_Height,
            this.column_Width});
            this.dataGridView_PaperSizes.Dock = System.Windows.Forms.DockStyle.Top;
            this.dataGridView_PaperSizes.Location = new System.Drawing.Point(3, 16);
            this.dataGridView_PaperSizes.MultiSelect = false;
            this.dataGridView_PaperSizes.Name = "dataGridView_PaperSizes";
            this.dataGridView_PaperSizes.RowHeadersVisible = false;
            this.dataGridView_PaperSizes.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.dataGridView_PaperSizes.Size = new System.Drawing.Size(327, 173);
            this.dataGridView_PaperSizes.TabIndex = 18;
            this.dataGridView_PaperSizes.CellBeginEdit += new System.Windows.Forms.DataGridViewCellCancelEventHandler(this.dataGridView_PaperSizes_CellBeginEdit);
            this.dataGridView_PaperSizes.RowsAdded += new System.Windows.Forms.DataGridViewRowsAddedEventHandler(this.dataGridView_PaperSizes_RowsAdded);
            this.dataGridView_PaperSizes.CellEndEdit += new System.Windows.Forms.DataGridViewCellEventHandler(this.dataGridView_PaperSizes_CellEndEdit);
            this.dataGridView_PaperSizes.KeyDown += new System.Windows.Forms.KeyEventHandler(this.dataGridView_PaperSizes_KeyDown);
            this.dataGridView_PaperSizes.RowsRemoved += new System.Windows.Forms.DataGridViewRowsRemovedEventHandler(this.dataGridView_PaperSizes_RowsRemoved);
            // 
            // groupBox_ExistingPaperSize
            // 
            this.groupBox_ExistingPaperSize.Controls.Add(this.dataGridView_PaperSizes);
            this.groupBox_ExistingPaperSize.Controls.Add(this.button_Delete);
            this.groupBox_ExistingPaperSize.Dock = System.Windows.Forms.DockStyle.Fill;
            this.groupBox_ExistingPaperSize.Location = new System.Drawing.Point(3, 3);
            this.groupBox_ExistingPaperSize.Name = "groupBox_ExistingPaperSize";
            this.groupBox_ExistingPaperSize.Size = new System.Drawing.Size(333, 229);
            this.groupBox_ExistingPaperSize.TabIndex = 19;
            this.groupBox_ExistingPaperSize.TabStop = false;
            this.groupBox_ExistingPaperSize.Text = "Existing  Paper Size";
            // 
            // groupBox_NewSize
            // 
            this.groupBox_NewSize.Controls.Add(this.button_Add);
            this.groupBox_NewSize.Controls.Add(this.label_Height2);
            this.groupBox_NewSize.Controls.Add(this.numberBox_Width);
            this.groupBox_NewSize.Controls.Add(this.label_Width2);
            this.groupBox_NewSize.Controls.Add(this.numberBox_Height);
            this.groupBox_NewSize.Controls.Add(this.textBox_Name);
            this.groupBox_NewSize.Controls.Add(this.label_Name);
            this.groupBox_NewSize.Location = new System.Drawing.Point(3, 238);
            this.groupBox_NewSize.Name = "groupBox_NewSize";
            this.groupBox_NewSize.Size = new System.Drawing.Size(295, 117);
            this.groupBox_NewSize.TabIndex = 20;
            this.groupBox_NewSize.TabStop = false;
            this.groupBox_NewSize.Text = "New Paper Size";
            // 
            // numberBox_Width
            // 
            this.numberBox_Width.Location = new System.Drawing.Point(86, 76);
            this.numberBox_Width.Name = "numberBox_Width";
            this.numberBox_Width.Size = new System.Drawing.Size(69, 20);
            this.numberBox_Width.TabIndex = 16;
            this.numberBox_Width.TextChanged += new System.EventHandler(this.numberBox_Width_TextChanged);
            // 
            // numberBox_Height
            // 
            this.numberBox_Height.Location = new System.Drawing.Point(11, 76);
            this.numberBox_Height.Name = "numberBox_Height";
            this.numberBox_Height.Size = new System.Drawing.Size(69, 20);
            this.numberBox_Height.TabIndex = 15;
            this.numberBox_Height.TextChanged += new System.EventHandler(this.numberBox_Height_TextChanged);
            // 
            // tableLayoutPanel1
            // 
            this.tableLayoutPanel1.ColumnCount = 1;
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanel1.Controls.Add(this.groupBox_ExistingPaperSize, 0, 0);
            this.tableLayoutPanel1.Controls.Add(this.groupBox_NewSize, 0, 1);
            this.tableLayoutPanel1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tableLayoutPanel1.Location = new System.Drawing.Point(0, 0);
            this.tableLayoutPanel1.Name = "tableLayoutPanel1";
            this.tableLayoutPanel1.RowCount = 2;
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 235F));
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanel1.Size = new System.Drawing.Size(339, 367);
            this.tableLayoutPanel1.TabIndex = 21;
            // 
            // PaperName
            // 
            this.PaperName.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            this.PaperName.FillWeight = 150F;
            this.PaperName.HeaderText = "Name";
            this.PaperName.Name = "PaperName";
            this.PaperName.ReadOnly = true;
            // 
            // column_Height
            // 
            this.column_Height.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            this.column_Height.HeaderText = "Height(cm)";
            this.column_Height.Name = "column_Height";
            this.column_Height.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            // 
            // column_Width
            // 
            this.column_Width.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            this.column_Width.HeaderText = "Width(cm)";
            this.column_Width.Name = "column_Width";
            this.column_Width.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            // 
            // PaperSizeView
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(339, 367);
            this.Controls.Add(this.tableLayoutPanel1);
            this.MinimumSize = new System.Drawing.Size(300, 375);
            this.Name = "PaperSizeView";
            this.Text = "Paper Sizes";
            ((System.ComponentModel.ISupportInitialize)(this.dataGridView_PaperSizes)).EndInit();
            this.groupBox_ExistingPaperSize.ResumeLayout(false);
            this.groupBox_NewSize.ResumeLayout(false);
            this.groupBox_NewSize.PerformLayout();
            this.tableLayoutPanel1.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        #endregion
    }
}
