/*
 * Tests that drive the budget program's dialogs the way a user would. The constructor writes a
 * budget file to a temporary path, each test reopens it with Open or builds an in-memory dataset,
 * and Dispose deletes the file. xUnit makes a new instance for every test, so each test gets its
 * own file. Private controls and click handlers are reached by name through reflection with Get
 * and Click. WhenShown must be called before the call that opens a modal dialog, because that call
 * does not return until the dialog closes.
 */
extern alias bi;

using System;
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
    // The dialogs for accounts, payees, reconciling, import rules and one recorded payment,
    // opened as their callers open them. The budget file has a cheque account reconciled at 1000
    // thirty days ago and three food payments since: 30 twenty days ago, 50 ten days ago and 20
    // two days ago, all edited but not confirmed.
    public class AccountDialogTests : IDisposable
    {
        /// <summary>
        /// Read once, so the setup and every assertion measure their day offsets from the same
        /// date.
        /// </summary>
        private static readonly DateTime Today = DateTime.Today;
        /// <summary>
        /// A fresh GUID name for each instance, so tests never share or overwrite one another's
        /// file.
        /// </summary>
        private readonly string file = Path.Combine(Path.GetTempPath(), Guid.NewGuid() + ".wmb");

        public AccountDialogTests()
        {
            TestBudget.CreateEmptyFile(file);
            BudDS ds = new BudDS();
            // Calls the non-public SetupDS with the file path before any rows are added; the rows
            // below and SaveDSAll come after it.
            typeof(BudDS).GetMethod("SetupDS", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(ds, new object[] { file });
            // Payment hard-codes AccountID 1 and the tests look up FindByAccountID(1), so this
            // must stay the first account added.
            BudDS.AccountRow cheque = ds.Account.NewAccountRow();
            cheque.Account = "Cheque";
            cheque.AccountTypeID = "B";
            cheque.ReconciledDate = Today.AddDays(-30);
            cheque.ReconciledBalance = 1000;
            ds.Account.AddAccountRow(cheque);
            BudDS.SettingsRow settings = ds.Settings.NewSettingsRow();
            settings.ID = "0";
            // The account's ID is read here, after AddAccountRow, because that is when the row
            // gets its ID.
            settings.DefaultAccountID = cheque.AccountID;
            settings.GeneratedDate = Today;
            settings.TrackToDate = Today;
            settings.HistoryMode = true;
            settings.UpdatePlanning = false;
            settings.BudgetPeriodicityID = "M";
            settings.nMonthsHistory = 2;
            settings.nMonthsAhead = 2;
            settings.Currency = "$";
            ds.Settings.Rows.Add(settings);
            // Food comes before the payments because each payment names CategoryID 1.
            Food(ds);
            // Amounts are negative for money out. DetailIDs 1 to 3 are fixed so that tests can
            // find each payment with FindByDetailID.
            Payment(ds, 1, Today.AddDays(-20), -30);
            Payment(ds, 2, Today.AddDays(-10), -50);
            Payment(ds, 3, Today.AddDays(-2), -20);
            // Writes every table to the file, which Open reads back in each test.
            ds.SaveDSAll();
        }

        public void Dispose()
        {
            File.Delete(file);
        }

        /// <summary>
        /// Adds a heading and then a category under it. HeadingID is read after the heading is
        /// added, and the category's ID is fixed at 1 to match Payment.
        /// </summary>
        private static BudDS.CategoryRow Food(BudDS ds)
        {
            BudDS.HeadingRow hr = ds.Heading.NewHeadingRow();
            hr.Heading = "Living";
            hr.Seq = 1;
            hr.PaymentTypeID = "E";
            ds.Heading.AddHeadingRow(hr);
            BudDS.CategoryRow cr = ds.Category.NewCategoryRow();
            cr.CategoryID = 1;
            cr.Category = "Food";
            cr.HeadingID = hr.HeadingID;
            cr.CategoryTypeID = "R";
            cr.IsNet = false;
            ds.Category.AddCategoryRow(cr);
            return cr;
        }

        /// <summary>
        /// Adds a transaction and one detail line for it. TranID is read after AddTransactionRow,
        /// the date goes on both rows, and the account and category are fixed at ID 1.
        /// </summary>
        private static BudDS.TranDetailRow Payment(BudDS ds, int DetailID, DateTime Date, float Amount)
        {
            BudDS.TransactionRow tr = ds.Transaction.NewTransactionRow();
            tr.TranDate = Date;
            tr.Description = "Market";
            tr.TranStatusID = "E";
            tr.TranSourceID = "U";
            ds.Transaction.AddTransactionRow(tr);
            BudDS.TranDetailRow td = ds.TranDetail.NewTranDetailRow();
            td.TranID = tr.TranID;
            td.DetailID = DetailID;
            td.AccountID = 1;
            td.CategoryID = 1;
            td.PaymentTypeID = "E";
            td.TranDate = Date;
            td.Amount = Amount;
            ds.TranDetail.AddTranDetailRow(td);
            return td;
        }

        private BudDS Open()
        {
            BudDS ds = new BudDS(file, true);
            // CreationError is static, so this check catches a failed reopen that would otherwise
            // leave a dataset with no rows.
            Assert.Null(BudDS.CreationError);
            return ds;
        }

        private static T Get<T>(object o, string Name)
        {
            // Reads a private instance field by name. A wrong name makes GetField return null, and
            // the GetValue call then throws.
            return (T)o.GetType().GetField(Name, BindingFlags.NonPublic | BindingFlags.Instance).GetValue(o);
        }

        private static void Click(object o, string Handler)
        {
            // Calls a private event handler directly, with a null sender and EventArgs.Empty, so
            // no button has to be clicked.
            o.GetType().GetMethod(Handler, BindingFlags.NonPublic | BindingFlags.Instance).Invoke(o, new object[] { null, EventArgs.Empty });
        }

        // Fills in and closes the modal dialog of type T that the code under test opens. Messages
        // left by forms closed earlier are handled first, so they cannot end the dialog at once.
        private static Timer WhenShown<T>(Action<T> Fill) where T : Form
        {
            Application.DoEvents();
            // This Windows Forms timer ticks on the UI thread while a modal dialog's message loop
            // runs. It checks the open forms every 200 ms until one of type T appears.
            Timer timer = new Timer();
            timer.Interval = 200;
            timer.Tick += (sender, e) =>
            {
                foreach (Form f in Application.OpenForms)
                {
                    if (f is T)
                    {
                        // Stopped before Fill, so the messages Fill pumps cannot tick again and
                        // fill the same dialog twice.
                        timer.Stop();
                        Fill((T)f);
                        return;
                    }
                }
            };
            timer.Start();
            return timer;
        }

        [Fact]
        public void NewAccountAppearsInTheTreeWithItsOpeningBalance()
        {
            // The account tree lists ordinary accounts only with the multiple-accounts setting.
            System.Configuration.ApplicationSettingsBase settings = (System.Configuration.ApplicationSettingsBase)typeof(FrmMain).Assembly
                .GetType("BudgetInterface.Properties.Settings").GetProperty("Default", BindingFlags.Public | BindingFlags.Static).GetValue(null, null);
            // The settings object is process-wide, so the old value is kept here and put back in
            // the finally block.
            object multiple = settings["AllowMultipleAccounts"];
            settings["AllowMultipleAccounts"] = true;
            try
            {
                // The program's start-up fills the shared image strip the tree draws from.
                for (EImages image = (EImages)UI.imageList.Images.Count; image <= EImages.Edit; image++)
                    UI.imageList.Images.Add(new System.Drawing.Bitmap(16, 16));
                BudDS ds = Open();
                AccountTreeControl tree = new AccountTreeControl();
                typeof(AccountTreeControl).GetMethod("SetupTree", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(tree, new object[] { ds, false, null });
                // Set up before AddAccount, which opens FrmNewAccount modally and returns only
                // after the timer has filled it in and clicked OK.
                WhenShown<FrmNewAccount>(f =>
                {
                    Get<TextBox>(f, "txtName").Text = "Savings";
                    Get<TextBox>(f, "txtBalance").Text = "250";
                    Get<DateTimePicker>(f, "dtmBalance").Value = Today.AddDays(-1);
                    Get<Button>(f, "btnOK").PerformClick();
                });
                tree.AddAccount(null);

                TreeView tvw = Get<TreeView>(tree, "tvwAccountTree");
                BudDS.AccountRow ac = Assert.IsType<BudDS.AccountRow>(tvw.SelectedNode.Tag);
                Assert.Equal("Savings", tvw.SelectedNode.Text);
                Assert.Equal("B", ac.AccountTypeID);
                // The whole opening balance of 250, dated yesterday, is the balance to date.
                Assert.Equal(250f, ac.BalanceToDate);
            }
            finally
            {
                settings["AllowMultipleAccounts"] = multiple;
            }
        }

        [Fact]
        public void ReconcilingConfirmsThePaymentsToTheStatementDate()
        {
            BudDS ds = Open();
            BudDS.AccountRow cheque = ds.Account.FindByAccountID(1);
            bool ended = false;
            FrmReconcile frm = new FrmReconcile(ds, cheque, DateTime.MinValue, 0.0);
            frm.ReconcileEnd += (sender, e) => ended = true;
            // Five days ago falls between the 10-day and 2-day payments. Payments 1 and 2
            // therefore count toward the statement and payment 3 does not.
            Get<DateTimePicker>(frm, "dtmDate").Value = Today.AddDays(-5);
            TextBox balance = Get<TextBox>(frm, "txtBalance");

            // 1000 - 30 - 50 = 920 by the payments to the statement date.
            balance.Text = "900";
            // 900 given against 920 expected gives -20, formatted with the current culture as the
            // form formats it.
            Assert.Equal((-20f).ToString("#,##0.00"), Get<TextBox>(frm, "txtDifference").Text);
            balance.Text = "920";
            Assert.Equal(0f.ToString("#,##0.00"), Get<TextBox>(frm, "txtDifference").Text);
            Click(frm, "btnFinish_Click");

            Assert.True(ended);
            Assert.Equal(Today.AddDays(-5), cheque.ReconciledDate);
            Assert.Equal(920f, cheque.ReconciledBalance);
            Assert.Equal("C", ds.TranDetail.FindByDetailID(1).TranStatusID);
            Assert.Equal("C", ds.TranDetail.FindByDetailID(2).TranStatusID);
            // Payment 3 is dated after the statement, so it stays edited.
            Assert.Equal("E", ds.TranDetail.FindByDetailID(3).TranStatusID);
            frm.Dispose();
        }

        [Fact]
        public void PayeeAddedAndRenamedInPayeesIsWhatAPaymentShows()
        {
            // An in-memory dataset with no file behind it.
            BudDS ds = new BudDS();
            Food(ds);
            BudDS.TranDetailRow td = Payment(ds, 1, Today, -30);
            FrmParties frm = new FrmParties(ds, true);
            frm.Show();
            // Set up before btnAdd_Click, which opens FrmNewParty modally.
            WhenShown<FrmNewParty>(f =>
            {
                Get<TextBox>(f, "txtParty").Text = "Corner shop";
                Get<Button>(f, "btnOK").PerformClick();
            });
            Click(frm, "btnAdd_Click");
            BudDS.PartyRow pr = (BudDS.PartyRow)Assert.Single(ds.Party.Select("Party='Corner shop'"));
            // The payment is linked to the payee before the rename, so the assertion at the end
            // reads the new name through this link.
            td.TransactionRow.PartyID = pr.PartyID;

            DataGridView grd = Get<DataGridView>(frm, "grdParty");
            // Column 0 of the row the form's binding is positioned on. The final assertion shows
            // this is the payee just added.
            grd.CurrentCell = grd[0, ((CurrencyManager)grd.BindingContext[grd.DataSource, grd.DataMember]).Position];
            grd.BeginEdit(true);
            grd.EditingControl.Text = "Corner Store";
            // EndEdit commits the typed name to the bound party row.
            grd.EndEdit();
            frm.Close();

            Assert.Equal("Corner Store", td.Party);
        }

        // Payees: "kowhai power" typed over Big Mart's name and Return is refused with the form's
        // message, the edit staying open; Escape brings the name back.
        [Fact]
        public void DuplicatePayeeNameTypedInPayeesIsRefused()
        {
            BudDS ds = new BudDS();
            BudDS.PartyRow power = ds.Party.NewPartyRow(), mart = ds.Party.NewPartyRow();
            power.Party = "Kowhai Power";
            ds.Party.AddPartyRow(power);
            mart.Party = "Big Mart";
            ds.Party.AddPartyRow(mart);
            FrmParties frm = new FrmParties(ds, true);
            frm.Show();
            DataGridView grd = Get<DataGridView>(frm, "grdParty");
            // The row is found by its bound data row, not by its index, so the grid's sort order
            // does not matter.
            grd.CurrentCell = grd.Rows.Cast<DataGridViewRow>().Single(r => ((DataRowView)r.DataBoundItem).Row == mart).Cells[0];
            grd.BeginEdit(true);
            TypeKeys(grd.EditingControl, "kowhai power");
            string told = null;
            // Records the first text on the message box that contains an apostrophe, or "?" when
            // none does, then closes the box.
            On("MessageBoxForm", msg => { told = msg.Controls.Cast<Control>().Select(c => c.Text).FirstOrDefault(t => t.Contains("'")) ?? "?"; msg.Close(); });
            PressKey(grd.EditingControl, Keys.Return);
            Assert.NotNull(told);
            Assert.True(grd.IsCurrentCellInEditMode);
            // Escape cancels the open edit, so the name is never written to the row.
            PressKey(grd.EditingControl, Keys.Escape);
            frm.Close();
            Assert.Equal("Big Mart", mart.Party);
        }

        // Payees: the "(None)" row selected and the Delete key pressed: it stays, with the form's
        // word (before, the grid removed it without asking the form).
        [Fact]
        public void NoPayeeIsKeptWhenTheGridDeletesIt()
        {
            BudDS ds = new BudDS();
            BudDS.PartyRow none = ds.Party.NewPartyRow();
            // AcceptChanges makes the row Unchanged, so the last assertion proves it was neither
            // deleted nor modified.
            none.PartyID = 0;
            none.Party = "(None)";
            ds.Party.AddPartyRow(none);
            none.AcceptChanges();
            FrmParties frm = new FrmParties(ds, true);
            frm.Show();
            DataGridView grd = Get<DataGridView>(frm, "grdParty");
            DataGridViewRow row = grd.Rows.Cast<DataGridViewRow>().Single(r => ((DataRowView)r.DataBoundItem).Row == none);
            grd.CurrentCell = row.Cells[0];
            // The row is selected as well as made current, because the grid's Delete key acts on
            // the selected rows.
            row.Selected = true;
            bool told = false;
            On("MessageBoxForm", msg => { told = true; msg.Close(); });
            PressKey(grd, Keys.Delete);
            frm.Close();
            Assert.True(told);
            Assert.Equal(DataRowState.Unchanged, none.RowState);
        }

        [Fact]
        public void RuleFromNewMatchMatchesABankLineByItsText()
        {
            BudDS ds = new BudDS();
            BudDS.CategoryRow food = Food(ds);
            BudDS.AccountRow account = ds.Account.NewAccountRow();
            account.Account = "Cheque";
            account.AccountTypeID = "B";
            ds.Account.AddAccountRow(account);
            // As FrmImportNew offers it after a bank line was given a category by hand.
            FrmNewMatch frm = new FrmNewMatch(ds, "MARKET 12 HIGH ST", "Card 9876", food, null, account);
            // The lowercase "market" still matches "SUPERMARKET" below, so matching is by
            // contained text and ignores case.
            Get<TextBox>(frm, "txtMatchText").Text = "market";
            Click(frm, "btnYes_Click");

            BudDS.ImportMatchRow rule = ds.ImportMatch.FindByMatchID(frm.NewMatchID);
            // Starts at -1 so the assertion below shows that HasMatch wrote the category.
            short partyID = -1, categoryID = -1;
            Assert.True(rule.HasMatch("SUPERMARKET 3 LOW RD Card 9876", ref partyID, ref categoryID, account));
            Assert.Equal(food.CategoryID, categoryID);
            // A line that does not contain the text is not matched.
            Assert.False(rule.HasMatch("POWER CO Acct 1234", ref partyID, ref categoryID, account));
        }

        // The account's Clear, Cancel to its question: a recent balance given afterwards still
        // moves the balance (before, the Cancel left the account's balance updates off).
        [Fact]
        public void RecentBalanceAfterACancelledClearMovesTheBalance()
        {
            BudDS ds = Open();
            BudDS.AccountRow cheque = ds.Account.FindByAccountID(1);
            AccountControl ctl = new AccountControl();
            ctl.SetData(ds, cheque, false);
            // Answers the Clear question with Cancel.
            On("MessageBoxForm", msg => msg.DialogResult = DialogResult.Cancel);
            Click(ctl, "btnClear_Click");
            Check();
            // The reconciled date is unchanged, so the cancelled Clear did nothing.
            Assert.Equal(Today.AddDays(-30), cheque.ReconciledDate);
            cheque.LastKnownDate = Today;
            cheque.LastKnownBalance = 700;
            // A last-known balance of 700 dated today becomes the balance to date.
            Assert.Equal(700f, cheque.BalanceToDate);
        }

        [Fact]
        public void EditingAPaymentsAmountChangesTheAccountBalance()
        {
            BudDS ds = Open();
            BudDS.AccountRow cheque = ds.Account.FindByAccountID(1);
            // 1000 less the three payments, 30, 50 and 20, is 900.
            Assert.Equal(900f, cheque.BalanceToDate);
            FrmEditPayment frm = new FrmEditPayment(ds, ds.TranDetail.FindByDetailID(2), false);
            frm.Show();
            // The form takes 75 as money out and stores it as -75.
            Get<TextBox>(Get<PaymentActualControl1>(frm, "ctlpaymentActual"), "txtAmountOut").Text = "75";
            frm.Close();

            Assert.Equal(-75f, ds.TranDetail.FindByDetailID(2).Amount);
            // Payment 2 becomes 75 instead of 50: 1000 - 30 - 75 - 20 = 875.
            Assert.Equal(875f, cheque.BalanceToDate);
        }
    }
}
