/*
 * Builds a progress report for a date range, split into actual amounts (confirmed or imported
 * transactions) and remaining amounts (other transactions plus forecasts). For each payment type
 * up to Expenses, it walks the sorted headings and categories and writes one total row per
 * category that has data. It then adds a total per type and a NET line, both at the bottom and
 * back into row 0. AddRow and AddBlankRow append rows and return their index, AddRowValue writes
 * into a row by that index, and each row's level is recorded in RowHeadingLevels.
 * GetEventDateRange narrows a range to the dates actually used by a set of categories.
 */
using System;
using System.Data;
using System.Collections.Generic;
using BudgetBusiness;

namespace BudgetInterface
{
    partial class Reporting
    {
        /// <summary>
        /// Overwrites Titles[1] and Titles[3], so the caller's list needs at least four entries;
        /// ShowDetail adds one row per transaction or forecast.
        /// </summary>
        public static ReportData ProgressReport(BudDS ds,
            List<string> Titles, DateRange dr,
            Boolean ShowDetail)
        {
            int rowno = 0;
            String NestedFilter, Warning;
            Boolean GotCOWarning, GotSCOWarning, GotJournalWarning;
            List<DateTime> RangeDates;
            string[] CaptionText = new string[] {
                "",
                "",
                "",
                "",
                ds.CurrentSettings.Currency + " Actual ",
                "",
                ds.CurrentSettings.Currency + " Remaining ",
                ds.CurrentSettings.Currency + " Total   ",
                " "
            };

            ReportData rd = new ReportData();

            RangeDates = dr.Dates;
            rd.SetCaptions(CaptionText);
            rd.SetColumnWidths(new Int32[] { 20, 25, 0, 0, 12, 0, 12, 13, 4 });
            rd.Titles = Titles;
            Titles[3] = "Based on Up-to-Date @" + ds.CurrentSettings.TrackToDate.ToString(BudDS.DateFormat);
            // For example, nPeriods 2 and Periodicity "Month" give "2 Months", and the date range
            // is appended below.
            Titles[1] = dr.nPeriods + " " + dr.Periodicity;
            if (dr.nPeriods > 1)
                Titles[1] = Titles[1] + "s";
            Titles[1] = Titles[1] + "  " +
                BudDS.DescribeDateRange(RangeDates[0], RangeDates[RangeDates.Count - 1].AddDays(-1));
            var HeadingList = ds.Heading.GetHeadingsSorted();
            rowno = 0;
            GotCOWarning = GotSCOWarning = GotJournalWarning = false;

            rowno = AddRow(rd, ESummaryColumn.Heading, "NET ", 2);
            rowno = AddBlankRow(rd);

            // DataTable filter expression with an inclusive start and an exclusive end, built from
            // the first and last range dates.
            NestedFilter = "Trandate>='" + RangeDates[0].ToString("dd MMM yyyy") +
                "'and Trandate<'" + RangeDates[RangeDates.Count - 1].ToString("dd MMM yyyy") + "'";
            // PaymentType sums remaining amounts and PaymentTypeActs sums actual amounts per type,
            // both already multiplied by the category sign.
            var PaymentType = new List<float>();
            var PaymentTypeActs = new List<float>();
            // One entry is added to each list per pass, so ptype also serves as the list index.
            for (Int16 ptype = 0; ptype <= (Int16)EPaymentType.Expenses; ptype++)
            {
                PaymentType.Add(0F);
                PaymentTypeActs.Add(0F);
                AddRow(rd, ESummaryColumn.Heading, Enum.GetNames(typeof(EPaymentType))[ptype].ToUpper(), 2);
                foreach (BudDS.HeadingRow hd in HeadingList[ptype])
                {
                    // The heading text is written only once one of its categories yields a row, so
                    // headings with no data stay out of the report.
                    var HeadingShown = false;
                    foreach (BudDS.CategoryRow cat in hd.GetCategoryRowsSorted())
                    {
                        Boolean RowsAdded = false;
                        Warning = "";
                        // Warning holds a single flag per category; a later assignment replaces an
                        // earlier one.
                        Single ActTotal = 0, leftover = 0;
                        // Rows with LongCOStatus 1 are left out; the rest come sorted by TranDate.
                        foreach (DataRow row in ds.TranDetail.Select(NestedFilter +
                            " AND LongCOStatus<>1 AND CategoryID=" + cat.CategoryID, "TranDate"))
                        {
                            var TranRow = (BudDS.TranDetailRow)row;
                            // The category row is created on its first transaction, and without
                            // ShowDetail rowno stays on it, so the totals land there.
                            if (!RowsAdded)
                            {
                                rowno = AddRow(rd, ESummaryColumn.Category, cat.Category, 2);
                                RowsAdded = true;
                            }
                            if (!HeadingShown)
                            {
                                // Puts the heading text in column 0 of the category row instead of
                                // adding a separate row.
                                ShowHeading(ref HeadingShown, rd, hd, rowno);
                            }
                            // Add detail rows first
                            if (ShowDetail)
                            {
                                rowno = AddRow(rd, ESummaryColumn.Category, TranRow.TranDate.ToString(BudDS.DateFormat), 3); // Day and amount
                                // In detail mode, actual amounts go to Amount2 and remaining
                                // amounts to Amount3 on each transaction's own row.
                                if (TranRow.IsConfirmed || TranRow.IsImported)
                                {
                                    AddRowValue(rd, rowno, ESummaryColumn.Amount2, TranRow.Amount);
                                    ActTotal += TranRow.Amount;
                                }
                                else
                                    AddRowValue(rd, rowno, ESummaryColumn.Amount3, TranRow.Amount);
                            }
                            else
                                if (TranRow.IsConfirmed || TranRow.IsImported)
                                ActTotal += TranRow.Amount;

                            // Watch for cases where user has overspent one cat. leaving spare cash in another. i.e Pay 15/3/10 -> 14/3/10 2 - 3/3/10 -> 8/4/10
                            if (TranRow.IsCarryOver && TranRow.Amount != 0)
                            {
                                // Long carry-over is flagged whenever the amount is non-zero;
                                // short carry-over only when the transaction ends after the last
                                // range date.
                                if (TranRow.CategoryRow.CategoryType == ECategoryType.LongCarryOver)
                                {
                                    Warning = "*L";
                                    GotCOWarning = true;
                                }
                                else
                                    if (TranRow.CategoryRow.CategoryType == ECategoryType.ShortCarryOver
                                        && TranRow.TransactionRow.EndDate > RangeDates[RangeDates.Count - 1])
                                {
                                    Warning = "*S";
                                    GotSCOWarning = true;
                                }
                            }
                            // Anything neither confirmed nor imported counts toward remaining.
                            if (!(TranRow.IsConfirmed || TranRow.IsImported))
                                leftover += TranRow.Amount;
                            // Checked last, so a journal flag replaces "*L" or "*S" set by the
                            // same row.
                            if ((TranRow.Amount != 0) && TranRow.IsJournal)
                            {
                                Warning = "*J";
                                GotJournalWarning = true;
                            }
                        }
                        // Add forecast details
                        foreach (DataRow row in ds.Forecast.Select(NestedFilter + " AND CategoryID=" + cat.CategoryID, "TranDate"))
                        {
                            // Forecast amounts always count as remaining, never as actual.
                            var FcRow = (BudDS.ForecastRow)row;
                            if (!RowsAdded)
                            {
                                rowno = AddRow(rd, ESummaryColumn.Category, cat.Category, 3);
                                RowsAdded = true;
                            }
                            if (!HeadingShown)
                            {
                                ShowHeading(ref HeadingShown, rd, hd, rowno);
                            }
                            if (ShowDetail)
                            {
                                rowno = AddRow(rd, ESummaryColumn.Category, FcRow.TranDate.ToString(BudDS.DateFormat), 3); // Day and amount
                                AddRowValue(rd, rowno, ESummaryColumn.Amount3, FcRow.Amount);
                            }
                            leftover += FcRow.Amount;
                            // The category's carry-over flag is used here, while the end date
                            // comes from the forecast row itself.
                            if (FcRow.CategoryRow.IsCarryOver && FcRow.Amount != 0)
                            { // Or short term carry-over to outside report range
                                if (FcRow.CategoryRow.CategoryType == ECategoryType.LongCarryOver)
                                {
                                    Warning = "*L";
                                    GotCOWarning = true;
                                }
                                else if (FcRow.CategoryRow.CategoryType == ECategoryType.ShortCarryOver
                                        && FcRow.EndDate > RangeDates[RangeDates.Count - 1])
                                {
                                    Warning = "*S";
                                    GotSCOWarning = true;
                                }
                            }
                        }
                        // With detail, totals go on a fresh row with an empty label; without it,
                        // they go on the category row. Zero totals are left empty. Example:
                        // ActTotal 40, leftover 10, sign 1 gives 40, 10 and 50.
                        if (RowsAdded)
                        {
                            if (ShowDetail) // Line spacer before total/
                                rowno = AddRow(rd, ESummaryColumn.Category, "", 2);
                            if (ActTotal != 0)
                                AddRowValue(rd, rowno, ESummaryColumn.Amount2, ActTotal * cat.PaymentTypeSign);
                            if (leftover != 0)
                                AddRowValue(rd, rowno, ESummaryColumn.Amount3, leftover * cat.PaymentTypeSign);
                            if (ActTotal + leftover != 0)
                                AddRowValue(rd, rowno, ESummaryColumn.Amount4, (ActTotal + leftover) * cat.PaymentTypeSign);
                            // Written even when empty, which leaves the column blank.
                            AddRowValue(rd, rowno, ESummaryColumn.Percent, Warning);
                            // The type totals take the sign-adjusted values, so the NET lines
                            // below only need to subtract Expenses from Income.
                            PaymentType[ptype] += leftover * cat.PaymentTypeSign;
                            PaymentTypeActs[ptype] += ActTotal * cat.PaymentTypeSign;
                        }
                    }
                } // foreach hd

                // Per-type totals row; its three columns come from the sums gathered in the
                // category loop.
                rowno = AddRow(rd, ESummaryColumn.Heading, "TOTAL " + Enum.GetNames(typeof(EPaymentType))[ptype].ToUpper(), 2);
                AddRowValue(rd, rowno, ESummaryColumn.Amount2, PaymentTypeActs[ptype]);
                AddRowValue(rd, rowno, ESummaryColumn.Amount3, PaymentType[ptype]);
                AddRowValue(rd, rowno, ESummaryColumn.Amount4, PaymentTypeActs[ptype] + PaymentType[ptype]);
                rowno = AddBlankRow(rd);
            } // for ptyype
              // Now calc bottom line.
            rowno = AddRow(rd, ESummaryColumn.Heading, "NET ", 2);
            // Each NET figure is written twice, to the bottom row and to row 0. Example: Income
            // actual 1000 and Expenses actual 600 give 400 in both.
            AddRowValue(rd, rowno, ESummaryColumn.Amount2, PaymentTypeActs[(int)EPaymentType.Income] - PaymentTypeActs[(int)EPaymentType.Expenses]);
            AddRowValue(rd, 0, ESummaryColumn.Amount2, PaymentTypeActs[(int)EPaymentType.Income] - PaymentTypeActs[(int)EPaymentType.Expenses]);

            AddRowValue(rd, rowno, ESummaryColumn.Amount3, PaymentType[(int)EPaymentType.Income] - PaymentType[(int)EPaymentType.Expenses]);
            AddRowValue(rd, 0, ESummaryColumn.Amount3, PaymentType[(int)EPaymentType.Income] - PaymentType[(int)EPaymentType.Expenses]);

            // Total NET is Income (actual plus remaining) minus Expenses (actual plus remaining).
            AddRowValue(rd, rowno, ESummaryColumn.Amount4, PaymentTypeActs[(int)EPaymentType.Income] +
                PaymentType[(int)EPaymentType.Income] - PaymentTypeActs[(int)EPaymentType.Expenses] - PaymentType[(int)EPaymentType.Expenses]);
            AddRowValue(rd, 0, ESummaryColumn.Amount4, PaymentTypeActs[(int)EPaymentType.Income] +
                PaymentType[(int)EPaymentType.Income] - PaymentTypeActs[(int)EPaymentType.Expenses] - PaymentType[(int)EPaymentType.Expenses]);

            // Each footnote explains its marker and appears only if that marker was used somewhere
            // above.
            if (GotSCOWarning)
                rowno = AddRow(rd, ESummaryColumn.Heading, "*S Short carry-over expires after pay period.", 4);
            if (GotCOWarning)
                rowno = AddRow(rd, ESummaryColumn.Heading, "*L Long carry-over, may not be spent in this pay period.", 4);
            if (GotJournalWarning)
                rowno = AddRow(rd, ESummaryColumn.Heading, "*J Journal payment, not a money transaction.", 4);
            return rd;
        }
        /// <summary>
        /// Fills column 0 of the given row with the heading text; the ref flag keeps this to once
        /// per heading.
        /// </summary>
        static private void ShowHeading(ref Boolean HeadingShown, ReportData RepData, BudDS.HeadingRow hd, Int32 RowNo)
        {
            if (HeadingShown)
                return;
            RepData.Data.Rows[RowNo][0] = hd.Heading;
            HeadingShown = true;
        }
        /// <summary>
        /// Appends a row, sets one column, records the row's level keyed by the row object, and
        /// returns the new row's index for later AddRowValue calls.
        /// </summary>
        static private int AddRow(ReportData RepData, ESummaryColumn Column, object ColumnValue, Byte RowLevel)
        {
            DataRow row = RepData.Data.NewRow();
            RepData.Data.Rows.Add(row);
            row[(int)Column] = ColumnValue;
            int rowno = RepData.Data.Rows.Count - 1;
            RepData.RowHeadingLevels.Add(row, RowLevel);
            return rowno;
        }
        /// <summary>
        /// Level 5 marks a blank spacer row.
        /// </summary>
        static private int AddBlankRow(ReportData RepData)
        {
            DataRow row = RepData.Data.NewRow();
            RepData.Data.Rows.Add(row);
            int rowno = RepData.Data.Rows.Count - 1;
            // Force blank rows at the end to have no height
            RepData.RowHeadingLevels.Add(row, 5);
            return rowno;
        }
        /// <summary>
        /// Inserts after HeadingNo and moves HeadingNo onto the new row, so repeated calls keep
        /// their order. Rows after it shift down by one, so any row numbers saved earlier past that
        /// point no longer match.
        /// </summary>
        static private void InsertBlankRow(ReportData RepData, ref int HeadingNo)
        {
            DataRow row = RepData.Data.NewRow();
            RepData.Data.Rows.InsertAt(row, HeadingNo+1);
            HeadingNo += 1; // new row inserted 
            RepData.RowHeadingLevels.Add(row, 5);
        }
        /// <summary>
        /// Works like InsertBlankRow but also sets one column value and the given level.
        /// </summary>
        static private void InsertRow(ReportData RepData, ref int HeadingNo, ESummaryColumn Column, object ColumnValue, Byte RowLevel)
        {
            DataRow row = RepData.Data.NewRow();
            RepData.Data.Rows.InsertAt(row, HeadingNo + 1);
            row[(int)Column] = ColumnValue;
            HeadingNo += 1; // new row inserted 
            RepData.RowHeadingLevels.Add(row, RowLevel);
        }
        /// <summary>
        /// Overwrites one cell of an existing row by index; rowno must still point to the intended
        /// row.
        /// </summary>
        static private void AddRowValue(ReportData RepData, int RowNo,
            ESummaryColumn Column, object ColumnValue)
        {
            RepData.Data.Rows[RowNo][(int)Column] = ColumnValue;
        }
        /// <summary>
        /// Returns a range trimmed to the dates that the listed categories' schedules, and if
        /// needed their transactions, actually cover; otherwise returns dr unchanged.
        /// </summary>
        static private DateRange GetEventDateRange(BudDS ds, List<Int16> CategoryIDs, DateRange dr)
        {
            DateTime Earliest, Latest;
            Earliest = DateTime.MaxValue;
            Latest = DateTime.MinValue;
            foreach (BudDS.CategoryRow cat in ds.Category)
                if (cat.RowState != DataRowState.Deleted && CategoryIDs.Contains(cat.CategoryID))
                    foreach (BudDS.ScheduleDetailRow sd in cat.GetScheduleDetailRows())
                        if (sd.ScheduleRow.OnceOnly)
                        {
                            // A one-off schedule adds only its NextDate, which is not clamped to
                            // dr.
                            if (sd.ScheduleRow.NextDate < Earliest)
                                Earliest = sd.ScheduleRow.NextDate;
                            if (sd.ScheduleRow.NextDate > Latest)
                                Latest = sd.ScheduleRow.NextDate;
                        }
                        else
                        {
                            // A recurring schedule with no first date, or one on or before the
                            // start, pins Earliest to dr.StartDate.
                            if (sd.ScheduleRow.IsFirstDateNull() || sd.ScheduleRow.FirstDate <= dr.StartDate)
                                Earliest = dr.StartDate;
                            else if (sd.ScheduleRow.FirstDate < Earliest)
                                Earliest = sd.ScheduleRow.FirstDate;
                            // A recurring schedule with no last date, or one after the inclusive
                            // end, pins Latest to dr.EndDateIncl.
                            if (sd.ScheduleRow.IsLastDateNull() || sd.ScheduleRow.LastDate > dr.EndDateIncl)
                                Latest = dr.EndDateIncl;
                            else
                            {
                                DateTime t = sd.ScheduleRow.LastDate;
                                if (t > Latest)
                                    Latest = t;
                            }
                        }
            // Transactions are checked only when the schedules leave the range narrower than dr;
            // their dates are clamped into dr.
            if (Earliest > dr.StartDate || Latest < dr.EndDateIncl)
                foreach (Int16 CategoryID in CategoryIDs)
                    foreach (BudDS.TranDetailRow trRow in ds.Category.FindByCategoryID(CategoryID).GetTranDetailRows())
                    {
                        if (trRow.TranDate < Earliest)
                            if (trRow.TranDate < dr.StartDate)
                                Earliest = dr.StartDate;
                            else
                                Earliest = trRow.TranDate;
                        if (trRow.TransactionRow.EndDate > Latest)
                            if (trRow.TransactionRow.EndDate > dr.EndDateIncl)
                                Latest = dr.EndDateIncl;
                            else
                                Latest = trRow.TransactionRow.EndDate;
                    }
            // Returns a new range only if at least one bound moved and both sentinels were
            // replaced. Example: Earliest 1 Mar and Latest 20 Mar give a range from 1 Mar ending
            // 21 Mar.
            if (Earliest > dr.StartDate || Latest < dr.EndDateIncl)
                if (Earliest < DateTime.MaxValue && Latest > DateTime.MinValue)
                    return new DateRange(Earliest, Latest.AddDays(1));
            return dr;
        }
    }
} // end name space
