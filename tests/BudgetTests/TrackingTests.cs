extern alias bi;

using System;
using System.Collections.Generic;
using System.Configuration;
using System.Data;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using BudgetBusiness;
using BudgetInterface;
using Xunit;
using static BudgetTests.UiTest;
using DataGridView = bi::System.Windows.Forms.DataGridView;

namespace BudgetTests
{
    // What the views total, on a budget opened as Program.Main opens one. The budget keeps history;
    // it was last planned three months ago, so opening it generates the payments since then and
    // what was budgetted for them: Food's monthly 100 from two months ago, and the monthly salary
    // of 2,500, rent of 800 and savings of 200, next due on the budget date (the first of next
    // month). A one-off repair of 300 is due within the three months ahead.
    [Collection("UI")]
    public class TrackingTests : IDisposable
    {
        private static readonly DateTime Today = DateTime.Today;
        private static readonly DateTime BudgetDate = Today.AddDays(1 - Today.Day).AddMonths(1);
        private static readonly string[] Used = { "OpenPreviousBudget", "ShowSituationAtstart", "NewFeatureShown", "LastBudgetFile",
            "ShowSceduled", "ReportPerBudgetPeriod", "TrackingGraphIndex", "ExcludeOneOff" };
        private readonly Dictionary<string, object> saved = Used.ToDictionary(s => s, s => Settings[s]);
        private readonly string file = Path.Combine(Path.GetTempPath(), Guid.NewGuid() + ".wmb");
        private FrmMain f;

        public TrackingTests()
        {
            Settings["OpenPreviousBudget"] = false;
            Settings["ShowSituationAtstart"] = false;
            Settings["NewFeatureShown"] = 100000;
            Settings["ShowSceduled"] = true;
            Settings["ReportPerBudgetPeriod"] = false;
            Settings["TrackingGraphIndex"] = 0;
            Settings["ExcludeOneOff"] = false;
        }

        public void Dispose()
        {
            if (f != null)
            {
                f.CloseBudget(false);
                f.Close();
            }
            foreach (KeyValuePair<string, object> kv in saved)
                Settings[kv.Key] = kv.Value;
            Settings.Save();
            File.Delete(file);
        }

        private void Open(bool AverageBudget)
        {
            BudDS.CreateBudgetFile(file);
            BudDS ds = new BudDS(file, true);
            BudDS.SettingsRow st = ds.CurrentSettings;
            st.HistoryMode = true;
            st.UpdatePlanning = false;
            st.GeneratedDate = Today.AddMonths(-3);
            st.BudgetDate = BudgetDate;
            st.nMonthsAhead = 3;
            st.nMonthsHistory = 3;
            st.BudgetPeriodicityID = "M";
            st.AverageBudget = AverageBudget;
            BudDS.HeadingRow living = AddHeading(ds, "Living", "E");
            BudDS.HeadingRow income = AddHeading(ds, "Income", "A");
            AddItem(ds, AddCategory(ds, "Food", living, "R"), -100, "M", Today.AddMonths(-2));
            AddItem(ds, AddCategory(ds, "Rent", living, "R"), -800, "M", BudgetDate);
            AddItem(ds, AddCategory(ds, "Savings", living, "U"), -200, "M", BudgetDate);
            AddItem(ds, AddCategory(ds, "Repairs", living, "I"), -300, "O", BudgetDate.AddDays(10));
            AddItem(ds, AddCategory(ds, "Salary", income, "R"), 2500, "M", BudgetDate);
            ds.SaveDSAll();
            ds.Disconnect();
            f = new FrmMain();
            f.Show();
            Assert.True(f.OpenBudget(file, null));
            Application.DoEvents();
        }

        private static BudDS.HeadingRow AddHeading(BudDS ds, string Heading, string PaymentTypeID)
        {
            BudDS.HeadingRow hr = ds.Heading.NewHeadingRow();
            hr.Heading = Heading;
            hr.PaymentTypeID = PaymentTypeID;
            hr.Seq = (byte)ds.Heading.Rows.Count;
            ds.Heading.AddHeadingRow(hr);
            return hr;
        }

