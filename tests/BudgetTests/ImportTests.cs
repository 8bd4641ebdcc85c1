/*
 * Tests statement reading and matching in BudgetBusiness with no form. Each test uses an in-memory
 * BudDS with one heading, a Power category and a cheque account. It writes a statement to a
 * temporary folder and calls ReadBankStatement, which fills ds.BankPayment and returns
 * PaymentMatch lists keyed by category ID. Rules added with AddRule decide a line's category, and
 * IncludeActualPayments then pairs lines with recorded transactions. Dispose deletes the folder
 * and restores the purchase flag.
 */
using System;
using System.Collections.Generic;
using System.IO;
using BudgetBusiness;
using BudgetInterface;
using Xunit;

namespace BudgetTests
{
    // Reading a bank statement and matching it, as FrmImportNew drives BudgetBusiness. Importing is
    // a full-version job, so each test runs with the purchase flag set. The import state is static
    // (PaymentMatch, BankPaymentDataTable), so these tests share one class.
    [Collection("Import")]
    public class ImportTests : IDisposable
    {
        /// <summary>
        /// Two QIF lines, on 1 and 3 March 2024; the first has a memo.
        /// </summary>
        private const string Qif = "!Type:Bank\nD01/03/2024\nT-45.50\nPPOWER CO\nMAcct 1234\n^\nD03/03/2024\nT1200.00\nPEMPLOYER LTD\n^\n";

        private readonly string folder = Path.Combine(Path.GetTempPath(), Guid.NewGuid().ToString());
        /// <summary>
        /// Built with no file, so nothing is read from or saved to disk.
        /// </summary>
        private readonly BudDS ds = new BudDS();
        private readonly BudDS.AccountRow account;
        private readonly BudDS.CategoryRow power;
        private readonly bool fullVersion = FrmMain.FullVersion;

        public ImportTests()
        {
            FrmMain.FullVersion = true;
            Directory.CreateDirectory(folder);
            BudDS.HeadingRow hr = ds.Heading.NewHeadingRow();
            hr.Heading = "Household";
            hr.PaymentTypeID = "E";
            ds.Heading.AddHeadingRow(hr);
            power = ds.Category.NewCategoryRow();
            power.CategoryID = 1;
            power.Category = "Power";
            power.HeadingID = hr.HeadingID;
            power.CategoryTypeID = "R";
            ds.Category.AddCategoryRow(power);
            account = ds.Account.NewAccountRow();
            account.Account = "Cheque";
            account.AccountTypeID = "B";
            // Matches the dd/mm/yyyy dates in the D lines of Qif.
            account.ImportDateFormat = "dd/mm/yyyy";
            ds.Account.AddAccountRow(account);
        }

        public void Dispose()
        {
            Directory.Delete(folder, true);
            FrmMain.FullVersion = fullVersion;
        }

        private Dictionary<short, List<BudDS.PaymentMatch>> Read(string name, string content)
        {
            string file = Path.Combine(folder, name);
            File.WriteAllText(file, content);
            string importType = "";
            // The dictionary maps a category ID to the PaymentMatch entries read for that
            // category.
            return ds.BankPayment.ReadBankStatement(file, account, ref importType);
        }

        // The CSV column names that Customise holds for the reader (static, so set by each test).
        private static void SetCsvColumnNames()
        {
            // The column names are static, so a value left by one test would carry into the next;
            // each CSV test sets all five.
            BudDS.BankPaymentDataTable.ColDate = "Date";
            BudDS.BankPaymentDataTable.ColAmount = "Amount";
            BudDS.BankPaymentDataTable.ColCategory = "Description";
            BudDS.BankPaymentDataTable.ColExclude = "";
            BudDS.BankPaymentDataTable.ColAccount = "Account";
        }

        private void AddRule(string text, BudDS.CategoryRow cr)
        {
            BudDS.ImportMatchRow rule = ds.ImportMatch.NewImportMatchRow();
            rule.MatchText = text;
            rule.CategoryID = cr.CategoryID;
            ds.ImportMatch.AddImportMatchRow(rule);
        }

        private BudDS.BankPaymentRow Bank(string importText)
        {
            foreach (BudDS.BankPaymentRow bp in ds.BankPayment.Rows)
                if (bp.ImportText == importText) return bp;
            return null;
        }

        [Fact]
        public void QifStatementIsReadIntoBankPayments()
        {
            string file = Path.Combine(folder, "statement.qif");
            File.WriteAllText(file, Qif);
            string importType = "";
            ds.BankPayment.ReadBankStatement(file, account, ref importType);

            // The !Type:Bank header comes back as TYPE:BANK.
            Assert.Equal("TYPE:BANK", importType);
            Assert.Equal(2, ds.BankPayment.Count);
            // ImportText is payee and memo joined by a space, while Text and Memo keep them apart.
            BudDS.BankPaymentRow power = Bank("POWER CO Acct 1234");
            Assert.Equal(new DateTime(2024, 3, 1), power.TranDate);
            Assert.Equal(-45.5f, power.Amount);
            Assert.Equal("POWER CO", power.Text);
            Assert.Equal("Acct 1234", power.Memo);
            Assert.Equal(account.AccountID, power.AccountID);
            Assert.Equal(1200f, Bank("EMPLOYER LTD").Amount);
            // The first and last statement dates go to the static StartDate and EndDateUser.
            Assert.Equal(new DateTime(2024, 3, 1), BudDS.PaymentMatch.StartDate);
            Assert.Equal(new DateTime(2024, 3, 3), BudDS.PaymentMatch.EndDateUser);
        }

