/*
 * Supports the income and expense report with three kinds of helper. One splits an account's date
 * range into intervals, one per date on which its transactions or forecasts fall, and carries the
 * running balance across them. Two overloads of CheckDebtGroup group debt payments: one writes a
 * summary row for each run of payments with the same terms, and the other files payment dates
 * under a text key. A public overload of IncomeExpenseReport fills in defaults and forwards to the
 * full overload.
 */
using System;
using System.Collections.Generic;

namespace BudgetInterface
{
    internal partial class Reporting
    {
        #region Related To BudgetInterface.Reporting.IncomeExpenseReport
        // private utility function to get all the dates where the balance changes
        private static List<IntDetail> GetBalanceDates(BudgetBusiness.BudDS.AccountRow ac, BudgetBusiness.DateRange dr)
        {
            // The dataset is taken from the account row's own table, so the selects below search
            // the same data the account belongs to.
            BudgetBusiness.BudDS ds = (BudgetBusiness.BudDS)ac.Table.DataSet;
            List<IntDetail> result = new List<IntDetail>();
            DateTime prev;

            BudgetBusiness.BudDS.TranDetailRow td;
            int nMonths;
            BudgetBusiness.BudDS.ForecastRow fc;
            int months;
            DateTime startDate = dr.StartDate;
            prev = startDate.AddDays(-1);
            // The first entry is a zero-length interval dated the day before the range starts. It
            // carries the opening balance.
            IntDetail item = new IntDetail();
            item.nDays = 0;
            float Balance = ac.GetOpenBalance(dr.StartDate);
            // A balance is stored only when its sign agrees with AccountGroup, so that their
            // product is zero or more; otherwise item.Balance is left unset.
            if (Balance * ac.AccountGroup >= 0) item.Balance = Balance;
            item.Date = prev;
            item.StartDate = prev;
            result.Add(item);
            // Only rows in the range whose CategoryID equals the account's default category are
            // selected. TranDate comes first in the sort order, so all rows for one date are read
            // together.
            foreach (System.Data.DataRow r in ds.TranDetail.Select(BudgetBusiness.BudDS.GetDateFilter(dr.StartDate, dr.EndDateExcl) + " AND CategoryID=" + ac.DefaultCategoryID.ToString(), "TranDate,IsAdjustment,NotConfirmed,DueOrTrandate,TranID,DetailID"))
            {
                td = (BudgetBusiness.BudDS.TranDetailRow)r;
                // Several rows on the same date add only one interval. Each later row on that date
                // changes only the running balance.
                if (td.TranDate.Date != prev)
                {
                    item = new IntDetail();
                    item.nDays = (td.TranDate.Date - prev).Days;
                    if (!td.IsPeriodicityNull() && "MQY".Contains(td.Periodicity) && !td.IsnPeriodsNull())
                    {
                        nMonths = 1;
                        if (td.Periodicity == "Q") nMonths = 3;
                        else if (td.Periodicity == "Y") nMonths = 12;
                        nMonths *= td.nPeriods;
                        // A month count is kept only when the gap is exactly that many calendar
                        // months. Example: prev is Jan 15 and a monthly row falls on Feb 15, so
                        // nDays is 31, Jan 15 plus one month is Feb 15, and nMonths becomes 1.
                        if (td.TranDate.AddDays(-item.nDays).AddMonths(nMonths) == td.TranDate)
                            item.nMonths = nMonths;
                    }
                    // The balance is stored before this date's amounts are subtracted, so each
                    // interval holds the balance that applied through the days leading up to its
                    // Date.
                    if (Balance*ac.AccountGroup >= 0) item.Balance = Balance;
                    item.StartDate = prev;
                    item.Date = td.TranDate.Date;
                    result.Add(item);
                    prev = td.TranDate.Date;
                }
                // The balance goes down by the part of the amount that is not AmountInt.
                Balance -= td.Amount - td.AmountInt;
            }
            // Forecast rows carry on from the prev date and the balance that the transaction rows
            // left behind.
            foreach (System.Data.DataRow r in ds.Forecast.Select(BudgetBusiness.BudDS.GetDateFilter(dr.StartDate, dr.EndDateExcl) + " AND CategoryID=" + ac.DefaultCategoryID.ToString(), "TranDate"))
            {
                fc = (BudgetBusiness.BudDS.ForecastRow)r;
                if (fc.TranDate.Date != prev)
                {
                    item = new IntDetail();
                    item.nDays = (fc.TranDate.Date - prev).Days;
                    if (!fc.IsPeriodicityNull() && "MQY".Contains(fc.Periodicity) && !fc.IsnPeriodsNull())
                    {
                        months = 1;
                        // A one-month gap is tested first. If the full period length, such as 3
                        // for "Q" with nPeriods 1, also matches, it replaces that value.
                        if (fc.TranDate.AddDays(-item.nDays).AddMonths(months) == fc.TranDate)
                            item.nMonths = months;
                        if (fc.Periodicity == "Q") months = 3;
                        else if (fc.Periodicity == "Y") months = 12;
                        months *= fc.nPeriods;
                        if (fc.TranDate.AddDays(-item.nDays).AddMonths(months) == fc.TranDate)
                            item.nMonths = months;
                    }
                    if (Balance * ac.AccountGroup >= 0) item.Balance = Balance;
                    item.Date = fc.TranDate.Date;
                    item.StartDate = prev;
                    result.Add(item);
                    prev = fc.TranDate.Date;
                }
                Balance -= fc.Amount - fc.AmountInt;
            }
            item = new IntDetail();
            // A closing interval up to the inclusive end date is added only when the last change
            // came before it.
            if (dr.EndDateIncl > prev)
            {
                item.nDays = (dr.EndDateIncl - prev).Days;
                if (Balance * ac.AccountGroup >= 0) item.Balance = Balance;
                item.Date = dr.EndDateIncl;
                item.StartDate = prev;
                result.Add(item);
            }
            return result;
        }