        private string Status(string Label)
        {
            return ((ToolStripItem)Field(f, Label)).Text;
        }

        // Food's latest payment recorded at 110: the Tracking View sets Food's payments against
        // what was budgetted for the same dates, 10 over the 300 budgetted.
        [Fact]
        public void RecordedPaymentAboveItsBudgetShowsOverInTheTrackingView()
        {
            Open(false);
            Category(f, "Food").GetTranDetailRows().OrderBy(td => td.TranDate).Last().Amount = -110;
            View(f, "Tracking View");
            f.TrackingForm.SelectCategory(Category(f, "Food"));
            Application.DoEvents();
            Assert.Equal("History: 3% Over", ((Label)f.TrackingForm.Controls.Find("lblPct", true).First()).Text);
            Assert.EndsWith(": History $310 vs $300 scheduled (3% Over)", Status("lblStatus"));
        }

        // The Scheduled Payments tab of the Tracking View, Food selected: what was budgetted on
        // each date Food's payments were generated for, as the budget item set it.
        [Fact]
        public void ScheduledPaymentsTabListsWhatWasBudgettedForTheTrackedDates()
        {
            Open(false);
            View(f, "Tracking View");
            f.TrackingForm.SelectCategory(Category(f, "Food"));
            Application.DoEvents();
            DataGridView grd = ((PaymentBudgettedGrid)Field(f.TrackingForm, "ctlpaymentBudgettedGrid")).DataGrid;
            BudDS.BudgettedRow[] rows = grd.Rows.Cast<DataGridViewRow>().Select(r => (BudDS.BudgettedRow)((DataRowView)r.DataBoundItem).Row).ToArray();
            Assert.Equal(Category(f, "Food").GetTranDetailRows().Select(td => td.TranDate).OrderBy(d => d),
                rows.Select(br => br.TranDate).OrderBy(d => d));
            Assert.Equal(new[] { Today.AddMonths(-2), Today.AddMonths(-1), Today }, rows.Select(br => br.TranDate).OrderBy(d => d));
            Assert.All(rows, br => Assert.Equal(-100f, br.Amount));
        }

        // Tracking View on Food with data from a month ago; Data from moved back to the first
        // history month (Customise regenerates from there): Food's payment of three months ago is
        // generated, the Scheduled Payments tab lists what was budgetted on each of Food's payment
        // days and the graph sets Food's history against what was scheduled per pay period.
        [Fact]
        public void PaymentsRegeneratedFromAnEarlierDataDateAreListedAsScheduled()
        {
            Open(false);
            f.CurrentDS.Settings[0].FirstDataDate = Today.AddMonths(-1);
            View(f, "Tracking View");
            f.TrackingForm.SelectCategory(Category(f, "Food"));
            f.CurrentDS.Settings[0].FirstDataDate = Today.AddMonths(-3).AddDays(1 - Today.AddMonths(-3).Day);
            f.ApplyBudget(false, null, null, null, 0, true);
            Application.DoEvents();
            DataGridView grd = ((PaymentBudgettedGrid)Field(f.TrackingForm, "ctlpaymentBudgettedGrid")).DataGrid;
            List<DateTime> dates = Category(f, "Food").GetTranDetailRows().Select(td => td.TranDate).OrderBy(d => d).ToList();
            Assert.Equal(4, dates.Count);
            Assert.Equal(dates, grd.Rows.Cast<DataGridViewRow>().Select(r => ((BudDS.BudgettedRow)((DataRowView)r.DataBoundItem).Row).TranDate).OrderBy(d => d));
            Assert.Contains(((ZedGraph.ZedGraphControl)Field(f.TrackingForm, "CurrentGraph")).GraphPane.CurveList, c => c.Label.Text == "Scheduled" && c.Points.Count > 0);
        }

