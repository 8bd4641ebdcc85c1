using System;
using System.Collections.Generic;
using System.Data;

namespace BudgetBusiness {

    // Periods, settings dates, schedules and forecasts.
    public partial class BudDS {

        /// <summary>
        /// Fills the period tables: the abbreviation, the nominal number of days and the number of
        /// periods per year of each periodicity. A periodicity missing from a table (one-off, and
        /// the report-only NoTotal and ForEach) has no abbreviation and no periods per year.
        /// </summary>
        static BudDS() {
            Abbrevs.Add(EPeriodicity.Daily, "day");
            Abbrevs.Add(EPeriodicity.Weekly, "wk");
            Abbrevs.Add(EPeriodicity.Fortnightly, "fn");
            Abbrevs.Add(EPeriodicity.Monthly, "mth");
            Abbrevs.Add(EPeriodicity.Quarterly, "qtr");
            Abbrevs.Add(EPeriodicity.Yearly, "yr");
            nDays.Add(EPeriodicity.Daily, 1f);
            nDays.Add(EPeriodicity.Weekly, 7f);
            nDays.Add(EPeriodicity.Fortnightly, 14f);
            nDays.Add(EPeriodicity.Monthly, 30.4f);
            nDays.Add(EPeriodicity.Quarterly, 91.3f);
            nDays.Add(EPeriodicity.Yearly, 365.25f);
            nPDsPerYear.Add(EPeriodicity.Daily, 365);
            nPDsPerYear.Add(EPeriodicity.Weekly, 52);
            nPDsPerYear.Add(EPeriodicity.Fortnightly, 26);
            nPDsPerYear.Add(EPeriodicity.Monthly, 12);
            nPDsPerYear.Add(EPeriodicity.Quarterly, 4);
            nPDsPerYear.Add(EPeriodicity.Yearly, 1);
        }

        public static float Period_nDays(EPeriodicity Periodicity) {
            if (nDays.ContainsKey(Periodicity)) {
                return nDays[Periodicity];
            }
            return 0;
        }

        public static short Period_nPeriodsPerYear(EPeriodicity Periodicity) {
            if (nPDsPerYear.ContainsKey(Periodicity)) {
                return nPDsPerYear[Periodicity];
            }
            return 0;
        }

        public static short Period_nPeriodsPerYear(string PeriodicityID) {
            return Period_nPeriodsPerYear(PeriodicitiesDataTable.Periodicity(PeriodicityID));
        }

        public static string Period_Abbrev(EPeriodicity Periodicity) {
            if (Abbrevs.ContainsKey(Periodicity)) {
                return Abbrevs[Periodicity];
            }
            return "";
        }

        /// <summary>
        /// The letter is read as the periodicity it is stored for, so a letter that is no
        /// periodicity (the "N" of NoTotal) has no abbreviation.
        /// </summary>
        public static string Period_Abbrev(string PeriodicityID) {
            if (PeriodicityID == null || PeriodicityID == "") {
                return "";
            }
            return Period_Abbrev((EPeriodicity)PeriodicityID[0]);
        }

        public static string Periodly(EPeriodicity Periodicity) {
            switch (Periodicity) {
                case EPeriodicity.Daily:
                    return "Daily";
                case EPeriodicity.Weekly:
                    return "Weekly";
                case EPeriodicity.Fortnightly:
                    return "Fortnightly";
                case EPeriodicity.Monthly:
                    return "Monthly";
                case EPeriodicity.Quarterly:
                    return "Quarterly";
                case EPeriodicity.Yearly:
                    return "Yearly";
                case EPeriodicity.OneOff:
                    return "One-off";
            }
            return "";
        }

        /// <summary>
        /// The date PeriodNo periods of nPeriods x Periodicity after StartDate (before it when
        /// PeriodNo is negative). Months and years are counted from StartDate each time, so a
        /// start on the 31st gives the last day of shorter months without drifting.
        /// </summary>
        public static DateTime GetDate(DateTime StartDate, int PeriodNo, short nPeriods, EPeriodicity Periodicity) {
            int n = PeriodNo * nPeriods;
            switch (Periodicity) {
                case EPeriodicity.Daily:
                    return StartDate.AddDays(n);
                case EPeriodicity.Weekly:
                    return StartDate.AddDays(7 * n);
                case EPeriodicity.Fortnightly:
                    return StartDate.AddDays(14 * n);
                case EPeriodicity.Monthly:
                    return StartDate.AddMonths(n);
                case EPeriodicity.Quarterly:
                    return StartDate.AddMonths(3 * n);
                case EPeriodicity.Yearly:
                    return StartDate.AddYears(n);
            }
            return StartDate;
        }

        /// <summary>
        /// Finds the periods of the dates: the span from the first to the last date. Whole
        /// years, then whole months, then whole fortnights and weeks are tried; anything else is
        /// a number of days. Fewer than two dates leave the values as they are.
        /// </summary>
        public static void FindPeriodicity(List<DateTime> Dates, ref short nPeriods, ref EPeriodicity Periodicity) {
            if (Dates == null || Dates.Count < 2) {
                return;
            }
            DateTime d0 = Dates[0];
            DateTime d1 = Dates[Dates.Count - 1];
            int Months = (d1.Year - d0.Year) * 12 + d1.Month - d0.Month;
            if (Months > 0 && d0.AddMonths(Months) == d1) {
                if (Months % 12 == 0) {
                    Periodicity = EPeriodicity.Yearly;
                    nPeriods = (short)(Months / 12);
                } else {
                    Periodicity = EPeriodicity.Monthly;
                    nPeriods = (short)Months;
                }
                return;
            }
            int Days = (d1 - d0).Days;
            if (Days > 0 && Days % 14 == 0) {
                Periodicity = EPeriodicity.Fortnightly;
                nPeriods = (short)(Days / 14);
            } else if (Days > 0 && Days % 7 == 0) {
                Periodicity = EPeriodicity.Weekly;
                nPeriods = (short)(Days / 7);
            } else {
                Periodicity = EPeriodicity.Daily;
                nPeriods = (short)Days;
            }
        }

        /// <summary>
        /// Describes the dates from DateFrom to DateTo, both included; a single day is shown as
        /// that date alone.
        /// </summary>
        public static string DescribeDateRange(DateTime DateFrom, DateTime DateTo) {
            if (DateFrom.Date == DateTo.Date) {
                return DateFrom.ToString(DateFormat);
            }
            return DateFrom.ToString(DateFormat) + " - " + DateTo.ToString(DateFormat);
        }

        public List<DateTime> GetPayPeriods(object Settings, float nPeriodsBefore, float nPeriodsAfter, ref int nMonthsAhead, DateRange dr, bool OnBoundary) {
            short DateRangenPeriods = 1;
            EPeriodicity DateRangePeriodicity = EPeriodicity.Monthly;
            return GetPayPeriods(Settings, nPeriodsBefore, nPeriodsAfter, ref nMonthsAhead, ref DateRangenPeriods, ref DateRangePeriodicity, dr, OnBoundary);
        }

        /// <summary>
        /// Pay period boundary dates from nPeriodsBefore periods back to nPeriodsAfter periods
        /// ahead (or broken within dr when given), never before the first data date. The pay
        /// periodicity is handed back, and nMonthsAhead is the number of months up to the last
        /// date.
        /// </summary>
        public List<DateTime> GetPayPeriods(object Settings, float nPeriodsBefore, float nPeriodsAfter, ref int nMonthsAhead, ref short DateRangenPeriods, ref EPeriodicity DateRangePeriodicity, DateRange dr, bool OnBoundary) {
            byte nPeriods = 1;
            EPeriodicity Periodicity = EPeriodicity.Monthly;
            DateTime FirstDate = DateTime.Today;
            GetPayPeriodParameters(Settings, ref nPeriods, ref Periodicity, ref FirstDate);
            DateRangenPeriods = nPeriods;
            DateRangePeriodicity = Periodicity;
            DateTime MinDate = DateTime.MinValue;
            if (!CurrentSettings.IsFirstDataDateNull()) {
                MinDate = CurrentSettings.FirstDataDate;
            }
            List<DateTime> Dates = GetDates(ref DateRangePeriodicity, ref DateRangenPeriods, ref FirstDate, nPeriodsBefore, nPeriodsAfter, true, MinDate, OnBoundary, dr);
            if (Dates.Count > 0) {
                DateTime LastDate = Dates[Dates.Count - 1];
                nMonthsAhead = (LastDate.Year - DateTime.Today.Year) * 12 + LastDate.Month - DateTime.Today.Month;
            }
            return Dates;
        }

        /// <summary>
        /// The pay period of the settings (the current settings when Settings is not a settings
        /// row): nPeriods x Periodicity from the pay date FirstDate. With none set it is the
        /// calendar month.
        /// </summary>
        public void GetPayPeriodParameters(object Settings, ref byte nPeriods, ref EPeriodicity Periodicity, ref DateTime FirstDate) {
            SettingsRow sr = Settings as SettingsRow;
            if (sr == null) {
                sr = CurrentSettings;
            }
            nPeriods = 1;
            if (!sr.IsnPeriodsNull() && sr.nPeriods > 0) {
                nPeriods = sr.nPeriods;
            }
            Periodicity = EPeriodicity.Monthly;
            if (!sr.IsPeriodicityNull() && sr.Periodicity != "" && sr.Periodicity != "O") {
                Periodicity = PeriodicitiesDataTable.Periodicity(sr.Periodicity);
            }
            if (sr.IsPeriodicityDateNull()) {
                FirstDate = DateTime.Today.AddDays(1 - DateTime.Today.Day);
            } else {
                FirstDate = sr.PeriodicityDate.Date;
            }
        }

