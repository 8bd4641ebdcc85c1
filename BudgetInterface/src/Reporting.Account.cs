/*
 * Builds report tables for a budgeting program. There are two public reports: an
 * account-by-account list of regular scheduled payments with in and out totals, and a printable
 * budget form to fill in by hand. Two private section builders, ShowOneOff and ShowSavings, add
 * one-off and savings rows to a report the caller is building. Each method writes into a
 * ReportData through AddRow and AddRowValue, which append rows and set cells, and through
 * InsertRow, which places summary rows at a tracked index. ShowOneOff and ShowSavings get that
 * index by ref from the caller and read per-category figures from CalcValues. AccountReport and
 * BudgetForm read schedule, transaction and forecast rows directly from the BudDS data set.
 */
using System;
using System.Collections.Generic;
using System.Data;
using BudgetBusiness;

namespace BudgetInterface
{
    partial class Reporting
    {
        /// <summary>
        /// Adds a section for one-off payments: a heading, then either one row per category or, in
        /// definitions mode, one row per active one-off schedule detail, then a total row. When
        /// ShowSummary is set, it also inserts a summary line at HeadingNo. Column 5 holds the
        /// DataType1 figure and column 7 holds the DataType2 figure, the second only when the two
        /// types differ.
        /// </summary>
        private static void ShowOneOff(
            BudDS ds,
            EDataType DataType1, EDataType DataType2, 
            ReportData RepData, bool ShowSummary, bool ShowDetails, bool ShowDefinitions, 
            ref int HeadingNo, 
            DateRange dr, 
            bool UseAverage, 
            EPeriodicity ReportTotalPeriodicity, 
            sbyte OneOff, List<short> CategoryIDs, int IsSpread, string Filter, bool CalcPercent)
        {
            int Row = 0;
            string s1 = "Includes One-Off payments";
            // Work continues only when OneOff is zero. Any other value returns before anything is
            // added to RepData.
            if (OneOff == 0)
                s1 = "Excludes One-Off payments";
            else
                return;
            // For either budget type, the heading text is replaced so that it says one-offs are
            // left out of budgets.
            if (DataType1 == EDataType.Budgetted || DataType1 == EDataType.AvgBudgetted)
                s1 = "One-Off items are excluded from budgets:"; 

            // Any exception thrown inside this block ends the section silently, and rows already
            // added stay in RepData.
            try
            {
                // DataType2 is added only when it differs, so the list holds one or two entries.
                // Later lookups still use both keys, and those keys name the same entry when the
                // types match.
                List<EDataType> DataTypes = new List<EDataType>();
                DataTypes.Add(DataType1);
                if (DataType1 != DataType2)
                    DataTypes.Add(DataType2);

                // Returns, per category, a value for each requested data type. IsSpread is passed
                // by ref, so CalcValues may change the caller's copy of it.
                Dictionary<BudDS.CategoryRow, Dictionary<EDataType, float>> catsAvgValue = 
                    CalcValues(ds, DataTypes, dr, UseAverage, ReportTotalPeriodicity, 1, CategoryIDs, ref IsSpread, Filter, (sbyte)-1, 1);

                // If no categories come back, nothing at all is written, not even the heading.
                if (catsAvgValue.Keys.Count > 0)
                {
                    double Total = 0;
                    double Total2 = 0;
                    bool bOneOffs = false;

                    foreach (BudDS.CategoryRow cat in catsAvgValue.Keys)
                    {
                        // A category whose DataType1 value is zero is skipped entirely: it adds
                        // nothing to either total and gets no row, even if its DataType2 value is
                        // non-zero.
                        if (catsAvgValue[cat][DataType1] != 0)
                        {
                            double Value = catsAvgValue[cat][DataType1];
                            Total += Value;
                            Total2 += catsAvgValue[cat][DataType2];
                            if (ShowDetails || ShowDefinitions)
                            {
                                // bOneOffs only becomes true after the first counted category, so
                                // the s1 heading appears once, just above the first listed
                                // category.
                                if (!bOneOffs)
                                    AddRow(RepData, ESummaryColumn.Heading, s1, 2);
                                if (!ShowDefinitions)
                                {
                                    if (Value != 0 || catsAvgValue[cat][DataType2] != 0)
                                    {
                                        // The category row gets DataType1 in column 5, and
                                        // DataType2 in column 7 only when the types differ.
                                        Row = AddRow(RepData, ESummaryColumn.Category, cat.Category, 3);
                                        RepData.Data.Rows[Row][5] = Value;
                                        if (DataType1 != DataType2)
                                        {
                                            RepData.Data.Rows[Row][7] = catsAvgValue[cat][DataType2];
                                        }
                                    }
                                }
                                else
                                {
                                    // Show definitions etc.
                                    cat.IsActive(dr.StartDate, dr.EndDateExcl);
                                    // Definitions mode lists the individual one-off schedule
                                    // details that are active in the range, in place of the
                                    // category total.
                                    foreach (BudDS.ScheduleDetailRow det in cat.GetScheduleDetailRowsSorted())
                                    {
                                        if (det.OneOff == 1 && det.IsActive(dr.StartDate, dr.EndDateExcl, false))
                                        {
                                            Row = AddRow(RepData,
                                                ESummaryColumn.Category, "", 3);
                                            AddRowValue(RepData, Row,
                                                ESummaryColumn.Category,
                                                cat.Category);
                                            // Builds the label. For example, "Rent" with reference
                                            // "A1" becomes "Rent [A1]", but only when ShowDetails
                                            // is set. The account indicator is appended only when
                                            // the next date is after today and the indicator is
                                            // not null.
                                            string s2 = det.CategoryPlusDescription.Trim();
                                            if (ShowDetails && det.ScheduleRow.Reference != "")
                                            {
                                                s2 = s2 + " [" + det.ScheduleRow.Reference.Trim() + "]";
                                            }
                                            if (det.NextDate > DateTime.Today && !det.AccountRow.IsIndicatorNull())
                                            {
                                                s2 = s2 + " " + det.AccountRow.Indicator;
                                            }
                                            AddRowValue(RepData, Row,
                                                ESummaryColumn.Category, s2);
                                            AddRowValue(RepData, Row,
                                                ESummaryColumn.Amount1, -1 * det.Amount);
                                            string s3 = det.FDescription(true, dr.StartDate, dr.EndDateExcl, ShowDetails, false);
                                            AddRowValue(RepData, Row,
                                                ESummaryColumn.Text,
                                                s3);
                                            float v = 0;
                                            // Only Budgetted uses CalcBudget. Every other type,
                                            // AvgBudgetted included, uses the averaged amount over
                                            // the range.
                                            if (DataType1 == EDataType.Budgetted)
                                            {
                                                v = det.CalcBudget(dr.StartDate, ReportTotalPeriodicity, 1);
                                            }
                                            else
                                            {
                                                v = det.CalcAverageAmount(dr.StartDate, dr.EndDateExcl, ReportTotalPeriodicity, 1, true);
                                            }
                                            // A zero result leaves Amount3 empty on this row.
                                            if (v != 0)
                                            {
                                                AddRowValue(RepData, Row, ESummaryColumn.Amount3, -1 * v);
                                            }
                                            string s4 = det.ScheduleRow.StartStop(dr.StartDate, dr.EndDateExcl);
                                            // A non-empty start/stop text gets its own text row
                                            // under the detail, and Row moves to that row.
                                            if (s4 != "")
                                            {
                                                Row = AddRow(RepData, ESummaryColumn.Text, s4, 3);
                                            }
                                        }
                                    }
                                }
                            }
                            bOneOffs = true;
                        }
                    }

                    // OneOff Totals
                    if (bOneOffs)
                    {
                        // The total row repeats the column rule: with one type, Total goes in
                        // Amount3; with two, Total goes in Amount2 and Total2 in Amount3.
                        if (ShowDetails || ShowDefinitions)
                        {
                            Row = AddRow(RepData, ESummaryColumn.Heading, "Total One-Off", 2);
                            if (DataType1 == DataType2)
                            {
                                AddRowValue(RepData, Row,
                                    ESummaryColumn.Amount3,
                                    Total);
                            }
                            else
                            {
                                AddRowValue(RepData, Row,
                                    ESummaryColumn.Amount2,
                                    Total);
                                AddRowValue(RepData, Row,
                                    ESummaryColumn.Amount3,
                                    Total2);
                            }
                        }
                        if (ShowSummary)
                        {
                            // A summary line is inserted only when a total is non-zero. Counted
                            // categories of +40 and -40 still leave Total at 0, and then no line
                            // is inserted.
                            if (Total != 0 || Total2 != 0)
                            {
                                // The amounts below are written at HeadingNo, so they depend on
                                // InsertRow leaving HeadingNo on the row it just inserted.
                                InsertRow(RepData, ref HeadingNo, ESummaryColumn.Heading, s1, 1);
                                if (DataType1 == DataType2)
                                {
                                    AddRowValue(RepData, HeadingNo,
                                        ESummaryColumn.Amount3,
                                        Total);
                                }
                                else
                                {
                                    AddRowValue(RepData, HeadingNo,
                                        ESummaryColumn.Amount2,
                                        Total);
                                    AddRowValue(RepData, HeadingNo,
                                        ESummaryColumn.Amount3,
                                        Total2);
                                }
                            }
                        }
                    }
                }
            }
            catch { }
        }

