/*
 * Keeps each TranDetail row consistent with its parent transaction, its account, its category and
 * any paired detail rows. TranDetail_ColumnChanged dispatches on the changed column. It copies
 * shared fields up to TransactionRow, mirrors amounts onto the other part of a transfer or journal
 * through TransferAmountUpdated and CheckAmount, asks accounts and categories to recalculate from
 * a date, and sends category edits through CategoryChanged. TransactionRow.IsUpatingDetails is the
 * shared guard: code sets it before writing related rows and clears it afterwards, and
 * ColumnChanged stops early while it is set, so nested writes don't re-run the full logic.
 * RowChanging sets required-field errors, and RowChanged decides on notification and records
 * PreviousCategory and PreviousAccount for the next edit. RowDeleting stores DeletingOtherpart,
 * DeletingTranRow and DeletingZero, which RowDeleted then uses to delete the paired transfer part
 * and an emptied transaction.
 */
#pragma warning disable 1591

using System;
using System.Collections.Generic;
using System.Data;

namespace BudgetBusiness {
    
    
    /// <summary>
    ///Represents a strongly typed in-memory cache of data.
    ///</summary>
    public partial class BudDS : global::System.Data.DataSet {
        /// <summary>
        ///Represents the strongly named DataTable class.
        ///</summary>
        public partial class TranDetailDataTable : global::System.Data.DataTable, global::System.Collections.IEnumerable {