        [Fact]
        public void CsvStatementIsReadWithTheColumnNamesGiven()
        {
            SetCsvColumnNames();
            // The quoted description keeps its comma as part of one field.
            Read("statement.csv", "Date,Amount,Description\n2024-03-01,-45.50,POWER CO\n2024-03-04,-12.00,\"CAFE, MAIN ST\"\n");

            Assert.Equal(2, ds.BankPayment.Count);
            Assert.Equal(new DateTime(2024, 3, 1), Bank("POWER CO").TranDate);
            Assert.Equal(-45.5f, Bank("POWER CO").Amount);
            Assert.Equal(new DateTime(2024, 3, 4), Bank("CAFE, MAIN ST").TranDate);
            Assert.Equal(-12f, Bank("CAFE, MAIN ST").Amount);
        }

        [Fact]
        public void StatementLineEndingInChequeOrCsvWithABalanceColumnIsRead()
        {
            Read("statement.qif", "!Type:Bank\nD01/03/2024\nT-20.00\nPDeposit cheque\n^\n");
            Assert.Equal(-20f, Bank("Deposit cheque").Amount);

            // With no headings, only the first numeric column is the amount; the balance is not. A
            // row wider than the first is read too.
            SetCsvColumnNames();
            // The second row has an extra field, so its description is read as CAFE alone.
            Read("statement.csv", "01/03/2024,-45.50,1000.00,POWER CO\n04/03/2024,-12.00,988.00,CAFE,MAIN ST\n");
            Assert.Equal(-45.5f, Bank("POWER CO").Amount);
            Assert.Equal(-12f, Bank("CAFE").Amount);
        }

        [Fact]
        public void BankLineMatchingARuleGetsTheRulesCategory()
        {
            // The lower-case rule ending in * still matches the upper-case POWER CO.
            AddRule("power*", power);
            Dictionary<short, List<BudDS.PaymentMatch>> matches = Read("statement.qif", Qif);

            BudDS.BankPaymentRow bp = Bank("POWER CO Acct 1234");
            Assert.Equal(power.CategoryID, bp.CategoryID);
            BudDS.PaymentMatch pm = Assert.Single(matches[power.CategoryID]);
            Assert.Same(bp, pm.BankPayment);
            Assert.Equal("power*", pm.ImportMatchRow.MatchText);
            // A rule match alone sets the action to add a new transaction.
            Assert.Equal(EImportAction.Add_to_Transactions, pm.PaymentAction);
            // The EMPLOYER line matches no rule, so its CategoryID stays null.
            Assert.True(Bank("EMPLOYER LTD").IsCategoryIDNull());
        }

        [Fact]
        public void BankLineEqualToAScheduledPaymentIsMatchedToIt()
        {
            AddRule("power", power);
            // Scheduled on 2 March, a day after the bank line, for the same -45.5.
            BudDS.TranDetailRow scheduled = AddTransaction(new DateTime(2024, 3, 2), -45.5f, "G", "S");
            Dictionary<short, List<BudDS.PaymentMatch>> matches = Read("statement.qif", Qif);
            // Called after the read; this pairing changes the action from adding to matching.
            BudDS.PaymentMatch.IncludeActualPayments(matches);

            BudDS.PaymentMatch pm = Assert.Single(matches[power.CategoryID]);
            Assert.Same(scheduled, pm.TranDetail);
            Assert.Same(Bank("POWER CO Acct 1234"), pm.BankPayment);
            Assert.Equal(EImportAction.Match_Payment, pm.PaymentAction);
        }

        private BudDS.TranDetailRow AddTransaction(DateTime date, float amount, string status, string source)
        {
            BudDS.TransactionRow tr = ds.Transaction.NewTransactionRow();
            tr.TranDate = date;
            tr.TranStatusID = status;
            tr.TranSourceID = source;
            ds.Transaction.AddTransactionRow(tr);
            BudDS.TranDetailRow td = ds.TranDetail.NewTranDetailRow();
            td.TranID = tr.TranID;
            // Rows are only ever added here, so the count plus one gives each detail a new ID.
            td.DetailID = ds.TranDetail.Rows.Count + 1;
            td.AccountID = account.AccountID;
            td.CategoryID = power.CategoryID;
            td.PaymentTypeID = "E";
            td.TranDate = date;
            td.Amount = amount;
            ds.TranDetail.AddTranDetailRow(td);
            return td;
        }
    }
}
