/*
 * Opens five dialogs on in-memory budgets built by NewBudget and sets their controls, found by
 * name, as a user would. It then checks what each dialog hands back to its caller or leaves in the
 * data set, mostly through the forecast that ForecastTransactions builds afterwards. The static
 * constructor fills the shared image strip before any form exists. ItemsLoaded must run after the
 * items are added and before a dialog opens. The heading test answers its dialog from a timer,
 * because CheckIfNewHeading is called on the test's own thread while that dialog is up.
 */
extern alias bi;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using Timer = System.Windows.Forms.Timer;
using BudgetBusiness;
using BudgetInterface;
using Xunit;
using Button = bi::System.Windows.Forms.Button;
using DateTimePicker = bi::System.Windows.Forms.DateTimePicker;

namespace BudgetTests
{
    // Dialogs opened as their callers open them: the budget items of a category
    // (FrmCategoryBudget), stopping and restarting an item (FrmContinue), a new group
    // (FrmNewHeading), finding payments (FrmFind) and a graph's scale (FrmScale).
    public class CategoryDialogTests
    {
        // The image strip that the program fills at start-up (the grids take their button images
        // from it).
        static CategoryDialogTests()
        {
            // Only missing images are added, as blank 16 by 16 bitmaps, up to 25. A static
            // constructor runs once before the class is first used, so every test in it sees the
            // full strip.
            while (UI.imageList.Images.Count < 25)
                UI.imageList.Images.Add(new System.Drawing.Bitmap(16, 16));
        }

        private static BudDS NewBudget()
        {
            BudDS ds = new BudDS();
            BudDS.SettingsRow st = ds.Settings.NewSettingsRow();
            st.ID = "0";
            st.DefaultAccountID = 1;
            st.BudgetPeriodicityID = "M";
            st.GeneratedDate = DateTime.Today;
            st.nMonthsAhead = 6;
            st.nMonthsHistory = 3;
            st.UpdatePlanning = false;
            st.Currency = "$";
            st.HistoryMode = false;
            ds.Settings.AddSettingsRow(st);
            BudDS.AccountRow ar = ds.Account.NewAccountRow();
            // The ID is set by hand because items and payments below refer to account 1 by number.
            ar.AccountID = 1;
            ar.Account = "Cheque";
            ar.AccountTypeID = "B";
            ds.Account.AddAccountRow(ar);
            BudDS.HeadingRow hr = ds.Heading.NewHeadingRow();
            hr.Heading = "Household";
            hr.PaymentTypeID = "E";
            hr.Seq = 1;
            ds.Heading.AddHeadingRow(hr);
            foreach (string name in new[] { "Rent", "Power" })
            {
                BudDS.CategoryRow cr = ds.Category.NewCategoryRow();
                // IDs follow the count: Rent is added to an empty table and gets 1, and Power gets
                // 2.
                cr.CategoryID = (short)(ds.Category.Count + 1);
                cr.Category = name;
                cr.HeadingID = hr.HeadingID;
                cr.CategoryTypeID = "R";
                cr.CategoryDebtID = "N";
                cr.IsNet = false;
                cr.DefaultAccountID = 1;
                ds.Category.AddCategoryRow(cr);
            }
            return ds;
        }

        private static BudDS.ScheduleDetailRow AddItem(BudDS ds, short CategoryID, DateTime NextDate, float Amount)
        {
            // Each item gets its own monthly schedule, so stopping or editing one item leaves the
            // others alone.
            BudDS.ScheduleRow sr = ds.Schedule.NewScheduleRow();
            sr.Description = "";
            sr.NextDate = NextDate;
            sr.Periodicity = "M";
            sr.nPeriods = 1;
            ds.Schedule.AddScheduleRow(sr);
            BudDS.ScheduleDetailRow sd = ds.ScheduleDetail.NewScheduleDetailRow();
            // DetailID is Count + 1, so items are numbered 1, 2, … as they are added.
            sd.DetailID = ds.ScheduleDetail.Count + 1;
            sd.ScheduleID = sr.ScheduleID;
            sd.AccountID = 1;
            sd.CategoryID = CategoryID;
            sd.Amount = Amount;
            sd.Include = true;
            ds.ScheduleDetail.AddScheduleDetailRow(sd);
            return sd;
        }

