/*
 * Builds the row-and-column report data for the comparison, compare-history, transfer-total and
 * planning reports. ComparisonReport sums two data types per category into heading, payment-type
 * and net totals, appending detail rows and inserting summary rows at a moving cursor above them.
 * CompareHistoryReport averages budget against recorded transactions per period for each category,
 * rates how much the budget totals vary, and asks CalcCategoryPeriod to suggest a steadier
 * periodicity by comparing CalcVar results for several period lengths. CalcCompareTotals and
 * CalcCompareTotalsTransfer return one total per interval between consecutive dates, and
 * PreparePaymentList sets the captions and widths that PlanningList fills.
 */
using System;
using System.Collections.Generic;
using System.Data;
using ZedGraph;
using BudgetBusiness;
using System.Windows.Forms;
using BudgetInterface.Properties;
using System.Linq;

namespace BudgetInterface
{
    partial class Reporting
    {
        #region COMPARISON report

        /// <summary>
        /// Returns a report comparing DataType1 with DataType2 for each category with values,
        /// signed per payment type. Only payment types 0 and 1 get sections, and transfer
        /// categories are skipped. When both of those types are present, their combined net rows
        /// follow, then savings and one-off sections.
        /// </summary>
        public static ReportData ComparisonReport(BudDS ds, List<string> Titles, EDataType DataType1, EDataType DataType2,
                                                    DateRange dr, EPeriodicity ReportTotalPeriodicity, bool UseAverage,
                                                    bool ShowDetails, bool ShowSummary, List<short> CategoryIDs, bool ShowInactive, bool ShowOptions, EDiffType DiffType, string Filter, int IsSpread)
        {
            // Account balances are recalculated before any value is read for the report.
            ds.Account.ReCalcBalances();
            // The range returned here replaces the caller's range for every later step.
            dr = CheckSmoothDateRange(IsSpread, dr, ds);
            // The summary and details flags and the inactive and options flags are passed by ref
            // and may be changed; all later branches use the adjusted values.
            CheckSummaryDetails(ds, ref ShowSummary, ref ShowDetails, false);
            CheckInactiveOptions(ds, ref ShowInactive, ref ShowOptions, dr);

            ReportData RepData = new ReportData();

            // Takes the first letter of the periodicity name, e.g. Monthly gives "M", and
            // ReportTitle may change the result by ref.
            string Per = BudDS.Period_Abbrev(ReportTotalPeriodicity.ToString().Substring(0, 1));
            List<EDataType> DataTypes = new List<EDataType>();
            DataTypes.Add(DataType1);
            DataTypes.Add(DataType2);
            ReportTitle(ds, ref Titles, ReportTotalPeriodicity, dr.Dates, DataTypes, ref Per, UseAverage, IsSpread);

            // FutureDate is applied only when the first data type is neither Transactions nor
            // Actual.
            if (!(DataType1 == EDataType.Transactions || DataType1 == EDataType.Actual)) { FutureDate(dr, ref Titles); }
            RepData.Titles = Titles;
            RepData.LeftTitles = UI.GetOptionTitles(ds, ShowInactive, ShowOptions, false, dr);

            sbyte IsOneOff = UI.GetOneOff;
            // Values maps each category to a value per data type; IsSpread is passed by ref and
            // may be changed by the calculation.
            Dictionary<BudDS.CategoryRow, Dictionary<EDataType, float>> Values = CalcValues(ds, DataTypes, dr, UseAverage, ReportTotalPeriodicity, 1, CategoryIDs, ref IsSpread, Filter, 0, IsOneOff);

            RepData.NaNText = "N/A";

            RepData.SetCaptions(ReportCaptions(ds, DataTypes, dr.Dates, Per, DiffType));
            // The layout depends on the number of data types; with two types the nine-column
            // layout leaves room for the difference column that AddDiff fills.
            if (DataTypes.Count == 3) { RepData.SetColumnWidths(new int[] { 6, 11, 0, 10, 11, 11, 11, 0 }); }
            else { RepData.SetColumnWidths(new int[] { 6, 11, 0, 20, 13, 0, 13, 0, 9 }); }
            // Landscape output widens the category column to 50.
            if (FrmMain.MainForm.UserSetLandscape()) { RepData.ColumnWidths[1] = 50; }

            int ThisRow = 0;
            // Indexed by payment type; an inner array is created only for payment types that keep
            // an entry in HeadingDictionary.
            double[][] Balance = new double[DataTypes.Count][];
            Dictionary<short, List<BudDS.HeadingRow>> HeadingDictionary = ds.Heading.GetHeadingsSorted();

            if (ShowSummary)
            {
                if (ShowDetails)
                {
                    // The SUMMARY heading is added only when both the summary and the details are
                    // shown.
                    AddRow(RepData, ESummaryColumn.Heading, "SUMMARY", 1);
                }
            }
            // Flags payment types 0 to 3 that have at least one category passing the CategoryIDs
            // restriction.
            Dictionary<short, bool> ExistsCategory = new Dictionary<short, bool>();
            for (short i = 0; i < 4; i++) { ExistsCategory.Add(i, false); }

            foreach (short PaymentType in HeadingDictionary.Keys)
                foreach (BudDS.HeadingRow hr in HeadingDictionary[PaymentType])
                    foreach (BudDS.CategoryRow ct in hr.GetCategoryRows())
                    {
                        // A null CategoryIDs means every category counts.
                        if (CategoryIDs == null || CategoryIDs.Contains(ct.CategoryID)) { ExistsCategory[PaymentType] = true; }
                    }

            // Payment types with no matching category are dropped, so the loop below gives them no
            // heading or totals.
            if (!ExistsCategory[(short)EPaymentType.Expenses]) { HeadingDictionary.Remove((short)EPaymentType.Expenses); }
            if (!ExistsCategory[(short)EPaymentType.Income]) { HeadingDictionary.Remove((short)EPaymentType.Income); }
            if (!ExistsCategory[(short)EPaymentType.Cash_Out]) { HeadingDictionary.Remove((short)EPaymentType.Cash_Out); }
            if (!ExistsCategory[(short)EPaymentType.Transfers]) { HeadingDictionary.Remove((short)EPaymentType.Transfers); }

            // The summary cursor starts at the last row present, which is the SUMMARY heading or
            // -1 if no rows exist. InsertRow advances it by ref and leaves it on the inserted row,
            // so each summary row lands after the previous one, ahead of the detail rows that
            // AddRow appends at the end.
            int SummaryRow = RepData.Data.Rows.Count - 1;
            // Only payment types 0 and 1 are reported here.
            for (short PaymentType = 0; PaymentType < 2; PaymentType++)
                if (HeadingDictionary.ContainsKey(PaymentType))
                {
                    Balance[PaymentType] = new double[DataTypes.Count];
                    // Totals are kept unsigned and Sign is applied only when a value is written to
                    // a row.
                    int Sign = BudDS.Sign(PaymentType);
                    // The section name is the enum member name at this position, upper-cased.
                    string PaymentName = Enum.GetNames(typeof(EPaymentType))[PaymentType].ToUpper();
                    if (ShowDetails) { AddRow(RepData, ESummaryColumn.Heading, PaymentName, 1); }
                    if (ShowSummary) { InsertRow(RepData, ref SummaryRow, ESummaryColumn.Heading, PaymentName, 1); }
                    foreach (BudDS.HeadingRow hr in HeadingDictionary[PaymentType])
                    {
                        List<BudDS.CategoryRow> Categories = new List<BudDS.CategoryRow>();
                        // Becomes true at the first category with values, so the heading row is
                        // added once and a heading total is added only when a category was listed.
                        bool TotalCategories = false;
                        int TotCategories = 0;
                        double[] TotalValues = new double[DataTypes.Count];
                        foreach (BudDS.CategoryRow ct in hr.GetCategoryRowsSorted())
                        {
                            // Categories that CalcValues left out, and transfer categories,
                            // contribute nothing.
                            if (Values.ContainsKey(ct) && ct.PaymentType != EPaymentType.Transfers)
                            {
                                double[] CatValues = new double[DataTypes.Count];
                                for (int j = 0; j < DataTypes.Count; j++)
                                {
                                    CatValues[j] = Values[ct][DataTypes[j]];
                                    TotalValues[j] += CatValues[j];
                                }
                                TotCategories++;
                                if (ShowDetails)
                                {
                                    // The heading row is written lazily, just before its first
                                    // category row.
                                    if (!TotalCategories) { ThisRow = AddRow(RepData, ESummaryColumn.Heading, hr.Heading, 2); }
                                    ThisRow = AddRow(RepData, ESummaryColumn.Category, ct.Category, 3);
                                    for (int j = 0; j < DataTypes.Count; j++)
                                    {
                                        RepData.Data.Rows[ThisRow][DatatypeColumn(j)] = Sign * CatValues[j];
                                    }
                                    // The difference column is filled only when there are fewer
                                    // than three data types.
                                    if (DataTypes.Count < 3) { AddDiff(DiffType, RepData, ThisRow, CatValues[0], CatValues[1]); }
                                }
                                TotalCategories = true;
                            }
                        }

                        if (TotalCategories)
                        {
                            if (ShowDetails)
                            {
                                ThisRow = AddRow(RepData, ESummaryColumn.Heading, "Total " + hr.Heading, 2);
                                for (int i = 0; i < DataTypes.Count; i++)
                                {
                                    RepData.Data.Rows[ThisRow][DatatypeColumn(i)] = Sign * TotalValues[i];
                                }
                                if (DataTypes.Count < 3) { AddDiff(DiffType, RepData, ThisRow, TotalValues[0], TotalValues[1]); }
                            }
                            if (ShowSummary)
                            {
                                InsertRow(RepData, ref SummaryRow, ESummaryColumn.Heading, hr.Heading, 2);
                                for (int i = 0; i < DataTypes.Count; i++)
                                {
                                    RepData.Data.Rows[SummaryRow][DatatypeColumn(i)] = Sign * TotalValues[i];
                                }
                                if (DataTypes.Count < 3) { AddDiff(DiffType, RepData, SummaryRow, TotalValues[0], TotalValues[1]); }
                            }
                        }
                        // The heading totals are added to the payment-type balance even when no
                        // category matched, in which case they add zero.
                        for (int i = 0; i < DataTypes.Count; i++)
                            Balance[PaymentType][i] += TotalValues[i];
                    }
                    if (ShowDetails)
                    {
                        ThisRow = AddRow(RepData, ESummaryColumn.Heading, "TOTAL " + PaymentName, 1);
                        for (int i = 0; i < DataTypes.Count; i++)
                        {
                            RepData.Data.Rows[ThisRow][DatatypeColumn(i)] = Sign * Balance[PaymentType][i];
                        }
                        if (DataTypes.Count < 3) { AddDiff(DiffType, RepData, ThisRow, Balance[PaymentType][0], Balance[PaymentType][1]); }
                        // With averages, the total row is labelled with the periodicity, e.g. "per
                        // Monthly".
                        if (UseAverage) { AddRowValue(RepData, ThisRow, ESummaryColumn.Text, "per " + ReportTotalPeriodicity.ToString()); }
                        ThisRow = AddBlankRow(RepData);
                    }
                    if (ShowSummary)
                    {
                        InsertRow(RepData, ref SummaryRow, ESummaryColumn.Heading, "TOTAL " + PaymentName, 1);
                        for (int i = 0; i < DataTypes.Count; i++)
                        {
                            RepData.Data.Rows[SummaryRow][DatatypeColumn(i)] = Sign * Balance[PaymentType][i];
                        }
                        if (DataTypes.Count < 3) { AddDiff(DiffType, RepData, SummaryRow, Balance[PaymentType][0], Balance[PaymentType][1]); }
                        InsertBlankRow(RepData, ref SummaryRow);
                    }
                }
            // Show INCOME - EXPENSES when both payment types 0 and 1 have categories in the report
            int NoHeadings = 0;
            // NoHeadings counts how many of payment types 0 and 1 have categories, so the net rows
            // need both of them.
            foreach (short i in ExistsCategory.Keys) { if (i < 2 && ExistsCategory[i]) { NoHeadings++; } }
            if (NoHeadings > 1)
            {
                double[] NetBalances = new double[DataTypes.Count];
                // The raw, unsigned balances are summed, so the net depends on the signs the
                // values of the two payment types already carry.
                for (int i = 0; i < DataTypes.Count; i++) { NetBalances[i] = Balance[0][i] + Balance[1][i]; }

                if (ShowDetails)
                {
                    ThisRow = AddRow(RepData, ESummaryColumn.Heading, "INCOME - EXPENSES", 1);
                    for (int i = 0; i < DataTypes.Count; i++)
                    {
                        RepData.Data.Rows[ThisRow][DatatypeColumn(i)] = NetBalances[i];
                    }
                    if (DataTypes.Count < 3) { AddDiff(DiffType, RepData, ThisRow, NetBalances[0], NetBalances[1]); }
                    if (UseAverage) { AddRowValue(RepData, ThisRow, ESummaryColumn.Text, "per " + ReportTotalPeriodicity.ToString()); }
                }
                if (ShowSummary)
                {
                    InsertRow(RepData, ref SummaryRow, ESummaryColumn.Heading, "INCOME - EXPENSES", 1);
                    for (int i = 0; i < DataTypes.Count; i++)
                    {
                        RepData.Data.Rows[SummaryRow][DatatypeColumn(i)] = NetBalances[i];
                    }
                    if (DataTypes.Count < 3) { AddDiff(DiffType, RepData, SummaryRow, NetBalances[0], NetBalances[1]); }
                    if (UseAverage) { AddRowValue(RepData, SummaryRow, ESummaryColumn.Text, "per " + ReportTotalPeriodicity.ToString()); }
                    InsertBlankRow(RepData, ref SummaryRow);
                }
                // Savings are shown only when there is no filter and no category restriction, and
                // receive the net and payment-type-0 balance for each data type.
                if (Filter == "" && CategoryIDs == null)
                {
                    ShowSavings(ds, DataType1, DataType2, RepData, ShowSummary, ShowDetails, false, ref SummaryRow, dr, UseAverage, ReportTotalPeriodicity, NetBalances[0], Balance[0][0], NetBalances[1], Balance[0][1], CategoryIDs, IsSpread, Filter, false);
                }
            }
            else if (Filter == "" && CategoryIDs == null)
            {
                // With only one of the two payment types present, ShowSavings receives
                // double.MinValue for the net values and 0 for the balances in place of computed
                // figures.
                ShowSavings(ds, DataType1, DataType2, RepData, ShowSummary, ShowDetails, false, ref SummaryRow, dr, UseAverage, ReportTotalPeriodicity, double.MinValue, 0, double.MinValue, 0, CategoryIDs, IsSpread, Filter, false);
            }

            // One-off items are always added, using the same IsOneOff value that was passed to
            // CalcValues.
            ShowOneOff(ds, DataType1, DataType2, RepData, ShowSummary, ShowDetails, false, ref SummaryRow, dr, UseAverage, ReportTotalPeriodicity, IsOneOff, CategoryIDs, IsSpread, Filter, false);

            // Marks the report as summary only when details were turned off.
            if (!ShowDetails) { RepData.Summary = "(Summary only)"; }
            return RepData;
        }
        #endregion