        /// <summary>
        /// Adds a savings section: per-category savings rows or saving schedule details, a savings
        /// total and, when a net figure is given, an "income minus expenses minus savings" line. It
        /// also inserts matching summary lines at HeadingNo. Net1 and Net2 equal to double.MinValue
        /// mean there is no net figure.
        /// </summary>
        private static void ShowSavings(
            BudDS ds,
            EDataType DataType1, EDataType DataType2, 
            ReportData RepData,
            bool ShowSummary,
            bool ShowDetails,
            bool ShowDefinitions,
            ref int HeadingNo,
            DateRange dr,
            bool UseAverage,
            EPeriodicity ReportTotalPeriodicity,
            double Net1, double totIn1, double Net2, double totIn2,
            List<short> CategoryIDs, int IsSpread, string Filter, bool CalcPercent)
        {
            int Row = 0;
            // TwoColumns is taken from the types as passed, before the switch below can change
            // DataType1.
            bool TwoColumns = (DataType1 != DataType2);
            string s1 = "BUDGETED SAVINGS";

            // Types whose numeric value is below 3 are reported as recorded savings. DataType1
            // becomes Recorded, and DataType2 follows it only in one-column mode. If DataType2 was
            // already Recorded, DataTypes ends up with one entry while TwoColumns stays true, so
            // both columns show the same figures.
            if ((int)DataType1 < 3)
            {
                s1 = "SAVINGS";
                DataType1 = EDataType.Recorded;
                if (!TwoColumns)
                    DataType2 = DataType1;
            }

            try
            {
                List<EDataType> DataTypes = new List<EDataType>();
                DataTypes.Add(DataType1);
                if (DataType1 != DataType2)
                    DataTypes.Add(DataType2);

                // The last two arguments are the reverse of those in the ShowOneOff call.
                Dictionary<BudDS.CategoryRow, Dictionary<EDataType, float>> catsAvgValue =
                    CalcValues(ds, DataTypes, dr, UseAverage, ReportTotalPeriodicity, 1, CategoryIDs, 
                    ref IsSpread, Filter, 1, -1);

                if (catsAvgValue.Keys.Count > 0)
                {
                    double Total = 0;
                    double Total2 = 0;

                    // The heading is written before the loop, so it appears even if no category
                    // row follows it.
                    if (ShowDetails || ShowDefinitions)
                    {
                        AddRow(RepData, ESummaryColumn.Heading, s1, 1);
                    }

                    foreach (BudDS.CategoryRow cat in catsAvgValue.Keys)
                    {
                        // Values are negated. Every category adds to the totals, including those
                        // whose value is zero.
                        double Value = -1 * catsAvgValue[cat][DataType1];
                        Total += Value;
                        Total2 += -1 * catsAvgValue[cat][DataType2];

                        if (ShowDetails || ShowDefinitions)
                        {
                            if (!ShowDefinitions)
                            {
                                // Only a non-zero DataType1 value gets a row; the DataType2 value
                                // is not checked here.
                                if (Value != 0)
                                {
                                    string s2 = cat.Category.Trim();
                                    // The case-insensitive test means "Holiday" becomes "Savings
                                    // for Holiday", while "Car Savings" is left unchanged.
                                    if (!s2.ToLower().Contains("savings"))
                                    {
                                        s2 = "Savings for " + s2;
                                    }
                                    Row = AddRow(RepData,
                                        ESummaryColumn.Category, s2, 3);
                                    RepData.Data.Rows[Row][5] = Value;
                                    if (TwoColumns)
                                    {
                                        RepData.Data.Rows[Row][7] = -1 * catsAvgValue[cat][DataType2];
                                    }
                                }
                            }
                            else
                            {
                                // Show definitions etc.
                                cat.IsActive(dr.StartDate, dr.EndDateExcl);
                                foreach (BudDS.ScheduleDetailRow det in cat.GetScheduleDetailRowsSorted())
                                {
                                    // Only details flagged IsSaving == 1 are shown. The category's
                                    // debt-or-invest flag is passed into the activity check.
                                    if (det.IsSaving == 1 && det.IsActive(dr.StartDate, dr.EndDateExcl, cat.IsDebtOrInvest))
                                    {
                                        Row = AddRow(RepData,
                                            ESummaryColumn.Category, "", 3);
                                        AddRowValue(RepData, Row,
                                            ESummaryColumn.Category,
                                            cat.Category);
                                        string s2 = det.CategoryPlusDescription.Trim();
                                        if (!s2.ToLower().Contains("savings"))
                                        {
                                            s2 = "Savings for " + s2;
                                        }
                                        if (ShowDetails && det.ScheduleRow.Reference != "")
                                        {
                                            s2 = s2 + " [" + det.ScheduleRow.Reference.Trim() + "]";
                                        }
                                        if (det.NextDate > DateTime.Today && !det.AccountRow.IsIndicatorNull())
                                        {
                                            s2 = s2 + " " + det.AccountRow.Indicator;
                                        }
                                        AddRowValue(RepData, Row,
                                            ESummaryColumn.Category, s2);
                                        AddRowValue(RepData, Row,
                                            ESummaryColumn.Amount1, -1 * det.Amount);
                                        string s3 = det.FDescription(true, dr.StartDate, dr.EndDateExcl, ShowDetails, false);
                                        AddRowValue(RepData, Row,
                                            ESummaryColumn.Text, s3);
                                        float v = 0;
                                        if (DataType1 == EDataType.Budgetted)
                                        {
                                            v = det.CalcBudget(dr.StartDate, ReportTotalPeriodicity, 1);
                                        }
                                        else
                                        {
                                            v = det.CalcAverageAmount(dr.StartDate, dr.EndDateExcl, ReportTotalPeriodicity, 1, true);
                                        }
                                        // Amount3 is written even when v is zero, unlike the same
                                        // step in ShowOneOff.
                                        AddRowValue(RepData, Row, ESummaryColumn.Amount3, -1 * v);
                                        string s4 = det.ScheduleRow.StartStop(dr.StartDate, dr.EndDateExcl);
                                        if (s4 != "")
                                        {
                                            Row = AddRow(RepData, ESummaryColumn.Text, s4, 3);
                                        }
                                    }
                                }
                            }
                        }
                    }

                    // Totals
                    {
                        string s2 = "INCOME - EXPENSES - SAVINGS ";
                        if (ShowDetails || ShowDefinitions)
                        {
                            // The savings total row has no label, only the amounts in the column
                            // layout chosen by TwoColumns.
                            Row = AddRow(RepData, ESummaryColumn.Heading, "", 1);

                            if (!TwoColumns)
                            {
                                AddRowValue(RepData, Row,
                                    ESummaryColumn.Amount3,
                                    Total);
                            }
                            else
                            {
                                AddRowValue(RepData, Row,
                                    ESummaryColumn.Amount2,
                                    Total);
                                AddRowValue(RepData, Row,
                                    ESummaryColumn.Amount3,
                                    Total2);
                            }
                            // double.MinValue marks "no net supplied". The detail block shows the
                            // net line if either Net is supplied, but the summary block below
                            // checks only Net1.
                            if (Net1 > double.MinValue ||
                                Net2 > double.MinValue)
                            {
                                AddBlankRow(RepData);
                                Row = AddRow(RepData, ESummaryColumn.Heading, "", 1);
                                if (!TwoColumns)
                                {
                                    // With one column, the net goes onto a new row returned by
                                    // AddRow, and the label, period text and percent that follow
                                    // attach to that row. For example, Net1 = 500 and Total = 120
                                    // gives 380.
                                    Row = AddRow(RepData, ESummaryColumn.Amount3,
                                        Net1 - Total, 1);
                                }
                                else
                                {
                                    AddRowValue(RepData, Row,
                                        ESummaryColumn.Amount2, Net1 - Total);
                                    AddRowValue(RepData, Row,
                                        ESummaryColumn.Amount3, Net2 - Total2);
                                }
                                AddRowValue(RepData, Row,
                                    ESummaryColumn.Heading, s2);
                                if (UseAverage)
                                {
                                    AddRowValue(RepData, Row,
                                        ESummaryColumn.Text, " per " + ReportTotalPeriodicity.ToString());
                                }
                                if (CalcPercent)
                                {
                                    // The percent is always worked out from the first column, as
                                    // Net1 - Total relative to totIn1, even in two-column mode.
                                    AddRowValue(RepData, Row,
                                        ESummaryColumn.Percent, UI.CalcPercent(Net1 - Total, totIn1));
                                }
                            }
                        }
                        if (ShowSummary)
                        {
                            // The savings summary line is inserted whenever ShowSummary is set,
                            // even when both totals are zero.
                            InsertRow(RepData, ref HeadingNo, ESummaryColumn.Heading, s1, 1);
                            if (!TwoColumns)
                            {
                                AddRowValue(RepData, HeadingNo,
                                    ESummaryColumn.Amount3, Total);
                            }
                            else
                            {
                                AddRowValue(RepData, HeadingNo,
                                    ESummaryColumn.Amount2, Total);
                                AddRowValue(RepData, HeadingNo,
                                    ESummaryColumn.Amount3, Total2);
                            }
                            if (Net1 > double.MinValue)
                            {
                                // A blank row and the net line are inserted in that order, each
                                // advancing HeadingNo, so the net line lands below the savings
                                // line.
                                InsertBlankRow(RepData, ref HeadingNo);
                                InsertRow(RepData, ref HeadingNo, ESummaryColumn.Heading, s2, 1);
                                if (!TwoColumns)
                                {
                                    AddRowValue(RepData, HeadingNo,
                                        ESummaryColumn.Amount3, Net1 - Total);
                                }
                                else
                                {
                                    AddRowValue(RepData, HeadingNo,
                                        ESummaryColumn.Amount2, Net1 - Total);
                                    AddRowValue(RepData, HeadingNo,
                                        ESummaryColumn.Amount3, Net2 - Total2);
                                }
                                if (CalcPercent)
                                {
                                    AddRowValue(RepData, HeadingNo,
                                        ESummaryColumn.Percent, UI.CalcPercent(Net1 - Total, totIn1));
                                }
                                if (UseAverage)
                                {
                                    AddRowValue(RepData, HeadingNo,
                                        ESummaryColumn.Text, " per " + ReportTotalPeriodicity.ToString());
                                }
                            }
                        }
                    }
                }
            }
            catch { }
        }

