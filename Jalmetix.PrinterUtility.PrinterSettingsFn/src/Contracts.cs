using System;
using System.Collections.Generic;
using System.Windows.Forms;


using Jalmetix.PrinterUtility.PrinterSettingsFn.Properties;

using Microsoft.Win32;

using Jalmetix.PrinterUtility.PrinterUtilityFn;
using Jalmetix.Helpers.CommandBuilders;

namespace Jalmetix.PrinterUtility.PrinterSettingsFn
{
	#region Types
	/// <summary>
	/// 
	/// Printer's settings of option.
	///
	/// </summary>
	internal interface IPrinterSettings
	{
	        /// <summary>
	        /// 
	        /// Categories implemented by this printer. Returns the identifiers of categories. 
	        /// 
	        /// </summary>
		CatId[] Categories 
                { 
                        get; 
                 }

        	/// <summary>
        	/// Category selected.
        	/// </summary>
		CatId SelectedCategory 
		{
			get;
			set;
		}
		/// <summary>
		/// Settings of current printer model.
		/// </summary>
		ISetting[]  Settings
		{
                        get; 
		}

		ISetting[] SettingsExceptHidden
		{
			get;
		}

		ISetting[] SettingsAll
		{
			get;
		}

		ISetting[] CurrentSettings
		{
			get;
		}

		#region Members
		/// <summary>
		/// Collect implemented category list.
		/// </summary>
		void RefreshCategories();
		/// <summary>
		/// 
		/// Distinctive tell determines it corresponds to model name.  
		/// 
		/// </summary>
		/// <param name="modelName"></param>
		/// <returns></returns>
		bool IsMatchFor(string modelName);
		/// <summary>
		/// Printer model name string.
		/// </summary>
		string Model { 
			get; 
		}
	        /// <summary>
	        /// Setting Data Object.
	        /// </summary>
		ISettingData SettingData {
			get;
			set;
		}
		#endregion
	}


	internal delegate void CategorySelectedEventHandler(string category);

	internal interface IFunctionView
	{
		Control View
		{
			get;
		}
                void SubscribeCategorySelectedEvent(CategorySelectedEventHandler handler);
		void SubscribePrintSettingsRequestedEvent(PrintSettingsRequestedEventHandler handler);
		void SubscribeStoreSettingsRequestedEvent(StoreSettingsRequestedEventHandler handler);
		void SubscribeLoadSettingsRequestedEvent(LoadSettingsRequestedEventHandler handler);
                void SubscribeSerializeSettingsRequestedEvent(SerializeSettingsRequestedEventHandler handler);
                void SubscribeDeserializeSettingsRequestedEvent(DeserializeSettingsRequestedEventHandler handler);
                void SubscribeLoadViewRequestedEvent(LoadViewRequestedEventHandler handler);
		void SubscribeSetDefaultsEvent(SetDefaultsEventHandler handler);

		/// <summary>
		/// 
		/// Show category that function implements.
		///  
		/// </summary>
		/// <param name="categories"></param>
		/// <param name="selectedCategory"></param>
                void ShowCategories(string[] categories, string selectedCategory);
		/// <summary>
		/// 
		/// Display a collection of setting's view.
		///  
		/// </summary>
		/// <param name="settings"></param>
		void PopulateCategory(Control[] settings);

		void EnableStoreFeature(bool enable);
		/// <summary>
		/// 
		/// Current category.
		///  
		/// </summary>
		/// <returns></returns>
		string GetCurrentCategory();
		/// <summary>
		/// 
		/// Raises the StoreSettingsRequested event, asking for self-print when its box is ticked.
		///  
		/// </summary>
		void StoreSettingRequest();

		DialogResult ShowMessageBox(IWin32Window owner, string text, string caption,MessageBoxButtons buttons, MessageBoxIcon icon);

	}

	internal interface IEnv
	{
		bool IsMatchFor(IPrinterConnection applicationSettings);
		bool IsMatchFor(PrinterModel model);
	}

	
	internal interface IFactory
	{
		#region Mebers
		IFunctionView New_FunctionView();
		
