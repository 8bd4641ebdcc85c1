using System;
using System.Collections.Generic;
using System.Data;

namespace BudgetBusiness {

    // Transactions, generation and balances.
    public partial class BudDS {

        /// <summary>
        /// Payments whose carry-over was deleted with the generated transactions; the next
        /// generation subtracts them again from the carry-overs it makes.
        /// </summary>
        private List<TranDetailRow> CarryOversToRelink = new List<TranDetailRow>();

        /// <summary>
        /// Generates the payments of the budget items that fall after FromDate, up to and
        /// including ToDate, so ToDate becomes the generated (planning) date. A from date on or
        /// after the to date generates nothing. Items in carry-over categories give carry-overs
        /// (source C), others scheduled payments (source S); all are generated (status G), except
        /// on a first run, when those up to today are already confirmed. The budgetted amounts
        /// of those dates are made again as well, for the same days as the payments.
        /// </summary>
        public void GenerateTransactions(DateTime FromDate, DateTime ToDate, bool DeleteFirst, bool Forecast, bool RecalcBalances, List<short> CategoryIDs, bool FirstRun, bool ExpireCarryOvers, bool SaveBeforeForecast = false) {
            if (DeleteFirst && FromDate < ToDate) {
                DeleteGeneratedTransactions(FromDate, ToDate, false, false, false, CategoryIDs);
            }
            // Expired carry-overs are removed with the handlers on, so that payments subtracted
            // from a long carry-over move to the accumulated one.
            if (ExpireCarryOvers) {
                this.ExpireCarryOvers();
            }
            newTrans = 0;
            bool[] Active = SwitchOffPayments();
            object CategoryDefault = TranDetail.CategoryIDColumn.DefaultValue;
            TranDetail.CategoryIDColumn.DefaultValue = DBNull.Value;
            try {
                List<ScheduleRow> Schedules = new List<ScheduleRow>();
                foreach (ScheduleRow sr in Schedule.Rows) {
                    if (sr.RowState != DataRowState.Deleted) {
                        Schedules.Add(sr);
                    }
                }
                foreach (ScheduleRow sr in Schedules) {
                    List<ScheduleDetailRow> Details = GetDetailsToGenerate(sr, CategoryIDs);
                    if (Details.Count == 0) {
                        continue;
                    }
                    if (FromDate >= ToDate) {
                        continue;
                    }
                    foreach (DateTime d in sr.PaymentDates(FromDate.Date.AddDays(1), ToDate.Date.AddDays(1))) {
                        AddGeneratedTransaction(sr, Details, d, FirstRun);
                    }
                }
            }
            finally {
                TranDetail.CategoryIDColumn.DefaultValue = CategoryDefault;
                SwitchBackPayments(Active);
            }
            RelinkCarryOvers();
            // What is budgetted for the new dates is kept too, to track the payments against.
            if (FromDate < ToDate) {
                DeleteBudgeted(FromDate, CategoryIDs);
                GenerateBudgetted(FromDate, ToDate, CategoryIDs, FirstRun);
            }
            if (CategoryIDs == null && Settings[0].GeneratedDate != ToDate) {
                Settings[0].GeneratedDate = ToDate;
            }
            foreach (AccountRow ar in Account.Rows) {
                if (ar.RowState != DataRowState.Deleted) {
                    ar.RecalculateFrom(FromDate);
                }
            }
            if (SaveBeforeForecast && HasChanges()) {
                SaveDSAll();
            }
            if (Forecast) {
                if (CategoryIDs == null) {
                    AllNeedForecasting(true);
                }
                else {
                    ForecastTransactions(CategoryIDs, false);
                }
                foreach (AccountRow ar in Account.Rows) {
                    if (ar.RowState != DataRowState.Deleted) {
                        ar.RecalculateForecast();
                    }
                }
            }
            if (RecalcBalances) {
                Account.ReCalcBalances();
            }
        }

        /// <summary>
        /// Switches off the handlers of the payment tables (details, transactions, accounts) that
        /// are on, and tells which were on.
        /// </summary>
        private bool[] SwitchOffPayments() {
            bool[] Active = { TranDetail.AreHandlersActive, Transaction.AreHandlersActive, Account.AreHandlersActive };
            if (Active[0]) {
                TranDetail.SwitchHandlersActive(false);
            }
            if (Active[1]) {
                Transaction.SwitchHandlersActive(false);
            }
            if (Active[2]) {
                Account.SwitchHandlersActive(false);
            }
            return Active;
        }

        private void SwitchBackPayments(bool[] Active) {
            if (Active[0]) {
                TranDetail.SwitchHandlersActive(true);
            }
            if (Active[1]) {
                Transaction.SwitchHandlersActive(true);
            }
            if (Active[2]) {
                Account.SwitchHandlersActive(true);
            }
        }

        /// <summary>
        /// The included details of a schedule with an amount, in DetailID order so that transfer
        /// halves stay paired; none when no detail is in CategoryIDs (null for all categories).
        /// </summary>
        private List<ScheduleDetailRow> GetDetailsToGenerate(ScheduleRow sr, List<short> CategoryIDs) {
            List<ScheduleDetailRow> Details = new List<ScheduleDetailRow>();
            bool InCategories = (CategoryIDs == null);
            bool HasAmount = false;
            foreach (ScheduleDetailRow sd in sr.GetScheduleDetailRows()) {
                if (sd.RowState == DataRowState.Deleted || sd.IsCategoryIDNull() || sd.IsAccountIDNull() || (!sd.IsIncludeNull() && !sd.Include)) {
                    continue;
                }
                if (CategoryIDs != null && CategoryIDs.Contains(sd.CategoryID)) {
                    InCategories = true;
                }
                if (!sd.IsAmountNull() && sd.Amount != 0) {
                    HasAmount = true;
                }
                Details.Add(sd);
            }
            if (!InCategories || !HasAmount) {
                Details.Clear();
            }
            Details.Sort(delegate(ScheduleDetailRow a, ScheduleDetailRow b) { return a.DetailID.CompareTo(b.DetailID); });
            return Details;
        }

        /// <summary>
        /// Adds one generated transaction of a schedule on Date, with a detail for each of its
        /// details. Table handlers are off while this runs.
        /// </summary>
        private void AddGeneratedTransaction(ScheduleRow sr, List<ScheduleDetailRow> Details, DateTime Date, bool FirstRun) {
            TransactionRow tr = Transaction.NewTransactionRow();
            tr.TranDate = Date;
            if (!sr.IsPartyIDNull()) {
                tr.PartyID = sr.PartyID;
            }
            tr.Description = sr.IsDescriptionNull() ? "" : sr.Description;
            tr.Reference = sr.IsReferenceNull() ? "" : sr.Reference;
            tr.Periodicity = sr.IsPeriodicityNull() ? "O" : sr.Periodicity;
            tr.nPeriods = sr.nPeriodsValue;
            bool CarryOver = false;
            foreach (ScheduleDetailRow sd in Details) {
                if (sd.CategoryRow.IsCarryOver && (sd.CategoryRow.PaymentTypeID == "E" || sd.CategoryRow.PaymentTypeID == "A")) {
                    CarryOver = true;
                }
            }
            tr.TranSourceID = CarryOver ? "C" : "S";
            tr.TranStatusID = (FirstRun && Date <= DateTime.Today) ? "C" : "G";
            Transaction.Rows.Add(tr);
            tr.IsUpatingDetails = true;
            TranDetail.TranIDColumn.DefaultValue = tr.TranID;
            foreach (ScheduleDetailRow sd in Details) {
                TranDetailRow td = TranDetail.NewTranDetailRow();
                td.TranID = tr.TranID;
                td.AccountID = sd.AccountID;
                td.CategoryID = sd.CategoryID;
                td.PaymentTypeID = sd.CategoryRow.PaymentTypeID;
                td.Amount = (float)Math.Round(sd.AmountOn(Date), 2);
                td.DetailDescription = sd.IsDetailDescriptionNull() ? "" : sd.DetailDescription;
                if (!sd.IsInterestRateNull()) {
                    td.InterestRate = sd.InterestRate;
                }
                td.CopyDataFromTransaction();
                td.CalcAmounts();
                TranDetail.Rows.Add(td);
            }
            tr.CalcIsSplit();
            tr.IsUpatingDetails = false;
            newTrans++;
        }

        /// <summary>
        /// Removes the carry-overs whose period has ended by today. What is left of one in a long
        /// carry-over category is added to the category's accumulated carry-over first.
        /// </summary>
        private void ExpireCarryOvers() {
            List<TranDetailRow> Expired = new List<TranDetailRow>();
            foreach (DataRow dr in TranDetail.Select("IsCarryOver AND TranSourceID='C'")) {
                TranDetailRow td = (TranDetailRow)dr;
                if (td.TransactionRow.EndDate <= DateTime.Today) {
                    Expired.Add(td);
                }
            }
            foreach (TranDetailRow td in Expired) {
                if (td.RowState == DataRowState.Deleted || td.RowState == DataRowState.Detached) {
                    continue;
                }
                if (td.CategoryRow.CategoryType == ECategoryType.LongCarryOver && td.Amount != 0) {
                    TranDetail.GetLongCarryOver(td.CategoryRow, DateTime.Today, DateTime.MinValue, td).UpdateLongCarryOver(td.Amount);
                }
                TransactionRow tr = td.TransactionRow;
                td.Delete();
                if (tr.RowState != DataRowState.Deleted && tr.RowState != DataRowState.Detached && tr.GetTranDetailRows().Length == 0) {
                    tr.Delete();
                }
            }
        }

        /// <summary>
        /// Subtracts again the payments whose carry-over was deleted, from the carry-overs now
        /// covering them.
        /// </summary>
        private void RelinkCarryOvers() {
            List<TranDetailRow> Relink = CarryOversToRelink;
            CarryOversToRelink = new List<TranDetailRow>();
            foreach (TranDetailRow td in Relink) {
                if (td.RowState == DataRowState.Deleted || td.RowState == DataRowState.Detached || !td.IsCarryoverIDNull()) {
                    continue;
                }
                Dictionary<TranDetailRow, TranDetailRow> CarryOvers = td.TransactionRow.FindCarryOvers();
                if (CarryOvers.ContainsKey(td)) {
                    td.SubtractFromBudget(CarryOvers[td]);
                }
            }
        }

        public void DeleteGeneratedTransactions(DateTime FromDate, bool Confirmed, bool CarryOvers, bool Forecast, List<short> CategoryIDs) {
            // Nothing generated is left after FromDate, so generation starts again from there, and
            // the payments are forecast from there.
            if (CategoryIDs == null && Settings[0].GeneratedDate > FromDate) {
                Settings[0].GeneratedDate = FromDate;
            }
            DeleteGeneratedTransactions(FromDate, DateTime.MaxValue, Confirmed, CarryOvers, Forecast, CategoryIDs);
            DeleteBudgeted(FromDate, CategoryIDs);
        }