        /// <summary>
        /// Returns the title prefix for the two budget types. Any other type gets an empty string,
        /// so the title starts with the date range.
        /// </summary>
        private static string DataTypeTitle(EDataType DataType)
        {
            if (DataType == EDataType.AvgBudgetted)
                return "Time Averaged Budget ";
            if (DataType == EDataType.Budgetted)
                return "Budget ";
            return "";
        }

        /// <summary>
        /// Lists the active, non-"O" schedule details of each account in account group 0, with each
        /// amount split into an In or Out column. Each account ends with a total row, and an
        /// optional summary block sits above the details. Titles is changed in place and must have
        /// at least four entries.
        /// </summary>
        public static ReportData AccountReport(
            BudDS ds,
            List<string> Titles,
            EDataType DataType,
            DateRange dr,
            EPeriodicity ReportTotalPeriodicity,
            bool UseAverage,
            bool ShowDetails, bool ShowSummary,
            List<short> AccountIDs, bool ShowInactive, 
            bool ShowOptions)
        {
            // Both calls may change the flags they get by ref. The third argument tells whether a
            // specific account list was given.
            CheckSummaryDetails(ds, ref ShowSummary, ref ShowDetails, (AccountIDs != null));
            CheckInactiveOptions(ds, ref ShowInactive, ref ShowOptions, dr);

            ReportData RepData = new ReportData();

            string s = BudDS.Period_Abbrev(ReportTotalPeriodicity);

            // Titles[3] becomes the type prefix, then the date range, then either a ", <currency>
            // Amounts per <periodicity>" suffix or a " <currency> Total" suffix.
            Titles[3] = dr.DescribeDateRange("@", "");
            Titles[3] = DataTypeTitle(DataType) + Titles[3];

            ColumnHeading(DataType, dr.StartDate, dr.EndDateIncl, ds);

            // There are nine captions, one for each of the nine column widths set below.
            string[] Captions;
            if (UseAverage)
            {
                Titles[3] = Titles[3] + ",";
                Titles[3] = Titles[3] + ds.Currency + " Amounts per " + ReportTotalPeriodicity.ToString();
                Captions = new string[] { "", "", ds.CurrentSettings.Currency, "Period", ds.CurrentSettings.Currency + " In", "", ds.CurrentSettings.Currency + " Out", "In-Out", "" };
            }
            else
            {
                Titles[3] = Titles[3] + " " + ds.Currency + " Total";
                Captions = new string[] { "", "", ds.CurrentSettings.Currency + " ", "", ds.CurrentSettings.Currency + " In", "", ds.CurrentSettings.Currency + " Out", "In-Out", "" };
            } if (!ShowDetails)
            {
                // Captions 2 and 3 are blanked when detail rows are hidden.
                Captions[2] = " ";
                Captions[3] = " ";
            }

            RepData.SetCaptions(Captions);

            RepData.SetColumnWidths(new int[] { 2, 25, 9, 9, 10, 0, 10, 10, 0 });

            RepData.Titles = Titles;

            Dictionary<short, List<BudDS.AccountRow>> AccGroups = ds.Account.GetAccountsSorted();

            short i = 0;
            int Row = 0;

            if (ShowSummary && ShowDetails)
                AddRow(RepData, ESummaryColumn.Heading, "SUMMARY", 1);

            double Total = 0;
            double Total2 = 0;

            // Only group 0 from the sorted account groups is reported; i is never changed.
            AddRow(RepData, ESummaryColumn.Heading, BudDS.AccountTypeDataTable.AccountGroup(i).ToUpper(), 1);
            // SummaryRow starts on the group heading. Summary rows are inserted after it, so they
            // stay above the detail rows that are appended at the end.
            int SummaryRow = RepData.Data.Rows.Count - 1;
            foreach (BudDS.AccountRow row0 in AccGroups[i])
            {
                // A null AccountIDs means every account. An empty list matches none, so the report
                // then holds only headings.
                if (AccountIDs == null || AccountIDs.Contains(row0.AccountID))
                {
                    double AccTot = 0;
                    double acctot2 = 0;
                    bool HeadingAdded = false;



                    // DataTable.Select applies the row filter and sorts by
                    // CategoryPlusDescription, so details appear in label order.
                    foreach (DataRow row1 in ds.ScheduleDetail.Select(
                        "AccountID=" + row0.AccountID.ToString(),
                        "CategoryPlusDescription"))
                    {
                        BudDS.ScheduleDetailRow row = (BudDS.ScheduleDetailRow)row1;
                        // Rows that are inactive in the range, or whose Periodicity is "O", are
                        // left out of both the rows and the totals.
                        if (row.IsActive(dr.StartDate, dr.EndDateExcl, false) && row.Periodicity != "O")
                        {

                            float v = 0;
                            if (DataType == EDataType.Budgetted)
                            {
                                v = row.CalcBudget(dr.StartDate, ReportTotalPeriodicity, 1);
                            }
                            else
                            {
                                v = row.CalcAverageAmount(dr.StartDate, dr.EndDateExcl, ReportTotalPeriodicity, 1, true);
                            }
                            // When details are hidden, HeadingAdded is still set, so the account's
                            // totals still reach the summary.
                            if (ShowDetails)
                            {
                                if (!HeadingAdded)
                                {
                                    AddRow(RepData, ESummaryColumn.Heading, row0.Account, 2);
                                    HeadingAdded = true;
                                }
                                BudDS.CategoryRow catRow = row.CategoryRow;
                                // The displayed amount uses the sign of the category's payment
                                // type, but transfers always use +1.
                                int PayType = BudDS.Sign(catRow.PaymentType);
                                if (catRow.IsTransfer)
                                    PayType = 1;
                                Row = AddRow(RepData, ESummaryColumn.Category, "", 3);
                                AddRowValue(RepData, Row, ESummaryColumn.Category, catRow.Category);
                                string debtrate = row.CategoryPlusDescription;
                                // The test here uses "saving", not "savings", so "Saving Fund" is
                                // left unchanged while "Pension" becomes "Savings for Pension".
                                if (row.IsSaving == 1 && !debtrate.ToLower().Contains("saving"))
                                {
                                    debtrate = "Savings for " + debtrate;
                                }
                                if (row.ScheduleRow.Reference != "")
                                    debtrate = debtrate + "[" + row.ScheduleRow.Reference.Trim() + "]";
                                if (catRow.CategoryDebt != ECategoryDebt.None && !row.IsInterestRateNull())
                                {
                                    // The rate is appended with format "##0.##", so 5.25 gives
                                    // "@5.25% " and 5 gives "@5% ". This happens only for debt
                                    // categories that have a rate.
                                    debtrate = debtrate + "@" + row.InterestRate.ToString("##0.##") + "% ";
                                }
                                AddRowValue(RepData, Row, ESummaryColumn.Category, debtrate);
                                AddRowValue(RepData, Row,
                                    ESummaryColumn.Amount1, PayType * row.Amount);
                                string s2 = "";
                                s2 = row.PeriodDescription();
                                AddRowValue(RepData, Row, ESummaryColumn.Text, s2);
                                // A negative schedule amount puts -v in the Out column (Amount3).
                                // Any other amount puts v in the In column (Amount2).
                                if (row.Amount < 0)
                                    AddRowValue(RepData, Row, ESummaryColumn.Amount3, -v);
                                else
                                    AddRowValue(RepData, Row, ESummaryColumn.Amount2, v);
                            }
                            else
                                HeadingAdded = true;
                            // The Out total subtracts v, so it builds up the same -v figures shown
                            // in the Out column.
                            if (row.Amount < 0)
                            {
                                acctot2 -= v;
                            }
                            else
                            {
                                AccTot += v;
                            }
                        }
                    }

                    Total += AccTot;
                    Total2 += acctot2;

                    // An account with no qualifying rows gets no heading, total or summary line.
                    if (HeadingAdded)
                    {
                        if (ShowDetails)
                        {
                            // The account total row holds In, Out and In minus Out. For example,
                            // In 300 and Out 120 gives 180.
                            Row = AddRow(RepData, ESummaryColumn.Amount2, AccTot, 2);
                            AddRowValue(RepData, Row, ESummaryColumn.Amount3, acctot2);
                            AddRowValue(RepData, Row, ESummaryColumn.Amount4, AccTot - acctot2);
                            // The per-period text is added only when a specific account list was
                            // given.
                            if (UseAverage && AccountIDs != null)
                            {
                                AddRowValue(RepData, Row, ESummaryColumn.Text, " per " + ReportTotalPeriodicity.ToString());
                            }
                        }
                        if (ShowSummary)
                        {
                            // Each account's summary line is inserted at SummaryRow. Its Out and
                            // net values are written straight to columns 7 and 8.
                            InsertRow(RepData, ref SummaryRow, ESummaryColumn.Heading, row0.Account, 2);
                            AddRowValue(RepData, SummaryRow, ESummaryColumn.Amount2, AccTot);
                            RepData.Data.Rows[SummaryRow][7] = acctot2;
                            RepData.Data.Rows[SummaryRow][8] = AccTot - acctot2;
                        }
                    }
                }
            }

            // The grand total is skipped when exactly one account was selected, because it would
            // repeat that account's own total. It is also skipped for an empty list.
            if (AccountIDs == null || AccountIDs.Count > 1)
            {
                if (ShowDetails)
                {
                    Row = AddBlankRow(RepData);

                    Row = AddRow(RepData, ESummaryColumn.Heading, "TOTAL", 1);
                    if (UseAverage)
                    {
                        AddRowValue(RepData, Row, ESummaryColumn.Text, " per " +
                            ReportTotalPeriodicity.ToString());
                    }
                    RepData.Data.Rows[Row][5] = Total;
                    RepData.Data.Rows[Row][7] = Total2;
                    RepData.Data.Rows[Row][8] = Total - Total2;
                    Row = AddBlankRow(RepData);
                }
                if (ShowSummary)
                {
                    // A blank row, TOTAL, and a blank row are inserted in order at SummaryRow,
                    // closing the summary block.
                    InsertBlankRow(RepData, ref SummaryRow);

                    InsertRow(RepData, ref SummaryRow, ESummaryColumn.Heading, "TOTAL", 1);
                    AddRowValue(RepData, SummaryRow, ESummaryColumn.Amount2, Total);
                    RepData.Data.Rows[SummaryRow][7] = Total2;
                    RepData.Data.Rows[SummaryRow][8] = Total - Total2;
                    if (UseAverage)
                    {
                        AddRowValue(RepData, SummaryRow, ESummaryColumn.Text, " per " +
                            ReportTotalPeriodicity.ToString());
                    }
                    InsertBlankRow(RepData, ref SummaryRow);
                }
            }

            if (!ShowDetails)
            {
                // Marks the report as summary-only when detail rows are hidden.
                RepData.Summary = "(Summary only)";
            }

            return RepData;
        }


