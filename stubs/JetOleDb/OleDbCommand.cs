// Stand-in for the Jet / Access OLE DB provider: System.Data.OleDb's command, parameters and data
// adapter. Jet SQL is handed on to SQLite: #date# literals become SQLite date strings, positional
// ? parameters are kept, and ALTER DATABASE PASSWORD [new] [old] changes the file's password.
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data.Common;
using System.Globalization;
using System.Text.RegularExpressions;
using Mono.Data.Sqlite;

namespace System.Data.OleDb
{
    public sealed class OleDbCommand : DbCommand
    {
        private static readonly Regex AlterPassword = new Regex(
            @"^\s*ALTER\s+DATABASE\s+PASSWORD\s+(\[(?<new>[^\]]*)\]|NULL)\s*(\[(?<old>[^\]]*)\]|NULL)\s*$",
            RegexOptions.IgnoreCase);
        private static readonly Regex DateLiteral = new Regex(@"#([^#]+)#");
        private readonly OleDbParameterCollection parameters = new OleDbParameterCollection();

        public OleDbCommand() { CommandText = ""; }

        public OleDbCommand(string cmdText) { CommandText = cmdText; }

        public OleDbCommand(string cmdText, OleDbConnection connection)
        {
            CommandText = cmdText;
            Connection = connection;
        }

        public override string CommandText { get; set; }
        /// <summary>
        /// CommandTimeout starts at 0 here and is never passed on, unlike System.Data.OleDb, where
        /// it defaults to 30 seconds.
        /// </summary>
        public override int CommandTimeout { get; set; }
        /// <summary>
        /// CommandType starts at 0, which is no CommandType member, and is never read, so
        /// StoredProcedure or TableDirect text runs as plain SQL; System.Data.OleDb defaults to
        /// Text.
        /// </summary>
        public override CommandType CommandType { get; set; }
        public override bool DesignTimeVisible { get; set; }
        public override UpdateRowSource UpdatedRowSource { get; set; }

        public new OleDbConnection Connection { get; set; }

        protected override DbConnection DbConnection
        {
            get { return Connection; }
            set { Connection = (OleDbConnection)value; }
        }

        public new OleDbParameterCollection Parameters { get { return parameters; } }

        protected override DbParameterCollection DbParameterCollection { get { return parameters; } }

        protected override DbTransaction DbTransaction { get; set; }

        /// <summary>
        /// Cancel does nothing here, unlike System.Data.OleDb, which tries to stop a running
        /// command.
        /// </summary>
        public override void Cancel() { }

        public override void Prepare() { }

        protected override DbParameter CreateDbParameter()
        {
            return new OleDbParameter();
        }

        public override int ExecuteNonQuery()
        {
            Match m = AlterPassword.Match(CommandText);
            if (m.Success)
            {
                Open().ChangePassword(m.Groups["new"].Success ? m.Groups["new"].Value : "",
                    m.Groups["old"].Success ? m.Groups["old"].Value : "");
                return 0;
            }
            using (SqliteCommand com = Sqlite())
                return com.ExecuteNonQuery();
        }

        public override object ExecuteScalar()
        {
            using (SqliteCommand com = Sqlite())
                return com.ExecuteScalar();
        }

        protected override DbDataReader ExecuteDbDataReader(CommandBehavior behavior)
        {
            return Sqlite().ExecuteReader(behavior);
        }

        private OleDbConnection Open()
        {
            if (Connection == null) throw new InvalidOperationException("Connection property has not been initialized.");
            if (Connection.State != ConnectionState.Open) throw new InvalidOperationException("The connection is not open.");
            return Connection;
        }

        private SqliteCommand Sqlite()
        {
            SqliteCommand com = new SqliteCommand(Translate(CommandText), Open().Inner);
            foreach (OleDbParameter p in parameters)
                com.Parameters.Add(new SqliteParameter { Value = p.Value ?? DBNull.Value });
            return com;
        }

        internal static string Translate(string JetSql)
        {
            return DateLiteral.Replace(JetSql, m =>
            {
                DateTime d;
                if (!DateTime.TryParse(m.Groups[1].Value, CultureInfo.CurrentCulture, DateTimeStyles.None, out d) &&
                    !DateTime.TryParse(m.Groups[1].Value, CultureInfo.InvariantCulture, DateTimeStyles.None, out d))
                    return m.Value;
                return "'" + d.ToString(OleDbParameter.DateFormat, CultureInfo.InvariantCulture) + "'";
            });
        }
    }

