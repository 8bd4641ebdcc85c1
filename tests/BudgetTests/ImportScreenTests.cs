/*
 * Drives the import screen the way a user would, with no one at the keyboard. Each test builds a
 * budget file in its own temporary folder, reloads it as ds and writes a bank statement. Open then
 * reads the statement into matches and constructs FrmImportNew. The tests reach the form's private
 * fields and event handlers by reflection. Every message box is answered OK through Answering, and
 * its caption is gathered in answered so tests can check which questions were asked. The bi alias
 * makes the casts in Control<T> name the same control types as the form's fields.
 */
extern alias bi;

using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using BudgetBusiness;
using BudgetInterface;
using Xunit;
using DataGridView = bi::System.Windows.Forms.DataGridView;
using DateTimePicker = bi::System.Windows.Forms.DateTimePicker;
using TabControl = bi::System.Windows.Forms.TabControl;
using Button = bi::System.Windows.Forms.Button;
using ComboBox = bi::System.Windows.Forms.ComboBox;

namespace BudgetTests
{
    // The import screen as frmAccounting.ImportAccount opens it through FrmImportNew.ReadFile, for a
    // budget file with a cheque account reconciled at 1000 thirty days ago whose default category
    // is Food, and import rules for POWER (Power) and EMPLOYER (Salary). Importing is a
    // full-version job, so each test runs with the purchase flag set. The import state is static
    // (PaymentMatch, BankPaymentDataTable), so these tests never run beside ImportTests.
    [Collection("Import")]
    public class ImportScreenTests : IDisposable
    {
        /// <summary>
        /// Read once, so every date the tests write and check comes from the same day.
        /// </summary>
        private static readonly DateTime Today = DateTime.Today;
        /// <summary>
        /// xUnit makes a new instance for each test, so each test gets its own folder under the
        /// temp path.
        /// </summary>
        private readonly string folder = Path.Combine(Path.GetTempPath(), Guid.NewGuid().ToString());
        /// <summary>
        /// The purchase flag as it stood before the constructor set it; Dispose puts it back.
        /// </summary>
        private readonly bool fullVersion = FrmMain.FullVersion;
        private readonly BudDS ds;
        private readonly BudDS.AccountRow cheque;
        private readonly string qif;
        /// <summary>
        /// Tests assert on this list, so a question that is asked or left out shows up as a
        /// failure.
        /// </summary>
        private readonly List<string> answered = new List<string>();

