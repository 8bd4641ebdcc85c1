/*
 * Event handlers for the import form's category grid, toolbar and import-rule buttons. They turn
 * keys, clicks and cell edits into match operations (StartMatch, FinishMatch, StopMatch,
 * DoUnmatch), edits to the current import's bank payment, or modal dialogs over CurrentDS. Most
 * handlers end by calling ShowRow or DisplayImports to redraw. They share the form's
 * CurrentImport, the Matches lists keyed by category ID, bscUnknown, GroupSort and rowstohide.
 */
using System;
using System.Collections.Generic;

using System.Windows.Forms;
using BudgetBusiness;
using System.Drawing;
using System.ComponentModel;

namespace BudgetInterface
{
	public partial class FrmImportNew : System.Windows.Forms.Form
	{
		private void bscUnknown_CurrentChanged(object sender, EventArgs e)
		{
			ShowUnknownRow();
		}

		private void grdCategory_KeyDown(object sender, KeyEventArgs e)
		{
			try
			{
				// Home works as a toggle: it finishes a match already in progress, otherwise it
				// starts one. Any exception, such as a null CurrentCell on Delete, is swallowed by
				// the empty catch.
				switch(e.KeyCode)
				{
					case Keys.Home:
						if(ImportBeingMatched != null)
						{
							FinishMatch();
						}
						else
						{
							StartMatch(EImportAction.SelectMatch);
						}
						break;
					case Keys.Escape:
						StopMatch();
						break;
					case Keys.End:
						DoUnmatch();
						break;
					case Keys.Delete:
						// Delete clears the payee only in the Payee column, by setting PartyID to
						// -1 rather than to null.
						if(grdCategory.CurrentCell.ColumnIndex == grdCategory.Columns["Payee"].Index)
						{
							CurrentImport.BankPayment.PartyID = -1;
						}
						break;
				}
			}
			catch

			{
			}
		}


		private void grdCategory_CellMouseDoubleClick(object sender, DataGridViewCellMouseEventArgs e)
		{
			if(e.RowIndex == -1)
				return;

			if(CurrentImport == null)
				return;

			// Double-clicking columns 0 to 7 only shows a hint that depends on which sides the row
			// holds; only columns after 7 open the payment editor.
			if(e.ColumnIndex <= 7) //Categorisation info
			{
				if(CurrentImport.HasBankOnly)
				{
					MessageBox.Show("Edit the bank payment in the section below the list."
						, "Edit Bank payment");
				}
				else if(CurrentImport.HasBank)
				{
					MessageBox.Show("Edit the bank payment in the section below the list.\nDouble-click on the right side if you want to edit a recorded payment."
						, "Edit Bank payment");
				}
				else if(CurrentImport.HasRecorded)
				{
					MessageBox.Show("Double-click on the right side if you want to edit a recorded payment."
						, "Edit Recorded payment");
				}
				return;
			}

			EditPayment(true, false, CurrentImport);
		}

		#region Update Import Rule Control Events

		private void grdCategory_DataError(object sender, DataGridViewDataErrorEventArgs e)
		{
		}

		private void grdCategory_MouseDown(object sender, MouseEventArgs e)
		{
			if(e.Button != MouseButtons.Right)

				return;

			// Clicks on headers or empty grid space are ignored; a right-click on a cell makes it
			// the current cell.
			DataGridView.HitTestInfo hit = grdCategory.HitTest(e.X, e.Y);
			if(hit.Type != DataGridViewHitTestType.Cell)

				return;

			grdCategory.CurrentCell = grdCategory.Rows[hit.RowIndex].Cells[hit.ColumnIndex];
		}

		private void grdCategory_RowEnter(object sender, DataGridViewCellEventArgs e)
		{
			ShowRow(e.RowIndex);
			// The description can be edited only when the row holds a bank payment.
			Description.ReadOnly = CurrentImport == null || !CurrentImport.HasBank;
		}

