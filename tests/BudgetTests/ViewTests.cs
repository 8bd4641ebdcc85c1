extern alias bi;

using System;
using System.Collections.Generic;
using System.Configuration;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using BudgetBusiness;
using BudgetInterface;
using Xunit;
using static BudgetTests.UiTest;
using Button = bi::System.Windows.Forms.Button;
using NumericUpDown = bi::System.Windows.Forms.NumericUpDown;
using DataGridView = bi::System.Windows.Forms.DataGridView;
using DateTimePicker = bi::System.Windows.Forms.DateTimePicker;
using TabControl = bi::System.Windows.Forms.TabControl;

namespace BudgetTests
{
    // The views of the main window on a small budget opened as Program.Main opens one, driven as a
    // user drives them; dialogs are answered from timers. The budget: a main account reconciled at
    // 1,000 ten days ago, rent of 800 monthly from five days ahead, groceries of 100 weekly from
    // twenty days ago (generated up to today), a salary of 2,500 monthly from ten days ahead, an
    // unconfirmed repair of 120 two days ago (an irregular category) and a confirmed grocery payment
    // of 45 yesterday.
    [Collection("UI")]
    public class ViewTests : IDisposable
    {
        private static readonly DateTime Today = DateTime.Today;
        private static readonly string[] Used = { "OpenPreviousBudget", "ShowSituationAtstart", "NewFeatureShown", "AllowMultipleAccounts",
            "ShowCashFlowView", "ShowPayPeriodView", "ShowSceduled", "PlanningColumns", "LastBudgetFile", "NewBudgetTemplate",
            "AllowScenarios", "ShowOptions", "ShowOptionsOnly", "Payees", "AllowDebts", "ShowBudgetGraph", "ReportPerBudgetPeriod", "RemindRegular", "CategoryOutlineBudget", "UseColorCoding" };
        private readonly Dictionary<string, object> saved = Used.ToDictionary(s => s, s => Settings[s]);
        private readonly string file = Path.Combine(Path.GetTempPath(), Guid.NewGuid() + ".wmb");
        private readonly FrmMain f;

        public ViewTests()
        {
            Settings["OpenPreviousBudget"] = false;
            Settings["ShowSituationAtstart"] = false;
            Settings["NewFeatureShown"] = 100000;
            Settings["AllowMultipleAccounts"] = true;
            Settings["ShowCashFlowView"] = true;
            Settings["ShowPayPeriodView"] = false;
            Settings["ShowSceduled"] = false;
            Settings["PlanningColumns"] = null;
            Settings["AllowDebts"] = false;
            BudDS.CreateBudgetFile(file);
            BudDS ds = new BudDS(file, true);
            ds.CurrentSettings.HistoryMode = true;
            ds.CurrentSettings.GeneratedDate = Today.AddDays(-21);
            BudDS.AccountRow main = ds.Account.FindByAccountID(1);
            main.ReconciledDate = Today.AddDays(-10);
            main.ReconciledBalance = 1000;
            BudDS.HeadingRow living = AddHeading(ds, "Living", "E", 1);
            BudDS.HeadingRow income = AddHeading(ds, "Income", "A", 2);
            AddItem(ds, AddCategory(ds, "Rent", living, "R"), -800, "M", Today.AddDays(5));
            BudDS.CategoryRow food = AddCategory(ds, "Food", living, "R");
            AddItem(ds, food, -100, "W", Today.AddDays(-20));
            AddItem(ds, AddCategory(ds, "Salary", income, "R"), 2500, "M", Today.AddDays(10));
            ds.Transaction.AddTransaction(EPaymentType.Expenses, AddCategory(ds, "Repairs", living, "I").CategoryID, false, 1, Today.AddDays(-2), -120);
            ds.Transaction.AddTransaction(EPaymentType.Expenses, food.CategoryID, false, 1, Today.AddDays(-1), -45).TransactionRow.TranStatusID = "C";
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
            // Group colour swatches stay in the program's shared image strip, which a new start
            // begins without.
            while (UI.imageList.Images.Count > 25)
                UI.imageList.Images.RemoveAt(25);
        }

        // Tools > Edit Categories, Add "Petrol" in the categories of the selected group, Close.
        private void AddPetrolInEditCategories()
        {
            On("FrmHeadings", frm =>
            {
                On("FrmNewCategory", nc =>
                {
                    Find<TextBox>(nc, "txtName").Text = "Petrol";
                    Find<Button>(nc, "btnOK").PerformClick();
                });
                ((ToolStripItem)Field(frm, "btnAddCategory")).PerformClick();
                frm.Close();
            });
            f.EditCategories(-1);
            Application.DoEvents();
            Check();
        }

        // Budget View, the group Living selected, then Tools > Edit Categories, Rent renamed
        // "Housing": the Budget View's rows already there show Rent's item under its new name.
        [Fact]
        public void CategoryRenamedShowsByItsNewNameInTheBudgetViewRows()
        {
            View(f, "Budget View");
            TreeView tree = (TreeView)Field(f.BudgetForm.ctlCategoryTree, "tvwCategoryTree");
            tree.SelectedNode = Nodes(tree.Nodes).Single(n => n.Text == "Living");
            Application.DoEvents();
            On("FrmHeadings", frm =>
            {
                DataGridView cats = Find<DataGridView>(frm, "grdCategory");
                cats.CurrentCell = cats.Rows.Cast<DataGridViewRow>().Single(r => (string)r.Cells["Category"].Value == "Rent").Cells["Category"];
                cats.BeginEdit(true);
                TypeKeys(cats.EditingControl, "Housing");
                cats.EndEdit();
                frm.Close();
            });
            f.EditCategories(Category(f, "Rent").HeadingID);
            Application.DoEvents();
            Check();
            DataGridView grd = ((PaymentScheduleGrid)Field(f.BudgetForm, "ctlpaymentScheduleGrid")).DataGrid;
            Assert.Contains("Housing", grd.Rows.Cast<DataGridViewRow>().Select(r => r.Cells["colCategory"].FormattedValue));
        }

        // Tools > Edit Categories, Add in the categories of the selected group: the new category is
        // in the Budget View's outline, in its group.
        [Fact]
        public void CategoryAddedInEditCategoriesShowsInTheBudgetViewTree()
        {
            AddPetrolInEditCategories();
            TreeView tree = (TreeView)Field(f.BudgetForm.ctlCategoryTree, "tvwCategoryTree");
            TreeNode petrol = Nodes(tree.Nodes).Single(n => n.Text == "Petrol");
            Assert.Equal("Living", petrol.Parent.Text);
        }

        // Budget View, its outline's node of that text clicked, or right-clicked for its menu.
        private TreeView ClickInOutline(string Text, bool Right)
        {
            View(f, "Budget View");
            TreeView tree = (TreeView)Field(f.BudgetForm.ctlCategoryTree, "tvwCategoryTree");
            MouseClick(tree, Nodes(tree.Nodes).Single(n => n.Text == Text).Bounds.Location + new System.Drawing.Size(60, 4), Right);
            return tree;
        }

        // Budget View, the outline's INCOME double-clicked (a payment type opens no dialog), then
        // Living clicked: the view shows Living (before, the double-click left the view switched off).
        [Fact]
        public void PaymentTypeDoubleClickedLeavesTheBudgetViewFollowingTheOutline()
        {
            TreeView tree = ClickInOutline("INCOME", false);
            f.BudgetForm.ctlCategoryTree.GetType().GetMethod("tvwCategoryTree_DoubleClick", BindingFlags.NonPublic | BindingFlags.Instance)
                .Invoke(f.BudgetForm.ctlCategoryTree, new object[] { tree, EventArgs.Empty });
            ClickInOutline("Living", false);
            Assert.Equal("Living", ((Label)Field(f.BudgetForm, "lblCategory")).Text);
        }

