/*
 * Computes the figures behind the budget reports from a BudDS dataset: amounts per category and
 * data type, income, expense and transfer totals per account, and overall budget totals, plus the
 * title and caption strings placed above them. CalcValue and the smaller CalcValues overloads wrap
 * their data types in a list and pass them to the list-based CalcValues, and CalcAllValues calls
 * it once for each consecutive pair of dates. Before reading totals, the category and account
 * calculations can extend the dataset's forecast transactions, and the category calculation also
 * recalculates account balances, so they change shared dataset state. The spread mode travels by
 * ref from the calculations to ReportTitle, which adds it to the heading.
 */
using System;
using System.Collections.Generic;
using BudgetBusiness;
using System.Data;

namespace BudgetInterface
{
    partial class Reporting
    {
        /// <summary>
        /// Description strings for each report, held as constants so each report is described by a
        /// single shared text.
        /// </summary>
        public const string ExDebtCalcReport = "Estimates the interest charged in debt repayments, and the resulting change in debt balances";
        public const string ExDebtReport = "Lists details of debts and their repayments, and calculates total debt";
        public const string ExArrearsReport = "Calculates overdue amounts in regular categories";
        public const string ExBudgetReport = "Calculates budget amounts per category and group, and as a percentage of income";
        public const string ExBudgetReportAccount = "Lists budget items and calculates budget amounts per account";
        public const string ExDraftBudgetReport = "Lists budget items and calculates budget amounts per category and group, and as a percentage of income";
        public const string ExForecastList = "Lists forecast payments, as displayed";
        public const string ExPaymentList = "Lists payments";
        public const string ExRecordedList = "Lists recorded payments, as displayed";
        public const string ExBudgetList = "Lists budget items";
        public const string ExSceduledList = "Lists scheduled payments, as displayed";
        public const string ExSpendingReport = "Calculates payment amounts per category and group, and as a percentage of income";
        public const string ExTrackingReport = "Calculates payment amounts per category and group, and compares them against scheduled payments";
        public const string ExIncomeExReport = "Compares current budget amounts per category and group, per budget period, against actual payments";
        public const string ExvsHistoryReport = "Compares current budget amounts per category against actual payments";
        public const string ExCashFlowReport = "Calculates payment amounts per period and per category, with a running balance";
        public const string ExPayPeriodPosition = "For the current pay period, calculates payments made and payments remaining";
        public const string ExPaymentForm = "Produces the budget outline as a form to be filled in, with budgeted payments";
        public const string ExPaymentFormBlank = "Produces the budget outline as a form to be filled in";
        public const string ExBalanceSheet = "Calculates open and close balances of individual accounts and account groups";

        /// <summary>
        /// Adds the chosen data type's value across every category that CalcValues returns, with an
        /// empty filter. The local Spread takes the by-ref spread result, so the caller's IsSpread
        /// argument is left unchanged.
        /// </summary>
        public static float CalcValue(BudDS ds, EDataType DataType, DateRange dr, bool UseAverage,
            EPeriodicity OutputPeriodity, short OutputnPeriods, List<short> CategoryIDs, int IsSpread, sbyte IsSaving, sbyte OneOff)
        {
            float Result = 0f;
            int Spread = IsSpread;
            Dictionary<BudDS.CategoryRow, Dictionary<EDataType, float>> Data =
                CalcValues(ds, DataType, dr, UseAverage, OutputPeriodity, OutputnPeriods, CategoryIDs, ref Spread, "", IsSaving, OneOff);
            foreach (BudDS.CategoryRow cr in Data.Keys)
                Result += Data[cr][DataType];

            return Result;
        }

        /// <summary>
        /// Wraps a single data type in a list and forwards every other argument unchanged,
        /// including the filter and saving flag.
        /// </summary>
        public static Dictionary<BudDS.CategoryRow, Dictionary<EDataType, float>> CalcValues(BudDS ds, EDataType DataType, DateRange dr, bool UseAverage, 
            EPeriodicity OutputPeriodity, short OutputnPeriods, List<short> CategoryIDs, ref int IsSpread, string Filter, sbyte IsSaving, sbyte OneOff)
        {
            List<EDataType> DataTypes = new List<EDataType>();
            DataTypes.Add(DataType);
            return CalcValues(ds, DataTypes, dr, UseAverage, 
                OutputPeriodity, OutputnPeriods, CategoryIDs, ref IsSpread, Filter, IsSaving, OneOff);
        }

