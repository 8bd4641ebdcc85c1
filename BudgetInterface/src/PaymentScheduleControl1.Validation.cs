/*
 * Event handlers for the payment schedule control that turn user edits into changes on the current
 * schedule detail row and keep the display, graph and owner in step. Most handlers first check
 * that `currentDetail` is set and that the event's control is the active one. Several operations
 * clear `currentDetail` (or park it in `Calculating`) while they run, so that re-entrant change
 * events hitting these guards do nothing until the row is restored through `SetCurrentDetail`.
 * Changes that affect other views are passed on through events such as `SetCurrentNeedsUpdate` and
 * `GraphNeedsUpdate`. When no one has subscribed to `SetCurrentNeedsUpdate`, `SetCurrentDetail` is
 * called directly instead.
 */
using System;
using System.ComponentModel;
using System.Data;
using System.Windows.Forms;
using System.Collections.Generic;
using BudgetBusiness;

namespace BudgetInterface
{
    public partial class PaymentScheduleControl1 : UserControl
    {
        #region validation procedures

        /// <summary>
        /// Writes the outgoing amount to the row as a negative number: text "12.5" stores -12.5 and
        /// empty text stores 0. The row is only assigned when the value differs, which avoids
        /// needless row change events. The handler only acts after `AmountOutChanged` has been set.
        /// </summary>
        private void txtAmountOut_Validated(object sender, EventArgs e)
        {
            if (CurrentDetail == null) { return; }
            if (!AmountOutChanged) { return; }
            if (txtAmountOut.Text == "")
            {
                if (CurrentDetail.Amount != 0)
                { CurrentDetail.Amount = 0; }
            }
            else
            {
                // `float.Parse` is used here because `txtAmountOut_Validating` has already
                // cancelled focus changes for text that is neither empty, accepted by
                // `Utils.CheckCalc`, nor a float.
                float lfAmount = float.Parse(txtAmountOut.Text);
                if (CurrentDetail.Amount != -lfAmount)
                { CurrentDetail.Amount = -lfAmount; }
            }
            UpdateAmount();
            // Focus is only moved when it is still in the amount box, so a user who tabbed or
            // clicked elsewhere is not pulled to another control.
            if (this.ActiveControl == txtAmountOut)
            { this.SelectNextControl(txtAmountOut, true, true, true, true); }
        }

        /// <summary>
        /// Empty text is allowed and later stored as zero. Text for which `Utils.CheckCalc` returns
        /// true is accepted without the float test. Any other text that does not parse as a float
        /// keeps focus in the box.
        /// </summary>
        private void txtAmountOut_Validating(object sender, CancelEventArgs e)
        {
            if (txtAmountOut.Text == "")
            { return; }
            if (Utils.CheckCalc(txtAmountOut))
            { return; }
            float lfTemp;
            if (!float.TryParse(txtAmountOut.Text, out lfTemp))
            {
                e.Cancel = true;
            }
        }

