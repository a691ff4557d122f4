namespace Jalmetix.Helpers.WizardControl
{
    partial class Wizard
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(Wizard));
            this.button_next = new System.Windows.Forms.Button();
            this.button_back = new System.Windows.Forms.Button();
            this.panel_paneDisplay = new System.Windows.Forms.Panel();
            this.panelNavigationBar = new System.Windows.Forms.Panel();
            this.panel_cancelSpacer = new System.Windows.Forms.Panel();
            this.button_cancel = new System.Windows.Forms.Button();
            this.button_help = new System.Windows.Forms.Button();
            this.panelNavigationBar.SuspendLayout();
            this.SuspendLayout();
            // 
            // button_next
            // 
            this.button_next.AccessibleDescription = null;
            this.button_next.AccessibleName = null;
            resources.ApplyResources(this.button_next, "button_next");
            this.button_next.BackColor = System.Drawing.SystemColors.Control;
            this.button_next.BackgroundImage = null;
            this.button_next.Name = "button_next";
            this.button_next.UseVisualStyleBackColor = false;
            this.button_next.Click += new System.EventHandler(this.button_next_Click);
            // 
            // button_back
            // 
            this.button_back.AccessibleDescription = null;
            this.button_back.AccessibleName = null;
            resources.ApplyResources(this.button_back, "button_back");
            this.button_back.BackColor = System.Drawing.SystemColors.Control;
            this.button_back.BackgroundImage = null;
            this.button_back.Name = "button_back";
            this.button_back.UseVisualStyleBackColor = false;
            this.button_back.Click += new System.EventHandler(this.button_back_Click);
            // 
            // panel_paneDisplay
            // 
            this.panel_paneDisplay.AccessibleDescription = null;
            this.panel_paneDisplay.AccessibleName = null;
            resources.ApplyResources(this.panel_paneDisplay, "panel_paneDisplay");
            this.panel_paneDisplay.BackgroundImage = null;
            this.panel_paneDisplay.Font = null;
            this.panel_paneDisplay.Name = "panel_paneDisplay";
            // 
            // panelNavigationBar
            // 
            this.panelNavigationBar.AccessibleDescription = null;
            this.panelNavigationBar.AccessibleName = null;
            resources.ApplyResources(this.panelNavigationBar, "panelNavigationBar");
            this.panelNavigationBar.BackgroundImage = null;
            this.panelNavigationBar.Controls.Add(this.button_back);
            this.panelNavigationBar.Controls.Add(this.button_next);
            this.panelNavigationBar.Controls.Add(this.panel_cancelSpacer);
            this.panelNavigationBar.Controls.Add(this.button_cancel);
            this.panelNavigationBar.Controls.Add(this.button_help);
            this.panelNavigationBar.Font = null;
            this.panelNavigationBar.Name = "panelNavigationBar";
            // 
            // panel_cancelSpacer
            // 
            this.panel_cancelSpacer.AccessibleDescription = null;
            this.panel_cancelSpacer.AccessibleName = null;
            resources.ApplyResources(this.panel_cancelSpacer, "panel_cancelSpacer");
            this.panel_cancelSpacer.BackgroundImage = null;
            this.panel_cancelSpacer.Font = null;
            this.panel_cancelSpacer.Name = "panel_cancelSpacer";
            // 
            // button_cancel
            // 
            this.button_cancel.AccessibleDescription = null;
            this.button_cancel.AccessibleName = null;
            resources.ApplyResources(this.button_cancel, "button_cancel");
            this.button_cancel.BackColor = System.Drawing.SystemColors.Control;
            this.button_cancel.BackgroundImage = null;
            this.button_cancel.Name = "button_cancel";
            this.button_cancel.UseVisualStyleBackColor = false;
            this.button_cancel.Click += new System.EventHandler(this.button_cancel_Click);
            // 
            // button_help
            // 
            this.button_help.AccessibleDescription = null;
            this.button_help.AccessibleName = null;
            resources.ApplyResources(this.button_help, "button_help");
            this.button_help.BackColor = System.Drawing.SystemColors.Control;
            this.button_help.BackgroundImage = null;
            this.button_help.Name = "button_help";
            this.button_help.UseVisualStyleBackColor = false;
            this.button_help.Click += new System.EventHandler(this.button_help_Click);
            // 
            // Wizard
            // 
            this.AccessibleDescription = null;
            this.AccessibleName = null;
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackgroundImage = null;
            this.Controls.Add(this.panel_paneDisplay);
            this.Controls.Add(this.panelNavigationBar);
            this.Font = null;
            this.MinimumSize = new System.Drawing.Size(314, 207);
            this.Name = "Wizard";
            this.panelNavigationBar.ResumeLayout(false);
            this.panelNavigationBar.PerformLayout();
            this.ResumeLayout(false);
        }

        #endregion

        private System.Windows.Forms.Button button_next;
        private System.Windows.Forms.Button button_back;
        private System.Windows.Forms.Panel panel_paneDisplay;
        private System.Windows.Forms.Panel panelNavigationBar;
        private System.Windows.Forms.Button button_help;
        private System.Windows.Forms.Button button_cancel;
        private System.Windows.Forms.Panel panel_cancelSpacer;
    }
}
