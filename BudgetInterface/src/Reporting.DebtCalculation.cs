/*
 * Builds a debt and asset interest report as ReportData from the BudDS dataset. For each selected
 * account it walks actual transaction details and then forecast rows in the date range, and sums
 * repayments, interest and balances at three levels: account, heading and account group. It also
 * writes detail or frequency lines and status lines. AddInterest turns each interest amount into
 * an IntDetail holding the average balance and annualised rate for its period, and GetAverageInt
 * combines those into an average rate. The dataset is changed along the way: forecasts may be
 * added past its end date, balances are recalculated, and forecast rows after ds.EndDate are
 * deleted before returning.
 */
using System;
using System.Data;
using System.Collections.Generic;
using BudgetBusiness;

namespace BudgetInterface
{
    partial class Reporting
    {
        #region DebtCalculationReport

        /// <summary>
        /// Returns report rows with open balance, payments, interest, change, closing balance and
        /// average rate columns. Titles needs an index 3 after FutureDate runs. The AccountsExist
        /// lookups need GetAccountsSorted to return the keys 0, 1 and -1, and HeadingsSorted needs
        /// keys 0 and 1, or the dictionary indexers throw KeyNotFoundException.
        /// </summary>
        public static ReportData DebtCalculationReport(BudDS ds, List<string> Titles, DateRange dr, bool ShowDetails, bool ShowSummary,
                    List<Int16> AccountIDs, bool HeadingTotals, string TotalTitle)
        {
            // Catch where account has balance after end date - corrupt import
            if (dr.EndDateIncl > ds.EndDate)
            {
                // Gathers each selected account's default category and widens the list with
                // schedule split categories as of the planning date, so the forecast covers the
                // days from the data end to the report end.
                List<Int16> CatIDs = new List<Int16>();
                foreach (Int16 i in AccountIDs)
                {
                    BudDS.AccountRow ar = ds.Account.FindByAccountID(i);
                    CatIDs.Add(ar.DefaultCategoryID);
                    CatIDs = ds.Schedule.GetSplitCategories(CatIDs, ds.PlanningDate);
                }
                // Forecasts from the day after the data end through the report end, so accounts
                // have rows in the part of the range the data does not reach.
                ds.ForecastTransactions(CatIDs, false, ds.EndDateExcl, dr.EndDateIncl);
            }

            // Runs after the forecast step so any forecast rows just added are present before
            // balances are read below.
            ds.Account.ReCalcBalances();

            // Holds the latest debt end date for the closing "All Debts cleared" line. MinValue
            // means no date has been seen. DateTime.MaxValue marks a debt with a problem; it can
            // never be raised again, so it suppresses that line for the whole report.
            DateTime g = DateTime.MinValue;
            // Set for each account by ar.EndDate(ref sdr). It is reset to null before each call,
            // so a schedule row from an earlier account cannot leak into the status checks.
            BudDS.ScheduleDetailRow sdr = null;
            DateTime EndDate = DateTime.MinValue;
            // May switch ShowDetails or ShowSummary through the refs; ShowDetails then decides
            // between per-transaction rows and frequency summary lines.
            CheckSummaryDetails(ds, ref ShowSummary, ref ShowDetails, false);

            ReportData r = new ReportData();
            if (dr == null)
                dr = Utils.GetFutureDateRange(ds,false);
            // StartDate starts at the range start and is pushed later to the latest
            // earliest-balance date among the selected active debt or invest accounts. Example:
            // range from 1 Jan, one account first balanced 1 Mar, so the report runs from 1 Mar.
            DateTime StartDate = dr.StartDate;

            FutureDate(dr, ref Titles);
            ColumnHeading(EDataType.DataTypeDollar, dr.StartDate, dr.EndDateIncl, ds);
            r.Titles = Titles;

            // Group keys are used as signs: later, interest in summary rows is multiplied by the
            // key, so debts (-1) and assets (1) show interest with opposite signs.
            Dictionary<Int16, List<BudDS.AccountRow>> AccountsSorted = ds.Account.GetAccountsSorted();

            // AccountsExist marks groups that hold at least one selected account. AccInterest
            // collects, per account, the IntDetail made by AddInterest for every interest amount.
            // GetAverageInt reads that list later.
            Dictionary<Int16, Boolean> AccountsExist = new Dictionary<short, bool>();
            Dictionary<BudDS.AccountRow,List<IntDetail>> AccInterest = new Dictionary<BudDS.AccountRow,List<IntDetail>>();
            foreach (Int16 AccountType in AccountsSorted.Keys)
            {
                AccountsExist.Add(AccountType, false);
                foreach (BudDS.AccountRow ar in AccountsSorted[AccountType])
                {
                    // A null AccountIDs selects every account.
                    if (AccountIDs == null || AccountIDs.Contains(ar.AccountID))
                    {
                        AccountsExist[AccountType] = true;
                        if (ar.IsActiveDebtOrInvest() && ar.EarliestBalanceDate() > StartDate)
                            StartDate = ar.EarliestBalanceDate();
                        AccInterest.Add(ar, new List<IntDetail>());
                    }
                }
            }
            // Narrows the range only when some account starts later, keeping the original
            // exclusive end.
            if (StartDate > dr.StartDate)
                dr = new DateRange(StartDate, dr.EndDateExcl);
            Titles[3] = dr.DescribeDateRange("", "");

            // Drops empty groups so no group headings or totals are printed for them.
            if (!AccountsExist[0])
                AccountsSorted.Remove(0);

            if (!AccountsExist[1])
                AccountsSorted.Remove(1);

            if (!AccountsExist[-1])
                AccountsSorted.Remove(-1);

            // Default captions suit debts only. Columns 4 and 6 have width 0, so they stay hidden.
            // The ten captions match the ten widths.
            string[] Captions = { "", "", ds.CurrentSettings.Currency + " Open", " Repayments", "", "- Interest", "", "= Change", ds.CurrentSettings.Currency + " Balance", "Av Rate" };
            r.SetColumnWidths(new Int32[] { 12, 25, 11, 11, 0, 11, 0, 11, 11, 6 });

            // When asset accounts are present the payment caption changes, and the interest sign
            // becomes "+" for assets only or "±" when debts are also shown.
            if (AccountsExist[1])
            {
                if (AccountsExist[-1])
                {
                    Captions = new String[] { "", "", ds.CurrentSettings.Currency + " Open", " Payments", "", "± Interest", "", "= Change", ds.CurrentSettings.Currency + " Balance", "Av Rate" };
                    r.Explanation = "Estimates the interest/return on Debt and Asset payments and the resulting change in balance";
                }
                else
                {
                    Captions = new String[] { "", "", ds.CurrentSettings.Currency + " Open", " Payments", "", "+ Interest", "", "= Change", ds.CurrentSettings.Currency + " Balance", "Av Rate" };
                    r.Explanation = "Estimates the interest/return on Asset payments and the resulting change in Asset balance";
                }
            }
            r.SetCaptions(Captions);

            // Holds the index of the last row added; AddRow and AddBlankRow both return it.
            Int32 RowCount = 0;
            Dictionary<Int16, List<BudDS.HeadingRow>> HeadingsSorted = ds.Heading.GetHeadingsSorted();
            // j only takes the value 0, so every j == 0 test below holds.
            for (Int32 j = 0; j < 1; j++)
            {
                foreach (Int16 AccArrayPos in AccountsSorted.Keys)
                {
                    // Puts a blank separator between groups, but only when there are several
                    // groups and more than three rows already exist.
                    if (AccountsSorted.Keys.Count > 1 && RowCount > 3)
                        RowCount = AddBlankRow(r);

                    Single TotalOpenBalance = 0, TotalFutureBalance = 0,
                            TotalPayBalance = 0, TotalInterest = 0, TotalAvRate = 0, TotalAvRateWeighted = 0;

                    Int32 TotalOpenBalanceIndex = 0;
                    // The group open-balance row is only written for multi-account reports. Its
                    // index is kept so the total can be filled in once all accounts are summed.
                    if (AccountIDs.Count > 1 && j == 0)
                    {
                        TotalOpenBalanceIndex = AddRow(r, ESummaryColumn.Heading, TotalTitle +
                            BudDS.AccountTypeDataTable.AccountGroup(AccArrayPos).ToUpper() + "S: OPEN BALANCE", 1);
                        RowCount = AddBlankRow(r);
                    }

                    // Summary for Category subgroups
                    for (Int16 HeadingTypes = 0; HeadingTypes < 2; HeadingTypes++)
                    {
                        // Headings are visited in the order Expenses then Income, and each
                        // category under them only counts if it is a debt or invest category whose
                        // other account is in the current group.
                        foreach (BudDS.HeadingRow hr in HeadingsSorted[HeadingTypes]) // Expenses, or Income
                        {
                            #region Heading

                            // HeadingUsed only becomes true when HeadingTotals is set, so heading
                            // open-balance and total rows appear only in that mode.
                            bool HeadingUsed = false;
                            Single HeadingPayBalance = 0, HeadingChange = 0, HeadingOpening = 0, HeadingFutureBalance = 0,
                                HeadingAvRate = 0, HeadingAvRateWeighted = 0;
                            Int32 HeadingTotalRow = 0;

                            foreach (BudDS.CategoryRow cr in hr.GetCategoryRowsSorted())
                            {
                                if (cr.IsDebtOrInvest && AccountsSorted[AccArrayPos].Contains(cr.AccountRowByAccount_CategoryOther))
                                {
                                    #region Category

                                    // Filled by CheckDebtGroup through ref and keyed by a string,
                                    // with dates as values. When details are hidden, each key
                                    // becomes one summary line.
                                    Dictionary<string, List<DateTime>> DebtFrequency = new Dictionary<string, List<DateTime>>();
                                    Int32 AccRowPos = 0;

                                    BudDS.AccountRow ar = cr.AccountRowByAccount_CategoryOther;
                                    if (AccountIDs == null || AccountIDs.Contains(ar.AccountID))
                                    {
                                        if (ar.IsActiveDebtOrInvest(DateTime.MinValue, DateTime.MaxValue))
                                        {
                                            if (!HeadingUsed)
                                            {
                                                if (HeadingTotals)
                                                {
                                                    HeadingTotalRow = AddRow(r, ESummaryColumn.Heading, TotalTitle + hr.Heading.ToUpper() + ": OPEN BALANCE", 2);
                                                    HeadingUsed = true;
                                                    RowCount = AddBlankRow(r);
                                                }
                                            }

                                            // Covers the account's whole life up to the report
                                            // end, not just the report range, so interest periods
                                            // that begin before the range still find their
                                            // balances.
                                            List<IntDetail> BalanceDates = GetBalanceDates(ar, new DateRange(ar.EarliestBalanceDate(),dr.EndDateExcl));

                                            bool ShowValues = false;
                                            sdr = null;
                                            EndDate = ar.EndDate(ref sdr);
                                            int AccountPmtCount = 0;
                                            byte AccountIndent = 2;
                                            if (AccountIDs.Count == 1)
                                                AccountIndent = 2;
                                            // The account heading row. AccRowPos keeps its index
                                            // because, without details, the account totals are
                                            // written onto this row instead of a separate total
                                            // line.
                                            RowCount = AddRow(r, ESummaryColumn.Heading, ar.Account + "   " + ar.AccountType.ToString(), AccountIndent);
                                            AccRowPos = RowCount;

                                            // Opening balance at the possibly narrowed range
                                            // start; it adds into the group and heading totals.
                                            Single OpenBalance = ar.GetOpenBalance(dr.StartDate);
                                            TotalOpenBalance += OpenBalance;
                                            HeadingOpening += OpenBalance;
                                            Single Change = 0, PaidInt = 0;
                                            // Despite its name, this is passed as AddInterest's
                                            // DateIndex: a forward search position in
                                            // BalanceDates. It is shared by the actual and
                                            // forecast loops, so the forecast search carries on
                                            // where the actual one stopped.
                                            int PrevDays = 0;
                                            // Details are sorted by date first. This keeps
                                            // AddInterest's forward search in BalanceDates
                                            // working, since it never moves backward.
                                            foreach (DataRow dW in ds.TranDetail.Select(BudDS.GetDateFilter(dr.StartDate, dr.EndDateExcl) + " AND CategoryID=" + ar.DefaultCategoryID.ToString(), "TranDate,IsAdjustment,NotConfirmed,DueOrTrandate,TranID,DetailID"))
                                            {
                                                BudDS.TranDetailRow r1 = (BudDS.TranDetailRow)dW;
                                                float Amount = r1.Amount, AmountInt = r1.AmountInt;
                                                // A journal whose other half is interest counts
                                                // wholly as interest with no principal. Example:
                                                // Amount -50 becomes Amount 0 and AmountInt 50.
                                                if (r1.IsJournal && r1.TransactionRow.OtherPartOfJournal(r1).IsInterest)
                                                {
                                                    Amount = 0;
                                                    AmountInt = -r1.Amount;
                                                }
                                                if (AmountInt != 0)
                                                    AccInterest[ar].Add(AddInterest(BalanceDates, ar.CategoryRow, AmountInt, r1.TransactionRow, null, ref PrevDays));
                                                // A null periodicity falls back to "v".
                                                string Periodicity = "v";
                                                if (!r1.IsPeriodicityNull())
                                                    Periodicity = r1.Periodicity;
                                                byte nPeriods = 0;
                                                if (!r1.TransactionRow.IsnPeriodsNull())
                                                    nPeriods = r1.TransactionRow.nPeriods;
                                                // float.MinValue marks an unknown rate. A row with
                                                // no interest gets rate 0, and a row with interest
                                                // uses its stored rate when there is one, so the
                                                // description shows "@rate%" only when the rate is
                                                // known.
                                                float IntRate = float.MinValue;
                                                if (AmountInt == 0)
                                                    IntRate = 0;
                                                else if (!r1.IsInterestRateNull())
                                                    IntRate = r1.InterestRate;
                                                // The last argument is true for non-loan accounts,
                                                // or when the journal's other half is not interest.
                                                if (j == 0)
                                                    CheckDebtGroup(-Amount, Periodicity, nPeriods, IntRate, r1.TranDate, r1.CategoryRow.CategoryDebt == ECategoryDebt.DebtInterestInOut, ds, r1.AccountRow, ref DebtFrequency, r1.AccountRow.AccountType != EAccountType.Loans || !r1.TransactionRow.OtherPartOfJournal(r1).IsInterest);
                                                AccountPmtCount++;
                                                // Change sums negated amounts and PaidInt sums
                                                // interest; together they give the account's change
                                                // in balance.
                                                Change -= Amount;
                                                PaidInt += AmountInt;

                                                #region Details

                                                if (ShowDetails)
                                                {
                                                    // Running balance after this row: the row's own debt
                                                    // opening balance plus the negated amount plus
                                                    // interest.
                                                    Single Balance = -Amount + AmountInt + r1.DebtOpenBalance;

                                                    // On the first detail row, the open balance goes
                                                    // onto the account heading row, which stays blank
                                                    // when the account has no rows.
                                                    if (!ShowValues)
                                                    {
                                                        ShowValues = true;
                                                        AddRowValue(r, RowCount, ESummaryColumn.Amount0, OpenBalance);
                                                    }
                                                    RowCount = AddRow(r, ESummaryColumn.Heading, r1.TranDate.ToString(BudDS.DateFormat), 3);
                                                    AddRowValue(r, RowCount, ESummaryColumn.Amount1, -Amount);
                                                    string Desc = r1.PeriodDescription();

                                                    if (!r1.IsDetailDescriptionNull() && r1.DetailDescription.Trim() != "")
                                                        Desc = r1.DetailDescription.Trim() + " " + Desc;
                                                    if (!r1.IsDescriptionNull() && r1.Description.Trim() != "")
                                                        Desc = r1.Description.Trim() + "  " + Desc;
                                                    if (IntRate != float.MinValue)
                                                        Desc += " @" + IntRate.ToString("#0.##") + "%";
                                                    AddRowValue(r, RowCount, ESummaryColumn.Category, Desc);
                                                    // In detail rows the interest sign comes from the
                                                    // account's group; in summary rows it comes from the
                                                    // group key AccArrayPos.
                                                    AddRowValue(r, RowCount, ESummaryColumn.Amount2, ar.AccountGroup * AmountInt);
                                                    AddRowValue(r, RowCount, ESummaryColumn.Amount3, -Amount + AmountInt);
                                                    AddRowValue(r, RowCount, ESummaryColumn.Amount4, Balance);
                                                }
                                                #endregion
                                            }
                                            // Forecast rows are handled like actual details but
                                            // read periodicity, period count and rate from their
                                            // schedule detail row.
                                            foreach (DataRow dW in ds.Forecast.Select(BudDS.GetDateFilter(dr.StartDate, dr.EndDateExcl) + " AND CategoryID=" + ar.DefaultCategoryID.ToString(), "TranDate"))
                                            {
                                                BudDS.ForecastRow r1 = (BudDS.ForecastRow)dW;
                                                float Amount = r1.Amount, AmountInt = r1.AmountInt;
                                                if (r1.IsJournal && r1.ScheduleDetailRow.ScheduleRow.OtherPartOfJournal(r1.ScheduleDetailRow).IsInterest)
                                                {
                                                    Amount = 0;
                                                    AmountInt = -r1.Amount;
                                                }
                                                if (AmountInt != 0)
                                                    AccInterest[ar].Add(AddInterest(BalanceDates, ar.CategoryRow, AmountInt, null, r1, ref PrevDays));
                                                BudDS.ScheduleDetailRow r2 = (BudDS.ScheduleDetailRow)ds.ScheduleDetail.Rows.Find(r1.ScheduleDetailID);
                                                String Periodicity = r2.Periodicity;
                                                byte nPeriods = r2.nPeriods;
                                                float IntRate = float.MinValue;
                                                if (!r2.IsInterestRateNull())
                                                    IntRate = r2.InterestRate;
                                                AccountPmtCount++;
                                                // Here the last argument is simply whether the row
                                                // carries interest.
                                                if (j == 0)
                                                    CheckDebtGroup(-Amount, Periodicity, nPeriods, IntRate, r1.TranDate, r1.CategoryRow.CategoryDebt == ECategoryDebt.DebtInterestInOut, ds, r1.AccountRow, ref DebtFrequency, AmountInt != 0);
                                                Change -= Amount;
                                                PaidInt += AmountInt;

                                                #region Details
                                                if (ShowDetails)
                                                {
                                                    Single Balance = -Amount + AmountInt + r1.DebtOpenBalance;

                                                    if (!ShowValues)
                                                    {
                                                        ShowValues = true;
                                                        AddRowValue(r, RowCount, ESummaryColumn.Amount0, OpenBalance);
                                                    }
                                                    RowCount = AddRow(r, ESummaryColumn.Heading, r1.TranDate.ToString(BudDS.DateFormat), 3);
                                                    string Desc = r1.PeriodDescription();

                                                    if (!r1.IsDetailDescriptionNull() && r1.DetailDescription.Trim() != "")
                                                        Desc = r1.DetailDescription.Trim() + " " + Desc;
                                                    if (!r1.IsScheduleDetailIDNull() && !r1.ScheduleDetailRow.IsDescriptionNull() && r1.ScheduleDetailRow.Description.Trim() != "")
                                                        Desc = r1.ScheduleDetailRow.Description.Trim() + " " + Desc;
                                                    // Unlike actual rows, a forecast with no known rate
                                                    // shows "@?%".
                                                    if (IntRate != float.MinValue)
                                                        Desc += " @" + IntRate.ToString("#0.##") + "%";
                                                    else
                                                        Desc += " @?%";
                                                    AddRowValue(r, RowCount, ESummaryColumn.Category, Desc);
                                                    AddRowValue(r, RowCount, ESummaryColumn.Amount1, -Amount);
                                                    AddRowValue(r, RowCount, ESummaryColumn.Amount2, ar.AccountGroup * AmountInt);
                                                    AddRowValue(r, RowCount, ESummaryColumn.Amount3, -Amount + AmountInt);
                                                    AddRowValue(r, RowCount, ESummaryColumn.Amount4, Balance);
                                                    // DataRow.GetColumnError returns an empty string
                                                    // when no error is set. Otherwise the description
                                                    // cell is written again with the error text added.
                                                    if (r1.GetColumnError("AmountOut") != "")
                                                        AddRowValue(r, RowCount, ESummaryColumn.Category, Desc + " " + r1.GetColumnError("AmountOut"));
                                                }

                                                #endregion
                                            }
                                            // Returns this account's average rate as a percentage
                                            // and adds its interest-weighted sum and average
                                            // balance into the heading accumulators.
                                            Double AverageIntRate = GetAverageInt(BalanceDates, AccInterest[ar], dr, ref HeadingAvRate, ref HeadingAvRateWeighted);

                                            TotalPayBalance += Change;
                                            HeadingPayBalance += Change;
                                            // Balance at the exclusive range end, which is the
                                            // closing balance.
                                            Single DueBalance = ar.GetOpenBalance(dr.EndDateExcl);
                                            TotalInterest += PaidInt;
                                            HeadingChange += PaidInt;
                                            TotalFutureBalance += DueBalance;
                                            HeadingFutureBalance += DueBalance;

                                            // Without details, each frequency group prints as
                                            // "first–last date range   count X key", for example
                                            // twelve dates from Jan to Dec give "… 12 X …".
                                            if (!ShowDetails)
                                                foreach (string j1 in DebtFrequency.Keys)
                                                {
                                                    string Desc = DebtFrequency[j1].Count.ToString() + " X " + j1;

                                                    Desc = BudDS.DescribeDateRange(DebtFrequency[j1][0], DebtFrequency[j1][DebtFrequency[j1].Count - 1]) + "   " + Desc;
                                                    RowCount = AddRow(r, ESummaryColumn.Heading, "     " + Desc, 3);
                                                }

                                            // The total line exists only in detail mode. Otherwise
                                            // RowCount goes back to the account heading row, so
                                            // the totals share it.
                                            string TotalDesc = "     " + ar.Account + ": Total " + AccountPmtCount.ToString() + " payments";
                                            if (ShowDetails)
                                                RowCount = AddRow(r, ESummaryColumn.Heading, TotalDesc, AccountIndent);
                                            else
                                                RowCount = AccRowPos;

                                            AddRowValue(r, RowCount, ESummaryColumn.Amount0, OpenBalance);
                                            AddRowValue(r, RowCount, ESummaryColumn.Amount1, Change);
                                            AddRowValue(r, RowCount, ESummaryColumn.Amount2, AccArrayPos * PaidInt);
                                            AddRowValue(r, RowCount, ESummaryColumn.Amount3, Change + PaidInt);
                                            AddRowValue(r, RowCount, ESummaryColumn.Amount4, DueBalance);
                                            AddRowValue(r, RowCount, ESummaryColumn.Percent, AverageIntRate.ToString("#,##0.#") + "%");

                                            String Status = "";
                                            // Stop-date checks apply only to regular debt
                                            // schedules. SetStopDate returns text; if it does not
                                            // parse as a date, StopDateTest stays MinValue,
                                            // meaning no suggested stop date.
                                            if (sdr != null && sdr.CategoryRow.CategoryDebt == ECategoryDebt.DebtRegular)
                                            {
                                                DateTime StopDate = DateTime.Today;
                                                String StopValue = sdr.SetStopDate(false, ref StopDate);
                                                DateTime StopDateTest = DateTime.MinValue;
                                                DateTime.TryParse(StopValue, out StopDateTest);
                                                if (!sdr.IsLastDateNull())
                                                {
                                                    Status = "Stop date " + sdr.LastDate.ToString(BudDS.DateFormat);
                                                    // With a stored last date but no suggested one, a
                                                    // debt whose last known balance is zero or positive
                                                    // gets a warning. A suggestion that matches neither
                                                    // the last date nor the schedule date on or before
                                                    // it is shown and flags g.
                                                    if (StopDateTest == DateTime.MinValue)
                                                    {
                                                        if (ar.AccountGroup == -1 && !ar.IsLastKnownBalanceNull() && ar.LastKnownBalance >= 0)
                                                            Status += ", debt should have negative start balance";
                                                    }
                                                    else if (StopDateTest != sdr.LastDate && StopDateTest != sdr.ScheduleRow.GetDateOnorBeforeDate(sdr.LastDate))
                                                    {
                                                        Status += ", should be " + StopDateTest.ToString(BudDS.DateFormat) + "?";
                                                        g = DateTime.MaxValue;
                                                    }
                                                }
                                                else if (StopDateTest != DateTime.MinValue)
                                                {
                                                    Status += "Stop date should be " + StopDateTest.ToString(BudDS.DateFormat) + "?";
                                                    g = DateTime.MaxValue;
                                                }
                                                else if (sdr.IsInterestRateNull())
                                                    Status += "No Interest rate";
                                            }
                                            string sFinished = "";
                                            // Closing checks run only for debts (group -1).
                                            // Example with sdr.Amount -200: closing 300 exceeds
                                            // 200, so "Overpaid"; closing 50 gives "Overpaid
                                            // (slight)".
                                            if (ar.AccountGroup == -1)
                                            {
                                                if (EndDate > g)
                                                    g = EndDate;
                                                if (DueBalance > 0 && (sdr == null || DueBalance > sdr.Amount * ar.AccountGroup))
                                                {
                                                    sFinished = "Overpaid  ";
                                                }
                                                else if (DueBalance > 1)
                                                    sFinished = "Overpaid (slight) ";
                                                else if (Math.Abs(DueBalance) < 1 && !ar.IsLastKnownBalanceNull() && ar.LastKnownBalance < 0)
                                                    sFinished = "Debt cleared ";
                                                else if (EndDate <= dr.EndDateIncl)
                                                {
                                                    if (DueBalance < 0 && (sdr == null || DueBalance < sdr.Amount))
                                                    {
                                                        if (Change == 0 && AccInterest[ar].Count == 0)
                                                            sFinished = "Not paid  ";
                                                        else
                                                            sFinished = "Underpaid  ";
                                                        g = DateTime.MaxValue;
                                                    }
                                                    else if (DueBalance < -1)
                                                        sFinished = "Underpaid (slight)  ";
                                                }
                                                // Non-regular schedules get no status line.
                                                // Otherwise the line is chosen by EndDate: MaxValue
                                                // means no stop date or no payments, MinValue prints
                                                // nothing, and a later date means more repayments.
                                                // Two balance entries are read as no payments.
                                                if (sdr != null && sdr.CategoryRow.CategoryDebt != ECategoryDebt.DebtRegular)
                                                    sFinished = "";
                                                else if (EndDate == DateTime.MaxValue && sdr != null)
                                                    AddRow(r, ESummaryColumn.Heading, "     Status: No Stop date " + sFinished + Status, 3);
                                                else if (EndDate == DateTime.MaxValue)
                                                    AddRow(r, ESummaryColumn.Heading, "     Status: No Payments", 3);
                                                else if (EndDate == DateTime.MinValue)
                                                {
                                                }
                                                else if (EndDate > dr.EndDateIncl)
                                                    AddRow(r, ESummaryColumn.Heading, "     Status: More repayments after report dates, " + Status, 3);
                                                else if (BalanceDates.Count == 2)
                                                    AddRow(r, ESummaryColumn.Heading, "     Status: No Payments " + sFinished + Status, 3);
                                                else
                                                    AddRow(r, ESummaryColumn.Heading, "     Status: " + sFinished + Status, 3);
                                            }
                                            // Each account block ends with a blank row, which also
                                            // advances RowCount for the separator test.
                                            RowCount = AddBlankRow(r);
                                            #endregion
                                        }
                                    }
                                }
                            }

                            // Heading rate sums always roll into the group totals, even when no
                            // heading rows were printed.
                            TotalAvRate += HeadingAvRate;
                            TotalAvRateWeighted += HeadingAvRateWeighted;
                            if (HeadingUsed && j == 0)
                            {
                                // Fills the heading open-balance row reserved when the heading was
                                // first used.
                                AddRowValue(r, HeadingTotalRow, ESummaryColumn.Amount0, HeadingOpening);
                                RowCount = AddRow(r, ESummaryColumn.Heading, TotalTitle + hr.Heading.ToUpper() + ": TOTAL", 2);
                                AddRowValue(r, RowCount, ESummaryColumn.Amount0, HeadingOpening);
                                AddRowValue(r, RowCount, ESummaryColumn.Amount1, HeadingPayBalance);
                                AddRowValue(r, RowCount, ESummaryColumn.Amount2, AccArrayPos * HeadingChange);
                                AddRowValue(r, RowCount, ESummaryColumn.Amount3, HeadingPayBalance + HeadingChange);
                                AddRowValue(r, RowCount, ESummaryColumn.Amount4, HeadingFutureBalance);
                                if (HeadingAvRateWeighted != 0)
                                {
                                    Single CalcAv = 0;
                                    // Weighted average: the summed interest-weighted balances over
                                    // the summed average balances, times 100, so larger balances
                                    // weigh more.
                                    CalcAv = HeadingAvRate / HeadingAvRateWeighted * 100;
                                    AddRowValue(r, RowCount, ESummaryColumn.Percent, CalcAv.ToString("#,##0.#") + "%");
                                }
                                RowCount = AddBlankRow(r);
                            }
                        }
                        #endregion
                    }
                    if (AccountIDs.Count > 1 && j == 0)
                    {
                        #region General Ledger Debit & Credit

                        // Fills the group open-balance row reserved before the headings loop.
                        AddRowValue(r, TotalOpenBalanceIndex, ESummaryColumn.Amount0, TotalOpenBalance);
                        RowCount = AddRow(r, ESummaryColumn.Heading, TotalTitle + BudDS.AccountTypeDataTable.AccountGroup(AccArrayPos).ToUpper() + "S: TOTAL", 1);
                        AddRowValue(r, RowCount, ESummaryColumn.Amount0, TotalOpenBalance);
                        AddRowValue(r, RowCount, ESummaryColumn.Amount1, TotalPayBalance);
                        AddRowValue(r, RowCount, ESummaryColumn.Amount2, AccArrayPos * TotalInterest);
                        AddRowValue(r, RowCount, ESummaryColumn.Amount3, TotalPayBalance + TotalInterest);
                        AddRowValue(r, RowCount, ESummaryColumn.Amount4, TotalFutureBalance);
                        // Unlike the heading total, the group rate is always printed, showing 0%
                        // when there is no balance weight.
                        Single CalcAvTot = 0;
                        if (TotalAvRateWeighted != 0)
                            CalcAvTot = TotalAvRate / TotalAvRateWeighted * 100;
                        AddRowValue(r, RowCount, ESummaryColumn.Percent, CalcAvTot.ToString("#,##0.#") + "%");

                        #endregion
                    }
                }
                // Printed only when g holds a real debt end date, that is, at least one debt was
                // seen and none flagged a problem.
                if (AccountIDs.Count > 1 && g != DateTime.MinValue && g != DateTime.MaxValue)
                    AddRow(r, ESummaryColumn.Heading, "All Debts cleared @" + g.ToString(BudDS.DateFormat), 3);
            }
            // Removes forecast rows dated after the data end, including those added by the
            // forecast step at the top. The date goes into the DataTable filter as text in "dd MMM
            // yyyy" form.
            foreach (DataRow dW in ds.Forecast.Select("TranDate>'" + ds.EndDate.ToString("dd MMM yyyy") + "'"))
            {
                BudDS.ForecastRow r1 = (BudDS.ForecastRow)dW;
                r1.Delete();
            }
            // Commits the deletions so the deleted rows leave the Forecast table.
            ds.Forecast.AcceptChanges();

            return r;
        }