        /// <summary>
        /// Deletes the transactions generated from budget items (sources S, B and C) dated after
        /// FromDate up to and including ToDate, in CategoryIDs (null for all). Confirmed ones go
        /// too when Confirmed is set, the accumulated (long) carry-overs when CarryOvers is set;
        /// payments entered or imported and balance adjustments are kept. With Forecast the
        /// payments are forecast again and the balances recalculated.
        /// </summary>
        public void DeleteGeneratedTransactions(DateTime FromDate, DateTime ToDate, bool Confirmed, bool CarryOvers, bool Forecast, List<short> CategoryIDs) {
            List<TransactionRow> ToDelete = new List<TransactionRow>();
            foreach (TransactionRow tr in Transaction.Rows) {
                if (tr.RowState == DataRowState.Deleted || tr.RowState == DataRowState.Detached) {
                    continue;
                }
                if (tr.TranDate <= FromDate || tr.TranDate > ToDate) {
                    continue;
                }
                if (IsGenerated(tr, Confirmed, CarryOvers) && InCategories(tr, CategoryIDs)) {
                    ToDelete.Add(tr);
                }
            }
            if (ToDelete.Count == 0) {
                return;
            }
            bool[] Active = SwitchOffPayments();
            List<AccountRow> Accounts = new List<AccountRow>();
            List<int> Deleted = new List<int>();
            try {
                foreach (TransactionRow tr in ToDelete) {
                    foreach (TranDetailRow td in tr.GetTranDetailRows()) {
                        if (td.AccountRow != null && !Accounts.Contains(td.AccountRow)) {
                            Accounts.Add(td.AccountRow);
                        }
                        if (!td.IsCategoryIDNull() && td.CategoryRow.IsDebtOrInvest && td.CategoryRow.AccountRowByAccount_CategoryOther != null
                                && !Accounts.Contains(td.CategoryRow.AccountRowByAccount_CategoryOther)) {
                            Accounts.Add(td.CategoryRow.AccountRowByAccount_CategoryOther);
                        }
                        Deleted.Add(td.DetailID);
                        td.Delete();
                    }
                    tr.Delete();
                }
                // Payments subtracted from a deleted carry-over lose the link; they are
                // subtracted again from the carry-overs generated next.
                foreach (TranDetailRow td in TranDetail.Rows) {
                    if (td.RowState != DataRowState.Deleted && !td.IsCarryoverIDNull() && Deleted.Contains(td.CarryoverID)) {
                        td.SetCarryoverIDNull();
                        CarryOversToRelink.Add(td);
                    }
                }
            }
            finally {
                SwitchBackPayments(Active);
            }
            foreach (AccountRow ar in Accounts) {
                ar.RecalculateFrom(FromDate);
            }
            if (Forecast) {
                if (CategoryIDs == null) {
                    AllNeedForecasting(true);
                }
                else {
                    ForecastTransactions(CategoryIDs, false);
                }
                foreach (AccountRow ar in Account.Rows) {
                    if (ar.RowState != DataRowState.Deleted) {
                        ar.RecalculateForecast();
                    }
                }
                Account.ReCalcBalances();
            }
        }

        /// <summary>
        /// A transaction made from budget items: source S, B or C, not imported, not an
        /// adjustment. Confirmed ones count when Confirmed is set, the accumulated (long, L)
        /// carry-overs when CarryOvers is set.
        /// </summary>
        private static bool IsGenerated(TransactionRow tr, bool Confirmed, bool CarryOvers) {
            string Source = tr.IsTranSourceIDNull() ? "U" : tr.TranSourceID;
            string Status = tr.IsTranStatusIDNull() ? "U" : tr.TranStatusID;
            if (Source == "A" || Status == "T" || Source == "U" || Source == "I" || tr.IsImported) {
                return false;
            }
            if (Source == "L") {
                return CarryOvers;
            }
            if (Status == "C") {
                return Confirmed;
            }
            return true;
        }

        private static bool InCategories(TransactionRow tr, List<short> CategoryIDs) {
            if (CategoryIDs == null) {
                return true;
            }
            foreach (TranDetailRow td in tr.GetTranDetailRows()) {
                if (!td.IsCategoryIDNull() && CategoryIDs.Contains(td.CategoryID)) {
                    return true;
                }
            }
            return false;
        }

        /// <summary>
        /// Clears the recorded and/or forecast balances of every account dated before FromDate
        /// (DateTime.MaxValue clears them all), and with LastKnown the recent balances dated
        /// before it.
        /// </summary>
        public void ClearAccountBalances(DateTime FromDate, bool Recorded, bool Forecast, bool LastKnown) {
            foreach (AccountRow ar in Account.Rows) {
                if (ar.RowState == DataRowState.Deleted) {
                    continue;
                }
                if (Recorded) {
                    ClearBefore(ar.RecordedBalances, FromDate);
                }
                if (Forecast) {
                    ClearBefore(ar.ForecastBalances, FromDate);
                }
                if (LastKnown && !ar.IsLastKnownDateNull() && ar.LastKnownDate < FromDate) {
                    ar.ClearLastKnown();
                }
            }
        }

        private static void ClearBefore(SortedList<DateTime, float> Balances, DateTime FromDate) {
            while (Balances.Count > 0 && Balances.Keys[0] < FromDate) {
                Balances.RemoveAt(0);
            }
        }

        /// <summary>
        /// Counts the generated payments after FromDate that regenerating would delete or
        /// replace: [0] the confirmed ones, [1] the edited (adjusted) ones, with the date of the
        /// latest of each.
        /// Without a fixed date only those up to today count.
        /// </summary>
        public int[] CountConfirmed(BudDS ds, DateTime FromDate, List<short> CategoryIDs, out DateTime LastAdjDate, out DateTime LastConfDate, bool DateFixed) {
            int[] Count = new int[2];
            LastAdjDate = FromDate;
            LastConfDate = FromDate;
            foreach (TransactionRow tr in ds.Transaction.Rows) {
                if (tr.RowState == DataRowState.Deleted || tr.IsTranStatusIDNull()) {
                    continue;
                }
                if (tr.TranDate <= FromDate || (!DateFixed && tr.TranDate > DateTime.Today)) {
                    continue;
                }
                if (!IsGenerated(tr, true, false) || !InCategories(tr, CategoryIDs)) {
                    continue;
                }
                if (tr.TranStatusID == "C") {
                    Count[0]++;
                    if (tr.TranDate > LastConfDate) {
                        LastConfDate = tr.TranDate;
                    }
                }
                else if (tr.TranStatusID == "E") {
                    Count[1]++;
                    if (tr.TranDate > LastAdjDate) {
                        LastAdjDate = tr.TranDate;
                    }
                }
            }
            return Count;
        }

        /// <summary>
        /// The date a payment is delayed to: the day after it, or, for one already tracked (on or
        /// before the track-to date in history mode, today otherwise), the day after that.
        /// </summary>
        public DateTime DelayDate(DateTime TranDate) {
            DateTime Tracked = DateTime.Today;
            if (HistoryMode && !CurrentSettings.IsTrackToDateNull()) {
                Tracked = CurrentSettings.TrackToDate;
            }
            if (TranDate > Tracked) {
                Tracked = TranDate;
            }
            return Tracked.Date.AddDays(1);
        }

        /// <summary>
        /// Switches the change handlers of all the tables that keep each other up to date.
        /// </summary>
        public void SwitchHandlers(bool IsActive) {
            Category.SwitchHandlersActive(IsActive);
            ScheduleDetail.SwitchHandlersActive(IsActive);
            TranDetail.SwitchHandlersActive(IsActive);
            Transaction.SwitchHandlersActive(IsActive);
            Account.SwitchHandlersActive(IsActive);
        }

        /// <summary>
        /// Makes sure the file has its set of calculations, unless it was removed.
        /// </summary>
        private void GetCalcs() {
            if (filename == null || Calcs.ContainsKey(filename) || CalcsRemoved.Contains(filename)) {
                return;
            }
            Calcs.Add(filename, new Dictionary<String, String>());
        }
    }

    public partial class BudDS {

        public partial class TransactionDataTable {

            private bool Notifying;

            /// <summary>
            /// Adds a transaction of one detail on TranDate for Amount, entered by the user (source
            /// U, not yet confirmed). A CategoryID of -1 takes the first category of the payment
            /// type. An AccountID of -1 takes the category's account when ApplyCategoryAccount is
            /// set, otherwise the default account; with ApplyCategoryAccount the category's account
            /// replaces the one given.
            /// </summary>
            public TranDetailRow AddTransaction(EPaymentType pt, short CategoryID, bool ApplyCategoryAccount, short AccountID, DateTime TranDate, float Amount) {
                BudDS ds = (BudDS)this.DataSet;
                if (CategoryID == -1) {
                    CategoryRow FirstCategory = ds.Category.GetCategoryOfPaymentType(pt);
                    if (FirstCategory != null) {
                        CategoryID = FirstCategory.CategoryID;
                    }
                }
                CategoryRow Category = ds.Category.FindByCategoryID(CategoryID);
                if (AccountID == -1) {
                    if (ApplyCategoryAccount && Category != null && !Category.IsDefaultAccountIDNull()) {
                        AccountID = Category.DefaultAccountID;
                    }
                    else {
                        AccountID = ds.CurrentSettings.DefaultAccountID;
                    }
                }
                TransactionRow tr = this.NewTransactionRow();
                tr.TranDate = TranDate.Date;
                tr.TranStatusID = "U";
                tr.TranSourceID = "U";
                if (Category != null && !Category.IsPeriodicityNull()) {
                    tr.Periodicity = Category.Periodicity;
                    tr.nPeriods = Category.IsnPeriodsNull() ? (byte)1 : Category.nPeriods;
                }
                this.Rows.Add(tr);
                object CategoryDefault = ds.TranDetail.CategoryIDColumn.DefaultValue;
                object AccountDefault = ds.TranDetail.AccountIDColumn.DefaultValue;
                ds.TranDetail.TranIDColumn.DefaultValue = tr.TranID;
                ds.TranDetail.AccountIDColumn.DefaultValue = AccountID;
                ds.TranDetail.CategoryIDColumn.DefaultValue = (Category == null) ? (object)DBNull.Value : CategoryID;
                TranDetailRow td;
                try {
                    td = ds.TranDetail.NewTranDetailRow();
                }
                finally {
                    ds.TranDetail.CategoryIDColumn.DefaultValue = CategoryDefault;
                    ds.TranDetail.AccountIDColumn.DefaultValue = AccountDefault;
                }
                tr.IsUpatingDetails = true;
                td.TranID = tr.TranID;
                if (td.IsCategoryIDNull() && Category != null) {
                    td.CategoryID = CategoryID;
                }
                if (!ApplyCategoryAccount || td.IsAccountIDNull()) {
                    td.AccountID = AccountID;
                }
                if (Category != null) {
                    td.PaymentTypeID = Category.PaymentTypeID;
                }
                td.Amount = Amount;
                td.CopyDataFromTransaction();
                td.CalcAmounts();
                ds.TranDetail.Rows.Add(td);
                // A transfer is made of two halves: the category change makes the other one.
                if (td.IsTransfer) {
                    ds.TranDetail.CategoryChanged(td);
                }
                tr.IsUpatingDetails = false;
                tr.CalcIsSplit();
                td.PreviousCategory = td.CategoryRow;
                td.PreviousAccount = td.AccountRow;
                return td;
            }

            /// <summary>
            /// Deletes a transaction with all its details.
            /// </summary>
            public void DeleteTransaction(TransactionRow tr) {
                if (tr == null || tr.RowState == DataRowState.Deleted || tr.RowState == DataRowState.Detached) {
                    return;
                }
                foreach (TranDetailRow td in tr.GetTranDetailRows()) {
                    if (td.RowState != DataRowState.Deleted && td.RowState != DataRowState.Detached) {
                        td.BeingChangedWithOtherDetail = true;
                        td.Delete();
                    }
                }
                if (tr.RowState != DataRowState.Deleted && tr.RowState != DataRowState.Detached) {
                    tr.Delete();
                }
                NotifyChange();
            }

            /// <summary>
            /// Deletes the planned payments (status G, also E when IncludeEdited) dated from FromDate
            /// to ToDate. Carry-overs and irregular payments are not deleted but delayed, as
            /// uncommitted payments are.
            /// </summary>
            public void DeleteGenerated(DateTime FromDate, DateTime ToDate, bool IncludeEdited) {
                BudDS ds = (BudDS)this.DataSet;
                List<TransactionRow> Planned = new List<TransactionRow>();
                foreach (TransactionRow tr in this.Rows) {
                    if (tr.RowState == DataRowState.Deleted || tr.IsTranStatusIDNull()) {
                        continue;
                    }
                    if (tr.TranDate < FromDate.Date || tr.TranDate > ToDate.Date) {
                        continue;
                    }
                    if (tr.TranStatusID == "G" || (IncludeEdited && tr.TranStatusID == "E")) {
                        if (IsGenerated(tr, false, false)) {
                            Planned.Add(tr);
                        }
                    }
                }
                foreach (TransactionRow tr in Planned) {
                    bool Delay = false;
                    foreach (TranDetailRow td in tr.GetTranDetailRows()) {
                        if (td.IsCarryOver || (!td.IsCategoryIDNull() && td.CategoryRow.CategoryType == ECategoryType.Irregular && !tr.HasRegular)) {
                            Delay = true;
                        }
                    }
                    if (Delay) {
                        tr.Delay(ds.DelayDate(ToDate));
                    }
                    else {
                        DeleteTransaction(tr);
                    }
                }
                ds.Account.ReCalcBalances();
                NotifyChange();
            }