            /// <summary>
            /// Runs after a column value changes on a TranDetail row. Deleted rows are skipped
            /// because their Current values can't be read.
            /// </summary>
            private void TranDetail_ColumnChanged(object sender, global::System.Data.DataColumnChangeEventArgs e) {
                if ((e.Row.RowState == DataRowState.Deleted)) {
                    return;
                }
                TranDetailRow Row = ((TranDetailRow)(e.Row));
                Row.RecalcDebt();
                // RecalcDebt always runs first. The early return means every write made while the
                // transaction's IsUpatingDetails is set (the nested writes the cases below make to
                // this row and its siblings) gets only RecalcDebt and none of the per-column
                // cascade.
                if (Row.TransactionRow.IsUpatingDetails)
                {
                    return;
                }
                bool BothVersion = ((Row.HasVersion(System.Data.DataRowVersion.Proposed)
                            && Row.HasVersion(System.Data.DataRowVersion.Current)));
                BothVersion = BothVersion && Row["Amount", System.Data.DataRowVersion.Current].ToString() != "0";
                
                // Starts true unless the row is being changed together with another detail.
                // Several cases below clear it for columns that shouldn't raise a notification.
                // RowChanged reads it to decide whether to call NotifyChange and then resets it to
                // true.
                Row.ChangeRequiresNotification = !Row.BeingChangedWithOtherDetail;
                switch (e.Column.ColumnName)
                {
                    case "Description":
                        // A null description becomes an empty string. That write re-enters this
                        // handler for the same column, and the second pass finds it not null.
                        if (Row.IsDescriptionNull())
                        {
                            Row.Description = "";
                        }
                        // With LongCOStatus 0 the detail's description is pushed up to the
                        // transaction. Otherwise the transaction's description wins and is written
                        // back to the detail. That write re-enters this handler once, finds the
                        // two equal and changes nothing more.
                        if (Row.LongCOStatus == 0)
                        {
                            if (Row.TransactionRow.Description != Row.Description)
                            {
                                Row.TransactionRow.Description = Row.Description;
                            }
                        }
                        else
                        {
                            if (Row.TransactionRow.Description != Row.Description)
                            {
                                Row.Description = Row.TransactionRow.Description;
                            }
                        }
                        // A description edit never raises a notification, whichever way the copy
                        // went.
                        Row.ChangeRequiresNotification = false;
                        break;
                    case "DetailDescription":
                        if (Row.IsDetailDescriptionNull())
                        {
                            Row.DetailDescription = "";
                        }
                        break;
                    case "FreqDescription":
                        Row.ChangeRequiresNotification = false;
                        break;
                    // The reference is copied to the transaction on every edit, with no comparison
                    // first.
                    case "Reference":
                        Row.TransactionRow.Reference = Row.Reference;
                        break;
                    case "CategoryID":
                        // For LongCOStatus greater than zero the category is locked. A new value
                        // is reverted to PreviousCategory, which RowChanged recorded after the
                        // last committed change. The revert re-enters this handler, sees matching
                        // IDs and stops.
                        if (Row.LongCOStatus <= 0)
                        {
                            CategoryChanged(Row);
                        }
                        else
                        {
                            if (Row.CategoryID != Row.PreviousCategory.CategoryID)
                            {
                                Row.ChangeRequiresNotification = false;
                                Row.CategoryID = Row.PreviousCategory.CategoryID;
                            }
                        }
                        break;
                    case "TranDate":
                        // Rejects a null date, or a date more than one day after the dataset's
                        // PlanningDate when LongCOStatus is 0, by restoring the transaction's
                        // date. A date one day after PlanningDate is kept and one two days after
                        // is reverted. The guard around the write makes the nested call stop after
                        // RecalcDebt.
                        if ((Row.IsTranDateNull() || (Row.TranDate > ((BudDS)this.DataSet).PlanningDate.AddDays(1) && (Row.LongCOStatus == 0))))
                        {
                            Row.TransactionRow.IsUpatingDetails = true;
                            Row.TranDate = Row.TransactionRow.TranDate;
                            Row.TransactionRow.IsUpatingDetails = false;
                            break;
                        }
                        // The transaction still holds the previous date here, because it is only
                        // updated at the end of this case. The account therefore recalculates from
                        // the earlier of the old and new dates. Moving an entry back a week
                        // recalculates from the new date, and moving it forward recalculates from
                        // the old one.
                        DateTime RecalculateFrom = Row.TranDate;
                        if (Row.TransactionRow.TranDate < RecalculateFrom)
                        {
                            RecalculateFrom = Row.TransactionRow.TranDate;
                        }
                        Row.AccountRow.RecalculateFrom(RecalculateFrom);
                        if ((Row.IsCategoryIDNull() == false))
                        {
                            Row.CategoryRow.NeedsRecalculatingFrom(Row.TranDate);
                            // A debt category also carries a balance on its other account, so that
                            // account is recalculated from the new date too.
                            if (Row.CategoryRow.IsDebt)
                            {
                                Row.CategoryRow.AccountRowByAccount_CategoryOther.RecalculateFrom(Row.TranDate);
                            }
                        }
                        // An Original version exists only for rows that have been accepted before.
                        // For those, the account and category also recalculate from the date that
                        // was loaded, covering periods that have just lost this entry.
                        if ((Row.HasVersion(DataRowVersion.Original) == true))
                        {
                            Row.AccountRow.RecalculateFrom(((DateTime)(Row["TranDate", DataRowVersion.Original])));
                            if ((Row.IsCategoryIDNull() == false))
                            {
                                Row.CategoryRow.NeedsRecalculatingFrom(((DateTime)(Row["TranDate", DataRowVersion.Original])));
                            }
                        }
                        // The new date is pushed to the transaction with the guard set, so any
                        // detail writes this causes return early in this handler.
                        if (Row.TransactionRow.TranDate != Row.TranDate)
                        {
                            Row.TransactionRow.IsUpatingDetails = true;
                            Row.TransactionRow.TranDate = Row.TranDate;
                            Row.TransactionRow.IsUpatingDetails = false;
                        }
                        break;
                    case "PartyID":
                        // A PartyID of 0 is treated as no party and stored as DBNull. That write
                        // re-enters this handler and the second pass takes the null branch below.
                        if (((Row.IsPartyIDNull() == false) 
                                    && (Row.PartyID == 0)))
                        {
                            Row.SetPartyIDNull();
                        }
                        Row.ChangeRequiresNotification = false;
                        // The transaction's party mirrors the detail's. It is cleared when the
                        // detail has none and overwritten only when it differs, so an unchanged
                        // value causes no extra column event.
                        if (Row.IsPartyIDNull())
                        {
                            if (!Row.TransactionRow.IsPartyIDNull())
                            {
                                Row.TransactionRow.SetPartyIDNull();
                            }
                        }
                        else if (Row.TransactionRow.IsPartyIDNull() || (Row.TransactionRow.PartyID != Row.PartyID))
                        {
                            Row.TransactionRow.PartyID = Row.PartyID;
                        }
                        break;
                    case "AccountID":
                        // The guard is held for the whole case, so the AccountID writes to sibling
                        // MainDetails below don't each run this cascade. PreviousAccount, recorded
                        // in RowChanged, is recalculated so it drops the moved amount, and the new
                        // account recalculates to take it in.
                        Row.TransactionRow.IsUpatingDetails = true;
                        if (Row.PreviousAccount != null)
                        {
                            Row.PreviousAccount.RecalculateFrom(Row.TransactionRow.TranDate);
                        }
                        Row.SetColumnError("AccountID", "");
                        Row.AccountRow.RecalculateFrom(Row.TransactionRow.TranDate);
                        // When this row is one of the transaction's MainDetails, every main detail
                        // is moved to the same account, so they always share one account.
                        if (Row.TransactionRow.MainDetails.Contains(Row))
                        {
                            foreach (TranDetailRow tr in Row.TransactionRow.MainDetails)
                            {
                                if (tr.AccountID != Row.AccountID)
                                {
                                    tr.AccountID = Row.AccountID;
                                }
                            }
                        }
                        Row.CheckAccounts();
                        // Null periodicity makes CheckAmount use the row's own periodicity, and
                        // false skips carryover adjustment because only the account changed.
                        CheckAmount(Row, null, false);
                        Row.TransactionRow.IsUpatingDetails = false;
                        break;
                    case "AmountIn":
                        Row.TransactionRow.IsUpatingDetails = true;
                        // A typed amount replaces any pending AmountDue.
                        if (!Row.IsAmountDueNull())
                        {
                            Row.SetAmountDueNull();
                        }
                        Row.SetColumnError("CategoryID", "");
                        Row.AccountRow.RecalculateFrom(Row.TransactionRow.TranDate);
                        // For debt categories the other account is recalculated from both the
                        // transaction date and the detail's own date, which can differ.
                        if ((Row.IsCategoryIDNull() == false) && (Row.CategoryRow.IsDebtOrInvest == true))
                        {
                            Row.CategoryRow.AccountRowByAccount_CategoryOther.RecalculateFrom(Row.TransactionRow.TranDate);
                        }
                        if ((Row.IsCategoryIDNull() == false) && Row.CategoryRow.IsDebt)
                        {
                            Row.CategoryRow.AccountRowByAccount_CategoryOther.RecalculateFrom(Row.TranDate);
                        }
                        // The signed Amount follows AmountIn directly: entering 25 In gives Amount
                        // 25. That write re-enters this handler under the guard and stops early,
                        // so the amount check, transfer mirror and derived amounts are run
                        // explicitly here.
                        if (Row.IsAmountInNull())
                        {
                            Row.AmountIn = 0;
                        }
                        Row.Amount = Row.AmountIn;
                        CheckAmount(Row, null, true);
                        TransferAmountUpdated(Row);
                        Row.CalcAmounts();
                        Row.TransactionRow.IsUpatingDetails = false;
                        break;
                    // Mirrors the AmountIn case except for the sign: entering 25 Out stores Amount
                    // -25.
                    case "AmountOut":
                        Row.TransactionRow.IsUpatingDetails = true;
                        if (!Row.IsAmountDueNull())
                        {
                            Row.SetAmountDueNull();
                        }
                        Row.SetColumnError("CategoryID", "");
                        Row.AccountRow.RecalculateFrom(Row.TransactionRow.TranDate);
                        if ((Row.IsCategoryIDNull() == false) && Row.CategoryRow.IsDebtOrInvest)
                        {
                           Row.CategoryRow.AccountRowByAccount_CategoryOther.RecalculateFrom(Row.TransactionRow.TranDate);
                        }
                        if ((Row.IsCategoryIDNull() == false) && Row.CategoryRow.IsDebt)
                        {
                            Row.CategoryRow.AccountRowByAccount_CategoryOther.RecalculateFrom(Row.TranDate);
                        }
                        if (Row.IsAmountOutNull())
                        {
                            Row.AmountOut = 0;
                        }
                        Row.Amount = -Row.AmountOut;
                        CheckAmount(Row, null, true);
                        TransferAmountUpdated(Row);
                        Row.CalcAmounts();
                        Row.TransactionRow.IsUpatingDetails = false;
                        break;
                    case "Mark":
                        Row.ChangeRequiresNotification = false;
                        break;
                    // Direct edits of the signed amount. A null amount becomes 0, and that nested
                    // write stops early because the guard is already set.
                    case "Amount":
                        Row.TransactionRow.IsUpatingDetails = true;
                        if (!Row.IsAmountDueNull())
                        {
                            Row.SetAmountDueNull();
                        }
                        Row.SetColumnError("CategoryID", "");
                        if (Row.IsAmountNull())
                        {
                            Row.Amount = 0;
                        }
                        Row.AccountRow.RecalculateFrom(Row.TransactionRow.TranDate);
                        if (Row.IsCategoryIDNull() == false &&
                                Row.CategoryRow.IsDebtOrInvest)
                        {
                            Row.CategoryRow.AccountRowByAccount_CategoryOther.RecalculateFrom(Row.TransactionRow.TranDate);
                        }
                        // A positive amount on an Expenses row raises a flag rather than a column
                        // error. CheckAmount below may also set the AmountOut message unless the
                        // periodicity is 'O'.
                        if ((Row.Amount > 0) && Row.PaymentType == EPaymentType.Expenses)
                        {
                            Row.NeedsPositiveWarning = true;
                        }
                        // Unlike the AmountIn and AmountOut cases, the other transfer part and the
                        // derived amounts are updated before CheckAmount runs.
                        TransferAmountUpdated(Row);
                        Row.CalcAmounts();
                        CheckAmount(Row, null, true);
                        Row.TransactionRow.IsUpatingDetails = false;
                        break;
                    case "SelectedBalance":
                        if (Row.IsSelectedBalanceNull() || Row.IsDebtOpenBalanceNull())
                        {
                            break;
                        }
                        // B is the gap between the chosen balance and the debt's opening balance.
                        // A SelectedBalance of 1,050 against a DebtOpenBalance of 1,000 gives B =
                        // 50.
                        float B = (Row.SelectedBalance - Row.DebtOpenBalance);
                        Row.TransactionRow.IsUpatingDetails = true;
                        // Applies B when the category is an Asset, or when B has the same sign as
                        // the other account's AccountGroup (positive product). Otherwise
                        // AmountInterest is reset to 0.
                        if (Row.CategoryRow.CategoryDebt == ECategoryDebt.Asset || Row.CategoryRow.AccountRowByAccount_CategoryOther.AccountGroup * B > 0)
                        {
                            if (Row.AccountRow.AccountType == EAccountType.Journal)
                            {
                                // For a journal row whose other part has a CategoryDebtID
                                // contained in "IC", B moves into the amounts instead of the
                                // interest: with B = 50 this row gets -50 and the other part gets
                                // 50.
                                if ("IC".Contains(Row.TransactionRow.OtherPartOfJournal(Row).CategoryRow.CategoryDebtID))
                                {
                                    Row.Amount = -B;
                                    Row.CalcAmounts();
                                    Row.TransactionRow.OtherPartOfJournal(Row).Amount = B;
                                    Row.TransactionRow.OtherPartOfJournal(Row).CalcAmounts();
                                }
                            }
                            else
                            {
                                Row.AmountInterest = B;
                            }
                        }
                        else
                        {
                            Row.AmountInterest = 0;
                        }
                        // Recalculating from DateTime.MinValue makes the other account rebuild its
                        // whole history, because the opening balance itself moved.
                        Row.CategoryRow.AccountRowByAccount_CategoryOther.RecalculateFrom(DateTime.MinValue);
                        Row.TransactionRow.IsUpatingDetails = false;
                        break;
                    case "AmountInterest":
                        Row.TransactionRow.IsUpatingDetails = true;
                        // A sign flip keeps AmountInterest agreeing with the other account's
                        // AccountGroup sign, except for Asset categories. With AccountGroup -1, an
                        // entry of 30 becomes -30. The flip re-enters this handler under the guard
                        // and stops early.
                        if (Row.IsAmountInterestNull() == false)
                        {
                            if ((Row.CategoryRow != null)
                                        && (Row.CategoryRow.AccountRowByAccount_CategoryOther != null)
                                        && Row.CategoryRow.AccountRowByAccount_CategoryOther.AccountGroup*Row.AmountInterest < 0
                                        && Row.CategoryRow.CategoryDebt != ECategoryDebt.Asset)
                            {
                                Row.AmountInterest = -Row.AmountInterest;
                            }
                            if ((Row.CategoryRow != null)
                                        && (Row.CategoryRow.AccountRowByAccount_CategoryOther != null))
                            {
                                Row.CategoryRow.AccountRowByAccount_CategoryOther.RecalculateFrom(Row.TranDate);
                            }
                            // For interest-only debts the interest becomes the amount, except with
                            // periodicity 'O'. Journal rows paired with a part whose
                            // CategoryDebtID is contained in "IC" move the negated interest into
                            // Amount and zero the interest.
                            if (Row.CategoryRow.CategoryDebt == ECategoryDebt.DebtInterestOnly)
                            {
                                if ((Row.IsPeriodicityNull() || (Row.Periodicity != "O")))
                                {
                                    Row.Amount = Row.AmountInterest;
                                }
                            } else if (Row.AccountRow.AccountType == EAccountType.Journal)
                            {
                                if ("IC".Contains(Row.TransactionRow.OtherPartOfJournal(Row).CategoryRow.CategoryDebtID))
                                {
                                    Row.Amount = -Row.AmountInterest;
                                    Row.CalcAmounts();
                                    Row.AmountInterest = 0;
                                }
                            }
                        }
                        // Any interest edit discards the rate. That write stops early in this
                        // handler because the guard is still set.
                        Row.SetInterestRateNull();
                        Row.TransactionRow.IsUpatingDetails = false;
                        break;
                    case "InterestRate":
                        Row.ChangeRequiresNotification = false;
                        break;
                    case "CarryoverID":
                        Row.ChangeRequiresNotification = false;
                        break;
                    case "Periodicity":
                        Row.TransactionRow.IsUpatingDetails = true;
                        // A periodicity change notifies only for categories with a debt type other
                        // than None, or for rows with LongCOStatus above zero. The value, or its
                        // null, is mirrored onto the transaction.
                        Row.ChangeRequiresNotification = ((Row.IsCategoryIDNull() == false) && (Row.CategoryRow.CategoryDebt != ECategoryDebt.None)) || Row.LongCOStatus > 0;
                        if (Row.IsPeriodicityNull())
                        {
                            Row.TransactionRow.SetPeriodicityNull();
                        }
                        else
                        {
                            Row.TransactionRow.Periodicity = Row.Periodicity;
                        }
                        Row.TransactionRow.IsUpatingDetails = false;
                        break;
                    case "nPeriods":
                        // A missing period count is stored on the transaction as 1.
                        if (Row.IsnPeriodsNull())
                        {
                            Row.TransactionRow.nPeriods = 1;
                        }
                        else
                        {
                            Row.TransactionRow.nPeriods = Row.nPeriods;
                        }
                        Row.ChangeRequiresNotification = false;
                        break;
                }
                // Runs after every handled or unhandled column change, including the rejected-date
                // path, which also breaks out of the switch.
                Row.SetDelayError();
                // Any edit to an attached row, other than OpenBalance, InterestRate or
                // AmountInterest, sets the transaction status to "E" unless the current status is
                // contained in "CET". The guard is saved and restored rather than cleared, so a
                // case that still holds it keeps it.
                if (Row.RowState != DataRowState.Detached &&
                       !"CET".Contains(Row.TransactionRow.TranStatusID) &&
                           e.Column.ColumnName != "OpenBalance" &&
                           e.Column.ColumnName != "InterestRate" &&
                           e.Column.ColumnName != "AmountInterest"
                           )
                {
                    bool upd = Row.TransactionRow.IsUpatingDetails;
                    Row.TransactionRow.IsUpatingDetails = true;
                    Row.TransactionRow.TranStatusID = "E";
                    Row.TransactionRow.IsUpatingDetails = upd;
                }
                return;
            }

