/*
 * Loads and saves the budget dataset's tables through OLE DB, with one adapter class per table
 * that names only its table and key column while the shared base does the work. Fill runs SELECT *
 * on the table. Update builds INSERT, UPDATE and DELETE commands from the first table it is given,
 * then lets OleDbDataAdapter apply each row's pending change. The built commands are kept and
 * reused until AdjustUpdater clears them, which assigning Connection does. LastID reads the
 * largest key value and opens and closes the connection itself when it was closed.
 */
#pragma warning disable 1591

using System.Data;
using System.Data.OleDb;
using System.Text;

namespace BudgetBusiness.BudDSTableAdapters {

    /// <summary>
    /// What the table adapters share: each reads its whole table, and writes changed rows back
    /// with parameterised INSERT, UPDATE and DELETE commands built from the table's stored
    /// columns (those without an expression) and its primary key.
    /// </summary>
    [global::System.ComponentModel.DesignerCategoryAttribute("code")]
    public abstract partial class BudDSTableAdapter : global::System.ComponentModel.Component {

        /// <summary>
        /// Created on first use and shared by fills and updates; its InsertCommand slot also serves
        /// as the marker BuildCommands checks to decide whether commands already exist.
        /// </summary>
        private OleDbDataAdapter _adapter;

        /// <summary>
        /// When nothing was assigned, the first read creates a connection with no connection
        /// string, which the caller must configure before any command runs.
        /// </summary>
        private OleDbConnection _connection;

        /// <summary>
        /// Each adapter supplies its table name, which goes inside square brackets in every
        /// statement built here.
        /// </summary>
        protected abstract string TableName { get; }

        protected OleDbDataAdapter Adapter {
            get {
                if ((this._adapter == null)) {
                    this._adapter = new OleDbDataAdapter();
                }
                return this._adapter;
            }
        }

        public OleDbConnection Connection {
            get {
                if ((this._connection == null)) {
                    this._connection = new OleDbConnection();
                }
                return this._connection;
            }
            // Built commands hold the old connection object, so replacing the connection discards
            // them and the next update rebuilds them on the new one.
            set {
                this._connection = value;
                this.AdjustUpdater();
            }
        }

        /// <summary>
        /// Drops the update commands, so that the next Update builds them again from the table it
        /// is given, on the current connection.
        /// </summary>
        public void AdjustUpdater() {
            // BuildCommands tests only InsertCommand, but all three are cleared so no stale
            // command survives alongside the new ones.
            this.Adapter.InsertCommand = null;
            this.Adapter.UpdateCommand = null;
            this.Adapter.DeleteCommand = null;
        }

        protected int FillTable(DataTable dataTable) {
            // The select command is created on every fill, so it always uses the current
            // Connection; the adapter opens and closes a closed connection itself.
            this.Adapter.SelectCommand = new OleDbCommand("SELECT * FROM [" + this.TableName + "]", this.Connection);
            return this.Adapter.Fill(dataTable);
        }

        protected int UpdateTable(DataTable dataTable) {
            // Each row is sent to the command that matches its RowState: Added rows go to insert,
            // Modified rows to update and Deleted rows to delete.
            this.BuildCommands(dataTable);
            return this.Adapter.Update(dataTable);
        }

        public int Update(DataRow[] dataRows) {
            // An empty array returns 0 at once, since there is no row whose table could shape the
            // commands.
            if ((dataRows.Length == 0)) {
                return 0;
            }
            // The commands are shaped by the first row's table, so every row passed should come
            // from a table with the same columns.
            this.BuildCommands(dataRows[0].Table);
            return this.Adapter.Update(dataRows);
        }

        /// <summary>
        /// The highest key in the table, 0 when it is empty.
        /// </summary>
        public long LastID() {
            // MAX over an empty table yields NULL, which arrives as DBNull and is turned into 0
            // below.
            using (OleDbCommand com = new OleDbCommand("SELECT MAX([" + this.KeyColumn + "]) FROM [" + this.TableName + "]", this.Connection)) {
                // Only a connection this method opened is closed again, so a caller that keeps the
                // connection open finds it still open afterwards.
                bool wasClosed = (this.Connection.State == ConnectionState.Closed);
                if (wasClosed) {
                    this.Connection.Open();
                }
                try {
                    object value = com.ExecuteScalar();
                    // Any numeric key type is widened to long; a stored Int32 of 42 comes back as
                    // 42L.
                    return ((value == null) || (value is global::System.DBNull)) ? 0 : global::System.Convert.ToInt64(value);
                }
                finally {
                    if (wasClosed) {
                        this.Connection.Close();
                    }
                }
            }
        }

