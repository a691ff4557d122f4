/*
 * A user control that lists printers in a grid with a name column, a default marker and a shared
 * marker, and exposes the grid through IPrinterListView. The owner fills and changes the grid by
 * calling the interface members and switches the action buttons through its properties. User
 * actions such as selection changes, edits of a name cell, clicks on the shared marker and button
 * clicks are passed on as the interface's events, most of them carrying the name read from the
 * first selected row. A rename is reported in two steps: the old name and row index when editing
 * starts, then the new name when it ends. Each row's shared state is kept as a bool in the Tag of
 * its shared cell, set when the row is added and flipped on each click of the marker.
 */
using Jalmetix.PrinterUtility.PrinterUtilityFn;
using System;
using System.Windows.Forms;

namespace Jalmetix.PrinterUtility.WindowsPrinterQueueFn
{
    public partial class PrinterListView : UserControl, IPrinterListView
    {
        public PrinterListView()
        {
            InitializeComponent();
        }

        #region IPrinterListView methods

        void IPrinterListView.Initialize(PrinterModel model, InterfaceType interfacetype)
        {
            // The red read-only notice box is made visible only for a Network interface with model
            // MP5001 or MP5002. Nothing here hides it, so every other combination leaves it as the
            // designer resources set it.
            if (interfacetype == InterfaceType.Network)
            {
                if (model == PrinterModel.MP5001 || model == PrinterModel.MP5002)
                {
                    textBox1.Visible = true;
                }
            }
        }
        #endregion

        #region IPrinterListView events

        /// <summary>
        /// Each interface event is implemented explicitly and forwards its subscriptions to a
        /// private event. The UI handlers below raise these private events directly, with no check
        /// for subscribers.
        /// </summary>
        private event SelectedPrinterEventHandler selectedPrinterEvent;
        event SelectedPrinterEventHandler IPrinterListView.selectedPrinterEvent
        {
            add { selectedPrinterEvent += value; }
            remove { selectedPrinterEvent -= value; }
        }

        private event BeforeEditInformationEventHandler beforeEditInformationEvent;
        event BeforeEditInformationEventHandler IPrinterListView.beforeEditInformationEvent
        {
            add { beforeEditInformationEvent += value; }
            remove { beforeEditInformationEvent -= value; }
        }

        private event RenamePrinterOnWindowsPrinterQueueEventHandler renamePrinterOnWindowsPrinterQueueEvent;
        event RenamePrinterOnWindowsPrinterQueueEventHandler IPrinterListView.renamePrinterOnWindowsPrinterQueueEvent
        {
            add { renamePrinterOnWindowsPrinterQueueEvent += value; }
            remove { renamePrinterOnWindowsPrinterQueueEvent -= value; }
        }

        private event AddPrinterToWindowsPrinterQueueEventHandler addPrinterToWindowsPrinterQueueEvent;
        event AddPrinterToWindowsPrinterQueueEventHandler IPrinterListView.addPrinterToWindowsPrinterQueueEvent
        {
            add { addPrinterToWindowsPrinterQueueEvent += value; }
            remove { addPrinterToWindowsPrinterQueueEvent -= value; }
        }

        private event DeletePrinterFromWindowsPrinterQueueEventHandler deletePrinterFromWindowsPrinterQueueEvent;
        event DeletePrinterFromWindowsPrinterQueueEventHandler IPrinterListView.deletePrinterFromWindowsPrinterQueueEvent
        {
            add { deletePrinterFromWindowsPrinterQueueEvent += value; }
            remove { deletePrinterFromWindowsPrinterQueueEvent -= value; }
        }

        private event TestPrintForPrinterEventHandler testPrintForPrinterEvent;
        event TestPrintForPrinterEventHandler IPrinterListView.testPrintForPrinterEvent
        {
            add { testPrintForPrinterEvent += value; }
            remove { testPrintForPrinterEvent -= value; }
        }

        private event OpenQueueForPrinterEventHandler openQueueForPrinterEvent;
        event OpenQueueForPrinterEventHandler IPrinterListView.openQueueForPrinterEvent
        {
            add { openQueueForPrinterEvent += value; }
            remove { openQueueForPrinterEvent -= value; }
        }

        private event PropertiesForPrinterQueueEventHandler propertiesForPrinterQueueEvent;
        event PropertiesForPrinterQueueEventHandler IPrinterListView.propertiesForPrinterQueueEvent
        {
            add { propertiesForPrinterQueueEvent += value; }
            remove { propertiesForPrinterQueueEvent -= value; }
        }