        /// <summary>
        /// The number of the pay period holding Date, counted from the current pay period (0),
        /// positive ahead and negative back.
        /// </summary>
        public int GetPayPeriodStarting(DateTime Date) {
            byte nPeriods = 1;
            EPeriodicity Periodicity = EPeriodicity.Monthly;
            DateTime FirstDate = DateTime.Today;
            GetPayPeriodParameters(null, ref nPeriods, ref Periodicity, ref FirstDate);
            DateTime Current = GetDateOnorBeforeDate(DateTime.Today, FirstDate, nPeriods, Periodicity);
            return GetPdOnorBeforeDate(Date.Date, Current, nPeriods, Periodicity);
        }

        /// <summary>
        /// The pay period in words, e.g. "fortnight" or "2 weeks".
        /// </summary>
        public string GetPayPeriodDescription() {
            byte nPeriods = 1;
            EPeriodicity Periodicity = EPeriodicity.Monthly;
            DateTime FirstDate = DateTime.Today;
            GetPayPeriodParameters(null, ref nPeriods, ref Periodicity, ref FirstDate);
            string Name = Periodicity.ToString().ToLower();
            PeriodicitiesRow pr = Periodicities.FindByPeriodicity(((char)Periodicity).ToString());
            if (pr != null && !pr.IsDescriptionNull()) {
                Name = pr.Description.ToLower();
            }
            if (nPeriods == 1) {
                return Name;
            }
            return nPeriods.ToString() + " " + Name + "s";
        }

        /// <summary>
        /// Budget periods per year, from the budget periodicity of the settings (monthly when
        /// none is set).
        /// </summary>
        public int nPeriodsPerYear {
            get {
                if (CurrentSettings.IsBudgetPeriodicityIDNull()) {
                    return 12;
                }
                return Period_nPeriodsPerYear(CurrentSettings.BudgetPeriodicityID);
            }
        }

        /// <summary>
        /// The date up to which payments are generated as transactions; forecasts start the day
        /// after.
        /// </summary>
        public DateTime PlanningDate {
            get {
                if (Settings[0].IsGeneratedDateNull()) {
                    return DateTime.Today;
                }
                return Settings[0].GeneratedDate.Date;
            }
        }

        /// <summary>
        /// The last day forecast: the end of the months ahead of the settings, and never before
        /// the planning date.
        /// </summary>
        public DateTime EndDate {
            get {
                DateTime d = CurrentSettings.EndDate;
                if (d < PlanningDate) {
                    d = PlanningDate;
                }
                return d;
            }
        }

        public DateTime EndDateExcl {
            get { return EndDate.AddDays(1); }
        }

        /// <summary>
        /// The first day of the month the history months reach back to, but not before the first
        /// data date.
        /// </summary>
        public DateTime FirstMonthDate {
            get {
                int nMonths = CurrentSettings.IsnMonthsHistoryNull() ? 0 : CurrentSettings.nMonthsHistory;
                DateTime d = DateTime.Today.AddMonths(-nMonths);
                d = d.AddDays(1 - d.Day);
                if (!CurrentSettings.IsFirstDataDateNull() && CurrentSettings.FirstDataDate > d) {
                    d = CurrentSettings.FirstDataDate.Date;
                }
                return d;
            }
        }

        /// <summary>
        /// The first data date, or else the date of the earliest transaction, or else today.
        /// </summary>
        public DateTime EarliestDate {
            get {
                if (!CurrentSettings.IsFirstDataDateNull()) {
                    return CurrentSettings.FirstDataDate.Date;
                }
                DateTime d = DateTime.Today;
                foreach (TransactionRow tr in Transaction.Rows) {
                    if (tr.RowState != DataRowState.Deleted && !tr.IsTranDateNull() && tr.TranDate < d) {
                        d = tr.TranDate.Date;
                    }
                }
                return d;
            }
        }

        /// <summary>
        /// The day recorded history starts: the first data date, or today when none is set.
        /// </summary>
        public DateTime HistoryDate {
            get {
                if (!CurrentSettings.IsFirstDataDateNull()) {
                    return CurrentSettings.FirstDataDate.Date;
                }
                return DateTime.Today;
            }
        }

        /// <summary>
        /// Forecasts the categories that need it (all of them when none has been listed).
        /// </summary>
        public void ForecastTransactions() {
            ForecastTransactions(CategoriesToForecast, false);
        }

        /// <summary>
        /// Rebuilds the forecast of the categories (all when CategoryIDs is null) from the day
        /// after the planning date to the end date; they then no longer need forecasting.
        /// </summary>
        public void ForecastTransactions(List<short> CategoryIDs, bool SaveFirst) {
            if (SaveFirst && HasChanges()) {
                SaveDSAll();
            }
            ForecastBetween(CategoryIDs, PlanningDate.AddDays(1), EndDate, true);
            if (CategoryIDs == null) {
                CategoriesToForecast = new List<short>();
            } else if (CategoriesToForecast != null) {
                foreach (short CategoryID in new List<short>(CategoryIDs)) {
                    CategoriesToForecast.Remove(CategoryID);
                }
            }
        }

        /// <summary>
        /// Forecasts the categories from FromDate to ToDate (both included), replacing only the
        /// forecasts already there between those dates.
        /// </summary>
        public void ForecastTransactions(List<short> CategoryIDs, bool SaveFirst, DateTime FromDate, DateTime ToDate) {
            if (SaveFirst && HasChanges()) {
                SaveDSAll();
            }
            ForecastBetween(CategoryIDs, FromDate, ToDate, false);
        }

        /// <summary>
        /// Fills the Forecast table with one row per payment date of each included budget item of
        /// the categories, its amount adjusted for the season; items of a scenario that is not
        /// included have Include off and are left out. Debt repayments also get the debt balance
        /// before the payment and the interest part of the payment. The old forecasts of the
        /// categories are removed first: all of them when AllDates, else those between the dates.
        /// </summary>
        private void ForecastBetween(List<short> CategoryIDs, DateTime FromDate, DateTime ToDate, bool AllDates) {
            FromDate = FromDate.Date;
            ToDate = ToDate.Date;
            string Filter = "";
            if (!AllDates) {
                Filter = GetDateFilter(FromDate, ToDate.AddDays(1));
            }
            foreach (ForecastRow fr in Forecast.Select(Filter)) {
                if (CategoryIDs == null || (!fr.IsCategoryIDNull() && CategoryIDs.Contains(fr.CategoryID))) {
                    fr.Delete();
                }
            }
            List<ForecastRow> NewRows = new List<ForecastRow>();
            foreach (ScheduleDetailRow sd in ScheduleDetail.Rows) {
                if (sd.RowState == DataRowState.Deleted || sd.IsCategoryIDNull() || sd.IsAccountIDNull()) {
                    continue;
                }
                if (CategoryIDs != null && !CategoryIDs.Contains(sd.CategoryID)) {
                    continue;
                }
                if (!sd.IsIncludeNull() && !sd.Include) {
                    continue;
                }
                if (sd.IsAmountNull() || sd.Amount == 0) {
                    continue;
                }
                ScheduleRow sr = sd.ScheduleRow;
                if (sr == null) {
                    continue;
                }
                if (sr.IsEffectiveLastDateNull()) {
                    sr.CalcEffectiveLastDate();
                }
                foreach (DateTime d in sr.PaymentDates(FromDate, ToDate.AddDays(1))) {
                    ForecastRow fr = Forecast.NewForecastRow();
                    fr.AccountID = sd.AccountID;
                    fr.CategoryID = sd.CategoryID;
                    fr.ScheduleDetailID = sd.DetailID;
                    fr.TranDate = d;
                    fr.Amount = sd.AmountOn(d);
                    fr.AmountInt = 0;
                    fr.AmountInterest = 0;
                    if (!sr.IsPeriodicityNull()) {
                        fr.Periodicity = sr.Periodicity;
                    }
                    fr.nPeriods = sr.nPeriodsValue;
                    fr.EndDate = sr.GetDate(d, 1);
                    fr.DetailDescription = sd.IsDetailDescriptionNull() ? "" : sd.DetailDescription;
                    if (!sd.IsCategoryPlusDescriptionNull()) {
                        fr.CategoryPlusDescription = sd.CategoryPlusDescription;
                    }
                    Forecast.AddForecastRow(fr);
                    NewRows.Add(fr);
                }
            }
            ForecastInterest(NewRows, FromDate);
            Forecast.AcceptChanges();
        }

        /// <summary>
        /// Runs the balance of each debt or asset through its forecast payments, in date order,
        /// from its balance at FromDate: each payment gets the balance before it and the interest
        /// for one payment period at the item's interest rate.
        /// </summary>
        private void ForecastInterest(List<ForecastRow> NewRows, DateTime FromDate) {
            Dictionary<AccountRow, SortedList<DateTime, List<ForecastRow>>> Debts = new Dictionary<AccountRow, SortedList<DateTime, List<ForecastRow>>>();
            foreach (ForecastRow fr in NewRows) {
                CategoryRow cr = fr.CategoryRow;
                if (!cr.IsDebtWithBalance) {
                    continue;
                }
                AccountRow ar = cr.AccountRowByAccount_CategoryOther;
                if (ar == null || ar.AccountID == fr.AccountID) {
                    continue;
                }
                if (!Debts.ContainsKey(ar)) {
                    Debts.Add(ar, new SortedList<DateTime, List<ForecastRow>>());
                }
                if (!Debts[ar].ContainsKey(fr.TranDate)) {
                    Debts[ar].Add(fr.TranDate, new List<ForecastRow>());
                }
                Debts[ar][fr.TranDate].Add(fr);
            }
            foreach (AccountRow ar in Debts.Keys) {
                float Balance = ar.GetOpenBalance(FromDate);
                foreach (List<ForecastRow> Payments in Debts[ar].Values) {
                    foreach (ForecastRow fr in Payments) {
                        ScheduleDetailRow sd = fr.ScheduleDetailRow;
                        float nPerYr = sd.ScheduleRow.nPeriodsPerYear;
                        if (sd.ScheduleRow.Periodicity == "W" || sd.ScheduleRow.Periodicity == "F") {
                            nPerYr = (float)(nPerYr * 365.25 / 7 / 52);
                        }
                        float Interest = 0;
                        if (!sd.IsInterestRateNull() && nPerYr != 0) {
                            Interest = Balance * sd.InterestRate / 100 / nPerYr;
                        }
                        fr.DebtOpenBalance = Balance;
                        fr.AmountInt = Interest;
                        fr.AmountInterest = Interest;
                        Balance -= fr.Amount - Interest;
                    }
                }
            }
        }

