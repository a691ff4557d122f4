/*
 * A Windows Forms dialog that lists POS device names and lets the user request the deletion of
 * one. It does not delete anything itself. It raises the delete event with the selected name, and
 * the subscribers act on it, possibly refilling the list through ListPOSDevices. The Delete button
 * is enabled only while an item is selected. Key presses on the list and the buttons are forwarded
 * to the form, so Escape closes the dialog wherever focus is.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using Jalmetix.Helpers.MsgBox;

namespace Jalmetix.PrinterUtility.OPOSRegistryFn
{
    public class AllDeviceListView : Form, IAllDeviceListView
    {
        /// <summary>
        /// Backing delegate for the explicitly implemented delete event; it is null while nobody
        /// subscribes, hence the null check before invoking.
        /// </summary>
        private DeletePOSDeviceEventHandler deletePOSDeviceEventHandlers;

        //error message box Provider
        private IMsgBoxProvider msgBoxProvider;

        private System.ComponentModel.IContainer components = null;
        private System.Windows.Forms.ListBox listBox_POSDevices;
        private System.Windows.Forms.Button button_Close;
        private System.Windows.Forms.Button button_Delete;

        public AllDeviceListView()
        {
            InitializeComponent();
            // The list is still empty here, so this starts with Delete disabled.
            button_Delete_Enable_Helper();

            // Set after InitializeComponent, because that method assigns null to Icon.
            this.Icon = Properties.Resources.AppIcon;

            this.msgBoxProvider = Jalmetix.Helpers.MsgBox.Factory.I.New_MsgBoxProvider();
        }

        event DeletePOSDeviceEventHandler IAllDeviceListView.DeletePOSDevieceEvent
        {
            add { deletePOSDeviceEventHandlers += value; }
            remove { deletePOSDeviceEventHandlers -= value; }
        }


        /// <summary>
        /// Replaces all entries and selects the first, which raises SelectedIndexChanged and
        /// enables Delete; an empty array leaves the index at -1 and Delete disabled.
        /// </summary>
        void IAllDeviceListView.ListPOSDevices(string[] deviceList)
        {
            listBox_POSDevices.Items.Clear();
            listBox_POSDevices.Items.AddRange(deviceList);
            if (listBox_POSDevices.Items.Count > 0)
            {
                listBox_POSDevices.SelectedIndex = 0;
            }
        }

        void IAllDeviceListView.ShowDialog(IWin32Window parent)
        {
            this.ShowDialog(parent);
        }

        string IAllDeviceListView.Title
        {
            set
            {
                this.Text = value;
            }
            get
            {
                return this.Text;
            }
        }

        DialogResult IAllDeviceListView.ShowMessageBox(string text, string caption, MessageBoxButtons buttons, MessageBoxIcon icon)
        {
            return msgBoxProvider.Show(text, caption, buttons,icon);
        }

        // BUTTON_CLICK //
        private void button_Delete_Click(object sender, EventArgs e)
        {
            // Passes the selected name, or null if nothing is selected.
            if(deletePOSDeviceEventHandlers!=null)
                deletePOSDeviceEventHandlers.Invoke((string)listBox_POSDevices.SelectedItem);
            // Checked again because a handler may have changed the list or its selection.
            button_Delete_Enable_Helper();
        }

        private void button_Close_Click(object sender, EventArgs e)
        {
            this.Close();
        }
        

        // OnKeyDown //
        private void listBox_POSDevices_KeyDown(object sender, KeyEventArgs e)
        {
            // Routes the key to the form's KeyDown handler, which closes the dialog on Escape.
            this.OnKeyDown(e);
        }

        private void button_Delete_KeyDown(object sender, KeyEventArgs e)
        {
            this.OnKeyDown(e);
        }

        private void button_Close_KeyDown(object sender, KeyEventArgs e)
        {
            this.OnKeyDown(e);
        }

        private void AllDeviceListView_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Escape)
                this.Close();
        }


        // ACTIVATE/DEACTIVATE delete Button
        private void listBox_POSDevices_SelectedIndexChanged(object sender, EventArgs e)
        {
            button_Delete_Enable_Helper();
        }

        private void button_Delete_Enable_Helper()
        {
            if (listBox_POSDevices.SelectedIndex < 0)
            {
                button_Delete.Enabled = false;
            }
            else
            {
                button_Delete.Enabled = true;
            }
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Takes layout and text from the form's resources and wires the click, key and selection
        /// handlers.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(AllDeviceListView));
            this.listBox_POSDevices = new System.Windows.Forms.ListBox();
            this.button_Close = new System.Windows.Forms.Button();
            this.button_Delete = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // listBox_POSDevices
            // 
            this.listBox_POSDevices.AccessibleDescription = null;
            this.listBox_POSDevices.AccessibleName = null;
            resources.ApplyResources(this.listBox_POSDevices, "listBox_POSDevices");
            this.listBox_POSDevices.BackgroundImage = null;
            this.listBox_POSDevices.Font = null;
            this.listBox_POSDevices.FormattingEnabled = true;
            this.listBox_POSDevices.Name = "listBox_POSDevices";
            this.listBox_POSDevices.SelectedIndexChanged += new System.EventHandler(this.listBox_POSDevices_SelectedIndexChanged);
            this.listBox_POSDevices.KeyDown += new System.Windows.Forms.KeyEventHandler(this.listBox_POSDevices_KeyDown);
            // 
            // button_Close
            // 
            this.button_Close.AccessibleDescription = null;
            this.button_Close.AccessibleName = null;
            resources.ApplyResources(this.button_Close, "button_Close");
            this.button_Close.BackgroundImage = null;
            this.button_Close.Font = null;
            this.button_Close.Name = "button_Close";
            this.button_Close.UseVisualStyleBackColor = true;
            this.button_Close.Click += new System.EventHandler(this.button_Close_Click);
            this.button_Close.KeyDown += new System.Windows.Forms.KeyEventHandler(this.button_Close_KeyDown);
            // 
            // button_Delete
            // 
            this.button_Delete.AccessibleDescription = null;
            this.button_Delete.AccessibleName = null;
            resources.ApplyResources(this.button_Delete, "button_Delete");
            this.button_Delete.BackgroundImage = null;
            this.button_Delete.Font = null;
            this.button_Delete.Name = "button_Delete";
            this.button_Delete.UseVisualStyleBackColor = true;
            this.button_Delete.Click += new System.EventHandler(this.button_Delete_Click);
            this.button_Delete.KeyDown += new System.Windows.Forms.KeyEventHandler(this.button_Delete_KeyDown);
            // 
            // AllDeviceListView
            // 
            this.AccessibleDescription = null;
            this.AccessibleName = null;
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackgroundImage = null;
            this.Controls.Add(this.button_Delete);
            this.Controls.Add(this.button_Close);
            this.Controls.Add(this.listBox_POSDevices);
            this.Font = null;
            this.Icon = null;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "AllDeviceListView";
            this.KeyDown += new System.Windows.Forms.KeyEventHandler(this.AllDeviceListView_KeyDown);
            this.ResumeLayout(false);
        }
    }
}
