namespace Jalmetix.PrinterUtility.TroubleshootingFn
{
    partial class PrimaryView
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(PrimaryView));
            this.label_Title = new System.Windows.Forms.Label();
            this.button_PrintFromFile = new System.Windows.Forms.Button();
            this.tableLayoutPanel1 = new System.Windows.Forms.TableLayoutPanel();
            this.treeView_TestNames = new System.Windows.Forms.TreeView();
            this.panel1 = new System.Windows.Forms.Panel();
            this.tableLayoutPanel2 = new System.Windows.Forms.TableLayoutPanel();
            this.button_RunTest = new System.Windows.Forms.Button();
            this.textBox_Description = new System.Windows.Forms.TextBox();
            this.tableLayoutPanel1.SuspendLayout();
            this.panel1.SuspendLayout();
            this.tableLayoutPanel2.SuspendLayout();
            this.SuspendLayout();
            // 
            // label_Title
            // 
            this.label_Title.AccessibleDescription = null;
            this.label_Title.AccessibleName = null;
            resources.ApplyResources(this.label_Title, "label_Title");
            this.label_Title.Name = "label_Title";
            this.label_Title.UseCompatibleTextRendering = true;
            // 
            // button_PrintFromFile
            // 
            this.button_PrintFromFile.AccessibleDescription = null;
            this.button_PrintFromFile.AccessibleName = null;
            resources.ApplyResources(this.button_PrintFromFile, "button_PrintFromFile");
            this.button_PrintFromFile.BackgroundImage = null;
            this.button_PrintFromFile.Font = null;
            this.button_PrintFromFile.MaximumSize = new System.Drawing.Size(155, 41);
            this.button_PrintFromFile.Name = "button_PrintFromFile";
            this.button_PrintFromFile.Click += new System.EventHandler(this.button_PrintFromFile_Click);
            // 
            // tableLayoutPanel1
            // 
            this.tableLayoutPanel1.AccessibleDescription = null;
            this.tableLayoutPanel1.AccessibleName = null;
            resources.ApplyResources(this.tableLayoutPanel1, "tableLayoutPanel1");
            this.tableLayoutPanel1.BackgroundImage = null;
            this.tableLayoutPanel1.Controls.Add(this.button_PrintFromFile, 0, 1);
            this.tableLayoutPanel1.Controls.Add(this.treeView_TestNames, 0, 0);
            this.tableLayoutPanel1.Controls.Add(this.panel1, 2, 0);
            this.tableLayoutPanel1.Font = null;
            this.tableLayoutPanel1.Name = "tableLayoutPanel1";
            // 
            // treeView_TestNames
            // 
            this.treeView_TestNames.AccessibleDescription = null;
            this.treeView_TestNames.AccessibleName = null;
            resources.ApplyResources(this.treeView_TestNames, "treeView_TestNames");
            this.treeView_TestNames.BackgroundImage = null;
            this.treeView_TestNames.Font = null;
            this.treeView_TestNames.HideSelection = false;
            this.treeView_TestNames.HotTracking = true;
            this.treeView_TestNames.ItemHeight = 16;
            this.treeView_TestNames.Name = "treeView_TestNames";
            this.treeView_TestNames.DoubleClick += new System.EventHandler(this.treeView_TestNames_DoubleClick);
            this.treeView_TestNames.AfterSelect += new System.Windows.Forms.TreeViewEventHandler(this.treeView_TestPrintFnNames_AfterSelect);
            // 
            // panel1
            // 
            this.panel1.AccessibleDescription = null;
            this.panel1.AccessibleName = null;
            resources.ApplyResources(this.panel1, "panel1");
            this.panel1.BackgroundImage = null;
            this.panel1.Controls.Add(this.tableLayoutPanel2);
            this.panel1.Font = null;
            this.panel1.Name = "panel1";
            this.panel1.Resize += new System.EventHandler(this.panel1_Resize);
            // 
            // tableLayoutPanel2
            // 
            this.tableLayoutPanel2.AccessibleDescription = null;
            this.tableLayoutPanel2.AccessibleName = null;
            resources.ApplyResources(this.tableLayoutPanel2, "tableLayoutPanel2");
            this.tableLayoutPanel2.BackgroundImage = null;
            this.tableLayoutPanel2.Controls.Add(this.label_Title, 0, 0);
            this.tableLayoutPanel2.Controls.Add(this.button_RunTest, 0, 1);
            this.tableLayoutPanel2.Controls.Add(this.textBox_Description, 0, 3);
            this.tableLayoutPanel2.Font = null;
            this.tableLayoutPanel2.Name = "tableLayoutPanel2";
            // 
            // button_RunTest
            // 
            this.button_RunTest.AccessibleDescription = null;
            this.button_RunTest.AccessibleName = null;
            resources.ApplyResources(this.button_RunTest, "button_RunTest");
            this.button_RunTest.BackgroundImage = null;
            this.button_RunTest.Font = null;
            this.button_RunTest.MaximumSize = new System.Drawing.Size(155, 41);
            this.button_RunTest.Name = "button_RunTest";
            this.button_RunTest.Click += new System.EventHandler(this.button_RunTestPrint_Click);
            // 
            // textBox_Description
            // 
            this.textBox_Description.AccessibleDescription = null;
            this.textBox_Description.AccessibleName = null;
            resources.ApplyResources(this.textBox_Description, "textBox_Description");
            this.textBox_Description.BackColor = System.Drawing.SystemColors.Window;
            this.textBox_Description.BackgroundImage = null;
            this.textBox_Description.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.textBox_Description.Cursor = System.Windows.Forms.Cursors.IBeam;
            this.textBox_Description.Font = null;
            this.textBox_Description.MaximumSize = new System.Drawing.Size(400, 0);
            this.textBox_Description.Name = "textBox_Description";
            this.textBox_Description.ReadOnly = true;
            // 
            // PrimaryView
            // 
            this.AccessibleDescription = null;
            this.AccessibleName = null;
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackgroundImage = null;
            this.Controls.Add(this.tableLayoutPanel1);
            this.Font = null;
            this.Name = "PrimaryView";
            this.tableLayoutPanel1.ResumeLayout(false);
            this.panel1.ResumeLayout(false);
            this.tableLayoutPanel2.ResumeLayout(false);
            this.tableLayoutPanel2.PerformLayout();
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.Label label_Title;
        private System.Windows.Forms.Button button_PrintFromFile;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel1;
        private System.Windows.Forms.Panel panel1;
        private System.Windows.Forms.TreeView treeView_TestNames;
        private System.Windows.Forms.Button button_RunTest;
        private System.Windows.Forms.TextBox textBox_Description;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel2;
    }
}
