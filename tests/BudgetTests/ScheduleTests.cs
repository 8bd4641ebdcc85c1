/*
 * Tests schedule forecasting on an in-memory BudDS that each test builds for itself. NewBudget
 * supplies settings, one account and two categories. AddItem adds one schedule with a single
 * detail line. Each test then calls forecasting, date, pay-period or budgetting methods and checks
 * the resulting Forecast or Budgetted rows, read back as dated strings through Forecasts.
 * Reflection calls invoke non-public members of BudDS and its ScheduleDetail table directly, and
 * the last test saves to a temporary file and reopens it.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using BudgetBusiness;
using Xunit;

namespace BudgetTests
{
    public class ScheduleTests
    {
        /// <summary>
        /// Builds settings row "0" with default account 1, budget periodicity "M", two months ahead
        /// and three of history, and planning updates off. It then adds account 1 "Cheque" and
        /// categories 1 "Rent" (payment type "E") and 2 "Pay" (payment type "A"). The settings row
        /// is added first, ahead of the account and categories.
        /// </summary>
        private static BudDS NewBudget()
        {
            BudDS ds = new BudDS();
            BudDS.SettingsRow st = ds.Settings.NewSettingsRow();
            st.ID = "0";
            st.DefaultAccountID = 1;
            st.BudgetPeriodicityID = "M";
            st.GeneratedDate = DateTime.Today;
            st.nMonthsAhead = 2;
            st.nMonthsHistory = 3;
            st.UpdatePlanning = false;
            ds.Settings.AddSettingsRow(st);
            BudDS.AccountRow ar = ds.Account.NewAccountRow();
            ar.AccountID = 1;
            ar.Account = "Cheque";
            ar.AccountTypeID = "B";
            ds.Account.AddAccountRow(ar);
            AddCategory(ds, 1, "Rent", "E");
            AddCategory(ds, 2, "Pay", "A");
            return ds;
        }

        /// <summary>
        /// Each category gets its own heading named after it plus "s". HeadingID is read only after
        /// AddHeadingRow, so the category links to the id the heading table assigned. Every
        /// category is type "R" on account 1.
        /// </summary>
        private static void AddCategory(BudDS ds, short CategoryID, string Category, string PaymentTypeID)
        {
            BudDS.HeadingRow hr = ds.Heading.NewHeadingRow();
            hr.Heading = Category + "s";
            hr.PaymentTypeID = PaymentTypeID;
            ds.Heading.AddHeadingRow(hr);
            BudDS.CategoryRow cr = ds.Category.NewCategoryRow();
            cr.CategoryID = CategoryID;
            cr.Category = Category;
            cr.HeadingID = hr.HeadingID;
            cr.CategoryTypeID = "R";
            cr.DefaultAccountID = 1;
            ds.Category.AddCategoryRow(cr);
        }

        /// <summary>
        /// DetailID is taken as Count + 1 before the add, so details are numbered 1, 2, 3 in call
        /// order as long as none is deleted. Periodicity and nPeriods are written to both the
        /// schedule and its detail. The detail is returned so callers can reach the schedule
        /// through ScheduleRow.
        /// </summary>
        private static BudDS.ScheduleDetailRow AddItem(BudDS ds, short CategoryID, string Periodicity, byte nPeriods, DateTime NextDate, float Amount)
        {
            BudDS.ScheduleRow sr = ds.Schedule.NewScheduleRow();
            sr.NextDate = NextDate;
            sr.Periodicity = Periodicity;
            sr.nPeriods = nPeriods;
            ds.Schedule.AddScheduleRow(sr);
            BudDS.ScheduleDetailRow sd = ds.ScheduleDetail.NewScheduleDetailRow();
            sd.DetailID = ds.ScheduleDetail.Count + 1;
            sd.ScheduleID = sr.ScheduleID;
            sd.AccountID = 1;
            sd.CategoryID = CategoryID;
            sd.Periodicity = Periodicity;
            sd.nPeriods = nPeriods;
            sd.Amount = Amount;
            ds.ScheduleDetail.AddScheduleDetailRow(sd);
            return sd;
        }

        /// <summary>
        /// An empty filter with sort "TranDate" returns every forecast in date order. Each is
        /// formatted as "dd MMM yyyy" plus the amount to two decimals, so one assertion checks
        /// dates and rounded amounts together.
        /// </summary>
        private static List<string> Forecasts(BudDS ds)
        {
            return ds.Forecast.Select("", "TranDate").Cast<BudDS.ForecastRow>()
                .Select(f => f.TranDate.ToString("dd MMM yyyy") + " " + f.Amount.ToString("0.00")).ToList();
        }

        // Monthly dates keep their day (31st gives the month's end), fortnights step 14 days up to
        // the stop date, a one-off comes once, and nothing falls outside the dates.
        [Fact]
        public void MonthlyFortnightlyAndOneOffItemsForecastTheirDatesAndAmounts()
        {
            BudDS ds = NewBudget();
            AddItem(ds, 1, "M", 1, new DateTime(2024, 1, 31), -1000f);
            // LastDate is set through the returned detail's ScheduleRow; the fortnightly pay from
            // 5 Jan therefore gives 19 Jan, 2 Feb, 16 Feb and 1 Mar inside the window, and 15 Mar
            // falls after LastDate.
            AddItem(ds, 2, "F", 1, new DateTime(2024, 1, 5), 2000f).ScheduleRow.LastDate = new DateTime(2024, 3, 1);
            AddItem(ds, 1, "O", 1, new DateTime(2024, 2, 15), -300f);
            AddItem(ds, 1, "O", 1, new DateTime(2024, 6, 15), -99f);

            // The window runs from 10 Jan to 31 Mar 2024, so 5 Jan and the 15 Jun one-off are left
            // out, and the rent from 31 Jan lands on 29 Feb in this leap year.
            ds.ForecastTransactions(null, false, new DateTime(2024, 1, 10), new DateTime(2024, 3, 31));

            Assert.Equal(new[] { "19 Jan 2024 2000.00", "31 Jan 2024 -1000.00", "02 Feb 2024 2000.00", "15 Feb 2024 -300.00",
                "16 Feb 2024 2000.00", "29 Feb 2024 -1000.00", "01 Mar 2024 2000.00", "31 Mar 2024 -1000.00" }, Forecasts(ds));
            Dictionary<BudDS.AccountRow, Dictionary<BudDS.AccountRow, float>> transfers = null;
            // With -1 the totals are income 4 × 2000 = 8000, outgoings 3 × 1000 + 300 = 3300 and
            // their difference 4700. The transfers dictionary is passed by ref starting as null.
            Assert.Equal(new[] { 8000f, 3300f, 4700f }, ds.Forecast.Total(new DateTime(2024, 1, 1), new DateTime(2024, 4, 1), null, -1, ref transfers));
            // With 1 in place of -1, the expected totals match the 300 one-off alone.
            Assert.Equal(new[] { 0f, 300f, -300f }, ds.Forecast.Total(new DateTime(2024, 1, 1), new DateTime(2024, 4, 1), null, 1, ref transfers));
        }

        // Quarters put on their boundaries (as reports by a quarterly pay period are) start on the
        // first of January, April, July or October, from a start at the end of a quarter too.
        [Fact]
        public void QuarterlyDatesOnTheBoundaryStartAQuarter()
        {
            EPeriodicity periodicity = EPeriodicity.Quarterly;
            short nPeriods = 1;
            DateTime start = new DateTime(DateTime.Today.Year, 3, 1);
            // All arguments are passed by ref or by value exactly as the method declares them. The
            // start is 1 March of the current year, which lies inside a quarter rather than on its
            // first day.
            List<DateTime> dates = BudDS.GetDates(ref periodicity, ref nPeriods, ref start, 0, 4, false, DateTime.MinValue, true, null);

            Assert.NotEmpty(dates);
            // Day 1 with month % 3 equal to 1 means every date is 1 January, 1 April, 1 July or 1
            // October.
            Assert.All(dates, d => Assert.Equal("1 1", d.Day + " " + d.Month % 3));
        }

        // A seasonal item is scaled by its month's factor over the average factor; an item of a
        // scenario that is not included loses Include and is not forecast.
        [Fact]
        public void SeasonsScaleAndExcludedScenariosDropForecasts()
        {
            BudDS ds = NewBudget();
            BudDS.ScheduleDetailRow power = AddItem(ds, 1, "M", 1, new DateTime(2024, 1, 1), -100f);
            power.IsSeasonal = true;
            for (int m = 1; m <= 12; m++)
                power["M" + m] = (m == 12 || m == 1) ? 2f : 1f;
            BudDS.ScheduleDetailRow holiday = AddItem(ds, 1, "M", 1, new DateTime(2024, 1, 1), -50f);
            BudDS.ScenarioRow sc = ds.Scenario.NewScenarioRow();
            sc.ScenarioID = 1;
            sc.Scenario = "Extra";
            sc.Include = false;
            ds.Scenario.AddScenarioRow(sc);
            // Handlers are switched on before ScenarioID is set. The test then expects Include to
            // have turned false from that change, because scenario 1 is not included.
            ds.ScheduleDetail.SwitchHandlersActive(true);
            holiday.ScenarioID = 1;

            ds.ForecastTransactions(null, false, new DateTime(2024, 11, 1), new DateTime(2025, 1, 31));

            Assert.False(holiday.Include);
            Assert.Equal(new[] { "01 Nov 2024 -85.71", "01 Dec 2024 -171.43", "01 Jan 2025 -171.43" }, Forecasts(ds));
        }

        // Fortnightly pay from a pay date 17 days ago (so the last was three days ago): the current period and the two future
        // ones, the planning date at the end of the current period, and period numbers from it.
        [Fact]
        public void PayPeriodsFollowThePayDateOfTheSettings()
        {
            BudDS ds = NewBudget();
            BudDS.SettingsRow st = ds.CurrentSettings;
            DateTime t = DateTime.Today;
            st.Periodicity = "F";
            st.nPeriods = 1;
            // A pay date 17 days back plus one fortnight gives t − 3 as the most recent pay.
            // Periods then start at t + 11, t + 25 and t + 39.
            st.PeriodicityDate = t.AddDays(-17);
            st.nFuturePeriods = 2;
            st.nPayPeriods = 1;
            st.UpdatePlanning = true;

            Assert.Equal(t.AddDays(-3), st.RecentPayDate());
            Assert.Equal(new[] { t.AddDays(-3), t.AddDays(11), t.AddDays(25), t.AddDays(39) }, st.PayPeriodDates(false));
            // The planning date is the day before the next pay date: t + 11 − 1 = t + 10.
            Assert.Equal(t.AddDays(10), st.CalcPlanningDate(DateTime.MaxValue));
            // t + 20 falls in the period that starts at t + 11, numbered 1. t − 4 lies before the
            // current period, which returns -1.
            Assert.Equal(1, ds.GetPayPeriodStarting(t.AddDays(20)));
            Assert.Equal(-1, ds.GetPayPeriodStarting(t.AddDays(-4)));
            // A monthly factor for fortnightly pay is 26 fortnights over 12 months, checked to
            // three decimal places.
            Assert.Equal(26f / 12f, st.GetPayPeriodFactor(EPeriodicity.Monthly, 1), 3);
        }

        // Forecasting some categories again replaces only theirs; budgetted amounts deleted from a
        // date are rebuilt from it with the new amount, those before it stay.
        [Fact]
        public void RegeneratingFromADateRebuildsOnlyWhatFollowsIt()
        {
            BudDS ds = NewBudget();
            DateTime t = DateTime.Today;
            BudDS.ScheduleDetailRow rent = AddItem(ds, 1, "M", 1, t.AddDays(1), -1000f);
            AddItem(ds, 2, "M", 1, t.AddDays(2), 2000f);
            ds.CurrentSettings.HistoryMode = true;
            ds.CurrentSettings.TrackToDate = t.AddDays(-5);
            // With history mode on and tracking to t − 5, regeneration starts the day after, at t
            // − 4.
            Assert.Equal(t.AddDays(-4), ds.RegenFromDate(true));

            ds.ForecastTransactions(null, false);
            // The first pay forecast is kept so the test can check later that re-forecasting
            // category 1 leaves this very row object in place.
            BudDS.ForecastRow pay = (BudDS.ForecastRow)ds.Forecast.Select("CategoryID=2", "TranDate")[0];
            Assert.False(ds.NeedsForecasting);
            rent.Amount = -1100f;
            ds.ForecastTransactions(new List<short> { 1 }, false);
            Assert.All(ds.Forecast.Select("CategoryID=1").Cast<BudDS.ForecastRow>(), f => Assert.Equal(-1100f, f.Amount));
            Assert.Same(pay, ds.Forecast.Select("CategoryID=2", "TranDate")[0]);
            // DataTable filters compare dates written as "dd MMM yyyy" literals. The assertion
            // expects no forecast after EndDate and none on or before today.
            Assert.Empty(ds.Forecast.Select("TranDate>'" + ds.EndDate.ToString("dd MMM yyyy") + "' OR TranDate<='" + t.ToString("dd MMM yyyy") + "'"));

            AddCategory(ds, 3, "Water", "E");
            BudDS.ScheduleDetailRow water = AddItem(ds, 3, "M", 1, new DateTime(2024, 1, 15), -40f);
            // The window from 31 Dec 2023 to 31 Mar 2024 gives water on 15 Jan, 15 Feb and 15 Mar
            // at -40.
            ds.GenerateBudgetted(new DateTime(2023, 12, 31), new DateTime(2024, 3, 31), new List<short> { 3 }, false);
            water.Amount = -45f;
            ds.DeleteBudgeted(new DateTime(2024, 1, 31), new List<short> { 3 });
            // Deleting and regenerating from 31 Jan rebuilds 15 Feb and 15 Mar at the new -45. 15
            // Jan keeps -40, giving -40, -45, -45.
            ds.GenerateBudgetted(new DateTime(2024, 1, 31), new DateTime(2024, 3, 31), new List<short> { 3 }, false);
            Assert.Equal(new[] { -40f, -45f, -45f }, ds.Budgetted.Select("", "TranDate").Cast<BudDS.BudgettedRow>().Select(b => b.Amount));
        }

        // A transfer item gets a half on each of the category's accounts; the halves keep opposite
        // amounts, and deleting one deletes the other and the item.
        [Fact]
        public void TransferItemsKeepTheirTwoHalvesPaired()
        {
            BudDS ds = NewBudget();
            BudDS.AccountRow savings = ds.Account.NewAccountRow();
            savings.AccountID = 2;
            savings.Account = "Savings";
            savings.AccountTypeID = "B";
            ds.Account.AddAccountRow(savings);
            AddCategory(ds, 3, "Saving", "T");
            ds.Category.FindByCategoryID(3).OtherAccountID = 2;
            foreach (BudDS.CategoryRow cr in ds.Category.Rows)
                cr.IsNet = false;
            // The non-public InitialiseAfterFill is invoked on the ScheduleDetail table with 0L
            // and 12 before handlers are switched on.
            typeof(BudDS.ScheduleDetailDataTable).GetMethod("InitialiseAfterFill", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(ds.ScheduleDetail, new object[] { 0L, 12 });
            ds.ScheduleDetail.SwitchHandlersActive(true);

            BudDS.ScheduleDetailRow sd = ds.Schedule.AddSchedule(3, true);
            BudDS.ScheduleDetailRow other = sd.ScheduleRow.OtherPartOfTransfer(sd);
            // Only sd's amount is set; the paired half is expected to take the opposite amount,
            // 100, by itself.
            sd.Amount = -100f;

            Assert.Equal(new short[] { 1, 2 }, sd.ScheduleRow.TransferAccounts);
            Assert.Equal(100f, other.Amount);
            Assert.Same(sd, other.ScheduleRow.OtherPartOfTransfer(other));
            BudDS.ScheduleRow sr = sd.ScheduleRow;
            // sr is captured first because sd.ScheduleRow cannot be followed once the rows are
            // detached.
            other.Delete();
            Assert.Equal(System.Data.DataRowState.Detached, sd.RowState);
            Assert.Equal(System.Data.DataRowState.Detached, sr.RowState);
        }

        // Opening a budget file forecasts its budget items from the day after the planning date.
        [Fact]
        public void OpeningABudgetFileForecastsItsItems()
        {
            // A GUID name keeps each run's temporary file separate; the finally block deletes it
            // even when an assertion fails.
            string file = Path.Combine(Path.GetTempPath(), Guid.NewGuid() + ".wmb");
            TestBudget.CreateEmptyFile(file);
            try
            {
                BudDS ds = NewBudget();
                // SetupDS ties the in-memory dataset to the file, so that SaveDSAll writes the
                // budget there.
                typeof(BudDS).GetMethod("SetupDS", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(ds, new object[] { file });
                AddItem(ds, 1, "M", 1, DateTime.Today.AddDays(1), -1000f);
                ds.SaveDSAll();

                BudDS opened = new BudDS(file, true);
                Assert.Null(BudDS.CreationError);
                BudDS.ForecastRow first = (BudDS.ForecastRow)opened.Forecast.Select("", "TranDate")[0];
                Assert.Equal(DateTime.Today.AddDays(1), first.TranDate);
                Assert.Equal(-1000f, first.Amount);
                // The forecast made while opening is expected to leave the row Unchanged rather
                // than as a pending change.
                Assert.Equal(System.Data.DataRowState.Unchanged, first.RowState);
                // Disconnect is called before the finally block deletes the file.
                opened.Disconnect();
            }
            finally
            {
                File.Delete(file);
            }
        }
    }
}