        #region COMPARE HISTORY report

        /// <summary>
        /// Returns a report that, for each category over the range, shows its periods and
        /// frequency, the average budget per period, a variation rating with an optional suggested
        /// periodicity, and for non-transfers the average recorded amount with a percentage
        /// difference.
        /// </summary>
        public static ReportData CompareHistoryReport(BudDS ds, List<string> Titles, DateRange dr,
            bool ShowInactive, bool ShowOptions, int IsSpread)
        {
            dr = CheckSmoothDateRange(IsSpread, dr, ds);
            CheckInactiveOptions(ds, ref ShowInactive, ref ShowOptions, dr);
            ReportData RepData = new ReportData();

            EDiffType DiffType = EDiffType.PctDifference;
            List<EDataType> DataTypes = new List<EDataType>();
            DataTypes.Add(EDataType.Budget);
            DataTypes.Add(EDataType.Transactions);
            string Per = "";

            // The title is built for monthly periods without averages, then Titles[3] has "Total"
            // replaced by "Average Recorded".
            ReportTitle(ds, ref Titles, EPeriodicity.Monthly, dr.Dates, DataTypes, ref Per, false, IsSpread);
            Titles[3] = Titles[3].Replace("Total", "Average Recorded");
            RepData.Titles = Titles;

            RepData.NaNText = "N/A";

            string[] Captions = ReportCaptions(ds, DataTypes, dr.Dates, Per, DiffType);
            // Caption 3 is replaced because that column holds the "n x frequency" text.
            Captions[3] = "Periods";
            RepData.SetCaptions(Captions);
            // Column 1 is fixed at 50 here, so landscape output does not change its width.
            RepData.SetColumnWidths(new int[] { 6, 50, 0, 30, 17, 10, 14, 0, 12 });
            RepData.VlineColumn4 = true;
            int ThisRow = 0;
            Dictionary<short, List<BudDS.HeadingRow>> HeadingDictionary = ds.Heading.GetHeadingsSorted();

            bool ShowRate = false;
            // All four payment types are listed, and HeadingDictionary is indexed directly, so it
            // must hold an entry for each of 0 to 3.
            for (short PaymentType = 0; PaymentType < 4; PaymentType++)
            {
                int Sign = BudDS.Sign(PaymentType);
                AddRow(RepData, ESummaryColumn.Heading, Enum.GetNames(typeof(EPaymentType))[PaymentType].ToUpper(), 1);
                // Payment types 2 and 3 are shown unsigned.
                if (PaymentType >= 2) { Sign = 1; }
                foreach (BudDS.HeadingRow hr in HeadingDictionary[PaymentType])
                {
                    List<BudDS.CategoryRow> Categories = new List<BudDS.CategoryRow>();
                    bool TotalCategories = false;
                    foreach (BudDS.CategoryRow ct in hr.GetCategoryRowsSorted())
                    {
                        float[] Totals1 = null;
                        float[] Totals2 = null;
                        int nDates = 0;
                        // A transfer yields only a budget totals array, so its actual amount stays
                        // 0 and its actual and difference columns are left empty.
                        if (ct.IsTransfer) { nDates = CalcCompareTotalsTransfer(ds, ct, dr, out Totals1, EPeriodicity.NoTotal, IsSpread != 0); }
                        else { nDates = CalcCompareTotals(ds, ct, dr, EDataType.Budget, out Totals1, EDataType.Transactions, out Totals2, ref IsSpread, 0, EPeriodicity.NoTotal); }

                        // nDates is the number of periods; zero or less skips the category and
                        // keeps its heading unwritten.
                        if (nDates > 0)
                        {
                            if(!TotalCategories) 
                            { 
                                ThisRow = AddRow(RepData, ESummaryColumn.Heading, hr.Heading, 2); 
                                TotalCategories = true; 
                            }
                            ThisRow = AddRow(RepData, ESummaryColumn.Category, ct.Category, 3);

                            // Average per period, e.g. budget totals {100, 120, 80} over 3 periods
                            // give 100, then Sign is applied.
                            double AmtBud = Sign * BudDS.CalcTotal(Totals1) / nDates;
                            double AmtActual = 0;
                            if (!ct.IsTransfer) { AmtActual = Sign * BudDS.CalcTotal(Totals2) / nDates; }
                            // Text such as "12 x <frequency>", with "Carry Over" shortened to
                            // "CO".
                            AddRowValue(RepData, ThisRow, ESummaryColumn.Text, nDates.ToString() + " x " + ct.FreqDescription(true).Replace("Carry Over", "CO"));
                            RepData.Data.Rows[ThisRow][(int)ESummaryColumn.Amount2] = AmtBud;
                            float Std = 0;
                            // CalcVariation fills Std only when there are more than two totals; a
                            // value of -1 means CalcVariationN found the variation unusable, and
                            // it also triggers the period test below.
                            string SuggestPeriod = CalcVariation(Totals1, ref Std);
                            // if Std != 0 test different time periods
                            if (Std != 0)
                            {
                                EPeriodicity CategoryPeriod = EPeriodicity.Monthly;
                                // CategoryPeriod is overwritten by ref with the category's own
                                // periodicity, and a suggestion is added only when the best period
                                // differs from it.
                                EPeriodicity CP = CalcCategoryPeriod(ct, dr, ref CategoryPeriod);
                                if (CP != CategoryPeriod)
                                {
                                    // Appends the initial of the suggested period and an asterisk,
                                    // e.g. "  2" becomes "  2 Q*" for Quarterly.
                                    SuggestPeriod = SuggestPeriod + " " + CP.ToString().Substring(0, 1).ToUpper() + "*";
                                    ShowRate = true;
                                }
                            }
                            RepData.Data.Rows[ThisRow][(int)ESummaryColumn.Variation] = SuggestPeriod;
                            if (!ct.IsTransfer)
                            {
                                RepData.Data.Rows[ThisRow][(int)ESummaryColumn.Amount3] = AmtActual;
                                AddDiff(DiffType, RepData, ThisRow, AmtBud, AmtActual);
                            }
                        }
                    }
                }
                ThisRow = AddBlankRow(RepData);
            }
            ThisRow = AddBlankRow(RepData);
            ShowOneOff(ds, EDataType.Budget, EDataType.Transactions, RepData, true, false, false, ref ThisRow, dr, false, EPeriodicity.Monthly, 0, null, IsSpread, "", false);
            // The footnote explaining the starred letters is added only when some row received a
            // suggestion.
            if (ShowRate)
            {
                ThisRow = AddRow(RepData, ESummaryColumn.Heading, "* Suggested period W=Week, F=Fortnight, M=Month, Q=Quarter", 3);
            }
            return RepData;
        }