            /// <summary>
            /// True when every payment from From up to ToExcl is confirmed (or an adjustment).
            /// </summary>
            public bool AllConfirmed(DateTime From, DateTime ToExcl) {
                foreach (DataRow dr in this.Select(GetDateFilter(From, ToExcl))) {
                    TransactionRow tr = (TransactionRow)dr;
                    if (tr.IsTranStatusIDNull() || (tr.TranStatusID != "C" && tr.TranStatusID != "T")) {
                        return false;
                    }
                }
                return true;
            }

            /// <summary>
            /// The date of the latest confirmed payment, DateTime.MinValue when there is none.
            /// </summary>
            public DateTime LastestConfirmed() {
                DateTime Latest = DateTime.MinValue;
                foreach (DataRow dr in this.Select("TranStatusID='C'")) {
                    TransactionRow tr = (TransactionRow)dr;
                    if (!tr.IsTranDateNull() && tr.TranDate > Latest) {
                        Latest = tr.TranDate;
                    }
                }
                return Latest;
            }

            /// <summary>
            /// Totals the payments from From up to ToExcl in Accounts (null for all): [0] income,
            /// [1] expenses (as a positive amount), [2] the net change of all of them. Only confirmed
            /// payments count for the Confirmed data type. OneOff is -1 for all payments, 0 without
            /// one-offs, 1 for one-offs only. Transfers to or from accounts outside Accounts are
            /// added to Transfers[account][other account]; those inside it cancel out.
            /// </summary>
            public float[] Total(DateTime From, DateTime ToExcl, List<AccountRow> Accounts, EDataType DataType, sbyte OneOff, ref Dictionary<AccountRow, Dictionary<AccountRow, float>> Transfers) {
                float[] Totals = new float[3];
                if (Transfers == null) {
                    Transfers = new Dictionary<AccountRow, Dictionary<AccountRow, float>>();
                }
                foreach (DataRow dr in ((BudDS)this.DataSet).TranDetail.Select(GetDateFilter(From, ToExcl))) {
                    TranDetailRow td = (TranDetailRow)dr;
                    if (td.IsCategoryIDNull() || td.AccountRow == null || td.IsAccountIDNull()) {
                        continue;
                    }
                    if (Accounts != null && !Accounts.Contains(td.AccountRow)) {
                        continue;
                    }
                    if (DataType == EDataType.Confirmed && !td.IsConfirmed) {
                        continue;
                    }
                    if ((OneOff == 0 && td.OneOff == 1) || (OneOff == 1 && td.OneOff != 1)) {
                        continue;
                    }
                    if (td.IsTransfer) {
                        TranDetailRow Other = td.TransactionRow.OtherPartOfTransfer(td);
                        if (Accounts != null && Other != null && Other.AccountRow != null && !Accounts.Contains(Other.AccountRow)) {
                            if (!Transfers.ContainsKey(td.AccountRow)) {
                                Transfers.Add(td.AccountRow, new Dictionary<AccountRow, float>());
                            }
                            if (!Transfers[td.AccountRow].ContainsKey(Other.AccountRow)) {
                                Transfers[td.AccountRow].Add(Other.AccountRow, 0);
                            }
                            Transfers[td.AccountRow][Other.AccountRow] += td.Amount;
                        }
                    }
                    else if (td.PaymentType == EPaymentType.Income) {
                        Totals[0] += td.Amount;
                    }
                    else {
                        Totals[1] -= td.Amount;
                    }
                    Totals[2] += td.Amount;
                }
                return Totals;
            }

            /// <summary>
            /// Switches on or off the handler that gives new transactions their defaults.
            /// </summary>
            public void EnableNew(bool Active) {
                if (Active) {
                    this.TableNewRow += new DataTableNewRowEventHandler(this.Transaction_NewRow);
                }
                else {
                    this.TableNewRow -= new DataTableNewRowEventHandler(this.Transaction_NewRow);
                }
            }

            private void Transaction_NewRow(object sender, DataTableNewRowEventArgs e) {
                TransactionRow tr = (TransactionRow)e.Row;
                if (tr.IsTranDateNull()) {
                    tr.TranDate = DateTime.Today;
                }
                if (tr.IsTranStatusIDNull()) {
                    tr.TranStatusID = "U";
                }
                if (tr.IsTranSourceIDNull()) {
                    tr.TranSourceID = "U";
                }
            }

            /// <summary>
            /// Recalculates the balances the changes have made stale and tells the views that
            /// payments have changed.
            /// </summary>
            public void NotifyChange() {
                if (this.Notifying) {
                    return;
                }
                this.Notifying = true;
                try {
                    ((BudDS)this.DataSet).Account.ReCalcBalances();
                    if (this.OnTransactionChanged != null) {
                        this.OnTransactionChanged(this, EventArgs.Empty);
                    }
                }
                finally {
                    this.Notifying = false;
                }
            }

            /// <summary>
            /// A null argument always notifies; otherwise only when the detail asks for it.
            /// </summary>
            public void NotifyChange(TranDetailRowChangeEvent e) {
                if (e == null || e.Row.ChangeRequiresNotification) {
                    NotifyChange();
                }
            }

            private bool HandlersActive;

            internal bool AreHandlersActive {
                get { return this.HandlersActive; }
            }

            public void SwitchHandlersActive(bool IsActive) {
                this.HandlersActive = IsActive;
                if (IsActive) {
                    this.ColumnChanged += new DataColumnChangeEventHandler(this.Transaction_ColumnChanged);
                    this.TransactionRowChanged += new TransactionRowChangeEventHandler(this.Transaction_RowChanged);
                }
                else {
                    this.ColumnChanged -= new DataColumnChangeEventHandler(this.Transaction_ColumnChanged);
                    this.TransactionRowChanged -= new TransactionRowChangeEventHandler(this.Transaction_RowChanged);
                }
            }

            /// <summary>
            /// Carries a change of the transaction to its details, unless the change came from a
            /// detail (IsUpatingDetails).
            /// </summary>
            private void Transaction_ColumnChanged(object sender, DataColumnChangeEventArgs e) {
                if (e.Row.RowState == DataRowState.Deleted || e.Row.RowState == DataRowState.Detached) {
                    return;
                }
                TransactionRow tr = (TransactionRow)e.Row;
                if (tr.IsUpatingDetails) {
                    return;
                }
                tr.ChangeRequiresNotification = false;
                switch (e.Column.ColumnName) {
                    case "TranDate":
                        foreach (TranDetailRow td in tr.GetTranDetailRows()) {
                            if (td.IsTranDateNull() || td.TranDate != tr.TranDate) {
                                td.TranDate = tr.TranDate;
                            }
                        }
                        tr.ChangeRequiresNotification = true;
                        break;
                    case "Description":
                        foreach (TranDetailRow td in tr.GetTranDetailRows()) {
                            if (td.LongCOStatus == 0 && td.Description != tr.Description) {
                                td.Description = tr.Description;
                            }
                        }
                        break;
                    case "Reference":
                        foreach (TranDetailRow td in tr.GetTranDetailRows()) {
                            if (td.Reference != tr.Reference) {
                                td.Reference = tr.Reference;
                            }
                        }
                        break;
                    case "PartyID":
                    case "Periodicity":
                    case "nPeriods":
                        tr.IsUpatingDetails = true;
                        foreach (TranDetailRow td in tr.GetTranDetailRows()) {
                            td.CopyDataFromTransaction();
                        }
                        tr.IsUpatingDetails = false;
                        tr.ChangeRequiresNotification = e.Column.ColumnName != "PartyID";
                        break;
                    case "TranStatusID":
                    case "DueDate":
                    case "TranSourceID":
                        foreach (TranDetailRow td in tr.GetTranDetailRows()) {
                            if (td.AccountRow != null) {
                                td.AccountRow.RecalculateFrom(tr.TranDate);
                            }
                            td.RecalcDebt();
                        }
                        tr.ChangeRequiresNotification = true;
                        if (e.Column.ColumnName == "TranStatusID" && !tr.IsTranStatusIDNull() && tr.TranStatusID == "C" && this.OnConfirmation != null) {
                            this.OnConfirmation(tr, EventArgs.Empty);
                        }
                        break;
                }
            }

            private void Transaction_RowChanged(object sender, TransactionRowChangeEvent e) {
                if (e.Row.RowState == DataRowState.Deleted || e.Row.RowState == DataRowState.Detached || e.Row.IsUpatingDetails) {
                    return;
                }
                if (e.Row.ChangeRequiresNotification) {
                    NotifyChange();
                }
                e.Row.ChangeRequiresNotification = true;
            }
        }
    }

    public partial class BudDS {

        public partial class TransactionRow {

            /// <summary>
            /// True when a detail in a carry-over category, not itself a carry-over and not yet
            /// subtracted, could be subtracted from a carry-over. With Warn a detail already
            /// subtracted is marked as such.
            /// </summary>
            public bool CanBeSubtracted(bool Warn) {
                if (this.IsTranStatusIDNull() || this.TranStatusID == "T") {
                    return false;
                }
                bool Can = false;
                foreach (TranDetailRow td in this.GetTranDetailRows()) {
                    if (td.IsCategoryIDNull() || !td.CategoryRow.IsCarryOver || td.IsCarryOver) {
                        continue;
                    }
                    if (td.IsCarryoverIDNull()) {
                        Can = true;
                    }
                    else if (Warn) {
                        td.SetColumnError("CategoryID", "Already subtracted from a carry-over");
                    }
                }
                return Can;
            }

            /// <summary>
            /// True when a detail has been subtracted from a carry-over.
            /// </summary>
            public bool CanBeUnSubtracted() {
                foreach (TranDetailRow td in this.GetTranDetailRows()) {
                    if (!td.IsCarryoverIDNull()) {
                        return true;
                    }
                }
                return false;
            }

            /// <summary>
            /// Gives the amounts subtracted from carry-overs back to them. False when no carry-over
            /// was found.
            /// </summary>
            public bool UnSubtract() {
                BudDS ds = (BudDS)this.Table.DataSet;
                bool Found = false;
                foreach (TranDetailRow td in this.GetTranDetailRows()) {
                    if (td.IsCarryoverIDNull()) {
                        continue;
                    }
                    TranDetailRow CarryOver = ds.TranDetail.FindByDetailID(td.CarryoverID);
                    if (CarryOver != null && CarryOver.RowState != DataRowState.Deleted) {
                        CarryOver.BeingChangedWithOtherDetail = true;
                        CarryOver.UpdateCarryOver(td.Amount);
                        CarryOver.BeingChangedWithOtherDetail = false;
                        Found = true;
                    }
                    td.SetCarryoverIDNull();
                    td.SetColumnError("CategoryID", "");
                }
                if (Found) {
                    ds.Transaction.NotifyChange();
                }
                return Found;
            }

            /// <summary>
            /// The day after the period of this payment: one period of its periodicity on from its
            /// due (or transaction) date; a day on for a one-off.
            /// </summary>
            public DateTime EndDate {
                get {
                    DateTime Start = this.IsDueDateNull() ? this.TranDate : this.DueDate;
                    if (this.IsPeriodicityNull() || this.Periodicity == "O") {
                        return Start.Date.AddDays(1);
                    }
                    short n = (this.IsnPeriodsNull() || this.nPeriods == 0) ? (short)1 : this.nPeriods;
                    return BudDS.GetDate(Start.Date, 1, n, PeriodicitiesDataTable.Periodicity(this.Periodicity));
                }
            }

