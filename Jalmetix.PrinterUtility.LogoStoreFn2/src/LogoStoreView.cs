/*
 * A WinForms user control that acts as a passive view for storing logos in printer memory. It
 * shows a queue of logos waiting to be stored, the key codes already held by the printer, capacity
 * figures and a preview image. Button clicks, selection changes, label edits, load and leave are
 * turned into events that a subscriber registers through the Subscribe methods. Several methods
 * check InvokeRequired and re-enter through Invoke, so they can be called from a worker thread.
 * Button enablement is recomputed from the current list counts and selections only when RefreshUI
 * runs, so it must be called after the lists change.
 */
namespace Jalmetix.PrinterUtility.LogoStoreFn2 {
	using System;
	using System.Collections.Generic;
	using System.Windows.Forms;
	using Jalmetix.Helpers.Imaging;
	using Jalmetix.PrinterUtility.LogoStoreFn2.Properties;
	using System.Drawing;

	internal partial class LogoStoreView : UserControl, ILogoStoreView {
		#region ILogoStoreView

		#region Basic properities

		/// <summary>
		/// Returns the control itself so the caller can place it in a host container.
		/// </summary>
		Control ILogoStoreView.View {
			get {
				return this;
			}
		}

		#endregion

		#region Events
		#region Related on ILogoStoreView - LogoList
		/// <summary>
		/// Each event starts as null; every raising handler below checks for null first, so a click
		/// with no subscriber does nothing.
		/// </summary>
		private event AddLogoRequestedEventHandler addLogoRequestEvent = null;
		private event DeleteLogoRequestedEventHandler deleteLogoRequestedEvent = null;
		private event TestPrintLogoRequestedEventHandler testPrintLogoRequestedEvent = null;
		private event ExportRequestedEventHandler exportRequestedEvent = null;
		private event ImportRequestedEventHandler importRequestedEvent = null;
		private event EditLogoRequestedEventHandler editLogoRequestedEvent = null;
		private event StoreLogoRequestedEventHandler storeLogoRequestedEvent = null;
		private event ChangeSelectedLogoRequestedEventHandler changeSelectedLogoRequestedEvent = null;
		private event EditKeyCodeRequestedEventHandler editKeyCodeRequestedEvent = null;
		#endregion

		#region Related on ILogoStoreView - StoredLogoList
		private event TestPrintStoredLogoRequestedEventHandler testPrintStoredLogoRequestedEvent = null;
		private event DeleteStoredLogoRequestedEventHandler deleteStoredLogoRequestedEvent = null;
		private event TestPrintAllStoredLogoRequestedEventHandler testPrintAllStoredLogoRequestedEvent = null;
		private event DeleteAllStoredLogoRequestedEventHandler deleteAllStoredLogoRequestedEvent = null;
		private event ReloadStoredLogoRequestedEventHandler reloadStoredLogoRequestedEvent = null;
		#endregion

		#region Related on ILogoStoreView - Others
		private event LoadLastSettingRequestedEventHandler loadLastSettingRequestedEvent = null;
		private event LeaveLogoStoreFnRequestedEventHandler leaveLogoStoreFnRequestedEvent = null;
		#endregion
		#endregion

		#region Methods
		#region Controling Form
		public LogoStoreView() {
			this.InitializeComponent();
		}

		/// <summary>
		/// Off the UI thread, the box is shown through Invoke and the closure writes the answer
		/// back; the Ignore value is only a placeholder that the delegate overwrites before it is
		/// returned.
		/// </summary>
		DialogResult ILogoStoreView.ShowMessageBox(string text, string caption, MessageBoxButtons buttons, MessageBoxIcon icon) {
			if(this.InvokeRequired) {
				DialogResult result = DialogResult.Ignore;
				this.Invoke((MethodInvoker)delegate () {
					result = Jalmetix.Helpers.MsgBox.Factory.I.New_MsgBoxProvider().Show(text, caption, buttons, icon);
				});
				return result;
			} else {
				return Jalmetix.Helpers.MsgBox.Factory.I.New_MsgBoxProvider().Show(text, caption, buttons, icon);
			}
		}

		void ILogoStoreView.ShowStoredKeyCode(string[] KeyCode) {
			this.ShowStoredKeyCode(KeyCode);
		}