        /// <summary>
        /// Splits the range into periods of pd and scores how much the category's History values
        /// vary across them. With mult set, the score is divided by the square of the date count,
        /// so 0.6 over 6 dates becomes 0.6 / 36, about 0.017, which favours splits with more dates.
        /// </summary>
        private static double CalcVar(BudDS.CategoryRow ct, DateRange dr, byte nPeriods, EPeriodicity pd, List<short> CategoryIDs, bool mult)
        {
            // Each consecutive pair of the returned dates forms one interval, so there are nDates
            // - 1 totals.
            DateRange dates = ct.GetPeriodsInRange(dr, 1, pd);
            int IsSpread = 1;
            float[] Totals = new float[dates.nDates - 1];
            for (int i = 0; i < dates.nDates - 1; i++)
            {
                DateRange dr1 = new DateRange(dates.Dates[i], dates.Dates[i + 1]);
                dr1.Periodicity = dates.Periodicity; dr1.nPeriods = dates.nPeriods;
                Dictionary<BudDS.CategoryRow, Dictionary<EDataType, float>> Values = CalcValues((BudDS)ct.Table.DataSet, EDataType.History, dr1, false, pd, 1, CategoryIDs, ref IsSpread, "", 0, 0);
                // An interval where CalcValues returns nothing keeps a total of zero.
                if (Values.Keys.Count > 0)
                    Totals[i] = Values[ct][EDataType.History];
            }
            // A -1 from CalcVariationN stays negative after the division, which CalcCategoryPeriod
            // treats as unusable.
            if (mult)
                return ((CalcVariationN(Totals))) / (dates.nDates * dates.nDates);
            else
                return CalcVariationN(Totals);
        }

