using System;
using System.Collections.Generic;

namespace BudgetBusiness {

    // Transactions, generation and balances: issue 5.
    public partial class BudDS {
        public void GenerateTransactions(DateTime ToDate, DateTime FromDate, bool DeleteFirst, bool Forecast, bool Regenerate, List<short> CategoryIDs, bool Budgetted, bool CarryOvers, bool SaveBeforeForecast = false) {
            throw new NotImplementedException("issue 5");
        }

        public void DeleteGeneratedTransactions(DateTime FromDate, bool Confirmed, bool CarryOvers, bool Forecast, List<short> CategoryIDs) {
            throw new NotImplementedException("issue 5");
        }

        public void DeleteGeneratedTransactions(DateTime FromDate, DateTime ToDate, bool Confirmed, bool CarryOvers, bool Forecast, List<short> CategoryIDs) {
            throw new NotImplementedException("issue 5");
        }

        public void ClearAccountBalances(DateTime FromDate, bool Recorded, bool Forecast, bool LastKnown) {
            throw new NotImplementedException("issue 5");
        }

        public int[] CountConfirmed(BudDS ds, DateTime FromDate, List<short> CategoryIDs, out DateTime LastAdjDate, out DateTime LastConfDate, bool DateFixed) {
            throw new NotImplementedException("issue 5");
        }

        public DateTime DelayDate(DateTime TranDate) {
            throw new NotImplementedException("issue 5");
        }

        public void SwitchHandlers(bool IsActive) {
            throw new NotImplementedException("issue 5");
        }

        private void GetCalcs() {
            throw new NotImplementedException("issue 5");
        }
    }

    public partial class BudDS {

        public partial class TransactionDataTable {

            public TranDetailRow AddTransaction(EPaymentType pt, short CategoryID, bool ApplyCategoryAccount, short AccountID, DateTime TranDate, float Amount) {
                throw new NotImplementedException("issue 5");
            }

            public void DeleteTransaction(TransactionRow tr) {
                throw new NotImplementedException("issue 5");
            }

            public void DeleteGenerated(DateTime FromDate, DateTime ToDate, bool Confirmed) {
                throw new NotImplementedException("issue 5");
            }

            public bool AllConfirmed(DateTime From, DateTime ToExcl) {
                throw new NotImplementedException("issue 5");
            }

            public DateTime LastestConfirmed() {
                throw new NotImplementedException("issue 5");
            }

            public float[] Total(DateTime From, DateTime ToExcl, List<AccountRow> Accounts, EDataType DataType, sbyte OneOff, ref Dictionary<AccountRow, Dictionary<AccountRow, float>> Transfers) {
                throw new NotImplementedException("issue 5");
            }

            public void EnableNew(bool Active) {
                throw new NotImplementedException("issue 5");
            }

            public void NotifyChange() {
                throw new NotImplementedException("issue 5");
            }

            public void NotifyChange(TranDetailRowChangeEvent e) {
                throw new NotImplementedException("issue 5");
            }

            public void SwitchHandlersActive(bool IsActive) {
                throw new NotImplementedException("issue 5");
            }
        }
    }

    public partial class BudDS {

        public partial class TransactionRow {

            public bool CanBeSubtracted(bool Warn) {
                throw new NotImplementedException("issue 5");
            }

            public bool CanBeUnSubtracted() {
                throw new NotImplementedException("issue 5");
            }

            public bool UnSubtract() {
                throw new NotImplementedException("issue 5");
            }

            public DateTime EndDate {
                get { throw new NotImplementedException("issue 5"); }
            }

            public DateTime GetPreviousDate(DateTime ThisDate) {
                throw new NotImplementedException("issue 5");
            }

            public bool HasMulti {
                get { throw new NotImplementedException("issue 5"); }
            }

            public bool HasRegular {
                get { throw new NotImplementedException("issue 5"); }
            }

            public bool IsSplit {
                get { throw new NotImplementedException("issue 5"); }
            }

            public bool IsZero {
                get { throw new NotImplementedException("issue 5"); }
            }

            public bool OnceOnly {
                get { throw new NotImplementedException("issue 5"); }
            }

            public TranDetailRow OtherPartOfJournal(TranDetailRow td) {
                throw new NotImplementedException("issue 5");
            }

            public string SummaryDescription(TranDetailRow td, bool AllowPart) {
                throw new NotImplementedException("issue 5");
            }
        }
    }

    public partial class BudDS {

        public partial class TranDetailDataTable {

            public void NotifyChange(TranDetailRowChangeEvent e) {
                throw new NotImplementedException("issue 5");
            }
        }
    }

    public partial class BudDS {

        public partial class TranDetailRow {

            public float AmountInt {
                get { throw new NotImplementedException("issue 5"); }
            }

            public bool IsInterest {
                get { throw new NotImplementedException("issue 5"); }
            }

            public bool IsOverDue {
                get { throw new NotImplementedException("issue 5"); }
            }

            public void CalcAmounts() {
                throw new NotImplementedException("issue 5");
            }

            public void CheckAccounts() {
                throw new NotImplementedException("issue 5");
            }

            public void CopyDetailsTo(TranDetailRow td, bool WithAmount) {
                throw new NotImplementedException("issue 5");
            }