            /// <summary>
            /// Keeps a transfer balanced by giving the other part the negated amount: 40 here
            /// becomes -40 there. Non-transfer rows are left alone. Callers in ColumnChanged hold
            /// this row's transaction guard while it runs.
            /// </summary>
            private void TransferAmountUpdated(TranDetailRow td) {
                if (!td.IsTransfer)
                {
                    return;
                }
                TranDetailRow otherpart = td.TransactionRow.OtherPartOfTransfer(td);
                otherpart.Amount = -(td.Amount);
                otherpart.CalcAmounts();
                return;
            }

            /// <summary>
            /// Returns the carryover row for a LongCarryOver category, creating one if none exists.
            /// It returns null for a null category or any other category type. tdNotThisOne
            /// excludes a row, which lets a row being deleted ask for its own replacement.
            /// </summary>
            public TranDetailRow GetLongCarryOver(CategoryRow ct, DateTime Date, DateTime DueDate, TranDetailRow tdNotThisOne)
            {
                if (ct == null)
                {
                    return null;
                }
                if (ct.CategoryType != ECategoryType.LongCarryOver)
                {
                    return null;
                }
                // For CategoryID 12 with DetailID 345 excluded, the filter reads "CategoryID=12
                // AND TranSourceID='L' AND DetailID<>345".
                string s = ("CategoryID=" + (ct.CategoryID.ToString() + " AND TranSourceID='L'"));
                if ((tdNotThisOne != null))
                {
                    s += " AND DetailID<>" + tdNotThisOne.DetailID.ToString();
                }
                global::System.Data.DataRow[] foundRows = this.Select(s);
                if (foundRows.Length == 0)
                {
                    //carryover doesn't exist yet, add it
                    if (Date > DateTime.Today)
                    {
                        // A new carryover is never dated later than tomorrow: a date a week ahead
                        // is moved to tomorrow, while past dates are kept.
                        Date = DateTime.Today.AddDays(1);
                    }
                    BudDS ds = (BudDS)this.DataSet;
                    TranDetailRow newcarryover = ds.Transaction.AddTransaction(ct.PaymentType, ct.CategoryID, true, -1, Date, 0);
                    // The guard is set while the new transaction's fields are filled, so its
                    // detail only gets RecalcDebt from each resulting column event.
                    newcarryover.TransactionRow.IsUpatingDetails = true;
                    // DateTime.MinValue is treated as no due date, and a due date equal to the
                    // transaction date isn't stored separately.
                    if ((Date != DueDate) && DueDate != DateTime.MinValue)
                    {
                       newcarryover.TransactionRow.DueDate = DueDate  ;
                    }
                    newcarryover.TransactionRow.TranSourceID = "L";
                    // A category with no periodicity gives a carryover with periodicity 'O'.
                    // Otherwise the carryover copies the category's periodicity and period count,
                    // defaulting the count to 1.
                    if (ct.IsPeriodicityNull())
                    {
                        newcarryover.TransactionRow.Periodicity = "O";
                    }
                    else
                    {
                        newcarryover.TransactionRow.Periodicity = ct.Periodicity;
                        if (ct.IsnPeriodsNull())
                        {
                            newcarryover.TransactionRow.nPeriods = 1;
                        }
                        else
                        {
                            newcarryover.TransactionRow.nPeriods = ct.nPeriods;
                        }
                    }
                    // Runs after all transaction fields are set and before the guard is cleared,
                    // so the detail picks up the final values without cascading.
                    newcarryover.CopyDataFromTransaction();
                    newcarryover.TransactionRow.IsUpatingDetails = false;
                    return newcarryover;
                }
                else
                {
                    // The first match is used. Its due date only ever moves earlier: a requested
                    // due date before its TranOrDueDate replaces it, and a later one is ignored.
                    TranDetailRow c = ((TranDetailRow)(foundRows[0]));
                    if ((c.TranOrDueDate > DueDate) && (DueDate != DateTime.MinValue))
                    {
                        c.TransactionRow.DueDate = DueDate;
                    }
                    return c;
                }
            }

