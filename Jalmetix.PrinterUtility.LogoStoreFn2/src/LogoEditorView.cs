/*
 * Shows a logo preview in a dialog and turns the user's changes to size, brightness and dithering
 * method, along with test print, export, restore and close, into calls on handlers registered
 * through the Subscribe methods. The form never alters the image itself. The preview changes only
 * when ShowDialog(ILogo) or UpdateLogoPreview passes a bitmap in. Initialize should run before any
 * preview is shown, because the preview sets the size scroll bar's Value to the bitmap width, and
 * that width must already fit the bar's range. Programmatic updates and control handlers share the
 * doingUIUpdates flag.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using Jalmetix.Helpers.MsgBox;
using Jalmetix.PrinterUtility.LogoStoreFn2.Properties;

namespace Jalmetix.PrinterUtility.LogoStoreFn2
{
	internal class LogoEditorView : Form, ILogoEditorView
	{
		private event ChangeBrightnessRequestedHandler changeBrightnessRequestedEvent;
		private event ChangeSizeRequestedHandler changeSizeRequestedEvent;
		private event ChangeDitheringMethodRequestedHandler changeDitheringMethodRequestedEvent;
		private event RestoreOriginalLogoRequestedEventHandler restoreOriginalLogoRequestedEvent;
		private event EditedLogoTestPrintRequestedEventHandler editedLogoTestPrintRequestedEvent;
		private event EditedLogoExportRequestedEventHandler editedLogoExportRequestedEvent;
		private event ClosingLogoEditorWindowRequestedEventHandler closingLogoEditorWindowRequestedEvent;

		/// <summary>
		/// True while the code itself moves the scroll bars and radio buttons, so their change
		/// handlers return early instead of sending the values just shown back to subscribers as
		/// new requests.
		/// </summary>
		private bool doingUIUpdates;

		private IContainer components;
		private TableLayoutPanel tableLayoutPanel_LogoEditView;
		private GroupBox groupBox_Scaling;
		private PictureBox pictureBox_Preview;
		private GroupBox groupBox1;
		private GroupBox groupBox_Brightness;
		private Panel panel_Actions;
		private HScrollBar hScrollBar_Size;
		private HScrollBar hScrollBar_Brightness;
		private Label label_Large;
		private Label label_Small;
		private RadioButton radioButton_Straight_DitheringMethod;
		private RadioButton radioButton_FloydSteirnberg_DitheringMethod;
		private Label label_Brighter;
		private Label label_Darker;
		private Button button_Close;
		private Button button_TestPrint;
		private Button button_RestoreOriginal;
		private Button button_Cancel;
		private Button button_ExportEditedImage;
		private Panel panel_Preview;
		private Label label_CurrentSize;
		private Label label_CurrentBrightness;

		internal LogoEditorView()
		{
			InitializeComponent();
			Icon = Resources.AppIcon;
		}

		DialogResult ILogoEditorView.ShowDialog(ILogo logo)
		{
			// Brightness arrives as a fraction and is shown as a truncated percentage, so a
			// brightness of 0.85 becomes 85.
			UpdateLogoPreview2(logo.ScaledAndDitheredBitmap.Bitmap, logo.DitheringMethod,
			                   (int) (logo.Brightness*100));

			return ShowDialog();
		}

		void ILogoEditorView.UpdateLogoPreview(Bitmap bitmap, DitheringMethod ditheringMethod, int brightness)
		{
			UpdateLogoPreview2(bitmap, ditheringMethod, brightness);
		}

		void UpdateLogoPreview2(Bitmap bitmap, DitheringMethod ditheringMethod, int brightness)
		{
			doingUIUpdates = true;

			pictureBox_Preview.Image = bitmap;

			// A ScrollBar throws ArgumentOutOfRangeException for a Value outside Minimum..Maximum,
			// so the bitmap width must lie within the range set by Initialize. Brightness must lie
			// within 0..209.
			hScrollBar_Size.Value         = bitmap.Width;
			label_CurrentSize.Text        = bitmap.Width + " x " + bitmap.Height + Resources.String_Pixels;
			hScrollBar_Brightness.Value   = brightness;
			label_CurrentBrightness.Text  = brightness + " %";
			
			// Any method other than FloydSteignberg selects the Straight button.
			if (ditheringMethod == DitheringMethod.FloydSteignberg)
			{
				radioButton_FloydSteirnberg_DitheringMethod.Checked = true;
			}
			else
			{
				radioButton_Straight_DitheringMethod.Checked = true;
			}

			doingUIUpdates = false;
		}

		Control ILogoEditorView.View
		{
			get
			{
				return this;
			}
		}

		DialogResult ILogoEditorView.ShowMessageBox(string text, string caption, MessageBoxButtons buttons, MessageBoxIcon icon)
		{
			// Off the UI thread, Invoke runs the box on the form's thread and blocks until it
			// returns, so dlg holds the user's answer. Ignore is only its starting value.
			if(InvokeRequired)
			{
				DialogResult dlg = DialogResult.Ignore;
				
				Invoke((MethodInvoker) (() => dlg = Jalmetix.Helpers.MsgBox.Factory.I.New_MsgBoxProvider().Show(text, caption, buttons, icon)));
				
				return dlg;
			}
			return Jalmetix.Helpers.MsgBox.Factory.I.New_MsgBoxProvider().Show(text, caption, buttons, icon);
		}

		/// <summary>
		/// Subscribers get false here. The button's DialogResult of Cancel still ends a modal
		/// ShowDialog even when nothing is subscribed.
		/// </summary>
		void button_Cancel_Click(object sender, EventArgs e)
		{
			if (closingLogoEditorWindowRequestedEvent != null)
			{
				closingLogoEditorWindowRequestedEvent(false);
				Close();
			}
		}

		void button_ExportEditedImage_Click(object sender, EventArgs e)
		{
			var dlg = new SaveFileDialog {Filter = Resources.String_FileFilter};
			// Nothing is raised when the user dismisses the file dialog.
			if (dlg.ShowDialog() != DialogResult.OK)
			{
				return;
			}

			if (editedLogoExportRequestedEvent != null)
			{
				editedLogoExportRequestedEvent(dlg.FileName);
			}
		}

		void ILogoEditorView.Initialize(string logoName, int maxWidth)
		{
			doingUIUpdates			= true;
			Text					= logoName;
			hScrollBar_Size.Minimum = 1;
			// A scroll bar's largest reachable Value is Maximum - LargeChange + 1. For example,
			// with maxWidth 384 and LargeChange 10, Maximum becomes 393, and the user can drag to
			// 393 - 10 + 1 = 384.
			hScrollBar_Size.Maximum	= maxWidth -1 + hScrollBar_Size.LargeChange;
			doingUIUpdates			= false;
		}

		/// <summary>
		/// Each call adds one more handler, so subscribing twice makes the handler run twice per
		/// request.
		/// </summary>
		void ILogoEditorView.SubscribeChangeBrightnessRequestedEvent(ChangeBrightnessRequestedHandler handler)
		{
			changeBrightnessRequestedEvent += handler;
		}

		void ILogoEditorView.SubscribeChangeSizeRequestedEvent(ChangeSizeRequestedHandler handler)
		{
			changeSizeRequestedEvent  += handler;
		}

		void ILogoEditorView.SubscribeChangeDitheringMethodRequestedEvent(ChangeDitheringMethodRequestedHandler handler)
		{
			changeDitheringMethodRequestedEvent += handler;
		}

		void ILogoEditorView.SubscribeRestoreOriginalLogoRequestedEvent(RestoreOriginalLogoRequestedEventHandler handler)
		{
			restoreOriginalLogoRequestedEvent += handler;
		}

		void ILogoEditorView.SubscribeEditedLogoTestPrintRequestedEvent(EditedLogoTestPrintRequestedEventHandler handler)
		{
			editedLogoTestPrintRequestedEvent += handler;
		}

		void ILogoEditorView.SubscribeEditedLogoExportRequestedEvent(EditedLogoExportRequestedEventHandler handler)
		{
			editedLogoExportRequestedEvent += handler;
		}

		void ILogoEditorView.SubscribeClosingLogoEditorWindowRequestedEvent(ClosingLogoEditorWindowRequestedEventHandler handler)
		{
			closingLogoEditorWindowRequestedEvent += handler;
		}

		private void hScrollBar_Brightness_ValueChanged(object sender, EventArgs e)
		{
			if (doingUIUpdates)
			{
				return;
			}

			if (changeBrightnessRequestedEvent == null)
			{
				return;
			}
			// The value is a percentage, on the same scale that ShowDialog(ILogo) derives from the
			// logo's brightness.
			changeBrightnessRequestedEvent(hScrollBar_Brightness.Value);
		}

		private void hScrollBar_Size_ValueChanged(object sender, EventArgs e)
		{
			if (doingUIUpdates)
			{
				return;
			}

			if (changeSizeRequestedEvent == null)
			{
				return;
			}
			// The value is the requested width in pixels.
			changeSizeRequestedEvent(hScrollBar_Size.Value);
		}

		/// <summary>
		/// Only this button is wired. Checking either button of the pair unchecks the other, so
		/// this event fires in both directions, and the current Checked state decides which method
		/// is requested.
		/// </summary>
		private void radioButton_FloydS_CheckedChanged(object sender, EventArgs e)
		{
			if (doingUIUpdates)
			{
				return;
			}

			if (changeDitheringMethodRequestedEvent == null)
			{
				return;
			}
			if (radioButton_FloydSteirnberg_DitheringMethod.Checked)
			{
				changeDitheringMethodRequestedEvent(DitheringMethod.FloydSteignberg);
			}
			else
			{
				changeDitheringMethodRequestedEvent(DitheringMethod.Straight);
			}
		}

		private void button_TestPrint_Click(object sender, EventArgs e)
		{
			if (doingUIUpdates)
			{
				return;
			}

			if (editedLogoTestPrintRequestedEvent == null)
			{
				return;
			}
			editedLogoTestPrintRequestedEvent();
		}

		private void button_RestoreOriginal_Click(object sender, EventArgs e)
		{
			if (doingUIUpdates)
			{
				return;
			}

			if (restoreOriginalLogoRequestedEvent == null)
			{
				return;
			}
			restoreOriginalLogoRequestedEvent();
		}

		/// <summary>
		/// Subscribers get true, and the button's DialogResult of OK makes ShowDialog return OK.
		/// </summary>
		private void button_Close_Click(object sender, EventArgs e)
		{
			if (doingUIUpdates)
			{
				return;
			}
			if (closingLogoEditorWindowRequestedEvent == null) return;
			closingLogoEditorWindowRequestedEvent(true);
			Close();
		}

		protected override void Dispose(bool disposing)
		{
			if (disposing && components != null)
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		/// <summary>
		/// Most text, positions and sizes come from the form's resources through ApplyResources.
		/// The size bar starts at Value 100 with the default Maximum until Initialize widens it.
		/// </summary>
		private void InitializeComponent()
		{
			var resources = new ComponentResourceManager(typeof(LogoEditorView));
			tableLayoutPanel_LogoEditView = new TableLayoutPanel();
			groupBox_Scaling = new GroupBox();
			label_CurrentSize = new Label();
			label_Large = new Label();
			label_Small = new Label();
			hScrollBar_Size = new HScrollBar();
			groupBox1 = new GroupBox();
			radioButton_Straight_DitheringMethod = new RadioButton();
			radioButton_FloydSteirnberg_DitheringMethod = new RadioButton();
			groupBox_Brightness = new GroupBox();
			label_CurrentBrightness = new Label();
			label_Brighter = new Label();
			label_Darker = new Label();
			hScrollBar_Brightness = new HScrollBar();
			panel_Actions = new Panel();
			button_Cancel = new Button();
			button_ExportEditedImage = new Button();
			button_Close = new Button();
			button_TestPrint = new Button();
			button_RestoreOriginal = new Button();
			panel_Preview = new Panel();
			pictureBox_Preview = new PictureBox();
			tableLayoutPanel_LogoEditView.SuspendLayout();
			groupBox_Scaling.SuspendLayout();
			groupBox1.SuspendLayout();
			groupBox_Brightness.SuspendLayout();
			panel_Actions.SuspendLayout();
			panel_Preview.SuspendLayout();
			((ISupportInitialize) pictureBox_Preview).BeginInit();
			SuspendLayout();
			//
			// tableLayoutPanel_LogoEditView
			//
			tableLayoutPanel_LogoEditView.AccessibleDescription = null;
			tableLayoutPanel_LogoEditView.AccessibleName = null;
			resources.ApplyResources(tableLayoutPanel_LogoEditView, "tableLayoutPanel_LogoEditView");
			tableLayoutPanel_LogoEditView.BackgroundImage = null;
			tableLayoutPanel_LogoEditView.Controls.Add(groupBox_Scaling, 0, 1);
			tableLayoutPanel_LogoEditView.Controls.Add(groupBox1, 0, 3);
			tableLayoutPanel_LogoEditView.Controls.Add(groupBox_Brightness, 0, 2);
			tableLayoutPanel_LogoEditView.Controls.Add(panel_Actions, 0, 4);
			tableLayoutPanel_LogoEditView.Controls.Add(panel_Preview, 0, 0);
			tableLayoutPanel_LogoEditView.Font = null;
			tableLayoutPanel_LogoEditView.Name = "tableLayoutPanel_LogoEditView";
			//
			// groupBox_Scaling
			//
			groupBox_Scaling.AccessibleDescription = null;
			groupBox_Scaling.AccessibleName = null;
			resources.ApplyResources(groupBox_Scaling, "groupBox_Scaling");
			groupBox_Scaling.BackgroundImage = null;
			groupBox_Scaling.Controls.Add(label_CurrentSize);
			groupBox_Scaling.Controls.Add(label_Large);
			groupBox_Scaling.Controls.Add(label_Small);
			groupBox_Scaling.Controls.Add(hScrollBar_Size);
			groupBox_Scaling.Font = null;
			groupBox_Scaling.Name = "groupBox_Scaling";
			groupBox_Scaling.TabStop = false;
			//
			// label_CurrentSize
			//
			label_CurrentSize.AccessibleDescription = null;
			label_CurrentSize.AccessibleName = null;
			resources.ApplyResources(label_CurrentSize, "label_CurrentSize");
			label_CurrentSize.Font = null;
			label_CurrentSize.Name = "label_CurrentSize";
			//
			// label_Large
			//
			label_Large.AccessibleDescription = null;
			label_Large.AccessibleName = null;
			resources.ApplyResources(label_Large, "label_Large");
			label_Large.Font = null;
			label_Large.Name = "label_Large";
			//
			// label_Small
			//
			label_Small.AccessibleDescription = null;
			label_Small.AccessibleName = null;
			resources.ApplyResources(label_Small, "label_Small");
			label_Small.Font = null;
			label_Small.Name = "label_Small";
			//
			// hScrollBar_Size
			//
			hScrollBar_Size.AccessibleDescription = null;
			hScrollBar_Size.AccessibleName = null;
			resources.ApplyResources(hScrollBar_Size, "hScrollBar_Size");
			hScrollBar_Size.BackgroundImage = null;
			hScrollBar_Size.Font = null;
			hScrollBar_Size.Minimum = 1;
			hScrollBar_Size.Name = "hScrollBar_Size";
			hScrollBar_Size.Value = 100;
			hScrollBar_Size.ValueChanged += hScrollBar_Size_ValueChanged;
			//
			// groupBox1
			//
			groupBox1.AccessibleDescription = null;
			groupBox1.AccessibleName = null;
			resources.ApplyResources(groupBox1, "groupBox1");
			groupBox1.BackgroundImage = null;
			groupBox1.Controls.Add(radioButton_Straight_DitheringMethod);
			groupBox1.Controls.Add(radioButton_FloydSteirnberg_DitheringMethod);
			groupBox1.Font = null;
			groupBox1.Name = "groupBox1";
			groupBox1.TabStop = false;
			//
			// radioButton_Straight_DitheringMethod
			//
			radioButton_Straight_DitheringMethod.AccessibleDescription = null;
			radioButton_Straight_DitheringMethod.AccessibleName = null;
			resources.ApplyResources(radioButton_Straight_DitheringMethod, "radioButton_Straight_DitheringMethod");
			radioButton_Straight_DitheringMethod.BackgroundImage = null;
			radioButton_Straight_DitheringMethod.Font = null;
			radioButton_Straight_DitheringMethod.Name = "radioButton_Straight_DitheringMethod";
			radioButton_Straight_DitheringMethod.TabStop = true;
			radioButton_Straight_DitheringMethod.UseVisualStyleBackColor = true;
			//
			// radioButton_FloydSteirnberg_DitheringMethod
			//
			radioButton_FloydSteirnberg_DitheringMethod.AccessibleDescription = null;
			radioButton_FloydSteirnberg_DitheringMethod.AccessibleName = null;
			resources.ApplyResources(radioButton_FloydSteirnberg_DitheringMethod, "radioButton_FloydSteirnberg_DitheringMethod");
			radioButton_FloydSteirnberg_DitheringMethod.BackgroundImage = null;
			radioButton_FloydSteirnberg_DitheringMethod.Font = null;
			radioButton_FloydSteirnberg_DitheringMethod.Name = "radioButton_FloydSteirnberg_DitheringMethod";
			radioButton_FloydSteirnberg_DitheringMethod.TabStop = true;
			radioButton_FloydSteirnberg_DitheringMethod.UseVisualStyleBackColor = true;
			radioButton_FloydSteirnberg_DitheringMethod.CheckedChanged += radioButton_FloydS_CheckedChanged;
			//
			// groupBox_Brightness
			//
			groupBox_Brightness.AccessibleDescription = null;
			groupBox_Brightness.AccessibleName = null;
			resources.ApplyResources(groupBox_Brightness, "groupBox_Brightness");
			groupBox_Brightness.BackgroundImage = null;
			groupBox_Brightness.Controls.Add(label_CurrentBrightness);
			groupBox_Brightness.Controls.Add(label_Brighter);
			groupBox_Brightness.Controls.Add(label_Darker);
			groupBox_Brightness.Controls.Add(hScrollBar_Brightness);
			groupBox_Brightness.Font = null;
			groupBox_Brightness.Name = "groupBox_Brightness";
			groupBox_Brightness.TabStop = false;
			//
			// label_CurrentBrightness
			//
			label_CurrentBrightness.AccessibleDescription = null;
			label_CurrentBrightness.AccessibleName = null;
			resources.ApplyResources(label_CurrentBrightness, "label_CurrentBrightness");
			label_CurrentBrightness.Font = null;
			label_CurrentBrightness.Name = "label_CurrentBrightness";
			//
			// label_Brighter
			//
			label_Brighter.AccessibleDescription = null;
			label_Brighter.AccessibleName = null;
			resources.ApplyResources(label_Brighter, "label_Brighter");
			label_Brighter.Font = null;
			label_Brighter.Name = "label_Brighter";
			//
			// label_Darker
			//
			label_Darker.AccessibleDescription = null;
			label_Darker.AccessibleName = null;
			resources.ApplyResources(label_Darker, "label_Darker");
			label_Darker.Font = null;
			label_Darker.Name = "label_Darker";
			//
			// hScrollBar_Brightness
			//
			hScrollBar_Brightness.AccessibleDescription = null;
			hScrollBar_Brightness.AccessibleName = null;
			resources.ApplyResources(hScrollBar_Brightness, "hScrollBar_Brightness");
			hScrollBar_Brightness.BackgroundImage = null;
			hScrollBar_Brightness.Font = null;
			hScrollBar_Brightness.Maximum = 209;
			hScrollBar_Brightness.Name = "hScrollBar_Brightness";
			hScrollBar_Brightness.Value = 100;
			hScrollBar_Brightness.ValueChanged += hScrollBar_Brightness_ValueChanged;
			//
			// panel_Actions
			//
			panel_Actions.AccessibleDescription = null;
			panel_Actions.AccessibleName = null;
			resources.ApplyResources(panel_Actions, "panel_Actions");
			panel_Actions.BackgroundImage = null;
			panel_Actions.Controls.Add(button_Cancel);
			panel_Actions.Controls.Add(button_ExportEditedImage);
			panel_Actions.Controls.Add(button_Close);
			panel_Actions.Controls.Add(button_TestPrint);
			panel_Actions.Controls.Add(button_RestoreOriginal);
			panel_Actions.Font = null;
			panel_Actions.Name = "panel_Actions";
			//
			// button_Cancel
			//
			button_Cancel.AccessibleDescription = null;
			button_Cancel.AccessibleName = null;
			resources.ApplyResources(button_Cancel, "button_Cancel");
			button_Cancel.BackgroundImage = null;
			button_Cancel.DialogResult = DialogResult.Cancel;
			button_Cancel.Font = null;
			button_Cancel.Name = "button_Cancel";
			button_Cancel.UseVisualStyleBackColor = true;
			button_Cancel.Click += button_Cancel_Click;
			//
			// button_ExportEditedImage
			//
			button_ExportEditedImage.AccessibleDescription = null;
			button_ExportEditedImage.AccessibleName = null;
			resources.ApplyResources(button_ExportEditedImage, "button_ExportEditedImage");
			button_ExportEditedImage.BackgroundImage = null;
			button_ExportEditedImage.Font = null;
			button_ExportEditedImage.Name = "button_ExportEditedImage";
			button_ExportEditedImage.UseVisualStyleBackColor = true;
			button_ExportEditedImage.Click += button_ExportEditedImage_Click;
			//
			// button_Close
			//
			button_Close.AccessibleDescription = null;
			button_Close.AccessibleName = null;
			resources.ApplyResources(button_Close, "button_Close");
			button_Close.BackgroundImage = null;
			button_Close.DialogResult = DialogResult.OK;
			button_Close.Font = null;
			button_Close.Name = "button_Close";
			button_Close.UseVisualStyleBackColor = true;
			button_Close.Click += button_Close_Click;
			//
			// button_TestPrint
			//
			button_TestPrint.AccessibleDescription = null;
			button_TestPrint.AccessibleName = null;
			resources.ApplyResources(button_TestPrint, "button_TestPrint");
			button_TestPrint.BackgroundImage = null;
			button_TestPrint.Font = null;
			button_TestPrint.Name = "button_TestPrint";
			button_TestPrint.UseVisualStyleBackColor = true;
			button_TestPrint.Click += button_TestPrint_Click;
			//
			// button_RestoreOriginal
			//
			button_RestoreOriginal.AccessibleDescription = null;
			button_RestoreOriginal.AccessibleName = null;
			resources.ApplyResources(button_RestoreOriginal, "button_RestoreOriginal");
			button_RestoreOriginal.BackgroundImage = null;
			button_RestoreOriginal.Font = null;
			button_RestoreOriginal.Name = "button_RestoreOriginal";
			button_RestoreOriginal.UseVisualStyleBackColor = true;
			button_RestoreOriginal.Click += button_RestoreOriginal_Click;
			//
			// panel_Preview
			//
			panel_Preview.AccessibleDescription = null;
			panel_Preview.AccessibleName = null;
			resources.ApplyResources(panel_Preview, "panel_Preview");
			panel_Preview.BackgroundImage = null;
			panel_Preview.Controls.Add(pictureBox_Preview);
			panel_Preview.Font = null;
			panel_Preview.Name = "panel_Preview";
			//
			// pictureBox_Preview
			//
			pictureBox_Preview.AccessibleDescription = null;
			pictureBox_Preview.AccessibleName = null;
			resources.ApplyResources(pictureBox_Preview, "pictureBox_Preview");
			pictureBox_Preview.BackgroundImage = null;
			pictureBox_Preview.Font = null;
			pictureBox_Preview.ImageLocation = null;
			pictureBox_Preview.Name = "pictureBox_Preview";
			pictureBox_Preview.TabStop = false;
			//
			// LogoEditorView
			//
			AccessibleDescription = null;
			AccessibleName = null;
			resources.ApplyResources(this, "$this");
			AutoScaleMode = AutoScaleMode.Font;
			BackColor = Color.White;
			BackgroundImage = null;
			CancelButton = button_Cancel;
			Controls.Add(tableLayoutPanel_LogoEditView);
			Icon = null;
			Name = "LogoEditorView";
			tableLayoutPanel_LogoEditView.ResumeLayout(false);
			tableLayoutPanel_LogoEditView.PerformLayout();
			groupBox_Scaling.ResumeLayout(false);
			groupBox_Scaling.PerformLayout();
			groupBox1.ResumeLayout(false);
			groupBox1.PerformLayout();
			groupBox_Brightness.ResumeLayout(false);
			groupBox_Brightness.PerformLayout();
			panel_Actions.ResumeLayout(false);
			panel_Preview.ResumeLayout(false);
			panel_Preview.PerformLayout();
			((ISupportInitialize) pictureBox_Preview).EndInit();
			ResumeLayout(false);
		}
	}
}