        /// <summary>
        /// Enter commits the pending binding edit on `bscPaymentDetail` before moving focus, so the
        /// bound row holds the typed value when the next control reads it.
        /// </summary>
        private void txtAmountIn_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Return)
            {
                this.bscPaymentDetail.EndEdit();
                this.SelectNextControl(txtAmountIn, true, true, true, true);
            }
        }

        private void txtAmountTransfer_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Return)
            {
                this.bscPaymentDetail.EndEdit();
                this.SelectNextControl(txtAmountTransfer, true, true, true, true);
            }
        }

        private void txtAmountOut_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Return)
            {
                this.bscPaymentDetail.EndEdit();
                this.SelectNextControl(txtAmountOut, true, true, true, true);
            }
        }

        /// <summary>
        /// Only edits made while the box has focus count, so text written by code while another
        /// control is active does not mark the transfer amount as changed.
        /// </summary>
        private void txtAmountTransfer_TextChanged(object sender, EventArgs e)
        {
            if (this.ActiveControl != txtAmountTransfer) return;
            AmountTransferChanged = true;
        }

        private void txtAmountTransfer_Validating(object sender, CancelEventArgs e)
        {
            if (txtAmountTransfer.Text == "")
            { return; }
            if (Utils.CheckCalc(txtAmountTransfer))
            { return; }
            float lfTemp;
            if (!float.TryParse(txtAmountTransfer.Text, out lfTemp))
            {
                e.Cancel = true;
            }
        }

        /// <summary>
        /// Applies a transfer category choice. The heading filter passed to `CheckIfNewCategory`
        /// starts as "PaymentTypeID='S' " and gains "or PaymentTypeID='T'" when the detail already
        /// has a category and its payment type is `Transfers`. Changes while the list is dropped
        /// down are ignored, so only the final choice is applied.
        /// </summary>
        private void cboCategoryTransfer_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (CurrentDetail == null) return;
            if (this.ActiveControl != cboCategoryTransfer) return;
            if (cboCategoryTransfer.DroppedDown) return;
            BudDS.HeadingRow hdrImportant = null;
            string hdrFilter = "PaymentTypeID='S' ";
            if (!CurrentDetail.IsCategoryIDNull())
            {
                hdrImportant = CurrentDetail.CategoryRow.HeadingRow;
                if (currentDetail.PaymentType == EPaymentType.Transfers)
                    hdrFilter += "or PaymentTypeID='T'";
            }
            // `CheckIfNewCategory` must run first so the row holds the new category before
            // `MoveNextAfterUpdate` and `UpdateCategory` act on it.
            CheckIfNewCategory(cboCategoryTransfer, hdrImportant, hdrFilter);
            MoveNextAfterUpdate(cboCategoryTransfer);
            UpdateCategory();

        }

        /// <summary>
        /// Closing the list applies the final selection; `cboCategoryPayment_SelectedIndexChanged`
        /// skips changes made while the list is open.
        /// </summary>
        private void cboCategoryPayment_DropDownClosed(object sender, EventArgs e)
        {
            CategoryPaymentChanged();
        }

        private void cboCategoryPayment_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (cboCategoryPayment.DroppedDown) return;
            CategoryPaymentChanged();
        }

        /// <summary>
        /// Shared by the drop-down-closed and selection-changed handlers. When the split grid is
        /// showing, the category goes to the grid's current part row rather than to the main
        /// detail, and no further update is made. When the split panel is visible but its grid is
        /// hidden, the change is ignored.
        /// </summary>
        private void CategoryPaymentChanged()
        {
            if (CurrentDetail == null) return;
            if (this.ActiveControl != cboCategoryPayment) return;
            if (cboCategoryPayment.DroppedDown) return;
            if (pnlSplit.Visible && !grdPayment.Visible)
            { return; }
            BudDS.HeadingRow hdrImportant = null;
            if (grdPayment.Visible)
            {
                BudDS.ScheduleDetailRow sdrSelected =
                    (BudDS.ScheduleDetailRow)((DataRowView)bscGrid.Current).Row;
                // `SelectedValue` is unboxed as a `short`, so the combo's value member must hold
                // short category IDs.
                sdrSelected.CategoryID = (short)cboCategoryPayment.SelectedValue;
                return;
            }
            if (!CurrentDetail.IsCategoryIDNull())
                hdrImportant = CurrentDetail.CategoryRow.HeadingRow;
            // Payment categories are offered only under headings whose `PaymentTypeID` is neither
            // 'T' nor 'S'.
            CheckIfNewCategory(cboCategoryPayment, hdrImportant, "NOT PaymentTypeID IN ('T','S')");
            MoveNextAfterUpdate(cboCategoryPayment);
            UpdateCategory();
            // Closing the graph form throws when `GraphForm` is null; that exception is discarded
            // so the graph update below still runs.
            try
            {
                pnlGraph.Visible = false;
                GraphForm.Close();
            }
            catch { }
            if (GraphNeedsUpdate != null)
                GraphNeedsUpdate(this, currentDetail);
            // The form reference is cleared after `GraphNeedsUpdate` has been raised.
            GraphForm = null;
        }

        private void cboCategoryPayment_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Insert)
            {
                cboCategoryPayment.SelectedValue = -1;
            }
        }

        private void cboCategoryTransfer_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Insert)
            {
                cboCategoryTransfer.SelectedValue = -1;
            }
            if (e.KeyCode == Keys.Delete)
            {
                cboCategoryTransfer.SelectedValue = 0;
            }
        }

        /// <summary>
        /// Offers to make the schedule's payee the category's usual payee. Nothing happens for
        /// one-off schedules (Periodicity "O"), or when the category or schedule has no linked
        /// party row. The question is skipped, and the change made at once, only when the category
        /// row was just added and at most one detail uses it.
        /// </summary>
        private void UpdateCategoryDefaultParty()
        {
            if (CurrentDetail == null) return;
            if (CurrentDetail.CategoryRow.PartyRow == null) return;
            if (CurrentDetail.ScheduleRow.PartyRow == null) return;
            if (!CurrentDetail.ScheduleRow.IsPeriodicityNull())
            {
                if (CurrentDetail.ScheduleRow.Periodicity == "O") return;
            }
            bool blnUpdate = (CurrentDetail.ScheduleRow.PartyID !=
                CurrentDetail.CategoryRow.DefaultPartyID);
            if (blnUpdate)
            {
                DialogResult dlgQuestion = DialogResult.Yes;
                if (CurrentDetail.CategoryRow.RowState != DataRowState.Added ||
                    CurrentDetail.CategoryRow.GetScheduleDetailRows().Length > 1)
                {
                    string strQuestion = "The Usual Payee for category '" +
                        CurrentDetail.CategoryRow.Category + "' will be changed to this payee - Continue?";
                    dlgQuestion = MessageBox.Show(strQuestion, "Usual Payee", MessageBoxButtons.YesNo);
                }
                if (dlgQuestion == DialogResult.Yes)
                {
                    CurrentDetail.CategoryRow.DefaultPartyID =
                        CurrentDetail.ScheduleRow.PartyID;
                }
            }
        }

        /// <summary>
        /// Offers to make the detail's account the category's usual account. It is skipped for
        /// transfers, one-off schedules, categories without a default account row, and accounts of
        /// type `Both`. The question is only asked for a category that was not just added and is
        /// used by more than one detail; otherwise the change is made without asking.
        /// </summary>
        private void UpdateCategoryDefaultAccount()
        {
            if (CurrentDetail == null) return;
            if (CurrentDetail.CategoryRow.AccountRowByAccount_CategoryDefault == null) return;
            if (CurrentDetail.PaymentTypeID == "T") return;
            if (!CurrentDetail.ScheduleRow.IsPeriodicityNull())
            {
                if (CurrentDetail.ScheduleRow.Periodicity == "O") return;
            }
            bool blnUpdate = (CurrentDetail.AccountID !=
                CurrentDetail.CategoryRow.DefaultAccountID);
            if (blnUpdate && CurrentDetail.AccountRow.AccountType != EAccountType.Both)
            {
                DialogResult dlgQuestion = DialogResult.OK;
                if (CurrentDetail.CategoryRow.RowState != DataRowState.Added &&
                    CurrentDetail.CategoryRow.GetScheduleDetailRows().Length > 1)
                {
                    string strQuestion = "Do you want to change the Usual Account for category '" +
                        CurrentDetail.CategoryRow.Category + "' to " +
                        CurrentDetail.AccountRow.Account + "?";
                    dlgQuestion = MessageBox.Show(strQuestion, "Usual Account", MessageBoxButtons.OKCancel);
                }
                if (dlgQuestion == DialogResult.OK)
                {
                    CurrentDetail.CategoryRow.DefaultAccountID =
                        CurrentDetail.AccountID;
                }
            }
        }

        /// <summary>
        /// For transfer categories, compares the schedule's two transfer accounts with the
        /// category's two. Index 0 maps to `DefaultAccountID` and index 1 to `OtherAccountID`.
        /// Journals only redisplay the detail. The change is confirmed by the user only when the
        /// category existed before and has more than two detail rows.
        /// </summary>
        private void UpdateCategoryTransferAccounts()
        {
            if (CurrentDetail == null) return;
            if (currentDetail.IsJournal)
            {
                SetCurrentDetail(currentDetail);
                return;
            }
            if (CurrentDetail.CategoryRow.AccountRowByAccount_CategoryDefault == null ||
            CurrentDetail.CategoryRow.AccountRowByAccount_CategoryOther == null) return;
            if (!CurrentDetail.ScheduleRow.IsPeriodicityNull())
            {
                if (CurrentDetail.ScheduleRow.Periodicity == "O") return;
            }
            if (CurrentDetail.PaymentTypeID != "T") return;
            short[] sh = CurrentDetail.ScheduleRow.TransferAccounts;
            short[] shAccounts = CurrentDetail.CategoryRow.TransferAccounts;
            // Element 0 of each array is compared with element 0, and element 1 with element 1. A
            // swap of the two accounts therefore also counts as a change.
            bool blnUpdate = (sh[0] != shAccounts[0] || sh[1] != shAccounts[1]);
            if (blnUpdate)
            {
                DialogResult dlgQuestion = DialogResult.OK;
                if (!currentDetail.IsJournal &&
                    CurrentDetail.CategoryRow.RowState != DataRowState.Added &&
                    CurrentDetail.CategoryRow.GetScheduleDetailRows().Length > 2)
                {
                    string strQuestion =
                        "Do you want to change the Usual Accountsfor transfer category '" +
                        CurrentDetail.CategoryRow.Category + "'?";
                    dlgQuestion = MessageBox.Show(strQuestion,
                        "Usual Transfer Accounts", MessageBoxButtons.OKCancel);
                }
                if (dlgQuestion == DialogResult.OK)
                {
                    CurrentDetail.CategoryRow.DefaultAccountID = sh[0];
                    CurrentDetail.CategoryRow.OtherAccountID = sh[1];
                }
            }
        }

        /// <summary>
        /// Lets `FrmNewCategory` treat the combo's choice, possibly as a new category, and then
        /// writes the resulting ID to the current detail. While the dialog runs, `currentDetail` is
        /// null and `IgnoreSetCurrent` is true, so change events raised by the combo or dataset
        /// fall through the null guards in this control's handlers.
        /// </summary>
        public void CheckIfNewCategory(ComboBox comboBox, BudDS.HeadingRow hd, string HeadingFilter)
        {
            if (CurrentDS == null) { return; }
            if (currentDetail == null) { return; }
            if (comboBox.SelectedIndex == -1)
            { return; }
            if (this.ActiveControl != comboBox)
            { return; }
            BudDS.ScheduleDetailRow newdetail = currentDetail;
            currentDetail = null;
            // A schedule with no periodicity is passed as monthly ("M"). A missing period count is
            // written to the row as 1 before the dialog reads it.
            string periodicity = "M";
            if (!newdetail.ScheduleRow.IsPeriodicityNull())
            {
                periodicity = newdetail.ScheduleRow.Periodicity;
            }
            if (newdetail.ScheduleRow.IsnPeriodsNull())
                newdetail.ScheduleRow.nPeriods = 1;
            IgnoreSetCurrent = true;
            short shCategoryID = FrmNewCategory.CheckIfNewCategory(
                comboBox, CurrentDS, false, hd, HeadingFilter,
                newdetail.ScheduleRow.nPeriods, periodicity);
            // A positive ID that differs from the row's category is stored. The detail is
            // reattached and `IgnoreSetCurrent` cleared first, so the assignment happens with the
            // control in its normal state.
            if (shCategoryID > 0 &&
                (newdetail.IsCategoryIDNull() || newdetail.CategoryID != shCategoryID))
            {
                currentDetail = newdetail;
                IgnoreSetCurrent = false;
                currentDetail.CategoryID = shCategoryID;
            }
            else
            {
                currentDetail = newdetail;
            }
            // Detaches again while the combo is resynced to the row. If the dialog returned no
            // usable ID, the combo is set back to the category the row still holds, or cleared
            // when it has none.
            newdetail = currentDetail;
            currentDetail = null;
            IgnoreSetCurrent = true;
            if (newdetail != null)
            {
                if (newdetail.IsCategoryIDNull() && comboBox.SelectedIndex != -1)
                { comboBox.SelectedIndex = -1; }

                if (!newdetail.IsCategoryIDNull())
                {
                    if (comboBox.SelectedValue == null ||
                        (short)comboBox.SelectedValue != newdetail.CategoryID)
                    { comboBox.SelectedValue = newdetail.CategoryID; }
                }
            }
            // Reattaches the detail and refreshes the display, through the owner when
            // `SetCurrentNeedsUpdate` has subscribers.
            currentDetail = newdetail;
            IgnoreSetCurrent = false;
            if (SetCurrentNeedsUpdate != null)
                SetCurrentNeedsUpdate(this, currentDetail);
            else
                SetCurrentDetail(newdetail);
            Focus();
        }
        #endregion

        #region Splitstuff

        // Mono's CommitEdit raises CellValidated itself (.NET's does not), so the commit below would
        // come back here without end.
        private bool CommittingPart;
        /// <summary>
        /// Commits a grid cell edit into the bound part row and recalculates the amount for that
        /// row. Cells not in edit mode are left alone. The guard flag is reset in `finally`, so a
        /// failed commit does not block later cells.
        /// </summary>
        private void grdPayment_CellValidated(object sender, DataGridViewCellEventArgs e)
        {
            if (CommittingPart) return;
            CommittingPart = true;
            try
            {
                if (!this.grdPayment[e.ColumnIndex, e.RowIndex].IsInEditMode)
                    return;
                // The order matters: the grid commits to the binding source, `bscGrid.EndEdit`
                // then commits to the data row, and only then is `UpdateAmount` run on the row.
                this.grdPayment.CommitEdit(DataGridViewDataErrorContexts.CurrentCellChange);
                this.bscGrid.EndEdit();
                UpdateAmount((BudDS.ScheduleDetailRow)((DataRowView)bscGrid.Current).Row);
            }
            catch
            {
            }
            finally
            {
                CommittingPart = false;
            }
        }

        private void grdPayment_DataError(object sender, DataGridViewDataErrorEventArgs e)
        {
        }

        /// <summary>
        /// `IgnoreSetCurrent` stays set after the user adds a grid row until the control is left
        /// (`PaymentScheduleControl_Leave`).
        /// </summary>
        private void grdPayment_UserAddedRow(object sender,
            DataGridViewRowEventArgs e)
        {
            IgnoreSetCurrent = true;
        }

        private void grdPayment_UserDeletedRow(object sender,
            DataGridViewRowEventArgs e)
        {
            UpdateAmount();
        }

        private void PaymentScheduleControl_Leave(object sender, EventArgs e)
        {
            IgnoreSetCurrent = false;
        }

        /// <summary>
        /// Enter on the grid's new-row line commits the grid and its binding source, then
        /// recalculates the amount of the part row now current.
        /// </summary>
        private void grdPayment_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Return &&
                grdPayment.CurrentRow.IsNewRow)
            {
                grdPayment.EndEdit();
                bscGrid.EndEdit();
                UpdateAmount((BudDS.ScheduleDetailRow)((DataRowView)bscGrid.Current).Row);
            }
        }

        /// <summary>
        /// Turns the current detail into a split. For a transfer that is not yet split, the detail
        /// is first moved to the side that `TransferIsFrom` calls for. When it is from and the
        /// detail is not in `MainDetails`, or not from and the detail is in `MainDetails`, the main
        /// side is switched and the other half becomes current. A split-total row is then set for
        /// the account and a new part is added.
        /// </summary>
        public void Split()
        {
            if (CurrentDetail == null) return;
            if (currentDetail.IsTransfer && !currentDetail.IsSplit)
            {
                // `&&` binds tighter than `||`, so this reads as (from and not main) or (not from
                // and main).
                if (TransferIsFrom && !currentDetail.ScheduleRow.MainDetails.Contains(currentDetail) ||
                !TransferIsFrom && currentDetail.ScheduleRow.MainDetails.Contains(currentDetail))
                {
                    currentDetail.ScheduleRow.MainSwitch(currentDetail);
                    SetCurrentDetail(currentDetail.ScheduleRow.OtherPartOfTransfer(currentDetail));
                }
            }
            CurrentDetail.ScheduleRow.SetSplitTotal(CurrentDetail.AccountRow);
            AddPayment();
            if (SetCurrentNeedsUpdate != null)
                SetCurrentNeedsUpdate(this, currentDetail);
            else
                SetCurrentDetail(currentDetail);
        }

        private void btnSplitTransfer_Click(object sender, EventArgs e)
        {

        }
        #endregion

        #region Details:  Inc/Exc Start/End
        /// <summary>
        /// `SelectionChangeCommitted` is raised for user choices only. The active-control check
        /// also keeps out changes made by code. The detail is redisplayed after the scenario ID is
        /// stored.
        /// </summary>
        private void cboScenario_SelectionChangeCommitted(object sender, EventArgs e)
        {
            if (currentDetail == null) { return; }
            if (this.ActiveControl != cboScenario) return;
            if (cboScenario.SelectedValue != null)
            {
                currentDetail.ScenarioID = (short)cboScenario.SelectedValue;
                SetCurrentDetail(currentDetail);
            }
        }

        /// <summary>
        /// Returns when the row already matches the box, so setting the box while a detail is
        /// displayed does not write back. Debt and investment categories redisplay the whole
        /// detail, since their dependent values change with inclusion.
        /// </summary>
        private void cbxInclude_CheckedChanged(object sender, EventArgs e)
        {
            if (currentDetail == null) return;
            if (currentDetail.Include == cbxInclude.Checked) return;
            currentDetail.Include = cbxInclude.Checked;
            if (!currentDetail.IsCategoryIDNull() && currentDetail.CategoryRow.IsDebtOrInvest)
            {
                SetCurrentDetail(currentDetail);
            }
            MoveNextAfterUpdate(cbxInclude, true, this.bscPaymentDetail);
            DebtNeedsUpdate(this, EventArgs.Empty);
        }

        
        #endregion

        #region Debt/Investment:  General

        /// <summary>
        /// Stores the detail in `Calculating` and clears `currentDetail` while `ChangeDebtStop`
        /// runs, so control updates made during the calculation are ignored. The detail is restored
        /// through `SetCurrentDetail` afterwards, and then the graph is refreshed.
        /// </summary>
        private void btnChangeStop_Click(object sender, EventArgs e)
        {
            if (currentDebt == null) return;
            this.Cursor = Cursors.WaitCursor;
            Calculating = currentDetail;
            currentDetail = null;
            if (ChangeDebtStop != null)
                ChangeDebtStop(this, currentDebt);
            SetCurrentDetail(Calculating);
            Calculating = null;
            this.Cursor = Cursors.Default;
            RefreshGraph();
        }

        private void btnCalculation_Click(object sender, EventArgs e)
        {
            if (currentDebt == null) { return; }
            // The sender tells the receiver whether to start a report: `this` when
            // `cbxStartReport` is checked, null otherwise.
            if (ForceRecalculation != null)
            {
                if (cbxStartReport.Checked)
                    ForceRecalculation(this, currentDebt);
                else
                    ForceRecalculation(null, currentDebt);
            }
        }

        /// <summary>
        /// An empty remaining box sends 0. Text that does not parse stops the handler before
        /// anything changes. Only debt or investment categories are handled. The same
        /// park-and-restore pattern as `btnChangeStop_Click` keeps handlers quiet during the
        /// calculation.
        /// </summary>
        private void btnSetAmount_Click(object sender, EventArgs e)
        {
            if (currentDebt == null || !currentDebt.CategoryRow.IsDebtOrInvest) return;
            float fb = 0;
            if (txtRemaining.Text != "")
                if (!float.TryParse(txtRemaining.Text, out fb)) return;
            this.Cursor = Cursors.WaitCursor;
            Calculating = currentDetail;
            currentDetail = null;
            if (SetDebtAmount != null)
                SetDebtAmount(fb, currentDebt);
            SetCurrentDetail(Calculating);
            Calculating = null;
            this.Cursor = Cursors.Default;
            RefreshGraph();
        }

        /// <summary>
        /// Same flow as `btnSetAmount_Click`, but it sends the remaining value through
        /// `SetDebtInterest` and has no category-type check.
        /// </summary>
        private void btnInterest_Click(object sender, EventArgs e)
        {
            if (currentDebt == null) { return; }
            float fb = 0;
            if (txtRemaining.Text != "")
                if (!float.TryParse(txtRemaining.Text, out fb)) return;
            this.Cursor = Cursors.WaitCursor;
            Calculating = currentDetail;
            currentDetail = null;
            if (SetDebtInterest != null)
                SetDebtInterest(fb, currentDebt);
            SetCurrentDetail(Calculating);
            Calculating = null;
            this.Cursor = Cursors.Default;
            RefreshGraph();
        }
        #endregion

        /// <summary>
        /// A detail without a category cannot lose focus. OK keeps focus here (`e.Cancel`); Cancel
        /// raises `NeedToDeleteCurrentRow` and lets focus leave.
        /// </summary>
        private void cboCategoryPayment_Validating(object sender, CancelEventArgs e)
        {
            if (currentDetail == null) { return; }
            if (currentDetail.IsCategoryIDNull())
            {
                if (MessageBox.Show("The category must be selected before closing the form. \n" +
                    "Or Cancel to delete the new item.",
                    "New Item", MessageBoxButtons.OKCancel) == DialogResult.Cancel)
                {
                    NeedToDeleteCurrentRow(this, EventArgs.Empty);
                    return;
                }
                e.Cancel = true;
            }
        }

        private void tntNote_Validated(object sender, EventArgs e)
        {
            if (currentDetail == null) { return; }
            // A Proposed version exists only while the schedule row is in an edit, so the edit is
            // finished only when one is pending.
            if (currentDetail.ScheduleRow.HasVersion(DataRowVersion.Proposed))
            {
                MoveNextAfterUpdate(txtNote, false);
            }
        }

        /// <summary>
        /// Ends any grid edit first so a half-typed cell is committed before parts are counted. For
        /// accounts not of type `Both`, parts may only be added to the main side. Answering OK
        /// switches to the other half, but no part is added in either case.
        /// </summary>
        private void btnAdd_Click(object sender, EventArgs e)
        {
            grdPayment.EndEdit();
            if (CurrentDetail == null) return;
            if (currentDetail.AccountRow.AccountType != EAccountType.Both
                && !currentDetail.ScheduleRow.MainDetails.Contains(currentDetail))
            {
                if (MessageBox.Show("Parts can only be added to the main account -" +
                    " do you want to switch to those parts?",
                    "Add part", MessageBoxButtons.OKCancel) == DialogResult.OK)
                {
                    SetCurrentDetail(currentDetail.ScheduleRow.OtherPartOfTransfer(currentDetail));
                }
                return;
            }
            AddPayment();
            if (GraphNeedsUpdate != null)
                GraphNeedsUpdate(this, currentDetail);
            // Moves to the first cell of the last grid row, taken to be the new part, and scrolls
            // it into view. Failures here are ignored, since the part has already been added.
            try
            {
                grdPayment.Focus();
                grdPayment.CurrentCell = grdPayment[0, bscGrid.Count - 1];
                grdPayment.FirstDisplayedScrollingRowIndex = bscGrid.Count - 1;
            }
            catch { }
        }

        /// <summary>
        /// New rows inherit the detail's category through the column default. For transfers that
        /// default is left as it was. The split total is set before the new row is added with
        /// `IsSplit` true, and the amounts are then recalculated.
        /// </summary>
        private void AddPayment()
        {
            if (CurrentDS == null) return;
            if (currentDetail == null) return;
            if (!currentDetail.IsTransfer)
            {
                CurrentDS.ScheduleDetail.CategoryIDColumn.DefaultValue = currentDetail.CategoryID;
            }
            CurrentDetail.ScheduleRow.SetSplitTotal(CurrentDetail.AccountRow);
            BudDS.ScheduleDetailRow newRow = CurrentDS.ScheduleDetail.NewScheduleDetailRow();
            newRow.IsSplit = true;
            CurrentDS.ScheduleDetail.AddScheduleDetailRow(newRow);
            UpdateAmount();
        }

        /// <summary>
        /// Deletes the grid's current part. When it is the schedule's only detail row, the whole
        /// schedule is deleted through `NeedToDeleteSchedule` instead.
        /// </summary>
        private void btnDelete_Click(object sender, EventArgs e)
        {
            try
            {
                grdPayment.EndEdit();
                BudDS.ScheduleDetailRow sdr = (BudDS.ScheduleDetailRow)((DataRowView)bscGrid.Current).Row;

                if (sdr.ScheduleRow.GetScheduleDetailRows().Length == 1)
                {
                    NeedToDeleteSchedule(this, EventArgs.Empty);
                    return;
                }

                CurrentDetail.ScheduleRow.SetSplitTotal(null);
                BudDS.ScheduleRow sr = sdr.ScheduleRow;
                // Checked before `Delete`, because once deleted the row can no longer be compared
                // with the remaining details.
                bool blnIsMain = (currentDetail == sdr);
                sdr.Delete();

                if (bscGrid.Count == 0)
                {
                    NeedToDeleteCurrentRow(this, EventArgs.Empty);
                }
                else if (blnIsMain)
                {
                    // When the current detail itself was deleted, the first remaining main detail
                    // takes its place.
                    currentDetail = sr.MainDetails[0];
                }
                SetCurrentDetail(currentDetail);
                // With a single part left, the owner and the graph are told, since the schedule is
                // no longer shown as split.
                if (currentDetail != null && bscGrid.Count == 1 && SetCurrentNeedsUpdate != null)
                {
                    SetCurrentNeedsUpdate(this, currentDetail);
                    if (GraphNeedsUpdate != null)
                        GraphNeedsUpdate(this, currentDetail);
                }
            }
            catch
            {
            }
        }

        /// <summary>
        /// The setting is saved at once, so the choice persists even if the application closes
        /// without a later save.
        /// </summary>
        private void cbxChangePeriod_CheckedChanged(object sender, EventArgs e)
        {
            Properties.Settings.Default.CalcAmountAfterPeriod = cbxChangePeriod.Checked;
            Properties.Settings.Default.Save();
        }

        /// <summary>
        /// Follows a row change that the user makes in the grid by showing that part as the current
        /// detail. The scroll position is saved and restored, since refreshing the detail can
        /// rebind and scroll the grid.
        /// </summary>
        private void bscGrid_CurrentChanged(object sender, EventArgs e)
        {
            try
            {
                if (currentDetail == null) return;
                if (this.ActiveControl != grdPayment) return;
                BudDS.ScheduleDetailRow sdrSelected =
                    (BudDS.ScheduleDetailRow)((DataRowView)bscGrid.Current).Row;

                int intFirst = grdPayment.FirstDisplayedScrollingRowIndex;
                UpdateCtComment();
                if (SetCurrentNeedsUpdate != null)
                    SetCurrentNeedsUpdate(this, sdrSelected);
                else
                    SetCurrentDetail(sdrSelected);
                grdPayment.FirstDisplayedScrollingRowIndex = intFirst;
            }
            catch { }
        }

        #region Term Stuff

        private void cbxFirstLast_CheckedChanged(object sender, EventArgs e)
        {
            ShowHidEStopDetails(currentDetail);
        }

        /// <summary>
        /// Empty text is allowed. Anything else must parse as a double, or focus stays in the box.
        /// </summary>
        private void txtMonths_Validating(object sender, CancelEventArgs e)
        {
            if (txtMonths.Text == "") { return; }
            double lfTemp;
            if (!double.TryParse(txtMonths.Text, out lfTemp))
            { e.Cancel = true; }
        }

        private void txtYears_Validating(object sender, CancelEventArgs e)
        {
            if (txtYears.Text == "") { return; }
            double lfTemp;
            if (!double.TryParse(txtYears.Text, out lfTemp))
            { e.Cancel = true; }
        }

        /// <summary>
        /// Unlike the transfer amount box, any text change counts here, including text set by code.
        /// </summary>
        private void txtYears_TextChanged(object sender, EventArgs e)
        {
            YearsChanged = true;
        }

        private void txtMonths_TextChanged(object sender, EventArgs e)
        {
            MonthsChanged = true;
        }

        private void txtMonths_Validated(object sender, EventArgs e)
        {
            if (CurrentDetail == null) return;
            if (!MonthsChanged) return;
            updateLast(txtMonths.Text, 1);
        }

        /// <summary>
        /// Sets the schedule's last date from a term typed in months (`nmonths` 1) or years
        /// (`nmonths` 12). The term is counted from tomorrow in `TermMode` 0. In mode 1 it is
        /// counted from the detail's first date when there is one. In mode 2, with a debt shown, it
        /// is counted from `EarliestDebtRegenDate`. The start is moved forward to a scheduled date
        /// first.
        /// </summary>
        private void updateLast(string Text, int nmonths)
        {
            double lfMonths = 0;
            if (!double.TryParse(Text, out lfMonths))
            { return; }

            lfMonths *= nmonths;
            DateTime dteSelected = DateTime.Today.AddDays(1);
            if (TermMode != 0)
            {
                if (!CurrentDetail.IsFirstDateNull()
                    && TermMode == 1)
                { dteSelected = CurrentDetail.FirstDate; }

                if (currentDebt != null && TermMode == 2)
                {
                    dteSelected = currentDetail.EarliestDebtRegenDate();
                }
            }
            dteSelected = currentDetail.ScheduleRow.GetDateOnorAfterDate(dteSelected);

            // Whole months are added by calendar and the fraction as days at 30.4 per month. For
            // example, 2.5 months from start D gives D + 2 months + floor(0.5 × 30.4) = 15 days. A
            // value of 1.5 years becomes 18 whole months.
            int months = (int)Math.Floor(lfMonths);
            DateTime dteSelected2 = dteSelected.AddMonths(months);
            if (months < lfMonths)
            {
                dteSelected2 = dteSelected2.AddDays((int)Math.Floor((lfMonths - months) * 30.4));
            }
            // Taking one day off makes the term end before the next start, and the result is moved
            // back to a scheduled date on or before that day.
            currentDetail.ScheduleRow.LastDate = currentDetail.ScheduleRow.GetDateOnorBeforeDate(dteSelected2.AddDays(-1));
            UpdateDates(currentDetail);
        }

        private void txtYears_Validated(object sender, EventArgs e)
        {
            if (CurrentDetail == null) return;
            if (!YearsChanged) return;
            updateLast(txtYears.Text, 12);
        }

        #endregion

        #region PaymentDetail
        /// <summary>
        /// Delete clears the scenario to null and redisplays the detail.
        /// </summary>
        private void cboScenario_KeyDown(object sender, KeyEventArgs e)
        {
            if (currentDetail == null) { return; }

            if (e.KeyCode == Keys.Delete)
            {
                currentDetail.SetScenarioIDNull();
                SetCurrentDetail(currentDetail);
            }
        }

        /// <summary>
        /// Only cells in edit mode on a bound grid are checked by `Utils.CheckCalc`. Exceptions
        /// from that check are discarded, so validation goes on.
        /// </summary>
        private void grdPayment_CellValidating(object sender, DataGridViewCellValidatingEventArgs e)
        {
            if (grdPayment.DataSource == null)
                return;
            if (!this.grdPayment[e.ColumnIndex, e.RowIndex].IsInEditMode)
                return;
            try
            {
                Utils.CheckCalc(grdPayment, e);
            }
            catch
            {
            }
        }
        #endregion

        #region Debt/Investment:  General

        /// <summary>
        /// The regenerate button starts hidden. It stays hidden in history mode when the planning
        /// date and track-to date are both today, when no debt is shown, or when the category has
        /// no other account. Otherwise it is shown only for debts with a balance.
        /// </summary>
        private void HideShowRegenDebt()
        {
            if (CurrentDS == null) { return; }
            btnRegenDebt.Visible = false;
            if (CurrentDS.HistoryMode && CurrentDS.PlanningDate == DateTime.Today &&
                CurrentDS.CurrentSettings.TrackToDate == DateTime.Today)
            { return; }
            if (currentDebt == null) { return; }
            BudDS.AccountRow ar = currentDetail.CategoryRow.AccountRowByAccount_CategoryOther;
            if (ar == null) { return; }
            btnRegenDebt.Visible = currentDebt.CategoryRow.IsDebtWithBalance;
        }

        private void btnRegenDebt_Click(object sender, EventArgs e)
        {
            RegenerateDebt();
        }

        /// <summary>
        /// Refreshes only the current debt's category, over the date range its other account
        /// reports for the start-report choice. Account balances are recalculated in `finally`, so
        /// they run even when the refresh dialog fails, and the graph is redrawn after that.
        /// </summary>
        private void RegenerateDebt()
        {
            if (CurrentDS == null) return;
            if (currentDebt == null) return;
            try
            {
                try
                {
                    List<short> lCategoryIDs = new List<short>();
                    lCategoryIDs.Add(currentDebt.CategoryID);
                    DateRange Dates = currentDebt.CategoryRow.AccountRowByAccount_CategoryOther.DateRange(
                    cbxStartReport.Checked, currentDebt);
                    FrmRefresh frmRefresh = new FrmRefresh(CurrentDS, "", lCategoryIDs,
                    currentDebt.CategoryRow, 3, Dates.StartDate, MainForm, true);
                    frmRefresh.ShowDialog();
                }
                catch
                {
                }
            }
            finally
            {
                CurrentDS.Account.ReCalcBalances();
            }
            RefreshGraph();
        }

        #endregion

        #region leaveEnter

        private void txtYears_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Return)
            {
                this.bscPaymentDetail.EndEdit();
                this.SelectNextControl(txtYears, true, true, true, true);
            }
        }

        private void txtMonths_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Return)
            {
                this.bscPaymentDetail.EndEdit();
                this.SelectNextControl(txtMonths, true, true, true, true);
            }
        }

        private void txtRemaining_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Return)
            {
                this.bscPaymentDetail.EndEdit();
                this.SelectNextControl(txtRemaining, true, true, true, true);
            }
        }

        private void txtDebtInterest_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Return)
            {
                this.bscPaymentDetail.EndEdit();
                this.SelectNextControl(txtDebtInterest, true, true, true, true);
            }
        }
        #endregion

        private void optFromStartDate_CheckedChanged(object sender, EventArgs e)
        {
            if (currentDetail == null) return;
            ShowHidEStopDetails(currentDetail);
        }

        /// <summary>
        /// The checkbox works as a three-way cycle: every click advances `TermMode` 0→1→2→0. An
        /// uncheck is turned back at once. `currentDetail` is null meanwhile, so the re-entrant
        /// call this raises returns at its first check without advancing the mode twice.
        /// </summary>
        private void cbxStop_CheckedChanged(object sender, EventArgs e)
        {
            if (currentDetail == null) return;
            if (!cbxStop.Checked)
            {
                BudDS.ScheduleDetailRow sdr = currentDetail;
                currentDetail = null;
                cbxStop.Checked = true;
                currentDetail = sdr;
            }
            TermMode = (TermMode + 1) % 3;
            ShowHidEStopDetails(currentDetail);
        }

        private void optFromToday_CheckedChanged(object sender, EventArgs e)
        {
            if (currentDetail == null) return;
            ShowHidEStopDetails(currentDetail);
        }

        /// <summary>
        /// The comparison with the account's last known date is made before `UpdateBalanceDate`.
        /// Debt is regenerated only when the button is visible and the chosen date is earlier than
        /// that date. An account with no last known date never triggers it.
        /// </summary>
        private void dtmBalance_CloseUp(object sender, EventArgs e)
        {
            mblnBalanceDateIsOpen = false;
            BudDS.AccountRow ar = currentDebt.CategoryRow.AccountRowByAccount_CategoryOther;
            bool blnChange = ar.IsLastKnownDateNull() ? false :
                dtmBalance.Value < ar.LastKnownDate;
            UpdateBalanceDate();

            if (btnRegenDebt.Visible)
                if (blnChange)
                    RegenerateDebt();
        }

        private void CheckBalanceDate()
        {
            if (currentDebt == null) return;
            if (currentDebt.CategoryRow.CategoryDebt == ECategoryDebt.Investment) return;
            BudDS.AccountRow ar = currentDebt.CategoryRow.AccountRowByAccount_CategoryOther;

        }

        /// <summary>
        /// While the calendar is open, `dtmBalance_ValueChanged` ignores changes;
        /// `dtmBalance_CloseUp` handles the final value.
        /// </summary>
        private void dtmBalance_DropDown(object sender, EventArgs e)
        {
            mblnBalanceDateIsOpen = true;
        }

        /// <summary>
        /// Typed changes apply at once. The category is marked for forecasting and the balance date
        /// updated. When the regenerate button is visible, the debt is regenerated before focus
        /// moves on.
        /// </summary>
        private void dtmBalance_ValueChanged(object sender, EventArgs e)
        {
            if (CurrentDS == null) return;
            if (currentDetail == null) return;
            if (this.ActiveControl != dtmBalance) return;
            if (mblnBalanceDateIsOpen) return;

            CurrentDS.CategoryNeedsForecasting(currentDebt.CategoryRow);
            UpdateBalanceDate();
            if (btnRegenDebt.Visible)
                btnRegenDebt_Click(this, EventArgs.Empty);
            MoveNextAfterUpdate(dtmBalance);
        }

        private void pnlDebt_Paint(object sender, PaintEventArgs e)
        {

        }

    }
}
