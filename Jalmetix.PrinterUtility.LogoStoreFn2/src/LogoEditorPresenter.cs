/*
 * Runs the logo editor dialog, reacting to view events by changing the logo and refreshing the
 * preview. The constructor records the logo's width, brightness and dithering method before any
 * edit, then subscribes the handlers and opens the dialog. Brightness, resize, dithering and
 * restore requests each change the logo, then send its scaled and dithered bitmap back to the
 * view. Closing without saving puts the recorded width and dithering settings back onto the same
 * logo object. Test print and export both work from the current bitmap.
 */
using System;
using System.IO;
using System.Drawing;
using Jalmetix.Helpers.CommandBuilders;
using Jalmetix.PrinterUtility.LogoStoreFn2.Properties;

namespace Jalmetix.PrinterUtility.LogoStoreFn2
{
	internal class LogoEditorPresenter
	{
		private ILogoEditorView view;
		private ILogo logo;
		private int maxPrintableWidth;
		private int defPrintableWidth;
		private bool warnOnOversizeRequest;
		/// <summary>
		/// Snapshot taken before any handler runs. Used only by WhenClosingLogoEditorRequested to
		/// undo edits.
		/// </summary>
		private int preEditWidth;
		private float preEditBrightness;
		private DitheringMethod preEditDitheringMethod;
		private PrinterUtilityFn.IPrinterConnection printerConnection;

		internal LogoEditorPresenter (ILogoEditorView _view, int _maxPrintableWidth, int _defPrintableWidth, ILogo _logo, PrinterUtilityFn.IPrinterConnection _printerConnection)
		{
			view = _view;
			logo = _logo;
			printerConnection = _printerConnection;
			preEditWidth = logo.ScaledAndDitheredBitmap.Size.Width;
			preEditBrightness = logo.Brightness;
			preEditDitheringMethod = logo.DitheringMethod;
			maxPrintableWidth = _maxPrintableWidth;
			defPrintableWidth = _defPrintableWidth;
			// The oversize warning is armed only if the logo starts out within the default width.
			// A logo that is already wider never triggers it.
			warnOnOversizeRequest = logo.Size.Width <= defPrintableWidth;

			view.SubscribeChangeBrightnessRequestedEvent(new ChangeBrightnessRequestedHandler(WhenChangeBrightnessRequested));
			view.SubscribeChangeSizeRequestedEvent(new ChangeSizeRequestedHandler(WhenChangeLogoSizeRequested));
			view.SubscribeChangeDitheringMethodRequestedEvent(new ChangeDitheringMethodRequestedHandler(WhenChangeDitheringMethodRequested));
			view.SubscribeRestoreOriginalLogoRequestedEvent(new RestoreOriginalLogoRequestedEventHandler(WhenRestoreOriginalLogoRequested));
			view.SubscribeEditedLogoTestPrintRequestedEvent(new EditedLogoTestPrintRequestedEventHandler(WhenEditedLogoTestPrintRequested));
			view.SubscribeEditedLogoExportRequestedEvent(new EditedLogoExportRequestedEventHandler(WhenEditedLogoExportRequested));
			view.SubscribeClosingLogoEditorWindowRequestedEvent(new ClosingLogoEditorWindowRequestedEventHandler(WhenClosingLogoEditorRequested));

			string Filename = Path.GetFileName(logo.Filename);
			view.Initialize(Filename, maxPrintableWidth);
			view.ShowDialog(logo);
		}

		/// <summary>
		/// The view passes brightness as a whole percent and the logo stores a fraction, so 75
		/// becomes 0.75. A negative value is ignored, and both the logo and the preview are left
		/// unchanged.
		/// </summary>
		private void WhenChangeBrightnessRequested (int newBrightness)
		{
			if (newBrightness < 0)
				return;

			logo.ApplyDithering(logo.DitheringMethod, ((float) newBrightness) / 100);
			view.UpdateLogoPreview(logo.ScaledAndDitheredBitmap.Bitmap, logo.DitheringMethod, newBrightness);
		}