            /// <summary>
            /// The date one period of this payment before ThisDate; ThisDate itself for a one-off.
            /// </summary>
            public DateTime GetPreviousDate(DateTime ThisDate) {
                if (this.IsPeriodicityNull() || this.Periodicity == "O") {
                    return ThisDate;
                }
                short n = (this.IsnPeriodsNull() || this.nPeriods == 0) ? (short)1 : this.nPeriods;
                return BudDS.GetDate(ThisDate, -1, n, PeriodicitiesDataTable.Periodicity(this.Periodicity));
            }

            /// <summary>
            /// More than one payment besides the second halves of transfers.
            /// </summary>
            public bool HasMulti {
                get { return this.MainDetails.Count > 1; }
            }

            /// <summary>
            /// A detail is in a regular category.
            /// </summary>
            public bool HasRegular {
                get {
                    foreach (TranDetailRow td in this.GetTranDetailRows()) {
                        if (!td.IsCategoryIDNull() && td.CategoryRow.IsRegular) {
                            return true;
                        }
                    }
                    return false;
                }
            }

            public bool IsSplit {
                get {
                    TranDetailRow[] Details = this.GetTranDetailRows();
                    return Details.Length > 0 && Details[0].IsSplit;
                }
            }

            /// <summary>
            /// Every detail has a zero amount.
            /// </summary>
            public bool IsZero {
                get {
                    foreach (TranDetailRow td in this.GetTranDetailRows()) {
                        if (td.Amount != 0) {
                            return false;
                        }
                    }
                    return true;
                }
            }

            public bool OnceOnly {
                get { return !this.IsPeriodicityNull() && this.Periodicity == "O"; }
            }

            /// <summary>
            /// The detail paired with td in a journal (both halves in the journal account), by
            /// DetailID order as transfers are paired; null when td is not in a journal account or
            /// has no partner.
            /// </summary>
            public TranDetailRow OtherPartOfJournal(TranDetailRow td) {
                if (td == null || td.AccountRow == null || td.AccountRow.AccountType != EAccountType.Journal) {
                    return null;
                }
                SortedList<int, TranDetailRow> Parts = new SortedList<int, TranDetailRow>();
                foreach (TranDetailRow detail in this.GetTranDetailRows()) {
                    if (detail.AccountID == td.AccountID) {
                        Parts.Add(detail.DetailID, detail);
                    }
                }
                if (td.RowState == DataRowState.Detached && !Parts.ContainsKey(td.DetailID)) {
                    Parts.Add(td.DetailID, td);
                }
                int Index = Parts.IndexOfValue(td);
                if (Index < 0) {
                    return null;
                }
                if (Index % 2 == 1) {
                    return Parts.Values[Index - 1];
                }
                if (Index < Parts.Count - 1) {
                    return Parts.Values[Index + 1];
                }
                return null;
            }

            /// <summary>
            /// Describes the payment: the detail td, or for a split the whole transaction with its
            /// total; with AllowPart a split is described by td, marked as one part.
            /// </summary>
            public string SummaryDescription(TranDetailRow td, bool AllowPart) {
                if (!this.IsSplit) {
                    return td.SummaryDescription(false, false);
                }
                if (AllowPart) {
                    return td.SummaryDescription(false, false) + "*";
                }
                BudDS ds = (BudDS)this.Table.DataSet;
                string Desc = this.IsDescriptionNull() ? "" : this.Description.Trim();
                return ("Split " + Desc).Trim() + " " + ds.Currency + this.TotalAmount(td.AccountRow).ToString("#,##0.00 ");
            }
        }
    }

    public partial class BudDS {

        public partial class TranDetailDataTable {

            /// <summary>
            /// Marks the detail's account, and the account it was in before, for recalculation and
            /// passes the change on to the transactions, which tell the views.
            /// </summary>
            public void NotifyChange(TranDetailRowChangeEvent e) {
                if (e != null && e.Row.RowState != DataRowState.Deleted && e.Row.RowState != DataRowState.Detached
                        && !e.Row.IsAccountIDNull() && e.Row.AccountRow != null && !e.Row.IsTranDateNull()) {
                    e.Row.AccountRow.RecalculateFrom(e.Row.TranDate);
                    if (e.Row.PreviousAccount != null && e.Row.PreviousAccount != e.Row.AccountRow) {
                        e.Row.PreviousAccount.RecalculateFrom(e.Row.TranDate);
                    }
                }
                ((BudDS)this.DataSet).Transaction.NotifyChange(e);
            }
        }
    }

    public partial class BudDS {

        public partial class TranDetailRow {

            /// <summary>
            /// The interest part of the payment, 0 when there is none.
            /// </summary>
            public float AmountInt {
                get { return this.IsAmountInterestNull() ? 0 : this.AmountInterest; }
            }

            /// <summary>
            /// A payment in an interest category (overdraft interest or interest income).
            /// </summary>
            public bool IsInterest {
                get {
                    if (this.IsCategoryIDNull() || this.CategoryRow == null || this.CategoryRow.IsCategoryDebtIDNull()) {
                        return false;
                    }
                    return "IC".Contains(this.CategoryRow.CategoryDebtID);
                }
            }

            public bool IsOverDue {
                get { return !this.IsNull(this.tableTranDetail.OverdueColumn) && this.Overdue; }
            }

            /// <summary>
            /// Puts Amount into AmountIn (positive amounts) or AmountOut (zero and negative ones,
            /// as a positive value), the other left empty. The detail's handlers are held off
            /// meanwhile, since they would take Amount back from the column set.
            /// </summary>
            public void CalcAmounts() {
                TransactionRow tr = this.TransactionRow;
                bool Updating = false;
                if (tr != null) {
                    Updating = tr.IsUpatingDetails;
                    tr.IsUpatingDetails = true;
                }
                float a = this.IsAmountNull() ? 0 : this.Amount;
                if (a > 0) {
                    if (this.IsAmountInNull() || this.AmountIn != a) {
                        this.AmountIn = a;
                    }
                    if (!this.IsAmountOutNull()) {
                        this.SetAmountOutNull();
                    }
                }
                else {
                    if (this.IsAmountOutNull() || this.AmountOut != -a) {
                        this.AmountOut = -a;
                    }
                    if (!this.IsAmountInNull()) {
                        this.SetAmountInNull();
                    }
                }
                if (tr != null) {
                    tr.IsUpatingDetails = Updating;
                }
            }

            /// <summary>
            /// The two halves of a transfer must be in different accounts; the account is marked
            /// when they are not.
            /// </summary>
            public void CheckAccounts() {
                if (!this.IsTransfer || this.IsJournal) {
                    return;
                }
                TranDetailRow Other = this.TransactionRow.OtherPartOfTransfer(this);
                if (Other == null) {
                    return;
                }
                string Error = "";
                if (!this.IsAccountIDNull() && !Other.IsAccountIDNull() && this.AccountID == Other.AccountID) {
                    Error = "A transfer needs two different accounts";
                }
                this.SetColumnError("AccountID", Error);
                Other.SetColumnError("AccountID", Error);
            }

            /// <summary>
            /// Gives the payment td what this planned payment says about it: category, descriptions,
            /// payee, reference, period and its due date. With WithAmount the planned amount is
            /// kept as td's amount due.
            /// </summary>
            public void CopyDetailsTo(TranDetailRow td, bool WithAmount) {
                TransactionRow tr = td.TransactionRow;
                if (!this.IsCategoryIDNull() && (td.IsCategoryIDNull() || td.CategoryID != this.CategoryID)) {
                    td.CategoryID = this.CategoryID;
                }
                if (!this.IsDetailDescriptionNull() && this.DetailDescription != "") {
                    td.DetailDescription = this.DetailDescription;
                }
                bool Updating = tr.IsUpatingDetails;
                tr.IsUpatingDetails = true;
                TransactionRow trPlanned = this.TransactionRow;
                if ((tr.IsDescriptionNull() || tr.Description == "") && !trPlanned.IsDescriptionNull()) {
                    tr.Description = trPlanned.Description;
                }
                if (tr.IsPartyIDNull() && !trPlanned.IsPartyIDNull()) {
                    tr.PartyID = trPlanned.PartyID;
                }
                if ((tr.IsReferenceNull() || tr.Reference == "") && !trPlanned.IsReferenceNull()) {
                    tr.Reference = trPlanned.Reference;
                }
                if (!trPlanned.IsPeriodicityNull()) {
                    tr.Periodicity = trPlanned.Periodicity;
                }
                if (!trPlanned.IsnPeriodsNull()) {
                    tr.nPeriods = trPlanned.nPeriods;
                }
                if (tr.IsDueDateNull() && this.TranOrDueDate != tr.TranDate) {
                    tr.DueDate = this.TranOrDueDate;
                }
                if (WithAmount) {
                    td.AmountDue = this.Amount;
                }
                td.CopyDataFromTransaction();
                tr.IsUpatingDetails = Updating;
                if (td.AccountRow != null) {
                    td.AccountRow.RecalculateFrom(td.TranDate);
                }
            }

            /// <summary>
            /// This planned payment takes the imported payment td's amount, date and bank text; the
            /// planned date is kept as the due date.
            /// </summary>
            public void CopyFromImported(TranDetailRow td) {
                TransactionRow tr = this.TransactionRow;
                TransactionRow trImported = td.TransactionRow;
                DateTime OldDate = this.TranDate;
                bool Updating = tr.IsUpatingDetails;
                tr.IsUpatingDetails = true;
                if (tr.IsDueDateNull() && OldDate != trImported.TranDate) {
                    tr.DueDate = OldDate;
                }
                tr.TranDate = trImported.TranDate;
                if (!trImported.IsImportTextNull()) {
                    tr.ImportText = trImported.ImportText;
                }
                if (!trImported.IsTranSourceIDNull()) {
                    tr.TranSourceID = trImported.TranSourceID;
                }
                if ((tr.IsDescriptionNull() || tr.Description == "") && !trImported.IsDescriptionNull()) {
                    tr.Description = trImported.Description;
                }
                if (tr.IsPartyIDNull() && !trImported.IsPartyIDNull()) {
                    tr.PartyID = trImported.PartyID;
                }
                foreach (TranDetailRow part in tr.GetTranDetailRows()) {
                    if (part.TranDate != tr.TranDate) {
                        part.TranDate = tr.TranDate;
                    }
                }
                this.Amount = td.Amount;
                this.CalcAmounts();
                this.CopyDataFromTransaction();
                tr.IsUpatingDetails = Updating;
                if (this.AccountRow != null) {
                    this.AccountRow.RecalculateFrom(OldDate < tr.TranDate ? OldDate : tr.TranDate);
                }
            }

            /// <summary>
            /// Takes this payment's amount off the planned payment or carry-over tdBudget, and
            /// links them so that a later change or deletion of this payment adjusts it.
            /// </summary>
            public void SubtractFromBudget(TranDetailRow tdBudget) {
                if (tdBudget == null || tdBudget == this) {
                    return;
                }
                bool Changing = tdBudget.BeingChangedWithOtherDetail;
                tdBudget.BeingChangedWithOtherDetail = true;
                tdBudget.UpdateCarryOver(-this.Amount);
                tdBudget.BeingChangedWithOtherDetail = Changing;
                if (this.IsCarryoverIDNull() || this.CarryoverID != tdBudget.DetailID) {
                    this.CarryoverID = tdBudget.DetailID;
                }
                if (tdBudget.AccountRow != null) {
                    tdBudget.AccountRow.RecalculateFrom(tdBudget.TranDate);
                }
            }

            /// <summary>
            /// Adds Amount to what is left of this carry-over (or planned payment). A short
            /// carry-over that goes past zero is overspent: it keeps a zero amount with the
            /// overspend as its amount due.
            /// </summary>
            public void UpdateCarryOver(float Amount) {
                if (this.LongCOStatus > 0) {
                    UpdateLongCarryOver(Amount);
                    return;
                }
                TransactionRow tr = this.TransactionRow;
                bool Updating = tr.IsUpatingDetails;
                tr.IsUpatingDetails = true;
                float Remaining = this.Amount;
                if (Remaining == 0 && !this.IsAmountDueNull() && this.IsCarryOver) {
                    Remaining = this.AmountDue;
                }
                Remaining = (float)Math.Round(Remaining + Amount, 2);
                if (!this.IsAmountDueNull()) {
                    this.SetAmountDueNull();
                }
                this.SetColumnError("AmountOut", "");
                if (this.IsCarryOver && this.CategoryTypeID == "P" && Remaining * this.CategoryRow.PaymentTypeSign < 0) {
                    this.AmountDue = Remaining;
                    Remaining = 0;
                }
                if (this.Amount != Remaining) {
                    this.Amount = Remaining;
                }
                this.CalcAmounts();
                if (!this.IsAmountDueNull()) {
                    TranDetailDataTable.SetOverspent(this, ((BudDS)this.Table.DataSet).Currency);
                }
                tr.IsUpatingDetails = Updating;
                if (this.AccountRow != null) {
                    this.AccountRow.RecalculateFrom(this.TranDate);
                }
            }