        /// <summary>
        /// Returns the periodicity whose History totals vary least for the category, and returns
        /// the category's own periodicity through CatPer.
        /// </summary>
        public static EPeriodicity CalcCategoryPeriod(BudDS.CategoryRow ct, DateRange dr, ref EPeriodicity CatPer)
        {
            byte nPeriods = 0;
            // CatPer is set from the category before anything else, so the caller always gets the
            // own periodicity back.
            ct.GetPeriodicity(out nPeriods, out CatPer);
            List<short> CategoryIDs = new List<short>(); 
            CategoryIDs.Add(ct.CategoryID);
            Dictionary<EPeriodicity, double> Std4Periods = new Dictionary<EPeriodicity, double>();
            List<EDataType> Types = new List<EDataType>();
            Types.Add(EDataType.History);

            // The range is first reshaped to monthly periods; from 7 dates upward, that result is
            // reshaped again to quarterly periods.
            dr = ct.GetPeriodsInRange(dr, 1, EPeriodicity.Monthly);
            if (dr.Dates.Count >= 7)
            {
                dr = ct.GetPeriodsInRange(dr, 1, EPeriodicity.Quarterly);
            }
            
            EPeriodicity Est = CatPer;
            // With fewer than 3 dates there are too few intervals to compare, so the category's
            // own periodicity is kept.
            if (dr.nDates < 3) return Est;
            // The own periodicity sets the starting score; an unusable (negative) score is
            // replaced by double.MaxValue so any usable candidate beats it.
            double Min = CalcVar(ct, dr, nPeriods, CatPer, CategoryIDs, true);
            if (Min < 0) Min = double.MaxValue;
            double SVar = CalcVar(ct, dr, 1, EPeriodicity.Quarterly, CategoryIDs, true);
            // Candidates are tried as quarterly, monthly, fortnightly, then weekly; each takes
            // over on a usable score less than or equal to the best so far, so ties go to the
            // later, shorter period.
            if (SVar >= 0 && SVar <= Min)
            {
                Est = EPeriodicity.Quarterly;
                Min = SVar;
            }
            SVar = CalcVar(ct, dr, 1, EPeriodicity.Monthly, CategoryIDs, true);
            if (SVar >= 0 && SVar <= Min)
            {
                Est = EPeriodicity.Monthly;
                Min = SVar;
            }            
            SVar = CalcVar(ct, dr, 1, EPeriodicity.Fortnightly, CategoryIDs, true);
            if (SVar >= 0 && SVar <= Min)
            {
                Est = EPeriodicity.Fortnightly;
                Min = SVar;
            }
            SVar = CalcVar(ct, dr, 1, EPeriodicity.Weekly, CategoryIDs, true);
            if (SVar >= 0 && SVar <= Min)
            {
                Est = EPeriodicity.Weekly;
                Min = SVar;
            }
            return Est;
        }