    public sealed class OleDbParameter : DbParameter
    {
        internal const string DateFormat = "yyyy-MM-dd HH:mm:ss";
        private object value;

        public OleDbParameter()
        {
            Direction = ParameterDirection.Input;
            SourceVersion = DataRowVersion.Current;
        }

        public OleDbParameter(string name, object value) : this()
        {
            ParameterName = name;
            Value = value;
        }

        public OleDbParameter(string name, string sourceColumn, DataRowVersion sourceVersion) : this()
        {
            ParameterName = name;
            SourceColumn = sourceColumn;
            SourceVersion = sourceVersion;
        }

        public override DbType DbType { get; set; }
        public override ParameterDirection Direction { get; set; }
        public override bool IsNullable { get; set; }
        public override string ParameterName { get; set; }
        public override int Size { get; set; }
        public override string SourceColumn { get; set; }
        public override bool SourceColumnNullMapping { get; set; }
        public override DataRowVersion SourceVersion { get; set; }

        // Dates are kept as text that sorts and compares in date order.
        public override object Value
        {
            get { return value; }
            // Reading Value back after setting a DateTime gives the formatted string, not the
            // DateTime that System.Data.OleDb returns.
            set { this.value = value is DateTime ? (object)((DateTime)value).ToString(DateFormat, CultureInfo.InvariantCulture) : value; }
        }

        public override void ResetDbType() { DbType = DbType.Object; }
    }

    public sealed class OleDbParameterCollection : DbParameterCollection
    {
        private readonly List<OleDbParameter> items = new List<OleDbParameter>();

        public override int Count { get { return items.Count; } }
        public override object SyncRoot { get { return items; } }

        public OleDbParameter Add(OleDbParameter value)
        {
            items.Add(value);
            return value;
        }

        public OleDbParameter AddWithValue(string parameterName, object value)
        {
            return Add(new OleDbParameter(parameterName, value));
        }

        /// <summary>
        /// A null is added as it is, where System.Data.OleDb throws ArgumentNullException.
        /// </summary>
        public override int Add(object value) { items.Add((OleDbParameter)value); return items.Count - 1; }
        public override void AddRange(Array values) { foreach (object v in values) Add(v); }
        public override void Clear() { items.Clear(); }
        public override bool Contains(object value) { return items.Contains((OleDbParameter)value); }
        public override bool Contains(string value) { return IndexOf(value) >= 0; }
        public override void CopyTo(Array array, int index) { ((ICollection)items).CopyTo(array, index); }
        public override IEnumerator GetEnumerator() { return items.GetEnumerator(); }
        public override int IndexOf(object value) { return items.IndexOf((OleDbParameter)value); }
        public override int IndexOf(string parameterName) { return items.FindIndex(p => p.ParameterName == parameterName); }
        public override void Insert(int index, object value) { items.Insert(index, (OleDbParameter)value); }
        public override void Remove(object value) { items.Remove((OleDbParameter)value); }
        public override void RemoveAt(int index) { items.RemoveAt(index); }
        public override void RemoveAt(string parameterName) { items.RemoveAt(IndexOf(parameterName)); }
        protected override DbParameter GetParameter(int index) { return items[index]; }
        protected override DbParameter GetParameter(string parameterName) { return items[IndexOf(parameterName)]; }
        protected override void SetParameter(int index, DbParameter value) { items[index] = (OleDbParameter)value; }
        protected override void SetParameter(string parameterName, DbParameter value) { items[IndexOf(parameterName)] = (OleDbParameter)value; }
    }

    public sealed class OleDbDataAdapter : DbDataAdapter
    {
        public OleDbDataAdapter() { }

        public OleDbDataAdapter(OleDbCommand selectCommand) { SelectCommand = selectCommand; }

        public new OleDbCommand SelectCommand
        {
            get { return (OleDbCommand)base.SelectCommand; }
            set { base.SelectCommand = value; }
        }

        public new OleDbCommand InsertCommand
        {
            get { return (OleDbCommand)base.InsertCommand; }
            set { base.InsertCommand = value; }
        }

        public new OleDbCommand UpdateCommand
        {
            get { return (OleDbCommand)base.UpdateCommand; }
            set { base.UpdateCommand = value; }
        }

        public new OleDbCommand DeleteCommand
        {
            get { return (OleDbCommand)base.DeleteCommand; }
            set { base.DeleteCommand = value; }
        }
    }
}
