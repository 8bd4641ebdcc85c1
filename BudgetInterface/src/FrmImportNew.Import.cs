/*
 * Runs the import of bank payments into the budget data set and works out the balance check that
 * follows it. DoImport applies each displayed payment's chosen action and then runs the deletes.
 * It gives uncategorised rows the account's default category and moves the import date forward. It
 * then calls ProcessBalance, which sets ImportBalance and ImportResult, and finally clears the
 * bank payments and closes the form. CategorySelected, EditPayment and SetDelay change the Matches
 * dictionary, which is keyed by category ID, before the import runs. EditPayment attaches
 * SeparateTran to the edit dialog only while the dialog is open, and SeparateTran collects details
 * in the shared Separated list.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Windows.Forms;
using System.Data;
using System.Data.SqlClient;

using BudgetBusiness;

namespace BudgetInterface
{
    public partial class FrmImportNew : Form
    {
        /// <summary>
        /// DoNow only chooses the default button of the confirmation box: OK when true, Cancel when
        /// false. Each early return sets DialogResult to None, so the form stays open for more
        /// changes.
        /// </summary>
        private void DoImport(bool DoNow)
        {
            string sTitle = "";

            // A non-empty text from GetPrevious is shown as a warning. Cancel stops the import,
            // and OK clears the text so it plays no further part.
            string sPrevious = GetPrevious();
            if (sPrevious != "")
            {
                sPrevious += "\n\nIf you continue to import the balance will not match the bank balance.";
                sPrevious += "\nDo you want to continue to import?";
                if (MessageBox.Show(sPrevious, "Previous Imports", MessageBoxButtons.OKCancel, MessageBoxIcon.Warning) == DialogResult.Cancel)
                {
                    DialogResult = DialogResult.None;
                    this.Cursor = Cursors.Default;
                    return;
                }
                sPrevious = "";
            }

            this.Cursor = Cursors.WaitCursor;
            int intUncategorized = 0;
            // FirstDataDate is filled from the chosen start date only when it has never been set,
            // so an existing value is kept.
            if (CurrentDS.CurrentSettings.IsFirstDataDateNull())
            {
                CurrentDS.CurrentSettings.FirstDataDate = dtmStartDate.Value;
            }
            // Counts the rows shown in the unknown grid that are not marked NoImport. These are
            // the same rows that get the default category further down, so the warning matches
            // what the import will do.
            string sFilter = bscUnknown.Filter + " AND not NoImport";
            intUncategorized = CurrentDS.BankPayment.Select(sFilter).Length;

            if (intUncategorized > 0) {
                sTitle = sTitle + "There are " + intUncategorized.ToString() + " uncategorised bank payments - ";
                // With no category on the import account, uncategorised rows are left out.
                // Otherwise the message names the category that DefaultCategoryID refers to.
                if (ImportAccount.CategoryRow == null)
                {
                    sTitle += " they will not be imported. \n";
                }
                else
                {
                    sTitle = sTitle + " they will be imported into " + CurrentDS.Category.FindByCategoryID(ImportAccount.DefaultCategoryID).Category + ".\n";
                }
            }

            MessageBoxDefaultButton btn = MessageBoxDefaultButton.Button1;
            if (!DoNow)
            {
                btn = MessageBoxDefaultButton.Button2;
            }

            if (sTitle != "")
            {
                sTitle += "\n";
            }
            if (erpDate.GetError(dtmStartDate) != "")
            {
                sTitle = sTitle + erpDate.GetError(dtmStartDate) + "\n";
            }

            // The confirmation is skipped only when some categories have already been imported and
            // there is nothing to warn about. Any warning or date error always forces the
            // question.
            if (CatsImported.Count == 0 || sTitle != "")
            {
                if (MessageBox.Show(sTitle + "Do you want to Import payments now?", "Import", MessageBoxButtons.OKCancel, MessageBoxIcon.None, btn) == DialogResult.Cancel)
                {
                    DialogResult = DialogResult.None;
                    this.Cursor = Cursors.Default;
                    return;
                }
            }

            // The data set is saved before any rows change, when the box is checked.
            if (cbxSave.Checked)
            {
                CurrentDS.SaveDSAll();
            }

            // The delay date is worked out once, so every Delay_Payment and SubtractCarryOver
            // delay in this run uses the same date.
            DateTime dateToDelay = BudDS.PaymentMatch.DateToDelay();
            // These two lists record the transaction rows already handled. A transaction shared by
            // several payment matches is then not processed again on a later loop pass.
            List<BudDS.TransactionRow> ImportsAdded = new List<BudDS.TransactionRow>();
            List<BudDS.TransactionRow> CarryOversDone = new List<BudDS.TransactionRow>();
            // Don't attach event handlers when doing import
            // Otherwise extra calls are made which create errors
            CurrentDS.TranDetail.SwitchHandlersActive(false);
            CurrentDS.Transaction.SwitchHandlersActive(false);
            CurrentDS.Account.SwitchHandlersActive(false);
            {
                // New-row handling stays on only for the import; the finally block turns it off
                // and turns the handlers back on even if the loop throws.
                CurrentDS.TranDetail.EnableNew(true);
                CurrentDS.Transaction.EnableNew(true);
                try
                {
                    // Each payment is handled in its own try block. One failing payment asks
                    // whether to go on rather than ending the whole import.
                    foreach (int intKey in DisplayedPayments.Keys)
                    {
                        try {
                            BudDS.PaymentMatch CurrentImport = DisplayedPayments[intKey];
                            EImportAction intAct = CurrentImport.PaymentAction;
                            BudDS.TranDetailRow tdAdded = null;
                            // Because && binds tighter than ||, a payment is handled in three
                            // cases. The first is that it has no recorded transaction. The second
                            // is that its transaction is not yet in ImportsAdded. The third is
                            // that the transaction was already used for a carry-over and its
                            // detail is not split.
                            if (!CurrentImport.HasRecorded || !ImportsAdded.Contains(CurrentImport.TranDetail.TransactionRow) || CarryOversDone.Contains(CurrentImport.TranDetail.TransactionRow) && !CurrentImport.TranDetail.IsSplit ) {
                                switch (intAct)
                                {
                                    case EImportAction.Add_to_Transactions:
                                        // Creates a new transaction from the bank row and points
                                        // the match at its detail, so the OtherAccountID step
                                        // below can see it.
                                        tdAdded = CurrentImport.BankPayment.AddTransaction();
                                        CurrentImport.TranDetail = tdAdded;
                                        break;
                                    case EImportAction.Delay_Payment:
                                        CurrentImport.TranDetail.TransactionRow.Delay(dateToDelay);
                                        break;
                                    case EImportAction.Match_Payment:
                                        // The transaction was already consumed by an earlier
                                        // carry-over match. The detail is cloned, so this bank
                                        // payment fills a fresh detail instead of overwriting the
                                        // one just used.
                                        if (CarryOversDone.Contains(CurrentImport.TranDetail.TransactionRow)) {
                                            CurrentImport.TranDetail = CurrentImport.TranDetail.TransactionRow.Clone(CurrentImport.TranDetail);
                                        }
                                        tdAdded = CurrentImport.TranDetail;
                                        // Read before CopyFromBank runs, so the test reflects the
                                        // detail as it was matched.
                                        bool WasCarryOver = tdAdded.TransactionRow.TranSource == ETranSource.CarryOver && tdAdded.CategoryRow.IsCarryOver;
                                        CurrentImport.BankPayment.CopyFromBank(tdAdded, ImportAccount, Matches);
                                        CarryOversDone.Add(tdAdded.TransactionRow);
                                        // For split or carry-over transactions, each carry-over
                                        // adjustment found on the transaction is reduced by the
                                        // detail paired with it in the returned dictionary.
                                        if (CurrentImport.TranDetail.IsSplit || WasCarryOver)
                                        {
                                            Dictionary<BudDS.TranDetailRow, BudDS.TranDetailRow> dictDeleteAdjustments = CurrentImport.TranDetail.TransactionRow.FindCarryOvers();
                                            foreach (BudDS.TranDetailRow rowAdjustment in dictDeleteAdjustments.Keys)
                                            {
                                                rowAdjustment.SubtractFromBudget(dictDeleteAdjustments[rowAdjustment]);
                                            }
                                        }
                                        break;

                                    // Adds a new transaction from the bank row and subtracts it
                                    // from the budget of the matched carry-over detail, which is
                                    // then recalculated. A carry-over on the import account itself
                                    // is also delayed. The match ends up pointing at the new
                                    // detail, or at null if none was added.
                                    case EImportAction.SubtractCarryOver: // apply
                                        tdAdded = CurrentImport.BankPayment.AddTransaction();
                                        if (tdAdded != null)
                                        {
                                            tdAdded.SubtractFromBudget(CurrentImport.TranDetail);
                                            CurrentImport.TranDetail.CalcAmounts();
                                            if (CurrentImport.TranDetail.AccountID == ImportAccount.AccountID) {
                                                CurrentImport.TranDetail.TransactionRow.Delay(dateToDelay);
                                            }
                                        }
                                        CurrentImport.TranDetail = tdAdded;
                                        break;

                                    case EImportAction.Update_Description:
                                        // The category is copied only for unsplit details, because
                                        // a split detail's category is not a single value that the
                                        // bank row can replace.
                                        if (!CurrentImport.TranDetail.IsSplit && CurrentImport.BankPayment.CategoryID != CurrentImport.TranDetail.CategoryID)
                                        {
                                            CurrentImport.TranDetail.CategoryID = CurrentImport.BankPayment.CategoryID;
                                        }
                                        if (!CurrentImport.BankPayment.IsUserTextNull())
                                        {
                                            CurrentImport.TranDetail.TransactionRow.AddDescription(CurrentImport.BankPayment.UserText);
                                        }
                                        // Any status other than Processed is replaced by status
                                        // code "C"; processed transactions keep their status.
                                        if (CurrentImport.TranDetail.TransactionRow.TranStatus != ETranStatus.Processed)
                                        {
                                            CurrentImport.TranDetail.TransactionRow.TranStatusID = "C";
                                        }
                                        // Transfers keep their own import text; other transactions
                                        // take the bank row's text when it differs.
                                        if (!CurrentImport.TranDetail.IsTransfer && CurrentImport.TranDetail.TransactionRow.ImportText != CurrentImport.BankPayment.ImportText)
                                        {
                                            CurrentImport.TranDetail.TransactionRow.ImportText = CurrentImport.BankPayment.ImportText;
                                        }
                                        break;
                                }

                                // The transaction is recorded after its action has run. Later
                                // matches sharing it then fail the first test of the condition
                                // above.
                                if (CurrentImport.HasRecorded) {
                                    ImportsAdded.Add(CurrentImport.TranDetail.TransactionRow);
                                }

                                // Only actions that set tdAdded reach this step, which are add,
                                // match and subtract-carry-over. Each transfer leg on the import
                                // account has its other part moved to the account chosen for the
                                // payment, when that differs.
                                if (CurrentImport.OtherAccountID > 0 && tdAdded != null) {
                                  foreach (BudDS.TranDetailRow td in tdAdded.TransactionRow.GetTranDetailRows()) {
                                      if (td.IsTransfer && td.AccountID == ImportAccount.AccountID &&
                                          tdAdded.TransactionRow.OtherPartOfTransfer(td).AccountID != CurrentImport.OtherAccountID) {
                                          tdAdded.TransactionRow.OtherPartOfTransfer(td).AccountID = CurrentImport.OtherAccountID;
                                      }
                                  }
                                }
                            }
                        } catch (Exception ex){ 
                                        // The key is shown as intKey + 1, so key 0 appears as
                                        // payment number 1. Cancel leaves the loop, but the delete
                                        // pass and the steps after it still run.
                                        if (MessageBox.Show("Payment number "  + (intKey + 1) + " cannot be imported due to error:\n" + ex.Message + 
                                              "\nDo you want to continue importing?", "Import Error",
                                             MessageBoxButtons.OKCancel, MessageBoxIcon.Error) == DialogResult.Cancel)
                                        {
                                            break;
                                        }
                        }
                    }
                    //Finally go through Delete's and do them
                    foreach (int intKey in DisplayedPayments.Keys)
                    {
                        BudDS.PaymentMatch CurrentImport = DisplayedPayments[intKey];
                        EImportAction intAct = CurrentImport.PaymentAction;
                        if (intAct == EImportAction.Delete_From_Bank)
                        {
                            // Deletes run only after every other action has been applied in the
                            // loop above.
                            CurrentImport.DeleteTran();
                        }
                    }

                    //Set Categories for unknown Matches
                    if (ImportAccount.CategoryRow != null)
                    {
                        // This filter has no NoImport clause, so rows marked NoImport are skipped
                        // in the loop instead. The rows changed are the same ones counted in the
                        // warning at the start.
                        foreach (DataRow dtRow in CurrentDS.BankPayment.Select(bscUnknown.Filter))
                        {
                            BudDS.BankPaymentRow bpRow = (BudDS.BankPaymentRow)dtRow;
                            if (!bpRow.NoImport)
                            {
                                bpRow.CategoryID = ImportAccount.DefaultCategoryID;
                                bpRow.MakeTranDetail(); //can't defer here. 
                            }
                        }
                    }
                    // The import date only ever moves forward. For example, a stored date of 31
                    // Mar with an EndDate of 15 Mar is left unchanged.
                    if (ImportAccount.IsImportDateNull() || ImportAccount.ImportDate < BudDS.PaymentMatch.EndDate)
                    {
                        ImportAccount.ImportDate = BudDS.PaymentMatch.EndDate;
                    }

                    // Sets the first data date only when the data set holds no transactions at all
                    // and none is stored yet.
                    if (CurrentDS.Transaction.Rows.Count == 0 && CurrentDS.Settings[0].IsFirstDataDateNull())
                    {
                        CurrentDS.Settings[0].FirstDataDate = dtmStartDate.Value;
                    }

                    if (cbxSum.Checked)
                    {
                        // When Sum is checked, carry-overs are combined starting from the day
                        // after the tracking date.
                        BudDS.PaymentMatch.CombineCarryOver(CurrentDS, CurrentDS.CurrentSettings.TrackToDate.AddDays(1));
                    }
                }
                finally
                {
                    CurrentDS.TranDetail.EnableNew(false);
                    CurrentDS.Transaction.EnableNew(false);
                    CurrentDS.TranDetail.SwitchHandlersActive(true);
                    CurrentDS.Transaction.SwitchHandlersActive(true);
                    CurrentDS.Account.SwitchHandlersActive(true);
                }
            }

            // Any failure in the balance check is ignored, so the bank payments are still cleared
            // and the form still closes.
            try {
                ProcessBalance();
            } catch {
                ;
            }

            // The bank payments are cleared and accepted after the balance check, which still
            // needs them to find uncategorised lines.
            // No payment is current after that, so the boxes validated as the form closes read no
            // bank row that is gone.
            CurrentImport = null;
            CurrentDS.BankPayment.Clear();
            CurrentDS.BankPayment.AcceptChanges();

            this.Cursor = Cursors.Default;
            // DoImport ends by closing the form on every path that gets past both confirmations.
            Close();
        } // DoImport

        #region Balance
        /// <summary>
        /// Leaves two results for the caller. ImportResult holds the message text. ImportBalance
        /// holds the balance to offer as the Recent balance, or float.MinValue when none is
        /// offered. Each early return leaves ImportBalance at that sentinel.
        /// </summary>
        private void ProcessBalance()
        {
            ImportBalance = float.MinValue;
            string Previous = "";
            erpDate.GetError(dtmStartDate);
            if (Previous != "")
            {
                Previous += "\n";
            }
            // Account balances are recalculated from the earlier of the reconciled date and the
            // import start date. For example, reconciled 1 Jan with a start of 1 Feb recalculates
            // from 1 Jan. Without a reconciliation, everything is recalculated from
            // DateTime.MinValue and a warning is added.
            if (!ImportAccount.IsReconciledDateNull())
            {
                if (ImportAccount.ReconciledDate < BudDS.PaymentMatch.StartDate)
                {
                    ImportAccount.RecalculateFrom(ImportAccount.ReconciledDate);
                }
                else
                {
                    ImportAccount.RecalculateFrom(BudDS.PaymentMatch.StartDate);
                }
            }
            else
            {
                Previous += "It is recommended that the account be reconciled (preferably the day before the budget start date) so that the end-of-import balance can be set as the Recent date.\n\n";
                ImportAccount.RecalculateFrom(DateTime.MinValue);
            }

            // Balance need to work out what the balance would be 
            // if the tracking was done from the last date
            DateTime dEndDate = dtmEndDate.Value;
            // The check date is kept before today. With an end date of 12 Jun and today 10 Jun,
            // dEndDate becomes 9 Jun.
            if (dtmEndDate.Value >= DateTime.Today)
            {
                dEndDate = DateTime.Today.AddDays(-1);
            }
            // When EarliestBalanceDate is on or after the check date there is nothing to compare,
            // so a setup step for the account is added to the main form instead.
            if (EarliestBalanceDate >= dEndDate)
            {
                ImportResult = Previous + "The end-of-import balance cannot be calculated.";
                MainForm.AddStep("Setup account balance for " + ImportAccount.Account + " on day before start date.", true, "Edit Accounts");
                return;
            }
            float NewBalance = float.MinValue;
            // An empty or unparseable entry leaves NewBalance at float.MinValue, which the code
            // below reads as no balance entered.
            if (!float.TryParse(txtRecentBalance.Text, out NewBalance))
            {
                NewBalance = float.MinValue;
            }

            // Uncategorised non-zero bank rows up to the check date make the total incomplete, so
            // no comparison is made. A message is set only when the user typed a balance. The date
            // goes into the filter string as dd MMM yyyy.
            if (CurrentDS.BankPayment.Select("CategoryID is null and Amount<>0 and TranDate<='" + dEndDate.ToString("dd MMM yyyy") + "'").Length > 0)
            {
                if (NewBalance > float.MinValue)
                {
                    ImportResult = Previous + "The end-of-import balance cannot be checked because some payments were not imported.";
                }
                return;
            }

            ImportAccount.RecentIsEnabled = false;
            bool ReconciledAdjust = ImportAccount.HasReconcileAdjust; // to check if reconcile adjust is already done
            // Used as the balance only when the lookup below finds no imported detail.
            float CalculatedBalance = ImportAccount.GetOpenBalance(dEndDate.AddDays(1));
            try {
                // Replace turns the sort list into "TranDate desc,IsAdjustment desc,NotConfirmed
                // desc,DueOrTrandate desc,TranID desc,DetailID desc", so index 0 is the latest
                // imported detail on the account. Its opening balance plus its amount gives the
                // closing balance. With no such row, [0] throws and the catch keeps the open
                // balance computed above.
                BudDS.TranDetailRow tdRow = (BudDS.TranDetailRow)CurrentDS.TranDetail.Select("AccountID=" + ImportAccount.AccountID.ToString() + " AND IsImported",
                                        "TranDate,IsAdjustment,NotConfirmed,DueOrTrandate,TranID,DetailID".Replace(",", " desc,") + " desc")[0];
                CalculatedBalance = tdRow.OpenBalance + tdRow.Amount;
            }catch {
                ;
            } 
            // An adjustment that existed before this check needs correcting. One that appeared
            // during the import means payments on or before the reconciliation changed, so a new
            // reconciliation balance is suggested.
            if (ImportAccount.HasReconcileAdjust )
            {
                if (ReconciledAdjust)
                {
                    ImportResult = Previous + "The account has a reconciliation adjustment which needs to be corrected.";
                }
                else
                {
                    ImportResult = Previous + "The import has changed payments on or before the reconciliation.\n" +
                                   "It is recommended that you enter a new reconciliation balance on " + ImportAccount.ReconciledDate.ToString(BudDS.DateFormat);
                }
                return;
            }

            string sCurrency = CurrentDS.CurrentSettings.Currency;
            string Result = "The calculated end-of-import balance";
            Result += " at " + BudDS.PaymentMatch.EndDateUser.ToString(BudDS.DateFormat);
            Result += " is\n\t\t " + sCurrency + CalculatedBalance.ToString("#,##0.00");


            // With no balance typed, the calculated balance is offered only under three
            // conditions. The account must be reconciled, the stored LastKnownDate must be unset
            // or before the check date, and the user's end date must be before today.
            if (NewBalance == float.MinValue) // no balance entered in displayed
            {
                if (!ImportAccount.IsReconciledDateNull()) // existing balance is there
                {
                    if (ImportAccount.IsLastKnownDateNull() || ImportAccount.LastKnownDate < dEndDate)
                    {
                        if (BudDS.PaymentMatch.EndDateUser < DateTime.Today)
                        {
                            ImportBalance = CalculatedBalance;
                            Result = Result + "\n\nDo you want to set this as the Recent Balance \n(does it agree with the bank balance)?";
                        }
                    }
                }
                ImportResult = Previous + Result;
                return;
            }

            // Catches a balance entered with the wrong sign. For example, an entry of 120.00
            // against a calculated -120.00 gives |-120 - (-120)| = 0 below 0.05 but |120 - (-120)|
            // = 240 above it, so the user is asked. Yes turns the entry into -120.00.
            if (Math.Abs(-NewBalance - CalculatedBalance) < 0.05)
            {
                if (Math.Abs(NewBalance - CalculatedBalance) > 0.05)
                {
                    if (MessageBox.Show("You entered a balance of " + sCurrency + NewBalance.ToString("#,##0.00") +
                        "\nDid you mean the reverse " + sCurrency + (-NewBalance).ToString("#,##0.00") + " (which equals the calculated balance)?",
                        "Reverese Amount", MessageBoxButtons.YesNo) == DialogResult.Yes)
                    {
                        NewBalance = -NewBalance;
                    }
                }
            }
            // Balances within 0.05 of each other count as agreeing.
            if (Math.Abs(NewBalance - CalculatedBalance) < 0.05)
            {
                Result = "The calculated end-of-import balance agrees with the bank balance of " + sCurrency + CalculatedBalance.ToString("#,##0.00");
                if (ImportAccount.IsReconciledDateNull())
                {
                    if (ImportAccount.IsLastKnownDateNull() || ImportAccount.LastKnownDate < dEndDate)
                    {
                        ImportResult = Result;
                    }
                }
                // A match is offered as the Recent balance only when it is newer than any stored
                // Recent date. Returning here skips the later-balance message below.
                if (ImportAccount.IsLastKnownDateNull() || ImportAccount.LastKnownDate < dEndDate)
                {
                    if (dEndDate < DateTime.Today)
                    {
                        ImportBalance = CalculatedBalance;
                        Result = Result + "\n\nDo you want to set this as the Recent Balance?";
                        ImportResult = Result;
                        return;
                    }
                }
                if (ImportAccount.LastKnownDate > dEndDate)
                {
                    Result += "There is already a more Recent balance.";
                    ImportResult = Previous + Result;
                    return;
                }
            }
            else
            {
                // A mismatch always reports both figures, the calculated one and the one the user
                // entered.
                Result = Result + "\nThis does not agree with the balance you entered: " + sCurrency + NewBalance.ToString("#,##0.00");
                ImportResult = Previous + Result;
                return;
            }
        }
        #endregion

        /// <summary>
        /// Applies only to a current import whose only link is a recorded transaction. Every match
        /// in Matches on that same transaction is set to Delay_Payment and marked as user-selected.
        /// A regular, unprocessed transaction due on or before the start date also gets an overdue
        /// reason. The grid is then redisplayed.
        /// </summary>
        private void SetDelay()
        {
            if (CurrentImport == null) { return; }
            if (!CurrentImport.HasRecordedOnly) { return; }
            foreach (short intCategoryID in Matches.Keys)
            {
                foreach (BudDS.PaymentMatch PayMatch in Matches[intCategoryID])
                {
                    if (PayMatch.HasRecorded && PayMatch.TranDetail.TransactionRow == CurrentImport.TranDetail.TransactionRow)
                    {
                        PayMatch.PaymentAction = EImportAction.Delay_Payment;
                        BudDS.TransactionRow tranRow = CurrentImport.TranDetail.TransactionRow;
                        if (PayMatch.TranDetail.CategoryRow.IsRegular && tranRow.TranStatus != ETranStatus.Processed)
                        {
                            if (tranRow.TranOrDueDate <= BudDS.PaymentMatch.StartDate)
                            {
                                PayMatch.Reason = "Regular payment is Overdue";
                            }
                        }
                        PayMatch.UserSelected = true;
                    }
                }
            }
            DisplayImports();
        }

        private void CategorySelected()
        {
            // Runs when a category is picked for the current uncategorised bank row. The list
            // selection is reset to -1 straight after it is read, so the list is ready for the
            // next pick. An ID of zero or less means no usable category came back.
            if (CurrentDS == null) { return; }
            if (grdUnknown.DataSource == null) { return; }
            // Commits any pending grid edit before the row is read.
            grdUnknown.EndEdit();
            if (lstCategoryUnknownPayment.SelectedIndex == -1) { return; }
            short catIDNew = FrmNewCategory.CheckIfNewCategory(lstCategoryUnknownPayment, CurrentDS, true, null, "");
            lstCategoryUnknownPayment.SelectedIndex = -1;
            if (catIDNew <= 0) { return; }
            if (bscUnknown.Current == null) { return; }
            BudDS.BankPaymentRow bpRow = (BudDS.BankPaymentRow)((DataRowView)bscUnknown.Current).Row;
            BudDS.PaymentMatch PayMatch = null;
            short matchPartyID = -1;
            // categoryID starts as the chosen category and is passed by reference; HasMatch may
            // replace it with the category from the stored match.
            short categoryID = catIDNew;
            BudDS.ImportMatchRow matRow = CurrentDS.ImportMatch.HasMatch(bpRow.ImportText, ref matchPartyID, ref categoryID, ImportAccount);
            if (matRow != null)
            {
                bpRow.CategoryID = categoryID;
                // The match ID is stored on the bank row only when the stored match carries a
                // category.
                if (!matRow.IsCategoryIDNull())
                {
                    bpRow.MatchID = matRow.MatchID;
                }
                PayMatch = new BudDS.PaymentMatch(bpRow);
                // The stored match's party fills the row only when the row has no party of its
                // own.
                if (bpRow.IsPartyIDNull() && matchPartyID != -1)
                {
                    bpRow.PartyID = matchPartyID;
                }
                PayMatch.AddToCategory(Matches);
                UpdateUnknown(bpRow);
            }
            else //no match
            {
                // With no stored match and a non-empty bank text, the user can create a match in
                // FrmNewMatch. With empty text the result stays No and the row simply takes the
                // chosen category.
                DialogResult result = DialogResult.No;
                short matchID = -1;
                if (bpRow.Text != "")
                {
                    FrmNewMatch frm = new FrmNewMatch(CurrentDS, bpRow.Text, bpRow.Memo, CurrentDS.Category.FindByCategoryID(catIDNew), bpRow.PartyRow, ImportAccount);
                    frm.HelpRequested += new System.Windows.Forms.HelpEventHandler(this.OnHelpRequested);
                    result = frm.ShowDialog();
                    matchID = frm.NewMatchID;
                    matchPartyID = frm.PartyID;
                }
                switch (result)
                {
                    // Yes means a new match was saved. Every row in the unknown view that the new
                    // match fits gets its category, match ID and party. The current row is handled
                    // the same way through PayMatch.
                    case DialogResult.Yes:
                        bpRow.CategoryID = catIDNew;
                        if (matchPartyID != -1)
                        {
                            bpRow.PartyID = matchPartyID;
                        }
                        PayMatch = new BudDS.PaymentMatch(bpRow);
                        bpRow.MatchID = matchID;
                        BudDS.ImportMatchRow row = CurrentDS.ImportMatch.FindByMatchID(matchID);
                        // Scanned from last to first, so if setting a category drops a row from
                        // the filtered view, the indices not yet visited stay valid.
                        for (int intIndex = bscUnknown.Count - 1; intIndex >= 0; intIndex--)
                        {
                            BudDS.BankPaymentRow bpRowTemp = (BudDS.BankPaymentRow)((DataRowView)bscUnknown[intIndex]).Row;
                            if (row.HasMatch(bpRowTemp.ImportText, ref matchPartyID, ref categoryID, ImportAccount))
                            {
                                if (!row.IsCategoryIDNull())
                                {
                                    bpRowTemp.CategoryID = categoryID;
                                    bpRowTemp.MatchID = matchID;
                                    BudDS.PaymentMatch PayMatch2 = new BudDS.PaymentMatch(bpRowTemp);
                                    PayMatch2.AddToCategory(Matches);
                                }
                                if (matchPartyID != -1)
                                {
                                    bpRowTemp.PartyID = matchPartyID;
                                }
                            }
                        }
                        break;
                    case DialogResult.No:
                        bpRow.CategoryID = catIDNew;
                        if (matchPartyID != -1)
                        {
                            bpRow.PartyID = matchPartyID;
                        }
                        PayMatch = new BudDS.PaymentMatch(bpRow);
                        break;
                    // Cancel clears the category and returns before the display is updated or
                    // anything is added to Matches.
                    case DialogResult.Cancel:
                        bpRow.SetCategoryIDNull();
                        return;
                } //switch
                if (PayMatch != null)
                {
                    PayMatch.AddToCategory(Matches);
                }
                UpdateUnknown(bpRow);
            }
            try {
                // A bank row flagged as split opens the payment editor with the split shown. The
                // match is looked up again in Matches because it may have been converted. A
                // carry-over match is unmatched first. Any failure here is ignored, so the unknown
                // row is still shown again.
                if (PayMatch.BankPayment == bpRow && bpRow.IsSplit == true && bpRow.IsIsSplitNull() == false) {
                    PayMatch = BudDS.PaymentMatch.FindBankInMatches(bpRow, Matches); // changed to matches made only - could have been converted
                    if (PayMatch.HasMatch && PayMatch.TranDetail.IsCarryOver)
                    {
                        PayMatch = PayMatch.Unmatch(Matches);
                    }
                    EditPayment(false, true, PayMatch);
                }
            } catch {
                ;
            }
            ShowUnknownRow();
        }

        /// <summary>
        /// Reruns default matching for the row's category, updates the tab caption with the count
        /// left, and redisplays the matches. The view moves to the category tab once no importable
        /// row is left without a category; otherwise focus returns to the unknown grid.
        /// </summary>
        private void UpdateUnknown(BudDS.BankPaymentRow bp)
        {
            if (bp.CategoryRow != null)
            {
                BudDS.PaymentMatch.DefaultMatching(bp.CategoryID, Matches);
            }
            tpgUnknown.Text = bscUnknown.Count.ToString() + " uncategorized Bank Payments";
            DisplayImports();

            if (CurrentDS.BankPayment.Select("CategoryID IS NULL AND not NoImport").Length == 0)
            {
                tabIMport.SelectedTab = tpgCategory;
            }
            else
            {
                this.ActiveControl = grdUnknown;
            }
        }

        private void ShowUnknownRow()
        {
            lstCategoryUnknownPayment.SelectedIndex = -1;
            lblCurrentUnknown.Text = "";
            lblCurrentUnknown.Visible = false;
            if (bscUnknown.Current == null) { return; }
            BudDS.BankPaymentRow bpRow = (BudDS.BankPaymentRow)((DataRowView)bscUnknown.Current).Row;
            // Newlines become space and tab, so a description of several lines fits in the
            // one-line label.
            lblCurrentUnknown.Text = bpRow.Description.Replace("\n"," \t");
            lblCurrentUnknown.Visible = true;
        }

        /// <summary>
        /// Creates the transaction for a bank payment that has none, on the import account with the
        /// bank row's date and amount. The party comes from the bank row first, then from the
        /// category's default party. The parameter hides the field of the same name, so the grid is
        /// redisplayed only when it is the form's current import.
        /// </summary>
        private void AddPayment(BudDS.PaymentMatch CurrentImport)
        {
            CurrentImport.TranDetail = CurrentDS.Transaction.AddTransaction(
                                CurrentImport.BankPayment.CategoryRow.PaymentType,
                                CurrentImport.BankPayment.CategoryID,
                                true,
                                this.ImportAccount.AccountID ,
                                CurrentImport.BankPayment.TranDate,
                                CurrentImport.BankPayment.Amount);

            CurrentImport.TranDetail.Amount = CurrentImport.BankPayment.Amount;
            if (!CurrentImport.BankPayment.IsUserTextNull())
            {
                CurrentImport.TranDetail.Description = CurrentImport.BankPayment.UserText;
            }
            if (!CurrentImport.BankPayment.IsPartyIDNull())
            {
                CurrentImport.TranDetail.TransactionRow.PartyID = CurrentImport.BankPayment.PartyID;
            }
            else if (CurrentImport.BankPayment.CategoryRow.PartyRow != null)
            {
                CurrentImport.TranDetail.TransactionRow.PartyID = CurrentImport.BankPayment.CategoryRow.DefaultPartyID;
            }

            CurrentImport.PaymentAction = EImportAction.Match_Payment;
            if (CurrentImport != this.CurrentImport) { return; }
            DisplayImports();
        }

        private void EditPayment(bool blnConfirmAdd, bool ShowSplit, BudDS.PaymentMatch CurrentImport)
        {
            // The default account is set even when no import is given, so detail rows added in the
            // edit dialog fall on the import account.
            CurrentDS.TranDetail.AccountIDColumn.DefaultValue = ImportAccount.AccountID;
            if (CurrentImport == null) { return; }
            try
            {
                Dictionary<BudDS.PaymentMatch, short> dictMatches = new Dictionary<BudDS.PaymentMatch, short>();
                bool newPayment = false;
                // Without a detail, the transaction is created here. newPayment lets a Cancel in
                // the dialog delete it again.
                if (CurrentImport.TranDetail == null)
                {
                    if (blnConfirmAdd)
                    {
                        if (MessageBox.Show("Do you want to Add the payment now, rather than during the Import?", "Add Now", MessageBoxButtons.OKCancel) != DialogResult.OK)
                        {
                            return;
                        }
                    }
                    newPayment = true;
                    AddPayment(CurrentImport);
                }
                else
                {//existing split
                    if (CurrentImport.HasRecorded)
                    {
                        // For a split recorded transaction, each match on that transaction is
                        // collected with its category key. They are removed from Matches after the
                        // dialog, and the current one is added back.
                        if(CurrentImport.TranDetail.IsSplit){
                          foreach ( short intKey in Matches.Keys)
                          {
                              foreach (BudDS.PaymentMatch MatchPay in Matches[intKey])
                              {
                                  if (MatchPay.HasRecorded && MatchPay.TranDetail.TransactionRow == CurrentImport.TranDetail.TransactionRow)
                                  {
                                      dictMatches.Add(MatchPay, intKey);
                                  }
                              }
                          }
                        }
                    }
                }
                FrmEditPayment frm = new FrmEditPayment(CurrentDS, CurrentImport.TranDetail, newPayment);
                frm.ShowAddPayment = false;
                frm.TranDetailToBeSeparated += SeparateTran;
                // Captured before the dialog, which can change the detail's category and detail.
                short payCategoryID = CurrentImport.CategoryID;
                BudDS.TransactionRow tranRow = null;
                if (CurrentImport.HasRecorded)
                {
                    tranRow = CurrentImport.TranDetail.TransactionRow;
                }
                if (ShowSplit)
                {
                    frm.ShowSplit();
                }
                // Separated is cleared here and filled by SeparateTran while the dialog is open.
                Separated.Clear();
                DialogResult result = frm.ShowDialog();
                // The checkbox is read straight after the dialog, and the handler is detached so
                // later dialogs on the same form do not add to Separated.
                bool chkSubtract = frm.cbxSubtract.Checked;
                frm.TranDetailToBeSeparated -= SeparateTran;
                bool changedTD = (CurrentImport.TranDetail != frm.CurrentDetail); // need to know later about changed transactions
                CurrentImport.TranDetail = frm.CurrentDetail;
                // A new payment cancelled in the dialog is deleted, and the match goes back to its
                // default action.
                if (newPayment && result == DialogResult.Cancel)
                {
                    CurrentDS.Transaction.DeleteTransaction(CurrentImport.TranDetail.TransactionRow);
                    CurrentImport.TranDetail = null;
                    CurrentImport.DefaultAction();
                    DisplayImports();
                    return;
                }
                Dictionary<BudDS.TranDetailRow, BudDS.TranDetailRow> dictDeleteAdjustments;
                if (result == DialogResult.OK)
                {
                    // Subtract removes this detail from the budget of its carry-over adjustment.
                    // When FindCarryOvers has no entry for the detail, the dictionary lookup
                    // throws and the step is skipped.
                    if (chkSubtract)
                    {
                        // only for sub-matching
                        try
                        {
                            dictDeleteAdjustments = CurrentImport.TranDetail.TransactionRow.FindCarryOvers();
                            CurrentImport.TranDetail.SubtractFromBudget(dictDeleteAdjustments[CurrentImport.TranDetail]);
                        }
                        catch {
                            ;
                        }
                    }
                }
                // Ignore uncouples the payment. A new transaction is added at the import's date
                // for the bank amount, and the old match is unmatched. The new detail is
                // subtracted from the budget of the old detail and becomes the match with action
                // Match_Payment.
                if (result == DialogResult.Ignore)
                {
                    BudDS.TranDetailRow tdOld = CurrentImport.TranDetail;
                    // Uncouple import date change since it creates uncertainty in start date
                    CurrentDS.Transaction.TranDateColumn.DefaultValue = CurrentImport.TranDate;
                    BudDS.TranDetailRow tdInsert = CurrentDS.Transaction.AddTransaction(
                                       CurrentImport.CategoryRow.PaymentType,
                                       payCategoryID,
                                       true,
                                       ImportAccount.AccountID,
                                       (DateTime)CurrentDS.Transaction.TranDateColumn.DefaultValue,
                                       CurrentImport.BankPayment.Amount);
                    // The new transaction is forced onto the import account in case AddTransaction
                    // chose another one.
                    if (tdInsert.AccountID != ImportAccount.AccountID) { tdInsert.AccountID = ImportAccount.AccountID; }

                    CurrentImport = CurrentImport.Unmatch(Matches);
                    CurrentImport.TranDetail = tdInsert;
                    CurrentImport.TranDetail.SubtractFromBudget( tdOld  );
                    CurrentImport.PaymentAction = EImportAction.Match_Payment;
                }
                foreach (BudDS.PaymentMatch PayMatch in dictMatches.Keys)
                {
                    Matches[dictMatches[PayMatch]].Remove(PayMatch); //for separated trans
                }
                if (dictMatches.Count == 0)
                {
                    if (CurrentImport.TranDetail.IsSplit || changedTD) { // prevents option being removed on uncoupled bank payment, if edit split is repeated
                        Matches[payCategoryID].Remove(CurrentImport);
                    }
                }

                BudDS.BankPaymentRow bpRow = CurrentImport.BankPayment;
                // When the current detail was separated off, the import falls back to the original
                // transaction's first main detail.
                if (tranRow != null && Separated.Contains(CurrentImport.TranDetail))
                {
                    CurrentImport.TranDetail = tranRow.MainDetails[0];
                }
                // The bank row's category follows the edited detail, so the rematching below uses
                // the new category.
                if (CurrentImport.HasBank)
                {
                    CurrentImport.BankPayment.CategoryID = CurrentImport.TranDetail.CategoryID;
                }
                if (Separated.Count > 0)
                {
                    CurrentImport.Unmatch(Matches);
                }
                // The import is re-added under its current category. Other bank payments matched
                // to the same transaction are unmatched, so only this one stays linked to it.
                if (dictMatches.Count > 0 || CurrentImport.TranDetail.IsSplit || changedTD) {
                    CurrentImport.AddToCategory(Matches);
                    if (CurrentImport.HasRecorded)
                    {
                        List<BudDS.PaymentMatch> lstUnMatch = new List<BudDS.PaymentMatch>();
                        foreach (short intKey in Matches.Keys)
                        {
                            foreach (BudDS.PaymentMatch MatchPay in Matches[intKey])
                            {
                                if (MatchPay.HasMatch && MatchPay.TranDetail.TransactionRow == CurrentImport.TranDetail.TransactionRow
                                     && MatchPay.BankPayment != CurrentImport.BankPayment)
                                {
                                    lstUnMatch.Add(MatchPay);
                                }
                            }
                        }
                        foreach (BudDS.PaymentMatch pdMatch in lstUnMatch)
                        {
                            pdMatch.Unmatch(Matches);
                        }
                    }
                }
                // Each separated detail becomes its own match, so it can be matched to another
                // bank payment.
                foreach (BudDS.TranDetailRow tdRow in Separated)
                {
                    BudDS.PaymentMatch pmRow = new BudDS.PaymentMatch(tdRow);
                    pmRow.AddToCategory(Matches);
                }
                // Matching is rerun for every category that may have changed: the bank row's, the
                // import's and each separated detail's.
                if (bpRow != null)
                {
                    BudDS.PaymentMatch.MatchPaymentsForCategory(bpRow.CategoryID, Matches);
                }
                BudDS.PaymentMatch.MatchPaymentsForCategory(CurrentImport.CategoryID, Matches);
                foreach (BudDS.TranDetailRow tdRow in Separated)
                {
                    BudDS.PaymentMatch.MatchPaymentsForCategory(tdRow.CategoryID, Matches);
                }
                CurrentImport.CheckMatch();
                // Abort from the dialog marks the payment for deletion.
                if (result == DialogResult.Abort)
                {
                    SetDelete();
                }
            }
            catch { 
                ;
            }
            DisplayImports();
        }

        /// <summary>
        /// Raised by the edit dialog; the detail is split into its own transaction and recorded for
        /// EditPayment.
        /// </summary>
        private void SeparateTran(object sender, BudDS.TranDetailRow td)
        {
            td.TransactionRow.Separate(td);
            Separated.Add(td);
        }

        private void grdUnknown_KeyDown(object sender, KeyEventArgs e)
        {
            try
            {
                switch (e.KeyCode)
                {
                    // Delete clears only the party of the current bank row, and only when the
                    // current column is bound to PartyID. Any exception, such as one with no
                    // current row, is ignored.
                    case Keys.Delete: // only set null for PartyID cell 
                        BudDS.BankPaymentRow bpRow = (BudDS.BankPaymentRow)((DataRowView)bscUnknown.Current).Row;
                        string col = grdUnknown.Columns[grdUnknown.CurrentCell.ColumnIndex].DataPropertyName;
                        switch (col) {
                            case "PartyID":
                                bpRow.SetPartyIDNull(); 
                                break;
                            default:
                                break;
                        }
                        break;

                }
            }
            catch { }
        }

        private void grdUnknown_MouseDown(object sender, MouseEventArgs e)
        {
            // A right-click moves the current cell to the clicked cell, so later actions apply to
            // that row. Clicks on headers or empty space change nothing.
            if (e.Button == MouseButtons.Right)
            {
                DataGridView.HitTestInfo hit = grdUnknown.HitTest(e.X, e.Y);
                if (hit.Type == DataGridViewHitTestType.Cell)
                {
                    grdUnknown.CurrentCell = grdUnknown.Rows[hit.RowIndex].Cells[hit.ColumnIndex];
                }
            }
        }

        /// <summary>
        /// Handling the event with an empty body stops the grid from showing its default error
        /// dialog.
        /// </summary>
        private void grdUnknown_DataError(object sender, DataGridViewDataErrorEventArgs e)
        {
            // Swallows the combo box column errors raised when the ALT key is used to move between fields.
        }
    } /* end FrmImportNew */
}
