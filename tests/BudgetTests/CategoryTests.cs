/*
 * Checks the category and heading logic of the data set on in-memory rows. It covers budget totals
 * per periodicity, the order of headings and categories, deletion rules, report titles and
 * scenario lists, comment wrapping, the category pick list and actual totals over periods.
 * AddCategory, AddItem, AddPayment and AddScenario build the fewest linked rows each check needs;
 * AddHeading comes from UiTest. Each test builds its own BudDS, so no state is shared between
 * tests.
 */
using System;
using System.Collections.Generic;
using BudgetBusiness;
using Xunit;
using static BudgetTests.UiTest;

namespace BudgetTests
{
    public class CategoryTests
    {
        private static BudDS.CategoryRow AddCategory(BudDS ds, short CategoryID, string Category, BudDS.HeadingRow hr)
        {
            BudDS.CategoryRow cr = ds.Category.NewCategoryRow();
            cr.CategoryID = CategoryID;
            cr.Category = Category;
            cr.HeadingID = hr.HeadingID;
            cr.CategoryTypeID = "R";
            ds.Category.AddCategoryRow(cr);
            return cr;
        }

        private static BudDS.ScheduleDetailRow AddItem(BudDS ds, BudDS.CategoryRow cr, int DetailID, string Description, string Periodicity, float Amount)
        {
            BudDS.ScheduleRow sr = ds.Schedule.NewScheduleRow();
            sr.Description = Description;
            // Every item starts on the same day with nPeriods 1, so only the periodicity letter
            // makes their budgets differ.
            sr.NextDate = new DateTime(2024, 1, 1);
            sr.Periodicity = Periodicity;
            sr.nPeriods = 1;
            ds.Schedule.AddScheduleRow(sr);
            BudDS.ScheduleDetailRow sd = ds.ScheduleDetail.NewScheduleDetailRow();
            sd.DetailID = DetailID;
            sd.ScheduleID = sr.ScheduleID;
            sd.CategoryID = cr.CategoryID;
            sd.Amount = Amount;
            sd.Include = true;
            ds.ScheduleDetail.AddScheduleDetailRow(sd);
            return sd;
        }

        private static BudDS.TranDetailRow AddPayment(BudDS ds, BudDS.CategoryRow cr, int DetailID, DateTime TranDate, float Amount, string TranStatusID)
        {
            BudDS.TransactionRow tr = ds.Transaction.NewTransactionRow();
            tr.TranDate = TranDate;
            // The status is passed in so tests can mix statuses; the totals test below counts only
            // "C" rows as confirmed.
            tr.TranStatusID = TranStatusID;
            tr.TranSourceID = "U";
            ds.Transaction.AddTransactionRow(tr);
            BudDS.TranDetailRow td = ds.TranDetail.NewTranDetailRow();
            td.TranID = tr.TranID;
            td.DetailID = DetailID;
            td.CategoryID = cr.CategoryID;
            td.TranDate = TranDate;
            td.Amount = Amount;
            ds.TranDetail.AddTranDetailRow(td);
            return td;
        }

        // Reports head each section with GetNames(...)[n].ToUpper() for payment type n.
        [Fact]
        public void PaymentTypeNamesHeadTheirReportSections()
        {
            string[] headings = { "INCOME", "EXPENSES", "CASH_OUT", "TRANSFERS" };
            for (int n = 0; n < 4; n++)
            {
                // Enum.GetNames lists names in value order, so index n names payment type n. The
                // letters "AEST" map to types 0 to 3 in both directions.
                Assert.Equal(headings[n], Enum.GetNames(typeof(EPaymentType))[n].ToUpper());
                string letter = "AEST".Substring(n, 1);
                Assert.Equal((EPaymentType)n, BudDS.PaymentTypeDataTable.PaymentType(letter));
                Assert.Equal(letter, BudDS.PaymentTypeDataTable.PaymentTypeID((EPaymentType)n));
            }
        }