            public void CopyFromImported(TranDetailRow td) {
                throw new NotImplementedException("issue 5");
            }

            public void SubtractFromBudget(TranDetailRow tdBudget) {
                throw new NotImplementedException("issue 5");
            }

            public void UpdateCarryOver(float Amount) {
                throw new NotImplementedException("issue 5");
            }

            public void UpdateLongCarryOver(float Amount) {
                throw new NotImplementedException("issue 5");
            }
        }
    }

    public partial class BudDS {

        public partial class AccountDataTable {

            public void InitialiseBalances() {
                throw new NotImplementedException("issue 5");
            }

            public void InitRefreshBalances(DateTime FromDate) {
                throw new NotImplementedException("issue 5");
            }

            public void ReCalcBalances() {
                throw new NotImplementedException("issue 5");
            }

            public void CheckDebt() {
                throw new NotImplementedException("issue 5");
            }

            public void Reset() {
                throw new NotImplementedException("issue 5");
            }

            public bool HasFavorites {
                get { throw new NotImplementedException("issue 5"); }
            }

            public Dictionary<short, List<AccountRow>> GetAccountsSorted() {
                throw new NotImplementedException("issue 5");
            }

            public List<AccountRow> GetAccountsByDebt(int AccountGroup, bool ActiveOnly) {
                throw new NotImplementedException("issue 5");
            }

            public Dictionary<DateTime, float>[] GetActualBalances(DateTime From, DateTime ToExcl, List<AccountRow> Accounts, string Filter, float StartBalance, ref float EndBalance, bool Reconciled) {
                throw new NotImplementedException("issue 5");
            }

            public Dictionary<DateTime, float> GetForecastBalances(DateTime From, DateTime ToExcl, bool Daily, List<AccountRow> Accounts, float StartBalance) {
                throw new NotImplementedException("issue 5");
            }

            public List<Dictionary<DateTime, float>> GetDebtBalances(List<AccountRow> Accounts, DateRange dr, ref DateTime LastDate, ref bool HasInterestDue) {
                throw new NotImplementedException("issue 5");
            }

            public float GetOpenBalance(List<AccountRow> Accounts, DateTime Date) {
                throw new NotImplementedException("issue 5");
            }

            public void GetPlanning(List<AccountRow> Accounts, ref List<DateTime> Dates, out Dictionary<CategoryRow, List<TranDetailRow>[]>[] Trans, out Dictionary<CategoryRow, List<ForecastRow>[]>[] Forecasts, out float OpenBalance, ref int FirstPdColumn, out int nCols, bool Daily, bool ShowRecorded, bool ShowForecast, float Threshold, ref string Message, DateRange dr, bool Smoothing, bool OnDueDate, byte ShowSpread, string Filter) {
                throw new NotImplementedException("issue 5");
            }

            public DateTime FirstBalanceDateFrom(DateTime FromDate, List<AccountRow> Accounts) {
                throw new NotImplementedException("issue 5");
            }

            public bool HasActiveDebtorInvest(DateTime From, DateTime ToExcl) {
                throw new NotImplementedException("issue 5");
            }

            public void UpdateLastKnowDate(AccountRow ar, float Balance, DateTime BalanceDate) {
                throw new NotImplementedException("issue 5");
            }

            public void NotifyChange() {
                throw new NotImplementedException("issue 5");
            }

            public void SwitchHandlersActive(bool IsActive) {
                throw new NotImplementedException("issue 5");
            }
        }
    }

    public partial class BudDS {

        public partial class AccountRow {

            public void CalcRecordedBalances() {
                throw new NotImplementedException("issue 5");
            }

            public void CalcForecastBalances() {
                throw new NotImplementedException("issue 5");
            }

            public void RecalculateFrom(DateTime FromDate) {
                throw new NotImplementedException("issue 5");
            }

            public void RecalculateForecast() {
                throw new NotImplementedException("issue 5");
            }

            public DateTime EarliestBalanceDate() {
                throw new NotImplementedException("issue 5");
            }

            public float GetOpenBalance(DateTime Date) {
                throw new NotImplementedException("issue 5");
            }

            public void ClearLastKnown() {
                throw new NotImplementedException("issue 5");
            }

            public void DefaultLastKnown() {
                throw new NotImplementedException("issue 5");
            }

            public bool IsActiveDebtOrInvest() {
                throw new NotImplementedException("issue 5");
            }

            public bool IsActiveDebtOrInvest(DateTime Date) {
                throw new NotImplementedException("issue 5");
            }

            public bool IsActiveDebtOrInvest(DateTime From, DateTime ToExcl) {
                throw new NotImplementedException("issue 5");
            }

            public bool IsEffectiveDebtAsset {
                get { throw new NotImplementedException("issue 5"); }
            }

            public string GetWebsite() {
                throw new NotImplementedException("issue 5");
            }

            public DateRange DateRange(bool History, ScheduleDetailRow sd) {
                throw new NotImplementedException("issue 5");
            }

            public DateTime EndDate(ref ScheduleDetailRow sd) {
                throw new NotImplementedException("issue 5");
            }
        }
    }

}