            /// <summary>
            /// Adds Amount to this accumulated (long) carry-over and marks it when it has been
            /// overspent.
            /// </summary>
            public void UpdateLongCarryOver(float Amount) {
                TransactionRow tr = this.TransactionRow;
                bool Updating = tr.IsUpatingDetails;
                tr.IsUpatingDetails = true;
                if (Amount != 0) {
                    this.Amount = (float)Math.Round(this.Amount + Amount, 2);
                }
                this.CalcAmounts();
                this.SetColumnError("AmountOut", "");
                if (this.CategoryRow != null && this.Amount * this.CategoryRow.PaymentTypeSign < 0) {
                    this.SetColumnError("AmountOut", this.CategoryRow.Category + " long carry-over has been overspent by "
                        + ((BudDS)this.Table.DataSet).Currency + (-this.Amount * this.CategoryRow.PaymentTypeSign).ToString("#,##0.00") + ".");
                }
                tr.IsUpatingDetails = Updating;
                if (this.AccountRow != null) {
                    this.AccountRow.RecalculateFrom(this.TranDate);
                }
            }
        }
    }

    public partial class BudDS {

        public partial class AccountDataTable {

            private bool Recalculating;

            private bool ForecastWatched;

            /// <summary>
            /// Forecasts have changed: the forecast balances are calculated again when needed.
            /// </summary>
            private void Forecast_Changed(object sender, DataRowChangeEventArgs e) {
                foreach (AccountRow ar in this.Rows) {
                    ar.ForecastPending = true;
                }
            }

            /// <summary>
            /// After loading: finds each account's balance adjustments among its payments and has
            /// every balance calculated again.
            /// </summary>
            public void InitialiseBalances() {
                if (!this.ForecastWatched) {
                    BudDS ds = (BudDS)this.DataSet;
                    ds.Forecast.RowChanged += new DataRowChangeEventHandler(this.Forecast_Changed);
                    ds.Forecast.RowDeleted += new DataRowChangeEventHandler(this.Forecast_Changed);
                    this.ForecastWatched = true;
                }
                foreach (AccountRow ar in this.Rows) {
                    if (ar.RowState == DataRowState.Deleted) {
                        continue;
                    }
                    ar.FindAdjustments();
                    ar.RecalculateFrom(DateTime.MinValue);
                }
            }

            /// <summary>
            /// After payments from FromDate have been regenerated: finds the adjustments again and
            /// recalculates the balances from that date.
            /// </summary>
            public void InitRefreshBalances(DateTime FromDate) {
                foreach (AccountRow ar in this.Rows) {
                    if (ar.RowState == DataRowState.Deleted) {
                        continue;
                    }
                    ar.FindAdjustments();
                    ar.RecalculateFrom(FromDate);
                }
                ReCalcBalances();
            }

            /// <summary>
            /// Calculates the balances of the accounts whose payments or forecasts have changed,
            /// then their balances at the track-to date and today.
            /// </summary>
            public void ReCalcBalances() {
                if (this.Recalculating) {
                    return;
                }
                this.Recalculating = true;
                try {
                    List<AccountRow> Accounts = new List<AccountRow>();
                    foreach (AccountRow ar in this.Rows) {
                        if (ar.RowState != DataRowState.Deleted && ar.RowState != DataRowState.Detached) {
                            Accounts.Add(ar);
                        }
                    }
                    foreach (AccountRow ar in Accounts) {
                        if (ar.RecordedPending) {
                            ar.CalcRecordedBalances();
                        }
                    }
                    foreach (AccountRow ar in Accounts) {
                        if (ar.ForecastPending) {
                            ar.CalcForecastBalances();
                        }
                    }
                    BudDS ds = (BudDS)this.DataSet;
                    DateTime TrackToDate = ds.CurrentSettings.IsTrackToDateNull() ? DateTime.Today : ds.CurrentSettings.TrackToDate.Date;
                    foreach (AccountRow ar in Accounts) {
                        float ToDate = (float)Math.Round(ar.GetOpenBalance(TrackToDate.AddDays(1)), 2);
                        if (ar.IsBalanceToDateNull() || ar.BalanceToDate != ToDate) {
                            ar.BalanceToDate = ToDate;
                        }
                        float Today = (float)Math.Round(ar.GetOpenBalance(DateTime.Today), 2);
                        if (ar.IsBalanceTodayNull() || ar.BalanceToday != Today) {
                            ar.BalanceToday = Today;
                        }
                    }
                }
                finally {
                    this.Recalculating = false;
                }
            }

            /// <summary>
            /// Checks the links between debt and asset accounts and their categories, from both
            /// sides.
            /// </summary>
            public void CheckDebt() {
                BudDS ds = (BudDS)this.DataSet;
                ds.Category.CheckDebt();
                foreach (AccountRow ar in this.Rows) {
                    if (ar.RowState == DataRowState.Deleted || ar.IsAccountGroupNull() || ar.AccountGroup == (short)EAccountGroup.Activity) {
                        continue;
                    }
                    if (!ar.IsDefaultCategoryIDNull() && ar.CategoryRow == null) {
                        ar.SetDefaultCategoryIDNull();
                    }
                }
            }

            /// <summary>
            /// Forgets all calculated balances, so that each is calculated again.
            /// </summary>
            public void Reset() {
                foreach (AccountRow ar in this.Rows) {
                    if (ar.RowState == DataRowState.Deleted) {
                        continue;
                    }
                    ar.RecordedBalances.Clear();
                    ar.ForecastBalances.Clear();
                    ar.RecalculateFrom(DateTime.MinValue);
                }
            }

            public bool HasFavorites {
                get {
                    foreach (AccountRow ar in this.Rows) {
                        if (ar.RowState != DataRowState.Deleted && !ar.IsIsFavoriteNull() && ar.IsFavorite) {
                            return true;
                        }
                    }
                    return false;
                }
            }

            /// <summary>
            /// The accounts by group (0 accounts, -1 debts, 1 assets), each in name order. All
            /// three groups are always there.
            /// </summary>
            public Dictionary<short, List<AccountRow>> GetAccountsSorted() {
                Dictionary<short, List<AccountRow>> Groups = new Dictionary<short, List<AccountRow>>();
                Groups.Add(0, GetAccountsByDebt(0, false));
                Groups.Add(-1, GetAccountsByDebt(-1, false));
                Groups.Add(1, GetAccountsByDebt(1, false));
                return Groups;
            }

            /// <summary>
            /// The accounts of a group (0 accounts, -1 debts, 1 assets) in name order; with
            /// ActiveOnly only the debts and assets that are active.
            /// </summary>
            public List<AccountRow> GetAccountsByDebt(int AccountGroup, bool ActiveOnly) {
                List<AccountRow> Accounts = new List<AccountRow>();
                foreach (DataRow dr in this.Select("AccountGroup=" + AccountGroup.ToString(), "Account")) {
                    AccountRow ar = (AccountRow)dr;
                    if (ActiveOnly && AccountGroup != (short)EAccountGroup.Activity && !ar.IsActiveDebtOrInvest()) {
                        continue;
                    }
                    Accounts.Add(ar);
                }
                return Accounts;
            }

            /// <summary>
            /// Running balances of Accounts (null for all) from From up to ToExcl, starting at
            /// StartBalance (float.MinValue for the accounts' own balance at From): [0] up to the
            /// track-to date (today outside history mode), [1] the planned ones after it. When
            /// ColumnName is given, each payment's running balance is written into that column.
            /// Paused long carry-overs are left out with ExcludeAccumulated. EndBalance is the
            /// balance at the end.
            /// </summary>
            public Dictionary<DateTime, float>[] GetActualBalances(DateTime From, DateTime ToExcl, List<AccountRow> Accounts, string ColumnName, float StartBalance, ref float EndBalance, bool ExcludeAccumulated) {
                BudDS ds = (BudDS)this.DataSet;
                Dictionary<DateTime, float>[] Balances = new Dictionary<DateTime, float>[2];
                Balances[0] = new Dictionary<DateTime, float>();
                Balances[1] = new Dictionary<DateTime, float>();
                DateTime Tracked = DateTime.Today;
                if (ds.HistoryMode && !ds.CurrentSettings.IsTrackToDateNull()) {
                    Tracked = ds.CurrentSettings.TrackToDate.Date;
                }
                float Balance = StartBalance;
                if (StartBalance == float.MinValue) {
                    Balance = GetOpenBalance(Accounts, From);
                }
                Balances[From > Tracked ? 1 : 0][From] = Balance;
                List<TranDetailRow> Details = new List<TranDetailRow>();
                foreach (DataRow dr in ds.TranDetail.Select(GetDateFilter(From, ToExcl))) {
                    TranDetailRow td = (TranDetailRow)dr;
                    if (td.IsAccountIDNull() || td.AccountRow == null) {
                        continue;
                    }
                    if (Accounts != null && !Accounts.Contains(td.AccountRow)) {
                        continue;
                    }
                    if (ExcludeAccumulated && td.LongCOStatus == 1) {
                        continue;
                    }
                    Details.Add(td);
                }
                Details.Sort(AccountRow.CompareDetails);
                bool Active = ds.TranDetail.AreHandlersActive;
                if (Active) {
                    ds.TranDetail.SwitchHandlersActive(false);
                }
                try {
                    foreach (TranDetailRow td in Details) {
                        Balance = (float)Math.Round(Balance + td.Amount, 2);
                        if (ColumnName != null && ColumnName != "") {
                            AccountRow.SetQuietly(td, ColumnName, Balance);
                        }
                        Balances[td.TranDate > Tracked ? 1 : 0][td.TranDate] = Balance;
                    }
                }
                finally {
                    if (Active) {
                        ds.TranDetail.SwitchHandlersActive(true);
                    }
                }
                EndBalance = Balance;
                return Balances;
            }

            /// <summary>
            /// Forecast balances of Accounts (null for all) from From up to ToExcl, starting at
            /// StartBalance (float.MinValue for the accounts' own balance): daily, a point on each
            /// date with a forecast payment; otherwise a point at the start of each month.
            /// </summary>
            public Dictionary<DateTime, float> GetForecastBalances(DateTime From, DateTime ToExcl, bool Daily, List<AccountRow> Accounts, float StartBalance) {
                BudDS ds = (BudDS)this.DataSet;
                Dictionary<DateTime, float> Balances = new Dictionary<DateTime, float>();
                DateTime Start = ds.PlanningDate.AddDays(1);
                if (From > Start) {
                    Start = From;
                }
                if (Start >= ToExcl) {
                    return Balances;
                }
                float Balance = StartBalance;
                if (StartBalance == float.MinValue) {
                    Balance = GetOpenBalance(Accounts, Start);
                }
                Balances[Start] = Balance;
                SortedList<DateTime, float> Changes = new SortedList<DateTime, float>();
                foreach (ForecastRow fr in ds.Forecast.Rows) {
                    if (fr.RowState == DataRowState.Deleted || fr.TranDate < Start || fr.TranDate >= ToExcl) {
                        continue;
                    }
                    // A payment in a debt's or asset's category from another account moves that
                    // account too, less its interest part, as in CalcForecastBalances.
                    AccountRow Debt = fr.CategoryRow == null || !fr.CategoryRow.IsDebtOrInvest ? null : fr.CategoryRow.AccountRowByAccount_CategoryOther;
                    bool Own = fr.AccountRow != null && (Accounts == null || Accounts.Contains(fr.AccountRow));
                    bool ToDebt = Debt != null && Debt != fr.AccountRow && (Accounts == null || Accounts.Contains(Debt));
                    if (!Own && !ToDebt) {
                        continue;
                    }
                    DateTime d = fr.TranDate.Date;
                    if (!Daily) {
                        d = new DateTime(d.Year, d.Month, 1).AddMonths(1);
                    }
                    if (!Changes.ContainsKey(d)) {
                        Changes.Add(d, 0);
                    }
                    Changes[d] += (Own ? fr.Amount : 0) + (ToDebt ? -fr.Amount + (fr.IsAmountIntNull() ? 0 : fr.AmountInt) : 0);
                }
                foreach (KeyValuePair<DateTime, float> Change in Changes) {
                    Balance += Change.Value;
                    Balances[Change.Key] = Balance;
                }
                return Balances;
            }

