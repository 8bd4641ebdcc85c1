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
using Button = bi::System.Windows.Forms.Button;
using DataGridView = bi::System.Windows.Forms.DataGridView;
using DateTimePicker = bi::System.Windows.Forms.DateTimePicker;

namespace BudgetTests
{
    // Day-to-day jobs walked as a user walks them, from the main window on a small tracked budget:
    // a Cheque account reconciled at 1,000 and a Savings account at 5,000 thirteen days ago, groups
    // Income and Living, a salary of 2,500 monthly from ten days ahead and rent of 800 monthly from
    // five days ahead (both on Cheque), and Food and Repairs (irregular) with no budget items.
    // Dialogs are answered from timers.
    [Collection("UI")]
    public class DailyWalkTests : IDisposable
    {
        private static readonly DateTime Today = DateTime.Today;
        private static readonly string[] Used = { "OpenPreviousBudget", "ShowSituationAtstart", "NewFeatureShown", "AllowMultipleAccounts",
            "ShowCashFlowView", "ShowPayPeriodView", "ShowSplits", "FuturePayments", "SHowVsHistory", "LastBudgetFile" };
        private readonly Dictionary<string, object> saved = Used.ToDictionary(s => s, s => Settings[s]);
        private readonly string file = Path.Combine(Path.GetTempPath(), Guid.NewGuid() + ".wmb");
        private readonly FrmMain f;

        public DailyWalkTests()
        {
            Settings["OpenPreviousBudget"] = false;
            Settings["ShowSituationAtstart"] = false;
            Settings["NewFeatureShown"] = 100000;
            Settings["AllowMultipleAccounts"] = true;
            Settings["ShowCashFlowView"] = true;
            Settings["ShowPayPeriodView"] = true;
            Settings["ShowSplits"] = true;
            Settings["FuturePayments"] = true;
            Settings["SHowVsHistory"] = true;
            BudDS.CreateBudgetFile(file);
            BudDS ds = new BudDS(file, true);
            ds.CurrentSettings.HistoryMode = true;
            BudDS.AccountRow cheque = ds.Account.FindByAccountID(1);
            cheque.Account = "Cheque";
            cheque.ReconciledDate = Today.AddDays(-13);
            cheque.ReconciledBalance = 1000;
            BudDS.AccountRow savings = ds.Account.NewAccountRow();
            savings.Account = "Savings";
            savings.AccountTypeID = "B";
            savings.ReconciledDate = Today.AddDays(-13);
            savings.ReconciledBalance = 5000;
            ds.Account.AddAccountRow(savings);
            BudDS.HeadingRow income = AddHeading(ds, "Income", "A", 1);
            BudDS.HeadingRow living = AddHeading(ds, "Living", "E", 2);
            AddItem(ds, AddCategory(ds, "Salary", income, "R"), 2500, "M", Today.AddDays(10));
            AddItem(ds, AddCategory(ds, "Rent", living, "R"), -800, "M", Today.AddDays(5));
            AddCategory(ds, "Food", living, "R");
            AddCategory(ds, "Repairs", living, "I");
            ds.SaveDSAll();
            ds.Disconnect();
            f = new FrmMain();
            f.Show();
            Assert.True(f.OpenBudget(file, null));
            Application.DoEvents();
        }

        public void Dispose()
        {
            f.CloseBudget(false);
            f.Close();
            foreach (KeyValuePair<string, object> kv in saved)
                Settings[kv.Key] = kv.Value;
            Settings.Save();
            File.Delete(file);
        }

        // An item picked with the mouse from a drop-down list: the list opens, the item is chosen
        // and the list closes.
        private static void Pick(ListControl Combo, object Value)
        {
            PropertyInfo dropped = Combo.GetType().GetProperty("DroppedDown");
            Combo.Focus();
            dropped.SetValue(Combo, true, null);
            Combo.SelectedValue = Value;
            dropped.SetValue(Combo, false, null);
            Application.DoEvents();
        }

        private DataGridViewRow GridRow(PaymentScheduleGrid grid, BudDS.ScheduleDetailRow sd)
        {
            return grid.DataGrid.Rows.Cast<DataGridViewRow>().Single(r => ((DataRowView)r.DataBoundItem).Row == sd);
        }

        // Budget View, Food selected, Add: 100 out picked weekly from the list, next in two days.
        // The item pays weekly, and its row in the list shows the new period, the monthly amount
        // (100 x 52 / 12), the next date and the description.
        [Fact]
        public void BudgetItemAddedInTheEditorShowsItsPeriodInTheList()
        {
            View(f, "Budget View");
            f.BudgetForm.SelectCategory(Category(f, "Food"));
            On("FrmEditDefinition", frm =>
            {
                Control ctl = (Control)Field(frm, "ctlpaymentSchedule");
                Type(Find<TextBox>(ctl, "txtDescription"), "Groceries", Find<TextBox>(ctl, "txtAmountOut"));
                ListControl cboPeriodicity = Find<ListControl>(ctl, "cboPeriodicity");
                Type(Find<TextBox>(ctl, "txtAmountOut"), "100", cboPeriodicity);
                Pick(cboPeriodicity, "W");
                DateTimePicker next = Find<DateTimePicker>(ctl, "dtmNextDate");
                next.Focus();
                next.Value = Today.AddDays(2);
                Find<Button>(frm, "btnClose").PerformClick();
            });
            PaymentScheduleGrid grid = (PaymentScheduleGrid)Field(f.BudgetForm, "ctlpaymentScheduleGrid");
            Click(grid, "navAddNewItem");
            BudDS.ScheduleDetailRow sd = Category(f, "Food").GetScheduleDetailRows().Single();
            Assert.Equal("W", sd.ScheduleRow.Periodicity);
            Assert.Equal(Today.AddDays(2), sd.ScheduleRow.NextDate);
            DataGridViewRow row = GridRow(grid, sd);
            Assert.Equal("1 Week", row.Cells["FreqDescription"].Value);
            Assert.Equal(-433.33f, Convert.ToSingle(row.Cells["AmountPerPeriod"].Value), 2);
            Assert.Equal(Today.AddDays(2), row.Cells["NextDate"].Value);
            Assert.Equal("Groceries", row.Cells["colDescription"].Value);
            Assert.Equal(new[] { 2, 9, 16 }.Select(d => Today.AddDays(d)),
                Category(f, "Food").GetForecastRows().Select(fr => fr.TranDate).OrderBy(d => d).Take(3));
        }