        /// <summary>
        /// Calculate the totals of a category for each period in the range, for two data types.
        /// </summary>
        /// <returns>Total number of dates.  Will be 0 if no categories</returns>
        public static int CalcCompareTotals(BudDS ds, BudDS.CategoryRow ct, DateRange dr, EDataType DataType1, out float[] Totals1, EDataType DataType2, out float[] Totals2, 
            ref int IsSpread, sbyte OneOff, EPeriodicity Periodicity)
        {
            // NoTotal means the category's own banded periods and periodicity are used instead of
            // the given range and periodicity.
            DateRange dr1 = dr;
            byte nPeriodsA = 1;
            if (Periodicity == EPeriodicity.NoTotal)
            {
                dr1 = ct.GetPeriodsInRange(dr); // check for banded periods
                ct.GetPeriodicity(out nPeriodsA, out Periodicity);
            }
            List<short> CategoryIDs = new List<short>();
            CategoryIDs.Add(ct.CategoryID);
            List<Dictionary<BudDS.CategoryRow, Dictionary<EDataType, float>>> ValList =
               CalcAllValues(ds, DataType1, DataType2, dr1, false, Periodicity, nPeriodsA, CategoryIDs, ref IsSpread, OneOff);
            // An empty range returns empty arrays and 0.
            if (dr1.nDates == 0)
            {
                Totals1 = new float[0]; Totals2 = new float[0];
                return 0;
            }
            // One total per interval between consecutive dates.
            Totals1 = new float[dr1.nDates - 1];
            Totals2 = new float[dr1.nDates - 1];
            // With no calculated values, the arrays stay all zero and 0 is returned, so callers
            // skip the category.
            if (ValList.Count == 0) { return 0; }

            for (int i = 0; i < dr1.nDates - 1; i++)
            {
                // ValList holds one dictionary per interval, and an interval without the category
                // keeps zero.
                if (ValList[i].ContainsKey(ct))
                {
                    Totals1[i] = ValList[i][ct][DataType1];
                    Totals2[i] = ValList[i][ct][DataType2];
                }
            }
            // The interval count, e.g. 13 dates give 12 totals.
            return dr1.nDates - 1;
        }
        #endregion