            /// <summary>
            /// For debts and assets over dr: [0] interest still to be paid, [1] debt still to be
            /// paid (the balance), [2] interest paid so far, [3] debt paid so far, each at the
            /// dates of dr; an over-paid series comes first when a balance goes past zero.
            /// LastDate is the last date with a payment, HasInterestDue whether interest is
            /// forecast.
            /// </summary>
            public List<Dictionary<DateTime, float>> GetDebtBalances(List<AccountRow> Accounts, DateRange dr, ref DateTime LastDate, ref bool HasInterestDue) {
                BudDS ds = (BudDS)this.DataSet;
                List<Dictionary<DateTime, float>> Series = new List<Dictionary<DateTime, float>>();
                for (int i = 0; i < 4; i++) {
                    Series.Add(new Dictionary<DateTime, float>());
                }
                Dictionary<DateTime, float> OverPaid = new Dictionary<DateTime, float>();
                bool HasOverPaid = false;
                foreach (DateTime d in dr.Dates) {
                    float Balance = 0, InterestPaid = 0, DebtPaid = 0, InterestDue = 0;
                    foreach (AccountRow ar in Accounts) {
                        if (ar.IsAccountGroupNull() || ar.AccountGroup == (short)EAccountGroup.Activity) {
                            continue;
                        }
                        Balance += ar.GetOpenBalance(d);
                        foreach (TranDetailRow td in ar.GetDebtPayments()) {
                            if (td.TranDate >= dr.StartDate && td.TranDate < d) {
                                InterestPaid -= td.AmountInt;
                                DebtPaid += -td.Amount + td.AmountInt;
                            }
                            if (td.TranDate > LastDate) {
                                LastDate = td.TranDate;
                            }
                        }
                        if (ar.CategoryRow != null) {
                            foreach (ForecastRow fr in ar.CategoryRow.GetForecastRows()) {
                                if (fr.RowState != DataRowState.Deleted && fr.TranDate >= d && !fr.IsAmountIntNull() && fr.AmountInt != 0) {
                                    InterestDue -= fr.AmountInt;
                                    HasInterestDue = true;
                                }
                                if (fr.RowState != DataRowState.Deleted && fr.TranDate > LastDate) {
                                    LastDate = fr.TranDate;
                                }
                            }
                        }
                    }
                    if (Balance > 0 && Accounts.Count > 0 && Accounts[0].AccountGroup < 0) {
                        HasOverPaid = true;
                        OverPaid[d] = -Balance;
                        Balance = 0;
                    }
                    else {
                        OverPaid[d] = 0;
                    }
                    Series[0][d] = Math.Abs(InterestDue);
                    Series[1][d] = Math.Abs(Balance);
                    Series[2][d] = Math.Abs(InterestPaid);
                    Series[3][d] = Math.Abs(DebtPaid);
                }
                if (HasOverPaid) {
                    Series.Insert(0, OverPaid);
                }
                return Series;
            }

            /// <summary>
            /// The total balance of Accounts (null for all) before Date.
            /// </summary>
            public float GetOpenBalance(List<AccountRow> Accounts, DateTime Date) {
                float Balance = 0;
                if (Accounts == null) {
                    Accounts = new List<AccountRow>();
                    foreach (AccountRow ar in this.Rows) {
                        if (ar.RowState != DataRowState.Deleted && ar.RowState != DataRowState.Detached) {
                            Accounts.Add(ar);
                        }
                    }
                }
                foreach (AccountRow ar in Accounts) {
                    Balance += ar.GetOpenBalance(Date);
                }
                return Balance;
            }

            /// <summary>
            /// Fills the planning (cash flow) grid data: the period boundaries of dr (months, pay
            /// periods or days), and for income (0), expenses (1) and transfers (2) each category's
            /// payments and forecasts per period, with the opening balance of the accounts
            /// (StartBalance, or 0 for accumulated amounts when not account balances).
            /// </summary>
            public void GetPlanning(List<AccountRow> Accounts, ref List<DateTime> Dates, out Dictionary<CategoryRow, List<TranDetailRow>[]>[] Trans, out Dictionary<CategoryRow, List<ForecastRow>[]>[] Forecasts, out float OpenBalance, ref int BalancePeriodNo, out int TotalPeriodNo, bool FreshCategories, bool SortByHeading, bool ByMonth, float StartBalance, ref string PayPeriodName, DateRange dr, bool Daily, bool AccountBalances, byte AllCategories, string Filter) {
                BudDS ds = (BudDS)this.DataSet;
                TotalPeriodNo = 0;
                BalancePeriodNo = 0;
                if (dr != null) {
                    if (Daily) {
                        Dates = new List<DateTime>();
                        for (DateTime d = dr.StartDate; d < dr.EndDateExcl; d = d.AddDays(1)) {
                            Dates.Add(d);
                        }
                        Dates.Add(dr.EndDateExcl);
                    }
                    else if (ByMonth) {
                        EPeriodicity Periodicity = EPeriodicity.Monthly;
                        short nPeriods = 1;
                        DateTime FirstDate = new DateTime(dr.StartDate.Year, dr.StartDate.Month, 1);
                        Dates = GetDates(ref Periodicity, ref nPeriods, ref FirstDate, 0, 0, true, DateTime.MinValue, false, dr);
                    }
                    else {
                        int nMonthsAhead = 0;
                        Dates = ds.GetPayPeriods(null, 0, 0, ref nMonthsAhead, dr, false);
                        PayPeriodName = ds.GetPayPeriodDescription();
                    }
                } else if (ByMonth) {
                    // No date range: the upcoming periods, from the current one on.
                    Dates = GetMonthDates(0, ds.CurrentSettings.IsnMonthsAheadNull() ? 0 : ds.CurrentSettings.nMonthsAhead, DateTime.MinValue);
                } else {
                    Dates = ds.CurrentSettings.PayPeriodDates(false);
                    PayPeriodName = ds.GetPayPeriodDescription();
                }
                Trans = new Dictionary<CategoryRow, List<TranDetailRow>[]>[3];
                Forecasts = new Dictionary<CategoryRow, List<ForecastRow>[]>[3];
                OpenBalance = 0;
                if (Dates == null || Dates.Count < 2) {
                    Trans = null;
                    Forecasts = null;
                    return;
                }
                int nCols = Dates.Count - 1;
                for (int t = 0; t < 3; t++) {
                    Trans[t] = new Dictionary<CategoryRow, List<TranDetailRow>[]>();
                    Forecasts[t] = new Dictionary<CategoryRow, List<ForecastRow>[]>();
                }
                List<CategoryRow> Categories = new List<CategoryRow>();
                foreach (DataRow dr1 in ds.Category.Select("CategoryID>0", SortByHeading ? "HeadingSeq,Heading,Category" : "Category")) {
                    Categories.Add((CategoryRow)dr1);
                }
                foreach (CategoryRow cr in Categories) {
                    int Type = cr.IsTransfer ? 2 : (cr.PaymentType == EPaymentType.Income ? 0 : 1);
                    List<TranDetailRow>[] Payments = new List<TranDetailRow>[nCols];
                    List<ForecastRow>[] Forecast = new List<ForecastRow>[nCols];
                    for (int pd = 0; pd < nCols; pd++) {
                        Payments[pd] = new List<TranDetailRow>();
                        Forecast[pd] = new List<ForecastRow>();
                    }
                    bool Used = AllCategories > 0;
                    string RowFilter = "CategoryID=" + cr.CategoryID.ToString() + " AND " + GetDateFilter(Dates[0], Dates[nCols]);
                    if (Filter != null && Filter != "") {
                        RowFilter += " AND " + Filter;
                    }
                    foreach (DataRow dr1 in ds.TranDetail.Select(RowFilter)) {
                        TranDetailRow td = (TranDetailRow)dr1;
                        if (Accounts != null && !Accounts.Contains(td.AccountRow)) {
                            continue;
                        }
                        int pd = PeriodOf(Dates, td.TranDate);
                        if (pd >= 0) {
                            Payments[pd].Add(td);
                            Used = true;
                        }
                    }
                    foreach (ForecastRow fr in cr.GetForecastRows()) {
                        if (fr.RowState == DataRowState.Deleted) {
                            continue;
                        }
                        if (Accounts != null && !Accounts.Contains(fr.AccountRow)) {
                            continue;
                        }
                        int pd = PeriodOf(Dates, fr.TranDate);
                        if (pd >= 0) {
                            Forecast[pd].Add(fr);
                            Used = true;
                        }
                    }
                    if (Used) {
                        Trans[Type].Add(cr, Payments);
                        Forecasts[Type].Add(cr, Forecast);
                    }
                }
                if (AccountBalances) {
                    OpenBalance = (StartBalance == float.MinValue) ? GetOpenBalance(Accounts, Dates[0]) : StartBalance;
                }
            }

            private static int PeriodOf(List<DateTime> Dates, DateTime Date) {
                for (int pd = 0; pd < Dates.Count - 1; pd++) {
                    if (Date >= Dates[pd] && Date < Dates[pd + 1]) {
                        return pd;
                    }
                }
                return -1;
            }

            /// <summary>
            /// The first date from FromDate on at which one of Accounts has a balance.
            /// </summary>
            public DateTime FirstBalanceDateFrom(DateTime FromDate, List<AccountRow> Accounts) {
                DateTime First = DateTime.MaxValue;
                foreach (AccountRow ar in Accounts) {
                    DateTime d = ar.EarliestBalanceDate();
                    foreach (TranDetailRow td in ar.GetTranDetailRows()) {
                        if (td.RowState != DataRowState.Deleted && !td.IsTranDateNull() && td.TranDate < d) {
                            d = td.TranDate;
                        }
                    }
                    if (d < First) {
                        First = d;
                    }
                }
                if (First < FromDate || First == DateTime.MaxValue) {
                    return FromDate;
                }
                return First;
            }

            public bool HasActiveDebtorInvest(DateTime From, DateTime ToExcl) {
                foreach (AccountRow ar in this.Rows) {
                    if (ar.RowState != DataRowState.Deleted && !ar.IsAccountGroupNull() && ar.AccountGroup != (short)EAccountGroup.Activity && ar.IsActiveDebtOrInvest(From, ToExcl)) {
                        return true;
                    }
                }
                return false;
            }

            /// <summary>
            /// Makes Balance on BalanceDate the account's recent balance (after an import).
            /// </summary>
            public void UpdateLastKnowDate(AccountRow ar, float Balance, DateTime BalanceDate) {
                if (ar.IsLastKnownDateNull() || ar.LastKnownDate != BalanceDate.Date) {
                    ar.LastKnownDate = BalanceDate.Date;
                }
                if (ar.IsLastKnownBalanceNull() || ar.LastKnownBalance != Balance) {
                    ar.LastKnownBalance = Balance;
                }
                ar.RecalculateFrom(DateTime.MinValue);
                ReCalcBalances();
                NotifyChange();
            }

            public void NotifyChange() {
                if (this.OnAccountsChanged != null) {
                    this.OnAccountsChanged(this, EventArgs.Empty);
                }
            }

            private bool HandlersActive;

            internal bool AreHandlersActive {
                get { return this.HandlersActive; }
            }