        // What opening the file does once its budget items are read: new items number on from the
        // last one, and the item handlers are on.
        private static void ItemsLoaded(BudDS ds)
        {
            // The count is cast to long to match the private method's parameter. The method is
            // reached by name, so a rename makes GetMethod return null.
            typeof(BudDS.ScheduleDetailDataTable).GetMethod("InitialiseAfterFill", BindingFlags.NonPublic | BindingFlags.Instance)
                .Invoke(ds.ScheduleDetail, new object[] { (long)ds.ScheduleDetail.Count, 12 });
            // Handlers are switched on only after the numbering is set.
            ds.ScheduleDetail.SwitchHandlersActive(true);
        }

        private static BudDS.TranDetailRow AddPayment(BudDS ds, DateTime TranDate, string Description, float Amount)
        {
            BudDS.TransactionRow tr = ds.Transaction.NewTransactionRow();
            tr.TranDate = TranDate;
            tr.Description = Description;
            tr.TranStatusID = "C";
            tr.TranSourceID = "U";
            ds.Transaction.AddTransactionRow(tr);
            BudDS.TranDetailRow td = ds.TranDetail.NewTranDetailRow();
            td.TranID = tr.TranID;
            td.DetailID = ds.TranDetail.Count + 1;
            td.AccountID = 1;
            // Every payment goes to category 2, which NewBudget makes Power.
            td.CategoryID = 2;
            td.TranDate = TranDate;
            td.Description = Description;
            td.Amount = Amount;
            ds.TranDetail.AddTranDetailRow(td);
            return td;
        }

        private static T Find<T>(Control parent, string name) where T : Control
        {
            // Searches all descendants. No match leaves an empty array, and indexing it throws.
            return (T)parent.Controls.Find(name, true)[0];
        }

        private static List<DateTime> ForecastDates(BudDS ds, short CategoryID)
        {
            // Only the date part is kept, sorted earliest first, so tests can compare with day
            // values.
            return ds.Forecast.Cast<BudDS.ForecastRow>().Where(f => f.CategoryID == CategoryID)
                .Select(f => f.TranDate.Date).OrderBy(d => d).ToList();
        }

        // Cashflow.EditSchedule: the amount typed into the item's row of the grid is what the
        // forecast then pays, and closing with the button is the OK the caller tests.
        [Fact]
        public void ItemChangedInCategoryBudgetShowsInForecast()
        {
            BudDS ds = NewBudget();
            BudDS.CategoryRow rent = ds.Category.FindByCategoryID(1);
            AddItem(ds, 1, DateTime.Today.AddDays(3), -1000f);
            AddItem(ds, 2, DateTime.Today.AddDays(3), -80f);
            ItemsLoaded(ds);
            // Only Rent is handed to the dialog, so its grid holds one of the two items.
            using (FrmCategoryBudget frm = new FrmCategoryBudget(ds, null, null))
            {
                frm.SetData(new List<BudDS.CategoryRow> { rent }, null, false, rent.Category, null);
                frm.Show();
                PaymentScheduleGrid grid = Find<PaymentScheduleGrid>(frm, "ctlSchedule");
                Assert.Equal(1, grid.Count);
                grid.DataGrid.Rows[0].Cells["AmountOut"].Value = 1200f;
                // The cell is set directly, so EndEdits is what commits the value to the item
                // before the dialog closes.
                grid.EndEdits(true);
                Find<Button>(frm, "btnClose").PerformClick();
                Assert.Equal(DialogResult.OK, frm.DialogResult);
            }
            ds.ForecastTransactions();
            List<float> amounts = ds.Forecast.Cast<BudDS.ForecastRow>().Where(f => f.CategoryID == 1).Select(f => f.Amount).ToList();
            Assert.NotEmpty(amounts);
            // 1200 entered as an amount out comes back as -1200 on every Rent forecast, while
            // Power's untouched -80 is still forecast.
            Assert.All(amounts, a => Assert.Equal(-1200f, a));
            Assert.Contains(-80f, ds.Forecast.Cast<BudDS.ForecastRow>().Select(f => f.Amount));
        }