            internal TranDetailRow ChangeToJournal(TranDetailRow NewDetail) {
                // Setting TranIDColumn's default makes NewTranDetailRow create the compensating
                // row inside NewDetail's transaction.
                this.TranIDColumn.DefaultValue = NewDetail.TranID;
                NewDetail.TransactionRow.SetSplitTotal(NewDetail.AccountRow);
                TranDetailRow CompTran = NewTranDetailRow();
                // Marking the new row as changed with another detail makes ColumnChanged start it
                // with ChangeRequiresNotification false while it is filled in.
                CompTran.BeingChangedWithOtherDetail = true;
                CompTran.IsSplit = true;
                NewDetail.IsSplit = true;
                if (CompTran.AccountID != NewDetail.AccountID)
                {
                    CompTran.AccountID = NewDetail.AccountID;
                }
                if ((CompTran.IsCategoryIDNull() || (CompTran.CategoryID != NewDetail.CategoryID)))
                {
                    CompTran.CategoryID = NewDetail.CategoryID;
                }
                // The compensating part takes the same account and category with the opposite
                // amount, so a 75 entry gets a -75 partner and the journal sums to zero.
                CompTran.Amount = -NewDetail.Amount;
                CompTran.CalcAmounts();
                AddTranDetailRow(CompTran);
                CheckAmount(CompTran, null, false);
                CompTran.BeingChangedWithOtherDetail = false;
                return CompTran;
            }