		/// <summary>
		/// Delegate type used only so this overload can pass itself to Invoke.
		/// </summary>
		private delegate void ShowStoredKeyCode2Delegate(string[] KeyCode);
		private void ShowStoredKeyCode(string[] KeyCode) {
			if(this.InvokeRequired) {
				this.Invoke(new ShowStoredKeyCode2Delegate(this.ShowStoredKeyCode), (object)KeyCode);
				return;
			}

			// Clearing first lets repeated reloads replace the rows instead of appending
			// duplicates.
			this.listView_StoredKeyCode.Items.Clear();
			foreach(string k in KeyCode) {
				this.listView_StoredKeyCode.Items.Add(k);
			}
		}

		void ILogoStoreView.ShowStoredKeyCode(string[] keyCodeArray, int[] logoSizeArray) {
			this.ShowStoredKeyCode(keyCodeArray, logoSizeArray);
		}

		private delegate void ShowStoredKeyCodeDelegate(string[] keyCodeArray, int[] logoSizeArray);
		private void ShowStoredKeyCode(string[] keyCodeArray, int[] logoSizeArray) {
			if(this.InvokeRequired) {
				this.Invoke(new ShowStoredKeyCodeDelegate(this.ShowStoredKeyCode), (object)keyCodeArray, (object)logoSizeArray);
				return;
			}

			// The list is cleared before the checks, so null arrays leave it empty, and a length
			// mismatch throws only after the old rows are already gone.
			this.listView_StoredKeyCode.Items.Clear();
			if(keyCodeArray == null || logoSizeArray == null)
				return;
			if(keyCodeArray.Length != logoSizeArray.Length)
				throw new ArgumentException();
			for(int i=0; i<keyCodeArray.Length; i++) {
				var k = keyCodeArray[i];
				// Integer division truncates: 3000 bytes shows as 2, and anything under 1024 bytes
				// shows as 0.
				var s = logoSizeArray[i] / 1024;
				this.listView_StoredKeyCode.Items.Add(new ListViewItem(new[] {k, s.ToString()}));
			}
		}

		/// <summary>
		/// Allows several files at once; returns null on cancel, otherwise the chosen full paths.
		/// </summary>
		string[] ILogoStoreView.ShowAddLogoFileDialog() {

			OpenFileDialog dialog = new OpenFileDialog();
			dialog.Multiselect = true;
			dialog.Title = Resources.String_OpenLogo;
			dialog.Filter = Resources.String_FileFilter;
			if(dialog.ShowDialog() != DialogResult.OK) return null;

			return dialog.FileNames;
		}

		/// <summary>
		/// FilterIndex is 1-based, so with these two filters 1 means the set filter and 2 the prn
		/// filter; on cancel the out values are an empty name and index 0.
		/// </summary>
		bool ILogoStoreView.ShowExportFileDialog(out string filename, out int filterIndex) {
			SaveFileDialog dialog = new SaveFileDialog();
			dialog.Title = Resources.String_ExportLogoSaveDialog;
			dialog.Filter = Resources.String_filterSet + "|" + Resources.String_filterPrn;

			// ダイアログの表示.出力するファイル名を確定する.
			if(dialog.ShowDialog() != DialogResult.OK) {
				filename = string.Empty;
				filterIndex = 0;
				return false;
			}

			filename = dialog.FileName;
			filterIndex = dialog.FilterIndex;
			return true;
		}

		/// <summary>
		/// Unlike the add dialog, cancel here yields string.Empty rather than null.
		/// </summary>
		string ILogoStoreView.ShowImportFileDialog() {
			OpenFileDialog dialog = new OpenFileDialog();
			dialog.Title = Resources.String_ImportLogoOpenDialog;
			dialog.Filter = Resources.String_filterSet;

			if(dialog.ShowDialog() != DialogResult.OK)
				return string.Empty;

			return dialog.FileName;
		}