        public ImportScreenTests()
        {
            // Set before any budget or form is made, so the full-version import path is the one
            // exercised.
            FrmMain.FullVersion = true;
            Directory.CreateDirectory(folder);
            string file = Path.Combine(folder, "budget.wmb");
            TestBudget.CreateEmptyFile(file);
            BudDS setup = new BudDS();
            // SetupDS is non-public and so is invoked by reflection; it gets the file before any
            // rows are added and SaveDSAll writes them.
            typeof(BudDS).GetMethod("SetupDS", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(setup, new object[] { file });
            BudDS.AccountRow ar = setup.Account.NewAccountRow();
            ar.Account = "Cheque";
            ar.AccountTypeID = "B";
            // Reconciled at 1000 thirty days back, before every statement line (9, 7 and 5 days
            // back), so the balance after import starts from 1000.
            ar.ReconciledDate = Today.AddDays(-30);
            ar.ReconciledBalance = 1000;
            // Matches the dd/MM/yyyy dates that Line writes in the D lines.
            ar.ImportDateFormat = "dd/mm/yyyy";
            setup.Account.AddAccountRow(ar);
            BudDS.SettingsRow settings = setup.Settings.NewSettingsRow();
            settings.ID = "0";
            settings.DefaultAccountID = ar.AccountID;
            settings.GeneratedDate = Today;
            settings.TrackToDate = Today;
            settings.HistoryMode = true;
            settings.UpdatePlanning = false;
            settings.BudgetPeriodicityID = "M";
            settings.nMonthsHistory = 2;
            settings.nMonthsAhead = 2;
            settings.Currency = "$";
            setup.Settings.Rows.Add(settings);
            BudDS.HeadingRow living = AddHeading(setup, "Living", "E");
            BudDS.HeadingRow income = AddHeading(setup, "Income", "A");
            AddCategory(setup, 1, "Power", living, ar, "POWER");
            AddCategory(setup, 2, "Salary", income, ar, "EMPLOYER");
            // Food gets no rule, so no statement line is matched to it; it is only reached as the
            // account's default.
            AddCategory(setup, 3, "Food", living, ar, null);
            // Set after Food exists; on import the uncategorised CAFE line lands here.
            ar.DefaultCategoryID = 3;
            setup.SaveDSAll();

            // Reopened from disk as the program loads a budget; a null CreationError shows the
            // load worked.
            ds = new BudDS(file, true);
            Assert.Null(BudDS.CreationError);
            // Looked up in the reloaded ds, so tests act on its rows and not on those of setup.
            cheque = ds.Account.FindByAccountID(ar.AccountID);
            qif = Path.Combine(folder, "statement.qif");
            // POWER CO and EMPLOYER LTD contain the rule texts, and CAFE MAIN ST matches no rule.
            // The dates, 9, 7 and 5 days back, all fall after the reconciled date.
            File.WriteAllText(qif, "!Type:Bank\n" +
                Line(-9, "-45.50", "POWER CO", "Acct 1234") + Line(-7, "1200.00", "EMPLOYER LTD", null) + Line(-5, "-12.00", "CAFE MAIN ST", null));
        }

        public void Dispose()
        {
            // Directory.Delete with true removes the budget file and every statement written in
            // the folder.
            FrmMain.FullVersion = fullVersion;
            Directory.Delete(folder, true);
        }

        private static string Line(int Days, string Amount, string Text, string Memo)
        {
            // For example, Line(-9, "-45.50", "POWER CO", "Acct 1234") gives
            // "D<date>\nT-45.50\nPPOWER CO\nMAcct 1234\n^\n". With a null Memo the M line is left
            // out.
            return "D" + Today.AddDays(Days).ToString("dd/MM/yyyy") + "\nT" + Amount + "\nP" + Text + "\n" + (Memo == null ? "" : "M" + Memo + "\n") + "^\n";
        }

        private static BudDS.HeadingRow AddHeading(BudDS ds, string Heading, string PaymentTypeID)
        {
            BudDS.HeadingRow hr = ds.Heading.NewHeadingRow();
            hr.Heading = Heading;
            hr.Seq = 1;
            hr.PaymentTypeID = PaymentTypeID;
            ds.Heading.AddHeadingRow(hr);
            return hr;
        }

        private static void AddCategory(BudDS ds, short CategoryID, string Category, BudDS.HeadingRow hr, BudDS.AccountRow Account, string Rule)
        {
            BudDS.CategoryRow cr = ds.Category.NewCategoryRow();
            cr.CategoryID = CategoryID;
            cr.Category = Category;
            cr.HeadingID = hr.HeadingID;
            cr.CategoryTypeID = "R";
            cr.DefaultAccountID = Account.AccountID;
            ds.Category.AddCategoryRow(cr);
            // With a null Rule no ImportMatch row is made, so no statement text maps to this
            // category.
            if (Rule == null)
                return;
            BudDS.ImportMatchRow rule = ds.ImportMatch.NewImportMatchRow();
            rule.MatchText = Rule;
            rule.CategoryID = CategoryID;
            ds.ImportMatch.AddImportMatchRow(rule);
        }

        // What ReadFile does once the user has picked the file in its OpenFileDialog.
        private FrmImportNew Open(string file = null)
        {
            // By default the three-line QIF written by the constructor.
            file = file ?? qif;
            FrmImportNew frm = null;
            Answering(() =>
            {
                // Clears the rows of an earlier read in ds and resets the static ImportAccount and
                // StartDate, so a second Open in the same test starts as the first did.
                ds.BankPayment.Clear();
                BudDS.PaymentMatch.ImportAccount = cheque;
                BudDS.PaymentMatch.StartDate = DateTime.MinValue;
                string importType = "";
                // importType is filled by reference, but only the returned matches are used here.
                Dictionary<short, List<BudDS.PaymentMatch>> matches = ds.BankPayment.ReadBankStatement(file, cheque, ref importType);
                // Built inside Answering because constructing the form can ask a question;
                // FileAlreadyImportedIsNotImportedTwice counts on this.
                frm = new FrmImportNew(ds, null, matches, file);
            });
            // Open fails the test unless the form reports OK once it is constructed.
            Assert.True(frm.OK);
            return frm;
        }

        // The Import button, answering OK to the questions DoImport asks.
        private void Import(FrmImportNew frm)
        {
            // Calls btnOK_Click directly, with the form as sender, without showing the form.
            Answering(() => Handler(frm, "btnOK_Click"));
        }

        // Runs Action, answering OK to every message box it shows; the captions are kept in answered.
        private void Answering(Action Action)
        {
            answered.AddRange(UiTest.Answering(Action));
        }

        private static T Control<T>(FrmImportNew frm, string Name)
        {
            // GetField returns null for a wrong name, and GetValue on that null throws, so a
            // misspelt control name fails loudly.
            return (T)typeof(FrmImportNew).GetField(Name, BindingFlags.NonPublic | BindingFlags.Instance).GetValue(frm);
        }

        private static void Handler(FrmImportNew frm, string Name)
        {
            // Handlers get the form as sender and EventArgs.Empty, as a click would pass them.
            typeof(FrmImportNew).GetMethod(Name, BindingFlags.NonPublic | BindingFlags.Instance).Invoke(frm, new object[] { frm, EventArgs.Empty });
        }

        // The row the user moves to in the list of payments to import.
        private static void Select(FrmImportNew frm, Predicate<BudDS.PaymentMatch> Which)
        {
            DataGridView grid = Control<DataGridView>(frm, "grdCategory");
            // Rows whose Tag is null carry no PaymentMatch and are passed over. Only the first row
            // the predicate accepts is entered.
            foreach (DataGridViewRow row in grid.Rows)
                if (row.Tag != null && Which((BudDS.PaymentMatch)row.Tag))
                {
                    // RowEnter gets column 1 and the row's index, as when the user moves onto that
                    // row.
                    typeof(FrmImportNew).GetMethod("grdCategory_RowEnter", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(frm, new object[] { grid, new DataGridViewCellEventArgs(1, row.Index) });
                    return;
                }
            Assert.Fail("no such row");
        }

        private BudDS.TranDetailRow AddPayment(short CategoryID, int Days, float Amount, string TranStatusID, string TranSourceID)
        {
            // Goes through the Transaction table's own AddTransaction; status and source are then
            // overwritten with the values each test needs.
            BudDS.TranDetailRow td = ds.Transaction.AddTransaction(EPaymentType.Expenses, CategoryID, false, cheque.AccountID, Today.AddDays(Days), Amount);
            td.TransactionRow.TranStatusID = TranStatusID;
            td.TransactionRow.TranSourceID = TranSourceID;
            return td;
        }

        private static int Imported(BudDS ds)
        {
            // Counts transactions whose TranSourceID is 'I', the mark these tests check for
            // imported payments.
            return ds.Transaction.Select("TranSourceID='I'").Length;
        }

        [Fact]
        public void QifFileIsListedWithItsPayments()
        {
            FrmImportNew frm = Open();

            DataGridView grid = Control<DataGridView>(frm, "grdCategory");
            List<string> listed = new List<string>();
            foreach (DataGridViewRow row in grid.Rows)
                if (row.Tag != null)
                    listed.Add(row.Cells["Category"].Value + " " + row.Cells["BankText"].Value + " " + ((DateTime)row.Cells["bankDate"].Value).ToString("dd/MM") + " " + row.Cells["bankAmount"].Value);
            // The rows come in grid order, Salary before Power. The Power text joins payee and
            // memo with a newline. CAFE MAIN ST is absent because no rule matches it.
            Assert.Equal(new[] {
                "Salary EMPLOYER LTD " + Today.AddDays(-7).ToString("dd/MM") + " 1200",
                "Power POWER CO\nAcct 1234 " + Today.AddDays(-9).ToString("dd/MM") + " -45.5" }, listed);
            Assert.Equal("2 Bank Payments to Import", Control<TabPage>(frm, "tpgCategory").Text);
            Assert.Equal("1 Uncategorized Bank Payments", Control<TabPage>(frm, "tpgUnknown").Text);
            DataGridView unknown = Control<DataGridView>(frm, "grdUnknown");
            Assert.Equal("CAFE MAIN ST", Assert.Single(ToList(unknown.Rows)).Cells["textDataGridViewTextBoxColumn"].Value);
            // The start date picker takes the earliest statement date, nine days back.
            Assert.Equal(Today.AddDays(-9), Control<DateTimePicker>(frm, "dtmStartDate").Value);
            // Opening a fresh statement asks no question.
            Assert.Empty(answered);
            frm.Dispose();
        }

        private static List<DataGridViewRow> ToList(DataGridViewRowCollection Rows)
        {
            List<DataGridViewRow> list = new List<DataGridViewRow>();
            foreach (DataGridViewRow row in Rows)
                list.Add(row);
            return list;
        }

        // The uncategorised CAFE line goes into the account's default category, and the balance
        // typed in from the statement, 1000 - 45.50 + 1200 - 12 = 2142.50, agrees.
        [Fact]
        public void ImportRecordsThePaymentsAndTheBalanceAgreesWithTheStatement()
        {
            FrmImportNew frm = Open();
            // Typed with a thousands separator, as it would be copied from a statement.
            Control<TextBox>(frm, "txtRecentBalance").Text = "2,142.50";
            Import(frm);

            Assert.Equal(new[] { "Import" }, answered);
            // All three lines are imported, CAFE included, though it matched no rule.
            Assert.Equal(3, Imported(ds));
            BudDS.TranDetailRow cafe = (BudDS.TranDetailRow)Assert.Single(ds.TranDetail.Select("CategoryID=3"));
            Assert.Equal(-12f, cafe.Amount);
            Assert.Equal(cheque.AccountID, cafe.AccountID);
            Assert.Equal(Today.AddDays(-5), cafe.TranDate);
            Assert.Equal("CAFE MAIN ST", cafe.TransactionRow.ImportText);
            // Four days back is the day after the last line, so all three lines are in the
            // balance.
            Assert.Equal(2142.5f, cheque.GetOpenBalance(Today.AddDays(-4)));
            Assert.StartsWith("The calculated end-of-import balance agrees with the bank balance of $2,142.50", frm.ImportResult);
            // The account's ImportDate becomes the latest line date, five days back.
            Assert.Equal(Today.AddDays(-5), cheque.ImportDate);
            Assert.Equal(0, ds.BankPayment.Count);
        }

        [Fact]
        public void FileAlreadyImportedIsNotImportedTwice()
        {
            Import(Open());
            // Kept so the second import can be shown to add no transaction.
            int transactions = ds.Transaction.Rows.Count;
            // Cleared so that only questions from the second Open and Import are counted.
            answered.Clear();

            FrmImportNew again = Open();
            Assert.StartsWith("There is nothing to import", again.AlreadyMessage);
            // The second Open asks exactly one question, which the import state reports through
            // AlreadyMessage.
            Assert.Single(answered);
            Import(again);

            Assert.Equal(transactions, ds.Transaction.Rows.Count);
            Assert.Equal(3, Imported(ds));
            Assert.Equal(2142.5f, cheque.GetOpenBalance(Today.AddDays(-4)));
        }
    
        // Subtract, then a click on the clothes carry-over, sets the shop payment to be taken off
        // what is left of the carry-over: it is imported as its own payment and the carry-over
        // drops from 100 to 70.
        [Fact]
        public void BankPaymentSubtractedFromACarryOverIsImported()
        {
            // Clothes goes under Living, found through Power's heading, with a SHOP rule.
            AddCategory(ds, 4, "Clothes", ds.Category.FindByCategoryID(1).HeadingRow, cheque, "SHOP");
            ds.Category.FindByCategoryID(4).CategoryTypeID = "P";
            // The carry-over of -100, twenty days back; the same row object is checked afterwards.
            BudDS.TranDetailRow carryOver = AddPayment(4, -20, -100, "G", "C");
            // Replaces the statement with a single SHOP line; Open reads qif, so it picks this up.
            File.WriteAllText(qif, "!Type:Bank\n" + Line(-8, "-30.00", "SHOP", null));
            FrmImportNew frm = Open();

            // The bank-only row is the SHOP line; the recorded-only row entered next is the
            // carry-over.
            Select(frm, pm => pm.HasBankOnly);
            Handler(frm, "btnPartPayment_Click");
            Select(frm, pm => pm.HasRecordedOnly);
            Handler(frm, "grdCategory_Click");
            Import(frm);

            Assert.Equal(new[] { "Import" }, answered);
            BudDS.TranDetailRow shop = (BudDS.TranDetailRow)Assert.Single(ds.TranDetail.Select("CategoryID=4 AND IsImported"));
            Assert.Equal(-30f, shop.Amount);
            // -100 less the -30 shop payment leaves -70 on the same row.
            Assert.Equal(-70f, carryOver.Amount);
        }

        // A CSV statement shown as the Accounting View shows it: the user picks the second
        // uncategorised line, clicks Clothes, then Car for the line highlighted next, selects a line
        // to import and clicks Import: the import ends without an error, each line in the category
        // picked for it, the rest in Food.
        [Fact]
        public void CsvLinesCategorisedOneByOneAreImportedInTheirCategories()
        {
            BudDS.HeadingRow living = ds.Category.FindByCategoryID(1).HeadingRow;
            AddCategory(ds, 4, "Clothes", living, cheque, null);
            AddCategory(ds, 5, "Car", living, cheque, null);
            string csv = Path.Combine(folder, "statement.csv");
            // Each entry's leading number is a day offset and becomes a yyyy-MM-dd date. For
            // example, "-9,-45.50,POWER CO" becomes the date nine days back followed by
            // ",-45.50,POWER CO".
            File.WriteAllText(csv, string.Join("\n", new[] { "-9,-45.50,POWER CO", "-6,-12.00,CAFE", "-5,-80.00,SHOES", "-4,-60.00,GARAGE", "-3,-25.00,FLORIST" }
                .Select(l => Today.AddDays(int.Parse(l.Split(',')[0])).ToString("yyyy-MM-dd") + l.Substring(l.IndexOf(',')))));
            // All column names are blank, and the file has no header row.
            BudDS.BankPaymentDataTable.ColDate = BudDS.BankPaymentDataTable.ColAmount = BudDS.BankPaymentDataTable.ColCategory = BudDS.BankPaymentDataTable.ColExclude = BudDS.BankPaymentDataTable.ColAccount = "";
            FrmImportNew frm = Open(csv);
            // Registers what to do once FrmImportNew is shown; it runs when ShowDialog opens the
            // form.
            UiTest.On("FrmImportNew", dlg =>
            {
                DataGridView unknown = Control<DataGridView>(frm, "grdUnknown");
                // POWER CO matches its rule, so the uncategorised rows are CAFE, SHOES, GARAGE and
                // FLORIST. Row 1 is SHOES, which goes to Clothes; the next row highlighted is
                // GARAGE, which goes to Car.
                unknown.CurrentCell = unknown[0, 1];
                foreach (string category in new[] { "Clothes", "Car" })
                {
                    // The label must show the text of the highlighted uncategorised line before
                    // each choice.
                    Assert.Equal(unknown.CurrentRow.Cells[0].Value, Control<Label>(frm, "lblCurrentUnknown").Text);
                    ListBox list = Control<ListBox>(frm, "lstCategoryUnknownPayment");
                    list.SelectedIndex = list.FindStringExact(category);
                    // Any FrmNewMatch dialog that the category click opens is closed with No.
                    UiTest.On("FrmNewMatch", match => ((IButtonControl)UiTest.Find<Control>(match, "btnNo")).PerformClick());
                    Handler(frm, "lstCategoryUnknownPayment_Click");
                }
                // Switches to the categorised tab before a row there is entered.
                Control<TabControl>(frm, "tabIMport").SelectedTab = Control<TabPage>(frm, "tpgCategory");
                Select(frm, pm => pm.HasBank);
                ((IButtonControl)Control<Control>(frm, "btnOK")).PerformClick();
            });
            // Unhandled collects exceptions thrown while the dialog runs, so an import error fails
            // the test instead of ending the run.
            List<Exception> unhandled = UiTest.Unhandled(() => Answering(() => frm.ShowDialog()));
            UiTest.Check();

            Assert.Empty(unhandled);
            Assert.Equal(new[] { "Import" }, answered);
            // CAFE and FLORIST keep the default Food (3), POWER CO takes Power (1) through its
            // rule, and SHOES and GARAGE take the categories picked.
            Assert.Equal(new[] { "CAFE 3", "FLORIST 3", "GARAGE 5", "POWER CO 1", "SHOES 4" },
                ds.TranDetail.Select("IsImported", "CategoryID").Cast<BudDS.TranDetailRow>().Select(td => td.TransactionRow.ImportText + " " + td.CategoryID).OrderBy(t => t));
        }

        // The box of the category that uncategorised bank payments go into, for an account with no
        // default category (as a new budget's): the user moves to "(New Category)" with the
        // keyboard; the new category dialog opens once and the category made there becomes the
        // account's default; moved there again and cancelled, the box keeps it. Import puts the
        // uncategorised CAFE line into it.
        [Fact]
        public void NewCategoryChosenAsTheDefaultCategoryOpensTheDialogOnce()
        {
            // The program's images, as the main window loads them at start.
            typeof(FrmMain).GetMethod("FillImageList", BindingFlags.NonPublic | BindingFlags.Static).Invoke(null, null);
            // Leaves the account with no default category.
            cheque.SetDefaultCategoryIDNull();
            FrmImportNew frm = Open();
            int opened = 0;
            UiTest.On("FrmImportNew", dlg =>
            {
                ComboBox box = Control<ComboBox>(frm, "cboUnknownCategory");
                box.Focus();
                // Pressing Home once for each button: OK creates Gifts, and Cancel must leave
                // Gifts selected.
                foreach (string button in new[] { "btnOK", "btnCancel" })
                {
                    UiTest.On("FrmNewCategory", nc =>
                    {
                        opened++;
                        ComboBox group = UiTest.Find<ComboBox>(nc, "cboHeading");
                        group.SelectedIndex = group.FindStringExact("Living");
                        UiTest.Find<TextBox>(nc, "txtName").Text = "Gifts";
                        UiTest.Find<Button>(nc, button).PerformClick();
                    });
                    UiTest.PressKey(box, Keys.Home);
                    // The assertion holds after both passes, so a cancelled dialog does not clear
                    // the choice.
                    Assert.Equal("Gifts", ds.Category.FindByCategoryID((short)box.SelectedValue).Category);
                }
                ((IButtonControl)Control<Control>(frm, "btnOK")).PerformClick();
            });
            Answering(() => frm.ShowDialog());
            UiTest.Check();

            // One opening per Home press, two in all.
            Assert.Equal(2, opened);
            Assert.Equal("Gifts", cheque.CategoryRow.Category);
            Assert.Equal("Gifts", ((BudDS.TranDetailRow)Assert.Single(ds.TranDetail.Select("Amount=-12"))).CategoryRow.Category);
        }

        // Add on a bank payment matched to a planned payment imports it as a new payment and
        // leaves the planned one as it was.
        [Fact]
        public void AddOnAMatchedBankPaymentImportsItAsANewPayment()
        {
            // A planned Power payment of -45.5 ten days back, the same amount as the POWER CO
            // line, so that line is matched to it.
            BudDS.TranDetailRow planned = AddPayment(1, -10, -45.5f, "G", "S");
            FrmImportNew frm = Open();
            Select(frm, pm => pm.HasMatch);
            Handler(frm, "btnAdd_Click");
            Import(frm);

            Assert.Equal(new[] { "Import" }, answered);
            // All three lines are imported as new payments, POWER CO included.
            Assert.Equal(3, Imported(ds));
            // The planned payment keeps its status and date.
            Assert.Equal("G", planned.TransactionRow.TranStatusID);
            Assert.Equal(Today.AddDays(-10), planned.TranDate);
        }
    }
}