        /// <summary>
        /// Builds a printable form listing each income and expenditure heading with its expected
        /// items, each followed by a blank to fill in. It has opening-balance, "Other", total, net
        /// and closing-balance lines. A null dr gives a form with blank dates.
        /// </summary>
        public static ReportData BudgetForm(
            BudDS ds,
            List<string> Titles,
            DateRange dr)
        {
            ReportData RepData = new ReportData();

            string[] Captions;
            Captions = new string[] { "", "", "", "Date", ds.CurrentSettings.Currency + " Planned ", "        " + ds.CurrentSettings.Currency + "  ", ds.CurrentSettings.Currency + " Total   ", " ", ds.CurrentSettings.Currency + " Total" };
            RepData.SetCaptions(Captions);

            // There are nine column widths, one for each of the nine captions above.
            RepData.SetColumnWidths(new int[] { 15,55,0,0,0, 9, 0, 0, 10 });

            RepData.Titles = Titles;

            // With no date range, the subtitle holds date blanks to write in by hand.
            if (dr == null)
            {
                Titles[1] = "From ___/___/____ to ___/___/____";
            }
            else
            {
                Titles[1] = BudDS.DescribeDateRange(dr.StartDate, dr.EndDateIncl);
            }

            Dictionary<short, List<BudDS.HeadingRow>> headingGroups = ds.Heading.GetHeadingsSorted();

            int Row = 0;

            // A "false" filter makes DataTable.Select return no rows. Without a date range, the
            // transaction and forecast loops therefore add nothing, and only schedule rows are
            // listed.
            string filt = "false";
            // The range filter is start-inclusive and end-exclusive, with dates written as "dd MMM
            // yyyy" inside the filter expression.
            if (dr != null)
                filt = "Trandate>='" + dr.StartDate.ToString("dd MMM yyyy") + "'and Trandate<'" + dr.EndDateExcl.ToString("dd MMM yyyy") + "'";
            string s1 = ". . . . . . . . . . . . . . . . . . . . . . . . . . . . . . . . . . . . . . . . . . . . . . . . . . . . . . . . . . . . . . . . ";
            string s2 = "_________";
            // When grid lines are shown, the dotted leaders and underscore blanks are dropped.
            if (Properties.Settings.Default.ShowGridLines)
            {
                s1 = "";
                s2 = "";
            }
            Row = AddRow(RepData, ESummaryColumn.Heading, "OPEN BALANCE" +
                s1, 2);
            RepData.VlineColumn4 = true;
            AddRowValue(RepData, Row, ESummaryColumn.Percent, s2);



            // h indexes both the first two EPaymentType names and headingGroups, so it relies on
            // both sharing that order.
            for (short h = 0; h < 2; h++) // Income/Expenditure
            {
                AddRow(RepData, ESummaryColumn.Heading,
                    Enum.GetNames(typeof(EPaymentType))[h].ToUpper(), 2);
                foreach (BudDS.HeadingRow hr in headingGroups[h])
                {
                    // One flag per heading is shared by all of that heading's categories and
                    // passed by ref to ShowHeading after each row.
                    bool HeadingAdded = false;

                    foreach (BudDS.CategoryRow cat in hr.GetCategoryRowsSorted())
                    {
                        // Select Regular TranDetail Rows in the date range
                        foreach (DataRow row1 in ds.Transaction.Select(filt, "TranDate"))
                        {
                            BudDS.TransactionRow tr = (BudDS.TransactionRow)row1;
                            foreach (BudDS.TranDetailRow trr1 in tr.GetTranDetailRows())
                            {
                                // A transaction line is listed when it belongs to this category
                                // and the category is regular or the transaction is once-only.
                                if (trr1.CategoryID == cat.CategoryID &&
                                    (trr1.CategoryRow.IsRegular || trr1.TransactionRow.OnceOnly))
                                {
                                    string s3 = trr1.CategoryPlusDescription;
                                    if (trr1.Amount != 0)
                                    {
                                        // For example, a signed value of 1234.5 dated 3 March
                                        // gives "1,234.50 @3 Mar", followed by the dotted leader.
                                        s3 = s3 +
                                        "  " + ds.CurrentSettings.Currency +
                                        (trr1.Amount * BudDS.Sign(h)).ToString("#,##0.00") +
                                        tr.TranDate.ToString(" @d MMM")+s1;
                                    }

                                    Row = AddRow(RepData, ESummaryColumn.Category, s3, 3);
                                    ShowHeading(ref HeadingAdded,
                                        RepData, hr, Row);

                                    // The Variation column gets the underscore blank as the space
                                    // to fill in.
                                    AddRowValue(RepData, Row, ESummaryColumn.Variation, s2);

                                }
                            }
                        }
                        // Select Regular Forecast Rows in the date range
                        foreach (DataRow row2 in ds.Forecast.Select(filt, "TranDate"))
                        {
                            BudDS.ForecastRow fr = (BudDS.ForecastRow)row2;
                            // The forecast's schedule detail supplies the once-only flag used in
                            // the test below.
                            BudDS.ScheduleDetailRow det = ds.ScheduleDetail.FindByDetailID(fr.ScheduleDetailID);
                            if (fr.CategoryID == cat.CategoryID &&
                                (fr.CategoryRow.IsRegular || det.ScheduleRow.OnceOnly))
                            {
                                string s3 = fr.CategoryPlusDescription;
                                if (fr.Amount != 0)
                                {
                                    s3 = s3 +
                                        "  " + ds.CurrentSettings.Currency +
                                        (fr.Amount * BudDS.Sign(h)).ToString("#,##0.00") +
                                        fr.TranDate.ToString(" @d MMM")+s1;
                                }
                                Row = AddRow(RepData, ESummaryColumn.Category, s3, 3);
                                ShowHeading(ref HeadingAdded,
                                    RepData, hr, Row);

                                AddRowValue(RepData, Row, ESummaryColumn.Variation, s2);

                            }
                        }

                        // Select Non-regular Schedule rows linked to this category.
                        // Show them in the date range if specified or always
                        // if no date range specified
                        foreach (DataRow row3 in ds.ScheduleDetail.Select(
                            "CategoryID=" + cat.CategoryID.ToString()))
                        {
                            BudDS.ScheduleDetailRow sr = (BudDS.ScheduleDetailRow)row3;
                            // With a date range, this loop takes only schedules that are neither
                            // once-only nor in a regular category, the opposite of the two loops
                            // above. Without a range, every schedule in the category is
                            // considered.
                            if (filt == "false" ||
                                (!sr.ScheduleRow.OnceOnly && !sr.CategoryRow.IsRegular))
                            {
                                // With no range, activity is checked against today; otherwise it
                                // is checked against the range.
                                if ((dr == null && sr.IsActive(DateTime.Today, true)) ||
                                    (dr != null && sr.IsActive(dr.StartDate, dr.EndDateExcl, true)))
                                {
                                    string s3 = sr.CategoryPlusDescription;
                                    if (sr.Amount != 0)
                                    {
                                        s3 = s3 +
                                        "  " + ds.CurrentSettings.Currency +
                                        (sr.Amount * BudDS.Sign(h)).ToString("#,##0.00/" +
                                        sr.PeriodDescription());
                                    }
                                    if (sr.IsSeasonal) s3 += " seasonal";
                                    s3 += s1;
                                    Row = AddRow(RepData, ESummaryColumn.Category,
                                    s3, 3);
                                    
                                    ShowHeading(ref HeadingAdded,
                                        RepData, hr, Row);

                                    AddRowValue(RepData, Row, ESummaryColumn.Variation, s2);
                                }
                            }
                        }
                    }

                    // Every heading ends with an "Other" line, written even when no category row
                    // was added for it.
                    Row = AddRow(RepData, ESummaryColumn.Category, "Other"+s1, 3);
                    ShowHeading(ref HeadingAdded,
                                        RepData, hr, Row);
                    AddRowValue(RepData, Row, ESummaryColumn.Variation, s2);
                }
                // Each payment type closes with a total line and a blank to fill in.
                Row = AddRow(RepData, ESummaryColumn.Heading,
                    "TOTAL " + Enum.GetNames(typeof(EPaymentType))[h].ToUpper()
                    , 2);
                AddRowValue(RepData, Row, ESummaryColumn.Percent, s2);
            }
            {
                string s3 = "Net  ";
                // After both payment types, a NET line and a CLOSE BALANCE line finish the form,
                // each with its own blank.
                Row = AddRow(RepData, ESummaryColumn.Heading,
                    s3.ToUpper(), 2);
                AddRowValue(RepData, Row, ESummaryColumn.Percent, s2);
                Row = AddRow(RepData, ESummaryColumn.Heading,
                    "CLOSE BALANCE"+s1, 2);
                AddRowValue(RepData, Row, ESummaryColumn.Percent, s2);
            }

            return RepData;
        }

    }
}
