/*
 * Shows a modal dialog where the user enters a two-character key code for a logo, beside a preview
 * of the logo's scaled and dithered bitmap. ShowDialog fills the preview, the default code and the
 * range label before showing the form. The text box handler allows OK only for exactly two
 * characters, and the OK handler copies the text into the field that KeyCode returns.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
namespace Jalmetix.PrinterUtility.LogoStoreFn2
{
    public class InputKeyCodeWindow : Form
    {
        private IContainer components;
        private Button button_OK;
        private PictureBox pictureBox1;
        private TextBox textBox_InputKeyCode;
        private Label label_KeyCode;
        private Label label_UsableCharacterTitle;
        private Label label_UsableCharacter;
        private Label label_UsableCharacterCodeRange;
        private Button button_Cancel;
        /// <summary>
        /// Set only by button_OK_Click, so a fresh window closed with Cancel leaves it null.
        /// </summary>
        private string keyCode;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (this.components != null))
            {
                this.components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            ComponentResourceManager resources = new ComponentResourceManager(typeof(InputKeyCodeWindow));
            this.button_OK = new Button();
            this.pictureBox1 = new PictureBox();
            this.textBox_InputKeyCode = new TextBox();
            this.label_KeyCode = new Label();
            this.label_UsableCharacterTitle = new Label();
            this.label_UsableCharacter = new Label();
            this.label_UsableCharacterCodeRange = new Label();
            this.button_Cancel = new Button();
            ((ISupportInitialize)this.pictureBox1).BeginInit();
            base.SuspendLayout();
            this.button_OK.AccessibleDescription = null;
            this.button_OK.AccessibleName = null;
            resources.ApplyResources(this.button_OK, "button_OK");
            this.button_OK.BackgroundImage = null;
            this.button_OK.DialogResult = DialogResult.OK;
            this.button_OK.Font = null;
            this.button_OK.Name = "button_OK";
            this.button_OK.UseVisualStyleBackColor = true;
            this.button_OK.Click += new EventHandler(this.button_OK_Click);
            this.pictureBox1.AccessibleDescription = null;
            this.pictureBox1.AccessibleName = null;
            resources.ApplyResources(this.pictureBox1, "pictureBox1");
            this.pictureBox1.BackColor = Color.Silver;
            this.pictureBox1.BackgroundImage = null;
            this.pictureBox1.BorderStyle = BorderStyle.FixedSingle;
            this.pictureBox1.Font = null;
            this.pictureBox1.ImageLocation = null;
            this.pictureBox1.Name = "pictureBox1";
            this.pictureBox1.TabStop = false;
            this.textBox_InputKeyCode.AccessibleDescription = null;
            this.textBox_InputKeyCode.AccessibleName = null;
            resources.ApplyResources(this.textBox_InputKeyCode, "textBox_InputKeyCode");
            this.textBox_InputKeyCode.BackgroundImage = null;
            this.textBox_InputKeyCode.Font = null;
            this.textBox_InputKeyCode.Name = "textBox_InputKeyCode";
            this.textBox_InputKeyCode.TextChanged += new EventHandler(this.textBox_InputKeyCode_TextChanged);
            this.label_KeyCode.AccessibleDescription = null;
            this.label_KeyCode.AccessibleName = null;
            resources.ApplyResources(this.label_KeyCode, "label_KeyCode");
            this.label_KeyCode.Font = null;
            this.label_KeyCode.Name = "label_KeyCode";
            this.label_UsableCharacterTitle.AccessibleDescription = null;
            this.label_UsableCharacterTitle.AccessibleName = null;
            resources.ApplyResources(this.label_UsableCharacterTitle, "label_UsableCharacterTitle");
            this.label_UsableCharacterTitle.Font = null;
            this.label_UsableCharacterTitle.Name = "label_UsableCharacterTitle";
            this.label_UsableCharacter.AccessibleDescription = null;
            this.label_UsableCharacter.AccessibleName = null;
            resources.ApplyResources(this.label_UsableCharacter, "label_UsableCharacter");
            this.label_UsableCharacter.Font = null;
            this.label_UsableCharacter.Name = "label_UsableCharacter";
            this.label_UsableCharacterCodeRange.AccessibleDescription = null;
            this.label_UsableCharacterCodeRange.AccessibleName = null;
            resources.ApplyResources(this.label_UsableCharacterCodeRange, "label_UsableCharacterCodeRange");
            this.label_UsableCharacterCodeRange.Font = null;
            this.label_UsableCharacterCodeRange.Name = "label_UsableCharacterCodeRange";
            this.button_Cancel.AccessibleDescription = null;
            this.button_Cancel.AccessibleName = null;
            resources.ApplyResources(this.button_Cancel, "button_Cancel");
            this.button_Cancel.BackgroundImage = null;
            this.button_Cancel.DialogResult = DialogResult.Cancel;
            this.button_Cancel.Font = null;
            this.button_Cancel.Name = "button_Cancel";
            this.button_Cancel.UseVisualStyleBackColor = true;
            base.AcceptButton = this.button_OK;
            this.AccessibleDescription = null;
            this.AccessibleName = null;
            resources.ApplyResources(this, "$this");
            base.AutoScaleMode = AutoScaleMode.Font;
            this.BackColor = Color.White;
            this.BackgroundImage = null;
            base.CancelButton = this.button_Cancel;
            base.Controls.Add(this.button_Cancel);
            base.Controls.Add(this.label_UsableCharacterCodeRange);
            base.Controls.Add(this.label_UsableCharacter);
            base.Controls.Add(this.label_UsableCharacterTitle);
            base.Controls.Add(this.label_KeyCode);
            base.Controls.Add(this.textBox_InputKeyCode);
            base.Controls.Add(this.pictureBox1);
            base.Controls.Add(this.button_OK);
            base.FormBorderStyle = FormBorderStyle.FixedDialog;
            this.Icon = null;
            base.MaximizeBox = false;
            base.MinimizeBox = false;
            base.Name = "InputKeyCodeWindow";
            ((ISupportInitialize)this.pictureBox1).EndInit();
            base.ResumeLayout(false);
            base.PerformLayout();
        }

        public string KeyCode
        {
            get
            {
                return this.keyCode;
            }
        }

        public InputKeyCodeWindow()
        {
            this.InitializeComponent();
        }

        internal DialogResult ShowDialog(ILogo logo, IWin32Window owner, string defaultKeyCode)
        {
            Bitmap bitmap = null;
            // Images wider than the preview box are resized to its width; narrower ones are shown
            // at their own size.
            if (logo.ScaledAndDitheredBitmap.Size.Width > this.pictureBox1.Width)
            {
                bitmap = logo.ScaledAndDitheredBitmap.Resize(this.pictureBox1.Width).Bitmap;
            }
            else
            {
                bitmap = logo.ScaledAndDitheredBitmap.Bitmap;
            }
            this.pictureBox1.Image = bitmap;
            // Assigning the default raises TextChanged when it differs from the current text, so
            // the enabled state of OK follows the default code.
            this.textBox_InputKeyCode.Text = defaultKeyCode;
            this.label_UsableCharacterCodeRange.Text = "(" + Properties.Resources.String_AsciiCode + ": 0x20 - 0x7E)";
            return base.ShowDialog();
        }

        private void button_OK_Click(object sender, EventArgs e)
        {
            this.keyCode = this.textBox_InputKeyCode.Text;
            base.Close();
        }

        private void textBox_InputKeyCode_TextChanged(object sender, EventArgs e)
        {
            // Only the length is tested here; the 0x20 - 0x7E range shown in the label is not
            // checked.
            this.button_OK.Enabled = this.textBox_InputKeyCode.Text.Length == 2;
        }
    }
}