        #region TRANSFER report

        /// <summary>
        /// Calculate the totals for transfers.  The transfers must be filtered by dates
        /// and the resulting value is per Transfer Category.  Each transfer is counted once,
        /// using the part in the Default Account for the Transfer Category where there is one.
        /// </summary>
        public static int CalcCompareTotalsTransfer(BudDS ds, BudDS.CategoryRow ct, DateRange dr, out float[] Totals1, EPeriodicity Periodicity, bool OnDueDate)
        {
            
            // NoTotal means the category's own banded periods and periodicity replace the given
            // range.
            DateRange dr1 = dr;
            byte nPeriodsA = 1;
            if (Periodicity == EPeriodicity.NoTotal)
            {
                dr1 = ct.GetPeriodsInRange(dr); // check for banded periods
                ct.GetPeriodicity(out nPeriodsA, out Periodicity);
            }

            // Sized to nDates although only the first nDates - 1 entries are filled; with no dates
            // the loop does not run and -1 is returned, which callers testing for a count above
            // zero treat as empty.
            Totals1 = new float[dr1.nDates];
            // Shared across all intervals, each counted part maps to true if its amount was added
            // and false if it was passed over.
            Dictionary<BudDS.TranDetailRow, bool> TDs = new Dictionary<BudDS.TranDetailRow,bool>();  // track when items have been added

            DataRow[] rows;
            for (int i = 0; i < dr1.nDates - 1; i++)
            {
                // Each interval selects the category's transfer details dated between its two
                // bounding dates.
                string filter = " CategoryID=" + ct.CategoryID.ToString();
                filter += " AND " + BudDS.GetDateFilter(dr1.Dates[i], dr1.Dates[i + 1]);
                // With OnDueDate, the date column name in the filter text is swapped to
                // TranOrdueDate.
                if (OnDueDate) {filter = filter.Replace("TranDate", "TranOrdueDate"); }
                rows = ds.TranDetail.Select(filter);
                foreach (DataRow dr2 in rows)
                {
                    BudDS.TranDetailRow tdr = (BudDS.TranDetailRow)dr2;
                    // Deleted rows are skipped because their values cannot be read.
                    if (tdr.RowState != DataRowState.Deleted)
                    {
                        // ignore Carry Overs and any transactions without a TranStatus or with a TranStatus of "T"
                        if (tdr.LongCOStatus != 1
                            && !tdr.IsTranStatusIDNull() && tdr.TranStatusID != "T")
                        {
                            // For the first part met, the amount is added when the category has no
                            // default account or the part is in that account; otherwise it is
                            // recorded as skipped. The second part is added exactly when the first
                            // was skipped, so a transfer from B into default account A counts
                            // once, whichever part comes first.
                            if (!TDs.ContainsKey(tdr.TransactionRow.OtherPartOfTransfer(tdr)))
                            {
                                // only add in the part of the transfer in the default account, if there is one
                                if (ct.AccountRowByAccount_CategoryDefault == null ||
                                    tdr.AccountID == ct.DefaultAccountID)
                                {
                                    Totals1[i] += (float)Math.Round(tdr.Amount, 2);
                                    TDs.Add(tdr, true);
                                }
                                else
                                {
                                    TDs.Add(tdr, false);
                                }
                            }
                            else
                            {
                                if (!TDs[tdr.TransactionRow.OtherPartOfTransfer(tdr)])
                                {
                                    Totals1[i] += (float)Math.Round(tdr.Amount, 2);
                                }
                            }
                        }
                    }
                }
            }
            // Returns the interval count, which is one less than the date count.
            return dr1.nDates - 1;
        }