		private delegate void RefreshUI2Delegate();
		private void RefreshUI2() {
			if(this.InvokeRequired) {
				this.Invoke(new RefreshUI2Delegate(this.RefreshUI2));
				return;
			}

			// Logo List
			int n = listViewLogoList.SelectedItems.Count;
			// Delete and test print need at least one selected queued logo, while edit needs
			// exactly one.
			if(n == 0) {
				button_DeleteLogo.Enabled = false;
				button_TestPrintLogo.Enabled = false;
				button_EditLogo.Enabled = false;
			} else if(n == 1) {
				button_DeleteLogo.Enabled = true;
				button_TestPrintLogo.Enabled = true;
				button_EditLogo.Enabled = true;
			} else {
				button_DeleteLogo.Enabled = true;
				button_TestPrintLogo.Enabled = true;
				button_EditLogo.Enabled = false;
			}
			// Store and Export need at least one queued logo. The add button below is disabled
			// once stored plus queued items reach 512; for example, 500 stored and 12 queued
			// disables it.
			int n2 = listViewLogoList.Items.Count;
			if(n2 == 0) {
				button_StoreLogos.Enabled = false;
				button_Export.Enabled = false;
			} else {
				button_StoreLogos.Enabled = true;
				button_Export.Enabled = true;
			}

			// Stored Logo List
			if(listView_StoredKeyCode.Items.Count + listViewLogoList.Items.Count >= 512)
				button_AddLogo.Enabled = false;
			else
				button_AddLogo.Enabled = true;
			// Test print and delete of stored logos both follow the same rule: at least one stored
			// key code selected.
			if(listView_StoredKeyCode.SelectedItems.Count > 0) {
				button_TestPrintStoredLogo.Enabled = true;
			} else {
				button_TestPrintStoredLogo.Enabled = false;
			}
			if(listView_StoredKeyCode.SelectedItems.Count > 0) {
				button_DeleteStoredLogo.Enabled = true;
			} else {
				button_DeleteStoredLogo.Enabled = false;
			}
		}

		/// <summary>
		/// Routes the interface call to the version that marshals to the UI thread.
		/// </summary>
		void ILogoStoreView.RefreshUI() {
			this.RefreshUI2();
		}
		#endregion

		#region Logo List
		/// <summary>
		/// Rebuilds the queue rows from the dictionary. This method does not marshal, so it must
		/// run on the UI thread. Because the list sorts ascending by item text, rows appear ordered
		/// by key code rather than in dictionary order.
		/// </summary>
		void ILogoStoreView.RefreshLogoList(Dictionary<string, ILogo> logoList) {

			this.listViewLogoList.Items.Clear();
			foreach(string key in logoList.Keys) {
				ILogo logo = logoList[key];

				// Size estimate from the scaled bitmap: width times height, plus 14, divided by 8.
				// For 100 x 80 this is (8000 + 14) / 8 = 1001 bytes, which shows as 0 KB.
				int byteCount = (logo.ScaledAndDitheredBitmap.Size.Width * logo.ScaledAndDitheredBitmap.Size.Height + 14) / 8;
				int n = byteCount / 1024;
				ListViewItem item = new ListViewItem(new string[] {key, logo.Filename, n.ToString()});
				this.listViewLogoList.Items.Add(item);
			}
		}

		void ILogoStoreView.ClearLogoList() {
			this.listViewLogoList.Items.Clear();
		}

		int ILogoStoreView.GetLogoListItemCount() {
			return this.listViewLogoList.Items.Count;
		}

		int ILogoStoreView.GetStoredLogoListItemCount() {
			return this.listView_StoredKeyCode.Items.Count;
		}

		/// <summary>
		/// The indices are positions in the sorted list view, not positions in the dictionary that
		/// filled it.
		/// </summary>
		int[] ILogoStoreView.GetSelectedLogoListIndices() {
			return this.GetSelectedLogoListIndices2();
		}

		string[] ILogoStoreView.GetSelectedStoredLogoKeyCodes() {
			return this.GetSelectedStoredLogoKeyCode2();
		}

		private string[] GetSelectedStoredLogoKeyCode2() {
			List<string> keyCodeList = new List<string>();
			foreach(ListViewItem item in this.listView_StoredKeyCode.SelectedItems) {
				// SubItems[0] holds the item text, which is the key code column.
				keyCodeList.Add(item.SubItems[0].Text);
			}
			return keyCodeList.ToArray();
		}

		private int[] GetSelectedLogoListIndices2() {
			List<int> indexList = new List<int>();
			foreach(ListViewItem item in listViewLogoList.SelectedItems) {
				indexList.Add(item.Index);
			}
			return indexList.ToArray();
		}