            public void SwitchHandlersActive(bool IsActive) {
                this.HandlersActive = IsActive;
                if (IsActive) {
                    // Switching on twice attaches the handler once.
                    this.ColumnChanged -= new DataColumnChangeEventHandler(this.Account_ColumnChanged);
                    this.ColumnChanged += new DataColumnChangeEventHandler(this.Account_ColumnChanged);
                }
                else {
                    this.ColumnChanged -= new DataColumnChangeEventHandler(this.Account_ColumnChanged);
                }
            }

            /// <summary>
            /// A change to one of the balances an account is known by recalculates its balances.
            /// </summary>
            private void Account_ColumnChanged(object sender, DataColumnChangeEventArgs e) {
                if (e.Row.RowState == DataRowState.Deleted || e.Row.RowState == DataRowState.Detached) {
                    return;
                }
                switch (e.Column.ColumnName) {
                    case "StartDate":
                    case "StartBalance":
                    case "ReconciledDate":
                    case "ReconciledBalance":
                    case "LastKnownDate":
                    case "LastKnownBalance":
                        ((AccountRow)e.Row).RecalculateFrom(DateTime.MinValue);
                        // The balances to date and today that the views show follow at once.
                        ReCalcBalances();
                        break;
                }
            }
        }
    }

    public partial class BudDS {

        public partial class TranDetailDataTable {

            /// <summary>
            /// Whether the change handlers are attached, so that a caller switching them off for a
            /// moment puts back what was there.
            /// </summary>
            internal bool AreHandlersActive {
                get { return this.HandlersActive; }
            }
        }
    }

    public partial class BudDS {

        public partial class AccountRow {

            /// <summary>
            /// The recorded balances must be calculated again (payments have changed).
            /// </summary>
            internal bool RecordedPending = true;

            /// <summary>
            /// The forecast balances must be calculated again.
            /// </summary>
            internal bool ForecastPending = true;

            /// <summary>
            /// The balance before the first recorded payment.
            /// </summary>
            private float OpeningBalance;

            private bool Calculating;

            /// <summary>
            /// Calculates the balance after each date with recorded payments (RecordedBalances,
            /// closing balance per date; the opening balance under DateTime.MinValue), from the
            /// earliest balance the account is known by: its start, else its reconciliation, else
            /// its recent balance (dated, or without a date the balance at the start of today),
            /// else zero. Later known balances are kept by adjustments. Each payment's balance
            /// before it goes into OpenBalance (DebtOpenBalance for payments on a debt).
            /// </summary>
            public void CalcRecordedBalances() {
                if (this.Calculating || this.RowState == DataRowState.Deleted || this.RowState == DataRowState.Detached) {
                    return;
                }
                this.Calculating = true;
                BudDS ds = (BudDS)this.Table.DataSet;
                try {
                    this.RecordedPending = false;
                    this.ForecastPending = true;
                    List<KeyValuePair<TranDetailRow, float>> Moves = GetMoves();
                    if (!IsStartDateNull() && !IsReconciledDateNull() && ReconciledDate > StartDate) {
                        float Computed = (IsStartBalanceNull() ? 0 : StartBalance) + SumMoves(Moves, StartDate, ReconciledDate, ReconcileAdjustment);
                        float Difference = (float)Math.Round((IsReconciledBalanceNull() ? 0 : ReconciledBalance) - Computed, 2);
                        if (Difference != 0 || (IsLive(ReconcileAdjustment) && ReconcileAdjustment.Amount != 0)) {
                            ds.Transaction.EnableNew(true);
                            try {
                                AddReconcileAjustment(ReconciledDate, Difference, IsReconciledBalanceNull() ? 0 : ReconciledBalance);
                            }
                            finally {
                                ds.Transaction.EnableNew(false);
                            }
                            Moves = GetMoves();
                        }
                    }
                    if (this.recentIsEnabled && !IsLastKnownDateNull() && !IsLastKnownBalanceNull()) {
                        DateTime KnownDate = DateTime.MaxValue;
                        float KnownBalance = 0;
                        if (!IsReconciledDateNull() && ReconciledDate < LastKnownDate) {
                            KnownDate = ReconciledDate;
                            KnownBalance = IsReconciledBalanceNull() ? 0 : ReconciledBalance;
                        }
                        else if (!IsStartDateNull() && StartDate < LastKnownDate) {
                            KnownDate = StartDate;
                            KnownBalance = IsStartBalanceNull() ? 0 : StartBalance;
                        }
                        if (KnownDate != DateTime.MaxValue) {
                            float Computed = KnownBalance + SumMoves(Moves, KnownDate, LastKnownDate, RecentAdjustment);
                            float Difference = (float)Math.Round(LastKnownBalance - Computed, 2);
                            if (Difference != 0 || (IsLive(RecentAdjustment) && RecentAdjustment.Amount != 0)) {
                                AddRecentAdjustment(LastKnownDate, Difference);
                                Moves = GetMoves();
                            }
                        }
                    }
                    DateTime AnchorDate = DateTime.MinValue;
                    float AnchorBalance = 0;
                    if (!IsStartDateNull()) {
                        AnchorDate = StartDate.Date.AddDays(1);
                        AnchorBalance = IsStartBalanceNull() ? 0 : StartBalance;
                    }
                    else if (!IsReconciledDateNull()) {
                        AnchorDate = ReconciledDate.Date.AddDays(1);
                        AnchorBalance = IsReconciledBalanceNull() ? 0 : ReconciledBalance;
                    }
                    else if (!IsLastKnownDateNull()) {
                        AnchorDate = LastKnownDate.Date.AddDays(1);
                        AnchorBalance = IsLastKnownBalanceNull() ? 0 : LastKnownBalance;
                    }
                    else if (!IsLastKnownBalanceNull()) {
                        AnchorDate = DateTime.Today;
                        AnchorBalance = LastKnownBalance;
                    }
                    float Running = AnchorBalance;
                    foreach (KeyValuePair<TranDetailRow, float> Move in Moves) {
                        if (Move.Key.TranDate < AnchorDate) {
                            Running -= Move.Value;
                        }
                    }
                    this.OpeningBalance = Running;
                    this.RecordedBalances.Clear();
                    this.RecordedBalances[DateTime.MinValue] = Running;
                    bool Active = ds.TranDetail.AreHandlersActive;
                    if (Active) {
                        ds.TranDetail.SwitchHandlersActive(false);
                    }
                    try {
                        foreach (KeyValuePair<TranDetailRow, float> Move in Moves) {
                            TranDetailRow td = Move.Key;
                            if (td.AccountID == this.AccountID) {
                                if (td.TransactionRow.IsTranStatusIDNull() || td.TransactionRow.TranStatusID != "T") {
                                    SetQuietly(td, "OpenBalance", Running);
                                }
                            }
                            else {
                                SetQuietly(td, "DebtOpenBalance", Running);
                            }
                            Running = (float)Math.Round(Running + Move.Value, 2);
                            this.RecordedBalances[td.TranDate.Date] = Running;
                        }
                    }
                    finally {
                        if (Active) {
                            ds.TranDetail.SwitchHandlersActive(true);
                        }
                    }
                }
                finally {
                    this.RecordedPending = false;
                    // An adjustment added above may have had the forecast balances worked out
                    // from the balances before it: they go on from these.
                    this.ForecastPending = true;
                    this.Calculating = false;
                }
            }

            /// <summary>
            /// Calculates the balance after each date with forecast payments (ForecastBalances),
            /// going on from the last recorded balance.
            /// </summary>
            public void CalcForecastBalances() {
                if (this.RowState == DataRowState.Deleted || this.RowState == DataRowState.Detached) {
                    return;
                }
                if (this.RecordedPending) {
                    CalcRecordedBalances();
                }
                this.ForecastPending = false;
                this.ForecastBalances.Clear();
                float Running = this.RecordedBalances.Count == 0 ? this.OpeningBalance : this.RecordedBalances.Values[this.RecordedBalances.Count - 1];
                List<KeyValuePair<DateTime, float>> Moves = new List<KeyValuePair<DateTime, float>>();
                foreach (ForecastRow fr in GetForecastRows()) {
                    if (fr.RowState != DataRowState.Deleted && !fr.IsTranDateNull() && !fr.IsAmountNull()) {
                        Moves.Add(new KeyValuePair<DateTime, float>(fr.TranDate.Date, fr.Amount));
                    }
                }
                if (!IsAccountGroupNull() && AccountGroup != (short)EAccountGroup.Activity) {
                    foreach (CategoryRow cr in GetCategoryRowsByAccount_CategoryOther()) {
                        if (cr.RowState == DataRowState.Deleted || !cr.IsDebtOrInvest) {
                            continue;
                        }
                        foreach (ForecastRow fr in cr.GetForecastRows()) {
                            if (fr.RowState != DataRowState.Deleted && fr.AccountID != this.AccountID && !fr.IsTranDateNull() && !fr.IsAmountNull()) {
                                Moves.Add(new KeyValuePair<DateTime, float>(fr.TranDate.Date, -fr.Amount + (fr.IsAmountIntNull() ? 0 : fr.AmountInt)));
                            }
                        }
                    }
                }
                Moves.Sort(delegate(KeyValuePair<DateTime, float> a, KeyValuePair<DateTime, float> b) { return a.Key.CompareTo(b.Key); });
                foreach (KeyValuePair<DateTime, float> Move in Moves) {
                    Running = (float)Math.Round(Running + Move.Value, 2);
                    this.ForecastBalances[Move.Key] = Running;
                }
            }

            /// <summary>
            /// Payments of the account from FromDate have changed: its balances are calculated
            /// again when next needed (ReCalcBalances or GetOpenBalance).
            /// </summary>
            public void RecalculateFrom(DateTime FromDate) {
                this.RecordedPending = true;
                this.ForecastPending = true;
            }

            /// <summary>
            /// Forecasts of the account have changed.
            /// </summary>
            public void RecalculateForecast() {
                this.ForecastPending = true;
            }

            /// <summary>
            /// The date from which the balance is known: the start, reconciliation or recent
            /// balance date; today for a recent balance without a date; DateTime.MaxValue when the
            /// account has no balance at all.
            /// </summary>
            public DateTime EarliestBalanceDate() {
                if (!IsStartDateNull()) {
                    return StartDate;
                }
                if (!IsReconciledDateNull()) {
                    return ReconciledDate;
                }
                if (!IsLastKnownDateNull()) {
                    return LastKnownDate;
                }
                if (!IsLastKnownBalanceNull()) {
                    return DateTime.Today;
                }
                return DateTime.MaxValue;
            }

            /// <summary>
            /// The balance before Date: after the payments recorded before it, and after the
            /// forecast ones for a date past the planning date.
            /// </summary>
            public float GetOpenBalance(DateTime Date) {
                if (this.RecordedPending) {
                    CalcRecordedBalances();
                }
                if (this.ForecastPending) {
                    CalcForecastBalances();
                }
                int r = LastIndexBefore(this.RecordedBalances.Keys, Date);
                float Balance = r >= 0 ? this.RecordedBalances.Values[r] : this.OpeningBalance;
                int f = LastIndexBefore(this.ForecastBalances.Keys, Date);
                if (f >= 0 && (r < 0 || this.ForecastBalances.Keys[f] >= this.RecordedBalances.Keys[r])) {
                    Balance = this.ForecastBalances.Values[f];
                }
                return Balance;
            }

            private static int LastIndexBefore(IList<DateTime> Keys, DateTime Date) {
                int lo = 0, hi = Keys.Count - 1, Found = -1;
                while (lo <= hi) {
                    int mid = (lo + hi) / 2;
                    if (Keys[mid] < Date) {
                        Found = mid;
                        lo = mid + 1;
                    }
                    else {
                        hi = mid - 1;
                    }
                }
                return Found;
            }

            /// <summary>
            /// Removes the recent balance, date and amount, with its adjustment.
            /// </summary>
            public void ClearLastKnown() {
                if (!IsLastKnownDateNull()) {
                    RemoveRecent();
                }
                if (!IsLastKnownBalanceNull()) {
                    SetLastKnownBalanceNull();
                }
                SetRecentAdjustNull();
                RecalculateFrom(DateTime.MinValue);
            }

