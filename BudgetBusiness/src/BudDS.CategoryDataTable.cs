/*
 * Adds business rules and queries to the category table of the BudDS data set, plus child-row
 * lookups for party rows. Initialise seeds the two placeholder rows (IDs -1 and 0), sets LastID
 * and per-row defaults; after SwitchHandlersActive(true), new rows take IDs from LastID. Column
 * edits then go through Category_ColumnChanged, which pushes settings onto schedule details,
 * schedules, transaction details and linked accounts and decides per row whether a change should
 * be announced. Category_RowChanged then either raises OnCategoryChanged or, when NotifySchedule
 * points at the row, notifies the schedule table and re-forecasts. The remaining public methods
 * select, sort and list categories.
 */
namespace BudgetBusiness {
    using System;
    using System.Collections.Generic;
    using System.Data;
    using System.Xml;
    using System.ComponentModel;
    
    public partial class BudDS {
        [Serializable()]
        [System.Xml.Serialization.XmlSchemaProviderAttribute("GetTypedTableSchema")]
        public partial class CategoryDataTable : System.Data.DataTable, System.Collections.IEnumerable {
            
            /// <summary>
            /// Backing delegate for OnCategoryChanged; null while no handler is attached, so every
            /// raise checks it first.
            /// </summary>
            private System.EventHandler categoryChanged;
            
            /// <summary>
            /// Listeners are combined and removed under a lock on the table, so concurrent
            /// subscribe and unsubscribe calls cannot drop each other's handler.
            /// </summary>
            public event System.EventHandler OnCategoryChanged {
                add {
                    lock (this) {
                            categoryChanged = ((System.EventHandler)(System.Delegate.Combine(categoryChanged, value)));
                    }
                }
                remove {
                    lock (this) {
                            categoryChanged = ((System.EventHandler)(System.Delegate.Remove(categoryChanged, value)));
                    }
                }
            }
            
            /// <summary>
            /// Seeds LastID, which Category_NewRow increments to number new rows, so it must hold
            /// the highest existing CategoryID before handlers are switched on.
            /// </summary>
            internal void Initialise(long LastID) {
                this.LastID = LastID;
                
                BudDS.CategoryRow r;
                r = this.NewCategoryRow();
                // The ID is written through the column indexer; -1 marks the "(New Category)"
                // entry and 0 below marks "(None)".
                r[this.CategoryIDColumn] = -1;
                r.PaymentTypeID = "E";
                r.Category = "(New Category)";
                // Adding a second row with an existing key throws, so calling Initialise on a
                // table that already holds these rows leaves them as they are.
                try {
                    this.Rows.Add(r);
                } catch {
                    // Already exists
                }
                r = this.NewCategoryRow();
                r[this.CategoryIDColumn] = 0;
                r.PaymentTypeID = "E";
                r.Category = "(None)";
                try {
                    this.Rows.Add(r);
                } catch {
                    // Already exists
                }
                // Commits the placeholder rows so they start as Unchanged rather than Added and
                // are not treated as user edits.
                this.AcceptChanges();

                foreach (CategoryRow c in this.Rows) {
                    c.CheckPeriodAccount();
                    // When a non-long-carry-over category has exactly one schedule detail and it
                    // recurs (periodicity not "O"), the category takes that detail's periodicity,
                    // and its period count unless the detail has none.
                    if (!c.IsPeriodicityNull() && c.CategoryType != ECategoryType.LongCarryOver && c.GetScheduleDetailRows().Length==1 && c.GetScheduleDetailRows()[0].Periodicity != "O") {
                        c.Periodicity = c.GetScheduleDetailRows()[0].Periodicity;
                        if (!c.GetScheduleDetailRows()[0].IsnPeriodsNull()) {
                            c.nPeriods = c.GetScheduleDetailRows()[0].nPeriods;
                        } else {
                            // With no count on the detail or the category, one period is assumed.
                            if (c.IsnPeriodsNull()) { c.nPeriods = 1; }
                        }
                    }
                    // PreviousHeading is the baseline that the HeadingID case in
                    // Category_ColumnChanged compares against.
                    c.PreviousHeading=c.HeadingRow;
                }
                this.IsRegularColumn.DefaultValue = false;
                // Defaults apply to rows created from here on, including through NewCategoryRow.
                this.CategoryColumn.DefaultValue = "New category";
                // Keep track of the first category of each payment type

                this.FirstCategoryPerPaymentType = new Dictionary<short, short>();
                // A fresh dictionary is built on each call, so the three Add calls cannot collide
                // with keys from an earlier run.
                this.FirstCategoryPerPaymentType.Add(-2, 0);
                this.FirstCategoryPerPaymentType.Add(-3, 0);
                this.FirstCategoryPerPaymentType.Add(-4, 0);
            }
            