        // A saved group with no categories, "Gifts", right-clicked in the outline, Delete: it leaves
        // the outline at once (before, it stayed, and a second Delete of it threw).
        [Fact]
        public void EmptyGroupDeletedFromTheOutlineLeavesIt()
        {
            AddHeading(f.CurrentDS, "Gifts", "A", 3);
            f.SaveBudget();
            f.CurrentDS.Heading.NotifyChange();
            TreeView tree = ClickInOutline("Gifts", true);
            Click(f.BudgetForm.ctlCategoryTree, "deleteToolStripMenuItem");
            Assert.DoesNotContain(Nodes(tree.Nodes), n => n.Text == "Gifts");
        }

        // The budget averaged over the future, a new Income category of 500 a month, not yet saved,
        // beside Salary's 2,500: the budget pie's Income slice counts it (before, it was left out).
        [Fact]
        public void UnsavedIncomeCategoryCountsInTheBudgetPie()
        {
            BudDS ds = f.CurrentDS;
            ds.Settings[0].AverageBudget = true;
            Func<double> income = () =>
            {
                UI.GetBudgetTotals(ds, ds.Settings[0].BudgetDate, out List<double> slices, out List<string> groups, out _, out _, out _, out _);
                return slices[groups.IndexOf("Income")];
            };
            double salary = income();
            AddItem(ds, AddCategory(ds, "Bonus", Category(f, "Salary").HeadingRow, "R"), 500, "M", Today.AddDays(10));
            Assert.Equal(salary * 3000 / 2500, income(), 2);
        }

        // Colours for the groups on, the outline's Income group right-clicked, Delete, OK: the
        // outline is drawn again without it (before, the deleted group's colour threw).
        [Fact]
        public void GroupDeletedFromTheOutlineWithColoursOn()
        {
            Settings["UseColorCoding"] = true;
            TreeView tree = ClickInOutline("Income", true);
            On("MessageBoxForm", msg => msg.DialogResult = DialogResult.OK);
            Click(f.BudgetForm.ctlCategoryTree, "deleteToolStripMenuItem");
            Assert.DoesNotContain(Nodes(tree.Nodes), n => n.Text == "Income");
        }

        // Tools > Edit Categories > Payees, "(None)" selected, Delete: it is kept, with a word.
        [Fact]
        public void NoPayeeIsKeptWhenDeletedInPayees()
        {
            BudDS.PartyRow none = f.CurrentDS.Party.FindByPartyID(0);
            bool told = false;
            On("FrmHeadings", frm =>
            {
                On("FrmParties", fp =>
                {
                    On("MessageBoxForm", msg => { told = true; msg.DialogResult = DialogResult.OK; });
                    bi::System.Windows.Forms.BindingSource bsc = (bi::System.Windows.Forms.BindingSource)Field(fp, "bscParty");
                    bsc.Position = bsc.Find("PartyID", none.PartyID);
                    Click(fp, "btnDelete");
                    fp.Close();
                });
                Click(frm, "btnPayees");
                frm.Close();
            });
            f.EditCategories(-1);
            Application.DoEvents();
            Check();
            Assert.True(told);
            Assert.Equal(System.Data.DataRowState.Unchanged, none.RowState);
        }

        // Budget View with an item's amount cell in edit mode, then a category added in Tools > Edit
        // Categories: the outline is rebuilt and the list refiltered without writing the unchanged
        // cell back, so no item changes and nothing regenerates (before, every refilter wrote the
        // cell the grid opened and regenerated, and re-entered the refresh).
        [Fact]
        public void EditCategoriesWithAnItemCellInEditModeRegeneratesNothing()
        {
            View(f, "Budget View");
            DataGridView grd = (DataGridView)Field(Field(f.BudgetForm, "ctlpaymentScheduleGrid"), "grdSchedule");
            grd.CurrentCell = grd.Rows[0].Cells["AmountOut"];
            grd.BeginEdit(false);
            int regenerations = 0, writes = 0;
            ((ToolStripItem)Field(f, "lblStatus")).TextChanged += (s, e) => regenerations += ((ToolStripItem)s).Text == "Regenerating..." ? 1 : 0;
            // Item writes that go on without end are refused here, so such a loop fails rather than hangs.
            f.CurrentDS.ScheduleDetail.ColumnChanging += (s, e) =>
            {
                if (++writes > 30)
                    throw new InvalidOperationException("Writing items without end");
            };
            AddPetrolInEditCategories();
            Assert.Equal(0, regenerations);
            TreeView tree = (TreeView)Field(f.BudgetForm.ctlCategoryTree, "tvwCategoryTree");
            Assert.Contains(Nodes(tree.Nodes), n => n.Text == "Petrol");
        }

        // File > New with no template: a blank budget, in a new file whose name is given.
        private string NewBlankBudget()
        {
            string blank = Path.Combine(Path.GetTempPath(), Guid.NewGuid() + ".wmb");
            Settings["NewBudgetTemplate"] = "";
            f.CloseBudget(false);
            Assert.True(f.NewBudget(blank));
            return blank;
        }

        // File > New (a blank budget), Tools > Edit Categories, group Add, OK with no name (the
        // dialog stays open), then "Household" typed, then category Add with "Rent" typed in it:
        // the group grid counts the group, the category grid lists the category at once, and the
        // category is in the Budget View's outline under it.
        [Fact]
        public void GroupAndCategoryAddedToANewBudget()
        {
            string blank = NewBlankBudget();
            Application.DoEvents();
            string groups = null, cats = null;
            bool stillOpen = false;
            On("FrmHeadings", frm =>
            {
                On("FrmNewHeading", nh =>
                {
                    Find<Button>(nh, "btnOK").PerformClick();
                    Timer later = new Timer { Interval = 300 };
                    later.Tick += (s, e) =>
                    {
                        later.Dispose();
                        stillOpen = nh.Visible;
                        if (!stillOpen)
                            return;
                        Guard(nh, () =>
                        {
                            TypeKeys(Find<TextBox>(nh, "txtHeading"), "Household");
                            Find<Button>(nh, "btnOK").PerformClick();
                        });
                    };
                    later.Start();
                });
                Click(frm, "btnAddHeading");
                groups = ((ToolStripItem)Field(frm, "bindingNavigatorCountItem")).Text;
                On("FrmNewCategory", nc =>
                {
                    TypeKeys(Find<TextBox>(nc, "txtName"), "Rent");
                    Find<Button>(nc, "btnOK").PerformClick();
                });
                Click(frm, "btnAddCategory");
                cats = ((ToolStripItem)Field(frm, "toolStripLabel1")).Text + ": "
                    + string.Join(",", Find<DataGridView>(frm, "grdCategory").Rows.Cast<DataGridViewRow>().Select(r => r.Cells["Category"].Value));
                frm.Close();
            });
            f.EditCategories(-1);
            Application.DoEvents();
            Check();
            Assert.True(stillOpen);
            Assert.StartsWith("1 ", groups);
            Assert.Equal("1 Categories: Rent", cats);
            TreeView tree = (TreeView)Field(f.BudgetForm.ctlCategoryTree, "tvwCategoryTree");
            Assert.Equal("Household", Nodes(tree.Nodes).Single(n => n.Text == "Rent").Parent.Text);
            f.CloseBudget(false);
            File.Delete(blank);
        }

        // Tools > Edit Categories, Food (a budget item and a confirmed payment) deleted, OK to both
        // questions: one Delete takes Food and what belongs to it; saved and read back, none is left.
        [Fact]
        public void CategoryDeletedInOneGoWithItsItemAndPayment()
        {
            BudDS.CategoryRow food = Category(f, "Food");
            short id = food.CategoryID;
            On("FrmHeadings", frm =>
            {
                On("MessageBoxForm", ask =>
                {
                    On("MessageBoxForm", sure => sure.DialogResult = DialogResult.OK);
                    ask.DialogResult = DialogResult.OK;
                });
                bi::System.Windows.Forms.BindingSource bsc = (bi::System.Windows.Forms.BindingSource)Field(frm, "bscHeadingCategory");
                bsc.Position = bsc.Find("Category", "Food");
                Click(frm, "btnDeleteCategory");
                frm.Close();
            });
            f.EditCategories(food.HeadingID);
            Application.DoEvents();
            Check();
            f.SaveBudget();
            f.CloseBudget(false);
            BudDS ds = new BudDS(file, true);
            Assert.Null(ds.Category.FindByCategoryID(id));
            Assert.Empty(ds.ScheduleDetail.Select("CategoryID=" + id));
            Assert.Empty(ds.TranDetail.Select("CategoryID=" + id));
            ds.Disconnect();
        }

