/*
 * Provides a WinForms control for editing a table of trigger-text rules, each row holding an
 * enabled flag, a trigger text, an action and an action parameter, and passes user commands on to
 * whoever subscribes. A caller registers handlers through the IFunctionView Subscribe methods,
 * calls Initialize with the printer model and emulation to fill the Action list, fills rows with
 * SetTable, and reads them back through MacroView. The Set, Run and Export buttons check the grid
 * first (blank cells, character ranges, and for some models two-character key codes), then raise
 * the matching event; a raise is skipped when nothing is subscribed. Fields shared across handlers
 * include the model and emulation, a static Language used for byte counts and canSearch, the
 * inMovingLine flag used while rows are moved, and leaveFormFlag, which suppresses the next
 * CellEnter. Initialize must run before anything that reads the model or the Action column items.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Text;
using System.Windows.Forms;
using Jalmetix.PrinterUtility.PrinterUtilityFn;
using MsgBox = Jalmetix.Helpers.MsgBox;

namespace Jalmetix.PrinterUtility.TextSearchFn
{
	/// <summary>
	/// User control that implements IFunctionView. It raises no public events; each subscriber is
	/// attached through an explicit interface method, which adds it to a private event.
	/// </summary>
	public class FunctionView : UserControl, IFunctionView
	{
		/// <summary>
		/// Disposes the designer container when disposing is true, then lets the base class release
		/// the control's own resources.
		/// </summary>
		protected override void Dispose(bool disposing)
		{
			if (disposing && (components != null))
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		#region Designer Generated Codes

		private System.ComponentModel.IContainer components;
		private System.Windows.Forms.GroupBox groupBox_FileOperation;
		private System.Windows.Forms.Button button_Export;
		private System.Windows.Forms.Button button_Import;
		private System.Windows.Forms.Button button_TestPrint;
		private System.Windows.Forms.Button button_SetPrint;
		private System.Windows.Forms.RadioButton radioButton_Enable;
		private System.Windows.Forms.RadioButton radioButton_Disable;
		private System.Windows.Forms.Label label_RepeatCount;
		private System.Windows.Forms.ComboBox comboBox_RepeatCount;
		private System.Windows.Forms.Label label_TextPrinting;
		private System.Windows.Forms.ComboBox comboBox_TextPrinting;
		private System.Windows.Forms.TextBox textBox_Description2;
		/// <summary>
		/// Trigger table. Its columns are added in the order Enabled_, TriggerText, Action,
		/// ActionParameter, so numeric indexes 0 to 3 in copyPasteToolStripMenuItem_Click refer to
		/// those columns in that order.
		/// </summary>
		private DataGridViewEx dataGridView_TriggerTextList;
		private System.Windows.Forms.TextBox textBox_Description1;
		private System.Windows.Forms.TableLayoutPanel tableLayoutPanel1;
		private System.Windows.Forms.Panel panel1;
		private System.Windows.Forms.Panel panel2;
		private System.Windows.Forms.TableLayoutPanel tableLayoutPanel2;
		private System.Windows.Forms.GroupBox groupBox_PrinterOperation;
		private System.Windows.Forms.GroupBox groupBox_SearchText;
		private System.Windows.Forms.Button button_RunSelectedActions;
		private System.Windows.Forms.TableLayoutPanel tableLayoutPanel3;
		private System.Windows.Forms.Label label_RunButtonDescription;
		private System.Windows.Forms.ContextMenuStrip contextMenuStrip_rightClickOnTable;
		private System.Windows.Forms.ToolStripMenuItem upToolStripMenuItem;
		private System.Windows.Forms.ToolStripMenuItem downToolStripMenuItem;
		private System.Windows.Forms.ToolStripSeparator toolStripSeparator1;
		private System.Windows.Forms.ToolStripMenuItem deleteToolStripMenuItem;
		private System.Windows.Forms.ToolStripMenuItem copyPasteToolStripMenuItem;
		/// <summary>
		/// Read-only box with red text that spans two rows of the layout; Initialize hides it when
		/// the emulation is EPSON.
		/// </summary>
		private System.Windows.Forms.TextBox textBox1;
		private System.Windows.Forms.DataGridViewCheckBoxColumn Enabled_;
		private System.Windows.Forms.DataGridViewTextBoxColumn TriggerText;
		private System.Windows.Forms.DataGridViewComboBoxColumn Action;
		private System.Windows.Forms.DataGridViewComboBoxColumn ActionParameter;
		private System.Windows.Forms.TableLayoutPanel tableLayoutPanel4;
		private System.Windows.Forms.TableLayoutPanel tableLayoutPanel5;

		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
			this.components = new System.ComponentModel.Container();
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FunctionView));
			System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle1 = new System.Windows.Forms.DataGridViewCellStyle();
			this.groupBox_FileOperation = new System.Windows.Forms.GroupBox();
			this.tableLayoutPanel4 = new System.Windows.Forms.TableLayoutPanel();
			this.button_Import = new System.Windows.Forms.Button();
			this.button_Export = new System.Windows.Forms.Button();
			this.button_TestPrint = new System.Windows.Forms.Button();
			this.button_SetPrint = new System.Windows.Forms.Button();
			this.radioButton_Enable = new System.Windows.Forms.RadioButton();
			this.radioButton_Disable = new System.Windows.Forms.RadioButton();
			this.label_RepeatCount = new System.Windows.Forms.Label();
			this.comboBox_RepeatCount = new System.Windows.Forms.ComboBox();
			this.label_TextPrinting = new System.Windows.Forms.Label();
			this.comboBox_TextPrinting = new System.Windows.Forms.ComboBox();
			this.textBox_Description2 = new System.Windows.Forms.TextBox();
			this.textBox_Description1 = new System.Windows.Forms.TextBox();
			this.tableLayoutPanel1 = new System.Windows.Forms.TableLayoutPanel();
			this.panel2 = new System.Windows.Forms.Panel();
			this.groupBox_PrinterOperation = new System.Windows.Forms.GroupBox();
			this.tableLayoutPanel5 = new System.Windows.Forms.TableLayoutPanel();
			this.panel1 = new System.Windows.Forms.Panel();
			this.tableLayoutPanel2 = new System.Windows.Forms.TableLayoutPanel();
			this.groupBox_SearchText = new System.Windows.Forms.GroupBox();
			this.tableLayoutPanel3 = new System.Windows.Forms.TableLayoutPanel();
			this.button_RunSelectedActions = new System.Windows.Forms.Button();
			this.label_RunButtonDescription = new System.Windows.Forms.Label();
			this.dataGridView_TriggerTextList = new Jalmetix.PrinterUtility.TextSearchFn.DataGridViewEx();
			this.Enabled_ = new System.Windows.Forms.DataGridViewCheckBoxColumn();
			this.TriggerText = new System.Windows.Forms.DataGridViewTextBoxColumn();
			this.Action = new System.Windows.Forms.DataGridViewComboBoxColumn();
			this.ActionParameter = new System.Windows.Forms.DataGridViewComboBoxColumn();
			this.contextMenuStrip_rightClickOnTable = new System.Windows.Forms.ContextMenuStrip(this.components);
			this.upToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.downToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.toolStripSeparator1 = new System.Windows.Forms.ToolStripSeparator();
			this.deleteToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.copyPasteToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.textBox1 = new System.Windows.Forms.TextBox();
			this.groupBox_FileOperation.SuspendLayout();
			this.tableLayoutPanel4.SuspendLayout();
			this.tableLayoutPanel1.SuspendLayout();
			this.panel2.SuspendLayout();
			this.groupBox_PrinterOperation.SuspendLayout();
			this.tableLayoutPanel5.SuspendLayout();
			this.panel1.SuspendLayout();
			this.tableLayoutPanel2.SuspendLayout();
			this.groupBox_SearchText.SuspendLayout();
			this.tableLayoutPanel3.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.dataGridView_TriggerTextList)).BeginInit();
			this.contextMenuStrip_rightClickOnTable.SuspendLayout();
			this.SuspendLayout();
			// 
			// groupBox_FileOperation
			// 
			this.tableLayoutPanel1.SetColumnSpan(this.groupBox_FileOperation, 2);
			this.groupBox_FileOperation.Controls.Add(this.tableLayoutPanel4);
			resources.ApplyResources(this.groupBox_FileOperation, "groupBox_FileOperation");
			this.groupBox_FileOperation.Name = "groupBox_FileOperation";
			this.groupBox_FileOperation.TabStop = false;
			// 
			// tableLayoutPanel4
			// 
			resources.ApplyResources(this.tableLayoutPanel4, "tableLayoutPanel4");
			this.tableLayoutPanel4.Controls.Add(this.button_Import, 1, 0);
			this.tableLayoutPanel4.Controls.Add(this.button_Export, 0, 0);
			this.tableLayoutPanel4.Name = "tableLayoutPanel4";
			// 
			// button_Import
			// 
			this.button_Import.AutoEllipsis = true;
			resources.ApplyResources(this.button_Import, "button_Import");
			this.button_Import.Name = "button_Import";
			this.button_Import.UseVisualStyleBackColor = true;
			this.button_Import.Click += new System.EventHandler(this.button_Import_Click);
			// 
			// button_Export
			// 
			this.button_Export.AutoEllipsis = true;
			resources.ApplyResources(this.button_Export, "button_Export");
			this.button_Export.Name = "button_Export";
			this.button_Export.UseVisualStyleBackColor = true;
			this.button_Export.Click += new System.EventHandler(this.button_Export_Click);
			// 
			// button_TestPrint
			// 
			this.button_TestPrint.AutoEllipsis = true;
			resources.ApplyResources(this.button_TestPrint, "button_TestPrint");
			this.button_TestPrint.Name = "button_TestPrint";
			this.button_TestPrint.UseVisualStyleBackColor = true;
			this.button_TestPrint.Click += new System.EventHandler(this.button_TestPrint_Click);
			// 
			// button_SetPrint
			// 
			this.button_SetPrint.AutoEllipsis = true;
			resources.ApplyResources(this.button_SetPrint, "button_SetPrint");
			this.button_SetPrint.Name = "button_SetPrint";
			this.button_SetPrint.UseVisualStyleBackColor = true;
			this.button_SetPrint.Click += new System.EventHandler(this.button_SetPrint_Click);
			// 
			// radioButton_Enable
			// 
			resources.ApplyResources(this.radioButton_Enable, "radioButton_Enable");
			this.radioButton_Enable.Name = "radioButton_Enable";
			this.radioButton_Enable.TabStop = true;
			this.radioButton_Enable.UseVisualStyleBackColor = true;
			this.radioButton_Enable.Click += new System.EventHandler(this.radioButton_Enable_Click);
			// 
			// radioButton_Disable
			// 
			resources.ApplyResources(this.radioButton_Disable, "radioButton_Disable");
			this.radioButton_Disable.Checked = true;
			this.radioButton_Disable.Name = "radioButton_Disable";
			this.radioButton_Disable.TabStop = true;
			this.radioButton_Disable.UseVisualStyleBackColor = true;
			this.radioButton_Disable.Click += new System.EventHandler(this.radioButton_Disable_Click);
			// 
			// label_RepeatCount
			// 
			resources.ApplyResources(this.label_RepeatCount, "label_RepeatCount");
			this.label_RepeatCount.Name = "label_RepeatCount";
			// 
			// comboBox_RepeatCount
			// 
			resources.ApplyResources(this.comboBox_RepeatCount, "comboBox_RepeatCount");
			this.comboBox_RepeatCount.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.comboBox_RepeatCount.FormattingEnabled = true;
			this.comboBox_RepeatCount.Items.AddRange(new object[] {
            resources.GetString("comboBox_RepeatCount.Items"),
            resources.GetString("comboBox_RepeatCount.Items1")});
			this.comboBox_RepeatCount.Name = "comboBox_RepeatCount";
			this.comboBox_RepeatCount.DropDown += new System.EventHandler(this.comboBox_RepeatCount_DropDown);
			// 
			// label_TextPrinting
			// 
			resources.ApplyResources(this.label_TextPrinting, "label_TextPrinting");
			this.label_TextPrinting.Name = "label_TextPrinting";
			// 
			// comboBox_TextPrinting
			// 
			resources.ApplyResources(this.comboBox_TextPrinting, "comboBox_TextPrinting");
			this.comboBox_TextPrinting.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.comboBox_TextPrinting.FormattingEnabled = true;
			this.comboBox_TextPrinting.Items.AddRange(new object[] {
            resources.GetString("comboBox_TextPrinting.Items"),
            resources.GetString("comboBox_TextPrinting.Items1"),
            resources.GetString("comboBox_TextPrinting.Items2")});
			this.comboBox_TextPrinting.Name = "comboBox_TextPrinting";
			this.comboBox_TextPrinting.DropDown += new System.EventHandler(this.comboBox_TextPrinting_DropDown);
			// 
			// textBox_Description2
			// 
			this.textBox_Description2.BackColor = System.Drawing.Color.White;
			this.textBox_Description2.BorderStyle = System.Windows.Forms.BorderStyle.None;
			this.tableLayoutPanel2.SetColumnSpan(this.textBox_Description2, 4);
			resources.ApplyResources(this.textBox_Description2, "textBox_Description2");
			this.textBox_Description2.Name = "textBox_Description2";
			this.textBox_Description2.ReadOnly = true;
			this.textBox_Description2.TabStop = false;
			// 
			// textBox_Description1
			// 
			this.textBox_Description1.BackColor = System.Drawing.Color.White;
			this.textBox_Description1.BorderStyle = System.Windows.Forms.BorderStyle.None;
			this.tableLayoutPanel1.SetColumnSpan(this.textBox_Description1, 3);
			resources.ApplyResources(this.textBox_Description1, "textBox_Description1");
			this.textBox_Description1.Name = "textBox_Description1";
			this.textBox_Description1.ReadOnly = true;
			this.textBox_Description1.TabStop = false;
			// 
			// tableLayoutPanel1
			// 
			resources.ApplyResources(this.tableLayoutPanel1, "tableLayoutPanel1");
			this.tableLayoutPanel1.Controls.Add(this.textBox_Description1, 0, 0);
			this.tableLayoutPanel1.Controls.Add(this.panel2, 0, 1);
			this.tableLayoutPanel1.Controls.Add(this.groupBox_PrinterOperation, 0, 5);
			this.tableLayoutPanel1.Controls.Add(this.panel1, 0, 2);
			this.tableLayoutPanel1.Controls.Add(this.textBox1, 2, 3);
			this.tableLayoutPanel1.Controls.Add(this.groupBox_FileOperation, 0, 3);
			this.tableLayoutPanel1.Name = "tableLayoutPanel1";
			// 
			// panel2
			// 
			this.tableLayoutPanel1.SetColumnSpan(this.panel2, 3);
			this.panel2.Controls.Add(this.radioButton_Enable);
			this.panel2.Controls.Add(this.radioButton_Disable);
			resources.ApplyResources(this.panel2, "panel2");
			this.panel2.Name = "panel2";
			// 
			// groupBox_PrinterOperation
			// 
			this.tableLayoutPanel1.SetColumnSpan(this.groupBox_PrinterOperation, 3);
			this.groupBox_PrinterOperation.Controls.Add(this.tableLayoutPanel5);
			resources.ApplyResources(this.groupBox_PrinterOperation, "groupBox_PrinterOperation");
			this.groupBox_PrinterOperation.Name = "groupBox_PrinterOperation";
			this.groupBox_PrinterOperation.TabStop = false;
			// 
			// tableLayoutPanel5
			// 
			resources.ApplyResources(this.tableLayoutPanel5, "tableLayoutPanel5");
			this.tableLayoutPanel5.Controls.Add(this.button_TestPrint, 1, 0);
			this.tableLayoutPanel5.Controls.Add(this.button_SetPrint, 0, 0);
			this.tableLayoutPanel5.Name = "tableLayoutPanel5";
			// 
			// panel1
			// 
			this.tableLayoutPanel1.SetColumnSpan(this.panel1, 3);
			this.panel1.Controls.Add(this.tableLayoutPanel2);
			resources.ApplyResources(this.panel1, "panel1");
			this.panel1.Name = "panel1";
			// 
			// tableLayoutPanel2
			// 
			resources.ApplyResources(this.tableLayoutPanel2, "tableLayoutPanel2");
			this.tableLayoutPanel2.Controls.Add(this.textBox_Description2, 1, 1);
			this.tableLayoutPanel2.Controls.Add(this.label_RepeatCount, 1, 0);
			this.tableLayoutPanel2.Controls.Add(this.comboBox_RepeatCount, 2, 0);
			this.tableLayoutPanel2.Controls.Add(this.comboBox_TextPrinting, 4, 0);
			this.tableLayoutPanel2.Controls.Add(this.label_TextPrinting, 3, 0);
			this.tableLayoutPanel2.Controls.Add(this.groupBox_SearchText, 1, 2);
			this.tableLayoutPanel2.Name = "tableLayoutPanel2";
			// 
			// groupBox_SearchText
			// 
			this.tableLayoutPanel2.SetColumnSpan(this.groupBox_SearchText, 4);
			this.groupBox_SearchText.Controls.Add(this.tableLayoutPanel3);
			resources.ApplyResources(this.groupBox_SearchText, "groupBox_SearchText");
			this.groupBox_SearchText.Name = "groupBox_SearchText";
			this.groupBox_SearchText.TabStop = false;
			// 
			// tableLayoutPanel3
			// 
			resources.ApplyResources(this.tableLayoutPanel3, "tableLayoutPanel3");
			this.tableLayoutPanel3.Controls.Add(this.button_RunSelectedActions, 1, 1);
			this.tableLayoutPanel3.Controls.Add(this.label_RunButtonDescription, 0, 1);
			this.tableLayoutPanel3.Controls.Add(this.dataGridView_TriggerTextList, 0, 0);
			this.tableLayoutPanel3.Name = "tableLayoutPanel3";
			// 
			// button_RunSelectedActions
			// 
			this.button_RunSelectedActions.AutoEllipsis = true;
			resources.ApplyResources(this.button_RunSelectedActions, "button_RunSelectedActions");
			this.button_RunSelectedActions.Name = "button_RunSelectedActions";
			this.button_RunSelectedActions.UseVisualStyleBackColor = true;
			this.button_RunSelectedActions.Click += new System.EventHandler(this.button_RunSelectedActions_Click);
			// 
			// label_RunButtonDescription
			// 
			this.label_RunButtonDescription.AutoEllipsis = true;
			resources.ApplyResources(this.label_RunButtonDescription, "label_RunButtonDescription");
			this.label_RunButtonDescription.Name = "label_RunButtonDescription";
			// 
			// dataGridView_TriggerTextList
			// 
			this.dataGridView_TriggerTextList.AutoSizeRowsMode = System.Windows.Forms.DataGridViewAutoSizeRowsMode.DisplayedCells;
			this.dataGridView_TriggerTextList.BackgroundColor = System.Drawing.Color.White;
			resources.ApplyResources(this.dataGridView_TriggerTextList, "dataGridView_TriggerTextList");
			this.dataGridView_TriggerTextList.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.DisableResizing;
			this.dataGridView_TriggerTextList.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.Enabled_,
            this.TriggerText,
            this.Action,
            this.ActionParameter});
			this.tableLayoutPanel3.SetColumnSpan(this.dataGridView_TriggerTextList, 2);
			this.dataGridView_TriggerTextList.ContextMenuStrip = this.contextMenuStrip_rightClickOnTable;
			this.dataGridView_TriggerTextList.Cursor = System.Windows.Forms.Cursors.Default;
			this.dataGridView_TriggerTextList.Name = "dataGridView_TriggerTextList";
			this.dataGridView_TriggerTextList.RowTemplate.Height = 21;
			this.dataGridView_TriggerTextList.Validated += new System.EventHandler(this.FunctionView_Leave);
			this.dataGridView_TriggerTextList.CellValidated += new System.Windows.Forms.DataGridViewCellEventHandler(this.dataGridView_TriggerTextList_CellValidated);
			this.dataGridView_TriggerTextList.RowPostPaint += new System.Windows.Forms.DataGridViewRowPostPaintEventHandler(this.dataGridView_TriggerTextList_RowPostPaint);
			this.dataGridView_TriggerTextList.CellContentDoubleClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.dataGridView_TriggerTextList_CellContentDoubleClick);
			this.dataGridView_TriggerTextList.CellValidating += new System.Windows.Forms.DataGridViewCellValidatingEventHandler(this.dataGridView_TriggerTextList_CellValidating);
			this.dataGridView_TriggerTextList.RowsAdded += new System.Windows.Forms.DataGridViewRowsAddedEventHandler(this.dataGridView_TriggerTextList_RowsAdded);
			this.dataGridView_TriggerTextList.CellEndEdit += new System.Windows.Forms.DataGridViewCellEventHandler(this.dataGridView_TriggerTextList_CellEndEdit);
			this.dataGridView_TriggerTextList.EditingControlShowing += new System.Windows.Forms.DataGridViewEditingControlShowingEventHandler(this.dataGridView_TriggerTextList_EditingControlShowing);
			this.dataGridView_TriggerTextList.CellEnter += new System.Windows.Forms.DataGridViewCellEventHandler(this.dataGridView_TriggerTextList_CellEnter);
			this.dataGridView_TriggerTextList.RowsRemoved += new System.Windows.Forms.DataGridViewRowsRemovedEventHandler(this.dataGridView_TriggerTextList_RowsRemoved);
			this.dataGridView_TriggerTextList.RowHeaderMouseClick += new System.Windows.Forms.DataGridViewCellMouseEventHandler(this.dataGridView_TriggerTextList_RowHeaderMouseClick);
			// 
			// Enabled_
			// 
			this.Enabled_.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.ColumnHeader;
			resources.ApplyResources(this.Enabled_, "Enabled_");
			this.Enabled_.Name = "Enabled_";
			this.Enabled_.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.Automatic;
			// 
			// TriggerText
			// 
			this.TriggerText.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
			resources.ApplyResources(this.TriggerText, "TriggerText");
			this.TriggerText.Name = "TriggerText";
			// 
			// Action
			// 
			this.Action.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.ColumnHeader;
			dataGridViewCellStyle1.BackColor = System.Drawing.Color.White;
			this.Action.DefaultCellStyle = dataGridViewCellStyle1;
			this.Action.DisplayStyle = System.Windows.Forms.DataGridViewComboBoxDisplayStyle.ComboBox;
			resources.ApplyResources(this.Action, "Action");
			this.Action.MaxDropDownItems = 10;
			this.Action.Name = "Action";
			this.Action.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.Automatic;
			// 
			// ActionParameter
			// 
			this.ActionParameter.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
			resources.ApplyResources(this.ActionParameter, "ActionParameter");
			this.ActionParameter.Name = "ActionParameter";
			// 
			// contextMenuStrip_rightClickOnTable
			// 
			this.contextMenuStrip_rightClickOnTable.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.upToolStripMenuItem,
            this.downToolStripMenuItem,
            this.toolStripSeparator1,
            this.deleteToolStripMenuItem,
            this.copyPasteToolStripMenuItem});
			this.contextMenuStrip_rightClickOnTable.Name = "contextMenuStrip_rightClickOnTable";
			resources.ApplyResources(this.contextMenuStrip_rightClickOnTable, "contextMenuStrip_rightClickOnTable");
			this.contextMenuStrip_rightClickOnTable.Opening += new System.ComponentModel.CancelEventHandler(this.contextMenuStrip_rightClickOnTable_Opening);
			// 
			// upToolStripMenuItem
			// 
			this.upToolStripMenuItem.Name = "upToolStripMenuItem";
			resources.ApplyResources(this.upToolStripMenuItem, "upToolStripMenuItem");
			this.upToolStripMenuItem.Click += new System.EventHandler(this.upToolStripMenuItem_Click);
			// 
			// downToolStripMenuItem
			// 
			this.downToolStripMenuItem.Name = "downToolStripMenuItem";
			resources.ApplyResources(this.downToolStripMenuItem, "downToolStripMenuItem");
			this.downToolStripMenuItem.Click += new System.EventHandler(this.downToolStripMenuItem_Click);
			// 
			// toolStripSeparator1
			// 
			this.toolStripSeparator1.Name = "toolStripSeparator1";
			resources.ApplyResources(this.toolStripSeparator1, "toolStripSeparator1");
			// 
			// deleteToolStripMenuItem
			// 
			this.deleteToolStripMenuItem.Name = "deleteToolStripMenuItem";
			resources.ApplyResources(this.deleteToolStripMenuItem, "deleteToolStripMenuItem");
			this.deleteToolStripMenuItem.Click += new System.EventHandler(this.deleteToolStripMenuItem_Click);
			// 
			// copyPasteToolStripMenuItem
			// 
			this.copyPasteToolStripMenuItem.Name = "copyPasteToolStripMenuItem";
			resources.ApplyResources(this.copyPasteToolStripMenuItem, "copyPasteToolStripMenuItem");
			this.copyPasteToolStripMenuItem.Click += new System.EventHandler(this.copyPasteToolStripMenuItem_Click);
			// 
			// textBox1
			// 
			this.textBox1.BackColor = System.Drawing.SystemColors.Window;
			this.textBox1.BorderStyle = System.Windows.Forms.BorderStyle.None;
			resources.ApplyResources(this.textBox1, "textBox1");
			this.textBox1.ForeColor = System.Drawing.Color.Red;
			this.textBox1.Name = "textBox1";
			this.textBox1.ReadOnly = true;
			this.tableLayoutPanel1.SetRowSpan(this.textBox1, 2);
			// 
			// FunctionView
			// 
			resources.ApplyResources(this, "$this");
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.Controls.Add(this.tableLayoutPanel1);
			this.Name = "FunctionView";
			this.Load += new System.EventHandler(this.FunctionView_Load);
			this.Disposed += new System.EventHandler(this.FunctionView_LeaveWithoutDataGridView);
			this.groupBox_FileOperation.ResumeLayout(false);
			this.tableLayoutPanel4.ResumeLayout(false);
			this.tableLayoutPanel1.ResumeLayout(false);
			this.tableLayoutPanel1.PerformLayout();
			this.panel2.ResumeLayout(false);
			this.panel2.PerformLayout();
			this.groupBox_PrinterOperation.ResumeLayout(false);
			this.tableLayoutPanel5.ResumeLayout(false);
			this.panel1.ResumeLayout(false);
			this.panel1.PerformLayout();
			this.tableLayoutPanel2.ResumeLayout(false);
			this.tableLayoutPanel2.PerformLayout();
			this.groupBox_SearchText.ResumeLayout(false);
			this.tableLayoutPanel3.ResumeLayout(false);
			this.tableLayoutPanel3.PerformLayout();
			((System.ComponentModel.ISupportInitialize)(this.dataGridView_TriggerTextList)).EndInit();
			this.contextMenuStrip_rightClickOnTable.ResumeLayout(false);
			this.ResumeLayout(false);

		}

		#endregion


		// 自画面制御用
		private PrinterModel model;
		/// <summary>
		/// Printer model and emulation stored by Initialize. button_SetPrint_Click and
		/// button_RunSelectedActions_Click read them to decide on the key-code check, and
		/// copyPasteToolStripMenuItem_Click reads them to build a parameter cell.
		/// </summary>
		private PrinterEmulation emulation;

		// select handler
		private DataGridViewComboBoxEditingControl actionComboBoxCellControl;
		/// <summary>
		/// Editing controls captured in EditingControlShowing while an Action or ActionParameter
		/// cell is being edited; CellEndEdit sets both back to null.
		/// </summary>
		private DataGridViewTextBoxEditingControl actionTextBoxCellControl;

		// Subscribe Handler
		private event SwitchTextSearchFeatureHandler switchTextSearchFeatureEvent;
		/// <summary>
		/// Each of these events starts out null and gains handlers through the matching Subscribe
		/// method. Every raise site returns early when its event is null.
		/// </summary>
		private event PrintCurrentTextSearchSettingsInPrinterHandler printCurrentTextSearchSettingsInPrinterEvent; //デバイステスト結果表示
		private event StoreViewSettingsToPrinterHandler storeViewSettingsToPrinterEvent; //TestSearchサービスに保存指示
		private event ChangeActionTypeHandler changeActionTypeEvent;
		private event SendTextSearchMacroDataToPrinterHandler sendTextSearchMacroDataToPrinterEvent; //TestSearchサービスに保存指示
		private event LoadTextSearchSettingsHandler loadTextSearchSettingsEvent; //インポートしたファイルを処理
		private event SaveTextSearchSettingsHandler saveTextSearchSettingsEvent; //エクスポートしたファイルを処理
		private event LoadFormHandler loadFormEvent;
		private event LeaveFormHandler leaveFormEvent;
		private event LeaveFormHandler leaveFormEventWithoutDataGridView;

		/// <summary>
		/// Counted against Rows.Count, which includes the blank new row while AllowUserToAddRows is
		/// on.
		/// </summary>
		private const int MAX_ROW_COUNT = 100; // 設定可能な行の最大数
		/// <summary>
		/// Compared with codepage.GetByteCount, so the limit is in encoded bytes and not
		/// characters.
		/// </summary>
		private const int MAX_TRIGGER_TEXT_BYTELENGTH = 32; // トリガーテキストの最大byte数
		/// <summary>
		/// Size limit, in bytes, for a binary file picked for the BinaryFile action; it is compared
		/// with FileInfo.Length.
		/// </summary>
		private const int MAX_FILE_SIZE = 7680; //バイナリファイルの最大サイズ

		/// <summary>
		/// Static, so every FunctionView instance shares this Language; setting SupportModel in any
		/// instance's Initialize changes the byte counting and canSearch result for all of them.
		/// </summary>
		private static Language codepage = new Language();
		/// <summary>
		/// Set to true while the Up and Down menu commands remove and reinsert a row, so that
		/// RowsRemoved and CellEndEdit leave AllowUserToAddRows unchanged during the move.
		/// </summary>
		private bool inMovingLine = false;



		#region コンストラクタ

		public FunctionView()
		{
			InitializeComponent();

			/* 文字列リソースが変更になっても大丈夫なようにする */
			tableLayoutPanel1.SetColumnSpan(textBox_Description1, 3);
			// These calls repeat the spans and columns that InitializeComponent also sets, so that
			// they take effect after ApplyResources has run.
			tableLayoutPanel2.SetColumnSpan(textBox_Description2, 4);

			tableLayoutPanel2.SetColumn(label_RepeatCount, 1);
			tableLayoutPanel2.SetColumn(comboBox_RepeatCount, 2);
			tableLayoutPanel2.SetColumn(label_TextPrinting, 3);
			tableLayoutPanel2.SetColumn(comboBox_TextPrinting, 4);
			tableLayoutPanel3.SetColumnSpan(dataGridView_TriggerTextList, 2);
		}

		#endregion

		#region IFunctionView メンバ
		#region Subscribe

		/// <summary>
		/// スイッチのON/OFF時に呼び出すハンドラを登録
		/// </summary>
		/// <param name="handler">登録するハンドラ</param>
		void IFunctionView.SubscribeSwitchTextSearchFeature(SwitchTextSearchFeatureHandler handler)
		{
			// Handlers are added with +=, so subscribing twice makes the handler run twice on each
			// raise.
			switchTextSearchFeatureEvent += handler;
		}

		/// <summary>
		/// テストボタンを押下時に呼び出すハンドラを登録
		/// </summary>
		/// <param name="handler">登録するハンドラ</param>
		void IFunctionView.SubscribePrintCurrentTextSearchSettingsInPrinter(PrintCurrentTextSearchSettingsInPrinterHandler handler)
		{
			printCurrentTextSearchSettingsInPrinterEvent += handler;
		}

		/// <summary>
		/// プリンタに設置を保存するボタンを押下時に呼び出すハンドラを登録
		/// </summary>
		/// <param name="handler">登録するハンドラ</param>
		void IFunctionView.SubscribeStoreViewSettingsToPrinter(StoreViewSettingsToPrinterHandler handler)
		{
			storeViewSettingsToPrinterEvent += handler;
		}

		/// <summary>
		/// 「動作」セルのdoropdownのValueChanged時に呼び出すハンドラを登録
		/// </summary>
		/// <param name="handler">登録するハンドラ</param>
		void IFunctionView.SubscribeChangeActionTypeHandler(ChangeActionTypeHandler handler)
		{
			changeActionTypeEvent += handler;
		}

		/// <summary>
		/// 選択された行のデータをプリンタにセットするボタンを押下時に呼び出すハンドラを登録
		/// </summary>
		/// <param name="handler">登録するハンドラ</param>
		void IFunctionView.SubscribeSendTextSearchMacroDataToPrinter(SendTextSearchMacroDataToPrinterHandler handler)
		{
			sendTextSearchMacroDataToPrinterEvent += handler;
		}

		/// <summary>
		/// インポート処理完了時に呼び出すハンドラを登録
		/// </summary>
		/// <param name="handler">登録するハンドラ</param>
		void IFunctionView.SubscribeLoadTextSearchSettings(LoadTextSearchSettingsHandler handler)
		{
			loadTextSearchSettingsEvent += handler;
		}

		/// <summary>
		/// エクスポート処理完了時に呼び出すハンドラを登録
		/// </summary>
		/// <param name="handler">登録するハンドラ</param>
		void IFunctionView.SubscribeSaveTextSearchSettings(SaveTextSearchSettingsHandler handler)
		{
			saveTextSearchSettingsEvent += handler;
		}

		/// <summary>
		/// フォーム表示処理終了時に呼び出すハンドラを登録
		/// </summary>
		/// <param name="handler">登録するハンドラ</param>
		void IFunctionView.SubscribeLoadForm(LoadFormHandler handler)
		{
			loadFormEvent += handler;
		}

		/// <summary>
		/// フォームから離脱時に呼び出すハンドラを登録
		/// </summary>
		/// <param name="handler">登録するハンドラ</param>
		void IFunctionView.SubscribeLeaveForm(LeaveFormHandler handler)
		{
			leaveFormEvent += handler;
		}

		/// <summary>
		/// インスタンス破棄時に呼び出されるハンドラを登録
		/// </summary>
		/// <param name="handler">登録するハンドラ</param>
		void IFunctionView.SubscribeLeaveFormWithoutDataGridView(LeaveFormHandler handler)
		{
			leaveFormEventWithoutDataGridView += handler;
		}

		#endregion

		#region 初期化

		/// <summary>
		/// Stores the model and emulation, sets up the shared code page, selects the first item in
		/// both combo boxes, and fills the Action column's item list. Items are appended, so each
		/// call adds to whatever the column already holds.
		/// </summary>
		void IFunctionView.Initialize(PrinterModel model, PrinterEmulation emulation)
		{
			this.model = model;
			this.emulation = emulation;

			// プリンタモデルにより、コードページのレイアウトが変わる
			codepage.SupportModel = model;

			// コンボボックスの初期選択インデックスは 0
			comboBox_RepeatCount.SelectedIndex = 0;
			comboBox_TextPrinting.SelectedIndex = 0;

			if (emulation == PrinterEmulation.EPSON)
			{
				textBox1.Visible = false;
			}

			/* Action comboBoxの設定
			 * ModelごとにActionを絞り込んで並べ替える
			 */
			string[] actionList = ActionFactory.I.GetActionList(emulation);
			// The drop-down height is sized to the full action list, even for models that receive
			// only a subset of it.
			var actionColumn = (DataGridViewComboBoxColumn)dataGridView_TriggerTextList.Columns["Action"];
			actionColumn.MaxDropDownItems = actionList.Length;

			// ActionTypeClass.csのタイプ一覧順で、すこし並び替え
			{
				// QS_260II and QS_260IIW receive 8 actions and leave out indexes 5, 8 and 9.
				// QS_2000II receives 10 and leaves out index 5. TH_320 receives 10 and leaves out
				// index 4. These three models need actionList to have at least 11 entries. Any
				// other model receives the whole list in its original order.
				switch (model)
				{
				case PrinterModel.QS_260II:
				case PrinterModel.QS_260IIW:
					if (1 == 1)
					{
						string[] al260Items
							= { actionList[0], actionList[1], actionList[2], actionList[3], actionList[4], actionList[6], actionList[7], actionList[10] };
						actionColumn.Items.AddRange(al260Items);
					}
					break;

				case PrinterModel.QS_2000II:
					if (1 == 1)
					{
						string[]
						alQS2000Items = { actionList[0], actionList[1], actionList[2], actionList[3], actionList[4], actionList[6], actionList[7], actionList[8], actionList[9], actionList[10] };
						actionColumn.Items.AddRange(alQS2000Items);
					}
					break;

				case PrinterModel.TH_320:
					if (1 == 1)
					{
						string[]
						alTH320Items = { actionList[0], actionList[1], actionList[2], actionList[3], actionList[5], actionList[6], actionList[7], actionList[8], actionList[9], actionList[10] };
						actionColumn.Items.AddRange(alTH320Items);
					}
					break;

				default:
					actionColumn.Items.AddRange(actionList);
					break;
				}
			}
		}

		#endregion

		#region Updater

		/// <summary>
		/// Replaces the cell object itself, not only its value, at the given row of the
		/// ActionParameter column, so the row can switch to a different kind of cell when its
		/// action changes.
		/// </summary>
		void IFunctionView.UpdateActionParameterList(int rowIndex, DataGridViewCell cell)
		{
			dataGridView_TriggerTextList["ActionParameter", rowIndex] = cell;
		}

		#endregion

		#region プロパティ

		Control IFunctionView.View
		{
			get { return this; }
		}

		DataGridViewEx IFunctionView.MacroView
		{
			get
			{
				// Commits any pending edit first, so the caller reads the text that is still in an
				// editing box rather than the last committed value.
				this.dataGridView_TriggerTextList.EndEdit();
				return this.dataGridView_TriggerTextList;
			}
		}

		/// <summary>
		/// The getter reads only the Enable radio button. The setter updates both radio buttons,
		/// enables or disables every control used for search settings, and greys the grid when off.
		/// The radio buttons are handled through Click, so setting this property does not raise
		/// switchTextSearchFeatureEvent.
		/// </summary>
		bool IFunctionView.TextSearchEnabled
		{
			get
			{
				return radioButton_Enable.Checked;
			}
			set
			{
				bool onOff = value;

				if (onOff)
				{
					radioButton_Enable.Checked = true;
					radioButton_Disable.Checked = false;
				}
				else
				{
					radioButton_Enable.Checked = false;
					radioButton_Disable.Checked = true;
				}
				label_TextPrinting.Enabled = onOff;
				label_RepeatCount.Enabled = onOff;
				this.comboBox_RepeatCount.Enabled = onOff;
				this.comboBox_TextPrinting.Enabled = onOff;
				this.textBox_Description2.Enabled = onOff;
				this.dataGridView_TriggerTextList.Enabled = onOff;
				this.groupBox_SearchText.Enabled = onOff;
				this.label_RunButtonDescription.Enabled = onOff;
				this.button_RunSelectedActions.Enabled = onOff;

				Color onOffColor = (onOff) ? Color.White : SystemColors.ControlLight;
				this.dataGridView_TriggerTextList.DefaultCellStyle.BackColor = onOffColor;
				this.dataGridView_TriggerTextList.Columns["Action"].DefaultCellStyle.BackColor = onOffColor;
				this.dataGridView_TriggerTextList.DefaultCellStyle.ForeColor = (onOff) ? SystemColors.ControlText : SystemColors.GrayText;
			}
		}

		/// <summary>
		/// Maps the two-item repeat combo to a bool: index 0 gives true and any other index gives
		/// false; setting true selects index 0 and setting false selects index 1.
		/// </summary>
		bool IFunctionView.RepeatCount
		{
			get
			{
				if (comboBox_RepeatCount.SelectedIndex != 0)
				{
					return false;
				}
				else
				{
					return true;
				}
			}
			set
			{
				comboBox_RepeatCount.SelectedIndex = value ? 0 : 1;
			}
		}

		/// <summary>
		/// Casts the selected index of the three-item combo directly to the enum, so item 0 is the
		/// enum's value 0, and so on. The setter does the reverse cast.
		/// </summary>
		CommandClass.TextSearchPrintSetting IFunctionView.SearchTextPrint
		{
			get
			{
				return (CommandClass.TextSearchPrintSetting)comboBox_TextPrinting.SelectedIndex;
			}
			set
			{
				comboBox_TextPrinting.SelectedIndex = (int)value;
			}
		}

		/// <summary>
		/// When the call comes from another thread, Invoke runs the message box on the UI thread
		/// and waits for it, so result holds the box's answer. DialogResult.Ignore is only the
		/// initial value before the lambda assigns it.
		/// </summary>
		DialogResult IFunctionView.ShowMessageBox(string text, string caption, MessageBoxButtons buttons, MessageBoxIcon icon)
		{
			// スレッドが違うとコントロールを混乱するのを防ぐ
			if (this.InvokeRequired)
			{
				DialogResult result = DialogResult.Ignore;
				this.Invoke(new MethodInvoker(() =>
				{
					result = MsgBox.Factory.I.New_MsgBoxProvider().Show(text, caption, buttons, icon);
				})
				);
				return result;
			}
			else
			{
				return MsgBox.Factory.I.New_MsgBoxProvider().Show(text, caption, buttons, icon);
			}
		}

		#endregion

		/// <summary>
		/// Clears the grid, adds one row per macro, and writes each macro into row itr.No. The No
		/// values must therefore lie from 0 to Count-1; a macro whose No is out of that range
		/// throws, and two macros with the same No overwrite one another. An empty list leaves the
		/// grid empty.
		/// </summary>
		void IFunctionView.SetTable(List<IMacro> macros)
		{

			dataGridView_TriggerTextList.Rows.Clear();


			if (macros.Count < 1)
			{
				return;
			}

			dataGridView_TriggerTextList.Rows.Add(macros.Count);
			foreach (var itr in macros)
			{
				// A macro is shown as enabled only when its Enabled string is exactly "1".
				dataGridView_TriggerTextList["Enabled_", itr.No].Value = (itr.Enabled == "1") ? true : false;
				dataGridView_TriggerTextList["TriggerText", itr.No].Value = itr.TriggerText;
				dataGridView_TriggerTextList["Action", itr.No].Value = itr.ActionTypeName;
				// The action's own parameter cell replaces the default cell before its value is
				// set, so the value is checked against the right kind of cell. Any exception from
				// setting the value is discarded, and the cell keeps whatever value it had when it
				// was supplied.
				dataGridView_TriggerTextList["ActionParameter", itr.No] = itr.GetActionInterface().ParameterCell;
				try
				{
					dataGridView_TriggerTextList["ActionParameter", itr.No].Value = itr.ActionParameterString;
				}
				catch
				{
				}
			}
		}

		/// <summary>
		/// Returns true when a non-new row has a trigger text or parameter character that the code
		/// page cannot take. When codepage.canSearch() is true, the loop exits at the first non-new
		/// row and the method returns false. Every failing row receives an ErrorText, not just the
		/// first one.
		/// </summary>
		private bool existInvalidCells()
		{
			bool ret = true;
			DataGridViewRowCollection dataViewCollection = dataGridView_TriggerTextList.Rows;

			bool canSearch = codepage.canSearch();

			foreach (DataGridViewRow row in dataViewCollection)
			{
				if (row.IsNewRow)
				{
					continue;
				}

				if (canSearch)
				{
					break;
				}

				if (this.existInvalidTriggerCellsInRow(row))
				{
					ret = false;
				}

				if (this.existInvalidActionParameterCellsInRow(row))
				{
					ret = false;
				}
					

			}
			return !ret;
		}

		/// <summary>
		/// Flags a character below a space or above 255. For example, a tab (9) or 'あ' sets
		/// Msg_InvalidText as the row's ErrorText. The value must not be null;
		/// button_SetPrint_Click runs the blank check first.
		/// </summary>
		private bool existInvalidTriggerCellsInRow(DataGridViewRow row)
		{
			bool ret = true;
			DataGridViewCell triggerCell = row.Cells["TriggerText"];
			string pStr = triggerCell.Value.ToString();

			foreach (char ch in pStr)
			{
				if ((ch < ' ') || (ch > 255))
				{
					row.ErrorText = Properties.Resources.Msg_InvalidText;
					ret = false;
				}
			}
			return !ret;
		}

		/// <summary>
		/// Only the TestLF and TestCut actions have their parameter checked; for any other action
		/// the method returns false straight away. A parameter character above 255 sets the row's
		/// ErrorText.
		/// </summary>
		private bool existInvalidActionParameterCellsInRow(DataGridViewRow row)
		{
			DataGridViewCell v = row.Cells["Action"];
			if (!(v.Value.ToString() == Properties.Resources.ActionType_TestLF || v.Value.ToString() == Properties.Resources.ActionType_TestCut))
			{
				return false;
			}

			bool ret = true;
			DataGridViewCell actionStringCell = row.Cells["ActionParameter"];
			string pStr = actionStringCell.Value.ToString();



			foreach (char ch in pStr)
			{
				if ((ch < 0) || (ch > 255))
				{
					row.ErrorText = Properties.Resources.Msg_InvalidText;
					ret = false;
				}
			}
			return !ret;
		}

		/// <summary>
		/// Checks every non-new row, not only the selected ones, and sets ErrorText on each blank
		/// row. Returns true if any row has a blank trigger text, action or parameter.
		/// </summary>
		private bool existBlankCells()
		{
			bool ret = true;
			DataGridViewRowCollection dataViewCollection = dataGridView_TriggerTextList.Rows;


			foreach (DataGridViewRow row in dataViewCollection)
			{
				//newrowの場合はスキップ

				if (row.IsNewRow)
				{
					continue;
				}

				if (existBlankTriggerCellsInRow(row))
				{
					ret = false;
				}

				if (existBlankActionCellsInRow(row))
				{
					ret = false;
				}

			}
			return !ret;
		}

		private bool existBlankTriggerCellsInRow(DataGridViewRow row)
		{
			// 文字列が空欄かどうか調査
			bool ret = true;
			DataGridViewCell triggerCell = row.Cells["TriggerText"];
			// Both null and the empty string count as blank.
			if (triggerCell.Value == null || (string)triggerCell.Value == "")
			{
				row.ErrorText = Properties.Resources.Msg_BlankCell;
				ret = false;
			}
			return !ret;
		}

		/// <summary>
		/// A null Action counts as blank, and so does a null ActionParameter. An empty-string
		/// parameter is not treated as blank here.
		/// </summary>
		private bool existBlankActionCellsInRow(DataGridViewRow row)
		{
			bool ret = true;
			DataGridViewCell cell = row.Cells["Action"];
			if (cell.Value == null) // 値に何も表示されない列もあるため必ず未設定のケースを検出するため！
			{
				row.ErrorText = Properties.Resources.Msg_BlankCell; //空白セルあり
				ret = false;
			}
			else
			{
				DataGridViewCell v = row.Cells["ActionParameter"];
				if (v.Value == null)
				{
					row.ErrorText = Properties.Resources.Msg_BlankCell; //空白セルあり
					ret = false;
				}
			}
			return !ret;
		}

		/// <summary>
		/// Applies to the Logo, LogoCut and CutLogo actions: the parameter must be exactly two
		/// characters, each between ' ' and '~'. For example, "A1" passes, "ABC" fails the length
		/// test and "é1" fails the range test. It checks every non-new row, and errorMessage ends
		/// up holding the message for the last failing row.
		/// </summary>
		private bool existInvalidKeyCodeCells(out string errorMessage)
		{
			errorMessage = string.Empty;
			bool isOk = true;

			DataGridViewRowCollection dataViewCollection = dataGridView_TriggerTextList.Rows;
			foreach (DataGridViewRow row in dataViewCollection)
			{
				//newrowの場合はスキップ
				if (row.IsNewRow)
				{
					continue;
				}

				DataGridViewCell v = row.Cells["Action"];
				// A row with a blank cell is left to the blank-cell check, which Run makes on the
				// selected rows only.
				if (v.Value == null || row.Cells["ActionParameter"].Value == null)
				{
					continue;
				}
				if (v.Value.ToString() == Properties.Resources.ActionType_Logo || v.Value.ToString() == Properties.Resources.ActionType_LogoCut || v.Value.ToString() == Properties.Resources.ActionType_CutLogo)
				{
					DataGridViewCell cell = row.Cells["ActionParameter"];
					string keyCode = cell.Value.ToString();

					if (keyCode.Length != 2)
					{
						errorMessage = row.ErrorText = Properties.Resources.Msg_KeyCodeIs2Char;
						isOk = false;
						continue;
					}

					if (!isKeyCodeCharacter(keyCode[0]) || !isKeyCodeCharacter(keyCode[1]))
					{
						errorMessage = row.ErrorText = Properties.Resources.Msg_InvalidKeyCodeCharacter.Replace("XXXXX", "\"" + keyCode + "\"") + "\r\n\r\n" + Properties.Resources.Msg_UsableCharacter;
						isOk = false;
						continue;
					}
				}
			}
			return !isOk;
		}

		/// <summary>
		/// ' ' ～ '~' の範囲内の文字ならtrue、そうでなければfalse
		/// </summary>
		/// <param name="c"></param>
		/// <returns></returns>
		private bool isKeyCodeCharacter(char c)
		{
			if (' ' <= c && c <= '~')
			{
				return true;
			}
			return false;
		}

		#endregion

		#region イベント

		/// <summary>
		/// テストボタンを押下した際に呼び出されるイベント
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		private void button_TestPrint_Click(object sender, System.EventArgs e)
		{
			// Starts a test print with no validation of the grid.
			if (printCurrentTextSearchSettingsInPrinterEvent == null)
			{
				return;
			}

			printCurrentTextSearchSettingsInPrinterEvent();
		}

		/// <summary>
		/// 設置ボタンを押下した場合に呼び出されるイベント
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		private void button_SetPrint_Click(object sender, System.EventArgs e)
		{
			// 文字列が空欄かどうか調査
			dataGridView_TriggerTextList.EndEdit();

			// Checks run in order, and the first failure shows an error box and stops: blank
			// cells, then characters the code page cannot take (only when the code page cannot
			// search), then key codes for the QS models. The store event is raised only after all
			// checks pass.
			if (existBlankCells() == true)
			{
				MsgBox.Factory.I.New_MsgBoxProvider().Show(Properties.Resources.Msg_BlankCellFound_Message, Properties.Resources.Msg_BlankCellFound_Title, MessageBoxButtons.OK, MessageBoxIcon.Error);
				return;
			}

			if (!codepage.canSearch() && existInvalidCells())
			{
				MsgBox.Factory.I.New_MsgBoxProvider().Show(Properties.Resources.Msg_InvalidText, Properties.Resources.Msg_BlankCellFound_Title, MessageBoxButtons.OK, MessageBoxIcon.Error);
				return;
			}
			if (model == PrinterModel.QS_260II || model == PrinterModel.QS_260IIW || model == PrinterModel.QS_2000II)
			{
				string errorMessage;
				if (existInvalidKeyCodeCells(out errorMessage))
				{
					MsgBox.Factory.I.New_MsgBoxProvider().Show(errorMessage, Properties.Resources.Msg_BlankCellFound_Title, MessageBoxButtons.OK, MessageBoxIcon.Error);
					return;
				}
			}


			if (storeViewSettingsToPrinterEvent == null)
			{
				return;
			}

			storeViewSettingsToPrinterEvent();


		}

		/// <summary>
		/// 「無効」ラジオボタンを押下した場合に呼び出されるイベント
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		private void radioButton_Disable_Click(object sender, EventArgs e)
		{
			// Only raises the event; the control states themselves change when a subscriber sets
			// TextSearchEnabled.
			if (switchTextSearchFeatureEvent == null)
			{
				return;
			}

			switchTextSearchFeatureEvent(false);
		}

		/// <summary>
		/// 「有効」ラジオボタンを押下した場合に呼び出されるイベント
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		private void radioButton_Enable_Click(object sender, EventArgs e)
		{
			if (switchTextSearchFeatureEvent == null)
			{
				return;
			}

			switchTextSearchFeatureEvent(true);
		}

		/// <summary>
		///  トリガーテキストセル、もしくは動作セルへカーソルが移動した際に呼び出されるイベント
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		private void dataGridView_TriggerTextList_CellEnter(object sender, DataGridViewCellEventArgs e)
		{
			// viewがアクティブになったことで、発生するイベントは無視する
			if (leaveFormFlag)
			{
				// FunctionView_Leave sets this flag, so the first cell entry afterwards is ignored
				// and the flag is cleared. Apart from clearing the flag, the method does nothing
				// for any column.
				leaveFormFlag = false;
				return;
			}


			// 現在の DataGridView
			DataGridView dgv = (DataGridView)sender;

			if (dgv.Columns[e.ColumnIndex] is DataGridViewComboBoxColumn)
			{
				string targetColName = dgv.Columns[e.ColumnIndex].Name;

				if (targetColName != "Action" && targetColName != "ActionParameter")
				{
					return;
				}

				// No F4 is sent to open the list: Mono's grid enters it as an "s", which picks
				// "Sound adjustment file". The list opens from the cell's arrow.
				return;
			}
			else if (dgv.Columns[e.ColumnIndex] is DataGridViewTextBoxColumn)
			{
				string targetColName = dgv.Columns[e.ColumnIndex].Name;

				if (targetColName != "TriggerText")
				{
					return;
				}

				// No F4 here either: a text cell has no list, and Mono's grid would enter it as an "s".
			}
		}

		/// <summary>
		/// インポートボタンを押下した場合に呼び出されるイベント
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		private void button_Import_Click(object sender, EventArgs e)
		{
			// The dialog is shown even when no load handler is subscribed; the file path is passed
			// on only after the user chooses OK.
			OpenFileDialog ofDlg = new OpenFileDialog();
			ofDlg.Title = Properties.Resources.ImportDialog_Title;
			ofDlg.CheckFileExists = true;
			ofDlg.CheckPathExists = true;
			ofDlg.Filter = Properties.Resources.ImportDialog_Filter;

			DialogResult ret = ofDlg.ShowDialog();
			if (ret == DialogResult.OK)
			{
				if (loadTextSearchSettingsEvent == null)
				{
					return;
				}

				loadTextSearchSettingsEvent(ofDlg.FileName);
			}
		}

		/// <summary>
		/// エクスポートボタンを押下した場合に呼び出されるイベント
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		private void button_Export_Click(object sender, EventArgs e)
		{
			// Blank cells do not block an export. The user is asked whether to continue, and any
			// answer other than Yes cancels the export.
			dataGridView_TriggerTextList.EndEdit();

			// 空欄セルがあるか調査
			if (this.existBlankCells() == true)
			{
				DialogResult result = MsgBox.Factory.I.New_MsgBoxProvider().Show(Properties.Resources.Msg_Export_Allow_EmptyCells_Message, Properties.Resources.Msg_Export_Allow_EmptyCells_Title, MessageBoxButtons.YesNo, MessageBoxIcon.Warning);
				if (result != DialogResult.Yes)
				{
					return;
				}
			}

			SaveFileDialog saveFileDialog = new SaveFileDialog();
			saveFileDialog.Title = Properties.Resources.ExportDialog_Title;
			saveFileDialog.AddExtension = true;
			saveFileDialog.Filter = Properties.Resources.ExportDialog_Filter;
			// Keeps reopening the save dialog until the user cancels or confirms a name.
			// Cancelling resets the grid's cell background to white and returns without raising
			// the save event.
			while (true)
			{
				DialogResult ret = saveFileDialog.ShowDialog();
				if (ret != DialogResult.OK)
				{
					this.dataGridView_TriggerTextList.DefaultCellStyle.BackColor = System.Drawing.Color.White;
					return;
				}


				// Contains matches "prn" anywhere in the full path and is case-sensitive, so a
				// path such as "C:\prnjobs\a.txt" also triggers the confirmation. Answering No
				// clears the name and shows the dialog again.
				if (saveFileDialog.FileName.Contains("prn"))
				{
					DialogResult result = MessageBox.Show(Properties.Resources.Msg_Export_ByBinaryFile_Confirmation_Message, Properties.Resources.Msg_Export_ByBinaryFile_Confirmation_Title, MessageBoxButtons.YesNo, MessageBoxIcon.Question);
					if (result == DialogResult.Yes)
					{
						break;
					}
					else
					{
						saveFileDialog.FileName = "";
						saveFileDialog.FilterIndex = 0;
					}
				}
				else
				{
					break;
				}
			}

			if (saveTextSearchSettingsEvent == null)
			{
				return;
			}
			saveTextSearchSettingsEvent(saveFileDialog.FileName);

		}

		private void dataGridView_TriggerTextList_RowsRemoved(object sender, DataGridViewRowsRemovedEventArgs e)
		{
			DataGridView dgv = (DataGridView)sender;
			// Turns adding back on once deleting a row brings Rows.Count below 100. The check is
			// skipped while a row is being moved, because the temporary removal would otherwise
			// change the setting.
			if (!inMovingLine && dgv.Rows.Count < MAX_ROW_COUNT)
			{
				dgv.AllowUserToAddRows = true;
			}
		}

		private void dataGridView_TriggerTextList_CellEndEdit(object sender, DataGridViewCellEventArgs e)
		{
			DataGridView dgv = (DataGridView)sender;
			// Turns adding off once Rows.Count exceeds 100 after an edit; while a row is being
			// moved, the setting is left alone.
			if (!inMovingLine && dgv.Rows.Count > MAX_ROW_COUNT)
			{
				dgv.AllowUserToAddRows = false;
			}

			// Clears the stored editing-control references, so the next EditingControlShowing
			// captures whichever controls the grid supplies.
			if (this.actionComboBoxCellControl != null)
			{
				this.actionComboBoxCellControl.SelectedIndexChanged -= new System.EventHandler(this.actionComboBoxCell_SelectedIndexChanged);
				this.actionComboBoxCellControl.SelectedIndexChanged -= new System.EventHandler(this.actionComboBoxCellControl_DropDown);
				this.actionComboBoxCellControl.SelectedIndexChanged -= new System.EventHandler(this.actionComboBoxCellControl_KeyDown);
				this.actionComboBoxCellControl = null;
			}

			if (this.actionTextBoxCellControl != null)
			{
				this.actionTextBoxCellControl.Click -= new System.EventHandler(this.actionTextBoxCell_Enter);
				this.actionTextBoxCellControl = null;
			}
		}

		/// <summary>
		/// Runs when the grid shows an editing control. For an Action cell it attaches handlers
		/// that track the previous action and report changes. For an ActionParameter text cell
		/// whose action is BinaryFile, it opens a file dialog straight away.
		/// </summary>
		private void dataGridView_TriggerTextList_EditingControlShowing(object sender, DataGridViewEditingControlShowingEventArgs e)
		{
			// 各セルが編集アイテムに変化した時に実行される

			if (e.Control is DataGridViewComboBoxEditingControl)
			{
				DataGridView dgv = (DataGridView)sender;
				if (dgv.CurrentCell.OwningColumn.Name == "Action")
				{
					this.actionComboBoxCellControl = (DataGridViewComboBoxEditingControl)e.Control;

					this.actionComboBoxCellControl.KeyDown += new KeyEventHandler(this.actionComboBoxCellControl_KeyDown);
					this.actionComboBoxCellControl.DropDown += new EventHandler(this.actionComboBoxCellControl_DropDown);
					actionComboBoxCellControl.SelectedIndexChanged += new EventHandler(actionComboBoxCell_SelectedIndexChanged);
				}
			}
			else if (e.Control is DataGridViewTextBoxEditingControl)
			{
				DataGridView dgv = (DataGridView)sender;
				if (dgv.CurrentCell.OwningColumn.Name == "ActionParameter")
				{

					this.actionTextBoxCellControl = (DataGridViewTextBoxEditingControl)e.Control;

					this.actionTextBoxCellControl.Enter += new EventHandler(this.actionTextBoxCell_Enter);


					// print binary fileが選択された時は、ファイル指定ダイアログも出力する
					if ((string)dgv["Action", dgv.CurrentCellAddress.Y].Value == Properties.Resources.ActionType_BinaryFile)
					{
						OpenFileDialog ofDlg = new OpenFileDialog();
						ofDlg.Title = Properties.Resources.BainaryFileDialog_Title;
						ofDlg.CheckFileExists = true;
						ofDlg.CheckPathExists = true;
						ofDlg.Filter = Properties.Resources.BainaryFileDialog_Filter;

						DialogResult ret = ofDlg.ShowDialog();
						if (ret == DialogResult.OK)
						{
							string path = ofDlg.FileName;
							System.IO.FileInfo fileInfo = new System.IO.FileInfo(path);
							// A file larger than 7680 bytes is rejected with a message, and the
							// cell keeps its previous value. If the dialog is cancelled, the cell
							// also keeps its value and stays in edit mode.
							if (fileInfo.Length > MAX_FILE_SIZE)
							{
								string msg = string.Format(Properties.Resources.Msg_TooBigFileSize_Message, MAX_FILE_SIZE);
								MsgBox.Factory.I.New_MsgBoxProvider().Show(msg, Properties.Resources.Msg_TooBigFileSize_Title, MessageBoxButtons.OK, MessageBoxIcon.Error);
								return;
							}
							dgv["ActionParameter", dgv.CurrentCellAddress.Y].Value = path;
							e.Control.Text = path; // EndEdit commits the editing box, which may still hold its previous text
							dgv.EndEdit();
						}
					}
				}
			}
		}

		/// <summary>
		/// Stores the action shown before a key press, so that SelectedIndexChanged can report
		/// which action is being replaced.
		/// </summary>
		private void actionComboBoxCellControl_KeyDown(object sender, EventArgs e)
		{
			DataGridViewComboBoxEditingControl actionComboBoxCell = (DataGridViewComboBoxEditingControl)sender;

			beforeActionType = (string)actionComboBoxCell.EditingControlFormattedValue;
		}

		private void actionComboBoxCellControl_DropDown(object sender, EventArgs e)
		{
			// Widens the list so that the longest action name fits, then stores the current action
			// as the previous one.
			AdjustWidthComboBox_DropDown(sender, e);

			DataGridViewComboBoxEditingControl actionComboBoxCell = (DataGridViewComboBoxEditingControl)sender;
			beforeActionType = (string)actionComboBoxCell.EditingControlFormattedValue;
		}

		/// <summary>
		/// Static, so every FunctionView instance shares one previous-action value.
		/// </summary>
		private static string beforeActionType = "";
		/// <summary>
		/// Passes the current cell, the previous action and the newly selected action to the
		/// subscriber, then makes the new action the previous one. For example, changing "Cut" to
		/// "Logo" raises (cell, "Cut", "Logo"), and a later change then reports "Logo" as the
		/// previous action.
		/// </summary>
		private void actionComboBoxCell_SelectedIndexChanged(object sender, EventArgs e)
		{
			if (changeActionTypeEvent == null)
			{
				return;
			}
			changeActionTypeEvent(dataGridView_TriggerTextList.CurrentCell, beforeActionType, (string)actionComboBoxCellControl.SelectedItem);
			beforeActionType = (string)this.actionComboBoxCellControl.SelectedItem;
		}

		private void actionTextBoxCell_Enter(object sender, EventArgs e)
		{
			DataGridViewTextBoxEditingControl textBox = (DataGridViewTextBoxEditingControl)sender;
			// An editing box that arrives with a black background is switched to white when it is
			// entered; any other colour is left as it is.
			if (textBox.BackColor == Color.Black)
			{
				textBox.BackColor = Color.White;
			}
		}

		/// <summary>
		/// Sends the selected rows to the printer. Only their action and parameter cells are
		/// checked, so a blank trigger text does not stop the run. The first failing row shows an
		/// error and stops the whole run.
		/// </summary>
		private void button_RunSelectedActions_Click(object sender, EventArgs e)
		{
			dataGridView_TriggerTextList.EndEdit();
			DataGridViewSelectedRowCollection selectedRows = dataGridView_TriggerTextList.SelectedRows;
			if (selectedRows.Count == 0)
			{
				MsgBox.Factory.I.New_MsgBoxProvider().Show(Properties.Resources.Msg_UnselectedLines_Message, Properties.Resources.Msg_UnselectedLines_Title, MessageBoxButtons.OK, MessageBoxIcon.Error);
				return;
			}

			List<DataGridViewRow> inputRowList = new List<DataGridViewRow>();

			bool canSearch = codepage.canSearch();

			foreach (DataGridViewRow row in selectedRows)
			{
				if (row.IsNewRow)
				{
					continue;
				}

				if (this.existBlankActionCellsInRow(row))
				{
					MsgBox.Factory.I.New_MsgBoxProvider().Show(Properties.Resources.Msg_BlankCellFound_Message, Properties.Resources.Msg_BlankCellFound_Title, MessageBoxButtons.OK, MessageBoxIcon.Error);
					return;
				}

				if ( (!canSearch) && this.existInvalidActionParameterCellsInRow(row))
				{
					MsgBox.Factory.I.New_MsgBoxProvider().Show(Properties.Resources.Msg_InvalidText, Properties.Resources.Msg_BlankCellFound_Title, MessageBoxButtons.OK, MessageBoxIcon.Error);
					return;
				}

				


				inputRowList.Add(row);

			}

			// For these models the key-code check covers every row in the grid, not only the
			// selected ones.
			if (model == PrinterModel.QS_260II || model == PrinterModel.QS_260IIW || model == PrinterModel.QS_2000II)
			{
				string errorMessage;
				if (existInvalidKeyCodeCells(out errorMessage))
				{
					MsgBox.Factory.I.New_MsgBoxProvider().Show(errorMessage, Properties.Resources.Msg_BlankCellFound_Title, MessageBoxButtons.OK, MessageBoxIcon.Error);
					return;
				}
			}


			// 行の順に並び替える
			inputRowList.Sort(
					delegate(DataGridViewRow x, DataGridViewRow y)
					{
						// SelectedRows may not be in grid order, so the list is sorted ascending
						// by index. For example, selecting rows 5 and then 2 sends [2, 5].
						return x.Index.CompareTo(y.Index);
					}
			);

			if (sendTextSearchMacroDataToPrinterEvent == null)
			{
				return;
			}

			sendTextSearchMacroDataToPrinterEvent(inputRowList);

		}

		/// <summary>
		/// 確定前の編集内容を検証後に呼び出されるイベント
		/// トリガーテキストの文字列長・チェックを行う
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		private void dataGridView_TriggerTextList_CellValidating(object sender, DataGridViewCellValidatingEventArgs e)
		{
			// Runs before an edit is committed. A blank trigger text, or one longer than 32 bytes
			// in the current code page, cancels the commit and keeps the cell in edit mode. In a
			// code page where each character takes two bytes, 17 characters give 34 bytes and are
			// rejected.
			DataGridView dgv = (DataGridView)sender;

			if ((e.RowIndex == dgv.NewRowIndex) || !dgv.IsCurrentCellDirty) return;

			if (dgv.Columns[e.ColumnIndex].Name == "TriggerText")
			{
				string newValue = e.FormattedValue.ToString();

				if (newValue == "")
				{
					dgv.Rows[e.RowIndex].ErrorText = Properties.Resources.Msg_BlankCell;
					e.Cancel = true; //値は変わらない
					return;
				}

				if (codepage.GetByteCount(newValue) > MAX_TRIGGER_TEXT_BYTELENGTH)
				{
					string str = string.Format(Properties.Resources.Msg_TooLongString, MAX_TRIGGER_TEXT_BYTELENGTH);
					dgv.Rows[e.RowIndex].ErrorText = str;

					e.Cancel = true; //値は変わらない
					return;
				}
			}
		}

		/// <summary>
		/// テキスト入力後に呼び出されるイベント
		/// トリガーテキストの文字列長・チェックを行う
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		private void dataGridView_TriggerTextList_CellValidated(object sender, DataGridViewCellEventArgs e)
		{
			// Runs only for a row that already carries an error. It checks the trigger text,
			// action and parameter again, and clears ErrorText only when all three pass.
			DataGridView dgv = (DataGridView)sender;

			if (e.RowIndex != dgv.NewRowIndex)
			{
				if (dgv.Rows[e.RowIndex].ErrorText == "")
				{
					return;
				}

				string colName = dgv.Columns[e.ColumnIndex].Name;

				if (colName == "TriggerText")
				{
					// Reads CurrentCell rather than the validated cell, on the assumption that
					// they are the same cell.
					string newValue = (string)dgv.CurrentCell.Value;
					if (newValue == null || newValue == "")
					{
						dgv.Rows[e.RowIndex].ErrorText = Properties.Resources.Msg_BlankCell;
						return;
					}

					if (codepage.GetByteCount(newValue) > MAX_TRIGGER_TEXT_BYTELENGTH)
					{
						string str = string.Format(Properties.Resources.Msg_TooLongString, MAX_TRIGGER_TEXT_BYTELENGTH);
						dgv.Rows[e.RowIndex].ErrorText = str;
						return;
					}
				}

				DataGridViewCell cell = dgv["Action", e.RowIndex];
				if (cell.Value == null)
				{
					dgv.Rows[e.RowIndex].ErrorText = Properties.Resources.Msg_BlankCell;
					return;
				}
				DataGridViewCell v = dgv["ActionParameter", e.RowIndex];
				if (v.Value == null)
				{
					dgv.Rows[e.RowIndex].ErrorText = Properties.Resources.Msg_BlankCell;
					return;
				}

				dgv.Rows[e.RowIndex].ErrorText = null;
			}
		}
		/// <summary>
		/// 上へボタンを押下で呼び出されるイベント
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		private void upToolStripMenuItem_Click(object sender, EventArgs e)
		{
			// Moves the current row up by taking the row above it and reinserting that row one
			// position lower. For example, with A at 0 and B at 1 and B current, removing A leaves
			// B at 0, and inserting A at 1 gives B, A. Opening disables this item on row 0.
			int indexOfRow = dataGridView_TriggerTextList.CurrentRow.Index;

			// When the current row is at or beyond the last allowed position, adding new rows is
			// turned off.
			if (indexOfRow >= MAX_ROW_COUNT - 1)
			{
				dataGridView_TriggerTextList.AllowUserToAddRows = false;
			}

			this.inMovingLine = true;

			DataGridViewRow row = dataGridView_TriggerTextList.Rows[indexOfRow - 1];
			dataGridView_TriggerTextList.Rows.RemoveAt(indexOfRow - 1);
			dataGridView_TriggerTextList.Rows.Insert(indexOfRow, row);

			this.inMovingLine = false;

		}

		/// <summary>
		/// 下へボタンを押下で呼び出されるイベント
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		private void downToolStripMenuItem_Click(object sender, EventArgs e)
		{
			// Removes the current row and reinserts it one position lower. For example, with A
			// current at 0 above B, the result is B, A. Opening disables this item when the next
			// row is the new row or would be past the limit.
			this.inMovingLine = true;

			int indexOfRow = dataGridView_TriggerTextList.CurrentRow.Index;

			DataGridViewRow row = dataGridView_TriggerTextList.Rows[indexOfRow];
			dataGridView_TriggerTextList.Rows.RemoveAt(indexOfRow);

			dataGridView_TriggerTextList.Rows.Insert(indexOfRow + 1, row);

			this.inMovingLine = false;

		}

		/// <summary>
		/// 削除ボタンを押下で呼び出されるイベント
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		private void deleteToolStripMenuItem_Click(object sender, EventArgs e)
		{

			// Removes the current row; RowsRemoved then turns adding back on if the count falls
			// below the limit.
			int indexOfRow = dataGridView_TriggerTextList.CurrentRow.Index;

			dataGridView_TriggerTextList.Rows.RemoveAt(indexOfRow);

		}

		/// <summary>
		/// コピー＆貼りつけボタンを押下で呼び出されるイベント
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		private void copyPasteToolStripMenuItem_Click(object sender, EventArgs e)
		{
			// Inserts a copy directly below the current row. The enabled flag, trigger text and
			// action are copied as values, while the parameter gets a fresh cell from
			// ActionFactory for the same action before its value is copied over.
			int indexOfRow = dataGridView_TriggerTextList.CurrentRow.Index;

			dataGridView_TriggerTextList.Rows.Insert(indexOfRow + 1, new DataGridViewRow());

			dataGridView_TriggerTextList[0, indexOfRow + 1].Value = dataGridView_TriggerTextList[0, indexOfRow].Value;
			dataGridView_TriggerTextList[1, indexOfRow + 1].Value = dataGridView_TriggerTextList[1, indexOfRow].Value;

			string actionTypeName = (string)dataGridView_TriggerTextList[2, indexOfRow].Value;
			dataGridView_TriggerTextList[2, indexOfRow + 1].Value = actionTypeName;
			if (actionTypeName != null && actionTypeName != "")	// null or "" でここに来ることはないだろうが
			{
				Language syntaxLang = new Language(1041);
				dataGridView_TriggerTextList[3, indexOfRow + 1] = ActionFactory.I.New_Action(model, emulation, actionTypeName, syntaxLang).ParameterCell;
				dataGridView_TriggerTextList[3, indexOfRow + 1].Value = dataGridView_TriggerTextList[3, indexOfRow].Value;
			}
		}

		private void contextMenuStrip_rightClickOnTable_Opening(object sender, CancelEventArgs e)
		{
			// The menu opens only when exactly one selected row is current and it is not the new
			// row.
			if (dataGridView_TriggerTextList.CurrentRow == null)
			{
				e.Cancel = true;
				return;
			}

			if (dataGridView_TriggerTextList.CurrentRow.Index == -1 || dataGridView_TriggerTextList.CurrentRow.IsNewRow || dataGridView_TriggerTextList.SelectedRows.Count != 1)
			{
				e.Cancel = true;
				return;
			}

			ContextMenuStrip contextMenu = (ContextMenuStrip)sender;

			int indexOfRow = dataGridView_TriggerTextList.CurrentRow.Index;


			// Item indexes follow the menu's order: 0 Up, 1 Down, 2 separator, 3 Delete, 4 Copy
			// and paste.
			contextMenu.Items[0].Enabled = (indexOfRow == 0) ? false : true;//上へ
			contextMenu.Items[1].Enabled = (indexOfRow + 1 >= MAX_ROW_COUNT) ? false : (dataGridView_TriggerTextList.Rows[indexOfRow + 1].IsNewRow) ? false : true;//下へ
			contextMenu.Items[3].Enabled = true; //削除


			// At 100 or more rows, counting the new row, both adding rows and the copy command are
			// turned off; below that, both are turned back on.
			if (dataGridView_TriggerTextList.Rows.Count > MAX_ROW_COUNT - 1)
			{
				dataGridView_TriggerTextList.AllowUserToAddRows = false;
				contextMenu.Items[4].Enabled = false; //コピー＆貼りつけ
			}
			else
			{
				dataGridView_TriggerTextList.AllowUserToAddRows = true;
				contextMenu.Items[4].Enabled = true;//コピー＆貼りつけ
			}

		}

		/// <summary>
		/// 行番号表示
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		private void dataGridView_TriggerTextList_RowPostPaint(object sender, DataGridViewRowPostPaintEventArgs e)
		{
			// Draws a 1-based row number 17 pixels right and 4 pixels down from the row's top-left
			// corner, so row index 0 shows "1".
			int number = e.RowIndex + 1;
			int locX, locY;
			locX = e.RowBounds.Location.X;
			locY = e.RowBounds.Location.Y;
			using (SolidBrush b = new SolidBrush(this.dataGridView_TriggerTextList.RowHeadersDefaultCellStyle.ForeColor))
			{
				e.Graphics.DrawString(number.ToString(), this.dataGridView_TriggerTextList.DefaultCellStyle.Font, b, locX + 17, locY + 4);
			}

		}


		private void dataGridView_TriggerTextList_RowHeaderMouseClick(object sender, DataGridViewCellMouseEventArgs e)
		{

			// 現在の DataGridView
			DataGridView dgv = (DataGridView)sender;

			// Clicking a row header commits the cell that is currently being edited.
			dgv.EndEdit();

		}

		/// <summary>
		/// 初期ページ表示時に呼び出されるイベント
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		private void FunctionView_Load(object sender, EventArgs e)
		{
			// Returns before doing anything when there is no subscriber, so row 0 is checked only
			// when a load handler exists. Row 0 must exist at that point.
			if (loadFormEvent == null)
			{
				return;
			}

			// 先頭行の「有効化」項目をチェック状態にする
			dataGridView_TriggerTextList["Enabled_", 0].Value = true;

			loadFormEvent();

			this.leaveFormFlag = false;
		}

		/// <summary>
		/// Set by FunctionView_Leave and cleared by FunctionView_Load or by the next CellEnter.
		/// </summary>
		private bool leaveFormFlag = false;
		/// <summary>
		/// 呼び出し画面非表示時に呼び出されるイベント
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		private void FunctionView_Leave(object sender, EventArgs e)
		{
			// Runs on the grid's Validated event. It sets the flag before EndEdit so that the cell
			// entry that follows is ignored, then raises the leave event.
			if (leaveFormEvent == null)
			{
				return;
			}

			this.leaveFormFlag = true;

			dataGridView_TriggerTextList.EndEdit();

			this.leaveFormEvent();
		}

		/// <summary>
		/// form破棄時に呼び出されるイベント
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		private void FunctionView_LeaveWithoutDataGridView(object sender, EventArgs e)
		{
			// Runs on Disposed and raises the subscriber's leave handler without committing any
			// grid edit.
			if (leaveFormEventWithoutDataGridView == null)
			{
				return;
			}

			this.leaveFormEventWithoutDataGridView();
		}

		private void dataGridView_TriggerTextList_RowsAdded(object sender, DataGridViewRowsAddedEventArgs e)
		{
			DataGridView dgv = (DataGridView)sender;
			DataGridViewRow row = dgv.Rows[e.RowIndex];
			// Only the row at e.RowIndex is looked at; when that row is the new row, its enabled
			// box is checked by default.
			if (row.IsNewRow)
			{
				dgv["Enabled_", e.RowIndex].Value = true;
			}
		}

		private void dataGridView_TriggerTextList_CellContentDoubleClick(object sender, DataGridViewCellEventArgs e)
		{
			// Row 0 and header rows are ignored. On later rows, a double-click in a text cell
			// restarts editing with the whole text selected.
			if (e.RowIndex <= 0)
			{
				return;
			}

			DataGridView dgv = (DataGridView)sender;

			if (dgv[e.ColumnIndex, e.RowIndex].GetType().Equals(typeof(DataGridViewTextBoxCell)))
			{
				dgv.EndEdit();
				dgv.BeginEdit(true);
			}

		}

		#region コンボボックスの幅調整関数

		// コンボボックスのドロップダウンリストが表示されたときの処理
		private void AdjustWidthComboBox_DropDown(object sender, EventArgs e)
		{
			// Widens the drop-down list so that its longest item fits: text width, plus a scroll
			// bar's width when there are more items than MaxDropDownItems, plus a 30-pixel margin.
			// The width never shrinks. For example, a 150-pixel item with a 17-pixel scroll bar
			// gives 197. Every item must be a string.
			ComboBox senderComboBox = (ComboBox)sender;

			int width = senderComboBox.DropDownWidth;
			Graphics g = senderComboBox.CreateGraphics();
			Font font = senderComboBox.Font;

			// ドロップダウンリストに表示されているアイテムの数が、リストの表示数を超えていれば、スクロールバーの幅も加味する。
			int vertScrollBarWidth =
				(senderComboBox.Items.Count > senderComboBox.MaxDropDownItems) ?
				SystemInformation.VerticalScrollBarWidth : 0;

			int newWidth;
			foreach (string s in senderComboBox.Items)
			{
				newWidth = (int)g.MeasureString(s, font).Width + vertScrollBarWidth + 30;    // 後者はマージン

				if (width < newWidth)
				{
					width = newWidth;
				}
			}

			// When the width is unchanged, it is set to 1 first so that the next assignment is a
			// real change.
			if (senderComboBox.DropDownWidth == width)
			{
				senderComboBox.DropDownWidth = 1;     // Widthを調整してから、DropDownWidthに値を代入する
			}
			senderComboBox.DropDownWidth = width;
		}

		private void comboBox_RepeatCount_DropDown(object sender, EventArgs e)
		{
			AdjustWidthComboBox_DropDown(sender, e);
		}

		private void comboBox_TextPrinting_DropDown(object sender, EventArgs e)
		{
			AdjustWidthComboBox_DropDown(sender, e);
		}

		#endregion

		#endregion
	}
}