            /// <summary>
            /// Brings debt-with-balance and overdraft-interest categories into line with their
            /// linked account: the link is dropped and the debt kind set to "N" when there is no
            /// other account, the account row is gone, or its AccountGroup is 0; otherwise the
            /// account's DefaultCategoryID is pointed back at this category.
            /// </summary>
            public void CheckDebt() {
                foreach (CategoryRow c in this.Rows) {
                    if (c.RowState != DataRowState.Deleted) {
                        if (c.IsDebtWithBalance || c.CategoryDebt==ECategoryDebt.Account_ODInterest) {
                            if (c.IsOtherAccountIDNull()) {
                                c.CategoryDebtID = "N";
                            } else if (c.AccountRowByAccount_CategoryOther == null) {
                                c.SetOtherAccountIDNull();
                                c.CategoryDebtID = "N";
                            } else if (c.AccountRowByAccount_CategoryOther.AccountGroup == 0) {
                                c.SetOtherAccountIDNull();
                                c.CategoryDebtID = "N";
                            } else if ((c.AccountRowByAccount_CategoryOther.CategoryRow == null || !c.AccountRowByAccount_CategoryOther.DefaultCategoryID.Equals(c.CategoryID))) {
                                c.AccountRowByAccount_CategoryOther.DefaultCategoryID = c.CategoryID;
                            }
                            // After the checks, a debt kind of "A" is turned into "N".
                            if (c.CategoryDebtID == "A") { c.CategoryDebtID = "N"; }
                        }
                    }
                }
            }
            
            /// <summary>
            /// Attaching twice registers each handler twice; removal works with new delegate
            /// instances because delegates compare equal on target and method.
            /// </summary>
            public void SwitchHandlersActive(bool IsActive) {
                if (IsActive) {
                    this.TableNewRow += new DataTableNewRowEventHandler(Category_NewRow);
                    this.CategoryRowChanging += new CategoryRowChangeEventHandler(Category_RowChanging);
                    this.CategoryRowDeleted += new CategoryRowChangeEventHandler(Category_RowDeleted);
                    this.CategoryRowDeleting += new CategoryRowChangeEventHandler(Category_RowDeleting);
                    this.CategoryRowChanged += new CategoryRowChangeEventHandler(Category_RowChanged);
                    this.ColumnChanged += new DataColumnChangeEventHandler(Category_ColumnChanged);
                } else {
                    this.TableNewRow -= new DataTableNewRowEventHandler(Category_NewRow);
                    this.CategoryRowChanging -= new CategoryRowChangeEventHandler(Category_RowChanging);
                    this.CategoryRowDeleted -= new CategoryRowChangeEventHandler(Category_RowDeleted);
                    this.CategoryRowDeleting -= new CategoryRowChangeEventHandler(Category_RowDeleting);
                    this.ColumnChanged -= new DataColumnChangeEventHandler(Category_ColumnChanged);
                    this.CategoryRowChanged -= new CategoryRowChangeEventHandler(Category_RowChanged);
                }
            }
            
            /// <summary>
            /// A null argument always raises the event; otherwise the row's
            /// ChangeRequiresNotification flag decides, which lets edits to display-only columns
            /// pass silently.
            /// </summary>
            public void NotifyChange(CategoryRowChangeEvent e) {
                if (e==null || e.Row.ChangeRequiresNotification) {
                if ((this.categoryChanged != null)) {
                        categoryChanged(this, new System.EventArgs());
                }
                }
            }
            
            /// <summary>
            /// Each new row gets LastID + 1, e.g. LastID 41 gives CategoryID 42 and leaves LastID
            /// at 42.
            /// </summary>
            internal void Category_NewRow(object sender, DataTableNewRowEventArgs e) {
                LastID += 1;
                CategoryRow cr = (CategoryRow)e.Row; 
                e.Row[CategoryIDColumn] = LastID;
                // The row starts silent; Category_ColumnChanged turns the flag back on for columns
                // that matter.
                cr.ChangeRequiresNotification = false;
                cr.PreviousHeading=cr.HeadingRow;
            }
            
            private void Category_RowChanging(object sender, CategoryRowChangeEvent e) {

            }
            
            /// <summary>
            /// Picks an account for a transaction detail from the allowed list: first an account
            /// used by any schedule detail of the same category, else one used by an existing
            /// non-journal transaction detail of that category. If nothing matches, AccountID is
            /// left unchanged; with Warn set, the chosen account is flagged on the AccountID
            /// column.
            /// </summary>
            public static void AssignCategoryAccountFromdata(BudDS ds, TranDetailRow td, List<AccountRow> AccountList, bool Warn) {
                if (td.IsCategoryIDNull()) { return; }
                ScheduleDetailDataTable sdt = ds.ScheduleDetail;
                // The category ID is numeric, so it is concatenated straight into the Select
                // filter without quotes.
                foreach (DataRow dr in sdt.Select("CategoryID=" + td.CategoryID)) {
                    ScheduleDetailRow sd = (ScheduleDetailRow)dr;
                    if (AccountList.Contains((sd.AccountRow))) {
                        td.AccountID = sd.AccountID;
                        if (Warn) { td.SetColumnError("AccountID", "Non-default account assigned, because of selected accounts"); }
                        return;
                    }
                }
                TranDetailDataTable tdt = ds.TranDetail;
                foreach (DataRow dr in tdt.Select("CategoryID=" + td.CategoryID)) {
                    TranDetailRow trd = (TranDetailRow)dr;
                    if (trd.AccountRow.AccountType!=EAccountType.Journal && AccountList.Contains((trd.AccountRow))) {
                        td.AccountID = trd.AccountID;
                        if (Warn) { td.SetColumnError("AccountID", "Non-default account assigned, because of selected accounts"); }
                        break;
                    }
                }
            }
            