		private void grdCategory_Click(object sender, EventArgs e)
		{
			FinishMatch();
		}

		private void grdCategory_CellEndEdit(object sender, DataGridViewCellEventArgs e)
		{
			try
			{
				// Each row's Tag holds its PaymentMatch, which can be null. Any exception from the
				// casts or a null match is swallowed below, and the row is then not redrawn.
				BudDS.PaymentMatch pm = (BudDS.PaymentMatch)grdCategory.Rows[grdCategory.CurrentCell.RowIndex].Tag;
				switch(grdCategory.Columns[e.ColumnIndex].Name)
				{
					case "Description":
						if(pm == null)
						{
							grdCategory[e.ColumnIndex, e.RowIndex].Value = "";
							ShowRow(e.RowIndex);
							break;
						}

						pm.BankPayment.UserText = grdCategory[e.ColumnIndex, e.RowIndex].Value.ToString();

						ShowRow(e.RowIndex);
						break;
					case "Payee":
						// A payee value of 0 clears the cell and sets PartyID to null; any other
						// value is stored as the new PartyID.
						if((short)grdCategory[e.ColumnIndex, e.RowIndex].Value == 0)
						{
							grdCategory[e.ColumnIndex, e.RowIndex].Value = "";
							pm.BankPayment.SetPartyIDNull();
							ShowRow(e.RowIndex);
							break;
						}

						pm.BankPayment.PartyID = (short)grdCategory[e.ColumnIndex, e.RowIndex].Value;
						ShowRow(e.RowIndex);
						break;
					default:
						break;
				}
			}
			catch
			{
				//don't bother - we don't care
			}
		}

		void OnHelpRequested(object sender, HelpEventArgs e)
		{
			// Passes help requests from child dialogs on to this form's own help, at point (0,0).
			OnHelpRequested(new HelpEventArgs(new Point(0, 0)));
		}

		private void cbopartyEdit_KeyDown(object sender, KeyEventArgs e)
		{
			if(CurrentImport == null)
				return;

			if(CurrentImport.BankPayment == null)
				return;

			if(e.KeyCode == Keys.Delete)
			{
				cbopartyEdit.SelectedIndex = -1;
				// Clears the combo selection and sets PartyID to -2 before the list is redrawn.
				CurrentImport.BankPayment.PartyID = -2;
				DisplayImports();
			}
		}

		private void btnEditRules_Click(object sender, EventArgs e)
		{
			FrmImportMatch fshm = new FrmImportMatch(CurrentDS, false);
			// The help relay is attached only while the modal dialog is open, and detached before
			// the dialog is disposed.
			fshm.HelpRequested += new HelpEventHandler(OnHelpRequested);
			fshm.ShowDialog(this);
			fshm.HelpRequested -= new HelpEventHandler(OnHelpRequested);
			fshm.Dispose();
		}

		private void dtmStartDate_ValueChanged(object sender, EventArgs e)
		{
		}

		private void label6_Click(object sender, EventArgs e)
		{

		}

		private void txtRecentBalance_TextChanged(object sender, EventArgs e)
		{

		}

		private void lblDollar_Click(object sender, EventArgs e)
		{

		}

		private void lblBalance_Click(object sender, EventArgs e)
		{

		}

		/// <summary>
		/// Handles the ItemClicked event of the toolStrip control.
		/// </summary>
		/// <param name="sender">The source of the event.</param>
		/// <param name="e">The <see cref="System.Windows.Forms.ToolStripItemClickedEventArgs"/> instance containing the event data.</param>
		private void toolStrip_ItemClicked(object sender, ToolStripItemClickedEventArgs e)
		{

		}

		private void dtmEndDate_ValueChanged(object sender, EventArgs e)
		{
		}

		private void label1_Click(object sender, EventArgs e)
		{

		}
		#endregion