        private event SetDefaultPrinterEventHandler setDefaultPrinterEvent;
        event SetDefaultPrinterEventHandler IPrinterListView.setDefaultPrinterEvent
        {
            add { setDefaultPrinterEvent += value; }
            remove { setDefaultPrinterEvent -= value; }
        }

        private event OpenPaperSizeEventHandler openPaperSizesEvent;
        event OpenPaperSizeEventHandler IPrinterListView.openPaperSizesEvent
        {
            add { openPaperSizesEvent += value; }
            remove { openPaperSizesEvent -= value; }
        }

        private event UpdateWindowsPrinterQueueEventHandler updateWindowsPrinterQueueEvent;
        event UpdateWindowsPrinterQueueEventHandler IPrinterListView.updateWindowsPrinterQueueEvent
        {
            add { updateWindowsPrinterQueueEvent += value; }
            remove { updateWindowsPrinterQueueEvent -= value; }
        }

        private event SharePrinterEventHandler sharePrinterEvent;
        event SharePrinterEventHandler IPrinterListView.sharePrinterEvent
        {
            add { sharePrinterEvent += value; }
            remove { sharePrinterEvent -= value; }
        }

        #endregion

        #region IPrinterListView properties

        /// <summary>
        /// Unlike the other button properties, this one shows or hides the add button rather than
        /// enabling or disabling it.
        /// </summary>
        bool IPrinterListView.AddButtonEnabled
        {
            get { return button_AddPrinter.Visible; }
            set { button_AddPrinter.Visible = value; }
        }

        bool IPrinterListView.TestPrintButtonEnabled
        {
            get { return button_TestPrint.Enabled; }
            set { button_TestPrint.Enabled = value; }
        }

        bool IPrinterListView.PropertiesButtonEnabled
        {
            get { return button_Properties.Enabled; }
            set { button_Properties.Enabled = value; }
        }

        bool IPrinterListView.QueueButtonEnabled
        {
            get { return button_Queue.Enabled; }
            set { button_Queue.Enabled = value; }
        }

        bool IPrinterListView.DeleteButtonEnabled
        {
            get { return button_Delete.Enabled; }
            set { button_Delete.Enabled = value; }
        }

        bool IPrinterListView.PaperSizeButtonEnabled
        {
            get { return button_PaperSize.Enabled; }
            set { button_PaperSize.Enabled = value; }
        }

        bool IPrinterListView.SetDefaultButtonEnabled
        {
            get { return button_SetAsDefault.Enabled; }
            set { button_SetAsDefault.Enabled = value; }
        }

        /// <summary>
        /// Every row is rewritten on each call. Rows whose name equals the argument get the default
        /// image, and all other rows get a blank 10x10 bitmap. For example, with rows "A" and "B",
        /// passing "B" marks B and clears A, and passing a name that no row has clears every
        /// marker.
        /// </summary>
        void IPrinterListView.SetDefaultPrinter(string defaultPrinter)
        {
            // update row to reflect default status
            foreach (DataGridViewRow row in dataGridView_PrinterQueue.Rows)
            {
                // The string comparison is exact and case-sensitive, so "Office" does not match
                // "office".
                if (row.Cells[PrinterNameColumn.Index].Value.ToString() == defaultPrinter)
                {
                    ((DataGridViewImageCell)row.Cells[DefaultColumn.Index]).Value = Resources1.Default;
                }
                else
                {
                    ((DataGridViewImageCell)row.Cells[DefaultColumn.Index]).Value = new System.Drawing.Bitmap(10, 10);
                }
            }
        }

        void IPrinterListView.AddPrinter(string printerName, bool isShared, bool isDefault)
        {
            // Values must follow the column order set in the designer: name, default marker,
            // shared marker.
            // The row gets its values before it is added, since adding it can select it at once.
            DataGridViewRow row = new DataGridViewRow();
            row.CreateCells(dataGridView_PrinterQueue, printerName,
                (isDefault ? Resources1.Default : new System.Drawing.Bitmap(10, 10)), 
                (isShared ? Resources1.shared : new System.Drawing.Bitmap(10, 10)));
            // The cell's value is only an image, so the shared state is also stored as a bool in
            // the Tag. The click handler reads this Tag to decide which way to toggle.
            row.Cells[SharedColumn.Index].Tag = isShared;
            dataGridView_PrinterQueue.Rows.Add(row);
        }