            /// <summary>
            /// Starting category per payment type, reset by Initialise.
            /// </summary>
            private Dictionary<short, short> FirstCategoryPerPaymentType;
            
            /// <summary>
            /// Row whose LongCOSpend just changed; Category_RowChanged checks and clears it to
            /// choose the heavier schedule notification and re-forecast.
            /// </summary>
            private CategoryRow NotifySchedule;
            
            /// <summary>
            /// Runs after each column write. Writing another column from here raises ColumnChanged
            /// again for that column, so the cases below must settle on a value that no longer
            /// triggers a further write.
            /// </summary>
            private void Category_ColumnChanged(object sender, DataColumnChangeEventArgs e) {
                // Deleted or detached rows have no current values to read or adjust.
                if ((e.Row.RowState == DataRowState.Deleted | e.Row.RowState == DataRowState.Detached)) {
                    return;
                }
                // Cleared on every column change, so only a LongCOSpend edit made as the last
                // change before the row commits leads to the schedule notification.
                NotifySchedule = null;
                CategoryRow CategoryRow = (CategoryRow)e.Row;
                // Columns that matter leave this true; the cases below switch it off for display
                // or derived columns.
                CategoryRow.ChangeRequiresNotification = true;
                // A category type of "U" is kept consistent with the payment type: non-expense
                // categories become "I", and for expenses any non-zero debt kind is reset to "N".
                if (!CategoryRow.IsCategoryTypeIDNull() && CategoryRow.CategoryTypeID == "U") {
                    if (!CategoryRow.IsPaymentTypeIDNull() && CategoryRow.PaymentType != EPaymentType.Expenses) {
                        CategoryRow.CategoryTypeID = "I";
                    } else {
                        if (!CategoryRow.IsCategoryDebtIDNull() && CategoryRow.CategoryDebt != 0) { CategoryRow.CategoryDebtID = "N"; }
                    }
                }
                    switch (e.Column.ColumnName) {
                        case "Category":
                            // Keeps the linked account's name equal to the category name when the
                            // account has a non-zero AccountGroup.
                            if (!CategoryRow.IsOtherAccountIDNull() && CategoryRow.AccountRowByAccount_CategoryOther.AccountGroup != 0 && CategoryRow.AccountRowByAccount_CategoryOther.Account!=CategoryRow.Category) {
                            try {
                                CategoryRow.AccountRowByAccount_CategoryOther.Account = CategoryRow.Category;
                            } catch {
                                // If the account refuses the new name, the category name is put
                                // back to the account's name; this write re-enters here but then
                                // the names match, so it stops.
                                CategoryRow.Category = CategoryRow.AccountRowByAccount_CategoryOther.Account;
                            }
                        }
                            break;
                        case "InterestRate":
                            CategoryRow.ChangeRequiresNotification = false;
                            break;
                        case "Balance":
                            CategoryRow.ChangeRequiresNotification = false;
                            break;
                        case "Comment":
                            CategoryRow.ChangeRequiresNotification = false;
                            break;
                        case "nPeriods":
                            CategoryRow.ChangeRequiresNotification = false;
                            DefaultLongCarryPeriod(CategoryRow);
                            // Only rows still in Added state push their period count onto
                            // recurring schedules, those with a periodicity other than "O".
                            if (!CategoryRow.IsnPeriodsNull() && CategoryRow.RowState == DataRowState.Added) {
                                foreach (ScheduleDetailRow SDR in CategoryRow.GetScheduleDetailRows()) {
                                    if (SDR.RowState != DataRowState.Deleted) {
                                        if (!SDR.ScheduleRow.IsnPeriodsNull() && !SDR.ScheduleRow.IsPeriodicityNull() && SDR.ScheduleRow.Periodicity != "O" && SDR.ScheduleRow.nPeriods != CategoryRow.nPeriods) {
                                            SDR.ScheduleRow.nPeriods = CategoryRow.nPeriods;
                                        }
                                    }
                                }
                            }
                            break;
                        case "Periodicity":
                            CategoryRow.ChangeRequiresNotification = false;
                            // A periodicity without a count defaults to one period.
                            if (CategoryRow.IsnPeriodsNull()) { CategoryRow.nPeriods = 1; }
                            if (!CategoryRow.IsPeriodicityNull()) {
                                if (CategoryRow.RowState == DataRowState.Added) {
                                    if (CategoryRow.CategoryType != ECategoryType.LongCarryOver) {
                                        foreach (ScheduleDetailRow sd in CategoryRow.GetScheduleDetailRows()) {
                                            if (sd.RowState != DataRowState.Deleted) {
                                                // A schedule with no periodicity, or a recurring one
                                                // that differs, takes the category's periodicity;
                                                // one-off ("O") schedules are left alone.
                                                if (sd.ScheduleRow.IsPeriodicityNull()
                                                    || (!sd.ScheduleRow.IsPeriodicityNull() && (!sd.ScheduleRow.Periodicity.Equals(CategoryRow.Periodicity)) && !sd.ScheduleRow.Periodicity.Equals("O"))) {
                                                    sd.ScheduleRow.Periodicity = CategoryRow.Periodicity;
                                                }
                                            }
                                        }
                                    }
                                }
                                DefaultLongCarryPeriod(CategoryRow);
                            }
                            break;
                        case "DefaultAccountID":
                            CategoryRow.ChangeRequiresNotification = false;
                            // Transfer categories ("T") pair their two accounts through
                            // UpdateTransferAccount instead of copying one default account.
                            if (CategoryRow.PaymentTypeID == "T") {
                                UpdateTransferAccount(CategoryRow);
                            } else {
                                if (!CategoryRow.IsDefaultAccountIDNull()) {
                                    foreach (ScheduleDetailRow sd in CategoryRow.GetScheduleDetailRows()) {
                                        if (sd.RowState != DataRowState.Deleted) {
                                            // Only recurring schedule details whose account
                                            // differs are rewritten, which avoids raising change
                                            // events on rows already in line.
                                            if (!sd.ScheduleRow.IsPeriodicityNull() && sd.ScheduleRow.Periodicity != "O" && sd.AccountID != CategoryRow.DefaultAccountID) {
                                                sd.AccountID = CategoryRow.DefaultAccountID;
                                            }
                                        }
                                    }
                                }
                            }
                            CategoryRow.CheckPeriodAccount();
                            break;
                        case "OtherAccountID":
                            CategoryRow.ChangeRequiresNotification = false;
                            if (CategoryRow.PaymentTypeID == "T") {
                                UpdateTransferAccount(CategoryRow);
                            }
                            CategoryRow.CheckPeriodAccount();
                            break;
                        case "Website":
                            CategoryRow.ChangeRequiresNotification = false;
                            if (!CategoryRow.IsWebsiteNull() && !CategoryRow.Website.Contains("//")) { CategoryRow.Website = "http://" + CategoryRow.Website; }
                            break;
                        case "CategoryDebtID":
                            if (CategoryRow.IsTransfer) {
                                // Transfers can have no debt kind other than "N"; the handler
                                // returns here and lets the re-entered call for "N" finish the
                                // work.
                                if (CategoryRow.IsCategoryDebtIDNull() || CategoryRow.CategoryDebtID != "N") { CategoryRow.CategoryDebtID = "N"; return; }
                            }
                            if (CategoryRow.IsDebtOrInvest) {
                                // A debt or investment category needs a linked account; one is
                                // created when there is none or the linked account's AccountGroup
                                // is 0.
                                if (CategoryRow.IsOtherAccountIDNull() || CategoryRow.AccountRowByAccount_CategoryOther.AccountGroup == 0) {
                                    // Create new account

                                    try {
                                        BudDS ds = (BudDS)DataSet;
                                        AccountRow AR = ds.Account.NewAccountRow();
                                        // Overdraft interest gets type "O", other debts "L", and
                                        // investments "V".
                                        if (CategoryRow.CategoryDebt == ECategoryDebt.Account_ODInterest) {
                                            AR.AccountTypeID = "O";
                                        } else if (CategoryRow.IsDebt) {
                                            AR.AccountTypeID = "L";
                                        } else {
                                            AR.AccountTypeID = "V";
                                        }
                                        AR.Account = CategoryRow.Category;
                                        // The row is added before its back-link and the category's
                                        // link are set, since its AccountID is needed for the
                                        // category's OtherAccountID.
                                        ds.Account.Rows.Add(AR);
                                        AR.DefaultCategoryID = CategoryRow.CategoryID;
                                        CategoryRow.OtherAccountID = AR.AccountID;
                                        // The views' account outlines are rebuilt with it.
                                        ds.Account.NotifyChange();
                                    } catch {
                                        // If creating the account fails, the category falls back
                                        // to debt kind "N", which re-enters this case.
                                        CategoryRow.CategoryDebtID = "N";
                                    }
                                }
                                if (!CategoryRow.IsOtherAccountIDNull()) {
                                    // Aligns an existing account's type with the debt kind:
                                    // non-overdraft debt on a debit-balance account becomes "L",
                                    // overdraft interest on any other type becomes "O", group -1
                                    // accounts for an asset become "V", and group 1 accounts for a
                                    // non-asset become "L".
                                    if (CategoryRow.CategoryDebt != ECategoryDebt.Account_ODInterest && CategoryRow.AccountRowByAccount_CategoryOther.AccountType == EAccountType.AcDebitBalance) {
                                        // Change accounts to a debt or investment

                                        CategoryRow.AccountRowByAccount_CategoryOther.AccountTypeID = "L";
                                    }
                                    if (CategoryRow.CategoryDebt == ECategoryDebt.Account_ODInterest && CategoryRow.AccountRowByAccount_CategoryOther.AccountType != EAccountType.AcDebitBalance) {
                                        // Change accounts to a debt or investment

                                        CategoryRow.AccountRowByAccount_CategoryOther.AccountTypeID = "O";
                                    }
                                    if (CategoryRow.AccountRowByAccount_CategoryOther.AccountGroup == -1 && CategoryRow.CategoryDebt == ECategoryDebt.Asset) {
                                        // Change accounts to a debt or investment

                                        CategoryRow.AccountRowByAccount_CategoryOther.AccountTypeID = "V";
                                    }
                                    if (CategoryRow.AccountRowByAccount_CategoryOther.AccountGroup == 1 && CategoryRow.CategoryDebt != ECategoryDebt.Asset) {
                                        // Change accounts to a debt or investment

                                        CategoryRow.AccountRowByAccount_CategoryOther.AccountTypeID = "L";
                                    }
                                    // Changing the account type changes how balances accumulate,
                                    // so the whole history is recalculated from the earliest date.
                                    CategoryRow.AccountRowByAccount_CategoryOther.RecalculateFrom(DateTime.MinValue);
                                    CategoryRow.AccountRowByAccount_CategoryOther.Account = CategoryRow.AccountRowByAccount_CategoryOther.Account;
                                    // ensure name is recorded in debt accounts, eg on first opening

                                }
                            } else {
                                // When the category is no longer debt or investment, its dedicated
                                // account (group not 0) is deleted and the link cleared.
                                if (!CategoryRow.IsOtherAccountIDNull() && CategoryRow.AccountRowByAccount_CategoryOther.AccountGroup != 0) {
                                    CategoryRow.AccountRowByAccount_CategoryOther.Delete();
                                    CategoryRow.SetOtherAccountIDNull();
                                }
                            }
                            BudDS d = (BudDS)DataSet;
                            // Every path that changes the debt kind and reaches here asks the data
                            // set to re-forecast the category.
                            d.CategoryNeedsForecasting(CategoryRow);
                            break;
                        case "DefaultPartyID":
                            CategoryRow.ChangeRequiresNotification = false;
                            // A party ID of 0 is treated as no party and stored as null.
                            if (!CategoryRow.IsDefaultPartyIDNull() && CategoryRow.DefaultPartyID == 0) { CategoryRow.SetDefaultPartyIDNull(); }
                            if (!CategoryRow.IsDefaultPartyIDNull() && CategoryRow.RowState == DataRowState.Added) {
                                foreach (ScheduleDetailRow SDR in CategoryRow.GetScheduleDetailRows()) {
                                    if (SDR.RowState != DataRowState.Deleted) {
                                        // Only recurring schedules that already name a different
                                        // party are switched to the category's default party.
                                        if (!SDR.ScheduleRow.IsPeriodicityNull() && SDR.ScheduleRow.Periodicity != "O" && !SDR.ScheduleRow.IsPartyIDNull() && SDR.ScheduleRow.PartyID != CategoryRow.DefaultPartyID) {
                                            SDR.ScheduleRow.PartyID = CategoryRow.DefaultPartyID;
                                        }
                                    }
                                }
                            }
                            break;
                        case "CategoryTypeID":
                            CategoryRow.ChangeRequiresNotification = false;
                            // Transfer categories may only be of type "R" or "O"; any other type
                            // is changed to "O".
                            if (!CategoryRow.IsCategoryTypeIDNull() && !(CategoryRow.CategoryTypeID=="R" | CategoryRow.CategoryTypeID=="O") && CategoryRow.IsTransfer) {
                                CategoryRow.CategoryTypeID = "O";
                            }
                            foreach (ScheduleDetailRow s in CategoryRow.GetScheduleDetailRows()) {
                                if (s.RowState != DataRowState.Deleted) {
                                    // Frequency descriptions depend on the category type, so each
                                    // live schedule detail rebuilds its own.
                                    s.CalcFreqDescription();
                                }
                            }
                            CategoryRow.CheckPeriodAccount();
                            break;
                        case "HeadingID":
                            // A move between a transfer heading and a money heading is undone by
                            // restoring the previous heading; the change stays silent and
                            // re-enters this case with the old heading.
                            if (CategoryRow.PreviousHeading != null && CategoryRow.PreviousHeading.IsTransfer != CategoryRow.IsTransfer) {
                                // Stop heading Money->Transfer, or visa versa
                                CategoryRow.HeadingID = CategoryRow.PreviousHeading.HeadingID;
                            }
                            // Schedule and transaction details copy their payment type from the
                            // category, so both are refreshed after a heading change.
                            foreach (ScheduleDetailRow s in CategoryRow.GetScheduleDetailRows()) {
                                if (s.RowState != DataRowState.Deleted) {
                                    s.CopyPaymentTypeFromCategory();
                                }
                            }
                            foreach (TranDetailRow td in CategoryRow.GetTranDetailRows()) {
                                if (td.RowState != DataRowState.Deleted) {
                                    td.CopyPaymentTypeFromCategory();
                                }
                            }
                            break;
                        case "ReducePct":
                            CategoryRow.ChangeRequiresNotification = false;
                            // Percentages outside 0 to 50 are reset to 10, e.g. 75 or -5 become 10
                            // while 50 is kept.
                            if ((!CategoryRow.IsReducePctNull() && (CategoryRow.ReducePct < 0f | CategoryRow.ReducePct > 50f))) {
                                CategoryRow.ReducePct = 10f;
                            }
                            break;
                        case "IsNet":
                            BudDS budDS;
                            budDS = (BudDS)DataSet;
                            // Net versus gross affects how amounts are checked, so each schedule
                            // detail's amount is rechecked by the schedule detail table.
                            foreach (ScheduleDetailRow sd in CategoryRow.GetScheduleDetailRows()) {
                                budDS.ScheduleDetail.CheckAmount(sd);
                            }
                            break;
                        case "LongCOSpend":
                            CategoryRow.ChangeRequiresNotification = false;
                            // Each long carry-over transaction detail (TranSourceID 'L') of this
                            // category has its account recalculated from that detail's date.
                            foreach (DataRow dr in ((BudDS)DataSet).TranDetail.Select("CategoryID=" + CategoryRow.CategoryID + " AND TranSourceID='L'")) {
                                TranDetailRow trd = (TranDetailRow)dr;
                                trd.AccountRow.RecalculateFrom(trd.TranDate);
                            }
                            BudDS d1 = (BudDS)DataSet;
                            d1.CategoryNeedsForecasting(CategoryRow);
                            // Marks the row so Category_RowChanged sends a schedule notification
                            // and re-forecast instead of the plain category event.
                            this.NotifySchedule = CategoryRow;
                            break;
                    }
            }
            
