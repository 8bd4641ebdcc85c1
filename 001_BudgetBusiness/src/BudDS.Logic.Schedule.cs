using System;
using System.Collections.Generic;

namespace BudgetBusiness {

    // Periods, settings dates, schedules and forecasts: issue 4.
    public partial class BudDS {


        public static float Period_nDays(EPeriodicity Periodicity) {
            throw new NotImplementedException("issue 4");
        }

        public static short Period_nPeriodsPerYear(EPeriodicity Periodicity) {
            throw new NotImplementedException("issue 4");
        }

        public static short Period_nPeriodsPerYear(string PeriodicityID) {
            throw new NotImplementedException("issue 4");
        }

        public static string Period_Abbrev(EPeriodicity Periodicity) {
            throw new NotImplementedException("issue 4");
        }

        public static string Period_Abbrev(string PeriodicityID) {
            throw new NotImplementedException("issue 4");
        }

        public static string Periodly(EPeriodicity Periodicity) {
            throw new NotImplementedException("issue 4");
        }

        public static DateTime GetDate(DateTime StartDate, int PeriodNo, short nPeriods, EPeriodicity Periodicity) {
            throw new NotImplementedException("issue 4");
        }

        public static void FindPeriodicity(List<DateTime> Dates, ref short nPeriods, ref EPeriodicity Periodicity) {
            throw new NotImplementedException("issue 4");
        }

        public static string DescribeDateRange(DateTime DateFrom, DateTime DateTo) {
            throw new NotImplementedException("issue 4");
        }

        public List<DateTime> GetPayPeriods(object Settings, float nPeriodsBefore, float nPeriodsAfter, ref int nMonthsAhead, DateRange dr, bool OnBoundary) {
            throw new NotImplementedException("issue 4");
        }

        public List<DateTime> GetPayPeriods(object Settings, float nPeriodsBefore, float nPeriodsAfter, ref int nMonthsAhead, ref short DateRangenPeriods, ref EPeriodicity DateRangePeriodicity, DateRange dr, bool OnBoundary) {
            throw new NotImplementedException("issue 4");
        }

        public void GetPayPeriodParameters(object Settings, ref byte nPeriods, ref EPeriodicity Periodicity, ref DateTime FirstDate) {
            throw new NotImplementedException("issue 4");
        }

        public int GetPayPeriodStarting(DateTime Date) {
            throw new NotImplementedException("issue 4");
        }

        public string GetPayPeriodDescription() {
            throw new NotImplementedException("issue 4");
        }

        public int nPeriodsPerYear {
            get { throw new NotImplementedException("issue 4"); }
        }

        public DateTime PlanningDate {
            get { throw new NotImplementedException("issue 4"); }
        }

        public DateTime EndDate {
            get { throw new NotImplementedException("issue 4"); }
        }

        public DateTime EndDateExcl {
            get { throw new NotImplementedException("issue 4"); }
        }

        public DateTime FirstMonthDate {
            get { throw new NotImplementedException("issue 4"); }
        }

        public DateTime EarliestDate {
            get { throw new NotImplementedException("issue 4"); }
        }

        public DateTime HistoryDate {
            get { throw new NotImplementedException("issue 4"); }
        }

        public void ForecastTransactions() {
            throw new NotImplementedException("issue 4");
        }

        public void ForecastTransactions(List<short> CategoryIDs, bool SaveFirst) {
            throw new NotImplementedException("issue 4");
        }

        public void ForecastTransactions(List<short> CategoryIDs, bool SaveFirst, DateTime FromDate, DateTime ToDate) {
            throw new NotImplementedException("issue 4");
        }

        public void GenerateBudgetted(DateTime FromDate, DateTime ToDate, List<short> CategoryIDs, bool FirstRun) {
            throw new NotImplementedException("issue 4");
        }

        public void DeleteBudgeted(DateTime FromDate, List<short> CategoryIDs) {
            throw new NotImplementedException("issue 4");
        }

        public void RecalcInterest(DateTime FromDate, List<short> CategoryIDs) {
            throw new NotImplementedException("issue 4");
        }

        public DateTime RegenFromDate(bool Delay) {
            throw new NotImplementedException("issue 4");
        }

        public string RegenReason {
            get { throw new NotImplementedException("issue 4"); }
        }