        [Fact]
        public void AnnualAndMonthlyBudgetAddTheItemsOfEachPeriodicity()
        {
            BudDS ds = new BudDS();
            BudDS.HeadingRow hr = AddHeading(ds, "Living", "E", 1);
            BudDS.CategoryRow food = AddCategory(ds, 1, "Food", hr);
            // Worked numbers: weekly -10 × 52 = -520, yearly -120, quarterly -30 × 4 = -120, total
            // -760. That is about -63.3 a month, compared to one decimal place.
            AddItem(ds, food, 1, "Groceries", "W", -10f);
            AddItem(ds, food, 2, "Insurance", "Y", -120f);
            AddItem(ds, food, 3, "Rates", "Q", -30f);

            double annual;
            Assert.True(food.AnnualBudget(new DateTime(2024, 6, 1), out annual));
            Assert.Equal(-520 - 120 - 120, annual, 1);
            Assert.Equal((-520 - 120 - 120) / 12.0, ds.Category.GetMonthlyBudget(new List<BudDS.CategoryRow> { food }, new DateTime(2024, 6, 1)), 1);
            // The heading's budget and the table's budget for type "E" are both the sum of their
            // categories.
            Assert.Equal(-760f, hr.AnnualBudget(new DateTime(2024, 6, 1), 0), 1);
            Assert.Equal(-760f, ds.Heading.AnnualBudget(new DateTime(2024, 6, 1), EPaymentType.Expenses, 0), 1);
        }

        // Keys 0 to 3 always exist; headings by Seq then name; categories by name.
        [Fact]
        public void HeadingsAndCategoriesComeSortedAsTheViewsShowThem()
        {
            BudDS ds = new BudDS();
            BudDS.HeadingRow bills = AddHeading(ds, "Bills", "E", 2);
            BudDS.HeadingRow living = AddHeading(ds, "Living", "E", 1);
            BudDS.HeadingRow car = AddHeading(ds, "Car", "E", 2);
            AddHeading(ds, "Salary", "A", 1);
            AddCategory(ds, 1, "Rent", living);
            AddCategory(ds, 2, "Food", living);
            BudDS.CategoryRow none = AddCategory(ds, 3, "(None)", living);
            // The key is changed to 0 through the column after the row is added, giving the fixed
            // "(None)" category.
            none[ds.Category.CategoryIDColumn] = (short)0;

            Dictionary<short, List<BudDS.HeadingRow>> sorted = ds.Heading.GetHeadingsSorted();
            // All four payment type keys exist even when empty, as 3 is. Type 1 lists Living (Seq
            // 1) before Bills and Car (Seq 2, by name), and the "A" heading falls under 0.
            Assert.Equal(new short[] { 0, 1, 2, 3 }, sorted.Keys);
            Assert.Equal(new[] { living, bills, car }, sorted[1]);
            Assert.Equal("Salary", Assert.Single(sorted[0]).Heading);
            Assert.Empty(sorted[3]);
            // The "(None)" row with ID 0 is left out of the sorted categories.
            Assert.Equal(new[] { "Food", "Rent" }, living.GetCategoryRowsSorted().ConvertAll(c => c.Category));
        }