        /// <summary>
        /// Takes two data types, usually the pair compared in a report. The filter is fixed to
        /// empty and IsSaving to 0.
        /// </summary>
        public static Dictionary<BudDS.CategoryRow, Dictionary<EDataType, float>> CalcValues(BudDS ds, EDataType DataType1, EDataType DataType2, DateRange dr,
            bool UseAverage, EPeriodicity OutputPeriodity, short OutputnPeriods, List<short> CategoryIDs, ref int IsSpread, sbyte OneOff)
        {
            List<EDataType> DataTypes = new List<EDataType>();
            DataTypes.Add(DataType1);
            DataTypes.Add(DataType2);
            return CalcValues(ds, DataTypes, dr, UseAverage,
                OutputPeriodity, OutputnPeriods, CategoryIDs, ref IsSpread, "", 0, OneOff);
        }

        /// <summary>
        /// Returns one result per consecutive pair of dates, so nDates dates give nDates-1 entries.
        /// For example, three dates at monthly starts give two one-month results. Zero or one date
        /// gives an empty list. IsSpread is shared by ref across the iterations, so the caller sees
        /// the value left by the last sub-range.
        /// </summary>
        public static List<Dictionary<BudDS.CategoryRow, Dictionary<EDataType, float>>> CalcAllValues(BudDS ds, EDataType DataType1, EDataType DataType2, DateRange dr,
            bool UseAverage, EPeriodicity OutputPeriodity, short OutputnPeriods, List<short> CategoryIDs, ref int IsSpread, sbyte OneOff)
        {
            List<Dictionary<BudDS.CategoryRow, Dictionary<EDataType, float>>> Result = new List<Dictionary<BudDS.CategoryRow, Dictionary<EDataType, float>>>();
            
            for (int i = 0; i < dr.nDates - 1; i++)
            {
                // Each sub-range keeps the parent's periodicity and period count, so GetFactor
                // scales every slice on the same basis as the whole range.
                DateRange thisdr = new DateRange(dr.Dates[i], dr.Dates[i + 1]);
                thisdr.Periodicity = dr.Periodicity;
                thisdr.nPeriods = dr.nPeriods;

                Result.Add(CalcValues(ds, DataType1, DataType2, thisdr, UseAverage,
                    OutputPeriodity, OutputnPeriods, CategoryIDs, ref IsSpread, OneOff));
            }

            return (Result);
        }