		/// <summary>
		/// Create object of IPrinterSettings.
		/// </summary>
		/// <param name="applicationSettings"></param>
		/// <returns></returns>
		IPrinterSettings New_PrinterSettings(IPrinterConnection applicationSettings);

		void New_FunctionPresenter(IFunctionView view, IPrinterSettings printerSettings, IPrinterConnection applicationSettings);
	
		FunctionPresenter GetParentPresenter();
		ISetDefaultsWizardView New_SetDefaultsWizardView();
		
		/// <summary>
		/// The wizard takes a parent window so its dialog and message boxes open modal to the page.
		/// </summary>
		SetDefaultsWizardPresenter New_SetDefaultsWizardPresenter(IWin32Window parent, ISetDefaultsWizardView view, IPrinterConnection applicationSettings);

		SelectableSettingFactory New_SelectableSettingFactory(IPrinterConnection applicationSettings);
	
		ISettingView New_SettingView();

		/// <summary>
		/// The presenter returned is IDisposable; the caller owns it and must dispose it when the
		/// setting view is dropped.
		/// </summary>
		IDisposable  New_SettingPresenter(ISettingView settingView, ISetting setting, Region region);

		ICommunicationFacade New_IOConnectionFacade();

		ISupportEnvironment New_SupportEnvironmentFactory(IPrinterConnection applicationSettings);
		#endregion
	}

        internal enum CatId
	{
	        /// <summary>
	        /// All is 0 and means every category; the other values are stored and compared as
	        /// numbers, so keep the existing numbers when adding categories.
	        /// </summary>
	        None = -1,
	        All = 0,
	        Region = 1,
	        CharacterEncoding = 2,
	        PageControl = 3,
		MechanicalControl = 4,
		Presenter = 5,
		Sound = 6,
		SerialInterface = 7,
		ParallelInterface = 8,
		USBInterface = 9,
		EthernetInterface = 10,
		Interface = 11
	}

	internal delegate void ChangeDefaultOptionIndexEventHandler();

	internal interface IOption
	{
		string Name
		{
			get;
		}

		/// <summary>
		/// Options are matched by a 16 bit id rather than by position in the list.
		/// </summary>
		bool IsIdMatchFor(ushort testId);

		/// <summary>
		/// Both bit methods take a mask so that a setting can set and clear only its own bits
		/// inside a shared 16 bit switch word.
		/// </summary>
		ushort GetPositiveBits(ushort bitMask);

		ushort GetNagativeBits(ushort bitMask);
	}
	
	internal interface ISetting : System.IComparable
	{
		#region Members

		/////////////////////////
		// comapare interface. //
		/////////////////////////

		/// <summary>
		/// 
		/// use in which ?
		///
		/// </summary>
		bool IsUsedIn(IPrinterConnection applicationSettings, FitCondition condition);
		

		/// <summary>
		/// Memory switch bank that holds this setting's bits.
		/// </summary>
		int Bank{
			get;
		}
		/// <summary>
		/// Variant number that tells apart settings with the same bank, mask and title.
		/// </summary>
		int SeriesNo{
			get;
		}

		CatId Category
		{
			get;
		}
		/// <summary>
		/// Option name.
		/// </summary>
		string Title
		{
			get;
		}
		/// <summary>
		/// Comment.
		/// </summary>
		string Description
		{
			get;
		}
		
		#region Similar interface ////////////
		bool IsBankMatchFor(byte testBank);
		
		/// <summary>
		/// 
		/// Bit mask of the bits this setting owns in its bank.
		/// 
		/// </summary>
		ushort BitMask
		{
			get;
		}

		IOption Option
		{
		       get;
		}

		IOption[] Options
		{
			get;
		}

		string[] OptionNames
		{
			get;
		}