		private void WhenChangeLogoSizeRequested (int newWidth)
		{
			// Warns at most once per editor session. After the first resize past the default
			// width, later oversize requests go through without a message.
			if (warnOnOversizeRequest && newWidth > defPrintableWidth)
			{
				view.ShowMessageBox(Resources.String_WarnOnResizeOverDefPrintableWidth, Resources.String_Warning, System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Warning);
				warnOnOversizeRequest = false;		// ONLY DO ONCE... if user new newWidth > defPrintableWidth then ignore it further
			}

			logo.Resize(newWidth);
			// Converts the fractional brightness back to a percent through decimal. The cast
			// truncates, so 0.755 gives 75.
			view.UpdateLogoPreview(logo.ScaledAndDitheredBitmap.Bitmap, logo.DitheringMethod, ((int) ((decimal) logo.Brightness * 100.0m)));
		}

		private void WhenChangeDitheringMethodRequested (DitheringMethod ditheringMethod)
		{
			logo.ApplyDithering(ditheringMethod, logo.Brightness);
			view.UpdateLogoPreview(logo.ScaledAndDitheredBitmap.Bitmap, logo.DitheringMethod, ((int) ((decimal) logo.Brightness * 100.0m)));
		}

		private void WhenRestoreOriginalLogoRequested ()
		{
			logo.RestoreOriginal();
			view.UpdateLogoPreview(logo.ScaledAndDitheredBitmap.Bitmap, logo.DitheringMethod, ((int) ((decimal) logo.Brightness * 100.0m)));
		}

		/// <summary>
		/// Any exception from saving is caught and shown as a failure message. Nothing is rethrown
		/// to the view.
		/// </summary>
		private void WhenEditedLogoExportRequested (string filePath)
		{
			try
			{
				logo.ScaledAndDitheredBitmap.Bitmap.Save(filePath);
			}
			catch
			{
				view.ShowMessageBox(Resources.String_FileCouldNotBeSaved, Resources.String_Failure, System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Error);
			}
		}

		/// <summary>
		/// Builds an image command and a partial cut with feed for the connection's emulation. They
		/// are sent together, image first. An emulation other than Star or ESC/POS throws
		/// NotSupportedException before anything is sent.
		/// </summary>
		private void WhenEditedLogoTestPrintRequested ()
		{
			byte[] PrintCmd = null;
			byte[] CutCmd = null;

			if (printerConnection.PrinterEmulation == PrinterUtilityFn.PrinterEmulation.Star)
			{
				PrintCmd = StarCommandBuilder.BuildThermalLineModeImagePrintCommand(logo.ScaledAndDitheredBitmap.Bitmap);
				CutCmd = StarCommandBuilder.BuildCutCommand(StarCommandBuilder.CutType.PartialWithFeed);
			}
			else if (printerConnection.PrinterEmulation == PrinterUtilityFn.PrinterEmulation.ESCPOS)
			{
				PrintCmd = ESCPOSCommandBuilder.BuildThermalImagePrintCommand(logo.ScaledAndDitheredBitmap.Bitmap);
				CutCmd = ESCPOSCommandBuilder.BuildCutCommand(ESCPOSCommandBuilder.CutType.PartialWithFeed);
			}

			else
			{
				throw new NotSupportedException();
			}

			printerConnection.SendDataToPrinter(view.View, new byte[][]{PrintCmd, CutCmd}, new int[]{0, 0}, 5000, 30000, System.Windows.Forms.ProgressBarStyle.Continuous, Resources.String_ProgressBarTitle_PrintingLogo, true);
		}

		/// <summary>
		/// When changes are discarded, the recorded width is restored and the dithering is
		/// reapplied with the recorded method and brightness. When changes are kept, the logo is
		/// left as edited.
		/// </summary>
		private void WhenClosingLogoEditorRequested (bool saveChangeToLogo)
		{
			if (! saveChangeToLogo)
			{
				logo.Resize(preEditWidth);
				logo.ApplyDithering(preEditDitheringMethod, preEditBrightness);
			}
		}
	}
}