        /// <summary>
        /// Main calculation. It returns a value per data type for each selected category that has
        /// valid data for at least one type.
        /// </summary>
        public static Dictionary<BudDS.CategoryRow, Dictionary<EDataType, float>> CalcValues(BudDS ds, List<EDataType> DataTypes, DateRange dr, bool UseAverage, 
            EPeriodicity OutputPeriodity, short OutputnPeriods, List<short> CategoryIDs, ref int IsSpread, string Filter, sbyte IsSaving, sbyte OneOff)
        {
            Dictionary<BudDS.CategoryRow, Dictionary<EDataType, float>> Result = new Dictionary<BudDS.CategoryRow, Dictionary<EDataType, float>>();

            // Conversion factor between the range's own periodicity and the requested output
            // periodicity. Budget values are divided by it and actual-style totals are multiplied
            // by it, so both end up on the same basis.
            double factor = BudDS.GetFactor(dr.Periodicity, dr.nPeriods, OutputPeriodity, OutputnPeriods);
            int DoSpread = IsSpread;
            int CalculatedActual = 0;

            // If any requested type reads transactions and the range ends more than a day after
            // the settings end date, forecasts are generated first. The break ensures forecasting
            // runs at most once, even when several types qualify.
            foreach (EDataType dt in DataTypes)
                if (dt == EDataType.Confirmed || dt == EDataType.Actual || dt == EDataType.ScheduledForecast)
                    if (ds.Settings[0].EndDate.AddDays(1) < dr.EndDateExcl)
                    {
                        ds.ForecastTransactions(null, false);
                        break;
                    }
            // Balances are recalculated on every call, after any forecasting, so the totals below
            // see current account balances.
            ds.Account.ReCalcBalances();

            // Deleted rows are skipped. A null CategoryIDs means every category is included.
            foreach (BudDS.CategoryRow cr in ds.Category)
                if (cr.RowState != DataRowState.Deleted)
                    if (CategoryIDs == null || CategoryIDs.Contains(cr.CategoryID))
                    {
                        Result.Add(cr, new Dictionary<EDataType, float>());
                        bool HasData = false;

                        for (int i = 0; i < DataTypes.Count; i++)
                        {
                            EDataType dt = DataTypes[i];
                            Result[cr].Add(dt, 0f);

                            bool Valid = false;
                            // One slot per date in the range. The same array is passed by ref to
                            // each Calc*Totals call for this data type, so they build on it in
                            // turn.
                            float[] MetaData = new float[dr.nDates];

                            switch (dt)
                            {
                                // Current budget at the settings budget date, already in the
                                // output periodicity. Without averaging it is divided by the
                                // factor to give the amount for the whole range. When OneOff is 1
                                // the value stays 0, and the category is valid only if it has a
                                // non-zero, included one-off schedule entry.
                                case EDataType.BudgetCurrent:
                                    if (OneOff != 1)
                                    {
                                        if (cr.IsActive(ds.CurrentSettings.BudgetDate))
                                        {
                                            Result[cr][dt] = cr.GetBudget(ds.CurrentSettings.BudgetDate, OutputPeriodity, OutputnPeriods, IsSaving);
                                            if (!UseAverage)
                                                Result[cr][dt] = (float)(Result[cr][dt] / factor);

                                            Valid = true;
                                        }
                                    }
                                    else
                                        Valid = ds.ScheduleDetail.Select("CategoryID=" + cr.CategoryID.ToString() + " AND Periodicity='O' AND Amount<>0 and Include").Length > 0;
                                    break;
                                // Averaged budget over the range's own dates. With averaging it is
                                // expressed per output period; otherwise it is expressed in the
                                // range's own periodicity and period count.
                                case EDataType.BudgetAverage:
                                    if (OneOff != 1)
                                    {
                                        if (cr.IsActive(dr.StartDate, dr.EndDateExcl))
                                        {
                                            if (UseAverage)
                                                Result[cr][dt] = cr.CalcAverageBudget(dr.StartDate, dr.EndDateExcl, OutputPeriodity, OutputnPeriods, true, IsSaving);
                                            else
                                                Result[cr][dt] = cr.CalcAverageBudget(dr.StartDate, dr.EndDateExcl, dr.Periodicity, dr.nPeriods, true, IsSaving);

                                            Valid = true;
                                        }
                                    }
                                    else
                                        Valid = ds.ScheduleDetail.Select("CategoryID=" + cr.CategoryID.ToString() + " AND Periodicity='O' and Amount<>0 AND Include").Length > 0;
                                    break;
                                // Actual totals plus forecast totals for the same type. The result
                                // is multiplied by the factor only when averaging and only when
                                // some data was found.
                                case EDataType.Actual:
                                    CalculatedActual = 1;

                                    Result[cr][dt] = cr.CalcActualTotals(dr.Dates, DoSpread, ref MetaData, DateTime.MinValue, dt, ref Valid, Filter, OneOff);

                                    if (dt != EDataType.Confirmed)
                                    {
                                        Result[cr][dt] +=
                                            cr.CalcForecastTotals(dr.Dates, DoSpread, dt, ref MetaData, DateTime.MinValue, ref Valid, Filter, IsSaving, OneOff);
                                    }
                                    if (Valid)
                                        if (UseAverage)
                                            Result[cr][dt] = (float)(Result[cr][dt] * factor);

                                    break;
                                // Scheduled (budgeted) totals plus Forecast-type totals. Writing
                                // DoSpread back keeps IsSpread at the value that was passed in.
                                case EDataType.ScheduledForecast:
                                    CalculatedActual = 1;

                                    Result[cr][dt] = cr.CalcBudgettedTotals(dr.Dates, DoSpread, ref MetaData, DateTime.MinValue, ref Valid, Filter, IsSaving, OneOff);
                                    Result[cr][dt] += cr.CalcForecastTotals(dr.Dates, DoSpread, EDataType.Forecast, ref MetaData, DateTime.MinValue, ref Valid, Filter, IsSaving, OneOff);
                                    if (Valid)
                                        if (UseAverage)
                                            Result[cr][dt] = (float)(Result[cr][dt] * factor);

                                    IsSpread = DoSpread;
                                    break;
                                // Only saving categories get a value, built as budgeted plus
                                // forecast minus actual. Other categories keep 0 and Valid stays
                                // false, so they are dropped unless another type is valid. Any
                                // exception is swallowed and the loop moves on.
                                case EDataType.BudgetVariance:
                                    /* assume (for now) that we'll return budget vs actual only */
                                    CalculatedActual = 1;

                                    try
                                    {
                                        if (cr.IsSaving)
                                        {
                                            Result[cr][dt] = -(cr.CalcActualTotals(dr.Dates, DoSpread, ref MetaData, DateTime.MinValue, dt, ref Valid, Filter, OneOff));
                                            Result[cr][dt] += (cr.CalcForecastTotals(dr.Dates, DoSpread, dt, ref MetaData, DateTime.MinValue, ref Valid, Filter, IsSaving, OneOff));
                                            Result[cr][dt] += (cr.CalcBudgettedTotals(dr.Dates, DoSpread, ref MetaData, DateTime.MinValue, ref Valid, Filter, IsSaving, OneOff));
                                            if (Valid)
                                                if (UseAverage)
                                                    Result[cr][dt] = (float)(Result[cr][dt] * factor);

                                            IsSpread = DoSpread;
                                        }
                                    }
                                    catch
                                    {
                                    }
                                    break;
                                // Any other data type. Confirmed and Recorded use only transaction
                                // totals, and the rest also add forecast totals.
                                default:
                                    CalculatedActual = 1;

                                    Result[cr][dt] = cr.CalcActualTotals(dr.Dates, DoSpread, ref MetaData, DateTime.MinValue, dt, ref Valid, Filter, OneOff);

                                    if (dt != EDataType.Confirmed && dt != EDataType.Recorded)
                                    {
                                        Result[cr][dt] +=
                                            cr.CalcForecastTotals(dr.Dates, DoSpread, dt, ref MetaData, DateTime.MinValue, ref Valid, Filter, IsSaving, OneOff);
                                    }
                                    if (Valid)
                                        if (UseAverage)
                                            Result[cr][dt] = (float)(Result[cr][dt] * factor);

                                    break;
                            }

                            // HasData stays true once any data type for this category has produced
                            // valid data.
                            HasData = HasData ? true : Valid;
                        }

                        // Removing categories with no valid data keeps empty rows out of the
                        // report.
                        if (!HasData)
                            Result.Remove(cr);
                    }

            // When only budget types were requested, IsSpread is reset to 0. ReportTitle then adds
            // no "On Due Date" or "With Smoothing" suffix.
            if (CalculatedActual == 0) IsSpread = 0;

            return (Result);
        }