	        /// <summary>
	        /// 
	        /// Target option index that is in option list.
	        ///  
	        /// </summary>
		int SelectedOptionIndex
		{
			set;
			get;
		}
                /// <summary>
                /// 
                /// Returns the default option index.
                /// If there are not default option, returns 0.
                /// 
                /// </summary>
		int DefaultOptionIndex
		{
			get;
		}

		/// <summary>
		/// Takes the bitset read from the printer and derives the default index from it;
		/// subscribers to ChangeDefaultOptionIndex are notified through that event.
		/// </summary>
		void SetDefaultOptionIndex(ushort loadedBitset);

		void SetEnvironment(IPrinterConnection printerConnection);

		bool IsRegionSetting{
			get;
		}

		bool Sbcs{
			get; 
			set;
		}

		void RewindDefault();
		
		void HiddenToShow();

		bool Enable(Region region);

		void SubscribeChangeDefaultOptionIndex(ChangeDefaultOptionIndexEventHandler handler);

		#endregion

		#endregion

	}

        /// <summary>
        /// 
        /// Batch update judgement condition
        /// 
        /// </summary>
	internal enum FitCondition 
	{
		JustFitConnection = 0,
		AllConnection =1,
		/// <summary>
		/// PlusHidden differs from AllConnection only for options in the hidden state; otherwise
		/// the two select the same settings.
		/// </summary>
		PlusHidden = 2 // same as AllConnection when it printer option be not "Hidden state".
	}

	internal interface ISelectableSetttingFactory
	{
		/// <summary>
		/// 
		/// Create the control that has comoyBox on it. 
		/// 
		/// </summary>
		Control[]  SelectableSettings{
			get;
		}

		/// <summary>
		/// 
		/// Settings without translate it control.
		/// 
		/// </summary>
		System.Collections.Generic.List<ISetting> SelectableSettingList
		{
			get;

		}
	}


	internal delegate void PrintSettingsRequestedEventHandler();
	/// <summary>
	/// The command type says how the memory switch write is issued to the printer.
	/// </summary>
	internal delegate void StoreSettingsRequestedEventHandler(StarCommandBuilder.MswCmdType commandType);
	internal delegate void LoadSettingsRequestedEventHandler();
        internal delegate void SerializeSettingsRequestedEventHandler(string filename);
	internal delegate void DeserializeSettingsRequestedEventHandler(string filename);
        internal delegate void LoadViewRequestedEventHandler();
	internal delegate void SetDefaultsEventHandler();

	internal delegate void ClickOkButtonRequestedEventHandler();
	internal delegate void ClickCancelButtonRequestedEventHandler();
	internal interface ISetDefaultsWizardView
	{
		Control View
		{
		        get;
		}
		DialogResult Show(IWin32Window parentWindow);
		void Close();
		void PopulateSettings(Control[] settings);
		
		DialogResult ShowMessageBox(IWin32Window owner, string text,string title, MessageBoxButtons buttons, MessageBoxIcon icon);

	        void SubScribeClickOkButtonRequestedEvent(ClickOkButtonRequestedEventHandler handler);

		void SubScribeClickCancelButtonRequestedEvent(ClickCancelButtonRequestedEventHandler handler);
	}

	internal interface ISettingData
	{
		List<ISetting> Settings
		{
			get;
		}

		/// <summary>
		/// Returns the setting that matches the given base info; callers should be ready for no
		/// match.
		/// </summary>
		ISetting Find(SettingBaseInfo info);
	}

	internal interface ICommunicationFacade{

		void GetPort(string portName, string portSettings, int timeout);
		void ReleasePort();

		void SendAllData(byte[] data, bool canPack);
		/// <summary>
		/// The OuterLocking variant is for callers that already hold the port lock themselves; call
		/// GetPort before sending and ReleasePort afterwards.
		/// </summary>
		void SendAllData_OuterLocking(byte[] data, bool canPack);

		/// <param name="bank"></param>
		/// <param name="searchRegularExpression"></param>
		/// <returns>if not found it then 0xFFFF</returns>
		ushort LoadMemorySwitchBankData(byte bank, byte[] searchRegularExpression);
		
	}
	#endregion

	
}