            /// <summary>
            /// Validates a detail's amount and keeps linked rows in step. It sets AmountIn and
            /// AmountOut column errors, adjusts the row's carryover, and mirrors journal parts. A
            /// null Periodicity means the row's own periodicity is used, or 'V' when the row has
            /// none.
            /// </summary>
            public void CheckAmount(TranDetailRow td, string Periodicity, bool AdjustCarryover) {
                // Rows with LongCOStatus above zero update their long carryover with 0 here and
                // skip the general carryover adjustment below.
                if ((td.LongCOStatus > 0))
                {
                    AdjustCarryover = false;
                    td.UpdateLongCarryOver(0);
                }
                if (Periodicity == null)
                {
                    if (td.IsPeriodicityNull())
                    {
                        Periodicity = "V";
                    }
                    else
                    {
                        Periodicity = td.Periodicity;
                    }
                }
                td.SetColumnError("AmountIn", "");
                td.SetColumnError("AmountOut", "");
                try
                {
                    // A category-type "P" carryover whose amount runs against its PaymentTypeSign,
                    // and which has no AmountDue yet, has its amount moved to AmountDue. With sign
                    // -1 and amount 20, AmountDue becomes 20 and Amount 0. Any exception here is
                    // swallowed, so the later checks still run.
                    if ((td.IsCarryOver && td.IsAmountDueNull() && (td.CategoryTypeID == "P") && ((td.Amount * td.CategoryRow.PaymentTypeSign) < 0)))
                    {
                        td.AmountDue = td.Amount;
                        td.Amount = 0;
                        td.CalcAmounts();
                        BudDS d = (BudDS)this.DataSet;
                        SetOverspent(td, d.Currency);
                    }
                }
                catch
                {
                }
                if ((AdjustCarryover && !td.IsCarryoverIDNull()))
                {
                    //updates carryover with new amount
                    try
                    {
                        TranDetailRow CarryOver = null;
                        // The outer test already requires a CarryoverID, so the LongCarryOver
                        // lookup below is only reached when that ID finds no row.
                        if (!td.IsCarryoverIDNull())
                        {
                            CarryOver = this.FindByDetailID(td.CarryoverID);
                        }
                        if ((CarryOver == null) && (td.CategoryRow.CategoryType == ECategoryType.LongCarryOver))
                        {
                            CarryOver = GetLongCarryOver(td.CategoryRow, td.TranDate, td.TranOrDueDate, null);
                        }
                        if (CarryOver != null)
                        {

                            System.Data.DataColumn Col = td.Table.Columns["Amount"];
                            CarryOver.TransactionRow.IsUpatingDetails = true;
                            try
                            {
                                // td.Amount reads the default version, which is the proposed value
                                // while the row is in edit mode. dif is then the committed amount
                                // minus the pending one: 100 changing to 80 passes 20 to
                                // UpdateCarryOver. Outside edit mode both read the same value and
                                // nothing is passed.
                                float dif = (((float)(td[Col, System.Data.DataRowVersion.Current])) - td.Amount);
                                if ((dif != 0))
                                {
                                    CarryOver.UpdateCarryOver(dif);
                                }
                            }
                            catch
                            {
                            }
                            CarryOver.CalcAmounts();
                            CarryOver.TransactionRow.IsUpatingDetails = false;
                        }
                    }
                    catch
                    {
                    }
                }
                if (td.CategoryRow != null)
                {
                    // Interest-only debts track interest equal to the amount, except with
                    // periodicity 'O'.
                    if (td.CategoryRow.CategoryDebt == ECategoryDebt.DebtInterestOnly)
                    {
                        if ((td.IsPeriodicityNull() || (td.Periodicity != "O")))
                        {
                            td.AmountInterest = td.Amount;
                        }
                    }
                    if (td.AccountRow.AccountType == EAccountType.Journal)
                    {
                        TranDetailRow OP = td.TransactionRow.OtherPartOfJournal(td);
                        if (td.IsPeriodicityNull() || (td.Periodicity != "O"))
                        {
                            // A debt-with-balance part paired with an interest-income or
                            // overdraft-interest part records its negated amount as interest.
                            if ((td.CategoryRow.IsDebtWithBalance && OP != null))
                            {
                                if ((OP.CategoryRow.CategoryDebt == ECategoryDebt.Account_InterestIncome) 
                                        || (OP.CategoryRow.CategoryDebt == ECategoryDebt.Account_ODInterest))
                                {
                                    td.AmountInterest = -td.Amount;
                                }
                            }
                        }
                        // The other part is mirrored only when the transaction has an even number
                        // of details. With three parts no single part can balance the rest, so
                        // none is overwritten.
                        if ((OP != null) && (td.TransactionRow.GetTranDetailRows().Length % 2 == 0))
                        {
                            OP.Amount = -td.Amount;
                            OP.CalcAmounts();
                        }
                        // Every part of the journal is re-flagged together. Parts of 100 and -90
                        // total 10, so each row gets the AmountOut error until the total reaches
                        // zero.
                        float TotAm = td.TransactionRow.TotalAmount(td.AccountRow);
                        foreach (TranDetailRow t in td.TransactionRow.GetTranDetailRows())
                        {
                            t.SetColumnError("AmountIn", "");
                            t.SetColumnError("AmountOut", "");
                            if (TotAm != 0)
                            {
                                t.SetColumnError("AmountOut", "Parts of a Journal payment must add to zero");
                            }
                        }
                    }
                }
                // Net categories, carryovers and journal rows never get the direction warnings
                // below.
                if (((td.IsCategoryIDNull() == false) && td.CategoryRow.IsNet))
                {
                    return;
                }
                if (((td.IsCarryOver 
                            || (td.AccountRow.AccountType == EAccountType.Journal))))
                {
                    return;
                }
                BudDS ds = (BudDS)this.DataSet;
                // These set column errors only and never block the edit. The periodicity tested is
                // the parameter when given, otherwise the row's periodicity or 'V'.
                if (((td.PaymentType == EPaymentType.Expenses) 
                            && ((td.Amount > 0) 
                            && (Periodicity != "O"))))
                {
                    td.SetColumnError("AmountOut", "Expense payments are usually " + ds.Currency + " Out,\nunless category is In/Out or period is One-off");
                }
                if (((td.PaymentType == EPaymentType.Income) 
                            && ((td.Amount < 0) 
                            && (Periodicity != "O"))))
                {
                    td.SetColumnError("AmountIn", "Income payments are usually " + ds.Currency + " In,\nunless category is In/Out or period is One-off");
                }
                return;
            }
            