        /// <summary>
        /// Per-account totals of income, expenses and transfers in and out. Amounts stay as range
        /// totals (factor 1) unless averaging is requested.
        /// </summary>
        public static Dictionary<BudDS.AccountRow, Dictionary<EPaymentType, float>> CalcAccounts(BudDS ds, DateRange dr, EDataType DataType, bool UseAverage,
            EPeriodicity OutputPeriodity, short OutputnPeriods, List<short> AccountIDs, ref int IsSpread, sbyte IsSaving, sbyte OneOff)
        {
            Dictionary<BudDS.AccountRow, Dictionary<EPaymentType, float>> Result = new Dictionary<BudDS.AccountRow, Dictionary<EPaymentType, float>>();
            double factor = 1;

            if (UseAverage)
                factor = BudDS.GetFactor(dr.Periodicity, dr.nPeriods, OutputPeriodity, OutputnPeriods);

            // Forecasts are extended past the settings end date for these types only, using the
            // same end-date test as CalcValues.
            switch (DataType)
            {
                case EDataType.BudgetCurrent:
                case EDataType.Actual:
                case EDataType.ScheduledForecast:
                    if (ds.Settings[0].EndDate.AddDays(1) < dr.EndDateExcl) ds.ForecastTransactions(null, false);
                    break;
            }

            Dictionary<BudDS.AccountRow, Dictionary<BudDS.AccountRow, float>> rsum = new Dictionary<BudDS.AccountRow, Dictionary<BudDS.AccountRow, float>>();

            // Accounts are read in descending Account order. Account groups (AccountGroup != 0)
            // are skipped, as are accounts with no schedule detail or transaction detail rows.
            foreach (DataRow dataRow in ds.Account.Select("", "Account desc"))
            {
                BudDS.AccountRow ar = (BudDS.AccountRow)dataRow;
                if (ar.RowState != DataRowState.Deleted && ar.AccountGroup == 0)
                    if (AccountIDs == null || AccountIDs.Contains(ar.AccountID))
                        if (ar.GetScheduleDetailRows().Length > 0 || ar.GetTranDetailRows().Length > 0)
                        {
                            List<BudDS.AccountRow> Accounts = new List<BudDS.AccountRow>();
                            Accounts.Add(ar);
                            float[] values = new float[3];
                            float[] values2 = new float[3];

                            // Index 0 holds income and index 1 holds expenses, for recorded
                            // transactions and then forecasts. Both calls add per-counterpart
                            // transfer amounts for this account into rsum.
                            values = ds.Transaction.Total(dr.StartDate, dr.EndDateExcl, Accounts, DataType, OneOff, ref rsum);
                            values2 = ds.Forecast.Total(dr.StartDate, dr.EndDateExcl, Accounts, OneOff, ref rsum);

                            // A negative income total is moved across as expense, and a negative
                            // expense as income. For example, {-20, 100} becomes {0, 120} and {50,
                            // -10} becomes {60, 0}, so both stored amounts are never negative.
                            if (values[0] < 0)
                            {
                                values[1] -= values[0];
                                values[0] = 0;
                            }
                            if (values[1] < 0)
                            {
                                values[0] -= values[1];
                                values[1] = 0;
                            }

                            if (values2[0] < 0)
                            {
                                values2[1] -= values2[0];
                                values2[0] = 0;
                            }
                            if (values2[1] < 0)
                            {
                                values2[0] -= values2[1];
                                values2[1] = 0;
                            }

                            Result.Add(ar, new Dictionary<EPaymentType, float>());
                            Result[ar].Add(EPaymentType.Income, (float)((values[0] + values2[0]) * factor));
                            Result[ar].Add(EPaymentType.Expenses, (float)((values[1] + values2[1]) * factor));
                            // Transfer amounts start at zero and are added up from rsum below.
                            Result[ar].Add(EPaymentType.Transfers, 0);
                            Result[ar].Add(EPaymentType.TransferNeg, 0);

                            /* Now deal with transfers */
                            if (rsum.ContainsKey(ar))
                                foreach (BudDS.AccountRow ar2 in rsum[ar].Keys)
                                    if (rsum[ar][ar2] > 0)
                                        Result[ar][EPaymentType.Transfers] += (float)(rsum[ar][ar2] * factor);
                                    else
                                        Result[ar][EPaymentType.TransferNeg] -= (float)(rsum[ar][ar2] * factor);

                            // rsum is cleared so the next account's transfer sums do not include
                            // this account's.
                            rsum.Clear();
                        }
            }

            return (Result);
        }