		private void toolStripButton2_Click(object sender, EventArgs e)
		{
			FrmHeadings frmHeadings = new FrmHeadings(CurrentDS, -1, true, MainForm);
			frmHeadings.ShowDialog();
			DisplayImports();
		}

		private void btnPayees_Click(object sender, EventArgs e)
		{
			FrmParties fpc = new FrmParties(CurrentDS, true);
			fpc.ShowDialog();
			DisplayImports();
			// Rebinds the uncategorised grid to bscUnknown after the parties dialog closes.
			grdUnknown.DataSource = bscUnknown;
		}

		private void saveToolStripButton_Click(object sender, EventArgs e)
		{
			this.Cursor = Cursors.WaitCursor;
			CurrentDS.SaveDSAll();
			this.Cursor = Cursors.Default;
		}

		private void toolStripButton5_Click(object sender, EventArgs e)
		{
			OnHelpRequested(new HelpEventArgs(new Point()));
		}

		private void tbbByGroup_Click(object sender, EventArgs e)
		{
			tbbByGroup.Checked = !tbbByGroup.Checked;
			// The toggle is saved to settings, and the category list is rebuilt before the imports
			// are redrawn.
			Properties.Settings.Default.ImportShowByGroup = tbbByGroup.Checked;

			UpdateCategoryList();
			DisplayImports(false);
		}

		private void tbbMore_Click(object sender, EventArgs e)
		{
			tbbMore.Checked = !tbbMore.Checked;
			// IncludeOtherPayments is a static flag on PaymentMatch, so every match shares the
			// setting.
			BudDS.PaymentMatch.IncludeOtherPayments = tbbMore.Checked;
			DateTime prefdate = default(DateTime);
			EPeriodicity period = default(EPeriodicity);
			byte periodcount = 0;
			CurrentDS.GetPayPeriodParameters(null, ref periodcount, ref period, ref prefdate);
			try
			{
				// Takes the first pay-schedule date on or after EndDate plus two days, then steps
				// back one day. For example, if EndDate is day 10 and the first pay date on or
				// after day 12 is day 15, the result is day 14. On failure, IncludeOTherDate keeps
				// its previous value.
				IncludeOTherDate = BudgetBusiness.BudDS.GetDateOnorAfterDate(BudDS.PaymentMatch.EndDate.AddDays(2),
					prefdate, periodcount, period).AddDays(-1.0);
			}
			catch { }

			IncludeActualPayments();
			DisplayImports();
		}

		private void tbball_Click(object sender, EventArgs e)
		{

		}

		private void btnEditRule_Click(object sender, EventArgs e)
		{
			FrmNewMatch dlg = new FrmNewMatch(CurrentDS, CurrentImport.ImportMatchRow, this.ImportAccount, CurrentImport.BankPayment);
			dlg.ShowDialog();
			// Apply is enabled whatever result the dialog returns.
			btnApplyRule.Enabled = true;
		}