            /// <summary>
            /// For long carry-over categories with a periodicity, copies the periodicity and period
            /// count (one when the category has none) onto every long carry-over transaction
            /// detail.
            /// </summary>
            private void DefaultLongCarryPeriod(CategoryRow ct) {
                    if (!ct.IsPeriodicityNull() && ct.CategoryType == ECategoryType.LongCarryOver) {
                        foreach (DataRow dr in ((BudDS)DataSet).TranDetail.Select("CategoryID=" + ct.CategoryID + " AND TranSourceID='L'")) {
                            TranDetailRow trd = (TranDetailRow)dr;
                            // IsUpatingDetails is raised around the two writes and lowered after,
                            // marking the parent transaction for the duration of the update.
                            trd.TransactionRow.IsUpatingDetails = true;
                            trd.Periodicity = ct.Periodicity;
                            if (ct.IsnPeriodsNull()) {
                                trd.nPeriods = 1;
                            } else {
                                trd.nPeriods = ct.nPeriods;
                            }
                            trd.TransactionRow.IsUpatingDetails = false;
                        }
                    }
            }
            
            /// <summary>
            /// For a newly added transfer category with both accounts set and exactly two schedule
            /// details, supplies whichever account neither detail uses yet.
            /// </summary>
            private void UpdateTransferAccount(CategoryRow ct) {
                    if (ct.IsDefaultAccountIDNull() || ct.IsOtherAccountIDNull()) { return; }
                    if (ct.RowState != DataRowState.Added) { return; }
                    // The count includes deleted detail rows, which the loops below skip.
                    if (ct.GetScheduleDetailRows().Length!=2) { return; }
                    bool HasDefault = false;
                    bool HasOther = false;
                    foreach (ScheduleDetailRow s in ct.GetScheduleDetailRows()) {
                        if (s.RowState != DataRowState.Deleted) {
                            if (s.AccountID == ct.DefaultAccountID) { HasDefault = true; }
                            if (s.AccountID == ct.OtherAccountID) { HasOther = true; }
                        }
                    }
                    // Example: default 5, other 7, details on 5 and 3 gives HasDefault true, so
                    // the detail on 3 moves to 7. If neither is present, every detail on another
                    // account is given the default account, since the flags are not updated inside
                    // this loop.
                    if (!HasDefault | !HasOther) {
                        foreach (ScheduleDetailRow sd in ct.GetScheduleDetailRows()) {
                            if (sd.RowState != DataRowState.Deleted) {
                                if (sd.AccountID != ct.DefaultAccountID && sd.AccountID != ct.OtherAccountID) {
                                    if (HasDefault) {
                                        sd.AccountID = ct.OtherAccountID;
                                    } else {
                                        sd.AccountID = ct.DefaultAccountID;
                                    }
                                }
                            }
                        }
                    }
            }
            
