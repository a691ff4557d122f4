/*
 * Holds one logo image as three derived stages: the loaded original, a copy scaled to a target
 * width, and a dithered version of that scaled copy. Resize, ApplyDithering and RestoreOriginal
 * each rebuild the later stages from an earlier one, so the dithered bitmap always reflects the
 * current width, method and brightness. Only the export bitmap, filename, brightness, method and
 * size survive serialization. After deserializing, call ReloadBitmap before any member that reads
 * the image stages, because those fields are then null.
 */
namespace Jalmetix.PrinterUtility.LogoStoreFn2 {

	using System;
	using System.IO;
	using System.Drawing;
	
	using Jalmetix.Helpers.CommandBuilders;
	using Jalmetix.Helpers.Imaging;

	[Serializable()]
	internal class Logo : ILogo {
		
		[NonSerialized()]
		private IBitmap originalBitmap;
		
		[NonSerialized()]
		private IBitmap scaledBitmap;
		
		[NonSerialized()]
		private IBitmap scaledAndDitheredBitmap;
		
		/// <summary>
		/// The one serialized image; ReloadBitmap rebuilds every other stage from it.
		/// </summary>
		private Bitmap exportBitmap;
		
		private string filename;
		
		private float brightness;
		
		private DitheringMethod ditheringMethod;
		
		/// <summary>
		/// Size of the scaled stage; ReloadBitmap reads its width to restore the scaled width.
		/// </summary>
		private Size size;
		
		/// <summary>
		/// The scaled stage starts as the original itself, not a resized copy, dithered with
		/// Floyd-Steinberg at brightness 1.
		/// </summary>
		internal Logo(string path){
			this.originalBitmap			= Jalmetix.Helpers.Imaging.Factory.I.New_Bitmap(path);
			this.scaledBitmap			= this.originalBitmap;
			this.scaledAndDitheredBitmap = this.scaledBitmap.DoFloydSteinbergDithering(1f);
			this.exportBitmap			= new Bitmap(path);
			this.filename				= Path.GetFileName(path);
			this.brightness				= 1.0f;
			this.ditheringMethod		= DitheringMethod.FloydSteignberg;
			this.size					= this.scaledAndDitheredBitmap.Size;
		}
		
		IBitmap ILogo.OriginalBitmap {
			get {
				return this.originalBitmap;
			}
		}
		
		IBitmap ILogo.ScaledBitmap {
			get {
				return this.scaledBitmap;
			}
		}
		
		IBitmap ILogo.ScaledAndDitheredBitmap {
			get {
				return this.scaledAndDitheredBitmap;
			}
		}
		
		Bitmap ILogo.ExportBitmap {
			get {
				return this.exportBitmap;
			}
		}
		
		string ILogo.Filename {
			get {
				return this.filename;
			}
		}
		
		int ILogo.FileSize {
			get {
				int size = ESCPOSCommandBuilder.CalculateLogoStoreCommand2Size(this.scaledAndDitheredBitmap.Bitmap, false);
				// 11 - 14 is -3, so subtracting it adds 3 bytes to the computed command size.
				size -= 11 - 14; // total overhead 14 bytes for valid download command
				return size;
			}
		}
		
		float ILogo.Brightness {
			get {
				return this.brightness;
			}
		}
		
		DitheringMethod ILogo.DitheringMethod {
			get {
				return this.ditheringMethod;
			}
		}
		
		Size ILogo.Size {
			get {
				return this.size;
			}
		}
		
		/// <summary>
		/// Always resizes from the original rather than the current scaled copy, then re-dithers
		/// with the current method and brightness.
		/// </summary>
		void ILogo.Resize(int newWidth){
			this.scaledBitmap = this.originalBitmap.Resize(newWidth);
			this.size = this.scaledBitmap.Size;
			if (this.ditheringMethod == DitheringMethod.FloydSteignberg) {
				this.scaledAndDitheredBitmap = this.scaledBitmap.DoFloydSteinbergDithering(this.brightness);
			} else {
				this.scaledAndDitheredBitmap = this.scaledBitmap.DoStraightToMonochromeDithering(this.brightness);
			}
		}
		
		/// <summary>
		/// Re-dithers the existing scaled stage only; width and size stay unchanged.
		/// </summary>
		void ILogo.ApplyDithering(DitheringMethod newDitheringMethod, float newBrightness){
			this.ditheringMethod = newDitheringMethod;
			this.brightness = newBrightness;
			if (this.ditheringMethod == DitheringMethod.FloydSteignberg) {
				this.scaledAndDitheredBitmap = this.scaledBitmap.DoFloydSteinbergDithering(this.brightness);
			} else {
				this.scaledAndDitheredBitmap = this.scaledBitmap.DoStraightToMonochromeDithering(this.brightness);
			}
		}
		
		void ILogo.RestoreOriginal(){
			// Caps the width at 576: an 800-pixel-wide original becomes 576, while a 400-pixel one
			// keeps 400.
			int defaultWidth = (this.originalBitmap.Size.Width > 576) ? 576 : this.originalBitmap.Size.Width;
			this.scaledBitmap = this.originalBitmap.Resize(defaultWidth);
			this.size = this.scaledBitmap.Size;
			this.ditheringMethod = DitheringMethod.FloydSteignberg;
			this.brightness = 1.0f;
			this.scaledAndDitheredBitmap = this.scaledBitmap.DoFloydSteinbergDithering(this.brightness);
		}
		
		/// <summary>
		/// Uses only serialized state (export bitmap, size, method, brightness) to rebuild the
		/// original, scaled and dithered stages.
		/// </summary>
		void ILogo.ReloadBitmap(){
			this.originalBitmap = Jalmetix.Helpers.Imaging.Factory.I.New_Bitmap(this.exportBitmap);
			this.scaledBitmap = this.originalBitmap.Resize(size.Width);
			if (this.ditheringMethod == DitheringMethod.FloydSteignberg) {
				this.scaledAndDitheredBitmap = this.scaledBitmap.DoFloydSteinbergDithering(this.brightness);
			} else {
				this.scaledAndDitheredBitmap = this.scaledBitmap.DoStraightToMonochromeDithering(this.brightness);
			}
		}
	}
}
