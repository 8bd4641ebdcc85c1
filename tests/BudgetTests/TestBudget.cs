using BudgetBusiness;
using Mono.Data.Sqlite;

namespace BudgetTests
{
    internal static class TestBudget
    {
        // A budget file holding the tables only, without the rows of a blank budget, for tests
        // that write every row (settings, accounts, ...) themselves.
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