            /// <summary>
            /// Applies a new CategoryID to a detail. It recalculates the old and new categories,
            /// detaches the row from a carryover, fills defaults on a new single-detail row, and
            /// creates, retargets or deletes the paired transfer part.
            /// </summary>
            internal void CategoryChanged(TranDetailRow td) {
                BudDS ds =(BudDS)DataSet;

                // IDs below -1 are treated as deleted categories and swapped for
                // ComboFirstCategoryID. That write re-enters ColumnChanged and this method with
                // the replacement ID, so this call stops here.
                if (!td.IsCategoryIDNull() && td.CategoryID < -1)
                {
                    //deleted category - replace with delfault
                    td.CategoryID = ((BudDS)DataSet).Category.ComboFirstCategoryID(td.CategoryID);
                    return;
                }
                
                td.AccountDefaultedFromCategory = false;
                // The guard is held until the end, so writes to td and its paired parts below only
                // trigger RecalcDebt in ColumnChanged.
                td.TransactionRow.IsUpatingDetails = true;
                if (!td.IsCategoryIDNull())
                {
                    if (td.CategoryRow.IsDebtWithBalance)
                    {
                        td.CategoryRow.AccountRowByAccount_CategoryOther.RecalculateFrom(td.TranDate);
                    }

                    // A row leaving a carryover hands its amount back through UpdateCarryOver, and
                    // its link is then cleared even if that hand-back fails. When
                    // CanBeSubtracted(false) is false, the transaction's source becomes "I" for
                    // imported rows and "U" otherwise.
                    if (!td.IsCarryoverIDNull())
                    { //was carryover
                        try
                        {
                            try {
                                TranDetailRow CarryOver = FindByDetailID(td.CarryoverID);
                                System.Data.DataColumn Col = td.Table.Columns["Amount"];

                                CarryOver.BeingChangedWithOtherDetail = true;
                                CarryOver.UpdateCarryOver(td.Amount);
                                CarryOver.BeingChangedWithOtherDetail = false;
                            } catch {}
                            td.SetCarryoverIDNull();
                            if ((!td.TransactionRow.CanBeSubtracted(false)))
                            {
                                if (td.IsImported)
                                {
                                    td.TransactionRow.TranSourceID = "I";
                                }
                                else
                                {
                                    td.TransactionRow.TranSourceID = "U";
                                }
                            }
                        }
                        catch
                        {
                        }
                    }
                    // Both the old and new categories recalculate from the detail date. The old
                    // one is looked up again by ID to test IsDebtWithBalance.
                    if (td.PreviousCategory != null && !td.IsTranDateNull())
                    {
                        td.PreviousCategory.NeedsRecalculatingFrom(td.TranDate);
                        if (ds.Category.FindByCategoryID(td.PreviousCategory.CategoryID).IsDebtWithBalance)
                        {
                            ds.Category.FindByCategoryID(td.PreviousCategory.CategoryID).AccountRowByAccount_CategoryOther.RecalculateFrom(td.TranDate);
                        }
                    }
                    if ((td.IsTranDateNull() == false))
                    {
                        td.CategoryRow.NeedsRecalculatingFrom(td.TranDate);
                    }
                    // Defaults from the category are applied only to a newly added row that is its
                    // transaction's only detail and whose transaction status isn't "C".
                    if ((td.RowState == DataRowState.Added)
                                && (td.TransactionRow.TranStatusID != "C")
                                && (td.TransactionRow.GetTranDetailRows().Length == 1))
                    {
                        DefaultFromCategory(td);
                    }
                    if (td.CategoryRow.IsTransfer)
                    {
                        // For a journal, the other part simply takes the same category. For other
                        // transfers, the partner found through the previous category is reused or
                        // created.
                        if (td.IsJournal)
                        {
                            TranDetailRow Part2 = td.TransactionRow.OtherPartOfJournal(td);
                            if (Part2 != null && (Part2.CategoryID != td.CategoryID))
                            {
                                Part2.CategoryID = td.CategoryID;
                            }
                        }
                        else
                        {
                            TranDetailRow Part2 = td.TransactionRow.OtherPartOfTransfer(td, td.PreviousCategory);
                            if (Part2 == null)
                            {
                                // Unless td already holds LastID, td gets the next ID, and the
                                // column default is set one past it. With LastID 500, td becomes
                                // 501 and the new Part2 gets 502 from the default.
                                if (td.DetailID != this.LastID)
                                {
                                    this.LastID++;
                                    this.DetailIDColumn.DefaultValue = this.LastID + 1;
                                    td.DetailID = this.LastID;
                                }
                                // Part2 joins td's transaction through the TranID default. The
                                // CategoryID default is cleared only while the row is created, so
                                // Part2 doesn't start with a default category.
                                this.TranIDColumn.DefaultValue = td.TranID;
                                object colDef = this.CategoryIDColumn.DefaultValue;
                                this.CategoryIDColumn.DefaultValue = DBNull.Value;
                                Part2 = NewTranDetailRow();
                                this.CategoryIDColumn.DefaultValue = colDef;
                                // Part2 is added before its fields are set. Because it shares td's
                                // guarded transaction, the writes below only trigger RecalcDebt on
                                // it, and CategoryChanged isn't re-entered for Part2.
                                Rows.Add(Part2);
                                td.TransactionRow.CalcIsSplit();
                                Part2.Amount = -td.Amount;
                                Part2.CategoryID = td.CategoryID;
                                // The partner defaults to td's account. When the category defines
                                // both accounts, Part2 takes whichever one td isn't using: with
                                // default 3 and other 7, td on 3 gives 7, and td on 5 gives 3.
                                short AvailAccount = td.AccountID;
                                if (td.CategoryRow.IsOtherAccountIDNull() == false && td.CategoryRow.IsDefaultAccountIDNull() == false)
                                {
                                    if (td.AccountID == td.CategoryRow.DefaultAccountID)
                                    {
                                        AvailAccount = td.CategoryRow.OtherAccountID;
                                    }
                                    else
                                    {
                                        AvailAccount = td.CategoryRow.DefaultAccountID;
                                    }
                                }
                                // A Cash_Out transfer needs a Cash account on one side. If neither
                                // side is Cash, the category's default account is tried first,
                                // then its other account, then the last row returned by the
                                // Account table for AccountTypeID 'S'. If that finds none, the
                                // choice is unchanged.
                                if (td.CategoryRow.PaymentType == EPaymentType.Cash_Out
                                            && td.AccountRow.AccountType != EAccountType.Cash
                                            && ds.Account.FindByAccountID(AvailAccount).AccountType != EAccountType.Cash)
                                {
                                    if (!td.CategoryRow.IsDefaultAccountIDNull() && td.CategoryRow.AccountRowByAccount_CategoryDefault.AccountType == EAccountType.Cash)
                                    {
                                        AvailAccount = td.CategoryRow.DefaultAccountID;
                                    }
                                    else if (!td.CategoryRow.IsOtherAccountIDNull() && td.CategoryRow.AccountRowByAccount_CategoryOther.AccountType == EAccountType.Cash)
                                    {
                                        AvailAccount = td.CategoryRow.OtherAccountID;
                                    }
                                    else
                                    {
                                        foreach (System.Data.DataRow AR in ds.Account.Select("AccountTypeID='S'"))
                                        {
                                            AccountRow ac = ((AccountRow)(AR));
                                            AvailAccount = ac.AccountID;
                                        }
                                    }
                                }//change account to cash

                                if ((Part2.IsAccountIDNull() || (Part2.AccountID != AvailAccount)))
                                {
                                    Part2.AccountID = AvailAccount;
                                }
                                // A split part that isn't one of the MainDetails overrides the
                                // choice above and pairs with the first main detail's account.
                                if (td.IsSplit && (td.TransactionRow.MainDetails.Contains(td) == false)) 
                                { 
                                Part2.AccountID = td.TransactionRow.MainDetails[0].AccountID; }
                                Part2.AccountRow.RecalculateFrom(td.TranDate);
                            }
                            else
                            {
                                Part2.CategoryID = td.CategoryID;
                            }
                            // Runs for both new and reused partners, so Part2's payment type and
                            // derived amounts always follow the transfer category.
                            Part2.CopyPaymentTypeFromCategory();
                            Part2.CalcAmounts();
                        }
                    }
                    else if (((td.PreviousCategory != null) 
                                && td.PreviousCategory.IsTransfer))
                    {
                        // Moving away from a transfer category deletes the old partner. The
                        // DisableGrid handler is raised with null before the delete and false
                        // after it.
                        CategoryRow oldCategory = td.PreviousCategory;
                        if (this.DisableGrid != null)
                        {
                            this.DisableGrid(null, EventArgs.Empty);
                        }
                        TranDetailRow Part2 = td.TransactionRow.OtherPartOfTransfer(td, oldCategory);
                        if (Part2 != null)
                        {
                            Part2.Delete();
                        }
                        if (this.DisableGrid != null)
                        {
                            this.DisableGrid(false, EventArgs.Empty);
                        }
                    }
                    td.CopyPaymentTypeFromCategory();
                }
                // Runs even when the category is null, so the derived amounts always reflect the
                // current Amount before the guard is released.
                td.CalcAmounts();
                td.TransactionRow.IsUpatingDetails = false;
                return;
            }