            /// <summary>
            /// Returns the first live category in table order with a positive ID and the given
            /// payment type, skipping the placeholder rows -1 and 0, or null if none.
            /// </summary>
            public CategoryRow GetCategoryOfPaymentType(EPaymentType PaymentType) {
                string PaymentTypeID = PaymentTypeDataTable.PaymentTypeID(PaymentType);
                foreach (CategoryRow c in this.Rows) {
                    if (c.RowState != DataRowState.Deleted && c.CategoryID > 0 && c.PaymentTypeID.Equals(PaymentTypeID)) {
                        return c;
                    }
                }
                return null;
            }
            
            /// <summary>
            /// A deleted or detached row always raises the event, whatever its notification flag
            /// says.
            /// </summary>
            private void Category_RowChanged(object sender, CategoryRowChangeEvent e) {
                if ((e.Row.RowState == DataRowState.Deleted || e.Row.RowState == DataRowState.Detached)) {
                    if ((this.categoryChanged != null)) {
                            categoryChanged(this, new System.EventArgs());
                    }
                    return;
                }
                // Unchanged rows, such as those just committed by AcceptChanges, need no
                // follow-up.
                if (e.Row.RowState == DataRowState.Unchanged) {
                    return;
                }
                // Exceptions from the period-account check and the heading lookup are ignored so
                // that the notification below still runs.
                try { e.Row.CheckPeriodAccount(); } catch {}
                try { e.Row.PreviousHeading = e.Row.HeadingRow; } catch { }
                // The NotifySchedule path sends the schedule table a change for this one category
                // ID, then re-forecasts all transactions.
                if ((this.NotifySchedule!=null && this.NotifySchedule==e.Row)) {
                    List<short> lsti = new List<short>();
                    lsti.Add(NotifySchedule.CategoryID);
                    this.NotifySchedule = null;
                    CategoryChangeEventArgs CCE = new CategoryChangeEventArgs(lsti);
                    ((BudDS)DataSet).Schedule.NotifyChange(CCE);
                    ((BudDS)DataSet).ForecastTransactions();
                } else {
                    this.NotifyChange(e);
                }
                // Re-armed after each commit so the next edit starts from the notifying state.
                e.Row.ChangeRequiresNotification = true;
            }
            