        /// <summary>
        /// Total budget over the chosen categories, where a null list means all. The current budget
        /// is the annual budget converted to the dataset's periodicity. The average budget runs
        /// from the first to the last date, with -1 passed for IsSaving. Other data types add
        /// nothing.
        /// </summary>
        public static float CalcBudget(BudDS ds, EDataType DataType, List<DateTime> Dates, EPeriodicity Periodicity, List<short> CategoryIDs)
        {
            float Result = 0f;

            foreach (BudDS.CategoryRow cr in ds.Category)
                if (cr.RowState != DataRowState.Deleted)
                    if (CategoryIDs == null || CategoryIDs.Contains(cr.CategoryID))
                        switch (DataType)
                        {
                            case EDataType.BudgetCurrent:
                                double budget1 = 0;
                                if (cr.AnnualBudget(ds.CurrentSettings.BudgetDate, out budget1))
                                {
                                    double Factor = BudDS.GetFactor(EPeriodicity.Annual, 1, ds.Periodicity, 1);
                                    Result += (float)(budget1 * Factor);
                                }
                                break;
                            case EDataType.BudgetAverage:
                                Result += cr.CalcAverageBudget(Dates[0], Dates[Dates.Count - 1], Periodicity, 1, true, -1);
                                break;
                        }

            return (Result);
        }