        void IPrinterListView.ClearAllPrinters()
        {
            dataGridView_PrinterQueue.Rows.Clear();
        }

        /// <summary>
        /// The getter returns the name of the first selected row in row order, or an empty string
        /// when no row is selected.
        /// </summary>
        string IPrinterListView.SelectedPrinter
        {
            get
            {
                foreach (DataGridViewRow row in dataGridView_PrinterQueue.Rows)
                {
                    if (row.Selected == true)
                    {
                        return row.Cells[PrinterNameColumn.Index].Value.ToString();
                    }
                }
                return "";
            }
            set
            {
                // Every row with a matching name is marked selected. When no row matches, the
                // current selection is left as it is.
                foreach (DataGridViewRow row in dataGridView_PrinterQueue.Rows)
                {
                    if (row.Cells[PrinterNameColumn.Index].Value.ToString() == value)
                    {
                        row.Selected = true;
                    }
                }
            }
        }

        /// <summary>
        /// Only the first row with the given name is removed. The loop stops right after the
        /// removal because the row collection has changed under the enumeration.
        /// </summary>
        void IPrinterListView.DeletePrinter(string name)
        {
            foreach (DataGridViewRow row in dataGridView_PrinterQueue.Rows)
            {
                if (row.Cells[PrinterNameColumn.Index].Value.ToString() == name)
                {
                    dataGridView_PrinterQueue.Rows.Remove(row);
                    break;
                }
            }
        }

        /// <summary>
        /// The index is a row index, like the one sent with beforeEditInformationEvent. An index
        /// outside the rows throws ArgumentOutOfRangeException.
        /// </summary>
        void IPrinterListView.RenamePrinterAtIndex(string name, int index)
        {
            dataGridView_PrinterQueue.Rows[index].Cells[PrinterNameColumn.Index].Value = name;
        }

        /// <summary>
        /// Returns the control itself so the owner can place it in its own layout.
        /// </summary>
        System.Windows.Forms.Control IPrinterListView.View
        {
            get { return this; }
        }

        #endregion

        #region UI Events

        private void dataGridView_PrinterQueue_SelectionChanged(object sender, EventArgs e)
        {
            // With single full-row selection there is at most one selected row. When no row is
            // selected, an empty string is reported.
            if (dataGridView_PrinterQueue.SelectedRows.Count > 0)
            {
                selectedPrinterEvent(dataGridView_PrinterQueue.SelectedRows[0].Cells[PrinterNameColumn.Index].Value.ToString());
            }
            else
            {
                selectedPrinterEvent("");
            }
        }

        /// <summary>
        /// The name and index are read from the selected row rather than from the event arguments.
        /// This works because full-row selection selects the row of any cell the user clicks into.
        /// </summary>
        private void dataGridView_PrinterQueue_CellBeginEdit(object sender, DataGridViewCellCancelEventArgs e)
        {
            //save full old name value
            string name = dataGridView_PrinterQueue.SelectedRows[0].Cells[PrinterNameColumn.Index].Value.ToString();
            // This index is the one that RenamePrinterAtIndex takes, so the same row can be
            // renamed later.
            int index = dataGridView_PrinterQueue.SelectedRows[0].Index;

            beforeEditInformationEvent(name, index);
        }

        private void dataGridView_PrinterQueue_CellEndEdit(object sender, DataGridViewCellEventArgs e)
        {
            // Only edits to the name column are reported, since the two image columns hold markers
            // and not text.
            if (e.ColumnIndex == PrinterNameColumn.Index)
            {
                string newName = "";

                //the name could be null if the user pressed ESC
                if (dataGridView_PrinterQueue.SelectedRows[0].Cells[PrinterNameColumn.Index].Value != null)
                {
                    newName = dataGridView_PrinterQueue.Rows[e.RowIndex].Cells[PrinterNameColumn.Index].Value.ToString();
                }
                // An empty string is sent when the cell finished editing with no value.
                renamePrinterOnWindowsPrinterQueueEvent(newName);
            }
        }