        public bool CanRegen {
            get { throw new NotImplementedException("issue 4"); }
        }
    }

    public partial class BudDS {

        public partial class SettingsRow {

            public DateTime CalcPlanningDate(DateTime MaxDate) {
                throw new NotImplementedException("issue 4");
            }

            public void CalcMonthsFromPayperiods() {
                throw new NotImplementedException("issue 4");
            }

            public bool CalcPayPeriodsFromMonths() {
                throw new NotImplementedException("issue 4");
            }

            public string[] GetDateNames(List<DateTime> Dates) {
                throw new NotImplementedException("issue 4");
            }

            public float GetPayPeriodFactor(EPeriodicity Periodicity, int nPeriods) {
                throw new NotImplementedException("issue 4");
            }

            public List<DateTime> MonthDates(bool History, bool Smoothing) {
                throw new NotImplementedException("issue 4");
            }

            public List<DateTime> PayPeriodDates(bool History) {
                throw new NotImplementedException("issue 4");
            }

            public DateTime RecentPayDate() {
                throw new NotImplementedException("issue 4");
            }

            public DateTime EndDate {
                get { throw new NotImplementedException("issue 4"); }
            }
        }
    }

    public partial class BudDS {

        public partial class ScheduleDataTable {

            public ScheduleDetailRow AddSchedule(short CategoryID, bool Journal) {
                throw new NotImplementedException("issue 4");
            }

            public void DeleteScedule(ScheduleRow sr) {
                throw new NotImplementedException("issue 4");
            }

            public List<short> GetSplitCategories(List<short> CategoryIDs, DateTime FromDate) {
                throw new NotImplementedException("issue 4");
            }

            public void NotifyChange(CategoryChangeEventArgs e) {
                throw new NotImplementedException("issue 4");
            }
        }
    }

    public partial class BudDS {

        public partial class ScheduleRow {

            public void CalcIsSplit() {
                throw new NotImplementedException("issue 4");
            }

            public ScheduleDetailRow Clone(ScheduleDetailRow sd, bool NewSchedule) {
                throw new NotImplementedException("issue 4");
            }

            public DateTime GetDate(DateTime StartDate, int PeriodNo) {
                throw new NotImplementedException("issue 4");
            }

            public DateTime GetDateOnorAfterDate(DateTime ThisDate) {
                throw new NotImplementedException("issue 4");
            }

            public DateTime GetDateOnorAfterDateWithinDates(DateTime ThisDate) {
                throw new NotImplementedException("issue 4");
            }

            public DateTime GetDateOnorBeforeDate(DateTime ThisDate) {
                throw new NotImplementedException("issue 4");
            }

            public bool IsCurrent() {
                throw new NotImplementedException("issue 4");
            }

            public bool IsSplit {
                get { throw new NotImplementedException("issue 4"); }
            }

            public short MainAccountID {
                get { throw new NotImplementedException("issue 4"); }
            }

            public List<ScheduleDetailRow> MainDetails {
                get { throw new NotImplementedException("issue 4"); }
            }

            public void MainSwitch(ScheduleDetailRow sd) {
                throw new NotImplementedException("issue 4");
            }

            public float nPeriodsPerYear {
                get { throw new NotImplementedException("issue 4"); }
            }

            public bool OnceOnly {
                get { throw new NotImplementedException("issue 4"); }
            }

            public ScheduleDetailRow OtherPartOfJournal(ScheduleDetailRow sd) {
                throw new NotImplementedException("issue 4");
            }

            public ScheduleDetailRow OtherPartOfTransfer(ScheduleDetailRow sd) {
                throw new NotImplementedException("issue 4");
            }

            public void SetSplitTotal(AccountRow ar) {
                throw new NotImplementedException("issue 4");
            }

            public float SplitRemainder(AccountRow ar) {
                throw new NotImplementedException("issue 4");
            }

            public float SplitTotal {
                get { throw new NotImplementedException("issue 4"); }
            }

            public string StartStop(DateTime From, DateTime ToExcl) {
                throw new NotImplementedException("issue 4");
            }

            public string SummaryDescription(ScheduleDetailRow sd, bool AllowPart) {
                throw new NotImplementedException("issue 4");
            }