        // The budget item editor, as it opens: the amount out typed, monthly, Close.
        private static void OnItemEditorMonthly(string AmountOut)
        {
            On("FrmEditDefinition", frm =>
            {
                Control ctl = (Control)Field(frm, "ctlpaymentSchedule");
                ListControl cboPeriodicity = Find<ListControl>(ctl, "cboPeriodicity");
                Type(Find<TextBox>(ctl, "txtAmountOut"), AmountOut, cboPeriodicity);
                cboPeriodicity.SelectedValue = "M";
                Find<Button>(frm, "btnClose").PerformClick();
            });
        }

        // Budget View, Food selected, Add: an item of 60 a month from the editor is in the Cash Flow
        // View's Food row, in the month of its first payment.
        [Fact]
        public void BudgetItemForecastShowsInTheCashFlowView()
        {
            View(f, "Budget View");
            f.BudgetForm.SelectCategory(Category(f, "Food"));
            OnItemEditorMonthly("60");
            Click(Field(f.BudgetForm, "ctlpaymentScheduleGrid"), "navAddNewItem");
            BudDS.ForecastRow first = Category(f, "Food").GetForecastRows().Where(fr => fr.Amount == -60).OrderBy(fr => fr.TranDate).First();

            View(f, "Cash Flow View");
            Cashflow cf = f.SpreadsheetForm.ctlCashflow;
            DataGridView grd = (DataGridView)Field(cf, "grdSpreadsheet");
            int col = cf.CurrentPlanningPeriods.FindLastIndex(d => d <= first.TranDate);
            DateTime from = cf.CurrentPlanningPeriods[col], to = cf.CurrentPlanningPeriods[col + 1];
            float expected = -Category(f, "Food").GetForecastRows().Where(fr => fr.TranDate >= from && fr.TranDate < to).Sum(fr => fr.Amount);
            // Period columns start after Group, Color, Category and Total.
            DataGridViewRow food = grd.Rows.Cast<DataGridViewRow>().Single(r => Convert.ToString(r.Cells[2].Value) == "Food");
            Assert.Equal(expected, Convert.ToSingle(food.Cells[4 + col].Value));
        }

        // Cash Flow View with All Accounts, a cell of the period holding a payment of today
        // clicked: the status gives the same net as the grid's Income - Expenses row.
        [Fact]
        public void CashFlowStatusWithAllAccountsGivesTheGridsNet()
        {
            f.CurrentDS.Transaction.AddTransaction(EPaymentType.Expenses, Category(f, "Food").CategoryID, false, 1, Today, -30);
            View(f, "Cash Flow View");
            Cashflow cf = f.SpreadsheetForm.ctlCashflow;
            DataGridView grd = (DataGridView)Field(cf, "grdSpreadsheet");
            int col = 4 + cf.CurrentPlanningPeriods.FindLastIndex(d => d <= Today);
            MouseClick(grd, grd.GetCellDisplayRectangle(col, 3, false).Location + new System.Drawing.Size(5, 5), false);
            Assert.Equal(col, grd.CurrentCell.ColumnIndex);
            string status = ((ToolStripItem)Field(f, "lblStatus1")).Text;
            Assert.EndsWith(" = $" + Convert.ToSingle(grd[col, 3].Value).ToString("#,##0"), status);
        }

        // Cash Flow View open, File > Backup, Rent's amount changed and saved, File > Restore from
        // Backup: no message and no error; the Cash Flow View shows the budget restored.
        [Fact]
        public void RestoringABackupWithTheCashFlowViewOpenGivesNoError()
        {
            View(f, "Cash Flow View");
            PressKey(Find<DataGridView>(f.SpreadsheetForm, "grdSpreadsheet"), Keys.End);
            f.BackupBudget();
            Category(f, "Rent").GetScheduleDetailRows()[0].Amount = -900;
            f.SaveBudget();
            List<string> messages = null;
            Assert.Empty(Unhandled(() => messages = Answering(() => Click(f, "restoreToolStripMenuItem"))));
            Assert.Equal(new[] { "Restore from Backup" }, messages);
            Assert.Equal(-800f, Category(f, "Rent").GetScheduleDetailRows()[0].Amount);
            View(f, "Cash Flow View");
            Assert.Same(f.CurrentDS, Field(f.SpreadsheetForm, "CurrentDS"));
        }

        // Cash Flow View, its Customise: "The Cash Flow view" unticked, Close: the view is closed
        // with the dialog, and the strip marks the view then shown.
        [Fact]
        public void CashFlowViewUntickedInItsOwnCustomiseCloses()
        {
            View(f, "Cash Flow View");
            On("FrmBudgetSetting", dlg =>
            {
                Find<CheckBox>(dlg, "showCashFlowView").Checked = false;
                dlg.Close();
            });
            Find<Button>(f.SpreadsheetForm, "btnAppearance").PerformClick();
            Application.DoEvents();
            Check();
            Assert.Null(f.SpreadsheetForm);
            Assert.Equal(new[] { "Budget View", "Accounting View", "Tracking View" }, Find<TabControl>(f, "tabViews").TabPages.Cast<TabPage>().Select(tp => tp.Text));
            Assert.Equal(f.ActiveMdiChild.Text, Find<TabControl>(f, "tabViews").SelectedTab.Text);
        }

        // Customise, the pay period count's up arrow clicked once: the count goes up by one.
        [Fact]
        public void PayPeriodCountsArrowAppliesTheCount()
        {
            int before = f.CurrentDS.CurrentSettings.nPeriods;
            On("FrmBudgetSetting", dlg =>
            {
                Control arrows = Find<NumericUpDown>(dlg, "nPeriodsNumericUpDown").Controls.Cast<Control>().Single(c => !(c is TextBox));
                MouseClick(arrows, new System.Drawing.Point(arrows.Width / 2, arrows.Height / 4), false);
                dlg.Close();
            });
            f.Customise();
            Check();
            Assert.Equal(before + 1, f.CurrentDS.CurrentSettings.nPeriods);
        }

        // Accounting View, the main account selected, Add: a payment of 45 entered in the payment
        // editor takes 45 off the account's balance.
        [Fact]
        public void PaymentRecordedInTheAccountingViewChangesItsBalance()
        {
            View(f, "Accounting View");
            BudDS.AccountRow main = f.CurrentDS.Account.FindByAccountID(1);
            ((AccountTreeControl)Field(f.AccountingForm, "ctlAccountTree")).SelectNodeWithTag(main);
            Application.DoEvents();
            ToolStripItem total = (ToolStripItem)Field(Field(f.AccountingForm, "ctlAccountControl"), "lblTotal");
            float before = main.BalanceToDate;
            Assert.EndsWith(before.ToString("#,##0.00"), total.Text);
            On("FrmEditPayment", frm =>
            {
                Control ctl = (Control)Field(frm, "ctlpaymentActual");
                ListControl cboCategory = Find<ListControl>(ctl, "cboCategory");
                cboCategory.Focus();
                cboCategory.SelectedValue = Category(f, "Rent").CategoryID;
                Type(Find<TextBox>(ctl, "txtAmountOut"), "45", Find<TextBox>(ctl, "txtDescription"));
                Find<Button>(frm, "btnClose").PerformClick();
            });
            Click(f.AccountingForm.ctlHistory, "btnAdd");
            Assert.Equal(before - 45, main.BalanceToDate);
            Assert.EndsWith((before - 45).ToString("#,##0.00"), total.Text);
        }

