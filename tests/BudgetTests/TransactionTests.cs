/*
 * Tests transaction generation, carry-overs, transfers and balances against a budget saved on
 * disk. The constructor builds the file through a BudDS and SaveDSAll, each test reopens it with
 * Open so that work done while opening takes effect, and Dispose deletes the file. xUnit creates a
 * new instance for every test, so each test starts from its own fresh file.
 */
using System;
using System.Data;
using System.IO;
using System.Reflection;
using BudgetBusiness;
using Xunit;

namespace BudgetTests
{
    // A budget file with a cheque account reconciled at 1000 thirty days ago, a savings account
    // at 500, weekly groceries of 50, a monthly pay of 2000, a monthly clothes budget of 100 kept
    // as a short carry-over, a transfer category to savings, a payment of 30 recorded twenty days
    // ago and a weekly clothes carry-over of 40 from twenty-five days ago, expired. Payments were
    // generated up to fourteen days ago.
    public class TransactionTests : IDisposable
    {
        /// <summary>
        /// Static and read once, so every expected date and balance in the class is counted from
        /// the same day.
        /// </summary>
        private static readonly DateTime Today = DateTime.Today;
        private readonly string file = Path.Combine(Path.GetTempPath(), Guid.NewGuid() + ".wmb");

        /// <summary>
        /// Order matters here: accounts come before settings because DefaultAccountID reads
        /// cheque.AccountID, and settings come before items because AddItem reads ds.Settings[0].
        /// </summary>
        public TransactionTests()
        {
            TestBudget.CreateEmptyFile(file);
            BudDS ds = new BudDS();
            typeof(BudDS).GetMethod("SetupDS", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(ds, new object[] { file });
            BudDS.AccountRow cheque = AddAccount(ds, "Cheque", 1000);
            BudDS.AccountRow savings = AddAccount(ds, "Savings", 500);
            BudDS.SettingsRow settings = ds.Settings.NewSettingsRow();
            settings.ID = "0";
            settings.DefaultAccountID = cheque.AccountID;
            settings.GeneratedDate = Today.AddDays(-14);
            settings.TrackToDate = Today;
            settings.HistoryMode = true;
            settings.UpdatePlanning = false;
            settings.BudgetPeriodicityID = "M";
            settings.nMonthsHistory = 2;
            settings.nMonthsAhead = 2;
            settings.Currency = "$";
            ds.Settings.Rows.Add(settings);
            BudDS.HeadingRow living = AddHeading(ds, "Living", "E");
            BudDS.HeadingRow income = AddHeading(ds, "Income", "A");
            BudDS.HeadingRow transfers = AddHeading(ds, "Transfers", "T");
            AddCategory(ds, 1, "Food", living, "R", cheque, null);
            AddCategory(ds, 2, "Salary", income, "R", cheque, null);
            AddCategory(ds, 3, "Clothes", living, "P", cheque, null);
            AddCategory(ds, 4, "To savings", transfers, "I", cheque, savings);
            AddItem(ds, 1, "Groceries", "W", Today.AddDays(-3), 1, -50);
            AddItem(ds, 2, "Pay", "M", Today.AddDays(-5), 2, 2000);
            AddItem(ds, 3, "Clothes", "M", Today.AddDays(-5), 3, -100);
            AddPayment(ds, 1, Today.AddDays(-20), 1, -30, "C", "U", null);
            // This is a weekly "G" detail in category 3 dated t − 25, so by today it is the
            // expired carry-over that opening removes.
            AddPayment(ds, 2, Today.AddDays(-25), 3, -40, "G", "C", "W");
            ds.SaveDSAll();
        }

        /// <summary>
        /// One transaction with a single detail, always on account 1 with payment type "E".
        /// Periodicity and nPeriods are set only when a periodicity is given.
        /// </summary>
        private static void AddPayment(BudDS ds, int DetailID, DateTime TranDate, short CategoryID, float Amount, string TranStatusID, string TranSourceID, string Periodicity)
        {
            BudDS.TransactionRow tr = ds.Transaction.NewTransactionRow();
            tr.TranDate = TranDate;
            tr.TranStatusID = TranStatusID;
            tr.TranSourceID = TranSourceID;
            if (Periodicity != null)
            {
                tr.Periodicity = Periodicity;
                tr.nPeriods = 1;
            }
            ds.Transaction.AddTransactionRow(tr);
            BudDS.TranDetailRow td = ds.TranDetail.NewTranDetailRow();
            td.TranID = tr.TranID;
            td.DetailID = DetailID;
            td.AccountID = 1;
            td.CategoryID = CategoryID;
            td.PaymentTypeID = "E";
            td.TranDate = TranDate;
            td.Amount = Amount;
            ds.TranDetail.AddTranDetailRow(td);
        }

        public void Dispose()
        {
            File.Delete(file);
        }

        /// <summary>
        /// AccountID is left for the table to assign. Every account is reconciled 30 days before
        /// Today.
        /// </summary>
        private static BudDS.AccountRow AddAccount(BudDS ds, string Name, float Balance)
        {
            BudDS.AccountRow ar = ds.Account.NewAccountRow();
            ar.Account = Name;
            ar.AccountTypeID = "B";
            ar.ReconciledDate = Today.AddDays(-30);
            ar.ReconciledBalance = Balance;
            ds.Account.AddAccountRow(ar);
            return ar;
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

        private static void AddCategory(BudDS ds, short CategoryID, string Category, BudDS.HeadingRow hr, string CategoryTypeID, BudDS.AccountRow Account, BudDS.AccountRow Other)
        {
            BudDS.CategoryRow cr = ds.Category.NewCategoryRow();
            cr.CategoryID = CategoryID;
            cr.Category = Category;
            cr.HeadingID = hr.HeadingID;
            cr.CategoryTypeID = CategoryTypeID;
            cr.DefaultAccountID = Account.AccountID;
            if (Other != null)
                cr.OtherAccountID = Other.AccountID;
            ds.Category.AddCategoryRow(cr);
        }

        /// <summary>
        /// The account comes from the first settings row, so the settings must already be in the
        /// table.
        /// </summary>
        private static void AddItem(BudDS ds, int DetailID, string Description, string Periodicity, DateTime NextDate, short CategoryID, float Amount)
        {
            BudDS.ScheduleRow sr = ds.Schedule.NewScheduleRow();
            sr.Description = Description;
            sr.NextDate = NextDate;
            sr.Periodicity = Periodicity;
            sr.nPeriods = 1;
            ds.Schedule.AddScheduleRow(sr);
            BudDS.ScheduleDetailRow sd = ds.ScheduleDetail.NewScheduleDetailRow();
            sd.DetailID = DetailID;
            sd.ScheduleID = sr.ScheduleID;
            sd.AccountID = ds.Settings[0].DefaultAccountID;
            sd.CategoryID = CategoryID;
            sd.Amount = Amount;
            sd.Periodicity = Periodicity;
            sd.nPeriods = 1;
            sd.Include = true;
            sd.IsSeasonal = false;
            ds.ScheduleDetail.AddScheduleDetailRow(sd);
        }

        /// <summary>
        /// CreationError is static and is checked straight after construction to show the open
        /// succeeded.
        /// </summary>
        private BudDS Open()
        {
            BudDS ds = new BudDS(file, true);
            Assert.Null(BudDS.CreationError);
            return ds;
        }

        private static int Count(BudDS ds, string Filter)
        {
            return ds.Transaction.Select(Filter).Length;
        }

        private static BudDS.TranDetailRow Carryover(BudDS ds)
        {
            // Assert.Single fails unless exactly one category-3 carry-over detail exists, so this
            // also checks that none is duplicated.
            return (BudDS.TranDetailRow)Assert.Single(ds.TranDetail.Select("CategoryID=3 AND IsCarryOver"));
        }

        // Opening removes the expired carry-over, generates the payments due since the generated
        // date up to today, once, and balances run from the reconciliation:
        // 1000 - 30 - 50 - 50 + 2000 - 100 = 2770 today, the next groceries forecast after it.
        [Fact]
        public void OpeningABudgetGeneratesDuePaymentsAndBalances()
        {
            BudDS ds = Open();
            // Five transactions: the confirmed payment plus four generated, namely groceries on t
            // − 10 and t − 3, and pay and clothes on t − 5.
            Assert.Equal(5, ds.Transaction.Rows.Count);
            Assert.Equal(Today, ds.CurrentSettings.GeneratedDate);
            Assert.Equal(4, Count(ds, "TranStatusID='G'"));
            Assert.Equal(3, Count(ds, "TranStatusID='G' AND TranSourceID='S'"));
            Assert.Equal(2, Count(ds, "TranDate='" + Today.AddDays(-10).ToString("dd MMM yyyy") + "' OR TranDate='" + Today.AddDays(-3).ToString("dd MMM yyyy") + "'"));
            Assert.Equal(-100f, Carryover(ds).Amount);
            BudDS.AccountRow cheque = ds.Account.FindByAccountID(1);
            Assert.Equal(1000f, cheque.GetOpenBalance(Today.AddDays(-20)));
            Assert.Equal(970f, cheque.GetOpenBalance(Today.AddDays(-19)));
            Assert.Equal(2770f, cheque.BalanceToDate);
            // The next groceries fall on t + 4, so five days ahead the balance is 2770 − 50 =
            // 2720.
            Assert.Equal(2720f, cheque.GetOpenBalance(Today.AddDays(5)));
            Assert.Equal(500f, ds.Account.FindByAccountID(2).BalanceToDate);

            ds.SaveDSAll();
            // Reopening after a save still finds four generated rows, so due payments are not
            // generated again.
            Assert.Equal(4, Count(Open(), "TranStatusID='G'"));
        }

        // A payment subtracted from the clothes carry-over leaves the balance as planned; one that
        // overspends it leaves a zero carry-over owing the rest and lowers the balance; deleting
        // that payment gives its amount back.
        [Fact]
        public void PaymentSubtractedFromCarryOverThenConfirmed()
        {
            BudDS ds = Open();
            BudDS.AccountRow cheque = ds.Account.FindByAccountID(1);
            BudDS.TranDetailRow carry = Carryover(ds);
            BudDS.TranDetailRow paid = ds.Transaction.AddTransaction(EPaymentType.Expenses, 3, false, 1, Today.AddDays(-2), -30);
            // FindCarryOvers maps each detail to its carry-over. Subtracting 30 moves the
            // carry-over from -100 to -70, so the balance stays at 2770.
            paid.SubtractFromBudget(paid.TransactionRow.FindCarryOvers()[paid]);
            Assert.Equal(-70f, carry.Amount);
            Assert.Equal(carry.DetailID, paid.CarryoverID);
            ds.Account.ReCalcBalances();
            Assert.Equal(2770f, cheque.BalanceToDate);

            bool confirmed = false;
            ds.Transaction.OnConfirmation += (sender, e) => confirmed = true;
            paid.TransactionRow.TranStatusID = "C";
            Assert.True(confirmed);
            Assert.True(paid.IsConfirmed);
            Assert.Equal(2770f, cheque.BalanceToDate);

            BudDS.TranDetailRow more = ds.Transaction.AddTransaction(EPaymentType.Expenses, 3, false, 1, Today.AddDays(-1), -90);
            more.SubtractFromBudget(carry);
            // 90 against the -70 carry-over leaves it at 0 with 20 due. The balance becomes 2770 −
            // 90 + 70 = 2750.
            Assert.Equal(0f, carry.Amount);
            Assert.Equal(20f, carry.AmountDue);
            ds.Account.ReCalcBalances();
            Assert.Equal(2750f, cheque.BalanceToDate);

            // No ReCalcBalances follows the delete; 2770 and a null AmountDue are expected
            // straight after it.
            ds.Transaction.DeleteTransaction(more.TransactionRow);
            Assert.Equal(-70f, carry.Amount);
            Assert.True(carry.IsAmountDueNull());
            Assert.Equal(2770f, cheque.BalanceToDate);
        }

        /// <summary>
        /// A transfer of -200 from cheque in category 4 creates a second detail on savings at +200.
        /// That gives 2770 − 200 = 2570 and 500 + 200 = 700.
        /// </summary>
        [Fact]
        public void TransferMovesBalanceOfBothAccounts()
        {
            BudDS ds = Open();
            BudDS.TranDetailRow td = ds.Transaction.AddTransaction(EPaymentType.Transfers, 4, false, 1, Today.AddDays(-1), -200);
            BudDS.TranDetailRow other = td.TransactionRow.OtherPartOfTransfer(td);
            Assert.Equal(2, td.TransactionRow.GetTranDetailRows().Length);
            Assert.Equal((short)2, other.AccountID);
            Assert.Equal(200f, other.Amount);
            ds.Account.ReCalcBalances();
            Assert.Equal(2570f, ds.Account.FindByAccountID(1).BalanceToDate);
            Assert.Equal(700f, ds.Account.FindByAccountID(2).BalanceToDate);
        }

        /// <summary>
        /// Groceries on t − 3 are confirmed first. Deleting generated rows from t − 11 then leaves
        /// only the two confirmed ones, removes the category-3 carry-over, and moves GeneratedDate
        /// back to t − 11.
        /// </summary>
        [Fact]
        public void DeletingGeneratedAfterDateKeepsConfirmed()
        {
            BudDS ds = Open();
            BudDS.TransactionRow groceries = (BudDS.TransactionRow)ds.Transaction.Select("TranDate='" + Today.AddDays(-3).ToString("dd MMM yyyy") + "'")[0];
            groceries.TranStatusID = "C";
            ds.DeleteGeneratedTransactions(Today.AddDays(-11), false, false, true, null);
            Assert.Equal(0, Count(ds, "TranStatusID='G'"));
            Assert.Equal(2, Count(ds, "TranStatusID='C'"));
            Assert.Empty(ds.TranDetail.Select("CategoryID=3"));
            Assert.Equal(Today.AddDays(-11), ds.CurrentSettings.GeneratedDate);
        }

        // Regenerating replaces the clothes carry-over; the payment subtracted from the old one is
        // subtracted from the new one, so it is not counted twice.
        [Fact]
        public void RegeneratingKeepsPaymentSubtracted()
        {
            BudDS ds = Open();
            BudDS.TranDetailRow paid = ds.Transaction.AddTransaction(EPaymentType.Expenses, 3, false, 1, Today.AddDays(-2), -30);
            paid.SubtractFromBudget(Carryover(ds));
            // Deleting and regenerating over t − 6 to today replaces the carry-over; the new one
            // must come back already reduced to -70, still linked to the payment.
            ds.DeleteGeneratedTransactions(Today.AddDays(-6), Today, false, false, false, null);
            ds.GenerateTransactions(Today.AddDays(-6), Today, false, false, true, null, false, false);
            BudDS.TranDetailRow carry = Carryover(ds);
            Assert.Equal(-70f, carry.Amount);
            Assert.Equal(carry.DetailID, paid.CarryoverID);
            Assert.Equal(2770f, ds.Account.FindByAccountID(1).BalanceToDate);
        }
    }
}