        /// <summary>
        /// Records what was budgetted: one Budgetted row per payment date of each included budget
        /// item of the categories after FromDate up to ToDate.
        /// </summary>
        public void GenerateBudgetted(DateTime FromDate, DateTime ToDate, List<short> CategoryIDs, bool FirstRun) {
            foreach (ScheduleDetailRow sd in ScheduleDetail.Rows) {
                if (sd.RowState == DataRowState.Deleted || sd.IsCategoryIDNull() || sd.IsAccountIDNull()) {
                    continue;
                }
                if (CategoryIDs != null && !CategoryIDs.Contains(sd.CategoryID)) {
                    continue;
                }
                if ((!sd.IsIncludeNull() && !sd.Include) || sd.IsAmountNull() || sd.Amount == 0) {
                    continue;
                }
                ScheduleRow sr = sd.ScheduleRow;
                foreach (DateTime d in sr.PaymentDates(FromDate.Date.AddDays(1), ToDate.Date.AddDays(1))) {
                    BudgettedRow br = Budgetted.NewBudgettedRow();
                    br.AccountID = sd.AccountID;
                    br.CategoryID = sd.CategoryID;
                    br.TranDate = d;
                    br.Amount = sd.AmountOn(d);
                    br.Description = ((sd.IsDescriptionNull() ? "" : sd.Description) + " " + (sd.IsDetailDescriptionNull() ? "" : sd.DetailDescription)).Trim();
                    if (!sr.IsPeriodicityNull()) {
                        br.Periodicity = sr.Periodicity;
                    }
                    br.PaymentTypeID = sd.PaymentTypeID;
                    br.DateAdded = DateTime.Today;
                    Budgetted.AddBudgettedRow(br);
                }
            }
            if (OnBudgetted != null) {
                OnBudgetted(this, EventArgs.Empty);
            }
        }

        /// <summary>
        /// Removes the budgetted amounts of the categories dated after FromDate.
        /// </summary>
        public void DeleteBudgeted(DateTime FromDate, List<short> CategoryIDs) {
            foreach (BudgettedRow br in Budgetted.Select("TranDate>'" + FromDate.ToString("dd MMM yyyy") + "'")) {
                if (CategoryIDs == null || (!br.IsCategoryIDNull() && CategoryIDs.Contains(br.CategoryID))) {
                    br.Delete();
                }
            }
        }

        /// <summary>
        /// Recalculates the balances, and so the interest, of the debts and investments among the
        /// categories from FromDate, then forecasts those categories again.
        /// </summary>
        public void RecalcInterest(DateTime FromDate, List<short> CategoryIDs) {
            List<short> Debts = new List<short>();
            foreach (CategoryRow cr in Category.Rows) {
                if (cr.RowState == DataRowState.Deleted || !cr.IsDebtOrInvest) {
                    continue;
                }
                if (CategoryIDs != null && !CategoryIDs.Contains(cr.CategoryID)) {
                    continue;
                }
                cr.AccountRowByAccount_CategoryOther.RecalculateFrom(FromDate);
                cr.NeedsRecalculatingFrom(FromDate);
                Debts.Add(cr.CategoryID);
            }
            Account.ReCalcBalances();
            if (Debts.Count > 0) {
                ForecastTransactions(Debts, false);
            }
        }

        /// <summary>
        /// The first day payments can be regenerated from: the day after the track-to date when
        /// history is kept, else today. Without Delay it is never before today.
        /// </summary>
        public DateTime RegenFromDate(bool Delay) {
            DateTime d = DateTime.Today;
            if (HistoryMode && !CurrentSettings.IsTrackToDateNull()) {
                d = CurrentSettings.TrackToDate.Date.AddDays(1);
            }
            if (!Delay && d < DateTime.Today) {
                d = DateTime.Today;
            }
            return d;
        }

        public string RegenReason {
            get { return "from " + RegenFromDate(true).ToString(DateFormat); }
        }

        /// <summary>
        /// Regeneration is possible when there are generated days, from the regeneration date up
        /// to the planning date.
        /// </summary>
        public bool CanRegen {
            get { return RegenFromDate(true) <= PlanningDate; }
        }
    }

    public partial class BudDS {

        public partial class SettingsRow {

            private BudDS ds {
                get { return (BudDS)this.Table.DataSet; }
            }

            /// <summary>
            /// The planning date the settings give: the day before the pay date that ends the
            /// number of pay periods planned ahead (counting the current one), or today when the
            /// planning date is not updated; never after MaxDate.
            /// </summary>
            public DateTime CalcPlanningDate(DateTime MaxDate) {
                DateTime Planning = DateTime.Today;
                if (!IsUpdatePlanningNull() && UpdatePlanning && !IsnPayPeriodsNull() && nPayPeriods > 0) {
                    byte n = 1;
                    EPeriodicity Periodicity = EPeriodicity.Monthly;
                    DateTime FirstDate = DateTime.Today;
                    ds.GetPayPeriodParameters(this, ref n, ref Periodicity, ref FirstDate);
                    DateTime Start = BudDS.GetDateOnorBeforeDate(DateTime.Today, FirstDate, n, Periodicity);
                    Planning = BudDS.GetDate(Start, nPayPeriods, n, Periodicity).AddDays(-1);
                }
                if (Planning > MaxDate) {
                    Planning = MaxDate;
                }
                return Planning;
            }

            /// <summary>
            /// The months ahead that hold the future pay periods.
            /// </summary>
            public void CalcMonthsFromPayperiods() {
                float PerMonth = GetPayPeriodFactor(EPeriodicity.Monthly, 1);
                if (PerMonth == 0 || IsnFuturePeriodsNull()) {
                    return;
                }
                byte n = (byte)Math.Round(nFuturePeriods / PerMonth);
                if (IsnMonthsAheadNull() || nMonthsAhead != n) {
                    nMonthsAhead = n;
                }
            }

            /// <summary>
            /// The future pay periods that fill the months ahead; true when that number changed.
            /// </summary>
            public bool CalcPayPeriodsFromMonths() {
                if (IsnMonthsAheadNull()) {
                    return false;
                }
                byte n = (byte)Math.Round(nMonthsAhead * GetPayPeriodFactor(EPeriodicity.Monthly, 1));
                if (IsnFuturePeriodsNull() || nFuturePeriods != n) {
                    nFuturePeriods = n;
                    return true;
                }
                return false;
            }

            /// <summary>
            /// A label for each period between the dates: the month for month starts, else the
            /// day.
            /// </summary>
            public string[] GetDateNames(List<DateTime> Dates) {
                int n = Dates.Count > 1 ? Dates.Count - 1 : Dates.Count;
                bool Months = true;
                for (int i = 0; i < n; i++) {
                    if (Dates[i].Day != 1) {
                        Months = false;
                    }
                }
                string[] Names = new string[n];
                for (int i = 0; i < n; i++) {
                    Names[i] = Dates[i].ToString(Months ? "MMM yy" : "dd MMM");
                }
                return Names;
            }

            /// <summary>
            /// The number of pay periods in nPeriods x Periodicity.
            /// </summary>
            public float GetPayPeriodFactor(EPeriodicity Periodicity, int nPeriods) {
                byte n = 1;
                EPeriodicity PayPeriodicity = EPeriodicity.Monthly;
                DateTime FirstDate = DateTime.Today;
                ds.GetPayPeriodParameters(this, ref n, ref PayPeriodicity, ref FirstDate);
                return BudDS.GetFactor(PayPeriodicity, n, Periodicity, (short)nPeriods);
            }

            /// <summary>
            /// Month start dates from the history months back (not before the first data date, or
            /// a month after it with Smoothing) to tomorrow, or with WithFuture to the end of the
            /// months ahead.
            /// </summary>
            public List<DateTime> MonthDates(bool WithFuture, bool Smoothing) {
                DateTime FirstDate = DateTime.MinValue;
                if (!IsFirstDataDateNull()) {
                    FirstDate = FirstDataDate.Date;
                    if (Smoothing) {
                        FirstDate = FirstDate.AddMonths(1);
                    }
                }
                // Data from after the 1st of this month has no whole history month up to today.
                if (FirstDate > DateTime.Today.AddDays(1 - DateTime.Today.Day)) {
                    return new List<DateTime>(new DateTime[] { FirstDate, FirstDate });
                }
                float nAfter = 0.5f;
                if (WithFuture) {
                    nAfter = IsnMonthsAheadNull() ? 0 : nMonthsAhead;
                }
                return BudDS.GetMonthDates(IsnMonthsHistoryNull() ? 0 : nMonthsHistory, nAfter, FirstDate);
            }

            /// <summary>
            /// Pay period dates: with History the previous pay periods up to the end of the
            /// current one, else the current one and the future pay periods.
            /// </summary>
            public List<DateTime> PayPeriodDates(bool History) {
                int nMonths = 0;
                if (History) {
                    return ds.GetPayPeriods(this, IsnPreviousPeriodsNull() ? 0 : nPreviousPeriods, 0, ref nMonths, null, false);
                }
                return ds.GetPayPeriods(this, 0, IsnFuturePeriodsNull() ? 0 : nFuturePeriods, ref nMonths, null, false);
            }

            /// <summary>
            /// The latest pay date on or before today.
            /// </summary>
            public DateTime RecentPayDate() {
                byte n = 1;
                EPeriodicity Periodicity = EPeriodicity.Monthly;
                DateTime FirstDate = DateTime.Today;
                ds.GetPayPeriodParameters(this, ref n, ref Periodicity, ref FirstDate);
                return BudDS.GetDateOnorBeforeDate(DateTime.Today, FirstDate, n, Periodicity);
            }

