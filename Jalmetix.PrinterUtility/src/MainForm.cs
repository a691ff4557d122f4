/*
 * Builds the main window in code as a passive view. The menu commands, the connection list and the
 * save button only raise events. Their subscribers call the public Display and Show methods back
 * to fill the content area and the connection summary. The displaying field records which of the
 * three content views is up: it enables Return to Dashboard, gates Esc in the wizard, and is
 * passed with the return request. The listing flag keeps list updates made through this interface
 * from being taken for a user's choice.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using Jalmetix.PrinterUtility.PrinterUtilityFn;

namespace Jalmetix.PrinterUtility
{
	/// <summary>
	/// The main window: a menu bar, the saved connections with the active one's summary on the
	/// left, and a content area that shows the connection wizard, the utility function tiles or
	/// one utility function.
	/// </summary>
	internal class MainForm : Form, IMainForm
	{
		#region Members
		private MenuStrip menuBar = new MenuStrip();
		private ToolStripMenuItem connectionMenu = new ToolStripMenuItem("&Connection");
		private ToolStripMenuItem newItem = new ToolStripMenuItem("&New");
		private ToolStripMenuItem changeItem = new ToolStripMenuItem("C&hange");
		private ToolStripMenuItem saveItem = new ToolStripMenuItem("&Save");
		private ToolStripMenuItem renameItem = new ToolStripMenuItem("&Rename");
		private ToolStripMenuItem deleteItem = new ToolStripMenuItem("&Delete");
		private ToolStripMenuItem checkItem = new ToolStripMenuItem("Chec&k Connection");
		private ToolStripMenuItem returnItem = new ToolStripMenuItem("Return to &Dashboard");
		private ToolStripMenuItem logoStoreModeItem = new ToolStripMenuItem("TSP650II &Old Logo Store Mode");
		private ToolStripMenuItem helpItem = new ToolStripMenuItem("&Help");
		private ComboBox connectionList = new ComboBox();
		private PictureBox printerModelPicture = new PictureBox();
		private Label connectionSummary = new Label();
		private Button saveButton = new Button();
		private Label contentTitle = new Label();
		private Panel content = new Panel();
		/// <summary>
		/// The form starts in the tile view, so the Esc check in ProcessCmdKey cannot fire before
		/// the wizard has been displayed.
		/// </summary>
		private MainFormDisplaying displaying = MainFormDisplaying.UtilityFnSelection;
		/// <summary>
		/// Only DisplayPrinterConnectionWizard sets this field, and it keeps its value while other
		/// views are up. That is harmless because ProcessCmdKey and Display test it only together
		/// with the wizard state.
		/// </summary>
		private bool allowESCClosure = false;
		/// <summary>
		/// True while ListConnections or SelectConnection change the combo box, so that the
		/// SelectedIndexChanged handler raises no load request for those changes.
		/// </summary>
		private bool listing = false;

		private event MainWindowLoadedEventHandler mainWindowLoaded;
		private event LoadConnectionRequestedEventHandler loadConnectionRequested;
		private event ChangeConnectionRequestedEventHandler changeConnectionRequested;
		private event SaveConnectionRequestedEventHandler saveConnectionRequested;
		private event RenameConnectionRequestedEventHandler renameConnectionRequested;
		private event DeleteConnectionReqeustedEventHandler deleteConnectionRequested;
		private event NewConnectionRequestedEventHandler newConnectionRequested;
		private event CheckConnectionRequestedEventHandler checkConnectionRequested;
		private event HelpRequestedEventHandler helpRequested;
		private event ReturnToDashboardRequestedEventHandler returnToDashboardRequested;
		private event ChangeTSP650IILogoStoreModeEventHandler changeTSP650IILogoStoreMode;
		#endregion

		public MainForm()
		{
			Text = Properties.Resources.String_PrinterUtility;
			Icon = Properties.Resources.AppIcon;
			ClientSize = new Size(860, 600);

			connectionMenu.DropDownItems.AddRange(new ToolStripItem[] { newItem, changeItem, saveItem, renameItem, deleteItem, new ToolStripSeparator(), checkItem, logoStoreModeItem });
			// Checked is already toggled when the deferred handler runs, so subscribers read the
			// new state through IsOldStyleLogoStoreType.
			logoStoreModeItem.CheckOnClick = true;
			menuBar.Items.AddRange(new ToolStripItem[] { connectionMenu, returnItem, helpItem });
			menuBar.BackgroundImage = Properties.Resources.MenuBarBackground;
			// The item stays hidden until DisplayManubarItems is called with true.
			logoStoreModeItem.Visible = false;
			// Each menu command goes through AfterMenu, so its subscriber runs after the dropdown
			// has closed and the focus is reset afterwards.
			newItem.Click += delegate { AfterMenu(delegate { if (newConnectionRequested != null) newConnectionRequested(); }); };
			changeItem.Click += delegate { AfterMenu(delegate { if (changeConnectionRequested != null) changeConnectionRequested(); }); };
			saveItem.Click += delegate { AfterMenu(delegate { if (saveConnectionRequested != null) saveConnectionRequested(); }); };
			renameItem.Click += delegate { AfterMenu(delegate { if (renameConnectionRequested != null) renameConnectionRequested(); }); };
			deleteItem.Click += delegate { AfterMenu(delegate { if (deleteConnectionRequested != null) deleteConnectionRequested(); }); };
			checkItem.Click += delegate { AfterMenu(delegate { if (checkConnectionRequested != null) checkConnectionRequested(); }); };
			helpItem.Click += delegate { AfterMenu(delegate { if (helpRequested != null) helpRequested(); }); };
			// The return request carries the current displaying value, so the subscriber knows
			// which view is being left.
			returnItem.Click += delegate { AfterMenu(ReturnToDashboard); };
			logoStoreModeItem.Click += delegate { AfterMenu(delegate { if (changeTSP650IILogoStoreMode != null) changeTSP650IILogoStoreMode(); }); };

			PictureBox logo = new PictureBox();
			logo.Image = Properties.Resources.Jalmetix_Logo;
			logo.SizeMode = PictureBoxSizeMode.CenterImage;
			logo.Dock = DockStyle.Left;
			Panel top = new Panel();
			top.Height = 40;
			top.Dock = DockStyle.Top;
			top.BackgroundImage = Properties.Resources.TopBackground;
			top.Controls.Add(logo);

			Panel left = new Panel();
			left.Width = 240;
			left.Dock = DockStyle.Left;
			left.Padding = new Padding(8);
			left.BackgroundImage = Properties.Resources.LeftBackground;
			connectionList.DropDownStyle = ComboBoxStyle.DropDownList;
			connectionList.Dock = DockStyle.Top;
			connectionList.SelectedIndexChanged += delegate
			{
				// Only a user's choice loads a connection. The listing flag screens out changes
				// made by ListConnections and SelectConnection, and a null SelectedItem is
				// skipped. The cast to string holds because the only items ever added are the
				// string array in ListConnections.
				if (!listing && connectionList.SelectedItem != null && loadConnectionRequested != null) loadConnectionRequested((string)connectionList.SelectedItem);
			};
			printerModelPicture.Dock = DockStyle.Top;
			printerModelPicture.Height = 100;
			printerModelPicture.SizeMode = PictureBoxSizeMode.Zoom;
			connectionSummary.Dock = DockStyle.Top;
			connectionSummary.Height = 150;
			saveButton.Text = "Save Connection";
			saveButton.Dock = DockStyle.Top;
			saveButton.Height = 30;
			saveButton.Visible = false;
			// The button raises the same event as the Save menu item, but directly, without
			// AfterMenu.
			saveButton.Click += delegate { if (saveConnectionRequested != null) saveConnectionRequested(); };
			// Docked controls are laid out starting from the last one added. With this order the
			// list sits at the top, followed by the picture, the summary and the save button.
			left.Controls.AddRange(new Control[] { saveButton, connectionSummary, printerModelPicture, connectionList });

			contentTitle.Dock = DockStyle.Top;
			contentTitle.Height = 32;
			contentTitle.Font = new Font(Font.FontFamily, 12f, FontStyle.Bold);
			contentTitle.TextAlign = ContentAlignment.MiddleLeft;
			content.Dock = DockStyle.Fill;
			content.Padding = new Padding(8);
			Panel right = new Panel();
			right.Dock = DockStyle.Fill;
			// contentTitle is added last, so it docks to the top first and the Fill panel takes
			// the space that is left.
			right.Controls.AddRange(new Control[] { content, contentTitle });

			// The same rule applies here: menuBar docks first at the very top, then the logo bar,
			// then the left panel, and right fills the rest.
			Controls.AddRange(new Control[] { right, left, top, menuBar });
			MainMenuStrip = menuBar;
			// The loaded event is raised from Shown, so it comes after the window is first
			// displayed and not while it is being built.
			Shown += delegate { if (mainWindowLoaded != null) mainWindowLoaded(); };
		}

		/// <summary>
		/// Runs a menu command once its menu has closed, then gives the keyboard to the content (or
		/// the connection list): under Mono without a window manager, a window whose focused control
		/// went away or whose dialog closed gets no more keys (Esc) until a control takes the focus.
		/// </summary>
		private void AfterMenu(MethodInvoker command)
		{
			BeginInvoke((MethodInvoker)delegate
			{
				command();
				// Walks the content's tab order to the first control that can take the focus. If
				// there is none, for example when the panel is empty, the connection list gets the
				// focus.
				Control target = content.GetNextControl(null, true);
				while (target != null && !target.CanSelect) target = content.GetNextControl(target, true);
				(target ?? connectionList).Focus();
			});
		}

		private void ReturnToDashboard()
		{
			if (returnToDashboardRequested != null) returnToDashboardRequested(displaying);
		}

		/// <summary>
		/// Esc leaves the wizard when the wizard allows it.
		/// </summary>
		protected override bool ProcessCmdKey(ref Message msg, Keys keyData)
		{
			// Esc in any other view, or in a wizard shown with _allowESCClosure false, goes on to
			// the default handling.
			if (keyData == Keys.Escape && displaying == MainFormDisplaying.PrinterConnectionWizard && allowESCClosure)
			{
				ReturnToDashboard();
				return true;
			}
			return base.ProcessCmdKey(ref msg, keyData);
		}

		private void Display(MainFormDisplaying _displaying, string title, Control[] controls)
		{
			displaying = _displaying;
			// Return to Dashboard is enabled in a utility function, and in the wizard only when
			// Esc closure is allowed. It is never enabled on the tile view. Because
			// allowESCClosure keeps its last value, the wizard must be shown through
			// DisplayPrinterConnectionWizard so the flag is set first.
			returnItem.Enabled = displaying == MainFormDisplaying.UtilityFn || (displaying == MainFormDisplaying.PrinterConnectionWizard && allowESCClosure);
			contentTitle.Text = title;
			// Clear removes the old controls without disposing them, so a caller can show the same
			// control again later.
			content.Controls.Clear();
			content.Controls.AddRange(controls);
		}

		#region IMainForm Members
		public Form Form
		{
			get { return this; }
		}

		public IWin32Window Window
		{
			get { return this; }
		}

		public void SubscribeMainWindowLoadedRequestedEvent(MainWindowLoadedEventHandler handler) { mainWindowLoaded += handler; }
		public void SubscribeLoadConnectionRequestedEvent(LoadConnectionRequestedEventHandler handler) { loadConnectionRequested += handler; }
		public void SubscribeChangeConnectionRequestedEvent(ChangeConnectionRequestedEventHandler handler) { changeConnectionRequested += handler; }
		public void SubscribeSaveConnectionRequestedEvent(SaveConnectionRequestedEventHandler handler) { saveConnectionRequested += handler; }
		public void SubscribeRenameConnectionRequestedEvent(RenameConnectionRequestedEventHandler handler) { renameConnectionRequested += handler; }
		public void SubscribeDeleteConnectionRequestedEvent(DeleteConnectionReqeustedEventHandler handler) { deleteConnectionRequested += handler; }
		public void SubscribeNewConnectionRequestedEvent(NewConnectionRequestedEventHandler handler) { newConnectionRequested += handler; }
		public void SubscribeCheckConnectionRequestedEvent(CheckConnectionRequestedEventHandler handler) { checkConnectionRequested += handler; }
		public void SubscribeHelpRequestedEvent(HelpRequestedEventHandler handler) { helpRequested += handler; }
		public void SubscribeReturnToDashboardRequestedEvent(ReturnToDashboardRequestedEventHandler handler) { returnToDashboardRequested += handler; }
		public void SubscribeChangeTSP650IILogoStoreModeEvent(ChangeTSP650IILogoStoreModeEventHandler handler) { changeTSP650IILogoStoreMode += handler; }

		public void ShowPrinterConnection(Bitmap printerModelImage, string printerModel, string printerEmulation, string interfaceType, string portName, string portSettings, LogoStoreStyle logoStoreStyle)
		{
			printerModelPicture.Image = printerModelImage;
			// The summary lines are joined with Environment.NewLine into one label. The logo store
			// line reads Old only for NONE__PRINTERMODEL__TSP650II and New for every other style,
			// and the menu check mirrors the same test.
			connectionSummary.Text = Properties.Resources.String_PrinterModel + ": " + printerModel + Environment.NewLine
				+ "Emulation: " + printerEmulation + Environment.NewLine
				+ "Interface: " + interfaceType + Environment.NewLine
				+ "Port: " + portName + Environment.NewLine
				+ "Port Settings: " + portSettings + Environment.NewLine
				+ "Logo Store: " + (logoStoreStyle == LogoStoreStyle.NONE__PRINTERMODEL__TSP650II ? "Old" : "New");
			logoStoreModeItem.Checked = logoStoreStyle == LogoStoreStyle.NONE__PRINTERMODEL__TSP650II;
		}

		public void ListConnections(string[] names)
		{
			listing = true;
			// Clearing the items can change the selection; the listing flag keeps that change from
			// raising a load request.
			connectionList.Items.Clear();
			connectionList.Items.AddRange(names);
			listing = false;
		}

		public void SelectConnection(string name)
		{
			listing = true;
			// The item is matched by string equality, so the name must equal a listed name
			// exactly, including its case.
			connectionList.SelectedItem = name;
			listing = false;
		}

		public void HideSaveConnectionControl()
		{
			saveButton.Visible = false;
		}

		public void DisplayPrinterConnectionWizard(Control control, bool _allowESCClosure)
		{
			allowESCClosure = _allowESCClosure;
			control.Dock = DockStyle.Fill;
			Display(MainFormDisplaying.PrinterConnectionWizard, Properties.Resources.String_PrinterConnectionWizard, new Control[] { control });
		}

		public void DisplayUtilityFnSelection(Control[] controls, bool saveConnectionVisible)
		{
			// The FlowLayoutPanel wraps the tiles into rows by its width and scrolls when they
			// don't fit.
			FlowLayoutPanel tiles = new FlowLayoutPanel();
			tiles.Dock = DockStyle.Fill;
			tiles.AutoScroll = true;
			tiles.Controls.AddRange(controls);
			// Only this method and HideSaveConnectionControl change the save button; the other
			// views leave it as it was.
			saveButton.Visible = saveConnectionVisible;
			Display(MainFormDisplaying.UtilityFnSelection, Properties.Resources.String_UtilityFunctions, new Control[] { tiles });
		}

		public void DisplayUtilityFn(string title, Control control)
		{
			control.Dock = DockStyle.Fill;
			Display(MainFormDisplaying.UtilityFn, title, new Control[] { control });
		}

		public void DisplayManubarItems(bool logoStoreStyleSelectableCheckVisible)
		{
			logoStoreModeItem.Visible = logoStoreStyleSelectableCheckVisible;
		}

		public DialogResult ShowMessageBox(string text, string caption, MessageBoxButtons buttons, MessageBoxIcon icon)
		{
			// Passing this form as the owner makes the box modal to the main window.
			return MessageBox.Show(this, text, caption, buttons, icon);
		}

		public void BringFront()
		{
			Activate();
			BringToFront();
		}

		public FormWindowState TheWindowState
		{
			get { return WindowState; }
			set { WindowState = value; }
		}

		public bool IsOldStyleLogoStoreType
		{
			// The property reads and writes the menu check directly, so setting it raises no Click
			// and no logo store event.
			get { return logoStoreModeItem.Checked; }
			set { logoStoreModeItem.Checked = value; }
		}
		#endregion
	}
}
