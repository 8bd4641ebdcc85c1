/*
 * Moves the budget between the dataset and its database file. One table adapter per stored table
 * reads everything in parent-to-child order. Writes go back in three passes: deletions, then
 * changes, then additions. Other members create a new file from the embedded schema, close every
 * adapter's connection, and fill the fixed code lists that the stored columns refer to.
 */
using System;
using System.Data;
using System.Data.OleDb;
using System.IO;

namespace BudgetBusiness {

    public partial class BudDS {

        /// <summary>
        /// One adapter per stored table, created with the dataset. Each one keeps its own
        /// connection, which is why Disconnect closes twelve of them.
        /// </summary>
        private BudDSTableAdapters.SettingsTableAdapter taSettings = new BudDSTableAdapters.SettingsTableAdapter();
        private BudDSTableAdapters.HeadingTableAdapter taHeading = new BudDSTableAdapters.HeadingTableAdapter();
        private BudDSTableAdapters.CategoryTableAdapter taCategory = new BudDSTableAdapters.CategoryTableAdapter();
        private BudDSTableAdapters.ScheduleTableAdapter taSchedule = new BudDSTableAdapters.ScheduleTableAdapter();
        private BudDSTableAdapters.ScheduleDetailTableAdapter taScheduleDetail = new BudDSTableAdapters.ScheduleDetailTableAdapter();
        private BudDSTableAdapters.ScenarioTableAdapter taScenario = new BudDSTableAdapters.ScenarioTableAdapter();
        private BudDSTableAdapters.TransactionTableAdapter taTransaction = new BudDSTableAdapters.TransactionTableAdapter();
        private BudDSTableAdapters.TranDetailTableAdapter taTranDetail = new BudDSTableAdapters.TranDetailTableAdapter();
        private BudDSTableAdapters.BudgettedTableAdapter taBudgetted = new BudDSTableAdapters.BudgettedTableAdapter();
        private BudDSTableAdapters.AccountTableAdapter taAccount = new BudDSTableAdapters.AccountTableAdapter();
        private BudDSTableAdapters.PartyTableAdapter taParty = new BudDSTableAdapters.PartyTableAdapter();
        private BudDSTableAdapters.IMportMatchTableAdapter taIMportMatch = new BudDSTableAdapters.IMportMatchTableAdapter();

        /// <summary>
        /// Reads every stored table, parents before children, then sets up the tables for use.
        /// History is kept in the same tables as the rest, so all of it is read whatever
        /// FillHistory says; LoadFile decides what happens next with it.
        /// </summary>
        private void FillDSAll(bool FillHistory) {
            taSettings.Fill(Settings);
            taHeading.Fill(Heading);
            taParty.Fill(Party);
            taAccount.Fill(Account);
            taCategory.Fill(Category);
            taScenario.Fill(Scenario);
            taSchedule.Fill(Schedule);
            taScheduleDetail.Fill(ScheduleDetail);
            taTransaction.Fill(Transaction);
            taTranDetail.Fill(TranDetail);
            taBudgetted.Fill(Budgetted);
            taIMportMatch.Fill(ImportMatch);
            // These set-up calls run only after every Fill has finished. ScheduleDetail and
            // TranDetail then receive their adapter's LastID together with rows whose parents are
            // already loaded.
            Settings.Initialise();
            Category.Initialise(taCategory.LastID());
            ScheduleDetail.InitialiseAfterFill(taScheduleDetail.LastID(), nPeriodsPerYear);
            TranDetail.InitialiseAfterFill(taTranDetail.LastID());
            // New payments are dated today, until a view or a reconciliation moves the default.
            Transaction.TranDateColumn.DefaultValue = DateTime.Today;
        }

        /// <summary>
        /// Writes all changes back: deletions from children up to parents, then changes and
        /// additions from parents down to children.
        /// </summary>
        public void SaveDSAll() {
            // Deletions run in reverse table order so that a child row is removed before its
            // parent. Changes and additions run forward so that a parent exists before any child
            // that points to it.
            SaveRows(DataViewRowState.Deleted, true);
            SaveRows(DataViewRowState.ModifiedCurrent, false);
            SaveRows(DataViewRowState.Added, false);
        }

        private void SaveRows(DataViewRowState State, bool ChildrenFirst) {
            // The adapters array and the tables array are matched by index and must list tables in
            // the same parent-to-child order. A table added to one array needs its partner at the
            // same position in the other.
            BudDSTableAdapters.BudDSTableAdapter[] adapters = {taHeading, taParty, taAccount, taCategory, taScenario,
                taSchedule, taScheduleDetail, taTransaction, taTranDetail, taBudgetted, taIMportMatch, taSettings};
            DataTable[] tables = {Heading, Party, Account, Category, Scenario,
                Schedule, ScheduleDetail, Transaction, TranDetail, Budgetted, ImportMatch, Settings};
            for (int i = 0; i < tables.Length; i++) {
                // With twelve tables and ChildrenFirst set, i = 0 gives n = 11 (Settings) and i =
                // 11 gives n = 0 (Heading). Without it, n simply equals i.
                int n = ChildrenFirst ? tables.Length - 1 - i : i;
                // Select with only a row state picks just the rows in that state. Each pass
                // therefore sends one kind of change per table, and a table with no such rows gets
                // an empty array.
                adapters[n].Update(tables[n].Select(null, null, State));
            }
        }