        [Fact]
        public void CategoryWithPaymentsReportsThemAndFixedRowsCannotBeDeleted()
        {
            BudDS ds = new BudDS();
            BudDS.HeadingRow hr = AddHeading(ds, "Living", "E", 1);
            BudDS.CategoryRow food = AddCategory(ds, 1, "Food", hr);
            BudDS.CategoryRow spare = AddCategory(ds, 2, "Spare", hr);
            BudDS.CategoryRow none = AddCategory(ds, 3, "(None)", hr);
            none[ds.Category.CategoryIDColumn] = (short)0;
            AddPayment(ds, food, 1, new DateTime(2024, 3, 1), -20f, "C");
            AddPayment(ds, food, 2, new DateTime(2024, 4, 1), -25f, "U");

            bool used = false, rules = false;
            int items = 0, payments = 0;
            // The ID 0 row can never be deleted. The ref values carry over between calls: used
            // stays false for the spare category and turns true for Food, whose two payments give
            // a count of 1.
            Assert.False(none.CanBeDeleted(ref used, ref items, ref payments, ref rules));
            Assert.True(spare.CanBeDeleted(ref used, ref items, ref payments, ref rules));
            Assert.False(used);
            Assert.True(food.CanBeDeleted(ref used, ref items, ref payments, ref rules));
            Assert.True(used);
            Assert.Equal(1, payments);

            food.DeleteData();
            Assert.Empty(food.GetTranDetailRows());
            // DataTable.Select() returns current rows only, so an empty result means DeleteData
            // deleted the transactions as well as their details.
            Assert.Empty(ds.Transaction.Select());
        }

        // Report title lines, and the scenario and budget item lines beside them for a range.
        [Fact]
        public void TitlesAndScenarioSelectionForADateRange()
        {
            BudDS ds = new BudDS();
            BudDS.SettingsRow st = ds.Settings.NewSettingsRow();
            st.ID = "1";
            st.PrintTitle = "Smith family";
            ds.Settings.AddSettingsRow(st);
            List<string> titles = ds.GetTitles(true, "Budget List", "Food");
            // Four lines: the report name followed by more text, the print title, the filter text
            // and an empty line. With false, the second line is empty instead of the print title.
            Assert.Equal(4, titles.Count);
            Assert.StartsWith("Budget List: ", titles[0]);
            Assert.Equal(new[] { "Smith family", "Food", "" }, titles.GetRange(1, 3));
            Assert.Equal("", ds.GetTitles(false, "Payments", "")[1]);

            BudDS.HeadingRow hr = AddHeading(ds, "Living", "E", 1);
            BudDS.CategoryRow food = AddCategory(ds, 1, "Food", hr);
            BudDS.ScenarioRow extra = AddScenario(ds, 1, "Extra Income", true);
            BudDS.ScenarioRow debts = AddScenario(ds, 2, "Debt repayments", false);
            // Included but with no items, so it appears in neither scenario list.
            AddScenario(ds, 3, "Unused", true);
            AddItem(ds, food, 1, "Bonus", "M", 50f).ScenarioID = extra.ScenarioID;
            BudDS.ScheduleDetailRow loan = AddItem(ds, food, 2, "Loan", "M", -40f);
            loan.ScenarioID = debts.ScenarioID;
            loan.Include = false;
            BudDS.ScheduleDetailRow car = AddItem(ds, food, 3, "Car", "M", -30f);
            car.ScenarioID = debts.ScenarioID;
            AddItem(ds, food, 4, "Gym", "M", -15f).Include = false;
            BudDS.ScheduleDetailRow ended = AddItem(ds, food, 5, "Old", "M", -5f);
            // Its last date falls before the range starts, so it never appears in IncludedOptions.
            ended.Include = false;
            ended.ScheduleRow.LastDate = new DateTime(2023, 12, 31);

            DateRange dr = new DateRange(new DateTime(2024, 1, 1), new DateTime(2025, 1, 1));
            Assert.Equal(new[] { "Extra Income" }, ds.ActiveScenarios(true));
            Assert.Equal(new[] { "Debt repayments" }, ds.ActiveScenarios(false));
            // Lines read category, two spaces, description. With the third argument true, the
            // heading and a colon lead the line.
            Assert.Equal(new[] { "Food  Car" }, ds.IncludedOptions(true, true, false, dr));
            Assert.Equal(new[] { "Living: Food  Gym" }, ds.IncludedOptions(false, true, true, dr));
            Assert.Equal(new[] { "Food  Gym", "Food  Loan" }, ds.IncludedOptions(false, false, false, dr));
        }