        /// <summary>
        /// Same totals as the overload above, but categories are chosen by payment type instead of
        /// by ID.
        /// </summary>
        public static float CalcBudget(BudDS ds, EDataType DataType, List<DateTime> Dates, EPeriodicity Periodicity, EPaymentType PaymentType)
        {
            float Result = 0f;

            foreach (BudDS.CategoryRow cr in ds.Category)
                if (cr.RowState != DataRowState.Deleted)
                        if (cr.PaymentType == PaymentType)
                            switch (DataType)
                            {
                                case EDataType.BudgetCurrent:
                                    double budget1 = 0;
                                    if (cr.AnnualBudget(ds.CurrentSettings.BudgetDate, out budget1))
                                    {
                                        double Factor = BudDS.GetFactor(EPeriodicity.Annual, 1, ds.Periodicity, 1);
                                        Result += (float)(budget1 * Factor);
                                    }
                                    break;
                                case EDataType.BudgetAverage:
                                    Result += cr.CalcAverageBudget(Dates[0], Dates[Dates.Count - 1], Periodicity, 1, true, -1);
                                    break;
                            }

            return (Result);
        }
        
        /// <summary>
        /// LastDate is the exclusive end, so AddDays(-1) gives the last day covered. A range ending
        /// on or before the planning date is "Recorded", one starting after it is "Forecast", and
        /// one spanning it gets the combined label.
        /// </summary>
        private static string ColumnHeading(EDataType DataType, DateTime StartDate, DateTime LastDate, BudDS ds)
        {
            switch (DataType)
            {
                case EDataType.BudgetCurrent:
                    return ("Budget");
                case EDataType.BudgetAverage:
                    return ("Av Budget");
                case EDataType.ScheduledForecast:
                    if (LastDate.AddDays(-1) <= ds.PlanningDate)
                        return ("Scheduled");
                    else
                        return ("Schld/Forcst");
                default:
                    if (LastDate.AddDays(-1) <= ds.PlanningDate)
                        return ("Recorded");
                    else if (StartDate > ds.PlanningDate)
                        return ("Forecast");
                    else
                        return ("Recrd/Forcst");
            }
        }

        /// <summary>
        /// Builds the date description in Titles[3], so Titles needs at least four entries and
        /// DataTypes at least two. PD comes in as the period label and is rewritten to the currency
        /// prefix used in column captions. For example, with averaging and a non-empty label
        /// "Month", PD becomes the currency followed by "/Month ".
        /// </summary>
        private static void ReportTitle(BudDS ds, ref List<string> Titles, EPeriodicity Periodity, List<DateTime> Dates, List<EDataType> DataTypes, 
            ref string PD, bool UseAverage, int IsSpread)
        {
            Titles[3] = BudDS.DescribeDateRange(Dates[0], Dates[Dates.Count - 1].AddDays(-1));
            if (!UseAverage || PD == "")
            {
                Titles[3] += " Total";
                PD = ds.CurrentSettings.Currency + " ";
            }
            else
            {
                Titles[3] += ", Amounts per " + Periodity.ToString();
                PD = ds.CurrentSettings.Currency + "/" + PD + " ";
            }

            // DataTypes[1] is the comparison type and decides the prefix. Other types leave the
            // title as it is.
            switch (DataTypes[1])
            {
                case EDataType.BudgetAverage:
                    Titles[3] = "Averaged Budget vs " + Titles[3];
                    break;
                case EDataType.BudgetCurrent:
                    Titles[3] = "Budget @" + ds.Settings[0].BudgetDate.ToString(BudDS.DateFormat) + " vs History " + Titles[3];
                    break;
            }

            // If the first type is Confirmed, the range has ended by today and every transaction
            // in it is confirmed, the title is marked Confirmed. With three types, the confirmed
            // column is removed from the caller's list, which changes how ReportCaptions sizes its
            // output.
            if (DataTypes[0] == EDataType.Confirmed)
                if (Dates[Dates.Count - 1] <= DateTime.Today)
                    if (ds.Transaction.AllConfirmed(Dates[0], Dates[Dates.Count - 1]))
                    {
                        if (DataTypes.Count == 3) DataTypes.RemoveAt(0);
                        Titles[3] += " Confirmed";
                    }

            // IsSpread 1 means amounts on the due date and 2 means smoothing. Any other value adds
            // no suffix.
            if (IsSpread == 1)
                Titles[3] += " (On Due Date)";
            else if (IsSpread == 2)
                Titles[3] += " (With Smoothing)";
        }

