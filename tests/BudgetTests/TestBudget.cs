using System;
using System.IO;
using System.Reflection;
using BudgetBusiness;
using Mono.Data.Sqlite;
using Xunit;

namespace BudgetTests
{
    /// <summary>
    /// A budget file in the temp folder: its settings and a "Cheque" account, what the test adds,
    /// then opened as the program opens a file.
    /// </summary>
    public static class TestBudget
    {
        public static BudDS Open(string file, Action<BudDS, BudDS.AccountRow> Fill)
        {
            CreateEmptyFile(file);
            BudDS setup = new BudDS();
            typeof(BudDS).GetMethod("SetupDS", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(setup, new object[] { file });
            BudDS.AccountRow ar = setup.Account.NewAccountRow();
            ar.Account = "Cheque";
            ar.AccountTypeID = "B";
            setup.Account.AddAccountRow(ar);
            BudDS.SettingsRow st = setup.Settings.NewSettingsRow();
            st.ID = "0";
            st.DefaultAccountID = ar.AccountID;
            st.GeneratedDate = DateTime.Today;
            st.TrackToDate = DateTime.Today;
            st.TrackToDateTemp = DateTime.Today;
            st.BudgetDate = DateTime.Today.AddDays(1);
            st.BudgetPeriodicityID = "M";
            st.nMonthsAhead = 3;
            st.nMonthsHistory = 3;
            st.nFuturePeriods = 3;
            st.nPreviousPeriods = 3;
            st.nPayPeriods = 1;
            st.Periodicity = "M";
            st.nPeriods = 1;
            st.CashThreshold = 0;
            st.AverageBudget = false;
            st.HistoryMode = false;
            st.UpdatePlanning = false;
            st.Currency = "$";
            setup.Settings.Rows.Add(st);
            Fill(setup, ar);
            setup.SaveDSAll();
            BudDS ds = new BudDS(file, true);
            Assert.Null(BudDS.CreationError);
            return ds;
        }

        /// <summary>
        /// A budget file holding the tables only, without the rows of a blank budget, for tests
        /// that write every row (settings, accounts, ...) themselves.
        /// </summary>
        public static void CreateEmptyFile(string file)
        {
            BudDS.CreateBudgetFile(file);
            using (SqliteConnection con = new SqliteConnection("Data Source=" + file))
            {
                con.Open();
                using (SqliteCommand com = new SqliteCommand("DELETE FROM [Settings]; DELETE FROM [Account]; DELETE FROM [Heading]; DELETE FROM [Party]; DELETE FROM [Scenario];", con))
                {
                    com.ExecuteNonQuery();
                }
            }
        }
    }
}