            /// <summary>
            /// Marks a missing account or category as a column error without cancelling the change,
            /// and clears the error once a value is present.
            /// </summary>
            private void TranDetail_RowChanging(object sender, TranDetailRowChangeEvent e) {

                if (e.Row.IsAccountIDNull())
                {
                    e.Row.SetColumnError(this.AccountIDColumn, "Account is required");
                }
                else
                {
                    e.Row.SetColumnError(this.AccountIDColumn, "");
                }

                if (e.Row.IsCategoryIDNull())
                {
                    e.Row.SetColumnError(this.CategoryIDColumn, "Category is required");
                    return;
                }
                e.Row.SetColumnError(this.CategoryIDColumn, "");
            }

            private void TranDetail_RowChanged(object sender, TranDetailRowChangeEvent e) {
                // Commit, delete and detach events only reset the flag for the next edit. These
                // include AcceptChanges, which raises RowChanged with the row already Unchanged.
                if ((e.Row.RowState == DataRowState.Unchanged)
                            || (e.Row.RowState == DataRowState.Deleted)
                            || (e.Row.RowState == DataRowState.Detached))
                {
                    e.Row.ChangeRequiresNotification = true;
                    return;
                }
                try
                {
                    // Long-carryover rows forecast their category and notify the schedule with a
                    // one-ID list. They then suppress their own notification. Exceptions are
                    // swallowed, so the bookkeeping below always runs.
                    if (e.Row.LongCOStatus > 0)
                    {
                        ((BudDS)this.DataSet).CategoryNeedsForecasting(e.Row.CategoryRow);
                        e.Row.TransactionRow.IsUpatingDetails = false;
                        List<short> CategoryIDs = new List<short>();
                        CategoryIDs.Add(e.Row.CategoryID);
                        CategoryChangeEventArgs cEvent = new CategoryChangeEventArgs(CategoryIDs);
                        ((BudDS)this.DataSet).Schedule.NotifyChange(cEvent);
                        ((BudDS)this.DataSet).ForecastTransactions();
                        e.Row.ChangeRequiresNotification = false;
                    }
                }
                catch
                {
                }
                if ((e.Row.ChangeRequiresNotification == true))
                {
                    this.NotifyChange(e);
                }
                // The flag is reset after each committed change. PreviousCategory and
                // PreviousAccount snapshot the row so the next CategoryID or AccountID edit can
                // tell what it replaced.
                e.Row.ChangeRequiresNotification = true;
                e.Row.PreviousCategory = e.Row.CategoryRow;
                e.Row.PreviousAccount = e.Row.AccountRow;
                // The split state is only recalculated outside guarded updates, so the code doing
                // a multi-row update is left to recalculate it.
                if ((e.Row.TransactionRow.IsUpatingDetails == false))
                {
                    e.Row.TransactionRow.CalcIsSplit();
                }
                return;
            }