        // Accounting View with debts and assets on, Debts selected while there is no debt, Add:
        // the payment editor opens.
        [Fact]
        public void PaymentAddedUnderDebtsWithNoDebtOpensTheEditor()
        {
            Settings["AllowDebts"] = true;
            f.UpdateAccounts();
            View(f, "Accounting View");
            TreeView tree = (TreeView)Field(Field(f.AccountingForm, "ctlAccountTree"), "tvwAccountTree");
            tree.SelectedNode = Nodes(tree.Nodes).Single(n => n.Text == "Debts");
            Application.DoEvents();
            bool opened = false;
            On("FrmEditPayment", frm =>
            {
                opened = true;
                frm.Close();
            });
            Assert.Empty(Unhandled(() => Click(f.AccountingForm.ctlHistory, "btnAdd")));
            Assert.True(opened);
        }

        // Accounting View, the grocery payment of yesterday, Edit: Down on the editor's closed
        // category box, Close: the payment is in the category the box then shows.
        [Fact]
        public void ArrowKeyOnThePaymentEditorsCategoryBoxChangesItsCategory()
        {
            View(f, "Accounting View");
            BudDS.TranDetailRow paid = Category(f, "Food").GetTranDetailRows().Single(td => td.Amount == -45);
            DataGridView grd = f.AccountingForm.ctlHistory.DataGrid;
            grd.CurrentCell = grd.Rows.Cast<DataGridViewRow>().Single(r => ((System.Data.DataRowView)r.DataBoundItem).Row == paid).Cells[2];
            string shown = null;
            On("FrmEditPayment", frm =>
            {
                bi::System.Windows.Forms.ComboBox box = Find<bi::System.Windows.Forms.ComboBox>((Control)Field(frm, "ctlpaymentActual"), "cboCategory");
                box.Focus();
                PressKey(box, Keys.Down);
                shown = box.Text;
                Find<Button>(frm, "btnClose").PerformClick();
            });
            Click(f.AccountingForm.ctlHistory, "btnEdit");
            Assert.NotEqual("Food", shown);
            Assert.Equal(shown, paid.CategoryRow.Category);
        }

        // Accounting View, Add a second bank account: the Budget View's account outline lists it.
        [Fact]
        public void AccountAddedInTheAccountingViewShowsInTheBudgetViewTree()
        {
            View(f, "Accounting View");
            On("FrmNewAccount", frm =>
            {
                Find<TextBox>(frm, "txtName").Text = "Savings";
                Find<Button>(frm, "btnOK").PerformClick();
            });
            Click(Field(f.AccountingForm, "ctlAccountBalanceGrid"), "btnAdd");
            View(f, "Budget View");
            TreeView tree = (TreeView)Field(Field(f.BudgetForm, "ctlAccountTree"), "tvwAccountTree");
            Assert.Contains(Nodes(tree.Nodes), n => n.Text == "Savings");
        }