        // PaymentScheduleGrid.btnContinue_Click: stopped from the second payment and restarted two
        // months later, the item is forecast once, not in the gap, and monthly again from the
        // restart; the restarted item is the one the grid goes to.
        [Fact]
        public void StoppedItemEndsItsForecastAndRestartResumesIt()
        {
            BudDS ds = NewBudget();
            // With the first payment tomorrow, a stop at one month later ends the item after that
            // payment. A restart at three months gives dates first, first + 3 months, first + 4
            // months.
            DateTime first = DateTime.Today.AddDays(1);
            BudDS.ScheduleDetailRow sd = AddItem(ds, 1, first, -1000f);
            ItemsLoaded(ds);
            using (FrmContinue frm = new FrmContinue(ds, true))
            {
                frm.SetData(sd, false);
                frm.Show();
                Find<DateTimePicker>(frm, "dtmStop").Value = first.AddMonths(1);
                Find<CheckBox>(frm, "cbxRestart").Checked = true;
                Find<DateTimePicker>(frm, "dtmRestart").Value = first.AddMonths(3);
                Find<Button>(frm, "btnOK").PerformClick();
                Assert.NotNull(frm.ScheduleDetail);
                // The restart is built on a new schedule, and the dialog hands back that item
                // rather than the stopped one.
                Assert.NotEqual(sd.ScheduleID, frm.ScheduleDetail.ScheduleID);
            }
            ds.ForecastTransactions();
            List<DateTime> dates = ForecastDates(ds, 1);
            Assert.Equal(first, dates[0]);
            Assert.DoesNotContain(dates, d => d > first && d < first.AddMonths(3));
            Assert.Equal(first.AddMonths(3), dates[1]);
            Assert.Equal(first.AddMonths(4), dates[2]);
        }

        // FrmNewCategory's group list: picking its "-1" entry opens FrmNewHeading through
        // CheckIfNewHeading (filled in and confirmed here from a timer), and the categories then
        // moved to the new group's ID are the ones it holds.
        [Fact]
        public void NewHeadingHoldsTheCategoriesMovedIntoIt()
        {
            BudDS ds = NewBudget();
            BudDS.HeadingRow newEntry = ds.Heading.NewHeadingRow();
            // The -1 entry is the one that stands for a new group when picked.
            newEntry.HeadingID = -1;
            newEntry.Heading = "(New Group)";
            newEntry.PaymentTypeID = "E";
            ds.Heading.AddHeadingRow(newEntry);
            short id;
            using (Form owner = new Form())
            using (Timer timer = new Timer { Interval = 100 })
            {
                bi::System.Windows.Forms.ComboBox cboHeading = new bi::System.Windows.Forms.ComboBox { DropDownStyle = ComboBoxStyle.DropDownList };
                owner.Controls.Add(cboHeading);
                owner.Show();
                cboHeading.DataSource = ds.Heading;
                cboHeading.DisplayMember = "Heading";
                cboHeading.ValueMember = "HeadingID";
                // Given as a short to match the HeadingID column's type.
                cboHeading.SelectedValue = (short)-1;
                timer.Tick += (s, e) =>
                {
                    // Every 100 ms the timer looks for a visible new-group dialog. It stops before
                    // answering, so later ticks cannot enter the dialog a second time.
                    foreach (Form f in Application.OpenForms)
                    {
                        if (f is FrmNewHeading && f.Visible)
                        {
                            timer.Stop();
                            Find<TextBox>(f, "txtHeading").Text = "Utilities";
                            Find<Button>(f, "btnOK").PerformClick();
                            return;
                        }
                    }
                };
                timer.Start();
                id = FrmNewHeading.CheckIfNewHeading(cboHeading, ds, "", "E");
            }
            BudDS.HeadingRow hd = ds.Heading.FindByHeadingID(id);
            Assert.Equal("Utilities", hd.Heading);
            Assert.Equal("E", hd.PaymentTypeID);
            // Household already has Seq 1, so the new group is placed after it at 2.
            Assert.Equal(2, hd.Seq);
            // Both categories move to the new group, and GetCategoryRows finds them through the
            // relation.
            foreach (BudDS.CategoryRow ct in ds.Category)
                ct.HeadingID = id;
            Assert.Equal(new[] { "Power", "Rent" }, hd.GetCategoryRows().Select(c => c.Category).OrderBy(c => c));
        }

