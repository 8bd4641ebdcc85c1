/*
 * Handles the import form's pairing actions, edits to the selected import, the date range and the
 * rebuilding of the category grid. Each import is a BudDS.PaymentMatch that may hold a bank
 * payment, a recorded TranDetail or both, and the form keeps them in Matches, keyed by category
 * ID. Event handlers change CurrentImport, move it between category lists or merge recorded
 * payments, then call DisplayImports to redraw. DisplayImports clears grdCategory and walks the
 * four payment types, then each category in alphabetical order, then each match, and asks
 * ShowMatchRow to filter and fill one row per match. A rebuild resets DisplayedPayments,
 * CarryOvers, CatsImported and AllDone, captures and restores sorting and scrolling, and ends with
 * StopMatch.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using BudgetBusiness;
using BudgetBusiness.BudDSTableAdapters;

namespace BudgetInterface
{
    public partial class FrmImportNew : Form
    {

        /// <summary>
        /// Works in two steps: with no ImportBeingMatched it starts a Combine match from
        /// CurrentImport, and on a later call with a different current import it moves this
        /// import's recorded detail rows into ImportBeingMatched's transaction, deletes the emptied
        /// transaction and opens the result for editing.
        /// </summary>
        private void DoCombine()
        {
            if (CurrentImport == null) return;

            // An import with no recorded side is passed to AddPayment first, because every check
            // below reads CurrentImport.TranDetail.
            if (!CurrentImport.HasRecorded) AddPayment(CurrentImport);

            // Carry-over, confirmed and imported recorded payments are refused before any row is
            // changed, and ImportBeingMatched is left as it was.
            if (CurrentImport.TranDetail.IsCarryOver)
            {
                MessageBox.Show("Cannot Combine a recorded payment which is a Carry-Over", "Combine");
                return;
            }

            if (CurrentImport.TranDetail.IsConfirmed || CurrentImport.TranDetail.IsImported)
            {
                MessageBox.Show("Cannot Combine a Confirmed or Imported recorded payment", "Combine");
                return;
            }
            // Picking the import that is already waiting to be combined does nothing.
            if (CurrentImport == ImportBeingMatched) return;

            if (ImportBeingMatched != null)
            {
                // Cancel clears ImportBeingMatched, so the next Combine starts a fresh pairing.
                if (MessageBox.Show("Do you want to Combine these recorded payments into a Split payment?", "Combine", MessageBoxButtons.OKCancel) == DialogResult.Cancel)
                {
                    ImportBeingMatched = null;
                    return;
                }

                // FirstMatch keeps hold of the source import, because CurrentImport is reassigned
                // to the target further down.
                BudDS.PaymentMatch FirstMatch = CurrentImport;
                CurrentImport.Unmatch(Matches);


                // The source's category and transaction row are captured before its detail rows
                // are re-parented, since both are still needed once the rows belong to the target.
                short CategoryID = FirstMatch.CategoryID;
                BudDS.TransactionRow tranRow = FirstMatch.TranDetail.TransactionRow;
                if (ImportBeingMatched.TranDetail.TransactionRow.Description != "")
                {
                    // combining 1st into 2nd - so take any part Description from rank1
                    ImportBeingMatched.TranDetail.DetailDescription = ImportBeingMatched.TranDetail.TransactionRow.Description;
                }

                // Every detail row of the source transaction gets the target's TranID and the
                // target's account, and takes the source transaction's description when that is
                // not empty, so the target transaction becomes a split made of both sets of
                // details.
                foreach (BudDS.TranDetailRow td in tranRow.GetTranDetailRows())
                {
                    td.TranID = ImportBeingMatched.TranDetail.TranID;
                    if (tranRow.Description != "") td.DetailDescription = tranRow.Description;
                    if (td.AccountID != ImportBeingMatched.TranDetail.AccountID) td.AccountID = ImportBeingMatched.TranDetail.AccountID;
                }
                tranRow.Delete(); // delete basic transaction row now vacant

                // The source match is removed from its category list so the next rebuild does not
                // draw it, and the target is re-checked and becomes the current import.
                Matches[CategoryID].Remove(FirstMatch);
                ImportBeingMatched.CheckMatch();
                CurrentImport = ImportBeingMatched;
                ImportBeingMatched = null;
                DisplayImports();

                // The merged payment is opened in the editor after the grid has been rebuilt.
                EditPayment(false, false, CurrentImport);
                return;

            }

            // No target is waiting yet, so this import becomes the first half of a Combine.
            StartMatch(EImportAction.Combine);
            return;
        }

        private void btnUnmatch_Click(object sender, EventArgs e)
        {
            DoUnmatch();
        }

        /// <summary>
        /// Subtract: a recorded split payment is refused with a hint, an import already in
        /// Match_Payment is switched to SubtractCarryOver in place and redrawn, and any other
        /// import starts a subtract pairing.
        /// </summary>
        private void btnPartPayment_Click(object sender, EventArgs e)
        {
            if (CurrentImport == null) return;
            if (CurrentImport.HasRecorded && CurrentImport.TranDetail.IsSplit)
            {
                MessageBox.Show("Use a Match action for a split payment rather than Subtract - but any parts of the payment in Carry-over categories will also be Subtracted", "Subtract", MessageBoxButtons.OK, MessageBoxIcon.Information);
                return;
            }

            if (CurrentImport.PaymentAction == EImportAction.Match_Payment)
            {
                SetMatchAction(CurrentImport, EImportAction.SubtractCarryOver);
                CurrentImport.CheckMatch();
                DisplayImports();
                return;
            }
            StartMatch(EImportAction.SubtractCarryOver);
            return;
        }

        private void btnHelp_Click(object sender, EventArgs e)
        {
            // Raises the form's HelpRequested event with a zero point as the position.
            OnHelpRequested(new HelpEventArgs(new Point(0, 0)));
        }
        private void btnFind_Click(object sender, EventArgs e)
        {
            DoFind();
        }
        private void tabIMport_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Moves focus to the grid on the newly selected tab so keyboard navigation keeps
            // working.
            if (tabIMport.SelectedTab == tpgCategory) grdCategory.Focus();
            else grdUnknown.Focus();
        }
        private void FrmImport_FormClosing(object sender, FormClosingEventArgs e)
        {
            // The column layout is saved only when the grid has columns.
            if (grdCategory.ColumnCount > 0)
            {
                Properties.Settings.Default.ImportColumns = Utils.SaveColumns(grdCategory);
                Properties.Settings.Default.Save();
            }
            // The width of the category list is stored in the settings as the form closes.
            Properties.Settings.Default.ImportCategoryWidth = lstCategoryUnknownPayment.Width;

            if (DialogResult == DialogResult.Cancel) DoImport(false); // if something was imported, should get saved
        }

        /// <summary>
        /// The reference is written and the grid rebuilt only when the text really changed, because
        /// DisplayImports redraws every row.
        /// </summary>
        private void txtRef_Validated(object sender, EventArgs e)
        {
            if (CurrentImport != null && CurrentImport.HasBank)
            {
                if (CurrentImport.BankPayment.Reference != txtRef.Text)
                {
                    CurrentImport.BankPayment.Reference = txtRef.Text;
                    DisplayImports();
                }
            }
        }

        /// <summary>
        /// The memo text is already written on every keystroke by txtMemo_TextChanged, so leaving
        /// the box only needs a redraw.
        /// </summary>
        private void txtMemo_Validated(object sender, EventArgs e)
        {
            if (CurrentImport != null && CurrentImport.HasBank)
            {
                DisplayImports();
            }
        }

        /// <summary>
        /// Copies the memo into the bank payment as it is typed, without redrawing the grid on each
        /// key.
        /// </summary>
        private void txtMemo_TextChanged(object sender, EventArgs e)
        {
            if (CurrentImport != null && CurrentImport.HasBank)
            {
                // IsUserTextNull is tested first because reading a DBNull column through a typed
                // DataSet property throws.
                if (CurrentImport.BankPayment.IsUserTextNull() || CurrentImport.BankPayment.UserText != txtMemo.Text)
                {
                    CurrentImport.BankPayment.UserText = txtMemo.Text;
                }
            }
        }

        /// <summary>
        /// Applies a new other-account choice only when the user is working in an enabled combo and
        /// an import is selected; the selected item is a DataRowView over an AccountRow.
        /// </summary>
        private void cboOtherAccount_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (CurrentDS == null) return; // Ignore selection when first loading up
            if (cboOtherAccount != this.ActiveControl) return;
            if (!cboOtherAccount.Enabled) return;
            if (CurrentImport == null) return;

            CurrentImport.OtherAccountID = ((BudDS.AccountRow)((DataRowView)cboOtherAccount.SelectedItem).Row).AccountID;
            DisplayImports();
        }

        private void dtmStartDate_CloseUp(object sender, EventArgs e)
        {
            // The start date goes into the static StartDateUser that ShowMatchRow reads. The
            // uncategorised list is filtered to rows with no category in the range, with the day
            // after the end date as the upper bound, so an end of 31 March is passed as 1 April.
            BudDS.PaymentMatch.StartDateUser = dtmStartDate.Value;
            bscUnknown.Filter = "CategoryID IS NULL AND " + BudDS.GetDateFilter(dtmStartDate.Value, dtmEndDate.Value.AddDays(1));
            // Actual payments are added for the new range before the grid is rebuilt, and focus
            // goes back to the picker because DisplayImports focuses the grid.
            IncludeActualPayments();
            DisplayImports();
            this.ActiveControl = dtmStartDate;
        }

        private void dtmEndDate_CloseUp(object sender, EventArgs e)
        {
            // Same steps as the start date, with the end date stored in EndDateUser.
            BudDS.PaymentMatch.EndDateUser = dtmEndDate.Value; ;
            bscUnknown.Filter = "CategoryID IS NULL AND " + BudDS.GetDateFilter(dtmStartDate.Value, dtmEndDate.Value.AddDays(1));
            IncludeActualPayments();
            DisplayImports();
            this.ActiveControl = dtmEndDate;
        }

        /// <summary>
        /// Moves the current import to the chosen category. The match is kept for
        /// Update_Description or when the user answers Yes for a user-selected Match_Payment whose
        /// recorded payment is in another category; every other case unmatches.
        /// </summary>
        private void cboCategoryEdit_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (CurrentDS == null) return; // Ignore selection when first loading up
            if (CurrentImport == null) return;
            if (cboCategoryEdit != this.ActiveControl) return;
            if (cboCategoryEdit.SelectedIndex == -1) return;

            // CheckIfNewCategory returns a positive ID for a usable choice; any other value puts
            // the combo back to the import's current category.
            short NewCategoryID = FrmNewCategory.CheckIfNewCategory(cboCategoryEdit, CurrentDS, true, null, "", 1, "M");

            if (NewCategoryID > 0)
            {
                DialogResult KeepMatch = DialogResult.No;
                if (CurrentImport.PaymentAction == EImportAction.Update_Description)
                {
                    KeepMatch = DialogResult.Yes;
                }
                else if (!CurrentImport.UserSelected)
                {
                    // Initial value of KeepMatch is already No, so a user-selected import that is
                    // not in Match_Payment also unmatches.
                    KeepMatch = DialogResult.No; // Default matched, so no need to force KeepMatch                    
                }
                else if (CurrentImport.TranDetail != null &&
                        CurrentImport.TranDetail.CategoryID != NewCategoryID &&
                        CurrentImport.PaymentAction == EImportAction.Match_Payment)
                {
                    KeepMatch = MessageBox.Show("Do you want to keep the " + CurrentImport.PaymentAction + " from this bank payment to the recorded payment for " +
                        CurrentImport.TranDetail.CategoryRow.Category + "?\nOr click No to Unmatch them.",
                        "Change Category", MessageBoxButtons.YesNoCancel, MessageBoxIcon.None, MessageBoxDefaultButton.Button2);
                    // Cancel clears the combo and leaves the import and its match untouched.
                    if (KeepMatch == DialogResult.Cancel)
                    {
                        cboCategoryEdit.SelectedIndex = -1;
                        return;
                    }
                }

                // Matches is still keyed by the old category here. When keeping the match the
                // import is removed from that list, and the loop breaks at once so it does not
                // keep enumerating a list it has just changed.
                foreach (BudDS.PaymentMatch Match in Matches[CurrentImport.BankPayment.CategoryID])
                {
                    if (Match == CurrentImport && KeepMatch != DialogResult.No)
                    {
                        Matches[CurrentImport.BankPayment.CategoryID].Remove(Match);
                        break;
                    }
                }

                // Unmatch returns the match that stays current after the pair is split.
                if (KeepMatch == DialogResult.No) CurrentImport = CurrentImport.Unmatch(Matches);

                // A match that was not chosen by the user loses its MatchID; any exception from
                // clearing it is ignored.
                if (CurrentImport.HasBank && !CurrentImport.BankPayment.IsMatchIDNull() && !CurrentImport.UserSelected)
                {
                    try
                    {
                        CurrentImport.BankPayment.SetMatchIDNull();
                    }
                    catch
                    { }
                }

                // Removed from the old category's list before CategoryID changes, since afterwards
                // the same lookup would find the new category's list.
                Matches[CurrentImport.BankPayment.CategoryID].Remove(CurrentImport);

                // The import takes the new category with a blank reason, is re-checked, joins the
                // new category's list, and default matching is rerun for that category before the
                // redraw.
                CurrentImport.BankPayment.CategoryID = NewCategoryID;
                CurrentImport.Reason = "";
                CurrentImport.CheckMatch();
                CurrentImport.AddToCategory(Matches);
                BudDS.PaymentMatch.DefaultMatching(CurrentImport.BankPayment.CategoryID, Matches);
                DisplayImports();
            }
            else
            {
                cboCategoryEdit.SelectedValue = CurrentImport.BankPayment.CategoryID;
            }
        }

        /// <summary>
        /// Sets the bank payment's party from the combo. CurrentImport is null while CheckNewParty
        /// runs, so handlers that test CurrentImport for null return early in that time.
        /// </summary>
        private void cbopartyEdit_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (CurrentDS == null) return; // Ignore selection when first loading up
            if (this.ActiveControl != cbopartyEdit) return;
            if (CurrentImport == null) return;

            BudDS.PaymentMatch exCurrentImport = CurrentImport;
            CurrentImport = null;
            short NewPartyID = FrmNewParty.CheckNewParty(cbopartyEdit, CurrentDS);

            if (NewPartyID > 0)
            {
                exCurrentImport.BankPayment.PartyID = NewPartyID;
            }
            else
            {
                // A choice that gives no positive party ID sets PartyID to -2.
                exCurrentImport.BankPayment.PartyID = -2;
            }
            // The match is re-checked with the new party before it is made current again and the
            // grid redrawn.
            exCurrentImport.CheckMatch();
            CurrentImport = exCurrentImport;
            DisplayImports();
        }

        /// <summary>
        /// Sets the import account's default category from the combo, or refreshes the category
        /// list when no usable category comes back.
        /// </summary>
        private void cboUnknownCategory_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (CurrentDS == null) return; // Ignore selection when first loading up
            // only want to process a change from a user action
            if (this.ActiveControl != cboUnknownCategory) return;
            // The box cleared by CheckIfNewCategory or UpdateCategoryList is not a user's choice.
            if (cboUnknownCategory.SelectedIndex == -1) return;

            short NewCategoryID = FrmNewCategory.CheckIfNewCategory(cboUnknownCategory, CurrentDS, true, null, "", 1, "M");
            if (NewCategoryID > 0)
            {
                ImportAccount.DefaultCategoryID = NewCategoryID;
                cboUnknownCategory.SelectedValue = NewCategoryID;
            }
            else
            {
                UpdateCategoryList();
            }
        }

        /// <summary>
        /// A click records the list index that CategorySelected works from.
        /// </summary>
        private void lstCategoryUnknownPayment_Click(object sender, EventArgs e)
        {
            CategoryIndex = lstCategoryUnknownPayment.SelectedIndex;
            CategorySelected();
        }

        private void btnNewCategory_Click(object sender, EventArgs e)
        {
            AddCategory();
        }

        /// <summary>
        /// Opens the new-category dialog and, when a category was created, selects it in the list
        /// and asks whether to file the current uncategorised bank payment under it.
        /// </summary>
        private void AddCategory()
        {
            FrmNewCategory Edit = new FrmNewCategory(CurrentDS, true, null, "", 1, "M", "N", "");
            Edit.ShowDialog();
            int ID = Edit.NewCategoryID;
            if (ID <= 0) return;

            try
            {
                // Goes through the form's cats list of CategoryForList items, not the local
                // category list built in DisplayImports.
                foreach (BudDS.CategoryForList cat in cats)
                {
                    if (cat.CategoryID == ID)
                    {
                        lstCategoryUnknownPayment.SelectedItem = cat;

                        // Reads the bank payment at the current position of the uncategorised
                        // list; any exception in this block, such as having no current row, ends
                        // the method without a message.
                        BudDS.BankPaymentRow BankRow = ((BudDS.BankPaymentRow)((DataRowView)bscUnknown.Current).Row);
                        string str = "Do you want to categorise bank payment:\n   " + BankRow.Text + "\ninto new category: " +
                                        cat.Text + "?";
                        if (MessageBox.Show(str, "Categorise", MessageBoxButtons.OKCancel) == DialogResult.Cancel) return;

                        CategorySelected();
                    }
                }
            }
            catch
            { }
        }

        /// <summary>
        /// Return files the selected payment under the highlighted category; Escape sends focus
        /// back to the uncategorised grid and clears the list selection.
        /// </summary>
        private void lstCategoryUnknownPayment_KeyDown(object sender, KeyEventArgs e)
        {
            CategoryIndex = lstCategoryUnknownPayment.SelectedIndex;
            if (e.KeyCode == Keys.Return)
            {
                CategorySelected();
            }
            else if (e.KeyCode == Keys.Escape)
            {
                this.ActiveControl = grdUnknown;
                lstCategoryUnknownPayment.SelectedIndex = -1;
            }
        }

        /// <summary>
        /// Adds actual payments to Matches through the shared helper, shows the uncategorised count
        /// on its tab and returns the helper's message.
        /// </summary>
        private string IncludeActualPayments()
        {
            string strMessage = BudDS.PaymentMatch.IncludeActualPayments(Matches);
            tpgUnknown.Text = bscUnknown.Count.ToString() + " Uncategorized Bank Payments";
            // if got to end of import - select the Transaction tab as the Unknown tab is empty
            if (bscUnknown.Count == 0)
                tabIMport.SelectedTab = tpgCategory;
            return strMessage;
        }


        /// <summary>
        /// Redraws while keeping the user's sort.
        /// </summary>
        private string DisplayImports()
        {
            return (DisplayImports(true));
        }

        /// <summary>
        /// Rebuilds grdCategory from Matches and returns a message only when nothing is left to
        /// import; an empty string means there is still work or no recorded rows were shown.
        /// </summary>
        private string DisplayImports(bool RetainSorting)
        {
            int cntLedger = 0;
            int cntBank = 0;


            GroupSort = 0;
            CatsImported.Clear();
            // AllDone starts true only when every bank payment has a category; the row loop below
            // can still set it to false.
            AllDone = CurrentDS.BankPayment.Select("CategoryID is null").Length == 0;
            Boolean hasAny = false;

            // Sort column, sort order and scroll position are captured before the rows are cleared
            // so they can be restored afterwards.
            DataGridViewColumn col = grdCategory.SortedColumn;
            SortOrder order = grdCategory.SortOrder;
            if (grdCategory.ColumnCount > 0)
            {
                Properties.Settings.Default.ImportColumns = Utils.SaveColumns(grdCategory);
                Properties.Settings.Default.Save();
            }
            int FirstRow = grdCategory.FirstDisplayedScrollingRowIndex;

            try
            {
                // If clearing the rows fails the method returns at once and the grid is not
                // rebuilt.
                grdCategory.Rows.Clear();
            }
            catch
            {
                return "";
            }

            // Carry-over running balances start fresh on each rebuild.
            CarryOvers = new Dictionary<BudDS.TranDetailRow, float>();
            int ScrollToRowIndex = -1;
            // The group column is widened to 50 when grouping is on and the column has been shrunk
            // below 10.
            if (tbbByGroup.Checked && grdCategory.Columns[0].Width < 10) grdCategory.Columns[0].Width = 50;
            BudDS.PaymentMatch CurrentInfo = CurrentImport; // in case the current import is cleared while refreshing
            DisplayedPayments = new SortedList<int, BudDS.PaymentMatch>();
            rowstohide = new List<DataGridViewRow>();
            grdCategory.Focus();

            int rownum = 0;
            // Categories are sorted alphabetically and grouped when By Group is checked.
            List<BudDS.CategoryRow> cats = CurrentDS.Category.GetCategoriesSortedAlpha(tbbByGroup.Checked, false);
            // One pass for each payment type value 0 to 3, cast to EPaymentType; each pass starts
            // with a coloured heading row that is added to rowstohide.
            for (short payT = 0; payT < 4; payT++)
            {
                rownum = grdCategory.Rows.Add();
                grdCategory[colIndex.Index, rownum].Value = rownum; // to always be the row.index
                rowstohide.Add(grdCategory.Rows[rownum]);
                switch (payT)
                {
                    case 0:
                        grdCategory[1, rownum].Value = "INCOME";
                        grdCategory.Rows[rownum].DefaultCellStyle.ForeColor = UI.IncomeColor;
                        break;
                    case 1:
                        grdCategory[1, rownum].Value = "EXPENSES";
                        grdCategory.Rows[rownum].DefaultCellStyle.ForeColor = UI.ExpenseColor;
                        break;
                    case 2:
                        grdCategory[1, rownum].Value = "CASH OUT";
                        grdCategory.Rows[rownum].DefaultCellStyle.ForeColor = UI.TransferColor;
                        break;
                    case 3:
                        grdCategory[1, rownum].Value = "TRANSFERS";
                        grdCategory.Rows[rownum].DefaultCellStyle.ForeColor = UI.TransferColor;
                        break;
                }
                // if current cell = no current cell then 1st item won't get selected
                try
                {
                    grdCategory.CurrentCell = grdCategory[0, 1];
                }
                catch
                {
                }

                String LastCat = "";
                AlreadyMessage = "";

                foreach (BudDS.CategoryRow ct in cats)
                {

                    // Only categories of this pass's payment type that have a list in Matches are
                    // drawn.
                    if (ct.PaymentType == (EPaymentType)payT && Matches.ContainsKey(ct.CategoryID))
                    {
                        Boolean FirstRowInCat = true;
                        foreach (BudDS.PaymentMatch Match in Matches[ct.CategoryID])
                        {
                            float CarryOverSpent = -1;
                            // Running balance for recorded carry-over details with PaymentTypeID
                            // "E" and CategoryTypeID other than "C". The first time a detail
                            // appears it starts from Amount, or from AmountDue when Amount is 0
                            // and AmountDue is set, and each SubtractCarryOver bank payment lowers
                            // it. With Amount 100 and bank payments of 60 then 50 the rows get 40
                            // and -10; other rows keep -1.
                            if (Match.HasRecorded && Match.TranDetail.IsCarryOver && Match.TranDetail.PaymentTypeID == "E"
                                    && Match.TranDetail.CategoryTypeID != "C")
                            {
                                if (!CarryOvers.ContainsKey(Match.TranDetail))
                                {
                                    // this is first instance of this carry-over, so used Max available - assumes there is only one sub-cat in the Carry-over                                
                                    CarryOvers.Add(Match.TranDetail, Match.TranDetail.Amount);
                                    if (Match.TranDetail.Amount == 0 && !Match.TranDetail.IsAmountDueNull()) CarryOvers[Match.TranDetail] = Match.TranDetail.AmountDue;
                                }
                                if (Match.HasBank && Match.PaymentAction == EImportAction.SubtractCarryOver)
                                {
                                    CarryOvers[Match.TranDetail] = CarryOvers[Match.TranDetail] - Match.BankPayment.Amount;
                                }
                                CarryOverSpent = CarryOvers[Match.TranDetail];
                            }

                            // capture value in case we add new row
                            rownum = grdCategory.Rows.Count;

                            // ShowMatchRow returns true for CurrentInfo's row, and the first such
                            // row becomes the scroll target.
                            if (ShowMatchRow(ct, Match, CurrentInfo, ref FirstRowInCat, ref LastCat, CarryOverSpent) && ScrollToRowIndex == -1) ScrollToRowIndex = grdCategory.Rows.Count - 1;

                            // The row count grows only when ShowMatchRow accepted the match;
                            // filtered matches add nothing.
                            if (grdCategory.Rows.Count > rownum)
                            {
                                // just added a row
                                grdCategory[colIndex.Index, rownum].Value = rownum; // to always be the row.index
                                if (Match.HasRecorded) hasAny = true;

                                // set value of record to be used to see if Import All should be triggered
                                // triggered if payment date in display window - hasnt happened yet
                                DateTime TransactionDate = Match.TranDate;
                                // Match.TranDate is used unless there is no bank side, in which
                                // case the recorded detail's TranDate is used.
                                if (!Match.HasBank) TransactionDate = Match.TranDetail.TranDate;
                                // A shown row clears AllDone when its action is neither
                                // Update_Description nor Delay_Payment, it is bank-only or
                                // recorded on the import account, its date is in the range and
                                // either amount is non-zero.
                                if (Match.PaymentAction != EImportAction.Update_Description
                                    && Match.PaymentAction != EImportAction.Delay_Payment)
                                {
                                    // Any other payment actions need the option to import, if the matching date is within the display range.
                                    if (Match.HasBankOnly || Match.TranDetail.AccountID == ImportAccount.AccountID)
                                    {
                                        if (TransactionDate >= dtmStartDate.Value && TransactionDate <= dtmEndDate.Value)
                                        {
                                            if (Match.Amount != 0 || (Match.HasRecorded && Match.TranDetail.Amount != 0)) AllDone = false;
                                        }
                                    }
                                }
                            }

                        // Counted for every match in a drawn category whether or not its row was
                        // shown; cntBank feeds the tab caption.
                        if (Match.HasBank) ++cntBank;
                        if (Match.TranDetail != null) ++cntLedger;

                        }
                    }
                }
            } // end for group loop

            DataGridViewRow FirstRow1 = null;
            // Goes back to the current import's row when it was drawn; otherwise the earlier
            // scroll position is restored, and an index that no longer exists is ignored.
            if (ScrollToRowIndex != -1)
            {
                grdCategory.CurrentCell = grdCategory[1, ScrollToRowIndex];
                FirstRow1 = grdCategory.Rows[ScrollToRowIndex];
                grdCategory.FirstDisplayedScrollingRowIndex = ScrollToRowIndex;
            }
            else
            {
                try
                {
                    grdCategory.FirstDisplayedScrollingRowIndex = FirstRow;
                }
                catch
                { }
            }

            try
            {
                // must wait until end - as it can alter rows
                if (RetainSorting && col != null)
                {
                    // Re-sorts by the saved column; any order other than Ascending sorts
                    // descending. After sorting, the current row is scrolled to at its new index,
                    // and when no current row was found the resulting exception is caught.
                    if (order == SortOrder.Ascending)
                    {
                        grdCategory.Sort(col, ListSortDirection.Ascending);
                    }
                    else
                    {
                        grdCategory.Sort(col, ListSortDirection.Descending);
                    }
                }
                grdCategory.FirstDisplayedScrollingRowIndex = FirstRow1.Index;
            }
            catch
            { }

            // A doubled ampersand shows as one ampersand in tool strip text.
            bindingNavigatorCountItem.Text = DisplayedPayments.Count.ToString() + " Bank && Recorded Payments";
            tpgCategory.Text = cntBank.ToString() + " Bank Payments to Import";
            grdCategory.Focus();
            StopMatch();

            // The nothing-to-import message needs AllDone and at least one drawn row with a
            // recorded side.
            if (AllDone)
            {
                if (hasAny) return "There is nothing to import:\n   All bank payments are already imported.\n   All existing payments are matched or delayed";
            }
            return "";
        }

        /// <summary>
        /// Decides whether a match is shown and, if so, adds and fills its row. It sets Heading to
        /// the category's heading and FirstRowInCat to false, and returns true only for the row of
        /// CurrentInfo.
        /// </summary>
        private Boolean ShowMatchRow(BudDS.CategoryRow ct, BudDS.PaymentMatch Match, BudDS.PaymentMatch CurrentInfo, ref Boolean FirstRowInCat, ref string Heading, float CarryOverSpent)
        {

            // filter rows to be displayed
            // Unmatched ledger - start date to end date
            if (Match.HasRecordedOnly)
            {
                // Without Include Other Payments, a recorded-only Select match must pass date,
                // account and pairing tests.
                if (Match.PaymentAction == EImportAction.Select && !BudDS.PaymentMatch.IncludeOtherPayments)
                {
                    // match only the hidden Actual transactions that are in date range - unless include other payments is ticked
                    if (Match.TranDetail.TranSourceID != "L")
                    {
                        // A detail whose source is not "L" and that falls outside the range is
                        // kept only if its transaction spans the range: EndDate after the start
                        // and TranOrDueDate not after the end. With a range of 1 to 31 March, a
                        // transaction dated 15 February with EndDate 30 April and TranOrDueDate 10
                        // March passes this test.
                        if (Match.TranDetail.TransactionRow.TranDate < dtmStartDate.Value || Match.TranDetail.TranDate > dtmEndDate.Value)
                        {
                            //we need to check if Regular or Transfer spanned range
                            if (Match.TranDetail.TransactionRow.EndDate <= dtmStartDate.Value || Match.TranDetail.TranOrDueDate > dtmEndDate.Value)
                                return false;
                            // it did span it if we are here
                            // if confirmed before start of range, and not a Carry-over - skip as likely got forgotten
                            if (Match.TranDetail.TransactionRow.TranOrDueDate < dtmStartDate.Value && !Match.TranDetail.IsCarryOver && Match.TranDetail.IsConfirmed) return false;

                            // Imported details that reached this point are hidden.
                            if (Match.TranDetail.IsImported)
                            {
                                // dont show as this bank payment has already been confirmed
                                return false;
                            }
                        }
                    }
                    // if the ledger payment being match is for this account, show
                    if (Match.TranDetail.AccountID == ImportAccount.AccountID || Match.TranDetail.IsCarryOver)
                    {
                        // continue
                    }
                    else
                    {
                        // Recorded payments from other accounts are hidden unless they are
                        // carry-overs.
                        return false;
                    }

                    // check if ledger account contains an actual payment - if so show as a potential to match
                    Boolean OKToProcess = Match.TranDetail.AccountID == ImportAccount.AccountID;
                    // Details on the import account, and confirmed or imported details, pass; any
                    // other detail needs its category to hold a bank match or a recorded-only
                    // match on this account dated in the range.
                    if (Match.TranDetail.IsConfirmed || Match.TranDetail.IsImported) OKToProcess = true;
                    foreach (BudDS.PaymentMatch mch in Matches[Match.CategoryID])
                    {
                        // ok to match an imported payment from another account, so we can fix what is currently in the account (if needed)
                        if (mch.HasBank || (mch.HasRecordedOnly && mch.TranDetail.AccountID == ImportAccount.AccountID && mch.TranDate >= dtmStartDate.Value && mch.TranDate <= dtmEndDate.Value))
                        {
                            OKToProcess = true;
                            break;
                        }
                    }
                    if (!OKToProcess)
                    {
                        return false;
                    }

                }

                // With Include Other Payments, a detail whose source is not "L" must have
                // TranOrDueDate after start minus 14 days and not after end plus 14 days, and
                // TranDate not after IncludeOTherDate. With a start of 1 March, a date of 15
                // February is dropped and 16 February is kept.
                if (BudDS.PaymentMatch.IncludeOtherPayments &&
                    Match.PaymentAction == EImportAction.Select)
                {
                    // include ALL payments that are on or between the two dates

                    // special treatment of Actual Transactions - must be in date range
                    if (Match.TranDetail.TranSourceID != "L")
                    {
                        // allow two weeks before start date as can possibly be accessed by Combine
                        if (Match.TranDetail.TranOrDueDate <= dtmStartDate.Value.AddDays(-14)
                            || Match.TranDetail.TranOrDueDate > dtmEndDate.Value.AddDays(14) || Match.TranDetail.TranDate > IncludeOTherDate)
                        {
                            return false;
                        }
                        // Confirmed details get a tighter window of one day either side of the
                        // range.
                        if (Match.TranDetail.IsConfirmed)
                        {
                            // only because of first condition of date range - TranOrDueDate for confirmed - is TranDate
                            if (Match.TranDetail.TranOrDueDate < dtmStartDate.Value.AddDays(-1) || Match.TranDetail.TranOrDueDate > dtmEndDate.Value.AddDays(1))
                            {
                                return false;
                            }
                        }
                    }
                    // only include confirmed payments FROM the account being imported

                    if (Match.TranDetail.IsConfirmed && Match.TranDetail.AccountID != ImportAccount.AccountID) return false;

                    // Unless More is checked, a detail from another account or not yet confirmed
                    // is shown only when its category has a bank match dated in the range.
                    if ((Match.TranDetail.AccountID != ImportAccount.AccountID || !Match.TranDetail.IsConfirmed) && !tbbMore.Checked)
                    {
                        // if not from account and not confirmed - only show if has potential matching row - only if not showing more imports
                        Boolean foundmatch = false;
                        foreach (BudDS.PaymentMatch mch in Matches[Match.CategoryID])
                        {
                            // does bank payment exist in date period?
                            if (mch.HasBank && mch.TranDate >= dtmStartDate.Value && mch.TranDate <= dtmEndDate.Value)
                            {
                                foundmatch = true;
                                break;
                            }
                        }
                        if (!foundmatch)
                        {
                            // ignore these unconfirmed payments that cant be matched
                            return false;
                        }
                    }

                }
            }

            // unmatched Bank payment
            if (Match.HasBank)
            {
                // Any match with a bank side, whatever its action, is hidden when the bank date is
                // outside the range.
                if (Match.BankPayment.TranDate < dtmStartDate.Value || Match.BankPayment.TranDate > dtmEndDate.Value)
                {
                    // it's out of our import date range - so dont show
                    return false;
                }
            }

            // CatsImported gathers categories with an imported recorded-only detail on this
            // account dated within the user's dates, counting only rows that got past the filters
            // above.
            if (!CatsImported.Contains(ct) &&
              (Match.HasRecordedOnly && Match.TranDetail.IsImported &&
              Match.TranDetail.AccountID == ImportAccount.AccountID &&
              Match.TranDetail.TranDate >= BudDS.PaymentMatch.StartDateUser &&
              Match.TranDetail.TranDate <= BudDS.PaymentMatch.EndDateUser)) CatsImported.Add(ct);

            // The row keeps its match in Tag, and DisplayedPayments maps the new row index to the
            // match; each index is new, so no key repeats.
            int newIndex = grdCategory.Rows.Add();
            grdCategory.Rows[newIndex].Tag = Match;

            DisplayedPayments.Add(newIndex, Match);
            Heading = ct.Heading;
            grdCategory[0, newIndex].Value = ct.Heading;
            grdCategory[1, newIndex].Value = ct.Category;
            FirstRowInCat = false;
            // Columns 0 to 2 describe the category, 3 to 7 the bank side, 8 and 9 the action and
            // messages, and 10 to 18 the recorded side.
            grdCategory[2, newIndex].Value = ct.FreqDescription(true);
            if (Match.HasBank)
            {
                grdCategory[3, newIndex].Value = Match.BankPayment.Description;
                grdCategory[4, newIndex].Value = Match.BankPayment.TranDate;
                grdCategory[5, newIndex].Value = Match.BankPayment.Amount;
                if (!Match.BankPayment.IsUserTextNull())
                {
                    grdCategory[6, newIndex].Value = Match.BankPayment.UserText;
                }
                if (Match.BankPayment.PartyRow != null)
                {
                    grdCategory[7, newIndex].Value = Match.BankPayment.PartyID;
                }
            }
            // Select is replaced by a status: DO NOT IMPORT with a bank side; otherwise DIFFERENT
            // A/c, LATER, DELAYED and EARLIER are tried in that order, falling back to NOT
            // MATCHED. A detail on this account with DueOrTranDate after the end date but TranDate
            // inside it shows LATER.
            grdCategory[8, newIndex].Value = Match.PaymentAction.ToString().ToUpper();

            if (Match.PaymentAction == EImportAction.Select)
            {
                if (Match.HasBank)
                {
                    grdCategory[8, newIndex].Value = "DO NOT IMPORT";
                }
                else
                {
                    grdCategory[8, newIndex].Value = "NOT MATCHED";
                    if (Match.TranDetail.AccountID != ImportAccount.AccountID)
                    {
                        grdCategory[8, newIndex].Value = "DIFFERENT A/c";
                    }
                    else if (Match.TranDetail.DueOrTranDate > BudDS.PaymentMatch.EndDateUser)
                    {
                        grdCategory[8, newIndex].Value = "LATER";
                    }
                    else if (Match.TranDetail.TranDate > BudDS.PaymentMatch.EndDateUser)
                    {
                        grdCategory[8, newIndex].Value = "DELAYED";
                    }
                    else if (Match.TranDetail.TranDate < BudDS.PaymentMatch.StartDateUser)
                    {
                        grdCategory[8, newIndex].Value = "EARLIER";
                    }
                }
            }
            // Reason, TransferReason and any carry-over warning are joined with line breaks, shown
            // both as the action cell's error icon and as column 9 text; a null Reason becomes
            // empty.
            string Error = Match.Reason;
            if (string.IsNullOrEmpty(Error)) Error = "";
            if (Match.TransferReason != "")
            {
                if (Error != "") Error += "\n";
                Error += Match.TransferReason;
            }
            // The carry-over warning appears only for rows with a balance of 0 or more, a match,
            // and a transaction whose EndDate is after today.
            if (CarryOverSpent >= 0 && Match.HasMatch && Match.TranDetail.TransactionRow.EndDate > DateTime.Today)
            {
                if (Error != "") Error += "\n";
                Error += "This payment means the Carry-over is overspent by " + CurrentDS.Currency + CarryOverSpent.ToString("#,##0");
            }
            grdCategory[8, newIndex].ErrorText = Error;
            grdCategory[9, newIndex].Value = Error;

            if (Match.TranDetail != null)
            {
                grdCategory[10, newIndex].Value = Match.TranDetail.CategoryRow.Category;
                string desc = Match.DescriptionTran(false, ImportAccount);
                grdCategory[11, newIndex].Value = desc;
                grdCategory[15, newIndex].Value = Match.TranDetail.AccountRow.Account;
                grdCategory[16, newIndex].Value = Match.TranDetail.TransactionRow.TranSource.ToString();
                grdCategory[17, newIndex].Value = Match.TranDetail.TransactionRow.TranStatus.ToString();

                grdCategory[12, newIndex].Value = Match.TranDetail.TranOrDueDate; // is tranDate, unless not Actual payment - then DueDate
                // For split details paired with a bank payment whose total differs from the
                // transaction's main total by more than 0.005, the adjusted amount is only shown
                // as cell error text.
                if (Match.TranDetail.IsSplit)
                {
                    grdCategory[13, newIndex].Value = Match.TranDetail.Amount;
                    grdCategory[13, newIndex].ErrorText = "";
                    if (Match.HasBank)
                    {
                        // in case amounts dont match - whole - adjust proportionally the individual amounts for the account - otherwise wont be able to match
                        double main = Match.TranDetail.TransactionRow.MainTotal();
                        double split = Match.TranDetail.TransactionRow.TotalAmount(ImportAccount, "varies");
                        if (Math.Abs(main - Match.BankPayment.Amount) > 0.005 && main != 0.0)
                        {
                            // unless one of split = "varies" - totals should be the same
                            double total = 0;
                            // When the totals agree or no part says varies, the adjustment is
                            // proportional: a part of 30 in a main total of 100 with a bank amount
                            // of 110 becomes 33.00.
                            if (main == split || split == 0)
                            {
                                total = (float)Math.Round(Match.TranDetail.Amount * Match.BankPayment.Amount / main, 2);
                                grdCategory[13, newIndex].ErrorText = "This split amount will be proportionally adjusted to " + CurrentDS.CurrentSettings.Currency + total.ToString("#,##0.00") +
                                  " unless you edit the payment to total " + CurrentDS.CurrentSettings.Currency + Match.BankPayment.Amount.ToString("#,##0.00");
                                if (split == 0) grdCategory[13, newIndex].ErrorText += 
                                    "\nTo automatically adjust only some parts of a split payment, set Split Description=Varies for those parts";
                            }
                            else if (Match.TranDetail.DetailDescription.ToLower().IndexOf("varies") < 0)
                            {
                                // if not equal totals, then only one of them can say "varies" - otherwise OTHER split line will need fixing
                                total = 0;
                            }
                            else
                            {
                                // A varies part absorbs the gap: with main 100, varies parts
                                // totalling 40, this part 40 and a bank amount of 110, it becomes
                                // 40 × (110 − 100 + 40) / 40 = 50.00.
                                total = (float)Math.Round(Match.TranDetail.Amount * (Match.BankPayment.Amount - main + split) / split, 2);
                                grdCategory[13, newIndex].ErrorText = "This split amount will be adjusted to " + CurrentDS.CurrentSettings.Currency + total.ToString("#,##0.00") +
                                  " (unless you edit the payment to total " + CurrentDS.CurrentSettings.Currency + Match.BankPayment.Amount.ToString("#,##0.00") + ") because it is marked as '"
                                  + "varies" + "'.";
                            }
                        }
                    }
                }
                // For a multi-account transaction the column shows the transaction's total for the
                // detail's account as formatted text; otherwise the detail's own amount.
                if (Match.TranDetail.TransactionRow.HasMulti)
                {
                    grdCategory[14, newIndex].Value = Match.TranDetail.TransactionRow.TotalAmount(Match.TranDetail.AccountRow).ToString("#,##0.00");
                }
                else
                {
                    grdCategory[14, newIndex].Value = Match.TranDetail.Amount;
                }
                // Party name comes from the transaction's party row and is shown only when the
                // detail has a PartyID.
                if (!Match.TranDetail.IsPartyIDNull())
                {
                    grdCategory[18, newIndex].Value = Match.TranDetail.TransactionRow.PartyRow.Party;
                }
            }
            // Compared by reference, so only the exact match object that was current when the
            // rebuild began is reported.
            if (Match == CurrentInfo) return true; // return flag if this is the currently selected match
            return false;
        }

    }
}