            /// <summary>
            /// The last day of the month that is the months ahead from today.
            /// </summary>
            public DateTime EndDate {
                get {
                    DateTime d = DateTime.Today.AddMonths(IsnMonthsAheadNull() ? 0 : nMonthsAhead);
                    return d.AddDays(1 - d.Day).AddMonths(1).AddDays(-1);
                }
            }
        }
    }

    public partial class BudDS {

        public partial class ScheduleDataTable {

            /// <summary>
            /// Keeps the effective last date in step with the dates and period of a schedule, and
            /// its payments showing the schedule's dates, period and texts.
            /// </summary>
            protected override void OnColumnChanged(DataColumnChangeEventArgs e) {
                base.OnColumnChanged(e);
                switch (e.Column.ColumnName) {
                    case "NextDate":
                    case "LastDate":
                    case "Periodicity":
                    case "nPeriods":
                        ((ScheduleRow)e.Row).CalcEffectiveLastDate();
                        ((ScheduleRow)e.Row).CopyToDetails(true);
                        break;
                    case "FirstDate":
                    case "Description":
                    case "Reference":
                    case "PartyID":
                        ((ScheduleRow)e.Row).CopyToDetails(false);
                        break;
                }
            }

            /// <summary>
            /// Adds a budget item of the category: a schedule from today, with the category's
            /// period (monthly when it has none), holding one zero payment on the category's usual
            /// account, or two for a transfer. With FromCategory the new payment is also defaulted
            /// from the category as a new payment is. Returns the (first) payment.
            /// </summary>
            public ScheduleDetailRow AddSchedule(short CategoryID, bool FromCategory) {
                BudDS ds = (BudDS)DataSet;
                CategoryRow cr = ds.Category.FindByCategoryID(CategoryID);
                ScheduleRow sr = NewScheduleRow();
                sr.NextDate = DateTime.Today;
                sr.Periodicity = "M";
                sr.nPeriods = 1;
                if (cr != null && !cr.IsPeriodicityNull()) {
                    sr.Periodicity = cr.Periodicity;
                }
                if (cr != null && !cr.IsnPeriodsNull()) {
                    sr.nPeriods = cr.nPeriods;
                }
                if (cr != null && !cr.IsDefaultPartyIDNull()) {
                    sr.PartyID = cr.DefaultPartyID;
                }
                AddScheduleRow(sr);
                sr.IsUpatingDetails = true;
                ds.ScheduleDetail.ScheduleIDColumn.DefaultValue = sr.ScheduleID;
                object OldDefault = ds.ScheduleDetail.CategoryIDColumn.DefaultValue;
                ds.ScheduleDetail.CategoryIDColumn.DefaultValue = FromCategory ? (object)CategoryID : DBNull.Value;
                ScheduleDetailRow sd = ds.ScheduleDetail.NewDetail();
                ds.ScheduleDetail.CategoryIDColumn.DefaultValue = DBNull.Value;
                if (sd.IsCategoryIDNull() || sd.CategoryID != CategoryID) {
                    sd.CategoryID = CategoryID;
                }
                if (cr != null && !cr.IsDefaultAccountIDNull()) {
                    sd.AccountID = cr.DefaultAccountID;
                } else if (sd.IsAccountIDNull() && !ds.CurrentSettings.IsDefaultAccountIDNull()) {
                    sd.AccountID = ds.CurrentSettings.DefaultAccountID;
                }
                sd.CopyPaymentTypeFromCategory();
                ds.ScheduleDetail.AddScheduleDetailRow(sd);
                sd.CopyDataFromSchedule();
                sd.CalcAmounts();
                if (sd.IsTransfer) {
                    ScheduleDetailRow sd2 = ds.ScheduleDetail.NewDetail();
                    sd2.CategoryID = CategoryID;
                    sd2.AccountID = sd.AccountID;
                    if (!cr.IsOtherAccountIDNull() && cr.OtherAccountID != sd.AccountID) {
                        sd2.AccountID = cr.OtherAccountID;
                    }
                    sd2.Amount = -sd.Amount;
                    sd2.CopyPaymentTypeFromCategory();
                    ds.ScheduleDetail.AddScheduleDetailRow(sd2);
                    sd2.CopyDataFromSchedule();
                    sd2.CalcAmounts();
                }
                ds.ScheduleDetail.CategoryIDColumn.DefaultValue = OldDefault;
                sr.CalcIsSplit();
                sr.IsUpatingDetails = false;
                ds.CategoryNeedsForecasting(CategoryID);
                return sd;
            }

            /// <summary>
            /// Deletes a budget item with all its payments and forecasts, and tells the views.
            /// </summary>
            public void DeleteScedule(ScheduleRow sr) {
                BudDS ds = (BudDS)DataSet;
                List<short> CategoryIDs = new List<short>();
                sr.IsUpatingDetails = true;
                foreach (ScheduleDetailRow sd in sr.GetScheduleDetailRows()) {
                    if (!sd.IsCategoryIDNull() && !CategoryIDs.Contains(sd.CategoryID)) {
                        CategoryIDs.Add(sd.CategoryID);
                    }
                    ds.ScheduleDetail.RemoveForecasts(sd);
                    sd.BeingChangedWithOtherDetail = true;
                    sd.Delete();
                }
                sr.Delete();
                foreach (short CategoryID in CategoryIDs) {
                    ds.CategoryNeedsForecasting(CategoryID);
                }
                NotifyChange(new CategoryChangeEventArgs(CategoryIDs));
            }

            /// <summary>
            /// The categories, followed by the other categories of the split budget items that
            /// hold one of them and still have payments from FromDate. None for no categories.
            /// </summary>
            public List<short> GetSplitCategories(List<short> CategoryIDs, DateTime FromDate) {
                List<short> Result = new List<short>();
                if (CategoryIDs == null) {
                    return Result;
                }
                Result.AddRange(CategoryIDs);
                foreach (ScheduleRow sr in Rows) {
                    if (sr.RowState == DataRowState.Deleted) {
                        continue;
                    }
                    if (!sr.IsEffectiveLastDateNull() && sr.EffectiveLastDate < FromDate) {
                        continue;
                    }
                    ScheduleDetailRow[] Details = sr.GetScheduleDetailRows();
                    bool Found = false;
                    foreach (ScheduleDetailRow sd in Details) {
                        if (!sd.IsCategoryIDNull() && CategoryIDs.Contains(sd.CategoryID)) {
                            Found = true;
                        }
                    }
                    if (!Found) {
                        continue;
                    }
                    foreach (ScheduleDetailRow sd in Details) {
                        if (!sd.IsCategoryIDNull() && !Result.Contains(sd.CategoryID)) {
                            Result.Add(sd.CategoryID);
                        }
                    }
                }
                return Result;
            }

            public void NotifyChange(CategoryChangeEventArgs e) {
                if (OnScheduleChanged != null) {
                    OnScheduleChanged(this, e);
                }
            }
        }
    }

    public partial class BudDS {

        public partial class ScheduleRow {

            /// <summary>
            /// Split target set by SetSplitTotal; float.MinValue means none is set.
            /// </summary>
            private float splitTotal = float.MinValue;

            internal EPeriodicity PeriodicityValue {
                get {
                    if (IsPeriodicityNull() || Periodicity == "") {
                        return EPeriodicity.OneOff;
                    }
                    return PeriodicitiesDataTable.Periodicity(Periodicity);
                }
            }

            internal byte nPeriodsValue {
                get {
                    if (IsnPeriodsNull() || nPeriods == 0) {
                        return 1;
                    }
                    return nPeriods;
                }
            }

            /// <summary>
            /// The payment dates from From up to ToExcl: those on the schedule's cadence from its
            /// next date, within its first and last dates; a one-off has only its next date.
            /// </summary>
            internal List<DateTime> PaymentDates(DateTime From, DateTime ToExcl) {
                List<DateTime> Dates = new List<DateTime>();
                if (IsNextDateNull()) {
                    return Dates;
                }
                DateTime Stop = ToExcl;
                if (!IsLastDateNull() && LastDate.Date.AddDays(1) < Stop) {
                    Stop = LastDate.Date.AddDays(1);
                }
                if (!IsFirstDateNull() && FirstDate.Date > From) {
                    From = FirstDate.Date;
                }
                DateTime Next = NextDate.Date;
                EPeriodicity p = PeriodicityValue;
                if (p == EPeriodicity.OneOff) {
                    if (Next >= From && Next < Stop) {
                        Dates.Add(Next);
                    }
                    return Dates;
                }
                byte n = nPeriodsValue;
                int PeriodNo = BudDS.GetPDOnorAfterDate(From, Next, n, p);
                for (DateTime d = BudDS.GetDate(Next, PeriodNo, n, p); d < Stop; d = BudDS.GetDate(Next, ++PeriodNo, n, p)) {
                    Dates.Add(d);
                }
                return Dates;
            }

            /// <summary>
            /// The last payment date: the next date of a one-off, the last payment on or before
            /// the last date, or the far future for a budget item that does not stop.
            /// </summary>
            internal void CalcEffectiveLastDate() {
                if (IsNextDateNull()) {
                    return;
                }
                DateTime d = DateTime.MaxValue.Date;
                if (OnceOnly) {
                    d = NextDate.Date;
                } else if (!IsLastDateNull()) {
                    d = GetDateOnorBeforeDate(LastDate.Date);
                }
                if (IsEffectiveLastDateNull() || EffectiveLastDate != d) {
                    EffectiveLastDate = d;
                }
            }

