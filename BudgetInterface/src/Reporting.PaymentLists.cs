/*
 * Builds three tabular reports from the budget dataset: a dated payment list grouped by payment
 * type, heading and category; a debt summary with balances and regular repayments; and a list of
 * overdue amounts per category. Each public report creates a ReportData, sets titles and columns,
 * then adds rows with AddRow, InsertRow, AddRowValue and AddBlankRow, tracking the current row
 * index in RowNo. PlanningListByCategory calls ListPayments once per category to write the
 * transaction and forecast rows and return sums through ref parameters. GetDueDate supplies the
 * cut-off date used by both the debt and arrears reports.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Windows.Forms;
using System.Linq;
using BudgetBusiness;
using BudgetInterface.Properties;

namespace BudgetInterface
{
    internal partial class Reporting
    {
        /// <summary>
        /// Produces the planning list: for each payment type that has matching categories, it lists
        /// every payment per category, then category, heading, type and overall totals, with
        /// inflows in Amount2, outflows in Amount3 and the net in Amount4. Titles must have at
        /// least four entries, because index 3 is overwritten.
        /// </summary>
        public static ReportData PlanningListByCategory(BudDS ds, List<string> Titles, DateRange dr, string Filter, List<short> CategoryIDs, bool ShowInactive, bool ShowOptions)
        {
            // Can change ShowInactive and ShowOptions through ref; both are unused later in this
            // method.
            CheckInactiveOptions(ds, ref ShowInactive, ref ShowOptions, dr);

            int PosBalance = 0;
            ReportData Rpt = new ReportData();
            Rpt.Titles = Titles;
            // Sets up the report's columns and returns the width of the paid-status prefix through
            // PosBalance, which is later passed to ListPayments as PaidWidth.
            PreparePaymentList(ds, Rpt, ref PosBalance, !Settings.Default.SummaryOnly, dr, true);
            Titles[3] = dr.DescribeDateRange();

            int RowNo = 0;
            var Headings = ds.Heading.GetHeadingsSorted();

            // Marks which of the four payment-type keys (0 to 3) own at least one category in the
            // requested set; a null CategoryIDs list counts every category as requested.
            Dictionary<short, bool> IsSource = new Dictionary<short, bool>();
            for (short h = 0; h < 4; h++) IsSource.Add(h, false);
            foreach(short h in Headings.Keys)
                foreach (BudDS.HeadingRow hr in Headings[h])
                    foreach (BudDS.CategoryRow cr in hr.GetCategoryRows())
                        if ((CategoryIDs == null) || (CategoryIDs.Contains(cr.CategoryID)))
                            IsSource[h] = true;

            // Drops payment types with no requested category, so Headings.Count below counts only
            // the types that can appear in the report.
            if (!IsSource[(int)EPaymentType.Income]) Headings.Remove((short)EPaymentType.Income);
            if (!IsSource[(int)EPaymentType.Expenses]) Headings.Remove((short)EPaymentType.Expenses);
            if (!IsSource[(int)EPaymentType.Cash_Out]) Headings.Remove((short)EPaymentType.Cash_Out);
            if (!IsSource[(int)EPaymentType.Transfers]) Headings.Remove((short)EPaymentType.Transfers);


            // The date range is always ANDed onto any caller filter, so each ListPayments call
            // sees caller filter, date range and then category ID.
            if (Filter != "") Filter += " AND ";
            Filter += dr.GetDateFilter();

            int CatRowNo;
            float TotalCategoryIn, TotalCategoryOut, TotalHeadingIn, TotalHeadingOut;
            bool Used;
            float IncIn, OutIn, IncOut, OutOut;
            int PayCount;

            // The Grand*Category sums hold ordinary flows, while the Grand*Heading sums hold
            // paused carry-over flows (LongCOStatus 1) that ListPayments reports separately.
            float GrandInflowHeading = 0;
            float GrandInflowCategory = 0;
            float GrandOutflowHeading = 0;
            float GrandOutflowCategory = 0;

            for (short Col = 0; Col < 4; Col++)
            {
                if (Headings.ContainsKey(Col))
                {
                    // The enum name at the same index is used as the upper-case section title, so
                    // column indices 0 to 3 are assumed to follow EPaymentType's declaration
                    // order.
                    string Name = Enum.GetNames(typeof(EPaymentType))[Col].ToUpper();
                    int HeadingCount = 0;
                    TotalHeadingIn = 0; TotalHeadingOut = 0;IncIn=0;OutIn=0;
                    // Writes the payment-type title row first; heading and category titles are
                    // inserted later, and only when they turn out to have payments.
                    RowNo = AddRow(Rpt, ESummaryColumn.Heading, Name, 1);
                    foreach (BudDS.HeadingRow hr in Headings[Col])
                    {
                        // Remembers where this heading's block starts, so its title can be
                        // inserted above its categories once at least one category has been
                        // listed.
                        CatRowNo = RowNo;
                        TotalCategoryIn = 0; TotalCategoryOut = 0; IncOut = 0; OutOut = 0;
                        int Sign = BudDS.Sign(Col);

                        Used = false;
                        foreach (BudDS.CategoryRow cr in hr.GetCategoryRowsSorted())
                        {
                            float Inc = 0, Out = 0, IncAccum = 0, OutAccum = 0;
                            PayCount = 0;
                            // Captures the row position before the payments are added, so that
                            // InsertRow below can put the category title above them. If
                            // ListPayments adds nothing, no title row is created.
                            int SummaryRowNo = RowNo;
                            if (ListPayments(ds, Filter + "  AND CategoryID=" + cr.CategoryID.ToString(), PosBalance, ref RowNo, Rpt, ref Inc, ref IncAccum, ref Out, ref OutAccum, ref PayCount, !Settings.Default.SummaryOnly, false))
                            {
                                InsertRow(Rpt, ref SummaryRowNo, ESummaryColumn.Category, cr.Category, 3);
                                Used = true;
                                // Closing row for the category. Out is a negative sum, so Amount3
                                // shows it as positive and Inc + Out is the net. For example, Inc
                                // 100 and Out -40 give 100, 40 and 60.00.
                                RowNo = AddRow(Rpt, ESummaryColumn.Category, "Total (" + PayCount.ToString() + ") " + cr.Category, 3);
                                AddRowValue(Rpt, RowNo, ESummaryColumn.Amount2, Inc);
                                AddRowValue(Rpt, RowNo, ESummaryColumn.Amount3, -Out);
                                AddRowValue(Rpt, RowNo, ESummaryColumn.Amount4, (Inc + Out).ToString("#,##0.00"));

                                RowNo = AddBlankRow(Rpt);
                                TotalCategoryIn += Inc;
                                TotalCategoryOut += Out;
                                IncOut += IncAccum;
                                OutOut += OutAccum;
                            }
                        }
                        if (Used)
                        {
                            HeadingCount++;
                            // The heading title is inserted above the first category of this
                            // heading, shifting the rows below it down by one. RowNo is taken
                            // afresh from the next AddRow, so the shift does not matter.
                            InsertRow(Rpt, ref CatRowNo, ESummaryColumn.Heading, hr.Heading, 2);
                            RowNo = AddRow(Rpt, ESummaryColumn.Heading, "Total " + hr.Heading, 2);
                            AddRowValue(Rpt, RowNo, ESummaryColumn.Amount2, TotalCategoryIn);
                            AddRowValue(Rpt, RowNo, ESummaryColumn.Amount3, -TotalCategoryOut);
                            AddRowValue(Rpt, RowNo, ESummaryColumn.Amount4, (TotalCategoryIn + TotalCategoryOut));
                            RowNo = AddBlankRow(Rpt);

                            TotalHeadingIn += TotalCategoryIn;
                            TotalHeadingOut += TotalCategoryOut;

                            IncIn += IncOut;
                            OutIn += OutOut;
                        }
                    }
                    // A type total is written when a type has more than one used heading or when
                    // more than one type remains. Grand totals accumulate only inside this block,
                    // so a single type with a single heading leaves them at zero.
                    if ((HeadingCount > 1) || (Headings.Count > 1))
                    {
                        RowNo = AddRow(Rpt, ESummaryColumn.Heading, "TOTAL " + Name, 1);
                        AddRowValue(Rpt, RowNo, ESummaryColumn.Amount2, TotalHeadingIn);
                        AddRowValue(Rpt, RowNo, ESummaryColumn.Amount3, -TotalHeadingOut);
                        AddRowValue(Rpt, RowNo, ESummaryColumn.Amount4, (TotalHeadingIn + TotalHeadingOut));
                        RowNo = AddBlankRow(Rpt);

                        GrandInflowCategory += TotalHeadingIn;
                        GrandOutflowCategory += TotalHeadingOut;

                        GrandInflowHeading += IncIn;
                        GrandOutflowHeading += OutIn;
                    }
                }
            }
            if (Headings.Count > 1)
            {
                // Changes the heading level of the row at RowNo, which is the blank row added
                // after the last type total, before the OVERALL row is added.
                Rpt.RowHeadingLevels[Rpt.Data.Rows[RowNo]] = 2;
                RowNo = AddRow(Rpt, ESummaryColumn.Heading, "OVERALL", 1);
                AddRowValue(Rpt, RowNo, ESummaryColumn.Amount2, GrandInflowCategory);
                AddRowValue(Rpt, RowNo, ESummaryColumn.Amount3, -GrandOutflowCategory);
                AddRowValue(Rpt, RowNo, ESummaryColumn.Amount4, (GrandInflowCategory + GrandOutflowCategory));
            }

            // Written only when ListPayments reported some paused carry-over amount. It shows the
            // grand inflow and outflow with those amounts removed.
            if ((GrandInflowHeading != 0) || (GrandOutflowHeading != 0))
            {
                RowNo = AddBlankRow(Rpt);
                RowNo = AddRow(Rpt, ESummaryColumn.Heading, "If paused carry-overs excluded", 2);
                AddRowValue(Rpt, RowNo, ESummaryColumn.Amount2, GrandInflowCategory - GrandInflowHeading);
                AddRowValue(Rpt, RowNo, ESummaryColumn.Amount3, -(GrandOutflowCategory - GrandOutflowHeading));
                AddRowValue(Rpt, RowNo, ESummaryColumn.Amount4, (GrandInflowCategory + GrandOutflowCategory + GrandInflowHeading + GrandOutflowHeading));
            }

            return Rpt;
        }

        
        /// <summary>
        /// Adds one report row per matching transaction and then one per matching non-saving
        /// forecast, in date order within each group. Positive amounts are added to TotalIn and
        /// negative amounts to TotalOut, so TotalOut stays negative. Transactions with LongCOStatus
        /// 1 go to the Accum totals instead. Returns true if any row was added.
        /// </summary>
        private static bool ListPayments(BudDS ds, string Filter, int PaidWidth, ref int RowNo, ReportData RepData,
            ref float TotalIn, ref float TotalInAccum, ref float TotalOut, ref float TotalOutAccum,
            ref int PaymentCount, bool WithDetails, bool WithPaused)
        {
            bool Used = false;
            string sa;
            BudDS.TranDetailRow tran;
            DataView DV=new DataView((DataTable)ds.TranDetail);

            // Transactions are sorted by date and limited to the planning date plus one day,
            // unless they have LongCOStatus 1. With WithPaused false, as PlanningListByCategory
            // passes it, those LongCOStatus 1 rows are then excluded again.
            DV.Sort = "TranDate";
            DV.RowFilter = Filter;
            DV.RowFilter += " AND (TranDate<='" + ds.PlanningDate.AddDays(1).ToString("dd MMM yyyy") + "' OR LongCOStatus=1)";
            if (!WithPaused) DV.RowFilter += " AND LongCOStatus<>1";

            // Left-aligns the Percent column, which holds the account name when details are shown.
            RepData.ColumnStyles[(int)ESummaryColumn.Percent].Alignment = DataGridViewContentAlignment.MiddleLeft;

            for (int i = 0; i <= DV.Count - 1; i++)
            {
                tran = (BudDS.TranDetailRow)DV[i].Row;
                // The view can still return rows that are marked deleted, so they are skipped and
                // not counted.
                if (tran.RowState != DataRowState.Deleted)
                {
                    // The prefix keeps dates lined up: it is PaidWidth blanks by default, a check
                    // mark for confirmed transactions, or two bars for paused ones, each padded to
                    // PaidWidth - 1.
                    sa = " ".PadRight(PaidWidth);
                    if (PaidWidth > 0)
                    {
                        if (tran.IsConfirmed) sa = ("√").PadRight(PaidWidth - 1);
                        else if (tran.LongCOStatus == 1) sa = ("||").PadRight(PaidWidth - 1);
                    }
                    PaymentCount++;
                    RowNo = AddRow(RepData, ESummaryColumn.Heading, sa + tran.TranDate.ToString(BudDS.DateFormat + " ddd"), 3);
                    Used = true;
                    // Zero counts as an inflow. Outflows are shown as positive in Amount3, but
                    // they are added to the totals with their negative sign.
                    if (tran.Amount >= 0)
                    {
                        if (tran.LongCOStatus == 1) TotalInAccum += tran.Amount;
                        else TotalIn += tran.Amount;

                        AddRowValue(RepData, RowNo, ESummaryColumn.Amount2, tran.Amount);
                    }
                    else
                    {
                        AddRowValue(RepData, RowNo, ESummaryColumn.Amount3, -tran.Amount);
                        if (tran.LongCOStatus == 1) TotalOutAccum += tran.Amount;
                        else TotalOut += tran.Amount;
                    }

                    string t = tran.CategoryRow.Category;
                    // The transaction description is left out when the filter selects by TranID.
                    // Otherwise it is added only if it is non-blank, after the category name.
                    if (!tran.IsDescriptionNull() && (!Filter.Contains("TranID")) && (tran.Description.Trim() != "")) t += "  " + tran.Description;
                    if (!tran.IsDetailDescriptionNull()) t += " " + tran.DetailDescription;
                    // BudDS.Comments splits the reference and text into lines fitting the Category
                    // column width less two. The first line goes on the date row, and each further
                    // line gets its own row.
                    List<string> L = BudDS.Comments(tran.GetReference + t, ".", RepData.ColumnWidths[(int)ESummaryColumn.Category] - 2);
                    AddRowValue(RepData, RowNo, ESummaryColumn.Category, L[0]);
                    if (WithDetails)
                    {
                        AddRowValue(RepData, RowNo, ESummaryColumn.Text, tran.PeriodDescription());
                        if (Settings.Default.AllowMultipleAccounts) AddRowValue(RepData, RowNo, ESummaryColumn.Percent, "   " + tran.AccountRow.Account);
                    }
                    for (int k = 1; k < L.Count; k++)
                    {
                        RowNo = AddRow(RepData, ESummaryColumn.Category, L[k], 3);
                    }
                }
            }

  
            
            // Forecast rows are filtered with the same caller filter, without the planning-date
            // and carry-over clauses added above. A TranID filter gives the expression "False",
            // which shows no forecasts.
            DV = new DataView((DataTable)ds.Forecast);
            if (Filter.Contains("TranID"))
                DV.RowFilter = "False";
            else
                DV.RowFilter = Filter;
            DV.Sort = "TranDate";

            BudDS.ForecastRow fc;
            string sheader;
            for (int i = 0; i <= DV.Count - 1; i++)
            {
                fc = (BudDS.ForecastRow)DV[i].Row;
                // Forecast rows with IsSaving other than 0 are skipped entirely and add nothing to
                // the count or the totals.
                if (fc.IsSaving == 0)
                {
                    Used = true;
                    sheader = " ".PadRight(PaidWidth);
                    RowNo = AddRow(RepData, ESummaryColumn.Heading, sheader + fc.TranDate.ToString("dd MMM yy ddd"), 3);
                    PaymentCount++;

                    if (WithDetails)
                    {
                        AddRowValue(RepData, RowNo, ESummaryColumn.Category, fc.GetReference + fc.CategoryPlusDescription);
                        AddRowValue(RepData, RowNo, ESummaryColumn.Text, fc.PeriodDescription());
                        if (Settings.Default.AllowMultipleAccounts) AddRowValue(RepData, RowNo, ESummaryColumn.Percent, "    " + fc.AccountRow.Account);
                    }
                    else
                        AddRowValue(RepData, RowNo, ESummaryColumn.Category, fc.CategoryPlusDescription);

                    // Forecast amounts always go to TotalIn or TotalOut, never to the Accum
                    // totals, because forecasts have no carry-over status here.
                    if (fc.Amount >= 0)
                    {
                        AddRowValue(RepData, RowNo, ESummaryColumn.Amount2, fc.Amount);
                        TotalIn += fc.Amount;
                    }
                    else
                    {
                        AddRowValue(RepData, RowNo, ESummaryColumn.Amount3, -fc.Amount);
                        TotalOut += fc.Amount;
                    }

                    if (Settings.Default.AllowMultipleAccounts)
                    {
                        if (WithDetails) AddRowValue(RepData, RowNo, ESummaryColumn.Percent, "    " + fc.AccountRow.Account);
                    }
                }
            }

            return Used;
        }


        /// <summary>
        /// Lists each debt category's balance at the start date, its arrears and its regular
        /// repayments, with subtotals per heading and a total debt row. UseAverage is not read.
        /// </summary>
        public static ReportData DebtReport(BudDS ds, List<string> Titles, DateRange dr, bool UseAverage, bool ShowInactive, bool ShowOptions)
        {
            // Recalculates account balances before any open balances are read below.
            ds.Account.ReCalcBalances();
            CheckInactiveOptions(ds, ref ShowInactive, ref ShowOptions,dr);

            Titles[3] = "Open Balance @" + BudDS.DescribeDateRange(dr.StartDate, dr.StartDate);
            // The repayment end date is added only when the range extends beyond its start date.
            if (dr.EndDateIncl > dr.StartDate) Titles[3] += ", repayments until " + BudDS.DescribeDateRange(dr.EndDateIncl, dr.EndDateIncl);    

            ReportData Rpt = new ReportData();
            Rpt.SetCaptions( new string[] { "", "Secrd   Type"," ",ds.CurrentSettings.Currency + " Owed " ,"", ds.CurrentSettings.Currency, "Regular Repayments"," ", " ","% Int" });
            // There are ten widths, matching the ten captions. Column 0 holds the name, column 3
            // the amount owed, column 6 the repayment description and column 9 the interest rate.
            Rpt.SetColumnWidths(new int[] { 42, 19, 1, 14, 0, 10, 34, 0, 0, 8 });
            Rpt.SetFormat(ESummaryColumn.Amount1, "#,##0", "");
            Rpt.SetFormat(ESummaryColumn.Percent, "", "");

            Rpt.Titles = Titles;
            Rpt.LeftTitles = UI.GetOptionTitles(ds, ShowInactive, ShowOptions, false,dr);

            var Headings = ds.Heading.GetHeadingsSorted();
            double[] GrandTotal = new double[2] { 0, 0 };
            List<string> Notes = new List<string>();

            int RowNo = 0;
            float Arrears = 0;
            List<BudDS.CategoryRow> UsedDebtCategory = new List<BudDS.CategoryRow>();

            double Total = 0;
            // The due date is the range start, capped at today. The transaction filter covers
            // everything up to one day after it.
            DateTime DueDate = GetDueDate(ds, dr);
            string SQL = BudDS.GetDateorDueFilter(DateTime.MinValue,DueDate.AddDays(1));

            // Only payment-type index 1 is visited, so GrandTotal[0] always stays zero.
            for(short Col=1;Col<2;Col++)
            {
                foreach (BudDS.HeadingRow hr in Headings[Col])
                {
                    float HeadingTotal = 0;
                    int Sign = BudDS.Sign(Col);
                    bool Used = false;

                    foreach (BudDS.CategoryRow cr in hr.GetCategoryRowsSorted())
                    {
                        // Only debt categories linked to an other-account that has a last known
                        // balance are reported.
                        if (cr.IsDebt && cr.AccountRowByAccount_CategoryOther != null && !cr.AccountRowByAccount_CategoryOther.IsLastKnownBalanceNull())
                        {
                            if (cr.IsActive(dr.StartDate) || (cr.CategoryDebt == ECategoryDebt.CalcInterestAndAddToDebt && cr.IsActive(dr.StartDate)))
                            {
                                // A debt category that has a balance is shown only if its account
                                // has a balance dated on or before the start date, so that the
                                // open balance can be computed.
                                if (!cr.IsDebtWithBalance || (cr.AccountRowByAccount_CategoryOther.EarliestBalanceDate() <= dr.StartDate))
                                {
                                    float DebtBal = cr.AccountRowByAccount_CategoryOther.GetOpenBalance(dr.StartDate);
                                    bool Started = false;
                                    foreach (BudDS.ScheduleDetailRow sr in cr.GetScheduleDetailRows())
                                    {
                                        if (sr.Include && !sr.IsJournal)
                                        {
                                            // A schedule line counts as active when its date span
                                            // overlaps the range. A one-off line ("O") also needs
                                            // a next date on or after the start.
                                            bool ScheduleActive = (sr.IsLastDateNull() || sr.LastDate >= dr.StartDate)
                                                && (sr.IsFirstDateNull() || sr.FirstDate <= dr.EndDateIncl)
                                                && (sr.ScheduleRow.Periodicity != "O" || sr.NextDate >= dr.StartDate);
                                            // Schedules are also listed when the account's last
                                            // known balance is dated before the start, even if the
                                            // schedule itself is inactive.
                                            bool BalanceDateAfterStart = (!cr.AccountRowByAccount_CategoryOther.IsLastKnownDateNull() && (cr.AccountRowByAccount_CategoryOther.LastKnownDate < dr.StartDate));

                                            if (ScheduleActive || BalanceDateAfterStart)
                                            {
                                                string DetailDesc = "";
                                                if (!sr.IsDetailDescriptionNull() && (sr.DetailDescription != "")) DetailDesc = sr.DetailDescription;
                                                else if (!sr.IsDescriptionNull() && (sr.Description != "")) DetailDesc = sr.Description;

                                                // The first qualifying schedule of a category writes
                                                // the category row, with its balance, account type
                                                // and arrears. Each later schedule adds only a row
                                                // with its own description.
                                                if (!Started)
                                                {
                                                    UsedDebtCategory.Add(cr);
                                                    float ArrearsForPeriod = 0;

                                                    // Arrears are the sum of the category's non-deleted,
                                                    // non-journal transactions that match the status and
                                                    // date filter and are dated after DueDate. A
                                                    // negative sum means unpaid repayments.
                                                    if(cr.IsRegular) ArrearsForPeriod=ds.TranDetail.Select("CategoryID="+cr.CategoryID.ToString()+" AND TranstatusID<>'C' AND "+SQL).
                                                        Cast<BudDS.TranDetailRow>().Where(x=>(x.RowState!=DataRowState.Deleted) &&(x.TranDate>DueDate) && !x.IsJournal).Sum(x=>x.Amount);
                                                    
                                                    DetailDesc = " " + DetailDesc;
                                                    if (!Used)
                                                    {

                                                        AddRow(Rpt, ESummaryColumn.Heading, hr.Heading.ToUpper(), 2);
                                                        Used = true;
                                                    }
                                                    if (DetailDesc.Trim() != "") DetailDesc = "  " + DetailDesc;

                                                    RowNo = AddRow(Rpt, ESummaryColumn.Heading, cr.Category + DetailDesc, 3);

                                                    // The open balance is shown negated in Amount1 and
                                                    // subtracted from both totals, so the totals match
                                                    // the owed figures as displayed.
                                                    AddRowValue(Rpt, RowNo, ESummaryColumn.Amount1, -DebtBal);
                                                    AddRowValue(Rpt, RowNo, ESummaryColumn.Category, "           "+BudDS.AccountTypeDataTable.Abbrev(cr.AccountRowByAccount_CategoryOther.AccountType));
                                                    // Secured accounts get a check mark before the type
                                                    // abbreviation, replacing the value written just
                                                    // above.
                                                    if (!cr.AccountRowByAccount_CategoryOther.IsSecuredNull() && (cr.AccountRowByAccount_CategoryOther.Secured))
                                                      {
                                                          AddRowValue(Rpt, RowNo, ESummaryColumn.Category, "  √       " + BudDS.AccountTypeDataTable.Abbrev(cr.AccountRowByAccount_CategoryOther.AccountType));
                                                      }

                                                    Started = true;
                                                    GrandTotal[Col] -= DebtBal;
                                                    HeadingTotal -= DebtBal;
                                                    // Sums above -0.5 are treated as settled, so small
                                                    // rounding leftovers do not show as arrears.
                                                    if (ArrearsForPeriod < -0.5)
                                                    {
                                                        Arrears += ArrearsForPeriod;
                                                        AddRowValue(Rpt, RowNo, ESummaryColumn.Amount2, ArrearsForPeriod * Sign);
                                                        AddRowValue(Rpt, RowNo, ESummaryColumn.Variation, "In arrears");
                                                        RowNo = AddRow(Rpt, ESummaryColumn.Heading, " ", 3);
                                                    }
                                                }
                                                else
                                                    RowNo = AddRow(Rpt, ESummaryColumn.Heading, " " + DetailDesc, 3);


                                                // Repayment amounts and their descriptions are shown
                                                // only for regular categories with an active
                                                // schedule line. The suffix names the interest
                                                // handling of the debt category.
                                                if (cr.IsRegular)
                                                {
                                                    if (ScheduleActive)
                                                    {
                                                        AddRowValue(Rpt, RowNo, ESummaryColumn.Amount2, sr.Amount * Sign);
                                                        if (cr.CategoryDebt == ECategoryDebt.CalcInterestAndAddToDebt)
                                                            AddRowValue(Rpt, RowNo, ESummaryColumn.Variation, sr.FDescription(true, dr.StartDate, dr.EndDateExcl) + " (" + sr.AccountRow.Account + " int) ");
                                                        else if (cr.CategoryDebt == ECategoryDebt.InterestOnly)
                                                            AddRowValue(Rpt, RowNo, ESummaryColumn.Variation, sr.FDescription(true, dr.StartDate, dr.EndDateExcl) + " (Int only) ");
                                                        else AddRowValue(Rpt, RowNo, ESummaryColumn.Variation, sr.FDescription(true, dr.StartDate, dr.EndDateExcl));
                                                    
                                                        string SAdded = sr.ScheduleRow.StartStop(dr.StartDate, dr.EndDateExcl);
                                                        if (SAdded != "") RowNo = AddRow(Rpt, ESummaryColumn.Variation, SAdded, 3);

                                                }
                                                }
                                                if (!sr.IsInterestRateNull()) AddRowValue(Rpt, RowNo, ESummaryColumn.Percent, sr.InterestRate);
                                                else AddRowValue(Rpt, RowNo, ESummaryColumn.Percent, "?");
                                                // These assignments write an empty string into the
                                                // schedule or category row in the dataset when it
                                                // holds null, before its text is passed to Comments.
                                                if (sr.ScheduleRow.IsNoteNull()) sr.ScheduleRow.Note = "";
                                                if (sr.CategoryRow.IsCommentNull()) sr.CategoryRow.Comment = "";

                                                // Schedule notes come first and category comments
                                                // are added after them, each through Comments with
                                                // "%" and a width of 50.
                                                List<string> ma = BudDS.Comments(sr.ScheduleRow.Note, "%", 50);
                                                ma = BudDS.Comments(sr.CategoryRow.Comment, "%", 50, ma);
                                                if (ma.Count > 0)
                                                {
                                                    // When no repayment text was written on the current
                                                    // row, the first comment line fills that row's
                                                    // Variation cell. Each remaining line gets its own
                                                    // row.
                                                    if (!cr.IsRegular || (!ScheduleActive))
                                                    {
                                                        AddRowValue(Rpt, RowNo, ESummaryColumn.Variation, ma[0]);
                                                        ma.RemoveAt(0);
                                                    }
                                                    foreach (string sd in ma)
                                                        RowNo = AddRow(Rpt, ESummaryColumn.Variation, sd, 3);
                                                }
                                            }

                                        }
                                    }
                                }
                            }
                        }
                    }
                    if (Used)
                    {
                        // The heading subtotal row is added with the amount first, then given the
                        // heading name.
                        RowNo = AddRow(Rpt, ESummaryColumn.Amount1, HeadingTotal, 2);
                        AddRowValue(Rpt, RowNo, ESummaryColumn.Heading, hr.Heading.ToUpper());
                        RowNo = AddBlankRow(Rpt);
                    }

                }
                Total += GrandTotal[Col];
            }

            RowNo = AddRow(Rpt, ESummaryColumn.Heading, "TOTAL DEBT ", 1);
            AddRowValue(Rpt, RowNo, ESummaryColumn.Amount1, Total);

            // The arrears line appears only when total arrears exceed 5 owed. For example, -3.20
            // is not shown, while -12.00 is shown as 12.
            if (Arrears < -5)
            {
                RowNo = AddRow(Rpt, ESummaryColumn.Heading, "Arrears on regular Debts ", 3);
                
                AddRowValue(Rpt, RowNo, ESummaryColumn.Amount1, -Arrears);
            }
            else Arrears = 0;

            // Each note is numbered from 1, for example "*1: text".
            for (int i=0;i<Notes.Count;i++) AddRow(Rpt, ESummaryColumn.Heading, "*" + (i +1).ToString() + ": " + Notes[i], 3);
            Rpt.Explanation = "Comments with prefix % are shown under repayments. Repayments are not shown unless regular.";

            return Rpt;
        }

        /// <summary>
        /// Returns the range start, or today if the start is in the future. For example, a range
        /// starting next month gives today.
        /// </summary>
        public static DateTime GetDueDate(BudDS ds,DateRange dr)
        {
            DateTime DueDate = dr.StartDate;
            if (DueDate > DateTime.Today) DueDate = DateTime.Today;
            return DueDate;
        }

        /// <summary>
        /// Lists overdue amounts for payment types 0 and 1, per heading and category, with a total
        /// for each type and an overall arrears total. UseAverage is not read.
        /// </summary>
        public static ReportData ArrearsReport(BudDS ds, List<string> Titles, DateRange dr, bool UseAverage, bool ShowInactive, bool ShowOptions)
        {
            ds.Account.ReCalcBalances();
            CheckInactiveOptions(ds, ref ShowInactive, ref ShowOptions,dr);

            ReportData Rpt = new ReportData();
             string[] capt = (new string[] { "", "", "", "", "", "", "", ds.CurrentSettings.Currency + " Arrears ", "Earliest Due" });
             DateTime EarliestDate = ds.EarliestDate;
            
            Rpt.SetCaptions(capt);
            // There are nine widths for the nine captions. Amount4 holds the overdue amount and
            // Percent holds the earliest due date or the "Arrears debt" label.
            Rpt.SetColumnWidths(new int[] { 8, 30, 0, 0, 0, 0, 1, 20, 30 });
            Rpt.Titles = Titles;

            DateTime DueDate = GetDueDate(ds, dr);

            // In history mode the subtitle cites the tracking date. Otherwise it cites the
            // dataset's earliest payment date, which is also passed to every Getoverdue call.
            if (ds.HistoryMode) Titles[1] = "Overdue at end of " + DueDate.ToString(BudDS.DateFormat)+", based on Up-To-Date @"+ds.CurrentSettings.TrackToDate.ToString(BudDS.DateFormat);
            else Titles[1] = "Overdue at end of " + DueDate.ToString(BudDS.DateFormat)+", using payments since "+EarliestDate.ToString(BudDS.DateFormat);

            Rpt.LeftTitles = UI.GetOptionTitles(ds, ShowInactive, ShowOptions, false,dr);

            var Headings = ds.Heading.GetHeadingsSorted();
            double[] GrandTotal = new double[2] { 0, 0 };

            int RowNo = 0;
            float Arrears = 0;


            // TestDate and ForceEarliest are passed by ref to every Getoverdue call and are shared
            // across all categories. The date shown for a category is whatever the latest call
            // left in TestDate.
            DateTime TestDate = DateTime.Today;
            bool ForceEarliest = false;

            for (short Col = 0; Col < 2; Col++)
            {
                string Name = Enum.GetNames(typeof(EPaymentType))[Col].ToUpper();
                RowNo = AddRow(Rpt, ESummaryColumn.Heading, Name, 2);
                int Sign = BudDS.Sign(Col);
                foreach (BudDS.HeadingRow hr in Headings[Col])
                {
                    bool HeadingUsed = false;
                    foreach (BudDS.CategoryRow cr in hr.GetCategoryRowsSorted())
                    {
                        // Debt handling applies only when debts are allowed and the linked account
                        // is of Debt type. Every other category falls through to the
                        // regular-category branch.
                        if (Settings.Default.AllowDebts && cr.IsDebt && cr.AccountRowByAccount_CategoryOther != null && cr.AccountRowByAccount_CategoryOther.AccountType == EAccountType.Debt)
                        {
                            // Debt arrears are measured up to the day before the due date. Values
                            // above -0.05 are treated as none.
                            float DebtArrears = cr.Getoverdue(DueDate.AddDays(-1),true,ref TestDate,ref ForceEarliest,EarliestDate);
                            if (DebtArrears < -0.05)
                            {
                                Arrears+=DebtArrears;
                                if (!HeadingUsed)
                                {
                                    RowNo = AddRow(Rpt, ESummaryColumn.Heading, hr.Heading, 3);
                                    HeadingUsed = true;
                                }
                                // The grand total uses the signed value, while Arrears keeps the
                                // raw negative amounts, so the final total is shown negated.
                                GrandTotal[Col] += Sign*DebtArrears;
                                RowNo = AddRow(Rpt, ESummaryColumn.Category, cr.Category, 3);
                                AddRowValue(Rpt, RowNo, ESummaryColumn.Amount4, Sign * DebtArrears);
                                AddRowValue(Rpt, RowNo, ESummaryColumn.Percent, "Arrears debt");
                            }

                        }
                        else
                            if (cr.IsRegular)
                            {
                                // Regular categories are measured at the due date itself. A signed
                                // value above 0.05 is listed, and transfers are also listed
                                // whenever ForceEarliest is true, even with no amount.
                                float RegularArrears = cr.Getoverdue(DueDate,false,ref TestDate,ref ForceEarliest,EarliestDate);

                                if (Sign * RegularArrears > 0.05 || (cr.IsTransfer && ForceEarliest != false))
                                {
                                    Arrears += RegularArrears;
                                    if (!HeadingUsed)
                                    {
                                        RowNo = AddRow(Rpt, ESummaryColumn.Heading, hr.Heading, 3);
                                        HeadingUsed = true;
                                    }
                                    RowNo = AddRow(Rpt, ESummaryColumn.Category, cr.Category, 3);
                                    GrandTotal[Col] += Sign * RegularArrears;
                                    AddRowValue(Rpt,RowNo,ESummaryColumn.Amount4, Sign * RegularArrears);
                                    AddRowValue(Rpt,RowNo,ESummaryColumn.Percent,TestDate.ToString(BudDS.DateFormat));
                                }
                            }
                    }
                }

                // Every type gets a closing total row, even if no category in it was overdue.
                RowNo = AddRow(Rpt, ESummaryColumn.Heading, Name + " Overdue", 2);
                AddRowValue(Rpt,RowNo,ESummaryColumn.Amount4, GrandTotal[Col]);

                // The blank row separates the first type's section from the second.
                if (Col == 0) AddBlankRow(Rpt);
            }

            // The overall total is written only when the combined raw arrears are zero or
            // negative. It is shown as a positive figure.
            if (Arrears <= 0)
            {
                RowNo = AddRow(Rpt, ESummaryColumn.Heading, "TOTAL  ARREARS", 1);
                AddRowValue(Rpt,RowNo,ESummaryColumn.Amount4, (-Arrears).ToString("#,##0.00.00"));
            }

            return Rpt;
        }
    }

}