        /// <summary>
        /// Makes the IntDetail for one interest amount, from either a transaction row (tr, checked
        /// first) or a forecast row (fr); one must be non-null. The period runs from the previous
        /// payment date, clamped to the first balance date, up to the payment. The average balance
        /// over that period comes from walking BalanceDates backward, and from it the interest is
        /// turned into an annual fraction. DateIndex is an in/out search start, so calls must come
        /// in date order.
        /// </summary>
        private static IntDetail AddInterest(List<IntDetail> BalanceDates, BudDS.CategoryRow ct, float AmountInterest, BudDS.TransactionRow tr, BudDS.ForecastRow fr, ref Int32 DateIndex)
        {
            IntDetail id = new IntDetail();

            int PrevDays = 0;
            id.Interest = AmountInterest;
            
            if (tr != null)
            {
                id.Date = tr.TranDate.Date;
                DateTime Prevdate = tr.GetPreviousDate(tr.TranDate);
                // Keeps the period from starting before the debt's first balance.
                if (Prevdate < BalanceDates[0].Date)
                    Prevdate = BalanceDates[0].Date; // A bit complicated for start of debt with prev pmt
                PrevDays = (tr.TranDate - Prevdate).Days;
            }
            else
            {
                id.Date = fr.TranDate.Date;
                DateTime Prevdate = fr.GetPreviousDate();
                if (Prevdate < BalanceDates[0].Date)
                    Prevdate = BalanceDates[0].Date; // A bit complicated for start of debt with prev pmt
                PrevDays = (fr.TranDate - Prevdate).Days;
            }
            // A gap of zero or one day gives no usable period. In that case the length of the
            // category's regular payment period, counted on from today, is used instead.
            if (PrevDays <= 1)
            {
                EPeriodicity Periodicity = EPeriodicity.ForEach;
                byte nPeriods = 0;
                ct.GetPeriodicity(out nPeriods, out Periodicity);
                PrevDays = (BudDS.GetDateOnorAfterDate(DateTime.Today.AddDays(1), DateTime.Today, nPeriods, Periodicity) - DateTime.Today).Days;

            }
            Int32 TotalDays = PrevDays;
            Single TotalBalance = 0;
            Int32 n1;
            // Moves forward from DateIndex to the balance entry dated on the payment day, and
            // stores the position for the next call.
            for (n1 = DateIndex; n1 < BalanceDates.Count; n1++)
            {
                if (tr != null)
                {
                    if (BalanceDates[n1].Date == tr.TranDate.Date)
                        break;
                }
                else
                {
                    if (BalanceDates[n1].Date == fr.TranDate.Date)
                        break;
                }
            }
            DateIndex = n1;

            Int32 APR = 0;

            // Weights each entry's balance by the days it held, capped at the days remaining.
            // Example: PrevDays 30, the entry at the payment holds -1000 for 10 days, the one
            // before holds -1200 for 40 days and is capped at 20; the sum is -34000, giving an
            // average of -1133.33. Entry 0 is never used.
            for (Int32 n2 = n1; n2 > 0; n2--)   // day count is reversed - start at first
            {
                if (TotalDays <= 0)
                    break;

                Int32 EventDays = BalanceDates[n2].nDays;
                // When an entry spans exactly the remaining days and carries a month count, that
                // count is used for a monthly-based rate instead of the day-based one.
                if (BalanceDates[n2].nMonths > 0 && EventDays == TotalDays)
                    APR = BalanceDates[n2].nMonths;
                if (EventDays > TotalDays)
                    EventDays = TotalDays;
                TotalBalance += BalanceDates[n2].Balance * EventDays;
                TotalDays -= EventDays;
            }
            id.StartDate = id.Date.AddDays(-PrevDays);
            id.Balance = TotalBalance / PrevDays;
            id.nDays = PrevDays;
            // Balances within 0.01 of zero leave the rate unset. Example on the day basis: -10 /
            // -1133.33 / 30 × 365.25 ≈ 0.107, a yearly fraction, not a percentage.
            if (Math.Abs(id.Balance) > 0.01)
            {
                if (APR > 0)
                    id.InterestRateDaily = (float)(id.Interest / id.Balance * 12 / APR);
                else
                    id.InterestRateDaily = (float)(id.Interest / id.Balance / PrevDays * 365.25);
            }
            return id;
        }