        /// <summary>
        /// The base has no key column; every adapter in this file overrides it with its table's key
        /// name.
        /// </summary>
        protected virtual string KeyColumn {
            get { return null; }
        }

        private void BuildCommands(DataTable table) {
            // Commands are built only once; later calls reuse them until AdjustUpdater clears
            // them.
            if ((this.Adapter.InsertCommand != null)) {
                return;
            }
            StringBuilder names = new StringBuilder();
            StringBuilder marks = new StringBuilder();
            StringBuilder sets = new StringBuilder();
            StringBuilder where = new StringBuilder();
            OleDbCommand insert = new OleDbCommand("", this.Connection);
            OleDbCommand update = new OleDbCommand("", this.Connection);
            OleDbCommand delete = new OleDbCommand("", this.Connection);
            // OLE DB placeholders are positional, so parameters are added in the same order as the
            // ? marks are written; changing one order without the other would bind values to the
            // wrong columns.
            foreach (DataColumn column in table.Columns) {
                // Columns with an expression are computed in the dataset and are left out of every
                // command.
                if ((column.Expression != "")) {
                    continue;
                }
                if ((names.Length > 0)) {
                    names.Append(", ");
                    marks.Append(", ");
                    sets.Append(", ");
                }
                names.Append("[" + column.ColumnName + "]");
                marks.Append("?");
                sets.Append("[" + column.ColumnName + "] = ?");
                // Insert and update take each value from the row as currently edited.
                insert.Parameters.Add(new OleDbParameter(column.ColumnName, column.ColumnName, DataRowVersion.Current));
                update.Parameters.Add(new OleDbParameter(column.ColumnName, column.ColumnName, DataRowVersion.Current));
            }
            // Key parameters use the Original version, so a row is found by the key it was loaded
            // with even if the key was edited; they come after the SET parameters, matching the
            // order of the ? marks in the UPDATE text.
            foreach (DataColumn key in table.PrimaryKey) {
                if ((where.Length > 0)) {
                    where.Append(" AND ");
                }
                where.Append("[" + key.ColumnName + "] = ?");
                update.Parameters.Add(new OleDbParameter("Original_" + key.ColumnName, key.ColumnName, DataRowVersion.Original));
                delete.Parameters.Add(new OleDbParameter("Original_" + key.ColumnName, key.ColumnName, DataRowVersion.Original));
            }
            // For columns A and B with key A this gives INSERT INTO [T] ([A], [B]) VALUES (?, ?),
            // UPDATE [T] SET [A] = ?, [B] = ? WHERE [A] = ? and DELETE FROM [T] WHERE [A] = ?.
            insert.CommandText = "INSERT INTO [" + this.TableName + "] (" + names + ") VALUES (" + marks + ")";
            update.CommandText = "UPDATE [" + this.TableName + "] SET " + sets + " WHERE " + where;
            delete.CommandText = "DELETE FROM [" + this.TableName + "] WHERE " + where;
            // The commands are installed only once fully built, so the InsertCommand check above
            // sees a complete set.
            this.Adapter.InsertCommand = insert;
            this.Adapter.UpdateCommand = update;
            this.Adapter.DeleteCommand = delete;
        }
    }

    /// <summary>
    ///Represents the connection and commands used to retrieve and save data.
    ///</summary>
    [global::System.ComponentModel.DesignerCategoryAttribute("code")]
    public partial class SettingsTableAdapter : BudDSTableAdapter {

        /// <summary>
        /// The adapters below differ only in these two names; the typed Fill and Update overloads
        /// restrict each adapter to its own dataset table.
        /// </summary>
        protected override string TableName {
            get { return "Settings"; }
        }

        protected override string KeyColumn {
            get { return "ID"; }
        }

        /// <summary>
        /// Returns the number of rows added or refreshed in the table.
        /// </summary>
        public virtual int Fill(BudDS.SettingsDataTable dataTable) {
            return this.FillTable(dataTable);
        }