            public float TotalAmount(AccountRow ar) {
                throw new NotImplementedException("issue 4");
            }

            public short[] TransferAccounts {
                get { throw new NotImplementedException("issue 4"); }
            }
        }
    }

    public partial class BudDS {

        public partial class ScheduleDetailDataTable {

            public void CalcAmountPerPeriod(DateTime AmountDate, int nPeriodsPerYear) {
                throw new NotImplementedException("issue 4");
            }

            private void CategoryChanged(ScheduleDetailRow sd) {
                throw new NotImplementedException("issue 4");
            }

            private void CheckAccounts(ScheduleDetailRow sd) {
                throw new NotImplementedException("issue 4");
            }

            private void ScheduleDetail_RowChanged(object sender, ScheduleDetailRowChangeEvent e) {
                throw new NotImplementedException("issue 4");
            }

            private void ScheduleDetail_RowDeleted(object sender, ScheduleDetailRowChangeEvent e) {
                throw new NotImplementedException("issue 4");
            }

            private void ScheduleDetail_RowDeleting(object sender, ScheduleDetailRowChangeEvent e) {
                throw new NotImplementedException("issue 4");
            }
        }
    }

    public partial class BudDS {

        public partial class ScheduleDetailRow {

            public bool AnnualBudget(DateTime ThisDate, ref double AnnualBudget, bool IncludeTransfers) {
                throw new NotImplementedException("issue 4");
            }

            public void CalcAmountPerPeriod() {
                throw new NotImplementedException("issue 4");
            }

            public void CalcAmountPerPeriod(DateTime AmountDate, int nPeriodsPerYear) {
                throw new NotImplementedException("issue 4");
            }

            public void CalcAmounts() {
                throw new NotImplementedException("issue 4");
            }

            public float CalcAverageAmount(DateTime From, DateTime ToExcl, EPeriodicity Periodicity, short nPeriods, bool Smoothing) {
                throw new NotImplementedException("issue 4");
            }

            public float CalcBudget(DateTime From, EPeriodicity Periodicity, int nPeriods) {
                throw new NotImplementedException("issue 4");
            }

            public void CalcFreqDescription() {
                throw new NotImplementedException("issue 4");
            }

            public void CalcSeasons() {
                throw new NotImplementedException("issue 4");
            }

            public void ChangeSeasons(float[] Factors, double OldTotal, double NewTotal, bool Fixed) {
                throw new NotImplementedException("issue 4");
            }

            public bool Contains(ScheduleDetailRow sd) {
                throw new NotImplementedException("issue 4");
            }

            public string FDescription(bool WithAmount, DateTime From, DateTime ToExcl) {
                throw new NotImplementedException("issue 4");
            }

            public string FDescription(bool WithAmount, DateTime From, DateTime ToExcl, bool WithDates, bool WithAccount) {
                throw new NotImplementedException("issue 4");
            }

            public float GetEffectiveBalance(CategoryRow cr, AccountRow ar, ScheduleRow sr, DateTime RepayDate, DateTime RegenDate) {
                throw new NotImplementedException("issue 4");
            }

            public bool IsActive(DateTime From, bool IncludeDebt) {
                throw new NotImplementedException("issue 4");
            }

            public bool IsActive(DateTime From, DateTime ToExcl, bool IncludeDebt) {
                throw new NotImplementedException("issue 4");
            }

            public string PeriodDescription() {
                throw new NotImplementedException("issue 4");
            }
        }
    }

    public partial class BudDS {

        public partial class ForecastDataTable {

            public float[] Total(DateTime From, DateTime ToExcl, List<AccountRow> Accounts, sbyte OneOff, ref Dictionary<AccountRow, Dictionary<AccountRow, float>> Transfers) {
                throw new NotImplementedException("issue 4");
            }
        }
    }

    public partial class BudDS {

        public partial class ForecastRow {

            public DateTime GetPreviousDate() {
                throw new NotImplementedException("issue 4");
            }

            public string PeriodDescription() {
                throw new NotImplementedException("issue 4");
            }
        }
    }

    public partial class DateRange {

        public string DescribeDateRange() {
            throw new NotImplementedException("issue 4");
        }

        public string DescribeDateRange(string DatePrefix, string RangePrefix) {
            throw new NotImplementedException("issue 4");
        }
    }

}