		/// <summary>
		/// n is a display index; a value outside the current item range throws.
		/// </summary>
		string ILogoStoreView.GetEditingKeyCode(int n) {
			return listViewLogoList.Items[n].SubItems[0].Text;
		}

		/// <summary>
		/// Returns the key code text of every selected queued row, in selection order.
		/// </summary>
		string[] ILogoStoreView.GetSelectedKeyCode() {
			List<string> keyCodeList = new List<string>();
			foreach(ListViewItem item in this.listViewLogoList.SelectedItems) {
				keyCodeList.Add(item.Text);
			}
			return keyCodeList.ToArray();
		}
		#endregion

		#region PreView & Printer Capacity
		void ILogoStoreView.SetPreviewImage(IBitmap bitmap) {
			this.SetPreviewImage2(bitmap);
		}

		void ILogoStoreView.SetPrinterCapacity(int? total, int? free, int? stored, int? rest) {
			SetPrinterCapacity(total, free, stored, rest);
		}

		private delegate void SetPrinterCapacityDelegate(int? total, int? free, int? stored, int? rest);
		/// <summary>
		/// Each nullable value is shown in whole KB, or as the unknown-size string when it has no
		/// value.
		/// </summary>
		private void SetPrinterCapacity(int? total, int? free, int? stored, int? rest) {
			if(this.InvokeRequired) {
				this.Invoke((SetPrinterCapacityDelegate)SetPrinterCapacity, total, free, stored, rest);
				return;
			}

			label_TotalCapacity.Text = total.HasValue ? (total / 1024 + " [KB]") : Resources.String_UnknownSize;
			label_FreeArea.Text = free.HasValue ? (free / 1024 + " [KB]") : Resources.String_UnknownSize;
			label_StoredArea.Text = stored.HasValue ? (stored / 1024 + " [KB]") : Resources.String_UnknownSize;
			label_Rest.Text = rest.HasValue ? (rest / 1024 + " [KB]") : Resources.String_UnknownSize;

			// Only a negative rest disables Store and turns the label red. For example, -2048
			// shows "-2 [KB]", but -500 truncates to "0 [KB]" and is still red. RefreshUI also
			// sets this button, so whichever of the two runs last decides its state.
			if(!rest.HasValue) {
				this.button_StoreLogos.Enabled = true;
				this.label_Rest.ForeColor = SystemColors.ControlText;

			} else if(rest >= 0 && rest.HasValue) {
				this.button_StoreLogos.Enabled = true;
				this.label_Rest.ForeColor = SystemColors.ControlText;

			} else {
				this.button_StoreLogos.Enabled = false;
				this.label_Rest.ForeColor = System.Drawing.Color.Red;

			}

		}
		#endregion

		void ILogoStoreView.SetFocusToLogoList() {
			listViewLogoList.Focus();
		}

		void ILogoStoreView.SetFocusToStoredLogoList() {
			listView_StoredKeyCode.Focus();
		}
		#endregion

		#region Methods
		/// <summary>
		/// A null bitmap clears both the preview and the size label.
		/// </summary>
		private void SetPreviewImage2(IBitmap bitmap) {
			if(bitmap == null) {
				this.pictureBox_Preview.Image = null;
				this.label_PreviewSize.Text = string.Empty;
				return;
			}

			IBitmap preview;
			// The image is scaled down only when it is wider than the box; narrower images are
			// shown unchanged.
			if(bitmap.Size.Width > this.pictureBox_Preview.Size.Width)
				preview = bitmap.Resize(this.pictureBox_Preview.Size.Width);
			else
				preview = bitmap;
			this.pictureBox_Preview.Image = preview.Bitmap;
			// The size label reports the original bitmap dimensions, not the resized preview.
			this.label_PreviewSize.Text = string.Concat(bitmap.Size.Width, " x ", bitmap.Size.Height, " [", Resources.String_Pixels, "]");
		}

		/// <summary>
		/// This view always throws for this request.
		/// </summary>
		void ILogoStoreView.SetSpecifyKeyCodeGroupBoxVisible(bool isVisible) {
			throw new NotSupportedException("Only for BSC10 old F/W");
		}
		#endregion

		#region ILogoStoreView - Related to State / Events