        // Budget View, Rent's item edited, Payee "(New Payee)" picked and "Landlord" added: the
        // item's payee is the new one, selected in the editor.
        [Fact]
        public void PayeeAddedFromABudgetItemIsSelectedOnIt()
        {
            Settings["Payees"] = true;
            View(f, "Budget View");
            f.BudgetForm.SelectCategory(Category(f, "Rent"));
            string shown = null;
            On("FrmEditDefinition", frm =>
            {
                On("FrmNewParty", np =>
                {
                    Find<TextBox>(np, "txtParty").Text = "Landlord";
                    Find<Button>(np, "btnOK").PerformClick();
                });
                ListControl cboParty = Find<ListControl>((Control)Field(frm, "ctlpaymentSchedule"), "cboParty");
                cboParty.Focus();
                cboParty.SelectedValue = (short)-1;
                cboParty.GetType().GetMethod("OnSelectionChangeCommitted", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(cboParty, new object[] { EventArgs.Empty });
                shown = cboParty.Text;
                Find<Button>(frm, "btnClose").PerformClick();
            });
            Click(Field(f.BudgetForm, "ctlpaymentScheduleGrid"), "btnEdit");
            Assert.Equal("Landlord", Category(f, "Rent").GetScheduleDetailRows()[0].ScheduleRow.PartyRow.Party);
            Assert.Equal("Landlord", shown);
        }

        // Budget View, or the view In (full version, debts and assets on), the tree's Group > Add: the
        // debt or asset of that balance, its budget item set as Budget gives in the budget editor that follows.
        private void AddDebtOrAsset(string Group, string Name, string Balance, Action<BudDS.ScheduleDetailRow> Budget, string In = "Budget View")
        {
            bool fullVersion = FrmMain.FullVersion;
            FrmMain.FullVersion = true;
            try
            {
                Settings["ShowBudgetGraph"] = true;
                View(f, In);
                if (!(bool)Settings["AllowDebts"])
                {
                    // As Customise's "Debts and assets" box does.
                    Settings["AllowDebts"] = true;
                    f.UpdateAccounts();
                    f.Redisplay();
                }
                AccountTreeControl tree = (AccountTreeControl)Field(f.ActiveMdiChild, "ctlAccountTree");
                On("FrmNewCategory", nc =>
                {
                    On("FrmCategoryBudget", cb =>
                    {
                        Budget(Category(f, Name).GetScheduleDetailRows()[0]);
                        cb.Close();
                    });
                    Find<TextBox>(nc, "txtName").Text = Name;
                    Find<TextBox>(nc, "txtBalance").Text = Balance;
                    Find<Button>(nc, "btnOK").PerformClick();
                });
                tree.AddAccount(Nodes(((TreeView)Field(tree, "tvwAccountTree")).Nodes).Single(n => n.Text == Group));
                Application.DoEvents();
                Check();
            }
            finally
            {
                FrmMain.FullVersion = fullVersion;
            }
        }

        // Assets > Add an Asset "Term deposit" of 5,000: it is under the tree's Assets at once.
        [Fact]
        public void AssetAddedShowsUnderTheTreesAssets()
        {
            AddDebtOrAsset("Assets", "Term deposit", "5000", sd => { });
            TreeView tree = (TreeView)Field(Field(f.BudgetForm, "ctlAccountTree"), "tvwAccountTree");
            Assert.Equal("Assets", Nodes(tree.Nodes).Single(n => n.Text == "Term deposit").Parent.Text);
        }

        // Accounting View, Debts > Add a Debt "Boat loan", the Budget View looked at, then "Car loan":
        // the Budget View's list shows each item's category by name.
        [Fact]
        public void DebtsAddedShowByNameInTheBudgetViewList()
        {
            AddDebtOrAsset("Debts", "Boat loan", "-8000", sd => { }, "Accounting View");
            View(f, "Budget View");
            AddDebtOrAsset("Debts", "Car loan", "-8000", sd => { }, "Accounting View");
            View(f, "Budget View");
            DataGridView grd = ((PaymentScheduleGrid)Field(f.BudgetForm, "ctlpaymentScheduleGrid")).DataGrid;
            Assert.All(grd.Rows.Cast<DataGridViewRow>(), r => Assert.Equal(((BudDS.ScheduleDetailRow)((System.Data.DataRowView)r.DataBoundItem).Row).CategoryRow.Category, r.Cells["colCategory"].FormattedValue));
        }

        // Debts and assets on (an asset added in the Budget View), then Accounting View, Debts > Add
        // a Debt "Car loan": the Budget View's account tree has it under Debts at once.
        [Fact]
        public void DebtAddedInTheAccountingViewShowsInTheBudgetViewTree()
        {
            AddDebtOrAsset("Assets", "Term deposit", "5000", sd => { });
            AddDebtOrAsset("Debts", "Car loan", "-8000", sd => { }, "Accounting View");
            View(f, "Budget View");
            TreeView tree = (TreeView)Field(Field(f.BudgetForm, "ctlAccountTree"), "tvwAccountTree");
            Assert.Equal("Debts", Nodes(tree.Nodes).Single(n => n.Text == "Car loan").Parent.Text);
        }

        // Debts > Add a Debt "Car loan", its item left at nothing: Suggested Tasks asks for its
        // repayments; once its item is edited to 350 a month, it no longer does.
        [Fact]
        public void DebtTaskGoesOnceItsRepaymentIsBudgeted()
        {
            Func<string[]> steps = () => Find<ListView>(f, "lvwSteps").Items.Cast<ListViewItem>().Select(i => i.Text).ToArray();
            AddDebtOrAsset("Debts", "Car loan", "-8000", sd => { });
            Assert.Contains("Budget the repayments of Car loan.", steps());
            f.BudgetForm.SelectCategory(Category(f, "Car loan"));
            OnItemEditorMonthly("350");
            Click(Field(f.BudgetForm, "ctlpaymentScheduleGrid"), "btnEdit");
            Assert.DoesNotContain("Budget the repayments of Car loan.", steps());
        }

        // Debts > Add a Debt of -8,000 with a monthly budget item of Amount at Rate% from five days
        // ahead, stopping on Stop when one is given.
        private void AddLoan(string Name, float Amount, float Rate, DateTime? Stop = null)
        {
            AddDebtOrAsset("Debts", Name, "-8000", sd =>
            {
                sd.Amount = Amount;
                sd.InterestRate = Rate;
                sd.ScheduleRow.Periodicity = "M";
                sd.ScheduleRow.NextDate = Today.AddDays(5);
                if (Stop != null)
                    sd.ScheduleRow.LastDate = Stop.Value;
            });
        }

        // Debts > Add a Debt "Car loan" of -8,000 with a budget item of 350 a month at 6.5%: its
        // Future Balances graph rises by the repayment less the month's interest.
        [Fact]
        public void DebtGraphRisesWithItsRepayments()
        {
            AddLoan("Car loan", -350, 6.5f);
            ZedGraph.GraphPane pane = ((ZedGraph.ZedGraphControl)Field(f.BudgetForm, "CurrentGraph")).GraphPane;
            Assert.Equal("Future Balances: Car loan", pane.Title.Text);
            ZedGraph.IPointList debt = pane.CurveList.Single(c => c.Label.Text == "Debts").Points;
            List<double> balances = Enumerable.Range(0, debt.Count).Select(i => debt[i].Y).Distinct().ToList();
            Assert.Equal(-8000, balances[0], 2);
            Assert.Equal(-8000 + 350 - 8000 * 0.065 / 12, balances[1], 1);
        }

        // Debts "Boat loan" (200 a month, stopping in three months) and "Car loan" (350 a month, no
        // stop date) in one Calculation Report: only Boat loan's status gives a stop date (before,
        // Car loan's took Boat loan's budget item).
        [Fact]
        public void CalculationReportOfTwoDebtsGivesEachItsOwnStopDate()
        {
            AddLoan("Boat loan", -200, 5f, Today.AddDays(95));
            AddLoan("Car loan", -350, 6.5f);
            List<short> ids = new List<short> { Category(f, "Boat loan").OtherAccountID, Category(f, "Car loan").OtherAccountID };
            List<string> status = null;
            ReportTests.WhilePreviewing(f, () => f.CalculationReport(f.CurrentDS, ids, "Debts", null, true, true, false),
                cpp => status = ((System.Data.DataTable)((DataGridView)Field(cpp, "grdReport")).DataSource).Rows.Cast<System.Data.DataRow>()
                    .Select(r => r[0].ToString()).Where(t => t.Contains("Status:")).ToList());
            Assert.Matches(@"Stop date \d", status[0]);
            Assert.DoesNotMatch(@"Stop date \d", status[1]);
        }

        // Budget View, Rent's item edited, Add Seasons: January weighted 2 of 13 with the year's
        // amount kept doubles January's payment against the other months'.
        [Fact]
        public void SeasonsChangeABudgetItemsMonthlyAmounts()
        {
            View(f, "Budget View");
            f.BudgetForm.SelectCategory(Category(f, "Rent"));
            On("FrmEditDefinition", frm =>
            {
                On("FrmSeasons", fs =>
                {
                    DataGridView grd = Find<DataGridView>(fs, "grdSeasons");
                    grd.CurrentCell = grd.Rows[0].Cells[1];
                    grd.BeginEdit(true);
                    grd.EditingControl.Text = "2";
                    grd.CurrentCell = grd.Rows[0].Cells[2];
                    Find<Button>(fs, "btnOK").PerformClick();
                });
                On("FrmEditDefinition", again => Find<Button>(again, "btnClose").PerformClick());
                ((ToolStripItem)Field(frm, "btnSeasons")).PerformClick();
            });
            Click(Field(f.BudgetForm, "ctlpaymentScheduleGrid"), "btnEdit");
            List<BudDS.ForecastRow> rent = Category(f, "Rent").GetForecastRows().OrderBy(fr => fr.TranDate).ToList();
            float january = rent.First(fr => fr.TranDate.Month == 1).Amount;
            float other = rent.First(fr => fr.TranDate.Month == 3).Amount;
            Assert.Equal(-9600f * 2 / 13, january, 2);
            Assert.Equal(-9600f / 13, other, 2);
        }

        // Cash Flow View, Delay All to the latest date offered (tomorrow): the unconfirmed repair of
        // two days ago moves to it; the confirmed grocery payment stays.
        [Fact]
        public void DelayAllMovesUncommittedPaymentsToTheChosenDate()
        {
            View(f, "Cash Flow View");
            On("FrmDelayNonReg", frm =>
            {
                On("MessageBoxForm", ask =>
                {
                    On("MessageBoxForm", done => done.DialogResult = DialogResult.OK);
                    ask.DialogResult = DialogResult.OK;
                });
                ((FrmDelayNonReg)frm).dtm.Value = ((FrmDelayNonReg)frm).dtm.MaxDate;
                Find<Button>(frm, "btnOK").PerformClick();
            });
            Click(f.SpreadsheetForm.ctlCashflow, "btnDelayNonReg");
            Assert.Equal(Today.AddDays(1), Category(f, "Repairs").GetTranDetailRows().Single().TranDate);
            Assert.Equal(Today.AddDays(-1), Category(f, "Food").GetTranDetailRows().Single(td => td.Amount == -45).TranDate);
        }

        // File > New (no groups), switched to the history: the Tracking View opens, its tree on
        // Expenses as for any budget.
        [Fact]
        public void TrackingViewOfABudgetWithNoGroupsOpens()
        {
            string blank = NewBlankBudget();
            f.SetHistoryMode(true);
            Assert.Empty(Unhandled(() => View(f, "Tracking View")));
            Assert.Equal("EXPENSES", ((CategoryTreeControl)Field(f.TrackingForm, "ctlCategoryTree")).CategoriesSelected.SelectedNode.Text);
            f.CloseBudget(false);
            File.Delete(blank);
        }

        // Tracking View with scheduled amounts shown as totals, Food selected: the history of the
        // category, with the payment recorded yesterday, is set against what was scheduled.
        [Fact]
        public void TrackingViewComparesARecordedPaymentWithItsBudget()
        {
            Settings["ShowSceduled"] = true;
            Settings["ReportPerBudgetPeriod"] = false;
            View(f, "Tracking View");
            f.TrackingForm.SelectCategory(Category(f, "Food"));
            Application.DoEvents();
            float history = -Category(f, "Food").GetTranDetailRows().Sum(td => td.Amount);
            Assert.Equal(345f, history);
            string status = Find<StatusStrip>(f, "statusStrip").Items.Cast<ToolStripItem>().First().Text;
            Assert.StartsWith("Food: History $345 vs $", status);
            Assert.Contains(" scheduled", status);
            Assert.StartsWith("History: ", Find<Label>(f.TrackingForm, "lblPct").Text);
        }

        // Tools > Situation: the Balance Sheet line gives the money in the accounts at the
        // Track-To date.
        [Fact]
        public void SituationShowsTheCashPosition()
        {
            string balance = null;
            On("FrmSituation", frm =>
            {
                DataGridView grd = (DataGridView)Field(frm, "grd");
                DataGridViewRow row = grd.Rows.Cast<DataGridViewRow>().Single(r => Convert.ToString(r.Cells[0].Value).Trim() == "Balance Sheet");
                balance = Convert.ToString(row.Cells[2].Value).Trim();
                Find<Button>(frm, "btnCancel").PerformClick();
            });
            f.GetType().GetMethod("ShowSituation", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(f, null);
            Check();
            Assert.Equal("$" + f.CurrentDS.Account.FindByAccountID(1).BalanceToDate.ToString("#,##0"), balance);
        }

        // The help buttons of Tools > Edit Categories, the Situation and Tools > Regenerate: the
        // main window shows the dialog's help topic.
        [Fact]
        public void HelpButtonsOfTheDialogsShowTheirTopics()
        {
            List<string> shown = new List<string>();
            Action<string, string> help = (Dialog, Button) => On(Dialog, frm =>
            {
                On("MessageBoxForm", mb => { shown.Add((string)Field(mb, "msgbox_text")); mb.DialogResult = DialogResult.OK; });
                object button = Field(frm, Button);
                if (button is ToolStripItem)
                    ((ToolStripItem)button).PerformClick();
                else
                    typeof(Control).GetMethod("OnClick", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(button, new object[] { EventArgs.Empty });
                frm.Close();
            });
            help("FrmHeadings", "toolStripButton5");
            f.EditCategories(-1);
            help("FrmSituation", "pictureBox1");
            f.GetType().GetMethod("ShowSituation", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(f, null);
            help("FrmRefresh", "imgHelp");
            f.Regenerate();
            Application.DoEvents();
            Check();
            Assert.Equal(new[] { "Edit Categories", "Situation", "Regenerate Payments" }.Select(t => "Help topic: " + t + "\n\nThe help file is not installed."), shown);
        }

        // Budget View, Rent selected, Tools > Regenerate: the view's back-date item stands in the
        // menu and opens the regenerate dialog on the selected category.
        [Fact]
        public void ToolsRegenerateFromTheBudgetViewBackDatesTheSelectedCategory()
        {
            View(f, "Budget View");
            f.BudgetForm.SelectCategory(Category(f, "Rent"));
            ToolStripMenuItem tools = f.MainMenuStrip.Items.OfType<ToolStripMenuItem>().Single(i => i.Text == "&Tools");
            ToolStripItem regenerate = tools.DropDownItems.Cast<ToolStripItem>().Single(i => i.Text == "&Regenerate...");
            Assert.Equal("mnuBackdate", regenerate.Name);
            RadioButton category = null;
            On("FrmRefresh", frm =>
            {
                category = Find<RadioButton>(frm, "optCategory");
                Find<Button>(frm, "btnCancel").PerformClick();
            });
            regenerate.PerformClick();
            Application.DoEvents();
            Check();
            Assert.True(category.Checked);
            Assert.Equal("Rent", category.Text);
        }

        // Customise, as it opens next: Plan ahead 3 pay periods, Close.
        private static void PlanAheadThreePayPeriods()
        {
            On("FrmBudgetSetting", dlg =>
            {
                Find<CheckBox>(dlg, "cbxPlanningDate").Checked = true;
                Find<NumericUpDown>(dlg, "numPayPeriods").Value = 3;
                dlg.Close();
            });
        }

        // Pay Period View switched on and opened.
        private FrmSpending OpenPayPeriodView()
        {
            Settings["ShowPayPeriodView"] = true;
            f.HideShowTabs();
            View(f, "Pay Period View");
            return f.SpendingForm;
        }

        // Pay Period View switched on and opened: it shows the pay period holding today, named in
        // its list by its first and last days, the period before ending the day before; Previous
        // (if the repair of two days ago is before it) goes back a period; the payment list holds
        // the payments of the period shown, the unconfirmed repair among them.
        [Fact]
        public void PayPeriodViewListsThePaymentsOfThePayPeriod()
        {
            FrmSpending ps = OpenPayPeriodView();
            Assert.Equal("Current Pay Period", Find<TextBox>(ps, "txtPeriod").Text);
            Assert.InRange(Today, ps.StartDate, ps.EndDate);
            if (ps.StartDate > Today.AddDays(-2))
                Find<Button>(ps, "btnPrevious").PerformClick();
            bi::System.Windows.Forms.ComboBox dates = Find<bi::System.Windows.Forms.ComboBox>(ps, "cboDates");
            Assert.Equal(ps.StartDate.ToString(BudDS.DateFormat) + "-" + ps.EndDate.ToString(BudDS.DateFormat), dates.Text);
            Assert.EndsWith("-" + ps.StartDate.AddDays(-1).ToString(BudDS.DateFormat), (string)dates.Items[dates.SelectedIndex + 1]);
            DataGridView grd = ((PaymentActualGrid)Field(ps, "ctlPaymentActualGrid")).DataGrid;
            List<BudDS.TranDetailRow> listed = grd.Rows.Cast<DataGridViewRow>().Select(r => (BudDS.TranDetailRow)((System.Data.DataRowView)r.DataBoundItem).Row).ToList();
            Assert.Equal(f.CurrentDS.TranDetail.Cast<BudDS.TranDetailRow>().Where(td => td.TranDate >= ps.StartDate && td.TranDate <= ps.EndDate).Select(td => td.DetailID).OrderBy(d => d),
                listed.Select(td => td.DetailID).OrderBy(d => d));
            Assert.Contains(listed, td => td.Amount == -120 && td.TransactionRow.TranStatusID != "C");
        }

        // Pay Period View: a repair of 200 paid on the pay period's last day, then Previous and
        // Next back to the period. Its expenses in the status have grown by the 200.
        [Fact]
        public void PayPeriodTotalIncludesThePeriodsLastDay()
        {
            FrmSpending ps = OpenPayPeriodView();
            ToolStripItem status = (ToolStripItem)Field(f, "lblStatus2");
            Func<float> expenses = () => float.Parse(status.Text.Split(new[] { " - ", " = " }, StringSplitOptions.None)[1], System.Globalization.NumberStyles.Number);
            float before = expenses();
            f.CurrentDS.Transaction.AddTransaction(EPaymentType.Expenses, Category(f, "Repairs").CategoryID, false, 1, ps.EndDate, -200);
            Find<Button>(ps, "btnPrevious").PerformClick();
            Find<Button>(ps, "btnNext").PerformClick();
            Assert.Equal(before + 200, expenses());
        }

        // Pay Period View opened, then in the Budget View Customise: Plan ahead 3 pay periods.
        // Back in the Pay Period View, Next steps from the current pay period through the two
        // after it, the last ending on the planning date.
        [Fact]
        public void PayPeriodViewStepsThroughThePeriodsPlannedAhead()
        {
            FrmSpending ps = OpenPayPeriodView();
            View(f, "Budget View");
            PlanAheadThreePayPeriods();
            Find<Button>(f.BudgetForm, "btnAppearance").PerformClick();
            Check();
            View(f, "Pay Period View");
            DateTime start = ps.StartDate;
            Find<Button>(ps, "btnNext").PerformClick();
            Find<Button>(ps, "btnNext").PerformClick();
            Assert.Equal(start.AddMonths(2), ps.StartDate);
            Assert.Equal(f.CurrentDS.PlanningDate, ps.EndDate);
            Assert.False(Find<Button>(ps, "btnNext").Enabled);
        }

        // Pay Period View, Plan ahead 3 pay periods, the Daily Cash Flow tab scrolled to its last
        // day (End): Next shows the next period's days, with no error as the grid is drawn.
        [Fact]
        public void DailyCashFlowStepsToTheNextPeriod()
        {
            PlanAheadThreePayPeriods();
            Find<Button>(f.BudgetForm, "btnAppearance").PerformClick();
            Check();
            FrmSpending ps = OpenPayPeriodView();
            Find<TabControl>(ps, "tabControl1").SelectedTab = (TabPage)Field(ps, "tpgCashflow");
            DataGridView grd = Find<DataGridView>(ps, "grdSpreadsheet");
            PressKey(grd, Keys.End);
            DateTime start = ps.StartDate;
            Assert.Empty(Unhandled(() =>
            {
                Find<Button>(ps, "btnNext").PerformClick();
                grd.Refresh();
                Application.DoEvents();
            }));
            Assert.Equal(start.AddMonths(1), ps.StartDate);
            Assert.Equal(ps.StartDate, ((Cashflow)Field(ps, "ctlcashflow")).CurrentPlanningPeriods[0]);
        }

        // Customise: Plan ahead 3 pay periods, Close; Customise again: Plan ahead unticked, Close.
        // The payments generated up to the planning date are gone, and the rent in 5 days and
        // the salary in 10 are forecast again.
        [Fact]
        public void PlanAheadSwitchedOffKeepsTheForecastsFromToday()
        {
            PlanAheadThreePayPeriods();
            f.Customise();
            Check();
            Assert.Empty(Category(f, "Rent").GetForecastRows().Where(fr => fr.TranDate == Today.AddDays(5)));
            On("FrmBudgetSetting", dlg =>
            {
                Find<CheckBox>(dlg, "cbxPlanningDate").Checked = false;
                dlg.Close();
            });
            f.Customise();
            Check();
            Assert.Single(Category(f, "Rent").GetForecastRows().Where(fr => fr.TranDate == Today.AddDays(5)));
            Assert.Single(Category(f, "Salary").GetForecastRows().Where(fr => fr.TranDate == Today.AddDays(10)));
        }

        // Situation with all regular payments reminded: the forecast reminders count those of the
        // next 14 days, groceries in 1 and 8 days, rent in 5 and the salary in 10.
        [Fact]
        public void SituationRemindsOfTheForecastsOfTheNext14Days()
        {
            Settings["RemindRegular"] = true;
            object count = null;
            On("FrmSituation", frm =>
            {
                DataGridView grd = (DataGridView)Field(Field(frm, "res"), "grd");
                count = grd.Rows.Cast<DataGridViewRow>().Single(r => Convert.ToString(r.Cells[2].Value) == "Forecast Payment Reminders 2-14 days").Cells[1].Value;
                Find<Button>(frm, "btnCancel").PerformClick();
            });
            f.GetType().GetMethod("ShowSituation", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(f, null);
            Check();
            Assert.Equal(4, count);
        }

        // Budget View, Copy, exported: the CSV file holds the grid's visible columns and a line
        // per budget item, an amount with a thousands comma quoted.
        [Fact]
        public void ListCopiedAsCsvHoldsTheGridsRows()
        {
            string csv = Path.ChangeExtension(file, ".csv");
            View(f, "Budget View");
            On("MessageBoxForm", ask =>
            {
                On("DialogForm", save =>
                {
                    On("MessageBoxForm", done => done.DialogResult = DialogResult.OK);
                    save.Controls.OfType<ListControl>().First(c => c.Text.EndsWith("Budget Items")).Text = csv;
                    ((IButtonControl)save.Controls.OfType<ButtonBase>().First(b => b.Text == "Save")).PerformClick();
                });
                ask.DialogResult = DialogResult.OK;
            });
            Click(Field(f.BudgetForm, "ctlpaymentScheduleGrid"), "btnCopyClip");
            string[] lines = File.ReadAllLines(csv);
            File.Delete(csv);
            DataGridView grd = ((PaymentScheduleGrid)Field(f.BudgetForm, "ctlpaymentScheduleGrid")).DataGrid;
            Assert.Equal(grd.Rows.Count + 1, lines.Length);
            Assert.Contains("Category", lines[0].Split(','));
            Assert.Contains(lines, l => l.Contains(",Salary,") && l.Contains(",\"2,500.00\","));
            Assert.All(lines, l => Assert.Equal(lines[0].Split(',').Length, l.Replace("\"2,500.00\"", "").Split(',').Length));
        }

        // Tools > Scenarios (full version): Add makes a scenario with the next ID, named in the
        // grid; a second one given the same name is refused with the form's message. Rent's item
        // put in the new scenario, the scenario made inactive and applied takes Rent's item out of
        // the budget and its forecast payments.
        [Fact]
        public void ScenarioAddedAndMadeInactiveTakesItsItemsOutOfTheBudget()
        {
            bool fullVersion = FrmMain.FullVersion;
            FrmMain.FullVersion = true;
            string refused = null;
            try
            {
                Settings["AllowScenarios"] = true;
                f.UpdateUI();
                Click(f, "scenariosToolStripMenuItem");
                Form frm = (Form)Field(f, "ScenarioForm");
                DataGridView grd = Find<DataGridView>(frm, "grdScenario");
                Func<short, DataGridViewRow> row = id => grd.Rows.Cast<DataGridViewRow>().Single(r => Convert.ToInt16(r.Cells[2].Value) == id);
                Action<short, string> name = (id, text) =>
                {
                    grd.CurrentCell = row(id).Cells[3];
                    grd.BeginEdit(false);
                    grd.EditingControl.Text = text;
                    grd.EndEdit();
                    Application.DoEvents();
                };
                ToolStripItem add = (ToolStripItem)Field(frm, "btnAdd");
                add.PerformClick();
                name(1, "Move house");
                add.PerformClick();
                On("MessageBoxForm", msg => { refused = msg.Text; msg.Close(); });
                name(2, "Move house");
                name(2, "Move flat");
                Category(f, "Rent").GetScheduleDetailRows()[0].ScenarioID = 1;
                Assert.NotEmpty(Category(f, "Rent").GetForecastRows());
                grd.CurrentCell = row(1).Cells[0];
                ((DataGridViewCheckBoxCell)grd.CurrentCell).EditingCellFormattedValue = false;
                grd.NotifyCurrentCellDirty(true);
                Find<Button>(frm, "btnApply").PerformClick();
                Application.DoEvents();
                frm.Close();
            }
            finally
            {
                FrmMain.FullVersion = fullVersion;
            }
            Assert.Equal("Scenario Name", refused);
            Assert.Single(f.CurrentDS.Scenario.Select("Scenario='Move house'"));
            double annual;
            Assert.False(Category(f, "Rent").AnnualBudget(Today, out annual));
            Assert.Empty(Category(f, "Rent").GetForecastRows());
        }

        // Customise, budget period Year: the Budget View's status is per year, the salary's 2,500
        // a month as 30,000 a year.
        [Fact]
        public void BudgetPeriodYearShowsTheBudgetPerYear()
        {
            View(f, "Budget View");
            On("FrmBudgetSetting", dlg =>
            {
                Find<RadioButton>(dlg, "optYear").Checked = true;
                dlg.Close();
            });
            f.Customise();
            Check();
            Application.DoEvents();
            Assert.StartsWith("Per Yearly Budget", ((ToolStripItem)Field(f, "lblContext")).Text);
            Assert.Equal(30000, Category(f, "Salary").GetScheduleDetailRows()[0].AmountPerPeriod);
        }

        // Tools > Regenerate of all categories with recorded payments from two months back, then
        // Customise: it opens, the tracking date on the day before.
        [Fact]
        public void CustomiseOpensAfterRegeneratingFromTwoMonthsBack()
        {
            On("FrmRefresh", frm =>
            {
                Find<DateTimePicker>(frm, "dtmRecorded").Value = Today.AddMonths(-2);
                Find<Button>(frm, "btnReapply").PerformClick();
            });
            f.Regenerate();
            Check();
            DateTime tracking = DateTime.MinValue;
            On("FrmBudgetSetting", dlg =>
            {
                tracking = Find<DateTimePicker>(dlg, "dtmTracking").Value;
                dlg.Close();
            });
            f.Customise();
            Check();
            Assert.Equal(Today.AddMonths(-2).AddDays(-1), tracking);
        }

        // Tools > Edit Categories > Synchronize with a short carry-over item of 150 a week and
        // monthly pay periods: the item is budgeted monthly and keeps its 7,800 a year.
        [Fact]
        public void SynchronisedItemKeepsItsAmountPerYear()
        {
            BudDS.CategoryRow fuel = AddCategory(f.CurrentDS, "Fuel", Category(f, "Rent").HeadingRow, "P");
            AddItem(f.CurrentDS, fuel, -150, "W", Today.AddDays(3));
            On("FrmHeadings", frm =>
            {
                On("MessageBoxForm", ask => ask.DialogResult = DialogResult.OK);
                ((ToolStripItem)Field(frm, "tbbSynchronise")).PerformClick();
                frm.Close();
            });
            f.EditCategories(-1);
            Check();
            BudDS.ScheduleDetailRow sd = fuel.GetScheduleDetailRows()[0];
            Assert.Equal("M", sd.Periodicity);
            Assert.Equal(-650, sd.Amount, 2);
        }

        // A start with the features seen up to 200 of the program's list: the New Features window
        // lists the newer ones, newest first; closed with "Show this message next time" cleared, it
        // records them all as seen.
        [Fact]
        public void NewFeaturesShownAtStartAreRecordedAsSeen()
        {
            Settings["NewFeatureShown"] = 200;
            string listed = null;
            On("FrmNewFeatures", frm =>
            {
                listed = Find<RichTextBox>(frm, "txtFeatures").Text;
                Find<CheckBox>(frm, "cbsRemind").Checked = false;
                Find<Button>(frm, "btnCancel").PerformClick();
            });
            FrmMain g = new FrmMain();
            g.Show();
            Application.DoEvents();
            g.Close();
            Check();
            Assert.StartsWith("A warning column during Importing", listed);
            Assert.Contains("Draft Budget report shows accounts", listed);
            Assert.DoesNotContain("side-by-side payment list", listed);
            Assert.Equal(203, Settings["NewFeatureShown"]);
        }

        private DataGridView ItemGrid()
        {
            View(f, "Budget View");
            return (DataGridView)Field(Field(f.BudgetForm, "ctlpaymentScheduleGrid"), "grdSchedule");
        }

        private static DataGridViewRow RowOf(DataGridView grd, BudDS.CategoryRow cr)
        {
            return grd.Rows.Cast<DataGridViewRow>().Single(r => ((BudDS.ScheduleDetailRow)((System.Data.DataRowView)r.DataBoundItem).Row).CategoryID == cr.CategoryID);
        }

        // Budget View just opened: Food's description typed into its cell and Tab, then the salary's
        // amount typed and Return: each is stored in the item typed into (before, the edit box left
        // open on the first row by the opening took the keys).
        [Fact]
        public void ValuesTypedIntoTheItemGridAndTabbedLandInTheirRows()
        {
            DataGridView grd = ItemGrid();
            BudDS.ScheduleDetailRow food = Category(f, "Food").GetScheduleDetailRows()[0], salary = Category(f, "Salary").GetScheduleDetailRows()[0];
            grd.CurrentCell = RowOf(grd, food.CategoryRow).Cells["colDescription"];
            TypeKeys(grd.EditingControl, "Groceries");
            PressKey(grd.EditingControl, Keys.Tab);
            grd.CurrentCell = RowOf(grd, salary.CategoryRow).Cells["AmountIn"];
            grd.EditingControl.Text = "";
            TypeKeys(grd.EditingControl, "3000");
            PressKey(grd.EditingControl, Keys.Return);
            Assert.Equal("Groceries", food.Description);
            Assert.Equal(3000, salary.Amount);
            Assert.Equal(-100, food.Amount);
        }

        // Budget View with the salary's $Out cell in edit mode, Delete, OK: the salary item is gone
        // and the items after it keep their amounts once the cell opened in its place is left
        // (before, the cell opened on the next row showed and wrote the amount of the row after).
        [Fact]
        public void ItemDeletedWithACellInEditModeLeavesTheNextRows()
        {
            DataGridView grd = ItemGrid();
            BudDS.ScheduleDetailRow food = Category(f, "Food").GetScheduleDetailRows()[0], rent = Category(f, "Rent").GetScheduleDetailRows()[0];
            grd.CurrentCell = RowOf(grd, Category(f, "Salary")).Cells["AmountOut"];
            grd.BeginEdit(true);
            On("MessageBoxForm", msg => msg.DialogResult = DialogResult.OK);
            Click(Field(f.BudgetForm, "ctlpaymentScheduleGrid"), "navDeleteItem");
            Assert.Empty(Category(f, "Salary").GetScheduleDetailRows());
            Assert.Equal(grd.CurrentRow.Cells["AmountOut"].FormattedValue, grd.EditingControl?.Text ?? grd.CurrentCell.FormattedValue);
            grd.CurrentCell = grd.Rows[grd.Rows.Count - 1].Cells["colDescription"];
            Assert.Equal(-100, food.Amount);
            Assert.Equal(-800, rent.Amount);
        }

        // Budget View with an item's cell in edit mode, Customise: "Categories outlined under their
        // groups" unticked, Close: the grid goes on taking clicks and a click on the Living group of
        // the outline shows its items only (before, the re-sort under the open cell left the grid
        // failing on every click and filtering no more).
        [Fact]
        public void ResortWithACellInEditModeLeavesTheGridFiltering()
        {
            Settings["CategoryOutlineBudget"] = true;
            DataGridView grd = ItemGrid();
            grd.CurrentCell = RowOf(grd, Category(f, "Salary")).Cells["AmountOut"];
            grd.BeginEdit(true);
            On("FrmBudgetSetting", dlg =>
            {
                Find<CheckBox>(dlg, "cbxCategoryOutline").Checked = false;
                dlg.Close();
            });
            f.Customise();
            Check();
            Application.DoEvents();
            grd.CurrentCell = RowOf(grd, Category(f, "Rent")).Cells["colDescription"];
            Assert.Equal(Category(f, "Rent").CategoryID, ((BudDS.ScheduleDetailRow)((System.Data.DataRowView)grd.CurrentRow.DataBoundItem).Row).CategoryID);
            f.BudgetForm.SelectCategory(Category(f, "Rent"));
            Application.DoEvents();
            Assert.Equal(Category(f, "Rent").CategoryID, ((BudDS.ScheduleDetailRow)((System.Data.DataRowView)Assert.Single(grd.Rows.Cast<DataGridViewRow>()).DataBoundItem).Row).CategoryID);
        }

        // Accounting View, a second account, All Accounts: 4100 typed into the main account's Recent
        // Balance cell and Return is stored on the account (before, the grid's CellValidated handler
        // ending the edit re-entered itself until the stack overflowed).
        [Fact]
        public void RecentBalanceTypedIntoTheAccountGridIsStored()
        {
            BudDS.AccountRow savings = f.CurrentDS.Account.NewAccountRow();
            savings.Account = "Savings";
            savings.AccountTypeID = "B";
            f.CurrentDS.Account.AddAccountRow(savings);
            View(f, "Accounting View");
            AccountBalances balances = (AccountBalances)Field(f.AccountingForm, "ctlAccountBalanceGrid");
            balances.UpdateAccountFilter("AccountID>0", "All Accounts");
            DataGridView grd = balances.grdAccountBalances;
            BudDS.AccountRow main = f.CurrentDS.Account.FindByAccountID(1);
            grd.CurrentCell = grd.Rows.Cast<DataGridViewRow>().Single(r => ((System.Data.DataRowView)r.DataBoundItem).Row == main).Cells["colLastKnownBalance"];
            grd.BeginEdit(true);
            TypeKeys(grd.EditingControl, "4100");
            PressKey(grd.EditingControl, Keys.Return);
            Assert.Equal(4100, main.LastKnownBalance);
        }
    }
}
