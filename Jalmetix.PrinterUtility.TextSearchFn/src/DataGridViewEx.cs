/*
 * A grid that turns Enter into a Tab move and clears the cell in column 1 instead of deleting
 * rows. It asks for confirmation before deleting rows, and it stops the grid from acting on Left
 * and Right while column 1 or 3 is being edited.
 */
namespace Jalmetix.PrinterUtility.TextSearchFn
{
	using System.Windows.Forms;

	internal class DataGridViewEx : DataGridView
	{
		protected override bool ProcessDialogKey(Keys keyData)
		{
			// Enter is mapped to Tab in both key paths: here and in ProcessDataGridViewKey.
			if ((keyData & Keys.KeyCode) == Keys.Return)
			{
				return this.ProcessTabKey(keyData);
			}
			return base.ProcessDialogKey(keyData);
		}

		protected override bool ProcessDataGridViewKey(KeyEventArgs e)
		{
			if (e.KeyCode == Keys.Return)
			{
				return this.ProcessTabKey(e.KeyCode);
			}
			else if (e.KeyCode == Keys.Delete)
			{
				System.Drawing.Point address = this.CurrentCellAddress;

				if (address.X == 1)
				{
					this.CurrentCell.Value = "";
				}
				else
				{
					DataGridViewSelectedRowCollection rows = this.SelectedRows;
					// If the selection holds only the new-row placeholder, no question is asked
					// and nothing is deleted.
					if (rows.Count > 1 || (rows.Count == 1 && !rows[0].IsNewRow))
					{
						DialogResult result = Jalmetix.Helpers.MsgBox.Factory.I.New_MsgBoxProvider().Show(Properties.Resources.Msg_DeleteLineConfirmation_Message, Properties.Resources.Msg_DeleteLineConfirmation_Title, MessageBoxButtons.OKCancel, MessageBoxIcon.Question);
						if (result == DialogResult.OK)
						{
							return base.ProcessDataGridViewKey(e);
						}
					}
				}
				// Returning true marks Delete as handled, so a cancelled or unconfirmed delete
				// removes no rows.
				return true;
			}
			else if (e.KeyCode == Keys.Left || e.KeyCode == Keys.Right)
			{
				bool isEdit = CurrentCell.IsInEditMode;
				if (!isEdit)
				{
					return base.ProcessDataGridViewKey(e);
				}
				int address = this.CurrentCellAddress.X;
				if (address == 1 || address == 3)
				{
					return true;
				}
			}

			return base.ProcessDataGridViewKey(e);
		}
	}
}