            /// <summary>
            /// Before the category goes, its transaction details, budget rows and schedule details
            /// are deleted; accounts with a non-zero AccountGroup are deleted too, and other
            /// accounts are only unlinked. The flag is set so Category_RowDeleted raises the event.
            /// </summary>
            private void Category_RowDeleting(object sender, CategoryRowChangeEvent e) {
                e.Row.ChangeRequiresNotification = true;
                foreach (TranDetailRow t in e.Row.GetTranDetailRows()) {
                    if (t.RowState != DataRowState.Deleted) { t.Delete(); }
                }
                foreach (BudgettedRow b in e.Row.GetBudgettedRows()) {
                    if (b.RowState != DataRowState.Deleted) { b.Delete(); }
                }
                foreach (ScheduleDetailRow sdr in e.Row.GetScheduleDetailRows()) {
                    if (sdr.RowState != DataRowState.Deleted) { sdr.Delete(); }
                }
                foreach (AccountRow accrw in e.Row.GetAccountRows()) {
                    if (accrw.AccountGroup != 0) {
                        accrw.Delete();
                    } else {
                        accrw.SetDefaultCategoryIDNull();
                    }
                }
            }
            
            private void Category_RowDeleted(object sender, CategoryRowChangeEvent e) {
                this.NotifyChange(e);
            }
            