        #endregion

        #region HELPER procedures
        /// <summary>
        /// Turns the normalised variation into display text: "  -" for two or fewer totals, with
        /// Std left unchanged, "  0" for zero or an unusable -1, "  1" or "  2" for the rounded-up
        /// value below 3, e.g. 1.2 gives "  2", and "  3+" otherwise.
        /// </summary>
        private static string CalcVariation(float[] Totals, ref float Std)
        {
            if (Totals.Length <= 2) { return "  -"; }

            Std = CalcVariationN(Totals);

            if (Std <= 0) { return "  0"; }
            if (Math.Ceiling(Std) < 3) { return Math.Ceiling(Std).ToString("  #0"); }
            return "  3+";
        }

        /// <summary>
        /// Returns the sample standard deviation of the totals divided by the absolute average, or
        /// -1 when the average is zero or fewer than three quarters of the totals are non-zero.
        /// E.g. {100, 100, 0, 100} has 3 non-zero totals out of the 3 needed, an average of 75,
        /// squared deviations summing to 7500, 7500 / 3 = 2500, a square root of 50, and 50 / 75 =
        /// 0.667.
        /// </summary>
        private static float CalcVariationN(float[] Totals)
        {
            float Sum = BudDS.CalcTotal(Totals);
            // The average is rounded to two decimals before the deviations are measured from it.
            float Avg = (float)Math.Round(Sum / Totals.Length, 2);
            float Std = 0;
            int Above2 = 0; // number of non-zero totals
            int First = Totals.Length;

            for (int i = 0; i <= Totals.Length - 1; i++)
            {
                Std += (float)Math.Pow(Totals[i] - Avg, 2);
                if (Totals[i] != 0) { Above2++; }
                if (First > i) { First = i; }
            }
            // A zero average would make the division below undefined.
            if (Avg == 0) { return -1; }
            Std = (float)Math.Pow(Std / (Totals.Length - 1), 0.5) / Math.Abs(Avg); // normalise it by dividing by Avg.

            // Needs at least ceiling(3n / 4) non-zero totals, e.g. 3 of 4 or 9 of 12.
            if (Above2 < Math.Ceiling((3f * Totals.Length / 4f))) { return -1; }
            return Std;
        }
        #endregion
        #region PLANNING report

        /// <summary>
        /// Writes the comparison of the two amounts into the Percent column as a percentage
        /// difference, a percentage or a plain difference, as DiffType selects; any other DiffType
        /// writes nothing.
        /// </summary>
        private static void AddDiff(EDiffType DiffType, ReportData RepData, int RowNo, double Amount1, double Amount2)
        {
            switch (DiffType)
            {
                case EDiffType.PctDifference: AddRowValue(RepData, RowNo, ESummaryColumn.Percent, UI.CalcDifferencePct(Amount1, Amount2)); break;
                case EDiffType.Pct: AddRowValue(RepData, RowNo, ESummaryColumn.Percent, UI.CalcPercent(Amount1, Amount2)); break;
                case EDiffType.Difference: AddRowValue(RepData, RowNo, ESummaryColumn.Percent, UI.CalcDifference(Amount1, Amount2)); break;
            }
        }