            /// <summary>
            /// Each payment takes the schedule's next date, period, texts and payee, and works out
            /// its description of the period and its amount per budget period again. The payments'
            /// own handlers do not copy them back (IsUpatingDetails), nor tell the views. With
            /// DatesChanged the payments' categories need forecasting and the views are told, unless
            /// a payment's own change is being copied up (that payment tells them).
            /// </summary>
            internal void CopyToDetails(bool DatesChanged) {
                if (RowState == DataRowState.Detached || RowState == DataRowState.Deleted) {
                    return;
                }
                bool WasUpdating = IsUpatingDetails;
                IsUpatingDetails = true;
                List<short> CategoryIDs = new List<short>();
                try {
                    foreach (ScheduleDetailRow sd in GetScheduleDetailRows()) {
                        if (sd.RowState != DataRowState.Deleted) {
                            sd.CopyDataFromSchedule();
                            sd.CalcAmountPerPeriod();
                            if (!sd.IsCategoryIDNull() && !CategoryIDs.Contains(sd.CategoryID)) {
                                CategoryIDs.Add(sd.CategoryID);
                            }
                        }
                    }
                } finally {
                    IsUpatingDetails = WasUpdating;
                }
                if (DatesChanged && !WasUpdating) {
                    CategoryIDs.ForEach(((BudDS)Table.DataSet).CategoryNeedsForecasting);
                    ((BudDS)Table.DataSet).Schedule.NotifyChange(new CategoryChangeEventArgs(CategoryIDs));
                }
            }

            /// <summary>
            /// Marks every payment as split when there are more than two, or two that are not the
            /// halves of one transfer.
            /// </summary>
            public void CalcIsSplit() {
                ScheduleDetailRow[] Details = GetScheduleDetailRows();
                bool Split = Details.Length > 2 || (Details.Length == 2 && !Details[0].IsTransfer);
                foreach (ScheduleDetailRow sd in Details) {
                    if (sd.IsIsSplitNull() || sd.IsSplit != Split) {
                        sd.IsSplit = Split;
                    }
                }
            }

            /// <summary>
            /// Copies the budget item holding sd, as a new budget item with a copy of each main
            /// payment, or with NewSchedule false as another payment of this item. Returns the copy
            /// of sd, or of its transfer half.
            /// </summary>
            public ScheduleDetailRow Clone(ScheduleDetailRow sd, bool NewSchedule) {
                BudDS ds = (BudDS)this.Table.DataSet;
                ScheduleDetailRow Main = sd;
                if (sd.IsTransfer && !MainDetails.Contains(sd)) {
                    Main = OtherPartOfTransfer(sd);
                }
                List<ScheduleDetailRow> Details = new List<ScheduleDetailRow>();
                ScheduleRow sr = this;
                if (NewSchedule) {
                    Details = MainDetails;
                    sr = ds.Schedule.NewScheduleRow();
                    sr.Description = this.Description;
                    sr.Reference = this.Reference;
                    if (!this.IsPartyIDNull()) sr.PartyID = this.PartyID;
                    if (!this.IsNextDateNull()) sr.NextDate = this.NextDate;
                    if (!this.IsFirstDateNull()) sr.FirstDate = this.FirstDate;
                    if (!this.IsLastDateNull()) sr.LastDate = this.LastDate;
                    if (!this.IsPeriodicityNull()) sr.Periodicity = this.Periodicity;
                    if (!this.IsnPeriodsNull()) sr.nPeriods = this.nPeriods;
                    if (!this.IsNoteNull()) sr.Note = this.Note;
                    ds.Schedule.AddScheduleRow(sr);
                } else {
                    Details.Add(Main);
                }
                sr.IsUpatingDetails = true;
                ds.ScheduleDetail.ScheduleIDColumn.DefaultValue = sr.ScheduleID;
                ScheduleDetailRow NewMain = null;
                foreach (ScheduleDetailRow d in Details) {
                    ScheduleDetailRow NewDetail = ds.ScheduleDetail.NewDetail();
                    NewDetail.CategoryID = d.CategoryID;
                    NewDetail.AccountID = d.AccountID;
                    NewDetail.IsSplit = d.IsSplit;
                    ds.ScheduleDetail.AddScheduleDetailRow(NewDetail);
                    NewDetail.Clone(d);
                    if (d == Main) {
                        NewMain = NewDetail;
                    }
                }
                sr.CalcIsSplit();
                sr.IsUpatingDetails = false;
                ds.CategoryNeedsForecasting(Main.CategoryID);
                ds.Schedule.NotifyChange(new CategoryChangeEventArgs(new List<short>(new short[] { Main.CategoryID })));
                if (Main == sd) {
                    return NewMain;
                }
                return sr.OtherPartOfTransfer(NewMain);
            }

            public DateTime GetDate(DateTime StartDate, int PeriodNo) {
                return BudDS.GetDate(StartDate, PeriodNo, nPeriodsValue, PeriodicityValue);
            }

            /// <summary>
            /// The first payment date on or after ThisDate (the next date of a one-off).
            /// </summary>
            public DateTime GetDateOnorAfterDate(DateTime ThisDate) {
                return BudDS.GetDateOnorAfterDate(ThisDate, NextDate, nPeriodsValue, PeriodicityValue);
            }

            /// <summary>
            /// The first payment date on or after ThisDate that is not before the first date; past
            /// the last date it is the last payment.
            /// </summary>
            public DateTime GetDateOnorAfterDateWithinDates(DateTime ThisDate) {
                DateTime d = GetDateOnorAfterDate(ThisDate);
                if (!IsFirstDateNull() && d < FirstDate.Date) {
                    d = GetDateOnorAfterDate(FirstDate.Date);
                }
                if (!IsLastDateNull() && d > LastDate.Date) {
                    d = GetDateOnorBeforeDate(LastDate.Date);
                }
                return d;
            }

            public DateTime GetDateOnorBeforeDate(DateTime ThisDate) {
                return BudDS.GetDateOnorBeforeDate(ThisDate, NextDate, nPeriodsValue, PeriodicityValue);
            }

            /// <summary>
            /// Not yet stopped: the last date has not passed, and a one-off is still to come.
            /// </summary>
            public bool IsCurrent() {
                if (!IsLastDateNull() && LastDate <= DateTime.Today) {
                    return false;
                }
                if (OnceOnly && NextDate <= DateTime.Today) {
                    return false;
                }
                return true;
            }

            public bool IsSplit {
                get {
                    ScheduleDetailRow[] Details = GetScheduleDetailRows();
                    return Details.Length > 0 && !Details[0].IsIsSplitNull() && Details[0].IsSplit;
                }
            }

            /// <summary>
            /// The account of the first main payment.
            /// </summary>
            public short MainAccountID {
                get {
                    List<ScheduleDetailRow> Details = MainDetails;
                    if (Details.Count == 0) {
                        return -1;
                    }
                    return Details[0].AccountID;
                }
            }

            /// <summary>
            /// All payments that are not transfer halves, and the first half (by DetailID) of each
            /// transfer, so each transfer is there once, as OtherPartOfTransfer pairs them.
            /// </summary>
            public List<ScheduleDetailRow> MainDetails {
                get {
                    List<ScheduleDetailRow> Details = new List<ScheduleDetailRow>();
                    SortedList<int, ScheduleDetailRow> Transfers = new SortedList<int, ScheduleDetailRow>();
                    foreach (ScheduleDetailRow sd in GetScheduleDetailRows()) {
                        if (sd.IsTransfer) {
                            Transfers.Add(sd.DetailID, sd);
                        } else {
                            Details.Add(sd);
                        }
                    }
                    for (int i = 0; i < Transfers.Count; i += 2) {
                        Details.Add(Transfers.Values[i]);
                    }
                    return Details;
                }
            }

            /// <summary>
            /// Makes the other half of sd's transfer the one holding sd's side: the accounts and
            /// amounts of the two halves are swapped.
            /// </summary>
            public void MainSwitch(ScheduleDetailRow sd) {
                ScheduleDetailRow Other = OtherPartOfTransfer(sd);
                if (Other == null) {
                    return;
                }
                bool WasUpdating = IsUpatingDetails;
                IsUpatingDetails = true;
                short AccountID = sd.AccountID;
                float Amount = sd.Amount;
                sd.AccountID = Other.AccountID;
                sd.Amount = Other.Amount;
                Other.AccountID = AccountID;
                Other.Amount = Amount;
                sd.CalcAmounts();
                Other.CalcAmounts();
                sd.PreviousAccount = sd.AccountRow;
                Other.PreviousAccount = Other.AccountRow;
                IsUpatingDetails = WasUpdating;
            }

            /// <summary>
            /// Payments per year; none for a one-off.
            /// </summary>
            public float nPeriodsPerYear {
                get {
                    if (OnceOnly) {
                        return 0;
                    }
                    return (float)BudDS.Period_nPeriodsPerYear(PeriodicityValue) / nPeriodsValue;
                }
            }

            public bool OnceOnly {
                get { return !IsPeriodicityNull() && Periodicity == "O"; }
            }

            /// <summary>
            /// The other part of a journal: journal parts are paired by DetailID order.
            /// </summary>
            public ScheduleDetailRow OtherPartOfJournal(ScheduleDetailRow sd) {
                SortedList<int, ScheduleDetailRow> Parts = new SortedList<int, ScheduleDetailRow>();
                foreach (ScheduleDetailRow d in GetScheduleDetailRows()) {
                    if (d == sd || (d.AccountRow != null && d.AccountRow.AccountType == EAccountType.Journal)) {
                        Parts.Add(d.DetailID, d);
                    }
                }
                if (sd.RowState == DataRowState.Detached) {
                    Parts.Add(sd.DetailID, sd);
                }
                return Partner(Parts, sd);
            }

            /// <summary>
            /// The payment paired with sd in a transfer, or null when sd is no transfer or has no
            /// partner. Transfer halves are paired by DetailID order: 1st with 2nd, 3rd with 4th.
            /// Pass PreviousCategory when sd's category has just changed.
            /// </summary>
            public ScheduleDetailRow OtherPartOfTransfer(ScheduleDetailRow sd, CategoryRow PreviousCategory = null) {
                if (PreviousCategory == null) {
                    PreviousCategory = sd.CategoryRow;
                }
                if (PreviousCategory == null || !PreviousCategory.IsTransfer) {
                    return null;
                }
                SortedList<int, ScheduleDetailRow> Parts = new SortedList<int, ScheduleDetailRow>();
                foreach (ScheduleDetailRow d in GetScheduleDetailRows()) {
                    if (d == sd || (!d.IsCategoryIDNull() && d.CategoryID == PreviousCategory.CategoryID)) {
                        Parts.Add(d.DetailID, d);
                    }
                }
                if (sd.RowState == DataRowState.Detached) {
                    Parts.Add(sd.DetailID, sd);
                }
                return Partner(Parts, sd);
            }

