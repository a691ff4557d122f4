/*
 * Contract for one setting's on-screen control and its callbacks: a presenter fills Title,
 * Description and the option list, toggles Enable, and learns of user actions through the two
 * subscribe methods, which take the delegate types declared here.
 */
using System.Windows.Forms;

namespace Jalmetix.PrinterUtility.PrinterSettingsFn
{
	/// <summary>
	/// SettingOptionChangeCommitted event.
	/// </summary>
	/// <param name="settingOptionIndex"></param>
	internal delegate void SettingOptionChangeCommittedEventHandler(int settingOptionIndex);
	internal delegate void ClickOnSettingTitleEventHandler(object control);
	
	/// <summary>
	/// 
	/// Display of printer function for the user.
	/// 
	/// </summary>
	internal interface ISettingView
	{
		Control View
		{
			get;
		}

		bool Enable
		{
		        set;
		}
		string Title
		{
			get;
			set;
		}
		string Description
		{
			get;
			set;
		}
		void ShowSettingOptions(string[] settingOptions, int initiallySelectedOption);
	
		void SubscribeSettingOptionChangeCommittedEvent(SettingOptionChangeCommittedEventHandler handler);
		void SubscribeClickOnSettingTitleEvent(ClickOnSettingTitleEventHandler handler);
	}
}
