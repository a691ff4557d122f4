namespace Jalmetix.PrinterUtility.PrinterSettingsFn {
	using System;
	using System.Collections.Generic;
	using System.Windows.Forms;
	using Jalmetix.Helpers;
	using Jalmetix.PrinterUtility.PrinterUtilityFn;

	/// <summary>
	/// Selectable setting factory
	/// </summary>
	class SelectableSettingFactory : ISelectableSetttingFactory, IDisposable {
		#region Fields (4) 

		private bool disposed = false;
		private List <Control> settingViews = new List <Control>();
		private List <IDisposable> settingPresenters = new List <IDisposable>();
		private List <ISetting> settings = new List <ISetting>();

		#endregion Fields 

		#region Constructors (2) 

		/// <summary>
		/// This destructor will run only if the Dispose method
		/// does not get called.
		/// </summary>
		/// 
		~SelectableSettingFactory() {
			// Passing false skips the managed lists, which may already have been finalized.
			Dispose(false);
		}

		/// <summary>
		/// Constructor
		/// </summary>
		/// 
		/// <param name="printerConnection">
		/// The IPrinterConnection interface.
		/// </param>
		public SelectableSettingFactory(IPrinterConnection printerConnection) {
			ISetting setting = new Setting(
				(byte)0,
				(ushort)0x0010,
				Properties.Resources.Setting0_AsianCharacter_Title,
				Properties.Resources.Setting0_AsianCharacter_Description_NoNote,
				CatId.Region,
				new IOption[] {
					new Option(Properties.Resources.Setting0_AsianCharacter_Op1, 0x0000),
					new Option(Properties.Resources.Setting0_AsianCharacter_Op2, 0x0010)
				},
				255,
				Traits.RegionSettingTraits
			);

			// The three lists are filled together, so index i in views, presenters and settings
			// always refers to the same setting.
			ISettingView settingView = Factory.I.New_SettingView();
			settingPresenters.Add(Factory.I.New_SettingPresenter(settingView, setting, Region.Sbcs));
			settingViews.Add(settingView.View);
			settings.Add(setting);
		}

		#endregion Constructors 

		#region Methods (2) 

		/// <summary>
		/// Dispose method
		/// </summary>
		/// 
		/// <remarks>
		/// This code added to correctly implement the disposable pattern.
		/// </remarks>
		public void Dispose() {
            // Do not change this code. Put cleanup code in Dispose(bool disposing) 
			Dispose(true);
			// Stops the finalizer from running Dispose(false) on an object already cleaned up.
			GC.SuppressFinalize(this);
		}
		protected virtual void Dispose(bool disposing) {
		    // Check to see if Dispose has already been called.
			if(!this.disposed) {
				// If disposing equals true, dispose all managed 
				// and unmanaged resources.
				if(disposing) {
					foreach(ISettingView settingView in settingViews) {
						settingView.View.Dispose();
					}

					foreach(IDisposable settingPresenter in settingPresenters) {
						settingPresenter.Dispose();
					}

					// After disposal SelectableSettings returns an empty array and
					// SelectableSettingList is empty.
					settingViews.Clear();
					settingPresenters.Clear();
					settings.Clear();
				}
				// Set on both paths, so any later Dispose call does nothing.
				disposed = true;
			}
		}

		#endregion Methods 

		#region ISelectableSetttingFactory Members

		Control[] ISelectableSetttingFactory.SelectableSettings {
			get {
				return settingViews.ToArray();
			}
		}

		/// <summary>
		/// Returns the live list rather than a copy, so Dispose empties what callers hold.
		/// </summary>
		List<ISetting> ISelectableSetttingFactory.SelectableSettingList {
			get {
				return settings;
			}
		}

		#endregion
	}
}