        /// <summary>
        /// Sets the explanation, captions and column widths shared by the payment lists, and may
        /// set PaidWidth, which pads the date caption and widens the date column.
        /// </summary>
        private static void PreparePaymentList(BudDS ds, ReportData RepData, ref int PaidWidth, bool WithDetails, DateRange dr, bool ShowNet)
        {
            // History mode reserves 5 characters before the date.
            if (ds.HistoryMode) { PaidWidth = 5; }
            RepData.Explanation = "Lists individual payments";

            // The confirmed mark is explained only in history mode when there is no range or the
            // range starts before today.
            if (ds.HistoryMode) { if (dr == null || dr.StartDate < DateTime.Today) //  showing past transactions
                    { RepData.Explanation += ", √ indicates Confirmed"; } }

            if (!Settings.Default.SummaryOnly) { RepData.Explanation += ", with details"; }
            else { RepData.Explanation += ", summary without details"; }

            // Default captions are used when details are off; with details, a Period column is
            // added, plus an Account column when multiple accounts are allowed.
            string[] Captions = new string[] { " ".PadRight(PaidWidth) + "Date", "Category", "", "", ds.CurrentSettings.Currency + " In", "", ds.CurrentSettings.Currency + " Out", "In - Out ", "Net" };
            // Show the In - Out column only when requested
            int bal = 0;
            // A width of 0 hides the In - Out column unless ShowNet is set.
            if (ShowNet) { bal = 17; }
            RepData.SetColumnWidths(new int[] { PaidWidth + 17, 40, 0, 1, 17, 0, 17, bal, 0 });
            if (WithDetails)
            {
                if (Settings.Default.AllowMultipleAccounts)
                {
                    Captions = new string[] { " ".PadRight(PaidWidth) + "Date", "Category", "", "Period", ds.CurrentSettings.Currency + " In", "", ds.CurrentSettings.Currency + " Out", "In - Out", "   Account" };
                    RepData.SetColumnWidths(new int[] { PaidWidth + 14, 35, 0, 18, 17, 0, 17, bal, 20 });
                }
                else
                {
                    Captions = new string[] { " ".PadRight(PaidWidth) + "Date", "Category", "", "Period", ds.CurrentSettings.Currency + " In", "", ds.CurrentSettings.Currency + " Out", "In - Out", "" };
                    RepData.SetColumnWidths(new int[] { PaidWidth + 14, 35, 0, 18, 17, 0, 17, bal, 0 });
                }
                RepData.ColumnStyles[8] = RepData.ColumnStyles[8].Clone();
            }
            // Landscape output widens the category column to 65, after the widths above are set.
            if (FrmMain.MainForm.UserSetLandscape()) { RepData.ColumnWidths[1] = 65; }
            RepData.SetCaptions(Captions);
        }

        /// <summary>
        /// Lists the payments in the range that match Filter, followed by the In and Out totals,
        /// and writes a count and net line into Titles[3], which must therefore exist.
        /// </summary>
        public static ReportData PlanningList(BudDS ds, List<string> Titles, DateRange dr, string Filter, bool ShowInactive, bool ShowOptions)
        {
            // Options can be shown only when the Settings.Default.ShowOptions setting allows them.
            if (ShowOptions && !Settings.Default.ShowOptions) { ShowOptions = false; }
            int PaidWidth = 0;

            ReportData RepData = new ReportData();
            RepData.Titles = Titles;
            PreparePaymentList(ds, RepData, ref PaidWidth, !Settings.Default.SummaryOnly, dr, false);

            int ThisRow = 0;
            float TotIn = 0;
            float TotOut = 0;
            float TotInOO = 0;
            float TotOutOO = 0;
            int NoPayments = 0;
            RepData.Titles = Titles;
            // The date filter is always applied, and a non-empty Filter is added with AND.
            string Filter1 = dr.GetDateFilter();
            if(Filter !="") {Filter1 = Filter1 + " AND " + Filter;}
            // ListPayments adds rows and accumulates the counts and totals by ref, with separate
            // totals for paused carry-overs.
            ListPayments(ds, Filter1, PaidWidth, ref ThisRow, RepData, ref TotIn, ref TotInOO, ref TotOut, ref TotOutOO, ref NoPayments, !Settings.Default.SummaryOnly, true);

            ThisRow = AddBlankRow(RepData);

            // Show totals
            ThisRow = AddRow(RepData, ESummaryColumn.Heading, "Total", 2);
            AddRowValue(RepData, ThisRow, ESummaryColumn.Amount2, TotIn);
            // TotOut holds outgoing amounts as negatives, so it is negated for the Out column.
            AddRowValue(RepData, ThisRow, ESummaryColumn.Amount3, -TotOut);
            // E.g. 12 payments with TotIn 1000 and TotOut -400 give "12 payments 1,000.00 - 400.00
            // = " followed by the currency and "600.00".
            Titles[3] = NoPayments + " payments " + TotIn.ToString("#,##0.00") + " - " + (-TotOut).ToString("#,##0.00") + " = " + ds.Currency + (TotIn + TotOut).ToString("#,##0.00");
            // The paused carry-over totals are shown only when either is non-zero.
            if (TotOutOO != 0 || TotInOO != 0)
            {
                ThisRow = AddBlankRow(RepData);
                ThisRow = AddRow(RepData, ESummaryColumn.Heading, "Total excludes paused carry-overs:", 2);
                AddRowValue(RepData, ThisRow, ESummaryColumn.Amount2, TotInOO);
                AddRowValue(RepData, ThisRow, ESummaryColumn.Amount3, -TotOutOO);
            }
            return RepData;
        }
        #endregion
    }
}