        /// <summary>
        /// Writes every added, changed or deleted row of the table and returns how many rows were
        /// affected.
        /// </summary>
        public virtual int Update(BudDS.SettingsDataTable dataTable) {
            return this.UpdateTable(dataTable);
        }
    }

    /// <summary>
    ///Represents the connection and commands used to retrieve and save data.
    ///</summary>
    [global::System.ComponentModel.DesignerCategoryAttribute("code")]
    public partial class HeadingTableAdapter : BudDSTableAdapter {

        protected override string TableName {
            get { return "Heading"; }
        }

        protected override string KeyColumn {
            get { return "HeadingID"; }
        }

        /// <summary>
        /// Loads every row of the Heading table into the given table.
        /// </summary>
        public virtual int Fill(BudDS.HeadingDataTable dataTable) {
            return this.FillTable(dataTable);
        }

        public virtual int Update(BudDS.HeadingDataTable dataTable) {
            return this.UpdateTable(dataTable);
        }
    }

    /// <summary>
    ///Represents the connection and commands used to retrieve and save data.
    ///</summary>
    [global::System.ComponentModel.DesignerCategoryAttribute("code")]
    public partial class CategoryTableAdapter : BudDSTableAdapter {

        protected override string TableName {
            get { return "Category"; }
        }

        protected override string KeyColumn {
            get { return "CategoryID"; }
        }

        /// <summary>
        /// Loads every row of the Category table into the given table.
        /// </summary>
        public virtual int Fill(BudDS.CategoryDataTable dataTable) {
            return this.FillTable(dataTable);
        }

        public virtual int Update(BudDS.CategoryDataTable dataTable) {
            return this.UpdateTable(dataTable);
        }
    }

    /// <summary>
    ///Represents the connection and commands used to retrieve and save data.
    ///</summary>
    [global::System.ComponentModel.DesignerCategoryAttribute("code")]
    public partial class ScheduleTableAdapter : BudDSTableAdapter {

        protected override string TableName {
            get { return "Schedule"; }
        }

        protected override string KeyColumn {
            get { return "ScheduleID"; }
        }

        /// <summary>
        /// Loads every row of the Schedule table into the given table.
        /// </summary>
        public virtual int Fill(BudDS.ScheduleDataTable dataTable) {
            return this.FillTable(dataTable);
        }

        public virtual int Update(BudDS.ScheduleDataTable dataTable) {
            return this.UpdateTable(dataTable);
        }
    }

    /// <summary>
    ///Represents the connection and commands used to retrieve and save data.
    ///</summary>
    [global::System.ComponentModel.DesignerCategoryAttribute("code")]
    public partial class ScheduleDetailTableAdapter : BudDSTableAdapter {

        protected override string TableName {
            get { return "ScheduleDetail"; }
        }

        /// <summary>
        /// ScheduleDetail and TranDetail share the key name DetailID; each adapter queries only its
        /// own table, so LastID values are separate.
        /// </summary>
        protected override string KeyColumn {
            get { return "DetailID"; }
        }

        public virtual int Fill(BudDS.ScheduleDetailDataTable dataTable) {
            return this.FillTable(dataTable);
        }

        public virtual int Update(BudDS.ScheduleDetailDataTable dataTable) {
            return this.UpdateTable(dataTable);
        }
    }

    /// <summary>
    ///Represents the connection and commands used to retrieve and save data.
    ///</summary>
    [global::System.ComponentModel.DesignerCategoryAttribute("code")]
    public partial class ScenarioTableAdapter : BudDSTableAdapter {

        protected override string TableName {
            get { return "Scenario"; }
        }

        protected override string KeyColumn {
            get { return "ScenarioID"; }
        }

        /// <summary>
        /// Loads every row of the Scenario table into the given table.
        /// </summary>
        public virtual int Fill(BudDS.ScenarioDataTable dataTable) {
            return this.FillTable(dataTable);
        }

        public virtual int Update(BudDS.ScenarioDataTable dataTable) {
            return this.UpdateTable(dataTable);
        }
    }

    /// <summary>
    ///Represents the connection and commands used to retrieve and save data.
    ///</summary>
    [global::System.ComponentModel.DesignerCategoryAttribute("code")]
    public partial class TransactionTableAdapter : BudDSTableAdapter {