		/// <summary>
		/// The Subscribe methods only add handlers; registering the same handler twice makes it run
		/// twice per raise.
		/// </summary>
		void ILogoStoreView.SubscribeAddLogoRequestedEvent(AddLogoRequestedEventHandler handler) {
			this.addLogoRequestEvent += handler;
		}

		void ILogoStoreView.SubscribeDeleteLogoRequestedEvent(DeleteLogoRequestedEventHandler handler) {
			this.deleteLogoRequestedEvent += handler;
		}

		void ILogoStoreView.SubscribeTestPrintRequestedEvent(TestPrintLogoRequestedEventHandler handler) {
			this.testPrintLogoRequestedEvent += handler;
		}

		void ILogoStoreView.SubscribeExportRequestedEvent(ExportRequestedEventHandler handler) {
			this.exportRequestedEvent += handler;
		}

		void ILogoStoreView.SubscribeImportRequestedEvent(ImportRequestedEventHandler handler) {
			this.importRequestedEvent += handler;
		}

		void ILogoStoreView.SubscribeEditLogoRequestedEventHandler(EditLogoRequestedEventHandler handler) {
			this.editLogoRequestedEvent += handler;
		}

		void ILogoStoreView.SubscribeStoreLogoRequestedEventHandler(StoreLogoRequestedEventHandler handler) {
			this.storeLogoRequestedEvent += handler;
		}

		void ILogoStoreView.SubscribeChangeSelectedLogoRequestedEvent(ChangeSelectedLogoRequestedEventHandler handler) {
			this.changeSelectedLogoRequestedEvent += handler;
		}

		void ILogoStoreView.SubscribeEditKeyCodeRequestedEvent(EditKeyCodeRequestedEventHandler handler) {
			this.editKeyCodeRequestedEvent += handler;
		}

		void ILogoStoreView.SubscribeTestPrintStoredLogoRequestedEvent(TestPrintStoredLogoRequestedEventHandler handler) {
			this.testPrintStoredLogoRequestedEvent += handler;
		}

		void ILogoStoreView.SubscribeDeleteStoredLogoRequestedEvent(DeleteStoredLogoRequestedEventHandler handler) {
			this.deleteStoredLogoRequestedEvent += handler;
		}

		void ILogoStoreView.SubscribeTestPrintAllStoredLogoRequestedEvent(TestPrintAllStoredLogoRequestedEventHandler handler) {
			this.testPrintAllStoredLogoRequestedEvent += handler;
		}

		void ILogoStoreView.SubscribeDeleteAllStoredLogoRequestedEvent(DeleteAllStoredLogoRequestedEventHandler handler) {
			this.deleteAllStoredLogoRequestedEvent += handler;
		}

		void ILogoStoreView.SubscribeReloadStoredLogoRequestedEvent(ReloadStoredLogoRequestedEventHandler handler) {
			this.reloadStoredLogoRequestedEvent += handler;
		}

		void ILogoStoreView.SubscribeLoadLastSettingRequestedEvent(LoadLastSettingRequestedEventHandler handler) {
			this.loadLastSettingRequestedEvent += handler;
		}

		void ILogoStoreView.SubscribeLeaveLogoStoreFnRequestedEvent(LeaveLogoStoreFnRequestedEventHandler handler) {
			this.leaveLogoStoreFnRequestedEvent += handler;
		}
		#endregion

		/// <summary>
		/// Order on load: hook Disposed to the leave handler, let the subscriber load its last
		/// settings, repaint, ask for the stored list to be reloaded, then set the button states
		/// from the resulting lists.
		/// </summary>
		private void LogoStoreView_Load(object sender, EventArgs e) {
			this.Disposed += new EventHandler(this.LogoStoreView_Leave);
			if(this.loadLastSettingRequestedEvent != null) this.loadLastSettingRequestedEvent();
			this.Refresh();
			if(this.reloadStoredLogoRequestedEvent != null) this.reloadStoredLogoRequestedEvent();
			this.RefreshUI2();
		}

		#region ILogoStoreView - UI Events.
		private void listViewLogoList_SelectedIndexChanged(object sender, EventArgs e) {
			if(this.changeSelectedLogoRequestedEvent != null) this.changeSelectedLogoRequestedEvent();
		}