            private static ScheduleDetailRow Partner(SortedList<int, ScheduleDetailRow> Parts, ScheduleDetailRow sd) {
                int i = Parts.IndexOfValue(sd);
                if (i < 0) {
                    return null;
                }
                if (i % 2 == 1) {
                    return Parts.Values[i - 1];
                }
                if (i < Parts.Count - 1) {
                    return Parts.Values[i + 1];
                }
                return null;
            }

            /// <summary>
            /// Sets the split target to this item's total in ar; a null ar clears it.
            /// </summary>
            public void SetSplitTotal(AccountRow ar) {
                if (ar == null) {
                    splitTotal = float.MinValue;
                    return;
                }
                splitTotal = TotalAmount(ar);
            }

            /// <summary>
            /// What is still to be allocated toward the split target in ar: non-zero only when the
            /// payments fall short of it in its own sign.
            /// </summary>
            public float SplitRemainder(AccountRow ar) {
                if (splitTotal == 0 || splitTotal == float.MinValue) {
                    return 0;
                }
                float Total = TotalAmount(ar);
                if (splitTotal > 0 && splitTotal > Total) {
                    return splitTotal - Total;
                }
                if (splitTotal < 0 && splitTotal < Total) {
                    return splitTotal - Total;
                }
                return 0;
            }

            /// <summary>
            /// The split target; a journal item has none to reach, so it is 0.
            /// </summary>
            public float SplitTotal {
                get {
                    ScheduleDetailRow[] Details = GetScheduleDetailRows();
                    if (Details.Length > 0 && Details[0].AccountRow != null && Details[0].IsJournal) {
                        return 0;
                    }
                    return splitTotal;
                }
            }

            /// <summary>
            /// Notes a start or stop of the budget item within From to ToExcl, e.g.
            /// "Starts 01 Mar 2024"; empty when it runs through.
            /// </summary>
            public string StartStop(DateTime From, DateTime ToExcl) {
                if (OnceOnly) {
                    return "";
                }
                string s = "";
                if (!IsFirstDateNull() && FirstDate > From && FirstDate < ToExcl) {
                    s = "Starts " + FirstDate.ToString(BudDS.DateFormat);
                }
                if (!IsLastDateNull() && LastDate >= From && LastDate < ToExcl.AddDays(-1)) {
                    if (s != "") {
                        s += ", ";
                    }
                    s += "Stops " + LastDate.ToString(BudDS.DateFormat);
                }
                return s;
            }

            /// <summary>
            /// One line for each main payment, sd's marked with * when only a part of the split
            /// may be meant, then the period.
            /// </summary>
            public string SummaryDescription(ScheduleDetailRow sd, bool AllowPart) {
                string s = "";
                if (!IsDescriptionNull() && Description != "") {
                    s = Description + "\n";
                }
                foreach (ScheduleDetailRow d in MainDetails) {
                    s += d.SummaryDescription(true);
                    if (AllowPart && IsSplit && (d == sd || OtherPartOfTransfer(d) == sd)) {
                        s += "*";
                    }
                    s += "\n";
                }
                return s + GetScheduleDetailRows()[0].PeriodDescription().Trim();
            }

            /// <summary>
            /// Sum of the payments in ar.
            /// </summary>
            public float TotalAmount(AccountRow ar) {
                float Total = 0;
                foreach (ScheduleDetailRow sd in GetScheduleDetailRows()) {
                    if (!sd.IsAccountIDNull() && sd.AccountID == ar.AccountID) {
                        Total += sd.Amount;
                    }
                }
                return Total;
            }

            /// <summary>
            /// The two accounts of the first transfer: the main half's, then the other half's.
            /// </summary>
            public short[] TransferAccounts {
                get {
                    short[] Accounts = new short[2];
                    foreach (ScheduleDetailRow sd in MainDetails) {
                        if (sd.IsTransfer) {
                            Accounts[0] = sd.AccountID;
                            Accounts[1] = sd.AccountID;
                            ScheduleDetailRow Other = OtherPartOfTransfer(sd);
                            if (Other != null) {
                                Accounts[1] = Other.AccountID;
                            }
                            break;
                        }
                    }
                    return Accounts;
                }
            }
        }
    }

    public partial class BudDS {

        public partial class ScheduleDetailDataTable {

            private List<short> DeletingCategoryIDs;

            /// <summary>
            /// A new payment row with a DetailID of its own, also when the new-row handler is off.
            /// </summary>
            internal ScheduleDetailRow NewDetail() {
                ScheduleDetailRow sd = NewScheduleDetailRow();
                if (sd.DetailID > LastID) {
                    LastID = sd.DetailID;
                    DetailIDColumn.DefaultValue = LastID + 1;
                }
                return sd;
            }

            /// <summary>
            /// Removes the forecasts of a payment.
            /// </summary>
            internal void RemoveForecasts(ScheduleDetailRow sd) {
                BudDS ds = (BudDS)DataSet;
                bool Removed = false;
                foreach (ForecastRow fr in ds.Forecast.Select("ScheduleDetailID=" + sd.DetailID.ToString())) {
                    fr.Delete();
                    Removed = true;
                }
                if (Removed) {
                    ds.Forecast.AcceptChanges();
                }
            }

            /// <summary>
            /// Works out the amount per budget period of every payment as at AmountDate.
            /// </summary>
            public void CalcAmountPerPeriod(DateTime AmountDate, int nPeriodsPerYear) {
                this.AmountDate = AmountDate;
                this.nPeriodsPerYear = nPeriodsPerYear;
                foreach (ScheduleDetailRow sd in Rows) {
                    if (sd.RowState != DataRowState.Deleted) {
                        sd.CalcAmountPerPeriod(AmountDate, nPeriodsPerYear);
                    }
                }
            }

            /// <summary>
            /// A payment has a new category: it takes the category's payment type and defaults,
            /// becoming a transfer adds the other half, and no longer being one removes it.
            /// </summary>
            private void CategoryChanged(ScheduleDetailRow sd) {
                if (sd.IsCategoryIDNull()) {
                    return;
                }
                BudDS ds = (BudDS)DataSet;
                CategoryRow Previous = sd.PreviousCategory;
                sd.ScheduleRow.IsUpatingDetails = true;
                if (Previous != null && Previous != sd.CategoryRow) {
                    ds.CategoryNeedsForecasting(Previous);
                }
                DefaultFromCategory(sd);
                if (sd.CategoryRow.IsTransfer) {
                    ScheduleDetailRow Part2 = sd.ScheduleRow.OtherPartOfTransfer(sd, Previous);
                    if (Part2 == null) {
                        ScheduleIDColumn.DefaultValue = sd.ScheduleID;
                        object OldDefault = CategoryIDColumn.DefaultValue;
                        CategoryIDColumn.DefaultValue = DBNull.Value;
                        Part2 = NewDetail();
                        CategoryIDColumn.DefaultValue = OldDefault;
                        Part2.CategoryID = sd.CategoryID;
                        short AccountID = sd.AccountID;
                        if (!sd.CategoryRow.IsOtherAccountIDNull() && !sd.CategoryRow.IsDefaultAccountIDNull()) {
                            AccountID = sd.AccountID == sd.CategoryRow.DefaultAccountID ? sd.CategoryRow.OtherAccountID : sd.CategoryRow.DefaultAccountID;
                        }
                        Part2.AccountID = AccountID;
                        Part2.Amount = -sd.Amount;
                        Part2.Include = sd.Include;
                        Part2.BeingChangedWithOtherDetail = true;
                        Rows.Add(Part2);
                        Part2.BeingChangedWithOtherDetail = false;
                        Part2.CopyDataFromSchedule();
                    } else if (Part2.CategoryID != sd.CategoryID) {
                        Part2.CategoryID = sd.CategoryID;
                    }
                    Part2.CopyPaymentTypeFromCategory();
                    Part2.CalcAmounts();
                    Part2.CalcFreqDescription();
                } else if (Previous != null && Previous.IsTransfer) {
                    ScheduleDetailRow Part2 = sd.ScheduleRow.OtherPartOfTransfer(sd, Previous);
                    if (Part2 != null) {
                        Part2.BeingChangedWithOtherDetail = true;
                        Part2.Delete();
                    }
                }
                sd.CopyPaymentTypeFromCategory();
                sd.CalcFreqDescription();
                sd.CalcAmounts();
                sd.ScheduleRow.CalcIsSplit();
                sd.ScheduleRow.IsUpatingDetails = false;
            }

            /// <summary>
            /// The two halves of a transfer must be in different accounts: when they now share
            /// one, the other half moves to the account this payment left.
            /// </summary>
            private void CheckAccounts(ScheduleDetailRow sd) {
                if (!sd.IsTransfer) {
                    return;
                }
                ScheduleDetailRow Other = sd.ScheduleRow.OtherPartOfTransfer(sd);
                if (Other == null || Other.AccountID != sd.AccountID) {
                    return;
                }
                if (sd.PreviousAccount != null && sd.PreviousAccount != sd.AccountRow) {
                    Other.AccountID = sd.PreviousAccount.AccountID;
                    Other.PreviousAccount = Other.AccountRow;
                }
            }