        protected override string TableName {
            // The name is always placed inside square brackets in the SQL built by the base.
            get { return "Transaction"; }
        }

        protected override string KeyColumn {
            get { return "TranID"; }
        }

        public virtual int Fill(BudDS.TransactionDataTable dataTable) {
            return this.FillTable(dataTable);
        }

        public virtual int Update(BudDS.TransactionDataTable dataTable) {
            return this.UpdateTable(dataTable);
        }
    }

    /// <summary>
    ///Represents the connection and commands used to retrieve and save data.
    ///</summary>
    [global::System.ComponentModel.DesignerCategoryAttribute("code")]
    public partial class TranDetailTableAdapter : BudDSTableAdapter {

        protected override string TableName {
            get { return "TranDetail"; }
        }

        protected override string KeyColumn {
            get { return "DetailID"; }
        }

        /// <summary>
        /// Loads every row of the TranDetail table into the given table.
        /// </summary>
        public virtual int Fill(BudDS.TranDetailDataTable dataTable) {
            return this.FillTable(dataTable);
        }

        public virtual int Update(BudDS.TranDetailDataTable dataTable) {
            return this.UpdateTable(dataTable);
        }
    }

    /// <summary>
    ///Represents the connection and commands used to retrieve and save data.
    ///</summary>
    [global::System.ComponentModel.DesignerCategoryAttribute("code")]
    public partial class BudgettedTableAdapter : BudDSTableAdapter {

        protected override string TableName {
            get { return "Budgetted"; }
        }

        protected override string KeyColumn {
            get { return "BudgettedID"; }
        }

        /// <summary>
        /// Loads every row of the Budgetted table into the given table.
        /// </summary>
        public virtual int Fill(BudDS.BudgettedDataTable dataTable) {
            return this.FillTable(dataTable);
        }

        public virtual int Update(BudDS.BudgettedDataTable dataTable) {
            return this.UpdateTable(dataTable);
        }
    }

    /// <summary>
    ///Represents the connection and commands used to retrieve and save data.
    ///</summary>
    [global::System.ComponentModel.DesignerCategoryAttribute("code")]
    public partial class AccountTableAdapter : BudDSTableAdapter {

        protected override string TableName {
            get { return "Account"; }
        }

        protected override string KeyColumn {
            get { return "AccountID"; }
        }

        /// <summary>
        /// Loads every row of the Account table into the given table.
        /// </summary>
        public virtual int Fill(BudDS.AccountDataTable dataTable) {
            return this.FillTable(dataTable);
        }

        public virtual int Update(BudDS.AccountDataTable dataTable) {
            return this.UpdateTable(dataTable);
        }
    }

    /// <summary>
    ///Represents the connection and commands used to retrieve and save data.
    ///</summary>
    [global::System.ComponentModel.DesignerCategoryAttribute("code")]
    public partial class PartyTableAdapter : BudDSTableAdapter {

        protected override string TableName {
            get { return "Party"; }
        }

        protected override string KeyColumn {
            get { return "PartyID"; }
        }

        /// <summary>
        /// Loads every row of the Party table into the given table.
        /// </summary>
        public virtual int Fill(BudDS.PartyDataTable dataTable) {
            return this.FillTable(dataTable);
        }

        public virtual int Update(BudDS.PartyDataTable dataTable) {
            return this.UpdateTable(dataTable);
        }
    }

    /// <summary>
    ///Represents the connection and commands used to retrieve and save data.
    ///</summary>
    [global::System.ComponentModel.DesignerCategoryAttribute("code")]
    public partial class IMportMatchTableAdapter : BudDSTableAdapter {

        /// <summary>
        /// The class name IMportMatchTableAdapter and the table name ImportMatch differ in case;
        /// only this string reaches the SQL.
        /// </summary>
        protected override string TableName {
            get { return "ImportMatch"; }
        }

        protected override string KeyColumn {
            get { return "MatchID"; }
        }

        public virtual int Fill(BudDS.ImportMatchDataTable dataTable) {
            return this.FillTable(dataTable);
        }

        /// <summary>
        /// Writes pending changes of the ImportMatch table, using commands built on the first call.
        /// </summary>
        public virtual int Update(BudDS.ImportMatchDataTable dataTable) {
            return this.UpdateTable(dataTable);
        }
    }
}

#pragma warning restore 1591