		private void btnApplyRule_Click(object sender, EventArgs e)
		{
			if(MessageBox.Show("Do you want to re-apply the changed import rule(s) "
				+ "to payments previously assigned by it?", "Apply Import Rules",
				MessageBoxButtons.OKCancel) == DialogResult.Cancel)
				return;

			// Related matches are collected first, so the category list can be changed safely
			// while looping over the copy later. Only payments in the current category with the
			// same MatchID are included.
			List<BudDS.PaymentMatch> relatedmatches = new List<BudDS.PaymentMatch>();
			Int16 matchid = CurrentImport.BankPayment.MatchID;
			Int16 matchcategory = CurrentImport.CategoryID;

			foreach(BudDS.PaymentMatch pm in Matches[matchcategory])
			{
				if(pm.HasBank && !pm.BankPayment.IsMatchIDNull() && pm.BankPayment.MatchID == matchid)
					relatedmatches.Add(pm);
			}

			List<BudDS.PaymentMatch> output = new List<BudDS.PaymentMatch>();
			foreach(BudDS.PaymentMatch pm in relatedmatches)
			{
				// MatchID is cleared before Unmatch. Unmatch returns the match to process, which
				// is then removed from the category and has its CategoryID cleared.
				pm.BankPayment.SetMatchIDNull();
				BudDS.PaymentMatch op = pm;
				if(pm.HasMatch)
					op = pm.Unmatch(Matches);
				Matches[matchcategory].Remove(op);
				output.Add(op);
				op.BankPayment.SetCategoryIDNull();
			}
			// Each detached payment is run through the rules again from scratch.
			foreach(BudDS.PaymentMatch pm in output)
			{
				Int16 partyID = 0;
				Int16 categoryID = -1;
				// partyID and categoryID are throwaway in/out values; AssignBankCat places the payment
				// into Matches itself, and anything it cannot place is counted in the
				// uncategorised tab below.
				BudDS.BankPaymentDataTable.AssignBankCat(pm.BankPayment
					, ref partyID, ref categoryID, this.Matches);
			}
			DisplayImports();

			// The tab title shows how many payments are still uncategorised, and that tab is
			// selected if any remain.
			tpgUnknown.Text = bscUnknown.Count.ToString() + " Uncategorized Bank Payments";
			if(bscUnknown.Count > 0)
				tabIMport.SelectedTab = tpgUnknown;
		}

		private void btnDeleteRule_Click(object sender, EventArgs e)
		{

			try
			{
				// The buttons change before the delete, so they stay changed even if the Delete
				// throws and is swallowed.
				btnApplyRule.Enabled = true;
				btnEditRule.Enabled = false;
				btnDeleteRule.Enabled = false;
				CurrentImport.ImportMatchRow.Delete();
			}
			catch
			{ }
		}

		private void btnAddRule_Click(object sender, EventArgs e)
		{
			FrmNewMatch dlg = new FrmNewMatch(CurrentDS
				, CurrentImport.BankPayment.Text
				, CurrentImport.BankPayment.Memo
				, CurrentDS.Category.FindByCategoryID(CurrentImport.CategoryID)
				, CurrentImport.BankPayment.PartyRow
				, this.ImportAccount);
			// The buttons change only when the dialog returns Yes.
			if(dlg.ShowDialog() == DialogResult.Yes)
			{
				btnAddRule.Enabled = false;
				btnApplyRule.Enabled = true;
			}
		}

		private void grdCategory_Sorted(object sender, EventArgs e)
		{
			// Sorting by Heading immediately sorts again by colIndex. It sorts ascending when
			// GroupSort is 0 and descending when it is 1, flipping GroupSort each time. Any other
			// value resets GroupSort to 0 without sorting again.
			if(grdCategory.SortedColumn == Heading)
			{
				if(GroupSort == 0)
				{
					GroupSort = 1;
					grdCategory.Sort(colIndex, ListSortDirection.Ascending);
				}
				else if(GroupSort == 1)
				{
					GroupSort = 0;
					grdCategory.Sort(colIndex, ListSortDirection.Descending);
				}
				else if(GroupSort == -2)
				{
					GroupSort = 0;
				}
				else
				{
					GroupSort = 0;
				}
			}
			foreach(DataGridViewRow dgr in rowstohide)

			{

				// Rows in rowstohide are shown only while the grid is sorted by colIndex.
				dgr.Visible = (grdCategory.SortedColumn == colIndex);

			}

		}

		protected override void Dispose(bool disposing)
		{
			// The change handlers are removed before CurrentDS is cleared, so the dataset holds no
			// references to a disposed form.
			this.CurrentDS.Category.OnCategoryChanged -= Categories_OnChanged;
			this.CurrentDS.Heading.OnHeadingChanged -= Categories_OnChanged;
			CurrentDS = null;

			if(disposing && components != null)
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}
	}
}