        // Data from today, as a bank statement imported today sets it (partway through the month,
        // so no whole history month yet): the Tracking View and the Situation open, and the
        // Recorded Payments list holds today's payment.
        [Fact]
        public void TrackingViewAndSituationOpenWithDataFromPartwayThroughTheMonth()
        {
            Open(false);
            f.CurrentDS.Settings[0].FirstDataDate = Today;
            View(f, "Tracking View");
            Assert.Equal(Today, f.CurrentDS.CurrentSettings.MonthDates(false, false)[0]);
            DataGridView grd = f.TrackingForm.ctlHistory.DataGrid;
            Assert.Contains(grd.Rows.Cast<DataGridViewRow>(), r => ((BudDS.TranDetailRow)((DataRowView)r.DataBoundItem).Row).TranDate == Today);
            On("FrmSituation", frm => frm.Close());
            f.GetType().GetMethod("ShowSituation", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(f, null);
            Check();
        }

        // A right click on All Categories in the Tracking View's category tree opens the tree's
        // menu, with the reports for all categories.
        [Fact]
        public void TrackingTreeRootMenuOpens()
        {
            Open(false);
            View(f, "Tracking View");
            CategoryTreeControl tree = (CategoryTreeControl)Field(f.TrackingForm, "ctlCategoryTree");
            TreeView nodes = (TreeView)Field(tree, "tvwCategoryTree");
            ContextMenuStrip menu = (ContextMenuStrip)Field(tree, "cmnu");
            System.Drawing.Rectangle root = nodes.Nodes[0].Bounds;
            MouseClick(nodes, new System.Drawing.Point(root.X + root.Width / 2, root.Y + root.Height / 2), true);
            Assert.True(menu.Visible);
            Assert.Equal("Tracking Report - All Categories", ((ToolStripItem)Field(tree, "cmnuTrackingReport")).Text);
            menu.Close();
        }

        // A report's SAVINGS section takes the recorded payments as Recorded: Savings' payments (50
        // put in yesterday with those generated), nothing of Food's.
        [Fact]
        public void RecordedSavingsAreThePaymentsOfTheSavingCategories()
        {
            Open(false);
            f.CurrentDS.Transaction.AddTransaction(EPaymentType.Expenses, Category(f, "Savings").CategoryID, false, 1, Today.AddDays(-1), -50);
            float saved = f.CurrentDS.TranDetail.Select("CategoryID=" + Category(f, "Savings").CategoryID).Sum(r => ((BudDS.TranDetailRow)r).Amount);
            List<DateTime> dates = new List<DateTime> { Today.AddMonths(-3), Today.AddDays(1) };
            float[] meta = null;
            bool valid = false;
            Assert.Equal(0f, Category(f, "Food").CalcActualTotals(dates, 0, ref meta, DateTime.MinValue, EDataType.Recorded, ref valid, "", -1));
            Assert.False(valid);
            Assert.Equal(saved, Category(f, "Savings").CalcActualTotals(dates, 0, ref meta, DateTime.MinValue, EDataType.Recorded, ref valid, "", -1));
            Assert.True(saved <= -50);
        }

        // Snapshot budget: the Budget View's status gives the budget per month at the budget date,
        // income - expenses - savings (the one-off is not in a budget per month), and that of the
        // category selected.
        [Fact]
        public void BudgetViewStatusGivesTheBudgetPerPeriodAtTheBudgetDate()
        {
            Open(false);
            View(f, "Budget View");
            Assert.Equal("2,500 - 900 - 200 = $1,400", Status("lblStatus2"));
            f.BudgetForm.SelectCategory(Category(f, "Rent"));
            Application.DoEvents();
            Assert.Equal("Rent: -$800", Status("lblStatus"));
        }

        // Average budget: the budget per month averaged over the three months ahead, the one-off
        // repair spread over them (100 a month), overall and for the category selected.
        [Fact]
        public void BudgetViewStatusGivesTheBudgetPerPeriodAveragedOverTheMonthsAhead()
        {
            Open(true);
            View(f, "Budget View");
            Assert.Equal("2,500 - 1,000 - 200 = $1,300", Status("lblStatus2"));
            f.BudgetForm.SelectCategory(Category(f, "Repairs"));
            Application.DoEvents();
            Assert.Equal("Repairs: -$100", Status("lblStatus"));
        }
    }
}