        private static bool CheckDebtGroup(float pAmount, string pPeriodicity, byte pnPeriods, float pInterestRate,
         ref float InterestRate, ref float Amount, ref string Periodicity, ref byte nPeriods, ref DateTime FirstDate, DateTime TranDate,
         ref int Count, ref float Total, ref float Interest, ref ReportData RepData, string Currency, float Balance, bool IsInterestOnly, short Sign, BudgetBusiness.BudDS ds)
        {
            // A new group starts when the rate, periodicity or period count changes, or when the
            // periodicity is "v". A changed amount starts one only when payments are not
            // interest-only.
            if (pAmount != Amount && !IsInterestOnly
              || pInterestRate != InterestRate
              || pPeriodicity == "v"
              || pPeriodicity != Periodicity
              || pnPeriods != nPeriods)
            {
                bool result = false;
                // A row is written only if the group that is closing has payments. Count is never
                // increased in this method.
                if (Count > 0)
                {
                    result = true;
                    string s = BudgetBusiness.BudDS.DescribeDateRange(FirstDate, TranDate);
                    int r = AddRow(RepData, ESummaryColumn.Heading, s, 3);
                    // The heading reads like "<date range>   12 X 1 <periodicity> payments of
                    // <currency>100.00 @5%". The amount part is left out for interest-only groups,
                    // and the rate part when the rate is zero.
                    s = s + "   " + Count.ToString() + " X " + nPeriods.ToString() + " " + (BudgetBusiness.BudDS.PeriodicitiesDataTable.Periodicity(Periodicity)).ToString() + " payments";
                    if (!IsInterestOnly) s = s + " of " + Currency + Amount.ToString("#,##0.00");
                    if (InterestRate != 0) s = s + " @" + InterestRate.ToString("#0.##") + "%";
                    AddRowValue(RepData, r, ESummaryColumn.Heading, s);
                    AddRowValue(RepData, r, ESummaryColumn.Amount1, Total);
                    AddRowValue(RepData, r, ESummaryColumn.Amount2, Sign * Interest);
                    AddRowValue(RepData, r, ESummaryColumn.Amount3, Total + Interest);
                    AddRowValue(RepData, r, ESummaryColumn.Amount4, Balance);
                }
                // The group state is reset to the new terms, with the current payment's date as
                // the first date. The method returns true only when a summary row was written.
                Amount = pAmount;
                Periodicity = pPeriodicity;
                nPeriods = pnPeriods;
                InterestRate = pInterestRate;
                Count = 0;
                Total = 0;
                Interest = 0;
                FirstDate = TranDate;
                return result;
            }
            return false;
        }
        private static bool CheckDebtGroup(float Amount, string Periodicity, byte nPeriods, float InterestRate,  
          DateTime Trandate, bool IsInterestOnly, BudgetBusiness.BudDS ds, BudgetBusiness.BudDS.AccountRow ac,
          ref Dictionary<string, List<DateTime>> data, bool IsInterest)
        {
            // The key names the periodicity. The period count goes in front unless the periodicity
            // is "O", and " payments" goes at the end.
            string key = (BudgetBusiness.BudDS.PeriodicitiesDataTable.Periodicity(Periodicity)).ToString();
            if (Periodicity != "O")
                key = nPeriods.ToString() + " " + key;
            key += " payments";
            // A rate of float.MinValue means no rate, so no "@x%" suffix is added.
            if (InterestRate != float.MinValue) key = key + " @" + InterestRate.ToString("#0.##") + "%";
            // Dates with the same key collect into one list, which is created the first time that
            // key appears. This overload always returns false.
            if (!data.ContainsKey(key)) data.Add(key, new List<DateTime>());
            data[key].Add(Trandate);

            return false;
        }

        public static ReportData IncomeExpenseReport(BudgetBusiness.BudDS ds, List<string> Titles, BudgetBusiness.EDataType DataType, BudgetBusiness.DateRange dr, BudgetBusiness.EPeriodicity ReportTotalPeriodicity, bool UseAverage, bool ShowDetails, bool ShowSummary, List<short> CategoryIDs, bool ShowInactive, bool ShowOptions, bool ShowDefinitions, string Filter,
        bool ShowDebtInvest, int IsSpread)
        {
            // The call passes false for the extra flag after ShowDebtInvest and an empty string
            // for the last argument.
            return IncomeExpenseReport(ds, Titles, DataType, dr, ReportTotalPeriodicity, UseAverage, ShowDetails, ShowSummary, CategoryIDs, ShowInactive, ShowOptions, ShowDefinitions, Filter, ShowDebtInvest, false, IsSpread, "");
        }
        #endregion
    }
}