            private void ScheduleDetail_RowChanged(object sender, ScheduleDetailRowChangeEvent e) {
                if (e.Row.RowState == DataRowState.Unchanged || e.Row.RowState == DataRowState.Deleted || e.Row.RowState == DataRowState.Detached) {
                    e.Row.ChangeRequiresNotification = true;
                    return;
                }
                BudDS ds = (BudDS)DataSet;
                bool Updating = e.Row.ScheduleRow != null && e.Row.ScheduleRow.IsUpatingDetails;
                if (e.Row.ChangeRequiresNotification && !Updating && !e.Row.IsCategoryIDNull()) {
                    List<short> CategoryIDs = new List<short>();
                    CategoryIDs.Add(e.Row.CategoryID);
                    if (e.Row.PreviousCategory != null && e.Row.PreviousCategory.RowState != DataRowState.Deleted && e.Row.PreviousCategory.CategoryID != e.Row.CategoryID) {
                        CategoryIDs.Add(e.Row.PreviousCategory.CategoryID);
                    }
                    ds.CategoryNeedsForecasting(e.Row.CategoryRow);
                    ds.Schedule.NotifyChange(new CategoryChangeEventArgs(CategoryIDs));
                }
                e.Row.ChangeRequiresNotification = true;
                e.Row.PreviousCategory = e.Row.CategoryRow;
                e.Row.PreviousAccount = e.Row.AccountRow;
                if (e.Row.ScheduleRow != null && !Updating) {
                    e.Row.ScheduleRow.CalcIsSplit();
                }
            }

            private void ScheduleDetail_RowDeleted(object sender, ScheduleDetailRowChangeEvent e) {
                BudDS ds = (BudDS)DataSet;
                if (DeletingScheduleRow == null || DeletingScheduleRow.RowState == DataRowState.Detached || DeletingScheduleRow.RowState == DataRowState.Deleted) {
                    return;
                }
                if (e.Row.BeingChangedWithOtherDetail) {
                    return;
                }
                if (DeletingOtherpart != null && DeletingOtherpart.RowState != DataRowState.Deleted) {
                    DeletingOtherpart.BeingChangedWithOtherDetail = true;
                    DeletingOtherpart.Delete();
                }
                if (DeletingScheduleRow.GetScheduleDetailRows().Length == 0) {
                    try {
                        DeletingScheduleRow.Delete();
                    } catch {
                    }
                } else {
                    DeletingScheduleRow.CalcIsSplit();
                }
                if (!DeletingZero && DeletingCategoryIDs != null) {
                    ds.Schedule.NotifyChange(new CategoryChangeEventArgs(DeletingCategoryIDs));
                }
            }

            private void ScheduleDetail_RowDeleting(object sender, ScheduleDetailRowChangeEvent e) {
                BudDS ds = (BudDS)DataSet;
                DeletingOtherpart = null;
                DeletingCategoryIDs = null;
                DeletingScheduleRow = e.Row.ScheduleRow;
                if (e.Row.IsTransfer && !e.Row.BeingChangedWithOtherDetail) {
                    DeletingOtherpart = e.Row.ScheduleRow.OtherPartOfTransfer(e.Row);
                }
                DeletingZero = e.Row.IsAmountNull() || e.Row.Amount == 0;
                RemoveForecasts(e.Row);
                if (!e.Row.IsCategoryIDNull()) {
                    DeletingCategoryIDs = new List<short>();
                    DeletingCategoryIDs.Add(e.Row.CategoryID);
                    ds.CategoryNeedsForecasting(e.Row.CategoryID);
                    if (!DeletingZero && e.Row.CategoryRow != null && e.Row.CategoryRow.AccountRowByAccount_CategoryOther != null) {
                        e.Row.CategoryRow.AccountRowByAccount_CategoryOther.RecalculateFrom(DateTime.MinValue);
                    }
                }
                if (!DeletingZero && e.Row.AccountRow != null) {
                    e.Row.AccountRow.RecalculateForecast();
                }
            }
        }
    }

    public partial class BudDS {

        public partial class ScheduleDetailRow {

            /// <summary>
            /// The budget in force at ThisDate for a year of this payment (payment x payments per
            /// year). False, with none, for a one-off, a payment not running at ThisDate, or a
            /// transfer unless IncludeTransfers.
            /// </summary>
            public bool AnnualBudget(DateTime ThisDate, ref double AnnualBudget, bool IncludeTransfers) {
                AnnualBudget = 0;
                ScheduleRow sr = ScheduleRow;
                if (sr == null || sr.OnceOnly) {
                    return false;
                }
                if (!IncludeTransfers && IsTransfer) {
                    return false;
                }
                if (!sr.IsFirstDateNull() && sr.FirstDate > ThisDate) {
                    return false;
                }
                if (!sr.IsLastDateNull() && sr.LastDate < ThisDate) {
                    return false;
                }
                AnnualBudget = (double)Amount * sr.nPeriodsPerYear;
                return true;
            }

            public void CalcAmountPerPeriod() {
                ScheduleDetailDataTable sdt = (ScheduleDetailDataTable)this.Table;
                CalcAmountPerPeriod(sdt.AmountDate, sdt.nPeriodsPerYear);
            }

            /// <summary>
            /// The budget per budget period at AmountDate: the annual budget over the periods per
            /// year, for the season of the period starting at AmountDate.
            /// </summary>
            public void CalcAmountPerPeriod(DateTime AmountDate, int nPeriodsPerYear) {
                double Annual = 0;
                float Value = 0;
                if (nPeriodsPerYear != 0 && AnnualBudget(AmountDate, ref Annual, true)) {
                    Value = (float)(Annual / nPeriodsPerYear);
                    if (!IsIsSeasonalNull() && IsSeasonal) {
                        if (TotalSeasonalFactors == 0) {
                            CalcSeasons();
                        }
                        Value = Value * CalcSeason(AmountDate, AmountDate.AddDays(365.25 / nPeriodsPerYear));
                    }
                }
                if (IsAmountPerPeriodNull() || AmountPerPeriod != Value) {
                    AmountPerPeriod = Value;
                }
            }

            /// <summary>
            /// Puts the amount in AmountIn when positive (or zero income), else its size in
            /// AmountOut; the other one is cleared.
            /// </summary>
            public void CalcAmounts() {
                float a = IsAmountNull() ? 0 : Amount;
                if (a > 0 || (a == 0 && PaymentTypeID == "A")) {
                    if (IsAmountInNull() || AmountIn != a) {
                        AmountIn = a;
                    }
                    if (!IsAmountOutNull()) {
                        SetAmountOutNull();
                    }
                } else {
                    if (IsAmountOutNull() || AmountOut != -a) {
                        AmountOut = -a;
                    }
                    if (!IsAmountInNull()) {
                        SetAmountInNull();
                    }
                }
            }

            /// <summary>
            /// The amount of the payment made on Date, adjusted for the season.
            /// </summary>
            internal float AmountOn(DateTime Date) {
                if (ScheduleRow.OnceOnly || IsIsSeasonalNull()) {
                    return Amount;
                }
                if (IsSeasonal && TotalSeasonalFactors == 0) {
                    CalcSeasons();
                }
                return Amount * CalcSeason(Date, ScheduleRow.GetDate(Date, 1));
            }

            /// <summary>
            /// The average amount per nPeriods x Periodicity from From to ToExcl. With Smoothing
            /// it is spread at the budget's yearly rate over the part of the range the item runs,
            /// with the average season; without, the payments due in the range are added up.
            /// </summary>
            public float CalcAverageAmount(DateTime From, DateTime ToExcl, EPeriodicity Periodicity, short nPeriods, bool Smoothing) {
                ScheduleRow sr = ScheduleRow;
                float nPerYear = (float)BudDS.Period_nPeriodsPerYear(Periodicity) / (nPeriods == 0 ? 1 : nPeriods);
                double Periods = BudDS.LengthFactor(From, ToExcl, nPerYear) * nPerYear;
                if (Periods <= 0 || nPerYear == 0) {
                    return 0;
                }
                double Total = 0;
                if (Smoothing && !sr.OnceOnly) {
                    DateTime Start = From;
                    DateTime End = ToExcl;
                    if (!sr.IsFirstDateNull() && sr.FirstDate > Start) {
                        Start = sr.FirstDate.Date;
                    }
                    if (!sr.IsLastDateNull() && sr.LastDate.Date.AddDays(1) < End) {
                        End = sr.LastDate.Date.AddDays(1);
                    }
                    if (End <= Start) {
                        return 0;
                    }
                    double Annual = (double)Amount * sr.nPeriodsPerYear;
                    float Season = 1;
                    if (!IsIsSeasonalNull() && IsSeasonal) {
                        if (TotalSeasonalFactors == 0) {
                            CalcSeasons();
                        }
                        Season = CalcSeason(Start, End);
                    }
                    Total = Annual * BudDS.LengthFactor(Start, End, sr.nPeriodsPerYear) * Season;
                } else {
                    foreach (DateTime d in sr.PaymentDates(From, ToExcl)) {
                        Total += AmountOn(d);
                    }
                }
                return (float)(Total / Periods);
            }

            /// <summary>
            /// The budget for nPeriods x Periodicity from From, for the season of that period.
            /// </summary>
            public float CalcBudget(DateTime From, EPeriodicity Periodicity, int nPeriods) {
                double Annual = 0;
                short nPerYear = BudDS.Period_nPeriodsPerYear(Periodicity);
                if (nPerYear == 0 || !AnnualBudget(From, ref Annual, true)) {
                    return 0;
                }
                float Budget = (float)(Annual * nPeriods / nPerYear);
                if (!IsIsSeasonalNull() && IsSeasonal) {
                    if (TotalSeasonalFactors == 0) {
                        CalcSeasons();
                    }
                    Budget = Budget * CalcSeason(From, BudDS.GetDate(From, 1, (short)nPeriods, Periodicity));
                }
                return Budget;
            }

