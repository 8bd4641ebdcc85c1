// Stand-in for the Jet / Access OLE DB provider (Provider=Microsoft.Jet.OLEDB.4.0), which has no
// Linux build: System.Data.OleDb's connection, handing on to an SQLite file through Mono.Data.Sqlite.
// A budget file is an SQLite file; the Jet database password is kept in the file and checked at Open.
using System.Collections.Generic;
using System.Data.Common;
using System.Security.Cryptography;
using System.Text;
using Mono.Data.Sqlite;

namespace System.Data.OleDb
{
    public sealed class OleDbConnection : DbConnection
    {
        internal const string PasswordTable = "MSysDbPassword";
        private string connectionString = "";
        internal SqliteConnection Inner;

        public OleDbConnection() { }

        public OleDbConnection(string connectionString)
        {
            ConnectionString = connectionString;
        }

        public override string ConnectionString
        {
            get { return connectionString; }
            set { connectionString = value ?? ""; }
        }

        public override string Database { get { return ""; } }

        public override string DataSource { get { return Setting("Data Source"); } }

        /// <summary>
        /// Fixed at 4.0 and given even when the connection is closed, where System.Data.OleDb asks
        /// the provider and throws on a closed connection.
        /// </summary>
        public override string ServerVersion { get { return "4.0"; } }

        public override ConnectionState State
        {
            get { return Inner == null ? ConnectionState.Closed : ConnectionState.Open; }
        }

        internal string Password { get { return Setting("Jet OLEDB:Database Password"); } }

        internal string Setting(string Key)
        {
            return Setting(connectionString, Key);
        }

        /// <summary>
        /// Quotes around a value are kept here, where System.Data.OleDb strips them.
        /// </summary>
        internal static string Setting(string ConnectionString, string Key)
        {
            string value = "";
            foreach (string part in ConnectionString.Split(';'))
            {
                int eq = part.IndexOf('=');
                if (eq > 0 && string.Equals(part.Substring(0, eq).Trim(), Key, StringComparison.OrdinalIgnoreCase))
                    value = part.Substring(eq + 1).Trim();
            }
            return value;
        }

        public override void Open()
        {
            // Opening a connection that is already open returns quietly here; System.Data.OleDb
            // throws InvalidOperationException.
            if (Inner != null) return;
            string file = DataSource;
            if (!IO.File.Exists(file))
                throw new OleDbException("Could not find file '" + file + "'.");
            SqliteConnection con = new SqliteConnection("Data Source=" + file + ";Version=3;FailIfMissing=True");
            con.Open();
            string stored = StoredPassword(con);
            if (stored != null && stored != Hash(Password))
            {
                con.Close();
                throw new OleDbException("Not a valid password.");
            }
            Inner = con;
        }

        public override void Close()
        {
            if (Inner == null) return;
            Inner.Close();
            Inner.Dispose();
            Inner = null;
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing) Close();
            base.Dispose(disposing);
        }

        public override void ChangeDatabase(string databaseName)
        {
            throw new NotSupportedException();
        }

        protected override DbTransaction BeginDbTransaction(IsolationLevel isolationLevel)
        {
            // Transactions are refused here, while System.Data.OleDb begins one on the provider.
            throw new NotSupportedException();
        }

        protected override DbCommand CreateDbCommand()
        {
            return new OleDbCommand("", this);
        }

        internal static string Hash(string Password)
        {
            if (string.IsNullOrEmpty(Password)) return null;
            using (SHA256 sha = SHA256.Create())
                return Convert.ToBase64String(sha.ComputeHash(Encoding.UTF8.GetBytes(Password)));
        }

        internal static string StoredPassword(SqliteConnection con)
        {
            using (SqliteCommand com = new SqliteCommand("SELECT name FROM sqlite_master WHERE type='table' AND name=@name", con))
            {
                com.Parameters.AddWithValue("@name", PasswordTable);
                if (com.ExecuteScalar() == null) return null;
            }
            using (SqliteCommand com = new SqliteCommand("SELECT Password FROM " + PasswordTable, con))
            {
                object value = com.ExecuteScalar();
                return value == null || value is DBNull ? null : (string)value;
            }
        }

        // ALTER DATABASE PASSWORD new old: old must match what the file holds.
        internal void ChangePassword(string NewPassword, string OldPassword)
        {
            if (Hash(OldPassword) != StoredPassword(Inner))
                throw new OleDbException("Not a valid password.");
            using (SqliteCommand com = new SqliteCommand(
                "CREATE TABLE IF NOT EXISTS " + PasswordTable + " (Password TEXT); DELETE FROM " + PasswordTable + ";", Inner))
                com.ExecuteNonQuery();
            string hash = Hash(NewPassword);
            if (hash == null) return;
            using (SqliteCommand com = new SqliteCommand("INSERT INTO " + PasswordTable + " (Password) VALUES (@p)", Inner))
            {
                com.Parameters.AddWithValue("@p", hash);
                com.ExecuteNonQuery();
            }
        }
    }

    public sealed class OleDbException : DbException
    {
        public OleDbException(string message) : base(message) { }

        public OleDbException(string message, Exception inner) : base(message, inner) { }
    }
}