            /// <summary>
            /// Unlike GetCategoryOfPaymentType, this does not skip rows with an ID of zero or
            /// below.
            /// </summary>
            public List<short> CategoriesOfPaymentType(EPaymentType pt) {
                List<short> lsti = new List<short>();
                foreach (CategoryRow ct in this.Rows) {
                    if (ct.RowState != DataRowState.Deleted && ct.PaymentType == pt) {
                        lsti.Add(ct.CategoryID);
                    }
                }
                return lsti;
            }
            
            /// <summary>
            /// A null list applies the recalculation date to every live category.
            /// </summary>
            public void NeedsRecalculatingFrom(DateTime ThisDate, List<short> CategoryIDs) {
                foreach (CategoryRow CT in this.Rows) {
                    if (CT.RowState != DataRowState.Deleted) {
                        if ((CategoryIDs==null || CategoryIDs.Contains(CT.CategoryID))) {
                            CT.NeedsRecalculatingFrom(ThisDate);
                        }
                    }
                }
            }
            
            /// <summary>
            /// Includes categories that report an annual budget for the date, and transfers
            /// whatever the result. The key sorts by budget, then by ID, e.g. budget 12.5 and ID 7
            /// give 12507. Two rows giving the same key make SortedList.Add throw.
            /// </summary>
            public List<CategoryRow> GetCategoriesSortedBudget(DateTime ThisDate) {
                SortedList<double, CategoryRow> lst = new SortedList<double, CategoryRow>();
                double AnnualBudget;
                foreach (CategoryRow CT in this.Rows) {
                    if (CT.RowState != DataRowState.Deleted) {
                        if (CT.AnnualBudget(ThisDate, out AnnualBudget) || (CT.PaymentTypeID == "T")) {
                            lst.Add(AnnualBudget * 1000 + CT.CategoryID, CT);
                        }
                    }
                }
                List<CategoryRow> lstR = new List<CategoryRow>();
                foreach (CategoryRow r in lst.Values) {
                    lstR.Add(r);
                }
                return lstR;
            }
            