        // Budget View, Rent's item edited, Split: in the parts list the second part's category
        // list opens on Rent, Food is picked for it with 200 out and the first part becomes 600.
        // The rent of 800 is then paid as 600 of Rent and 200 of Food.
        [Fact]
        public void BudgetItemSplitAcrossTwoCategoriesInThePartsList()
        {
            View(f, "Budget View");
            f.BudgetForm.SelectCategory(Category(f, "Rent"));
            object opened = null;
            On("FrmEditDefinition", frm =>
            {
                ((ToolStripItem)Field(frm, "btnSplit")).PerformClick();
                DataGridView grd = Find<DataGridView>((Control)Field(frm, "ctlpaymentSchedule"), "grdPayment");
                grd.Focus();
                grd.CurrentCell = grd.Rows[1].Cells["colCategory"];
                grd.BeginEdit(true);
                ListControl list = (ListControl)grd.EditingControl;
                opened = list.SelectedValue;
                list.SelectedValue = Category(f, "Food").CategoryID;
                grd.CurrentCell = grd.Rows[1].Cells["AmountOut"];
                grd.BeginEdit(true);
                grd.EditingControl.Text = "200";
                grd.CurrentCell = grd.Rows[0].Cells["AmountOut"];
                grd.BeginEdit(true);
                grd.EditingControl.Text = "600";
                grd.CurrentCell = grd.Rows[0].Cells["colCategory"];
                Find<Button>(frm, "btnClose").PerformClick();
            });
            Click(Field(f.BudgetForm, "ctlpaymentScheduleGrid"), "btnEdit");
            Assert.Equal(Category(f, "Rent").CategoryID, opened);
            BudDS.ScheduleDetailRow rent = Category(f, "Rent").GetScheduleDetailRows().Single();
            BudDS.ScheduleDetailRow food = Category(f, "Food").GetScheduleDetailRows().Single();
            Assert.Same(rent.ScheduleRow, food.ScheduleRow);
            Assert.Equal(-600f, rent.Amount);
            Assert.Equal(-200f, food.Amount);
            Assert.Equal(-200f, Category(f, "Food").GetForecastRows().OrderBy(fr => fr.TranDate).First().Amount);
        }

        // Budget View, Rent's item edited: only its next date is changed, from five days ahead to
        // twelve. Rent's forecasts move to the new date at once.
        [Fact]
        public void NextDateChangedInTheEditorMovesTheForecasts()
        {
            View(f, "Budget View");
            f.BudgetForm.SelectCategory(Category(f, "Rent"));
            On("FrmEditDefinition", frm =>
            {
                DateTimePicker next = Find<DateTimePicker>((Control)Field(frm, "ctlpaymentSchedule"), "dtmNextDate");
                next.Focus();
                next.Value = Today.AddDays(12);
                Find<Button>(frm, "btnClose").PerformClick();
            });
            Click(Field(f.BudgetForm, "ctlpaymentScheduleGrid"), "btnEdit");
            Assert.Equal(Today.AddDays(12), Category(f, "Rent").GetForecastRows().Min(fr => fr.TranDate));
        }

        // Accounting View, Cheque (1,000, nothing paid since), recent balance dated today and set
        // to 990: the balance today is 990, and so is the balance the forecasts go on from (the
        // balance at the end of the forecasts is 990 + 3 x 2,500 - 3 x 800 in the 94 days ahead).
        [Fact]
        public void RecentBalanceIsWhereTheForecastBalancesStart()
        {
            View(f, "Accounting View");
            BudDS.AccountRow cheque = f.CurrentDS.Account.FindByAccountID(1);
            f.ViewAccount(cheque);
            Application.DoEvents();
            AccountControl ctl = (AccountControl)Field(f.AccountingForm, "ctlAccountControl");
            CheckBox dated = Find<CheckBox>(ctl, "cbxBalanceDate");
            dated.Focus();
            dated.Checked = true;
            TextBox txt = Find<TextBox>(ctl, "txtRecentBalance");
            txt.Focus();
            txt.Text = "990";
            typeof(Control).GetMethod("OnKeyDown", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(txt, new object[] { new KeyEventArgs(Keys.Return) });
            Application.DoEvents();
            Assert.Equal(Today, cheque.LastKnownDate);
            Assert.Equal(990f, cheque.BalanceToDate);
            DateTime end = Today.AddDays(94);
            Assert.Equal(3, cheque.GetForecastRows().Count(fr => fr.Amount == 2500 && fr.TranDate < end));
            Assert.Equal(990f + 3 * 2500 - 3 * 800, f.CurrentDS.Account.GetOpenBalance(new List<BudDS.AccountRow> { cheque }, end));
        }
    }
}