		/// <summary>
		/// The WinForms edit arguments are passed through unchanged, so the subscriber sees the
		/// item index and the new label, which is null when the text was left unchanged.
		/// </summary>
		private void listViewLogoList_AfterLabelEdit(object sender, LabelEditEventArgs e) {
			if(this.editKeyCodeRequestedEvent != null)
				this.editKeyCodeRequestedEvent(e);
		}


		private void buttonAdd_Click(object sender, EventArgs e) {
			if(this.addLogoRequestEvent != null) this.addLogoRequestEvent();
		}
		private void buttonDelete_Click(object sender, EventArgs e) {
			if(this.deleteLogoRequestedEvent != null) this.deleteLogoRequestedEvent();
		}
		private void buttonTestPrint_Click(object sender, EventArgs e) {
			if(this.testPrintLogoRequestedEvent != null) this.testPrintLogoRequestedEvent();
		}
		private void buttonExport_Click(object sender, EventArgs e) {
			if(this.exportRequestedEvent != null) this.exportRequestedEvent();
		}
		private void buttonImport_Click(object sender, EventArgs e) {
			if(this.importRequestedEvent != null) this.importRequestedEvent();
		}
		private void buttonEdit_Click(object sender, EventArgs e) {
			if(this.editLogoRequestedEvent != null) this.editLogoRequestedEvent();
		}
		private void buttonStoreLogo_Click(object sender, EventArgs e) {
			if(this.storeLogoRequestedEvent != null) this.storeLogoRequestedEvent();
		}
		private void buttonTestPrintStoredLogo_Click(object sender, EventArgs e) {
			if(this.testPrintStoredLogoRequestedEvent != null) this.testPrintStoredLogoRequestedEvent();
		}
		private void buttonDeleteStoredLogo_Click(object sender, EventArgs e) {
			if(this.deleteStoredLogoRequestedEvent != null) this.deleteStoredLogoRequestedEvent();
		}
		private void buttonTestPrintAllStoredLogo_Click(object sender, EventArgs e) {
			if(this.testPrintAllStoredLogoRequestedEvent != null) this.testPrintAllStoredLogoRequestedEvent();
		}
		private void buttonDeleteAllStoredLogo_Click(object sender, EventArgs e) {
			if(this.deleteAllStoredLogoRequestedEvent != null) this.deleteAllStoredLogoRequestedEvent();
		}
		private void buttonReloadStoredKeycode_Click(object sender, EventArgs e) {
			if(this.reloadStoredLogoRequestedEvent != null) this.reloadStoredLogoRequestedEvent();
		}
		#endregion

		/// <summary>
		/// Starts in-place editing of the first selected row's key code text; the result arrives
		/// through AfterLabelEdit.
		/// </summary>
		private void listViewLogoList_DoubleClick(object sender, EventArgs e) {
			this.listViewLogoList.SelectedItems[0].BeginEdit();
		}

		/// <summary>
		/// The Delete key raises the same request as the delete button, but only when a queued row
		/// is selected.
		/// </summary>
		private void listViewLogoList_KeyDown(object sender, KeyEventArgs e) {
			if(e.KeyCode == Keys.Delete) {
				if(this.listViewLogoList.SelectedItems.Count == 0) return;
				if(this.deleteLogoRequestedEvent != null) this.deleteLogoRequestedEvent();
			}
		}

		/// <summary>
		/// Wired both to Leave and, at load, to Disposed, so the subscriber can receive this
		/// request more than once.
		/// </summary>
		private void LogoStoreView_Leave(object sender, EventArgs e) {
			if(this.leaveLogoStoreFnRequestedEvent != null) this.leaveLogoStoreFnRequestedEvent();
		}

		/// <summary>
		/// Only this list refreshes buttons directly; selection changes in the queue raise an event
		/// instead.
		/// </summary>
		private void listView_StoredKeyCode_SelectedIndexChanged(object sender, EventArgs e) {
			this.RefreshUI2();
		}

		private void listViewLogoList_SizeChanged(object sender, EventArgs e) {
			// The name column takes whatever width the key and size columns leave, minus 25
			// pixels; for example, a 400-pixel list with 80- and 60-pixel columns gives 235.
			this.listViewLogoList.Columns[1].Width = this.listViewLogoList.Width - (this.listViewLogoList.Columns[0].Width + this.listViewLogoList.Columns[2].Width) - 25;
		}
		#endregion
	}
}