        /// <summary>
        /// Returns the interest rate as a percentage over range dr. The numerator is each interest
        /// payment's rate applied to the balances in its period inside dr. The denominator is the
        /// time-weighted average balance across dr. Both sums are also added into the caller's
        /// accumulators by ref.
        /// </summary>
        private static float GetAverageInt(List<IntDetail> BalanceDates, List<IntDetail> IntPayments, DateRange dr, ref float AccumInt, ref float AccumBalance)
        {
            #region Temp Code - Average Balance test

            float Balance = 0;

            // An entry starting on or after the day before the range start counts in full. One
            // starting earlier but ending inside the range counts only from the range start to its
            // date, inclusive. Example: a 31-day range from 1 Mar and an entry dated 10 Mar count
            // 10 days, so 10 × balance / 31.
            foreach (IntDetail id in BalanceDates)
                if (id.StartDate >= dr.StartDate.AddDays(-1))
                {
                    Balance += (id.nDays * id.Balance / dr.nDays);
                }
                else if (id.Date >= dr.StartDate)
                {
                    Int32 nDays1 = (id.Date - dr.StartDate).Days + 1;
                    Balance += (nDays1 * id.Balance / dr.nDays);
                }
            #endregion

            Single totInt = 0;
            int j = 0;

            // j only moves forward across payments, so IntPayments must be in date order; it stops
            // at the first balance entry not before the payment date.
            foreach (IntDetail ip in IntPayments)
            {
                while (BalanceDates[j].Date < ip.Date)
                    j++;

                int nDays1 = ip.nDays;

                // Walks back over the balance entries inside the payment's period, stopping at its
                // start or at the range start, and weights each by its share of the range and the
                // payment's rate.
                for (int j1 = j; j1 > 0; j1--)
                {
                    if (nDays1 <= 0)
                        break;
                    if (BalanceDates[j1].Date <= ip.StartDate)
                        break;
                    if (BalanceDates[j1].Date <= dr.StartDate)
                        break;
                    int nDays2 = BalanceDates[j1].nDays;
                    if (nDays2 > nDays1)
                        nDays2 = nDays1;
                    int start2 = (BalanceDates[j1].Date.AddDays(-nDays2) - dr.StartDate).Days;
                    // A negative start2 means the piece starts before the range, so both counts
                    // drop by the overhang. Example: start2 -3 trims 2 days, because the +1 keeps
                    // the range start day.
                    if (start2 < 0)
                    {
                        nDays2 += start2 + 1;
                        nDays1 += start2 + 1;
                    }
                    totInt += BalanceDates[j1].Balance * nDays2 / dr.nDays * ip.InterestRateDaily;
                    nDays1 -= nDays2;
                }
            }
            AccumInt += totInt;
            AccumBalance += Balance;
            // A near-zero average balance returns 0, but the accumulators have already been
            // updated.
            if (Math.Abs(Balance) < .01)
                return 0;
            totInt = totInt / Balance * 100;
            return totInt;
        }

        #endregion

    }
}
