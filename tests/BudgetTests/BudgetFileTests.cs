/*
 * Checks that a budget file created empty on disk keeps what a data set writes to it. Rows are
 * added, saved, then changed or deleted and saved again, and every table is read back from the
 * file into a separate data set. Open reaches the private SetupDS by reflection, so the data set
 * is tied to the file without loading it. Fill builds one adapter per table, each pointed at the
 * same file, so the assertions see only what reached the file. The last two tests work on enum
 * letters and on an in-memory data set and never touch a file.
 */
using System;
using System.IO;
using System.Reflection;
using BudgetBusiness;
using BudgetBusiness.BudDSTableAdapters;
using Xunit;

namespace BudgetTests
{
    public class BudgetFileTests
    {
        // SetupDS points the data set's adapters at a file; it is reached directly, so that the
        // file is not loaded as the constructor loads it.
        private static BudDS Open(string file)
        {
            // GetMethod returns null if SetupDS is renamed or made public or static, and Invoke on
            // that null then throws before any test step runs.
            BudDS ds = new BudDS();
            typeof(BudDS).GetMethod("SetupDS", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(ds, new object[] { file });
            return ds;
        }

        /// <summary>
        /// Each call builds a fresh adapter and replaces its whole connection string, so only the
        /// provider and the given path reach it.
        /// </summary>
        private static T Adapter<T>(string file) where T : BudDSTableAdapter, new()
        {
            T ta = new T();
            ta.Connection.ConnectionString = "Provider=Microsoft.Jet.OLEDB.4.0;Data Source=" + file + ";";
            return ta;
        }

        private static BudDS Fill(string file)
        {
            // Tables are filled parents first: headings and accounts before the categories that
            // point at them, schedules before their details, and transactions before their
            // details. Any relation check then finds each parent already loaded.
            BudDS ds = new BudDS();
            Adapter<HeadingTableAdapter>(file).Fill(ds.Heading);
            Adapter<PartyTableAdapter>(file).Fill(ds.Party);
            Adapter<AccountTableAdapter>(file).Fill(ds.Account);
            Adapter<CategoryTableAdapter>(file).Fill(ds.Category);
            Adapter<ScheduleTableAdapter>(file).Fill(ds.Schedule);
            Adapter<ScheduleDetailTableAdapter>(file).Fill(ds.ScheduleDetail);
            Adapter<TransactionTableAdapter>(file).Fill(ds.Transaction);
            Adapter<TranDetailTableAdapter>(file).Fill(ds.TranDetail);
            return ds;
        }

        /// <summary>
        /// TranID is never set here, so the detail takes whatever key the transaction row holds
        /// once it has been added. The date is copied so that both rows carry the same day.
        /// </summary>
        private static BudDS.TranDetailRow AddTransaction(BudDS ds, string Description, short AccountID, short CategoryID, int DetailID, float Amount)
        {
            BudDS.TransactionRow tr = ds.Transaction.NewTransactionRow();
            tr.TranDate = new DateTime(2024, 3, 1);
            tr.Description = Description;
            tr.TranStatusID = "C";
            tr.TranSourceID = "U";
            ds.Transaction.AddTransactionRow(tr);
            BudDS.TranDetailRow td = ds.TranDetail.NewTranDetailRow();
            td.TranID = tr.TranID;
            td.DetailID = DetailID;
            td.AccountID = AccountID;
            td.CategoryID = CategoryID;
            td.TranDate = tr.TranDate;
            td.Amount = Amount;
            ds.TranDetail.AddTranDetailRow(td);
            return td;
        }

        [Fact]
        public void SavedChangesReadBackFromNewBudgetFile()
        {
            // A GUID name keeps runs from sharing a file, and the finally block deletes it even
            // when an assertion fails.
            string file = Path.Combine(Path.GetTempPath(), Guid.NewGuid() + ".wmb");
            TestBudget.CreateEmptyFile(file);
            try
            {
                // HeadingID, AccountID and ScheduleID are read back only after each row is added,
                // so children link to the keys the tables assigned. CategoryID is set by hand
                // because the read-back looks it up as 1.
                BudDS ds = Open(file);
                BudDS.HeadingRow hr = ds.Heading.NewHeadingRow();
                hr.Heading = "Living";
                hr.Seq = 1;
                hr.PaymentTypeID = "E";
                ds.Heading.AddHeadingRow(hr);
                BudDS.AccountRow ar = ds.Account.NewAccountRow();
                ar.Account = "Cheque";
                ar.AccountTypeID = "B";
                ds.Account.AddAccountRow(ar);
                BudDS.CategoryRow cr = ds.Category.NewCategoryRow();
                cr.CategoryID = 1;
                cr.Category = "Food";
                cr.HeadingID = hr.HeadingID;
                cr.CategoryTypeID = "R";
                cr.DefaultAccountID = ar.AccountID;
                ds.Category.AddCategoryRow(cr);
                BudDS.ScheduleRow sr = ds.Schedule.NewScheduleRow();
                sr.Description = "Groceries";
                sr.NextDate = new DateTime(2024, 3, 8);
                sr.Periodicity = "W";
                sr.nPeriods = 1;
                ds.Schedule.AddScheduleRow(sr);
                BudDS.ScheduleDetailRow sd = ds.ScheduleDetail.NewScheduleDetailRow();
                sd.DetailID = 1;
                sd.ScheduleID = sr.ScheduleID;
                sd.AccountID = ar.AccountID;
                sd.CategoryID = cr.CategoryID;
                sd.Amount = -50;
                ds.ScheduleDetail.AddScheduleDetailRow(sd);
                AddTransaction(ds, "Shop", ar.AccountID, cr.CategoryID, 1, -42.5f);
                // The second transaction is kept so that it can be deleted after the first save,
                // which puts a delete on rows that already exist in the file.
                BudDS.TranDetailRow mistake = AddTransaction(ds, "Mistake", ar.AccountID, cr.CategoryID, 2, -9f);
                // The first save writes every row as an insert. The second save below must write
                // one update and two deletes.
                ds.SaveDSAll();

                hr.Heading = "Household";
                // The parent row is fetched before the detail is deleted, because reading a
                // deleted row's parent through its relation throws
                // DeletedRowInaccessibleException.
                BudDS.TransactionRow mistakeTran = mistake.TransactionRow;
                mistake.Delete();
                mistakeTran.Delete();
                ds.SaveDSAll();

                // A new data set is filled here, so nothing from the writing data set can satisfy
                // the assertions.
                BudDS read = Fill(file);
                Assert.Equal("Household", ((BudDS.HeadingRow)Assert.Single(read.Heading.Rows)).Heading);
                BudDS.CategoryRow readCategory = read.Category.FindByCategoryID(1);
                Assert.Equal("Food", readCategory.Category);
                Assert.Equal("Cheque", readCategory.AccountRowByAccount_CategoryDefault.Account);
                // PaymentTypeID was set only on the heading, so the category's value comes through
                // its heading.
                Assert.Equal("E", readCategory.PaymentTypeID);
                Assert.Single(read.Account.Rows);
                BudDS.ScheduleDetailRow readDetail = Assert.Single(read.ScheduleDetail.Rows) as BudDS.ScheduleDetailRow;
                Assert.Equal(-50f, readDetail.Amount);
                Assert.Equal("Groceries", readDetail.ScheduleRow.Description);
                Assert.Equal(new DateTime(2024, 3, 8), readDetail.ScheduleRow.NextDate);
                BudDS.TranDetailRow readTran = Assert.Single(read.TranDetail.Rows) as BudDS.TranDetailRow;
                Assert.Equal(-42.5f, readTran.Amount);
                Assert.Equal("Shop", readTran.TransactionRow.Description);
                Assert.Equal(new DateTime(2024, 3, 1), readTran.TransactionRow.TranDate);
                // Same, not Equal: the detail's relation must resolve to the very row that the key
                // lookup found in the same data set.
                Assert.Same(readCategory, readTran.CategoryRow);
                // One transaction left means both the detail delete and the transaction delete
                // reached the file.
                Assert.Single(read.Transaction.Rows);
            }
            finally
            {
                File.Delete(file);
            }
        }

        // A category's periodicity letter is stored from the enum name (UpdateCategoryPeriodicity).
        [Fact]
        public void PeriodicityNamesStartWithTheirStoredLetter()
        {
            // Casting a char gives the enum the letter's character code as its value. Each stored
            // letter must therefore be a value of EPeriodicity whose name starts with that letter.
            foreach (char letter in "WFMQYO")
                Assert.Equal(letter, ((EPeriodicity)letter).ToString()[0]);
        }

        [Fact]
        public void ViewColumnsFollowTheirRelations()
        {
            BudDS ds = new BudDS();
            BudDS.PartyRow pr = ds.Party.NewPartyRow();
            pr.Party = "Grocer";
            ds.Party.AddPartyRow(pr);
            BudDS.HeadingRow hr = ds.Heading.NewHeadingRow();
            hr.Heading = "Living";
            hr.PaymentTypeID = "E";
            ds.Heading.AddHeadingRow(hr);
            BudDS.CategoryRow cr = ds.Category.NewCategoryRow();
            cr.CategoryID = 1;
            cr.Category = "Food";
            cr.HeadingID = hr.HeadingID;
            cr.DefaultPartyID = pr.PartyID;
            ds.Category.AddCategoryRow(cr);
            // AccountID is 1 and CategoryID is 1, so both details belong to the Food category, and
            // through it to the Living heading and the Grocer party.
            BudDS.TranDetailRow monthly = AddTransaction(ds, "Shop", 1, 1, 1, -10f);
            monthly.Periodicity = "M";
            monthly.nPeriods = 2;
            BudDS.TranDetailRow once = AddTransaction(ds, "Gift", 1, 1, 2, -5f);
            // nPeriods is left unset on this row, and the description is still "One-off" with no
            // count, while the monthly row's nPeriods of 2 gives "2 Month".
            once.Periodicity = "O";

            Assert.Equal("Grocer", cr.Party);
            // The heading name and the category name are joined with a single space.
            Assert.Equal("Living Food", cr.HeadingCategory);
            Assert.Equal("2 Month", monthly.FreqDescription);
            Assert.Equal("One-off", once.FreqDescription);
            Assert.Equal("Living", once.Heading);
        }
    }
}
