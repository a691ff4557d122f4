namespace Jalmetix.PrinterUtility.LogoStoreFn2 {
	partial class LogoStoreView {
		private System.ComponentModel.IContainer components = null;

		protected override void Dispose(bool disposing) {
			if(disposing && (components != null)) {
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		#region Component Designer generated code

		private void InitializeComponent() {
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(LogoStoreView));
			this.button_StoreLogos = new System.Windows.Forms.Button();
			this.button_ReloadPrinterInfo = new System.Windows.Forms.Button();
			this.label_FreeArea = new System.Windows.Forms.Label();
			this.button_TestPrintStoredLogo = new System.Windows.Forms.Button();
			this.button_DeleteStoredLogo = new System.Windows.Forms.Button();
			this.groupBox_LogoQueue = new System.Windows.Forms.GroupBox();
			this.tableLayoutPanel1 = new System.Windows.Forms.TableLayoutPanel();
			this.listViewLogoList = new System.Windows.Forms.ListView();
			this.columnHeaderKeyCode = new System.Windows.Forms.ColumnHeader();
			this.columnHeaderName = new System.Windows.Forms.ColumnHeader();
			this.columnHeaderSize = new System.Windows.Forms.ColumnHeader();
			this.button_AddLogo = new System.Windows.Forms.Button();
			this.pictureBox_Preview = new System.Windows.Forms.PictureBox();
			this.button_Import = new System.Windows.Forms.Button();
			this.button_DeleteLogo = new System.Windows.Forms.Button();
			this.button_Export = new System.Windows.Forms.Button();
			this.label_Preview = new System.Windows.Forms.Label();
			this.label_PreviewSize = new System.Windows.Forms.Label();
			this.button_TestPrintLogo = new System.Windows.Forms.Button();
			this.button_EditLogo = new System.Windows.Forms.Button();
			this.groupBox_PrinterLogoMemory = new System.Windows.Forms.GroupBox();
			this.tableLayoutPanel2 = new System.Windows.Forms.TableLayoutPanel();
			this.panel2 = new System.Windows.Forms.Panel();
			this.button_TestPrintAllStoredLogo = new System.Windows.Forms.Button();
			this.button_ClearAllLogos = new System.Windows.Forms.Button();
			this.listView_StoredKeyCode = new System.Windows.Forms.ListView();
			this.columnHeader1 = new System.Windows.Forms.ColumnHeader();
			this.columnHeader2 = new System.Windows.Forms.ColumnHeader();
			this.panel1 = new System.Windows.Forms.Panel();
			this.label_PrinterNVTitle = new System.Windows.Forms.Label();
			this.label_StoredArea = new System.Windows.Forms.Label();
			this.label_TotalCapacityTitle = new System.Windows.Forms.Label();
			this.label_StoredAreaTitle = new System.Windows.Forms.Label();
			this.label_FreeAreaTitle = new System.Windows.Forms.Label();
			this.label_TotalCapacity = new System.Windows.Forms.Label();
			this.label_RestTitle = new System.Windows.Forms.Label();
			this.label_Rest = new System.Windows.Forms.Label();
			this.tableLayoutPanel3 = new System.Windows.Forms.TableLayoutPanel();
			this.panel3 = new System.Windows.Forms.Panel();
			this.groupBox_LogoQueue.SuspendLayout();
			this.tableLayoutPanel1.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.pictureBox_Preview)).BeginInit();
			this.groupBox_PrinterLogoMemory.SuspendLayout();
			this.tableLayoutPanel2.SuspendLayout();
			this.panel2.SuspendLayout();
			this.panel1.SuspendLayout();
			this.tableLayoutPanel3.SuspendLayout();
			this.panel3.SuspendLayout();
			this.SuspendLayout();
			// 
			// button_StoreLogos
			// 
			this.button_StoreLogos.AccessibleDescription = null;
			this.button_StoreLogos.AccessibleName = null;
			resources.ApplyResources(this.button_StoreLogos, "button_StoreLogos");
			this.button_StoreLogos.AutoEllipsis = true;
			this.button_StoreLogos.BackgroundImage = null;
			this.button_StoreLogos.Name = "button_StoreLogos";
			this.button_StoreLogos.UseVisualStyleBackColor = true;
			this.button_StoreLogos.Click += new System.EventHandler(this.buttonStoreLogo_Click);
			// 
			// button_ReloadPrinterInfo
			// 
			this.button_ReloadPrinterInfo.AccessibleDescription = null;
			this.button_ReloadPrinterInfo.AccessibleName = null;
			resources.ApplyResources(this.button_ReloadPrinterInfo, "button_ReloadPrinterInfo");
			this.button_ReloadPrinterInfo.AutoEllipsis = true;
			this.button_ReloadPrinterInfo.BackgroundImage = null;
			this.button_ReloadPrinterInfo.Name = "button_ReloadPrinterInfo";
			this.button_ReloadPrinterInfo.UseVisualStyleBackColor = true;
			this.button_ReloadPrinterInfo.Click += new System.EventHandler(this.buttonReloadStoredKeycode_Click);
			// 
			// label_FreeArea
			// 
			this.label_FreeArea.AccessibleDescription = null;
			this.label_FreeArea.AccessibleName = null;
			resources.ApplyResources(this.label_FreeArea, "label_FreeArea");
			this.label_FreeArea.Font = null;
			this.label_FreeArea.Name = "label_FreeArea";
			// 
			// button_TestPrintStoredLogo
			// 
			this.button_TestPrintStoredLogo.AccessibleDescription = null;
			this.button_TestPrintStoredLogo.AccessibleName = null;
			resources.ApplyResources(this.button_TestPrintStoredLogo, "button_TestPrintStoredLogo");
			this.button_TestPrintStoredLogo.AutoEllipsis = true;
			this.button_TestPrintStoredLogo.BackgroundImage = null;
			this.button_TestPrintStoredLogo.Name = "button_TestPrintStoredLogo";
			this.button_TestPrintStoredLogo.UseVisualStyleBackColor = true;
			this.button_TestPrintStoredLogo.Click += new System.EventHandler(this.buttonTestPrintStoredLogo_Click);
			// 
			// button_DeleteStoredLogo
			// 
			this.button_DeleteStoredLogo.AccessibleDescription = null;
			this.button_DeleteStoredLogo.AccessibleName = null;
			resources.ApplyResources(this.button_DeleteStoredLogo, "button_DeleteStoredLogo");
			this.button_DeleteStoredLogo.AutoEllipsis = true;
			this.button_DeleteStoredLogo.BackgroundImage = null;
			this.button_DeleteStoredLogo.Name = "button_DeleteStoredLogo";
			this.button_DeleteStoredLogo.UseVisualStyleBackColor = true;
			this.button_DeleteStoredLogo.Click += new System.EventHandler(this.buttonDeleteStoredLogo_Click);
			// 
			// groupBox_LogoQueue
			// 
			this.groupBox_LogoQueue.AccessibleDescription = null;
			this.groupBox_LogoQueue.AccessibleName = null;
			resources.ApplyResources(this.groupBox_LogoQueue, "groupBox_LogoQueue");
			this.groupBox_LogoQueue.BackgroundImage = null;
			this.tableLayoutPanel3.SetColumnSpan(this.groupBox_LogoQueue, 3);
			this.groupBox_LogoQueue.Controls.Add(this.tableLayoutPanel1);
			this.groupBox_LogoQueue.Font = null;
			this.groupBox_LogoQueue.Name = "groupBox_LogoQueue";
			this.groupBox_LogoQueue.TabStop = false;
			// 
			// tableLayoutPanel1
			// 
			this.tableLayoutPanel1.AccessibleDescription = null;
			this.tableLayoutPanel1.AccessibleName = null;
			resources.ApplyResources(this.tableLayoutPanel1, "tableLayoutPanel1");
			this.tableLayoutPanel1.BackgroundImage = null;
			this.tableLayoutPanel1.Controls.Add(this.listViewLogoList, 0, 0);
			this.tableLayoutPanel1.Controls.Add(this.button_AddLogo, 1, 1);
			this.tableLayoutPanel1.Controls.Add(this.pictureBox_Preview, 2, 1);
			this.tableLayoutPanel1.Controls.Add(this.button_Import, 1, 4);
			this.tableLayoutPanel1.Controls.Add(this.button_DeleteLogo, 1, 2);
			this.tableLayoutPanel1.Controls.Add(this.button_Export, 1, 3);
			this.tableLayoutPanel1.Controls.Add(this.label_Preview, 2, 0);
			this.tableLayoutPanel1.Controls.Add(this.label_PreviewSize, 2, 4);
			this.tableLayoutPanel1.Controls.Add(this.button_TestPrintLogo, 2, 6);
			this.tableLayoutPanel1.Controls.Add(this.button_EditLogo, 2, 5);
			this.tableLayoutPanel1.Font = null;
			this.tableLayoutPanel1.Name = "tableLayoutPanel1";
			// 
			// listViewLogoList
			// 
			this.listViewLogoList.AccessibleDescription = null;
			this.listViewLogoList.AccessibleName = null;
			resources.ApplyResources(this.listViewLogoList, "listViewLogoList");
			this.listViewLogoList.BackgroundImage = null;
			this.listViewLogoList.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
				this.columnHeaderKeyCode,
				this.columnHeaderName,
				this.columnHeaderSize});
			this.listViewLogoList.Font = null;
			this.listViewLogoList.FullRowSelect = true;
			this.listViewLogoList.GridLines = true;
			this.listViewLogoList.HeaderStyle = System.Windows.Forms.ColumnHeaderStyle.Nonclickable;
			this.listViewLogoList.LabelEdit = true;
			this.listViewLogoList.Name = "listViewLogoList";
			this.tableLayoutPanel1.SetRowSpan(this.listViewLogoList, 7);
			this.listViewLogoList.Sorting = System.Windows.Forms.SortOrder.Ascending;
			this.listViewLogoList.UseCompatibleStateImageBehavior = false;
			this.listViewLogoList.View = System.Windows.Forms.View.Details;
			this.listViewLogoList.AfterLabelEdit += new System.Windows.Forms.LabelEditEventHandler(this.listViewLogoList_AfterLabelEdit);
			this.listViewLogoList.SelectedIndexChanged += new System.EventHandler(this.listViewLogoList_SelectedIndexChanged);
			this.listViewLogoList.SizeChanged += new System.EventHandler(this.listViewLogoList_SizeChanged);
			this.listViewLogoList.DoubleClick += new System.EventHandler(this.listViewLogoList_DoubleClick);
			this.listViewLogoList.KeyDown += new System.Windows.Forms.KeyEventHandler(this.listViewLogoList_KeyDown);
			// 
			// columnHeaderKeyCode
			// 
			resources.ApplyResources(this.columnHeaderKeyCode, "columnHeaderKeyCode");
			// 
			// columnHeaderName
			// 
			resources.ApplyResources(this.columnHeaderName, "columnHeaderName");
			// 
			// columnHeaderSize
			// 
			resources.ApplyResources(this.columnHeaderSize, "columnHeaderSize");
			// 
			// button_AddLogo
			// 
			this.button_AddLogo.AccessibleDescription = null;
			this.button_AddLogo.AccessibleName = null;
			resources.ApplyResources(this.button_AddLogo, "button_AddLogo");
			this.button_AddLogo.AutoEllipsis = true;
			this.button_AddLogo.BackgroundImage = null;
			this.button_AddLogo.Name = "button_AddLogo";
			this.button_AddLogo.UseVisualStyleBackColor = true;
			this.button_AddLogo.Click += new System.EventHandler(this.buttonAdd_Click);
			// 
			// pictureBox_Preview
			// 
			this.pictureBox_Preview.AccessibleDescription = null;
			this.pictureBox_Preview.AccessibleName = null;
			resources.ApplyResources(this.pictureBox_Preview, "pictureBox_Preview");
			this.pictureBox_Preview.BackColor = System.Drawing.Color.Silver;
			this.pictureBox_Preview.BackgroundImage = null;
			this.pictureBox_Preview.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.pictureBox_Preview.Font = null;
			this.pictureBox_Preview.ImageLocation = null;
			this.pictureBox_Preview.Name = "pictureBox_Preview";
			this.tableLayoutPanel1.SetRowSpan(this.pictureBox_Preview, 3);
			this.pictureBox_Preview.TabStop = false;
			// 
			// button_Import
			// 
			this.button_Import.AccessibleDescription = null;
			this.button_Import.AccessibleName = null;
			resources.ApplyResources(this.button_Import, "button_Import");
			this.button_Import.AutoEllipsis = true;
			this.button_Import.BackgroundImage = null;
			this.button_Import.Name = "button_Import";
			this.tableLayoutPanel1.SetRowSpan(this.button_Import, 2);
			this.button_Import.UseVisualStyleBackColor = true;
			this.button_Import.Click += new System.EventHandler(this.buttonImport_Click);
			// 
			// button_DeleteLogo
			// 
			this.button_DeleteLogo.AccessibleDescription = null;
			this.button_DeleteLogo.AccessibleName = null;
			resources.ApplyResources(this.button_DeleteLogo, "button_DeleteLogo");
			this.button_DeleteLogo.AutoEllipsis = true;
			this.button_DeleteLogo.BackgroundImage = null;
			this.button_DeleteLogo.Name = "button_DeleteLogo";
			this.button_DeleteLogo.UseVisualStyleBackColor = true;
			this.button_DeleteLogo.Click += new System.EventHandler(this.buttonDelete_Click);
			// 
			// button_Export
			// 
			this.button_Export.AccessibleDescription = null;
			this.button_Export.AccessibleName = null;
			resources.ApplyResources(this.button_Export, "button_Export");
			this.button_Export.AutoEllipsis = true;
			this.button_Export.BackgroundImage = null;
			this.button_Export.Name = "button_Export";
			this.button_Export.UseVisualStyleBackColor = true;
			this.button_Export.Click += new System.EventHandler(this.buttonExport_Click);
			// 
			// label_Preview
			// 
			this.label_Preview.AccessibleDescription = null;
			this.label_Preview.AccessibleName = null;
			resources.ApplyResources(this.label_Preview, "label_Preview");
			this.label_Preview.Font = null;
			this.label_Preview.Name = "label_Preview";
			// 
			// label_PreviewSize
			// 
			this.label_PreviewSize.AccessibleDescription = null;
			this.label_PreviewSize.AccessibleName = null;
			resources.ApplyResources(this.label_PreviewSize, "label_PreviewSize");
			this.label_PreviewSize.Font = null;
			this.label_PreviewSize.Name = "label_PreviewSize";
			// 
			// button_TestPrintLogo
			// 
			this.button_TestPrintLogo.AccessibleDescription = null;
			this.button_TestPrintLogo.AccessibleName = null;
			resources.ApplyResources(this.button_TestPrintLogo, "button_TestPrintLogo");
			this.button_TestPrintLogo.AutoEllipsis = true;
			this.button_TestPrintLogo.BackgroundImage = null;
			this.button_TestPrintLogo.Name = "button_TestPrintLogo";
			this.button_TestPrintLogo.UseVisualStyleBackColor = true;
			this.button_TestPrintLogo.Click += new System.EventHandler(this.buttonTestPrint_Click);
			// 
			// button_EditLogo
			// 
			this.button_EditLogo.AccessibleDescription = null;
			this.button_EditLogo.AccessibleName = null;
			resources.ApplyResources(this.button_EditLogo, "button_EditLogo");
			this.button_EditLogo.AutoEllipsis = true;
			this.button_EditLogo.BackgroundImage = null;
			this.button_EditLogo.Name = "button_EditLogo";
			this.button_EditLogo.UseVisualStyleBackColor = true;
			this.button_EditLogo.Click += new System.EventHandler(this.buttonEdit_Click);
			// 
			// groupBox_PrinterLogoMemory
			// 
			this.groupBox_PrinterLogoMemory.AccessibleDescription = null;
			this.groupBox_PrinterLogoMemory.AccessibleName = null;
			resources.ApplyResources(this.groupBox_PrinterLogoMemory, "groupBox_PrinterLogoMemory");
			this.groupBox_PrinterLogoMemory.BackgroundImage = null;
			this.tableLayoutPanel3.SetColumnSpan(this.groupBox_PrinterLogoMemory, 3);
			this.groupBox_PrinterLogoMemory.Controls.Add(this.tableLayoutPanel2);
			this.groupBox_PrinterLogoMemory.Font = null;
			this.groupBox_PrinterLogoMemory.Name = "groupBox_PrinterLogoMemory";
			this.groupBox_PrinterLogoMemory.TabStop = false;
			// 
			// tableLayoutPanel2
			// 
			this.tableLayoutPanel2.AccessibleDescription = null;
			this.tableLayoutPanel2.AccessibleName = null;
			resources.ApplyResources(this.tableLayoutPanel2, "tableLayoutPanel2");
			this.tableLayoutPanel2.BackgroundImage = null;
			this.tableLayoutPanel2.Controls.Add(this.panel2, 1, 0);
			this.tableLayoutPanel2.Controls.Add(this.listView_StoredKeyCode, 0, 0);
			this.tableLayoutPanel2.Controls.Add(this.panel1, 2, 0);
			this.tableLayoutPanel2.Font = null;
			this.tableLayoutPanel2.Name = "tableLayoutPanel2";
			// 
			// panel2
			// 
			this.panel2.AccessibleDescription = null;
			this.panel2.AccessibleName = null;
			resources.ApplyResources(this.panel2, "panel2");
			this.panel2.BackgroundImage = null;
			this.panel2.Controls.Add(this.button_DeleteStoredLogo);
			this.panel2.Controls.Add(this.button_ReloadPrinterInfo);
			this.panel2.Controls.Add(this.button_TestPrintStoredLogo);
			this.panel2.Controls.Add(this.button_TestPrintAllStoredLogo);
			this.panel2.Controls.Add(this.button_ClearAllLogos);
			this.panel2.Font = null;
			this.panel2.Name = "panel2";
			this.tableLayoutPanel2.SetRowSpan(this.panel2, 6);
			// 
			// button_TestPrintAllStoredLogo
			// 
			this.button_TestPrintAllStoredLogo.AccessibleDescription = null;
			this.button_TestPrintAllStoredLogo.AccessibleName = null;
			resources.ApplyResources(this.button_TestPrintAllStoredLogo, "button_TestPrintAllStoredLogo");
			this.button_TestPrintAllStoredLogo.AutoEllipsis = true;
			this.button_TestPrintAllStoredLogo.BackgroundImage = null;
			this.button_TestPrintAllStoredLogo.Name = "button_TestPrintAllStoredLogo";
			this.button_TestPrintAllStoredLogo.UseVisualStyleBackColor = true;
			this.button_TestPrintAllStoredLogo.Click += new System.EventHandler(this.buttonTestPrintAllStoredLogo_Click);
			// 
			// button_ClearAllLogos
			// 
			this.button_ClearAllLogos.AccessibleDescription = null;
			this.button_ClearAllLogos.AccessibleName = null;
			resources.ApplyResources(this.button_ClearAllLogos, "button_ClearAllLogos");
			this.button_ClearAllLogos.AutoEllipsis = true;
			this.button_ClearAllLogos.BackgroundImage = null;
			this.button_ClearAllLogos.Name = "button_ClearAllLogos";
			this.button_ClearAllLogos.UseVisualStyleBackColor = true;
			this.button_ClearAllLogos.Click += new System.EventHandler(this.buttonDeleteAllStoredLogo_Click);
			// 
			// listView_StoredKeyCode
			// 
			this.listView_StoredKeyCode.AccessibleDescription = null;
			this.listView_StoredKeyCode.AccessibleName = null;
			resources.ApplyResources(this.listView_StoredKeyCode, "listView_StoredKeyCode");
			this.listView_StoredKeyCode.BackgroundImage = null;
			this.listView_StoredKeyCode.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
				this.columnHeader1,
				this.columnHeader2});
			this.listView_StoredKeyCode.Font = null;
			this.listView_StoredKeyCode.FullRowSelect = true;
			this.listView_StoredKeyCode.GridLines = true;
			this.listView_StoredKeyCode.HeaderStyle = System.Windows.Forms.ColumnHeaderStyle.Nonclickable;
			this.listView_StoredKeyCode.Name = "listView_StoredKeyCode";
			this.tableLayoutPanel2.SetRowSpan(this.listView_StoredKeyCode, 6);
			this.listView_StoredKeyCode.Sorting = System.Windows.Forms.SortOrder.Ascending;
			this.listView_StoredKeyCode.UseCompatibleStateImageBehavior = false;
			this.listView_StoredKeyCode.View = System.Windows.Forms.View.Details;
			this.listView_StoredKeyCode.SelectedIndexChanged += new System.EventHandler(this.listView_StoredKeyCode_SelectedIndexChanged);
			// 
			// columnHeader1
			// 
			resources.ApplyResources(this.columnHeader1, "columnHeader1");
			// 
			// columnHeader2
			// 
			resources.ApplyResources(this.columnHeader2, "columnHeader2");
			// 
			// panel1
			// 
			this.panel1.AccessibleDescription = null;
			this.panel1.AccessibleName = null;
			resources.ApplyResources(this.panel1, "panel1");
			this.panel1.BackgroundImage = null;
			this.panel1.Controls.Add(this.label_PrinterNVTitle);
			this.panel1.Controls.Add(this.label_FreeArea);
			this.panel1.Controls.Add(this.label_StoredArea);
			this.panel1.Controls.Add(this.label_TotalCapacityTitle);
			this.panel1.Controls.Add(this.label_StoredAreaTitle);
			this.panel1.Controls.Add(this.label_FreeAreaTitle);
			this.panel1.Controls.Add(this.label_TotalCapacity);
			this.panel1.Font = null;
			this.panel1.Name = "panel1";
			this.tableLayoutPanel2.SetRowSpan(this.panel1, 5);
			// 
			// label_PrinterNVTitle
			// 
			this.label_PrinterNVTitle.AccessibleDescription = null;
			this.label_PrinterNVTitle.AccessibleName = null;
			resources.ApplyResources(this.label_PrinterNVTitle, "label_PrinterNVTitle");
			this.label_PrinterNVTitle.Name = "label_PrinterNVTitle";
			// 
			// label_StoredArea
			// 
			this.label_StoredArea.AccessibleDescription = null;
			this.label_StoredArea.AccessibleName = null;
			resources.ApplyResources(this.label_StoredArea, "label_StoredArea");
			this.label_StoredArea.Font = null;
			this.label_StoredArea.Name = "label_StoredArea";
			// 
			// label_TotalCapacityTitle
			// 
			this.label_TotalCapacityTitle.AccessibleDescription = null;
			this.label_TotalCapacityTitle.AccessibleName = null;
			resources.ApplyResources(this.label_TotalCapacityTitle, "label_TotalCapacityTitle");
			this.label_TotalCapacityTitle.Font = null;
			this.label_TotalCapacityTitle.Name = "label_TotalCapacityTitle";
			// 
			// label_StoredAreaTitle
			// 
			this.label_StoredAreaTitle.AccessibleDescription = null;
			this.label_StoredAreaTitle.AccessibleName = null;
			resources.ApplyResources(this.label_StoredAreaTitle, "label_StoredAreaTitle");
			this.label_StoredAreaTitle.Font = null;
			this.label_StoredAreaTitle.Name = "label_StoredAreaTitle";
			// 
			// label_FreeAreaTitle
			// 
			this.label_FreeAreaTitle.AccessibleDescription = null;
			this.label_FreeAreaTitle.AccessibleName = null;
			resources.ApplyResources(this.label_FreeAreaTitle, "label_FreeAreaTitle");
			this.label_FreeAreaTitle.Font = null;
			this.label_FreeAreaTitle.Name = "label_FreeAreaTitle";
			// 
			// label_TotalCapacity
			// 
			this.label_TotalCapacity.AccessibleDescription = null;
			this.label_TotalCapacity.AccessibleName = null;
			resources.ApplyResources(this.label_TotalCapacity, "label_TotalCapacity");
			this.label_TotalCapacity.Font = null;
			this.label_TotalCapacity.Name = "label_TotalCapacity";
			// 
			// label_RestTitle
			// 
			this.label_RestTitle.AccessibleDescription = null;
			this.label_RestTitle.AccessibleName = null;
			resources.ApplyResources(this.label_RestTitle, "label_RestTitle");
			this.label_RestTitle.Font = null;
			this.label_RestTitle.Name = "label_RestTitle";
			// 
			// label_Rest
			// 
			this.label_Rest.AccessibleDescription = null;
			this.label_Rest.AccessibleName = null;
			resources.ApplyResources(this.label_Rest, "label_Rest");
			this.label_Rest.Font = null;
			this.label_Rest.Name = "label_Rest";
			// 
			// tableLayoutPanel3
			// 
			this.tableLayoutPanel3.AccessibleDescription = null;
			this.tableLayoutPanel3.AccessibleName = null;
			resources.ApplyResources(this.tableLayoutPanel3, "tableLayoutPanel3");
			this.tableLayoutPanel3.BackgroundImage = null;
			this.tableLayoutPanel3.Controls.Add(this.groupBox_PrinterLogoMemory, 0, 2);
			this.tableLayoutPanel3.Controls.Add(this.groupBox_LogoQueue, 0, 0);
			this.tableLayoutPanel3.Controls.Add(this.panel3, 1, 1);
			this.tableLayoutPanel3.Controls.Add(this.button_StoreLogos, 0, 1);
			this.tableLayoutPanel3.Font = null;
			this.tableLayoutPanel3.Name = "tableLayoutPanel3";
			// 
			// panel3
			// 
			this.panel3.AccessibleDescription = null;
			this.panel3.AccessibleName = null;
			resources.ApplyResources(this.panel3, "panel3");
			this.panel3.BackgroundImage = null;
			this.panel3.Controls.Add(this.label_RestTitle);
			this.panel3.Controls.Add(this.label_Rest);
			this.panel3.Font = null;
			this.panel3.Name = "panel3";
			// 
			// LogoStoreView
			// 
			this.AccessibleDescription = null;
			this.AccessibleName = null;
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
			resources.ApplyResources(this, "$this");
			this.BackColor = System.Drawing.Color.White;
			this.BackgroundImage = null;
			this.Controls.Add(this.tableLayoutPanel3);
			this.Name = "LogoStoreView";
			this.Load += new System.EventHandler(this.LogoStoreView_Load);
			this.Leave += new System.EventHandler(this.LogoStoreView_Leave);
			this.groupBox_LogoQueue.ResumeLayout(false);
			this.tableLayoutPanel1.ResumeLayout(false);
			this.tableLayoutPanel1.PerformLayout();
			((System.ComponentModel.ISupportInitialize)(this.pictureBox_Preview)).EndInit();
			this.groupBox_PrinterLogoMemory.ResumeLayout(false);
			this.tableLayoutPanel2.ResumeLayout(false);
			this.panel2.ResumeLayout(false);
			this.panel1.ResumeLayout(false);
			this.panel1.PerformLayout();
			this.tableLayoutPanel3.ResumeLayout(false);
			this.tableLayoutPanel3.PerformLayout();
			this.panel3.ResumeLayout(false);
			this.panel3.PerformLayout();
			this.ResumeLayout(false);

		}

		#endregion

		private System.Windows.Forms.Button button_StoreLogos;
		private System.Windows.Forms.Button button_ReloadPrinterInfo;
		private System.Windows.Forms.Label label_FreeArea;
		private System.Windows.Forms.Button button_TestPrintStoredLogo;
		private System.Windows.Forms.Button button_DeleteStoredLogo;
		private System.Windows.Forms.GroupBox groupBox_LogoQueue;
		private System.Windows.Forms.GroupBox groupBox_PrinterLogoMemory;
		private System.Windows.Forms.Button button_ClearAllLogos;
		private System.Windows.Forms.Button button_TestPrintAllStoredLogo;
		private System.Windows.Forms.Label label_TotalCapacity;
		private System.Windows.Forms.Label label_TotalCapacityTitle;
		private System.Windows.Forms.Label label_FreeAreaTitle;
		private System.Windows.Forms.Label label_StoredAreaTitle;
		private System.Windows.Forms.Label label_StoredArea;
		private System.Windows.Forms.Label label_RestTitle;
		private System.Windows.Forms.Label label_Rest;
		private System.Windows.Forms.Label label_PrinterNVTitle;
		private System.Windows.Forms.TableLayoutPanel tableLayoutPanel2;
		private System.Windows.Forms.Panel panel1;
		private System.Windows.Forms.Panel panel2;
		private System.Windows.Forms.TableLayoutPanel tableLayoutPanel3;
		private System.Windows.Forms.Panel panel3;
		private System.Windows.Forms.ListView listView_StoredKeyCode;
		private System.Windows.Forms.ColumnHeader columnHeader1;
		private System.Windows.Forms.TableLayoutPanel tableLayoutPanel1;
		private System.Windows.Forms.ListView listViewLogoList;
		private System.Windows.Forms.ColumnHeader columnHeaderKeyCode;
		private System.Windows.Forms.ColumnHeader columnHeaderName;
		private System.Windows.Forms.ColumnHeader columnHeaderSize;
		private System.Windows.Forms.Button button_AddLogo;
		private System.Windows.Forms.Button button_EditLogo;
		private System.Windows.Forms.PictureBox pictureBox_Preview;
		private System.Windows.Forms.Button button_TestPrintLogo;
		private System.Windows.Forms.Button button_DeleteLogo;
		private System.Windows.Forms.Button button_Export;
		private System.Windows.Forms.Label label_Preview;
		private System.Windows.Forms.ColumnHeader columnHeader2;
		private System.Windows.Forms.Button button_Import;
		private System.Windows.Forms.Label label_PreviewSize;
	}
}
