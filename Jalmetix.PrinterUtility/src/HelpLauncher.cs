/*
 * A fixed dialog lists help entries as title plus version, and keeps a parallel array of help
 * paths under the same indexes. Show fills both and blocks in ShowDialog. Open, Enter or a
 * double-click closes the dialog and raises the launch request with the selected entry's path.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace Jalmetix.PrinterUtility
{
	/// <summary>
	/// A modal list of the help that is available, with each item's version; opening an item
	/// asks for its help page.
	/// </summary>
	internal class HelpLauncher : Form, IHelpLauncher
	{
		private ListBox helpList = new ListBox();
		private string[] helpPaths = new string[0];
		private event LaunchHelpRequestedEventHandler launchHelpRequested;

		public HelpLauncher()
		{
			Text = Properties.Resources.String_PrinterUtility_HelpTitle;
			FormBorderStyle = FormBorderStyle.FixedDialog;
			MaximizeBox = false;
			MinimizeBox = false;
			ShowInTaskbar = false;
			StartPosition = FormStartPosition.CenterScreen;
			ClientSize = new Size(400, 220);
			helpList.SetBounds(12, 12, 376, 160);
			helpList.DoubleClick += delegate { Launch(); };
			Button open = new Button();
			open.Text = "Open";
			open.SetBounds(232, 182, 75, 28);
			open.Click += delegate { Launch(); };
			Button close = new Button();
			close.Text = "Close";
			close.SetBounds(313, 182, 75, 28);
			close.DialogResult = DialogResult.Cancel;
			Controls.AddRange(new Control[] { helpList, open, close });
			AcceptButton = open;
			CancelButton = close;
		}

		private void Launch()
		{
			// With no selection, for example an empty list, nothing happens, so helpPaths is never
			// indexed with -1.
			if (helpList.SelectedIndex < 0) return;
			string helpPath = helpPaths[helpList.SelectedIndex];
			Close();
			if (launchHelpRequested != null) launchHelpRequested(helpPath);
		}

		public void SubscribeLaunchHelpRequestedEvent(LaunchHelpRequestedEventHandler handler)
		{
			launchHelpRequested += handler;
		}

		public void Show(string[] titles, Version[] versions, string[] _helpPaths)
		{
			// All three arrays are read by the same index and titles sets the count, so versions
			// and helpPaths need at least as many entries.
			helpPaths = _helpPaths;
			for (int i = 0; i < titles.Length; i++)
			{
				helpList.Items.Add(titles[i] + "    " + Properties.Resources.String_Version + " " + versions[i]);
			}
			// Preselecting the first entry lets Enter (the AcceptButton) open it at once.
			if (titles.Length > 0) helpList.SelectedIndex = 0;
			ShowDialog();
		}
	}
}