            /// <summary>
            /// Gives the account a recent balance on the track-to date (yesterday when there is
            /// none): the balance its payments give then, so no adjustment is needed.
            /// </summary>
            public void DefaultLastKnown() {
                BudDS ds = (BudDS)this.Table.DataSet;
                DateTime Date = ds.CurrentSettings.IsTrackToDateNull() ? DateTime.Today.AddDays(-1) : ds.CurrentSettings.TrackToDate.Date;
                float Balance = (float)Math.Round(GetOpenBalance(Date.AddDays(1)), 2);
                if (IsLastKnownDateNull() || LastKnownDate != Date) {
                    LastKnownDate = Date;
                }
                if (IsLastKnownBalanceNull() || LastKnownBalance != Balance) {
                    LastKnownBalance = Balance;
                }
                RecalculateFrom(DateTime.MinValue);
            }

            public bool IsActiveDebtOrInvest() {
                return IsActiveDebtOrInvest(DateTime.Today);
            }

            public bool IsActiveDebtOrInvest(DateTime Date) {
                return IsActiveDebtOrInvest(Date, Date < DateTime.MaxValue.Date ? Date.AddDays(1) : Date);
            }

            /// <summary>
            /// A debt or asset with a balance at From, or with payments from From up to ToExcl.
            /// </summary>
            public bool IsActiveDebtOrInvest(DateTime From, DateTime ToExcl) {
                if (IsAccountGroupNull() || AccountGroup == (short)EAccountGroup.Activity) {
                    return false;
                }
                if (Math.Abs(GetOpenBalance(From)) > 0.005) {
                    return true;
                }
                foreach (DateTime d in this.RecordedBalances.Keys) {
                    if (d != DateTime.MinValue && d >= From && d < ToExcl) {
                        return true;
                    }
                }
                foreach (DateTime d in this.ForecastBalances.Keys) {
                    if (d >= From && d < ToExcl) {
                        return true;
                    }
                }
                return false;
            }

            /// <summary>
            /// A debt or asset account linked to its category and active now.
            /// </summary>
            public bool IsEffectiveDebtAsset {
                get { return !IsAccountGroupNull() && AccountGroup != (short)EAccountGroup.Activity && CategoryRow != null && IsActiveDebtOrInvest(); }
            }

            /// <summary>
            /// The account's website, "" when it has none.
            /// </summary>
            public string GetWebsite() {
                if (IsWebsiteNull() || Website.Trim() == "" || Website.Trim() == "http://") {
                    return "";
                }
                return Website;
            }

            /// <summary>
            /// The dates a debt is reported over: from its earliest balance (History) or today, up
            /// to its end date (that of the budget item sd when given).
            /// </summary>
            public DateRange DateRange(bool History, ScheduleDetailRow sd) {
                DateTime Start = DateTime.Today;
                if (History) {
                    DateTime Earliest = EarliestBalanceDate();
                    if (Earliest < DateTime.Today) {
                        Start = Earliest.Date;
                    }
                }
                ScheduleDetailRow sdEnd = sd;
                DateTime End = EndDate(ref sdEnd);
                if (End <= Start) {
                    End = Start.AddYears(1);
                }
                return new DateRange(Start, End.AddDays(1));
            }

            /// <summary>
            /// The last date of the debt: the latest stop date of the included budget items of its
            /// category (sd when given, else the item found is returned in sd), or when none has
            /// one the date its forecast balance reaches zero (else its last forecast), or today.
            /// </summary>
            public DateTime EndDate(ref ScheduleDetailRow sd) {
                DateTime End = DateTime.MinValue;
                if (CategoryRow != null) {
                    foreach (ScheduleDetailRow s in CategoryRow.GetScheduleDetailRows()) {
                        if (s.RowState == DataRowState.Deleted || !s.Include || (sd != null && s != sd)) {
                            continue;
                        }
                        if (!s.ScheduleRow.IsLastDateNull() && s.ScheduleRow.LastDate > End) {
                            End = s.ScheduleRow.LastDate;
                            sd = s;
                        }
                        else if (sd == null) {
                            sd = s;
                        }
                    }
                }
                if (End != DateTime.MinValue) {
                    return End;
                }
                if (this.ForecastPending) {
                    CalcForecastBalances();
                }
                foreach (KeyValuePair<DateTime, float> Balance in this.ForecastBalances) {
                    if (Balance.Key > DateTime.Today && Math.Abs(Balance.Value) < 0.005) {
                        return Balance.Key;
                    }
                }
                if (this.ForecastBalances.Count > 0) {
                    return this.ForecastBalances.Keys[this.ForecastBalances.Count - 1];
                }
                return DateTime.Today;
            }

            /// <summary>
            /// Finds the adjustment payments (source A, status T) that keep the reconciled and
            /// recent balances.
            /// </summary>
            internal void FindAdjustments() {
                this.ReconcileAdjustment = null;
                this.RecentAdjustment = null;
                foreach (TranDetailRow td in GetTranDetailRows()) {
                    if (!IsLive(td) || td.IsTranDateNull()) {
                        continue;
                    }
                    TransactionRow tr = td.TransactionRow;
                    if (tr.IsTranSourceIDNull() || tr.TranSourceID != "A" || tr.IsTranStatusIDNull() || tr.TranStatusID != "T") {
                        continue;
                    }
                    if (this.ReconcileAdjustment == null && !IsReconciledDateNull() && td.TranDate == ReconciledDate.Date) {
                        this.ReconcileAdjustment = td;
                    }
                    else if (this.RecentAdjustment == null && !IsLastKnownDateNull() && td.TranDate == LastKnownDate.Date) {
                        this.RecentAdjustment = td;
                    }
                }
            }

            /// <summary>
            /// Adds (or updates) the adjustment payment that makes the payments agree with the
            /// recent balance on AdjDate.
            /// </summary>
            private void AddRecentAdjustment(DateTime AdjDate, float Difference) {
                BudDS ds = (BudDS)this.Table.DataSet;
                this.SetColumnError("LastKnownDate", "");
                if (Math.Abs(Difference) <= 0.004) {
                    Difference = 0;
                }
                if (IsRecentAdjustNull() || RecentAdjust != Difference) {
                    RecentAdjust = Difference;
                }
                TransactionRow tr;
                if (!IsLive(this.RecentAdjustment)) {
                    if (Difference == 0) {
                        return;
                    }
                    short CategoryID = (CategoryRow == null) ? (short)-1 : DefaultCategoryID;
                    this.RecentAdjustment = ds.Transaction.AddTransaction(EPaymentType.Expenses, CategoryID, false, AccountID, AdjDate, Difference);
                    tr = this.RecentAdjustment.TransactionRow;
                    tr.IsUpatingDetails = true;
                    tr.TranSourceID = "A";
                    tr.TranStatusID = "T";
                    tr.Periodicity = "O";
                    tr.Description = "Recent balance adjustment";
                    this.RecentAdjustment.CopyDataFromTransaction();
                }
                else {
                    tr = this.RecentAdjustment.TransactionRow;
                    tr.IsUpatingDetails = true;
                    if (tr.TranDate != AdjDate.Date) {
                        tr.TranDate = AdjDate.Date;
                        this.RecentAdjustment.TranDate = AdjDate.Date;
                    }
                    if (this.RecentAdjustment.Amount != Difference) {
                        this.RecentAdjustment.Amount = Difference;
                    }
                }
                this.RecentAdjustment.CalcAmounts();
                tr.IsUpatingDetails = false;
                if (Difference != 0) {
                    this.SetColumnError("LastKnownDate", "A recent balance adjustment of " + ds.Currency + Difference.ToString("#,##0.00")
                        + " has been added because the payments up to the recent balance do not add up to it.");
                }
            }

            /// <summary>
            /// The changes to the balance: the account's own payments (paused long carry-overs
            /// left out) and, for a debt or asset, the payments from other accounts in its
            /// categories (less their interest part), in date order.
            /// </summary>
            private List<KeyValuePair<TranDetailRow, float>> GetMoves() {
                List<KeyValuePair<TranDetailRow, float>> Moves = new List<KeyValuePair<TranDetailRow, float>>();
                foreach (TranDetailRow td in GetTranDetailRows()) {
                    if (IsLive(td) && !td.IsTranDateNull() && !IsPaused(td)) {
                        Moves.Add(new KeyValuePair<TranDetailRow, float>(td, td.IsAmountNull() ? 0 : td.Amount));
                    }
                }
                if (!IsAccountGroupNull() && AccountGroup != (short)EAccountGroup.Activity) {
                    foreach (TranDetailRow td in GetDebtPayments()) {
                        Moves.Add(new KeyValuePair<TranDetailRow, float>(td, (td.IsAmountNull() ? 0 : -td.Amount) + td.AmountInt));
                    }
                }
                Moves.Sort(delegate(KeyValuePair<TranDetailRow, float> a, KeyValuePair<TranDetailRow, float> b) { return CompareDetails(a.Key, b.Key); });
                return Moves;
            }

            /// <summary>
            /// The payments from other accounts in this debt or asset account's categories.
            /// </summary>
            internal List<TranDetailRow> GetDebtPayments() {
                List<TranDetailRow> Payments = new List<TranDetailRow>();
                foreach (CategoryRow cr in GetCategoryRowsByAccount_CategoryOther()) {
                    if (cr.RowState == DataRowState.Deleted || !cr.IsDebtOrInvest) {
                        continue;
                    }
                    foreach (TranDetailRow td in cr.GetTranDetailRows()) {
                        if (IsLive(td) && !td.IsTranDateNull() && td.AccountID != this.AccountID) {
                            Payments.Add(td);
                        }
                    }
                }
                return Payments;
            }

            private static float SumMoves(List<KeyValuePair<TranDetailRow, float>> Moves, DateTime After, DateTime UpTo, TranDetailRow Except) {
                float Sum = 0;
                foreach (KeyValuePair<TranDetailRow, float> Move in Moves) {
                    if (Move.Key != Except && Move.Key.TranDate > After.Date && Move.Key.TranDate <= UpTo.Date) {
                        Sum += Move.Value;
                    }
                }
                return Sum;
            }

            private static bool IsLive(DataRow dr) {
                return dr != null && dr.RowState != DataRowState.Deleted && dr.RowState != DataRowState.Detached;
            }

            /// <summary>
            /// A paused accumulated carry-over, left out of all calculations.
            /// </summary>
            private static bool IsPaused(TranDetailRow td) {
                return !td.IsNull("LongCOStatus") && td.LongCOStatus == 1;
            }

            /// <summary>
            /// Payment order within the balances: by date, adjustments last in the day, then as
            /// entered.
            /// </summary>
            internal static int CompareDetails(TranDetailRow a, TranDetailRow b) {
                int c = a.TranDate.CompareTo(b.TranDate);
                if (c != 0) {
                    return c;
                }
                bool AdjustA = !a.TransactionRow.IsTranSourceIDNull() && a.TransactionRow.TranSourceID == "A";
                bool AdjustB = !b.TransactionRow.IsTranSourceIDNull() && b.TransactionRow.TranSourceID == "A";
                c = AdjustA.CompareTo(AdjustB);
                if (c != 0) {
                    return c;
                }
                c = a.TranID.CompareTo(b.TranID);
                if (c != 0) {
                    return c;
                }
                return a.DetailID.CompareTo(b.DetailID);
            }

            /// <summary>
            /// Writes a calculated balance into a column of td when it differs, with no change
            /// handling (the detail's handlers are off, or its transaction is updating).
            /// </summary>
            internal static void SetQuietly(TranDetailRow td, string ColumnName, float Value) {
                if (!td.IsNull(ColumnName) && Convert.ToSingle(td[ColumnName]) == Value) {
                    return;
                }
                TransactionRow tr = td.TransactionRow;
                bool Updating = tr.IsUpatingDetails;
                bool Notify = td.ChangeRequiresNotification;
                tr.IsUpatingDetails = true;
                td.ChangeRequiresNotification = false;
                td[ColumnName] = Value;
                td.ChangeRequiresNotification = Notify;
                tr.IsUpatingDetails = Updating;
            }
        }
    }

}