        // FrmImportNew.DoFind: a payment is found by part of its description within the dates,
        // one with the same text outside them is not, and Select hands the one found back.
        [Fact]
        public void FindMatchesPartOfDescriptionWithinTheDates()
        {
            BudDS ds = NewBudget();
            // Of the three payments, only this one both contains the search text and falls inside
            // the dates. The January payment has the same text but lies outside the range, and
            // Groceries lies inside it but has other text.
            BudDS.TranDetailRow march = AddPayment(ds, new DateTime(2024, 3, 10), "Electricity bill", -120f);
            AddPayment(ds, new DateTime(2024, 1, 10), "Electricity bill", -110f);
            AddPayment(ds, new DateTime(2024, 3, 12), "Groceries", -60f);
            ds.TranDetail.SwitchHandlersActive(true);
            using (FrmFind frm = new FrmFind(null, ds, new DateTime(2024, 3, 1), new DateTime(2024, 3, 31), true, false, true))
            {
                frm.SelectAccount(ds.Account.FindByAccountID(1));
                // Uppercase text from inside a word still finds "Electricity bill", so the match
                // ignores case and position.
                Find<TextBox>(frm, "txtText").Text = "TRICITY";
                // The search runs before the form is shown, and its count is already known here.
                frm.DoFind();
                Assert.Equal(1, frm.Count);
                frm.Show();
                Find<Button>(frm, "btnSelect").PerformClick();
                Assert.Equal(DialogResult.OK, frm.DialogResult);
                Assert.Same(march, frm.SelectedTranDetail);
            }
        }

        // UNextGraph.btnScale_Click: a fixed range set in FrmScale raises Automatic, and the graph
        // redrawn on it has that range on its vertical axis.
        [Fact]
        public void FixedScaleIsAppliedToTheGraphAxis()
        {
            BudDS ds = NewBudget();
            Panel pnl = new Panel { Name = "pnlScaleTest" };
            // The type is looked up by name in the interface assembly, and GetType returns null if
            // the name is wrong. GraphInterest is static, so it is invoked with no target.
            MethodInfo draw = typeof(FrmScale).Assembly.GetType("BudgetInterface.Graphs").GetMethod("GraphInterest");
            var points = new Dictionary<DateTime, float> { { new DateTime(2024, 1, 1), 100f }, { new DateTime(2024, 2, 1), 300f } };
            object[] args = { "Test", pnl, null, "$", new List<Dictionary<DateTime, float>> { points }, new List<string> { "Debt" },
                new List<System.Drawing.Color> { System.Drawing.Color.Red }, new DateRange(new DateTime(2024, 1, 1), new DateTime(2024, 3, 1)), new DateTime(2024, 1, 1) };
            // The third argument starts as null. The graph control the method gives back is
            // written into args[2], as reflection does for ref and out parameters.
            draw.Invoke(null, args);
            bool redrawn = false;
            using (FrmScale frm = new FrmScale())
            {
                // The redraw reuses args, so the control read back after the dialog closes is the
                // one drawn on the new scale.
                frm.Automatic += (s, e) => { redrawn = true; draw.Invoke(null, args); };
                frm.SetData(pnl, ds);
                frm.Show();
                // Unchecking Automatic makes the dialog take the typed range of 0 to 5000.
                Find<CheckBox>(frm, "cbxAutomatic").Checked = false;
                Find<TextBox>(frm, "txtMin").Text = "0";
                Find<TextBox>(frm, "txtMax").Text = "5000";
                Find<Button>(frm, "btnOK").PerformClick();
            }
            Assert.True(redrawn);
            ZedGraph.GraphPane pane = ((ZedGraph.ZedGraphControl)args[2]).GraphPane;
            Assert.Equal(0, pane.YAxis.Scale.Min);
            Assert.Equal(5000, pane.YAxis.Scale.Max);
        }
    }
}