            /// <summary>
            /// Captures everything RowDeleted needs, because a deleted row's Current values can't
            /// be read afterwards and an added row becomes Detached. The transfer partner is
            /// recorded only when this delete isn't itself part of a paired change, which stops
            /// each part deleting the other in turn.
            /// </summary>
            private void TranDetail_RowDeleting(object sender, TranDetailRowChangeEvent e) {
                this.DeletingOtherpart = null;
                this.DeletingTranRow = e.Row.TransactionRow;
                if ((e.Row.IsTransfer 
                            && (e.Row.BeingChangedWithOtherDetail == false)))
                {
                    this.DeletingOtherpart = e.Row.TransactionRow.OtherPartOfTransfer(e.Row);
                }
                this.DeletingZero = (e.Row.Amount == 0);
                DateTime Date = e.Row.TransactionRow.TranDate;
                // Deleting a long carryover re-points every row whose CarryoverID names it to a
                // replacement from GetLongCarryOver, excluding this row and creating one if
                // needed. The replacement is fetched once, on the first dependent row.
                if (((e.Row.IsCarryOver) 
                        && (e.Row.CategoryRow.CategoryType == ECategoryType.LongCarryOver)))
                { 
                   try
                    {
                            TranDetailRow cOver = null; 
                            foreach (global::System.Data.DataRow r in this.Select("Carryoverid=" + e.Row.DetailID.ToString()))
                            {
                                TranDetailRow otherRow = (TranDetailRow)(r);
                                if ((cOver == null))
                                {
                                    cOver = GetLongCarryOver(e.Row.CategoryRow, Date, Date, e.Row);
                                }
                                otherRow.CarryoverID = cOver.DetailID;
                            }
                   }
                  catch 
                   {
                   }
                }
                // Zero-amount rows skip recalculation, because removing them changes no balance.
                // Otherwise the account and category recalculate from the transaction date and the
                // amount is returned to the linked carryover.
                if ((this.DeletingZero == false))
                {
                    e.Row.AccountRow.RecalculateFrom(Date);
                    e.Row.CategoryRow.NeedsRecalculatingFrom(Date);
                    if ((e.Row.IsCarryoverIDNull() == false))
                    {
                        try
                        {
                            TranDetailRow CarryOver = this.FindByDetailID(e.Row.CarryoverID);
                            CarryOver.BeingChangedWithOtherDetail = true;
                            try
                            {
                                CarryOver.UpdateCarryOver(e.Row.Amount);
                            }
                            catch
                            {
                            }
                            CarryOver.BeingChangedWithOtherDetail = false;
                        }
                        catch
                        {
                        }
                    }
                }
            }

            /// <summary>
            /// Does nothing when the transaction is gone or detached. Otherwise it recalculates the
            /// previous category's other account, then finishes paired work using the fields set in
            /// RowDeleting.
            /// </summary>
            private void TranDetail_RowDeleted(object sender, TranDetailRowChangeEvent e) {
                if ((this.DeletingTranRow == null)
                            || (this.DeletingTranRow.RowState == DataRowState.Detached))
                {
                    return;
                }
                try
                {
                    if (e.Row.PreviousCategory != null && e.Row.PreviousCategory.AccountRowByAccount_CategoryOther != null)
                    {
                        e.Row.PreviousCategory.AccountRowByAccount_CategoryOther.RecalculateFrom(this.DeletingTranRow.TranDate);
                    }
                }
                catch
                {
                }
                // A delete that is part of a paired change stops here. This is how the partner
                // deleted below avoids cascading back.
                if ((e.Row.BeingChangedWithOtherDetail == true))
                {
                    return;
                }
                if ((this.DeletingOtherpart != null))
                {
                    this.DeletingOtherpart.BeingChangedWithOtherDetail = true;
                    this.DeletingOtherpart.Delete();
                }
                // A transaction left with no details is deleted with its last one. Otherwise its
                // split state is recalculated and the Transaction table is notified with null.
                if ((this.DeletingTranRow.GetTranDetailRows().Length == 0))
                {
                    this.DeletingTranRow.Delete();
                    return;
                }
                this.DeletingTranRow.CalcIsSplit();
                ((TransactionDataTable)this.DeletingTranRow.Table).NotifyChange(null);
                return;
            }

        }
    }
}

#pragma warning restore 1591