        private static BudDS.ScenarioRow AddScenario(BudDS ds, short ID, string Name, bool Include)
        {
            BudDS.ScenarioRow sc = ds.Scenario.NewScenarioRow();
            sc.ScenarioID = ID;
            sc.Scenario = Name;
            sc.Include = Include;
            ds.Scenario.AddScenarioRow(sc);
            return sc;
        }

        [Fact]
        public void CommentsKeepLinesOfTheFilterWrappedToWidth()
        {
            // With the "%" filter only the lines starting with it are kept. Both "\r\n" and "\n"
            // split lines, and width 0 leaves the lines whole.
            Assert.Equal(new[] { "% fixed rate", "%second" }, BudDS.Comments("% fixed rate\r\nnote\n\n%second", "%", 0));
            List<string> lines = BudDS.Comments("Food  weekly shop at the market", ".", 12, new List<string> { "first" });
            // At width 12 the text breaks at spaces into lines of 12, 11 and 6 characters,
            // appended after the list passed in.
            Assert.Equal(new[] { "first", "Food  weekly", "shop at the", "market" }, lines);
        }

        // Group entries stand for the first category of their group once a payment picks them.
        [Fact]
        public void ComboListGroupsCategoriesAndGroupEntriesGiveTheFirstCategory()
        {
            BudDS ds = new BudDS();
            BudDS.HeadingRow living = AddHeading(ds, "Living", "E", 1);
            BudDS.HeadingRow pay = AddHeading(ds, "Pay", "A", 1);
            AddCategory(ds, 1, "Rent", living);
            AddCategory(ds, 2, "Food", living);
            AddCategory(ds, 3, "Salary", pay);

            List<BudDS.CategoryForList> list = ds.Category.GetComboList(true, true, true, true);
            // Negative IDs are header entries numbered in list order. The -3 entry, "EXPENSES", is
            // followed by Food (2) and Rent (1) in name order, so it resolves to 2. An ID with no
            // entry, such as -4, gives 0.
            Assert.Equal(new short[] { -1, -2, 3, -3, 2, 1 }, list.ConvertAll(c => c.CategoryID));
            Assert.Equal("EXPENSES", list[3].Text);
            Assert.Equal(2, ds.Category.ComboFirstCategoryID(-3));
            Assert.Equal(0, ds.Category.ComboFirstCategoryID(-4));
        }

        // Slot i of the totals holds Dates[i] to Dates[i + 1]; Confirmed counts confirmed payments.
        [Fact]
        public void ActualTotalsFallInTheirPeriods()
        {
            BudDS ds = new BudDS();
            BudDS.CategoryRow food = AddCategory(ds, 1, "Food", AddHeading(ds, "Living", "E", 1));
            AddPayment(ds, food, 1, new DateTime(2024, 1, 10), -20f, "C");
            AddPayment(ds, food, 2, new DateTime(2024, 2, 5), -30f, "U");
            AddPayment(ds, food, 3, new DateTime(2024, 3, 5), -99f, "C");
            // Three boundaries: the first payment falls in slot 0, the second in slot 1, and the
            // third after the last date, so slot 2 stays 0 and the total is -20 + -30 = -50.
            List<DateTime> dates = new List<DateTime> { new DateTime(2024, 1, 1), new DateTime(2024, 2, 1), new DateTime(2024, 3, 1) };

            float[] meta = null;
            bool valid = false;
            // meta starts null and comes back filled with one total per slot.
            Assert.Equal(-50f, food.CalcActualTotals(dates, 0, ref meta, DateTime.MinValue, EDataType.Payment, ref valid, "", -1));
            Assert.Equal(new[] { -20f, -30f, 0f }, meta);
            Assert.True(valid);
            float[] confirmed = null;
            // Only "C" payments count as confirmed: the first gives -20, and the other "C" payment
            // lies after the last boundary.
            Assert.Equal(-20f, food.CalcActualTotals(dates, 0, ref confirmed, DateTime.MinValue, EDataType.Confirmed, ref valid, "", -1));
        }
    }
}