        /// <summary>
        /// Maps a data-type index to a one-based column number: 0 gives 5, 1 gives 7 and 2 gives 8.
        /// Column 6 is left for other use.
        /// </summary>
        private static int DatatypeColumn(int Index)
        {
            if (Index == 0)
                return (5);
            else
                return (6 + Index);
        }

        /// <summary>
        /// Captions are indexed by DatatypeColumn(i)-1, so the slots are 4, 6 and 7. Three types
        /// fill an 8-slot array. Fewer types get 9 slots, and the last slot is for the difference
        /// caption.
        /// </summary>
        private static string[] ReportCaptions(BudDS ds, List<EDataType> DataTypes, List<DateTime> Dates, string PD, EDiffType DiffType)
        {
            string[] Result;
            string[] ColumnHeadings = new string[DataTypes.Count];

            if (DataTypes.Count == 3)
                Result = new string[8];
            else
                Result = new string[9];

            for (int i = 0; i < DataTypes.Count; i++)
            {
                ColumnHeadings[i] = ColumnHeading(DataTypes[i], Dates[0], Dates[Dates.Count - 1], ds);
                Result[DatatypeColumn(i) - 1] = PD + ColumnHeadings[i];
            }

            // A difference caption is added only when there are fewer than three types. A DiffType
            // not listed leaves that slot null.
            if (DataTypes.Count < 3)
                switch (DiffType)
                {
                    case EDiffType.Difference:
                        Result[Result.Length - 1] = ds.CurrentSettings.Currency + " Diff";
                        break;
                    case EDiffType.Pct:
                        Result[Result.Length - 1] = "%";
                        break;
                    case EDiffType.PctDifference:
                        Result[Result.Length - 1] = "% Diff";
                        break;
                }

            return (Result);
        }

        /// <summary>
        /// Adds a "Future " prefix to the main title when the range starts after today, and removes
        /// it when the range starts today or earlier. The check ignores case, but Replace only
        /// matches "Future " exactly.
        /// </summary>
        private static void FutureDate(DateRange dr, ref List<string> Titles)
        {
            if (dr.StartDate > DateTime.Today && !Titles[0].ToLower().Contains("future"))
                Titles[0] = "Future " + Titles[0];
            else if (dr.StartDate <= DateTime.Today && Titles[0].ToLower().Contains("future"))
                Titles[0] = Titles[0].Replace("Future ", "");
        }

        /// <summary>
        /// With smoothing (IsSpread 2 or more) and a known first data date, a range starting on or
        /// before that date is moved to start one month after it, keeping the same end. Without
        /// smoothing, without a first data date, or with a later start, the range is returned
        /// unchanged.
        /// </summary>
        public static DateRange CheckSmoothDateRange(int IsSpread, DateRange dr, BudDS ds)
        {
            if (IsSpread < 2)
                return (dr);
            else if (ds.CurrentSettings.IsFirstDataDateNull())
                return (dr);
            else if (dr.StartDate > ds.CurrentSettings.FirstDataDate)
                return (dr);
            else
                return (new DateRange(ds.CurrentSettings.FirstDataDate.AddMonths(1), dr.EndDateExcl));
        }
    }
}