            /// <summary>
            /// The key is the category name, optionally prefixed by the heading's Seq padded to
            /// three digits plus the heading name, and then by the payment type ID: type "E", Seq
            /// 4, heading "Home", category "Rent" gives "E004HomeRent". Equal keys make
            /// SortedList.Add throw.
            /// </summary>
            public List<CategoryRow> GetCategoriesSortedAlpha(bool blnSortByHeading, bool blnSortType) {
                SortedList<string, CategoryRow> lst = new SortedList<string, CategoryRow>();
                string sortstring;
                foreach (CategoryRow CT in this.Rows) {
                    if (CT.RowState != DataRowState.Deleted && CT.CategoryID>0) {
                        sortstring = CT.Category;
                        if (blnSortByHeading) {
                            sortstring = CT.HeadingRow.Seq.ToString("000") + CT.HeadingRow.Heading + CT.Category;
                        }
                        if (blnSortType) {
                            sortstring = CT.PaymentTypeID + sortstring;
                        }
                        lst.Add(sortstring, CT);
                    }
                }
                List<CategoryRow> lstR = new List<CategoryRow>();
                foreach (CategoryRow r in lst.Values) {
                    lstR.Add(r);
                }
                return lstR;
            }
            
            public List<CategoryForList> GetComboList(bool IncludeNewCategory, bool IncludeIncomeExpense, bool IncludeTransfer, bool IncludeCash) {
                // Passes -1, true for debt and false for the last two arguments to the
                // eight-argument overload.
                return this.GetComboList(IncludeNewCategory, IncludeIncomeExpense, IncludeTransfer, IncludeCash, -1, true, false, false);
            }
            
            public List<CategoryForList> GetComboList(bool IncludeNewCategory, bool IncludeIncomeExpense, bool IncludeTransfer, bool IncludeCash, bool IncludeDebt) {
                // Same as the four-flag form, except that debt categories follow IncludeDebt.
                return this.GetComboList(IncludeNewCategory, IncludeIncomeExpense, IncludeTransfer, IncludeCash, -1, IncludeDebt, false, false);
            }
        }
        
        public partial class PartyRow : global::System.Data.DataRow {

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "4.0.0.0")]
            public void SetPartyNull() {
                // Stores DBNull, so the party column then reads as null.
                this[this.tableParty.PartyColumn] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "4.0.0.0")]
            public ImportMatchRow[] GetImportMatchRows() {
                // Each child lookup returns an empty array when the table lacks the named
                // relation, and the related rows otherwise, so callers can iterate without a null
                // check.
                if ((this.Table.ChildRelations["FK_Party_ImportMatch"] == null)) {
                    return new ImportMatchRow[0];
                }
                else {
                    return ((ImportMatchRow[])(base.GetChildRows(this.Table.ChildRelations["FK_Party_ImportMatch"])));
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "4.0.0.0")]
            public ScheduleRow[] GetScheduleRows() {
                if ((this.Table.ChildRelations["PartySchedule"] == null)) {
                    return new ScheduleRow[0];
                }
                else {
                    return ((ScheduleRow[])(base.GetChildRows(this.Table.ChildRelations["PartySchedule"])));
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "4.0.0.0")]
            public BankPaymentRow[] GetBankPaymentRows() {
                if ((this.Table.ChildRelations["Party_BankPayment"] == null)) {
                    return new BankPaymentRow[0];
                }
                else {
                    return ((BankPaymentRow[])(base.GetChildRows(this.Table.ChildRelations["Party_BankPayment"])));
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "4.0.0.0")]
            public TransactionRow[] GetTransactionRows() {
                if ((this.Table.ChildRelations["PartyTransaction"] == null)) {
                    return new TransactionRow[0];
                }
                else {
                    return ((TransactionRow[])(base.GetChildRows(this.Table.ChildRelations["PartyTransaction"])));
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "4.0.0.0")]
            public CategoryRow[] GetCategoryRows() {
                if ((this.Table.ChildRelations["PartyCategory"] == null)) {
                    return new CategoryRow[0];
                }
                else {
                    return ((CategoryRow[])(base.GetChildRows(this.Table.ChildRelations["PartyCategory"])));
                }
            }
        }
    }
}
