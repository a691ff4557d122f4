/*
 * Holds what is needed to show a wizard pane the first time: the control to display, the states of
 * the back, next and cancel buttons, and a help page path. The display control is the only value
 * checked: both the constructor and the setter reject null. The button states and help path are
 * stored as given, so the help path may be null.
 */
using System;
using System.Windows.Forms;

namespace Jalmetix.Helpers.WizardControl
{
	/// <summary>
	/// Initializes a WizardPane for initial display.
	/// </summary>
	public class StartingWizardPaneDisplay
	{
		#region Fields

		private Control display;
		private WizardBackNavigationButtonState backButtonState;
		private WizardNextNavigationButtonState nextButtonState;
		private WizardCancelButtonState cancelButtonState;
		private String helpHtmlPath;

		#endregion

		#region Constructors

		public StartingWizardPaneDisplay(Control _display,
			WizardBackNavigationButtonState _backButtonState,
			WizardNextNavigationButtonState _nextButtonState,
			WizardCancelButtonState _cancelButtonState,
			String _helpHtmlPath)
		{
			// A null display raises ArgumentException, not ArgumentNullException, so catch blocks
			// must match that type.
			if (null == _display)
			{
				throw new ArgumentException("display must not be null");
			}

			display = _display;
			backButtonState = _backButtonState;
			nextButtonState = _nextButtonState;
			cancelButtonState = _cancelButtonState;
			helpHtmlPath = _helpHtmlPath;
		}

		#endregion

		#region Properties

		public Control Display
		{
			get
			{
				return display;
			}
			set
			{
				if (null == value)
				{
					throw new ArgumentException("display must not be null");
				}
				display = value;
			}
		}

		public WizardBackNavigationButtonState BackButtonState
		{
			get
			{
				return backButtonState;
			}
			set
			{
				backButtonState = value;
			}
		}

		public WizardNextNavigationButtonState NextButtonState
		{
			get
			{
				return nextButtonState;
			}
			set
			{
				nextButtonState = value;
			}
		}

		public WizardCancelButtonState CancelButtonState
		{
			get
			{
				return cancelButtonState;
			}
			set
			{
				cancelButtonState = value;
			}
		}

		/// <summary>
		/// No check is made on this path; it may be null or empty and is returned unchanged.
		/// </summary>
		public String HelpHtmlPath
		{
			get
			{
				return helpHtmlPath;
			}
			set
			{
				helpHtmlPath = value;
			}
		}
		#endregion
	}
}