            /// <summary>
            /// The frequency as the views show it, e.g. "2 Month" or "One-off".
            /// </summary>
            public void CalcFreqDescription() {
                ScheduleRow sr = ScheduleRow;
                string s = "";
                if (sr.OnceOnly) {
                    s = "One-off";
                } else if (!sr.IsPeriodicityNull()) {
                    PeriodicitiesRow pr = ((BudDS)Table.DataSet).Periodicities.FindByPeriodicity(sr.Periodicity);
                    s = sr.nPeriodsValue.ToString() + " " + (pr == null || pr.IsDescriptionNull() ? sr.Periodicity : pr.Description);
                }
                if (IsFreqDescriptionNull() || FreqDescription != s) {
                    FreqDescription = s;
                }
            }

            /// <summary>
            /// Adds up the seasonal factors, which CalcSeason divides by; a seasonal payment gets a
            /// factor of 1 for each month that has none.
            /// </summary>
            public void CalcSeasons() {
                float Total = 0;
                bool Seasonal = !IsIsSeasonalNull() && IsSeasonal;
                for (int i = 1; i <= 12; i++) {
                    if (IsNull("M" + i.ToString())) {
                        if (Seasonal) {
                            this["M" + i.ToString()] = 1f;
                        }
                        Total += 1;
                    } else {
                        Total += (float)this["M" + i.ToString()];
                    }
                }
                TotalSeasonalFactors = Total;
            }

            /// <summary>
            /// Takes new monthly factors from the seasons form: the payment is seasonal when they
            /// differ, and its amount is scaled by ChangeFactor, or with a ChangeFactor of 0 set
            /// from the average monthly amount.
            /// </summary>
            public void ChangeSeasons(float[] Factors, double ChangeFactor, double AverageMonthAmount, bool Fixed) {
                bool Seasonal = false;
                for (int i = 0; i < 12; i++) {
                    this["M" + (i + 1).ToString()] = Factors[i];
                    if (Factors[i] != Factors[0]) {
                        Seasonal = true;
                    }
                }
                if (IsIsSeasonalNull() || IsSeasonal != Seasonal) {
                    IsSeasonal = Seasonal;
                }
                if (IsSeasonalFixedNull() || SeasonalFixed != Fixed) {
                    SeasonalFixed = Fixed;
                }
                if (ChangeFactor == 0) {
                    if (ScheduleRow.nPeriodsPerYear != 0) {
                        Amount = (float)(AverageMonthAmount * 12 / ScheduleRow.nPeriodsPerYear * BudDS.Sign(PaymentType));
                    }
                } else if (ChangeFactor != 1) {
                    Amount = (float)(Amount * ChangeFactor);
                }
                CalcAmounts();
                CalcSeasons();
                CalcAmountPerPeriod();
                ((BudDS)Table.DataSet).CategoryNeedsForecasting(CategoryRow);
            }

            public string FDescription(bool WithDate, DateTime From, DateTime ToExcl) {
                return FDescription(WithDate, From, ToExcl, false, false);
            }

            /// <summary>
            /// How often the payment is made, e.g. "monthly seasonal from 15 Mar 2024": with
            /// WithDate the first payment between From and ToExcl, with WithDetails the
            /// description of the payment and with WithAccount its account.
            /// </summary>
            public string FDescription(bool WithDate, DateTime From, DateTime ToExcl, bool WithDetails, bool WithAccount) {
                ScheduleRow sr = ScheduleRow;
                string s;
                if (sr.OnceOnly) {
                    s = "one-off";
                    if (WithDate) {
                        s += " @" + sr.NextDate.ToString(BudDS.DateFormat);
                    }
                } else {
                    s = sr.nPeriodsValue == 1 ? BudDS.Periodly(sr.PeriodicityValue).ToLower() : "every " + sr.nPeriodsValue.ToString() + " " + sr.PeriodicityValue.ToString().ToLower();
                    if (!IsIsSeasonalNull() && IsSeasonal) {
                        s += " seasonal";
                    }
                    if (WithDate) {
                        List<DateTime> Dates = sr.PaymentDates(From, ToExcl);
                        if (Dates.Count > 0) {
                            s += " from " + Dates[0].ToString(BudDS.DateFormat);
                        }
                    }
                }
                if (WithDetails && !IsDetailDescriptionNull() && DetailDescription.Trim() != "") {
                    s += " " + DetailDescription.Trim();
                }
                if (WithAccount && AccountRow != null) {
                    s += " (" + AccountRow.Account + ")";
                }
                return s;
            }

            /// <summary>
            /// The balance of debt ar that the debt calculations start from: its balance before
            /// RegenDate, from which the payments are regenerated.
            /// </summary>
            public float GetEffectiveBalance(CategoryRow cr, AccountRow ar, ScheduleRow sr, DateTime RepayDate, DateTime RegenDate) {
                return ar.GetOpenBalance(RegenDate);
            }

            /// <summary>
            /// Has payments from From on (any not stopped before it).
            /// </summary>
            public bool IsActive(DateTime From, bool IncludeDebt) {
                return IsActive(From, DateTime.MaxValue, IncludeDebt);
            }

            /// <summary>
            /// Has payments between From and ToExcl: a one-off due in the range, or a repeating
            /// payment that neither stops before From nor starts after. A zero payment only counts
            /// with IncludeDebt.
            /// </summary>
            public bool IsActive(DateTime From, DateTime ToExcl, bool IncludeDebt) {
                ScheduleRow sr = ScheduleRow;
                if ((IsAmountNull() || Amount == 0) && !IncludeDebt) {
                    return false;
                }
                if (sr.OnceOnly) {
                    return sr.NextDate >= From && sr.NextDate < ToExcl;
                }
                if (!sr.IsLastDateNull() && sr.LastDate < From) {
                    return false;
                }
                if (!sr.IsFirstDateNull() && sr.FirstDate >= ToExcl) {
                    return false;
                }
                return true;
            }

            /// <summary>
            /// "one-off", or the count padded to two characters and the periodicity, e.g.
            /// " 3 Monthly".
            /// </summary>
            public string PeriodDescription() {
                ScheduleRow sr = ScheduleRow;
                if (sr.OnceOnly) {
                    return "one-off";
                }
                if (sr.IsPeriodicityNull() || sr.IsnPeriodsNull()) {
                    return "";
                }
                return sr.nPeriods.ToString().PadLeft(2) + " " + sr.PeriodicityValue.ToString();
            }
        }
    }

    public partial class BudDS {

        public partial class ForecastDataTable {

            /// <summary>
            /// Forecast income [0], expenses [1] (as a positive amount) and net change [2] from
            /// From up to ToExcl in the accounts (all when null); OneOff 0 or 1 keeps only
            /// payments that are not, or are, one-offs. A transfer with an account outside the
            /// accounts is added to Transfers[account][other account] instead.
            /// </summary>
            public float[] Total(DateTime From, DateTime ToExcl, List<AccountRow> Accounts, sbyte OneOff, ref Dictionary<AccountRow, Dictionary<AccountRow, float>> Transfers) {
                float[] Totals = new float[3];
                if (Transfers == null) {
                    Transfers = new Dictionary<AccountRow, Dictionary<AccountRow, float>>();
                }
                string Filter = GetDateFilter(From, ToExcl);
                if (OneOff >= 0) {
                    Filter = AddFilter(Filter, "OneOff=" + OneOff.ToString());
                }
                foreach (ForecastRow fr in Select(Filter)) {
                    if (fr.IsAccountIDNull() || fr.IsCategoryIDNull() || fr.IsAmountNull()) {
                        continue;
                    }
                    AccountRow ar = fr.AccountRow;
                    if (Accounts != null && !Accounts.Contains(ar)) {
                        continue;
                    }
                    if (fr.PaymentTypeID == "A") {
                        Totals[0] += fr.Amount;
                    } else if (fr.PaymentTypeID == "E") {
                        Totals[1] -= fr.Amount;
                    } else if (Accounts != null && !fr.IsScheduleDetailIDNull() && fr.ScheduleDetailRow != null) {
                        ScheduleDetailRow Other = fr.ScheduleDetailRow.ScheduleRow.OtherPartOfTransfer(fr.ScheduleDetailRow);
                        if (Other != null && !Accounts.Contains(Other.AccountRow)) {
                            if (!Transfers.ContainsKey(ar)) {
                                Transfers.Add(ar, new Dictionary<AccountRow, float>());
                            }
                            if (!Transfers[ar].ContainsKey(Other.AccountRow)) {
                                Transfers[ar].Add(Other.AccountRow, 0);
                            }
                            Transfers[ar][Other.AccountRow] += fr.Amount;
                        }
                    }
                    Totals[2] += fr.Amount;
                }
                return Totals;
            }
        }
    }

    public partial class BudDS {

        public partial class ForecastRow {

            /// <summary>
            /// The payment date one period before this one.
            /// </summary>
            public DateTime GetPreviousDate() {
                if (IsPeriodicityNull()) {
                    return TranDate;
                }
                return BudDS.GetDate(TranDate, -1, IsnPeriodsNull() ? (short)1 : nPeriods, PeriodicitiesDataTable.Periodicity(Periodicity));
            }

            /// <summary>
            /// "one-off", or the count padded to two characters and the periodicity, e.g.
            /// " 3 Monthly".
            /// </summary>
            public string PeriodDescription() {
                if (!IsPeriodicityNull() && Periodicity == "O") {
                    return "one-off";
                }
                if (IsPeriodicityNull() || IsnPeriodsNull()) {
                    return "";
                }
                return nPeriods.ToString().PadLeft(2) + " " + PeriodicitiesDataTable.Periodicity(Periodicity).ToString();
            }
        }
    }

    public partial class DateRange {

        public string DescribeDateRange() {
            return DescribeDateRange("", "");
        }

        /// <summary>
        /// A range that is a point in time is its date after DatePrefix; any other range is its
        /// first to last day, after RangePrefix.
        /// </summary>
        public string DescribeDateRange(string DatePrefix, string RangePrefix) {
            if (EndDateExcl <= StartDate) {
                return DatePrefix + BudDS.DescribeDate(StartDate);
            }
            string s = BudDS.DescribeDateRange(StartDate, EndDateIncl);
            if (RangePrefix == "") {
                return s;
            }
            return RangePrefix + " " + s;
        }
    }

}