        /// <summary>
        /// A click on a row's shared marker asks to share that printer, or to stop sharing it, and
        /// then shows the new state.
        /// </summary>
        private void dataGridView_PrinterQueue_CellClick(object sender, DataGridViewCellEventArgs e)
        {
            // Clicks on the header row (RowIndex -1) and on the other columns are ignored.
            if (e.RowIndex > -1 && e.ColumnIndex == SharedColumn.Index)
            {
                DataGridViewRow row = dataGridView_PrinterQueue.Rows[e.RowIndex];
                // A Tag of true gives share = false. A Tag of false or null gives share = true, so
                // a row without a stored state is treated as not shared and the first click shares
                // it.
                bool share = !true.Equals(row.Cells[SharedColumn.Index].Tag);
                // The event is raised before the row is updated. The row then shows the requested
                // state whatever the handler did.
                sharePrinterEvent(row.Cells[PrinterNameColumn.Index].Value.ToString(), share);
                row.Cells[SharedColumn.Index].Tag = share;
                row.Cells[SharedColumn.Index].Value = (share ? Resources1.shared : new System.Drawing.Bitmap(10, 10));
            }
        }

        /// <summary>
        /// The add action concerns no particular row, so no name is sent.
        /// </summary>
        private void button_AddPrinter_Click(object sender, EventArgs e)
        {
            addPrinterToWindowsPrinterQueueEvent();
        }

        /// <summary>
        /// Like the other row buttons below, this reads the name from SelectedRows[0], which throws
        /// ArgumentOutOfRangeException when no row is selected.
        /// </summary>
        private void button_Delete_Click(object sender, EventArgs e)
        {
            deletePrinterFromWindowsPrinterQueueEvent(dataGridView_PrinterQueue.SelectedRows[0].Cells[PrinterNameColumn.Index].Value.ToString());
        }

        private void button_TestPrint_Click(object sender, EventArgs e)
        {
            testPrintForPrinterEvent(dataGridView_PrinterQueue.SelectedRows[0].Cells[PrinterNameColumn.Index].Value.ToString());
        }

        private void button_Queue_Click(object sender, EventArgs e)
        {
            openQueueForPrinterEvent(dataGridView_PrinterQueue.SelectedRows[0].Cells[PrinterNameColumn.Index].Value.ToString());
        }

        private void button_Properties_Click(object sender, EventArgs e)
        {
            propertiesForPrinterQueueEvent(dataGridView_PrinterQueue.SelectedRows[0].Cells[PrinterNameColumn.Index].Value.ToString());
        }

        private void button_SetAsDefault_Click(object sender, EventArgs e)
        {
            setDefaultPrinterEvent(dataGridView_PrinterQueue.SelectedRows[0].Cells[PrinterNameColumn.Index].Value.ToString());
        }

        private void button_PaperSize_Click(object sender, EventArgs e)
        {
            openPaperSizesEvent(dataGridView_PrinterQueue.SelectedRows[0].Cells[PrinterNameColumn.Index].Value.ToString());
        }

        private void button_RefreshQueue_Click(object sender, EventArgs e)
        {
            // The refresh request carries no name, because it concerns the whole queue.
            updateWindowsPrinterQueueEvent();
            //tool tip is not updated when this button is in focus and the mouse is still over the button.
            toolTip1.Active = false;
            toolTip1.Active = true;
        }

        #endregion

        /// <summary>
        /// A tooltip with the full name is set only when the name is wider than its column and may
        /// therefore be cut off.
        /// </summary>
        private void dataGridView_PrinterQueue_CellMouseEnter(object sender, DataGridViewCellEventArgs e)
        {
            if (e.RowIndex > -1 && e.ColumnIndex == PrinterNameColumn.Index)
            {
                DataGridViewCell dCell = dataGridView_PrinterQueue.Rows[e.RowIndex].Cells[PrinterNameColumn.Index];
                string cellValue = dCell.Value.ToString();
                // An AutoSize label sizes itself to its text, so its Width is used to measure the
                // name. For example, a name 180 pixels wide in a 150-pixel column gets a tooltip,
                // and one 120 pixels wide does not.
                Label cellText = new Label();
                cellText.AutoSize = true;
                cellText.Text = cellValue;

                if (cellText.Width > PrinterNameColumn.Width)
                {
                    dCell.ToolTipText = cellValue;
                }
                else
                {
                    // The tooltip is cleared explicitly, since a cell keeps its ToolTipText. After
                    // a long name is renamed to a shorter one, the old tooltip would otherwise
                    // still show.
                    dCell.ToolTipText = "";
                }
            }
        }

    }
}