        public void Disconnect() {
            // Every adapter is closed regardless of order, since nothing here depends on one
            // connection closing before another.
            foreach (BudDSTableAdapters.BudDSTableAdapter ta in new BudDSTableAdapters.BudDSTableAdapter[] {taSettings, taHeading,
                    taCategory, taSchedule, taScheduleDetail, taScenario, taTransaction, taTranDetail, taBudgetted, taAccount,
                    taParty, taIMportMatch}) {
                ta.Connection.Close();
            }
        }

        /// <summary>
        /// Makes a blank budget file holding the tables and rows of Schema.sql, its settings dated
        /// today: generated and tracked up to today, with the budget from tomorrow.
        /// </summary>
        public static void CreateBudgetFile(string Filename) {
            string schema;
            // If the resource name does not match, the stream is null and the StreamReader
            // constructor throws, before any file has been created.
            using (Stream s = typeof(BudDS).Assembly.GetManifestResourceStream("BudgetBusiness.Schema.sql"))
            using (StreamReader reader = new StreamReader(s)) {
                schema = reader.ReadToEnd();
            }
            // This creates the empty file first; the connection below opens that file and runs the
            // whole schema script as one command.
            Mono.Data.Sqlite.SqliteConnection.CreateFile(Filename);
            using (OleDbConnection con = new OleDbConnection("Provider=Microsoft.Jet.OLEDB.4.0;Data Source=" + Filename + ";")) {
                con.Open();
                using (OleDbCommand com = new OleDbCommand(schema, con)) {
                    com.ExecuteNonQuery();
                }
                // OLE DB matches ? placeholders by position, not by name. The four parameters must
                // therefore be added in the same order as the columns. There is no WHERE clause,
                // so every Settings row that the schema created gets these dates.
                using (OleDbCommand com = new OleDbCommand("UPDATE [Settings] SET [GeneratedDate]=?, [TrackToDate]=?, [TrackToDateTemp]=?, [BudgetDate]=?", con)) {
                    com.Parameters.AddWithValue("GeneratedDate", DateTime.Today);
                    com.Parameters.AddWithValue("TrackToDate", DateTime.Today);
                    com.Parameters.AddWithValue("TrackToDateTemp", DateTime.Today);
                    // For example, a file created on the 10th is generated and tracked to the
                    // 10th, with its budget date on the 11th.
                    com.Parameters.AddWithValue("BudgetDate", DateTime.Today.AddDays(1));
                    com.ExecuteNonQuery();
                }
            }
        }

        /// <summary>
        /// The fixed rows of the lookup tables, with the codes the stored columns hold.
        /// </summary>
        private void InitLookupTables() {
            // Values go into the columns in their declared order: code, name, then, for
            // AccountType and PaymentType, the extra value shown.
            AccountType.Rows.Add("S", "Cash", 0);
            AccountType.Rows.Add("B", "Bank account", 0);
            AccountType.Rows.Add("C", "Credit card", 0);
            AccountType.Rows.Add("J", "Journal", 0);
            AccountType.Rows.Add("L", "Loan", -1);
            AccountType.Rows.Add("O", "Overdraft", -1);
            AccountType.Rows.Add("V", "Investment", 1);
            AccountType.Rows.Add("Q", "Other asset", 1);
            Periodicities.Rows.Add("D", "Day");
            Periodicities.Rows.Add("W", "Week");
            Periodicities.Rows.Add("F", "Fortnight");
            Periodicities.Rows.Add("M", "Month");
            Periodicities.Rows.Add("Q", "Quarter");
            Periodicities.Rows.Add("Y", "Year");
            Periodicities.Rows.Add("O", "One-off");
            TranStatus.Rows.Add("U", "Unconfirmed");
            TranStatus.Rows.Add("G", "Generated");
            TranStatus.Rows.Add("E", "Edited");
            TranStatus.Rows.Add("C", "Confirmed");
            TranStatus.Rows.Add("T", "Adjustment");
            TranSource.Rows.Add("U", "Added");
            TranSource.Rows.Add("S", "Scheduled");
            TranSource.Rows.Add("B", "Budget");
            TranSource.Rows.Add("C", "Carry-over");
            TranSource.Rows.Add("L", "Long carry-over");
            TranSource.Rows.Add("I", "Imported");
            TranSource.Rows.Add("A", "Adjustment");
            PaymentType.Rows.Add("A", "Income", "Inc");
            PaymentType.Rows.Add("E", "Expense", "Exp");
            PaymentType.Rows.Add("S", "Cash out", "Cash");
            PaymentType.Rows.Add("T", "Transfer", "Trf");
            CategoryDebt.Rows.Add("N", "None");
            CategoryDebt.Rows.Add("D", "Debt");
            CategoryDebt.Rows.Add("O", "Debt, interest only");
            CategoryDebt.Rows.Add("I", "Overdraft interest");
            CategoryDebt.Rows.Add("C", "Interest income");
            CategoryDebt.Rows.Add("V", "Asset");
            CategoryType.Rows.Add("R", "Regular");
            CategoryType.Rows.Add("I", "Irregular");
            CategoryType.Rows.Add("O", "One-off");
            CategoryType.Rows.Add("U", "Saving");
            CategoryType.Rows.Add("P", "Short carry-over");
            CategoryType.Rows.Add("C", "Long carry-over");
            // Accepting changes marks the fixed rows as unchanged, so they do not count as pending
            // edits. These tables are also absent from the save arrays in SaveRows.
            foreach (DataTable t in new DataTable[] {AccountType, Periodicities, TranStatus, TranSource, PaymentType, CategoryDebt, CategoryType}) {
                t.AcceptChanges();
            }
        }
    }
}
