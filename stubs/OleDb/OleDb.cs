// Stand-in for the Jet OLE DB provider (System.Data.OleDb with Microsoft.Jet.OLEDB.4.0), which
// can't be had here: Mono's OleDb only throws. Only the members the program calls; the SQL is
// handed on to SQLite (Mono.Data.Sqlite) after turning the Jet dialect in use (TOP n, CLng) into
// SQLite's. Compiled into the program, where these types win over System.Data's.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Data;
using System.Data.Common;
using System.Text;
using System.Text.RegularExpressions;
using Mono.Data.Sqlite;

namespace System.Data.OleDb
{
    /// <summary>
    /// A connection to the SQLite file named by the Jet connection string's Data Source.
    /// </summary>
    public sealed class OleDbConnection : DbConnection
    {
        private string _connectionString = "";
        private readonly SqliteConnection _inner = new SqliteConnection();

        //------------------------------------------------------------------------------
        public OleDbConnection()
        {
        }

        public OleDbConnection(string ConnectionString)
        {
            this.ConnectionString = ConnectionString;
        }

        //------------------------------------------------------------------------------
        // ConnectionString: the Jet string; only Data Source is used. A locked database is
        // waited on (busy timeout) instead of failing.
        //------------------------------------------------------------------------------
        public override string ConnectionString
        {
            get { return _connectionString; }
            set
            {
                _connectionString = value ?? "";
                Match m = Regex.Match(_connectionString, @"Data Source\s*=\s*([^;]*)", RegexOptions.IgnoreCase);
                _inner.ConnectionString = "Data Source=" + (m.Success ? m.Groups[1].Value.Trim() : "") + ";Default Timeout=60;FailIfMissing=True";
            }
        }

        internal SqliteConnection Inner { get { return _inner; } }
        public override string Database { get { return ""; } }
        public override string DataSource { get { return _inner.DataSource; } }
        public override string ServerVersion { get { return _inner.ServerVersion; } }
        public override ConnectionState State { get { return _inner.State; } }
        public override void ChangeDatabase(string DatabaseName) { }
        public override void Close() { _inner.Close(); }
        public override void Open() { _inner.Open(); }
        public override DataTable GetSchema(string CollectionName, string[] RestrictionValues) { return _inner.GetSchema(CollectionName, RestrictionValues); }
        public new OleDbCommand CreateCommand() { return new OleDbCommand("", this); }
        protected override DbCommand CreateDbCommand() { return CreateCommand(); }
        /// <summary>
        /// This gives a SqliteTransaction, where System.Data's OleDbConnection gives an
        /// OleDbTransaction.
        /// </summary>
        protected override DbTransaction BeginDbTransaction(IsolationLevel IsolationLevel) { return _inner.BeginTransaction(IsolationLevel); }
    }

    /// <summary>
    /// A Jet SQL command with positional (?) parameters, run by SQLite.
    /// </summary>
    public sealed class OleDbCommand : DbCommand
    {
        private readonly OleDbParameterCollection _parameters = new OleDbParameterCollection();

        //------------------------------------------------------------------------------
        public OleDbCommand()
        {
            CommandText = "";
        }

        public OleDbCommand(string CommandText, OleDbConnection Connection)
        {
            this.CommandText = CommandText;
            this.Connection = Connection;
        }

        //------------------------------------------------------------------------------
        public override string CommandText { get; set; }
        /// <summary>
        /// CommandTimeout starts at 0 here, where System.Data's OleDbCommand starts at 30.
        /// CommandType starts at 0, which is no CommandType member, where the real class starts at
        /// Text.
        /// </summary>
        public override int CommandTimeout { get; set; }
        public override CommandType CommandType { get; set; }
        public override bool DesignTimeVisible { get; set; }
        public override UpdateRowSource UpdatedRowSource { get; set; }
        public new OleDbConnection Connection { get; set; }
        public new OleDbParameterCollection Parameters { get { return _parameters; } }
        protected override DbConnection DbConnection { get { return Connection; } set { Connection = (OleDbConnection)value; } }
        protected override DbParameterCollection DbParameterCollection { get { return _parameters; } }
        protected override DbTransaction DbTransaction { get; set; }
        /// <summary>
        /// Cancel and Prepare do nothing here, whereas System.Data's OleDbCommand asks the provider
        /// to cancel or prepare the command.
        /// </summary>
        public override void Cancel() { }
        public override void Prepare() { }
        protected override DbParameter CreateDbParameter() { return new OleDbParameter(); }

        //------------------------------------------------------------------------------
        public override int ExecuteNonQuery()
        {
            using (SqliteCommand c = ToSqlite()) return c.ExecuteNonQuery();
        }

        public override object ExecuteScalar()
        {
            using (SqliteCommand c = ToSqlite()) return c.ExecuteScalar();
        }

        protected override DbDataReader ExecuteDbDataReader(CommandBehavior Behavior)
        {
            return ToSqlite().ExecuteReader(Behavior);
        }

        //------------------------------------------------------------------------------
        // ToSqlite: the same command in SQLite's dialect, its parameters bound in order
        //------------------------------------------------------------------------------
        private SqliteCommand ToSqlite()
        {
            // Only the parameter values are carried over. Their types, directions and names, and
            // the command's Transaction and CommandTimeout, never reach SQLite, while
            // System.Data's OleDbCommand hands them to the provider.
            SqliteCommand c = Connection.Inner.CreateCommand();
            c.CommandText = TranslateSql(CommandText);
            foreach (OleDbParameter p in _parameters)
                c.Parameters.Add(new SqliteParameter { Value = p.Value ?? DBNull.Value });
            return c;
        }

        //------------------------------------------------------------------------------
        // TranslateSql: Jet's "select top n ..." and CLng(x) into SQLite's LIMIT and CAST
        //------------------------------------------------------------------------------
        internal static string TranslateSql(string Sql)
        {
            // System.Data's OleDbCommand passes the text on unchanged. Here "select distinct top 5
            // a from t;" becomes "select distinct a from t LIMIT 5", and "CLng(x*(y+1))" becomes
            // "CAST(x*(y+1) AS INTEGER)", with nested CLng calls handled by recursion. A CLng
            // without its closing parenthesis leaves the rest of the text untouched.
            Match top = Regex.Match(Sql, @"^(\s*select\s+(?:distinct\s+)?)top\s+(\d+)\s+(.*?)\s*;?\s*$", RegexOptions.IgnoreCase | RegexOptions.Singleline);
            if (top.Success)
                Sql = top.Groups[1].Value + top.Groups[3].Value + " LIMIT " + top.Groups[2].Value;

            StringBuilder sb = new StringBuilder();
            int i = 0;
            Match m;
            while ((m = Regex.Match(Sql.Substring(i), @"\bCLng\s*\(", RegexOptions.IgnoreCase)).Success)
            {
                int open = i + m.Index + m.Length;
                int depth = 1, j = open;
                for (; j < Sql.Length && depth > 0; j++)
                {
                    if (Sql[j] == '(') depth++;
                    else if (Sql[j] == ')') depth--;
                }
                if (depth != 0) break;
                sb.Append(Sql, i, m.Index).Append("CAST(").Append(TranslateSql(Sql.Substring(open, j - 1 - open))).Append(" AS INTEGER)");
                i = j;
            }
            return sb.Append(Sql.Substring(i)).ToString();
        }
    }

    /// <summary>
    /// A positional parameter of an OleDbCommand.
    /// </summary>
    public sealed class OleDbParameter : DbParameter
    {
        //------------------------------------------------------------------------------
        public OleDbParameter()
        {
            ParameterName = "";
            SourceColumn = "";
            SourceVersion = DataRowVersion.Current;
            Direction = ParameterDirection.Input;
        }

        public OleDbParameter(string Name, DbType Type, string SourceColumn, DataRowVersion SourceVersion, bool SourceColumnNullMapping) : this()
        {
            ParameterName = Name;
            DbType = Type;
            this.SourceColumn = SourceColumn;
            this.SourceVersion = SourceVersion;
            this.SourceColumnNullMapping = SourceColumnNullMapping;
        }

        //------------------------------------------------------------------------------
        public override DbType DbType { get; set; }
        public override ParameterDirection Direction { get; set; }
        public override bool IsNullable { get; set; }
        public override string ParameterName { get; set; }
        public override int Size { get; set; }
        public override string SourceColumn { get; set; }
        public override bool SourceColumnNullMapping { get; set; }
        public override DataRowVersion SourceVersion { get; set; }
        public override object Value { get; set; }
        public override void ResetDbType() { DbType = DbType.String; }
    }

    /// <summary>
    /// The parameters of an OleDbCommand, in placeholder order.
    /// </summary>
    public sealed class OleDbParameterCollection : DbParameterCollection
    {
        private readonly List<OleDbParameter> _list = new List<OleDbParameter>();

        //------------------------------------------------------------------------------
        public new OleDbParameter this[int Index] { get { return _list[Index]; } set { _list[Index] = value; } }
        public OleDbParameter Add(OleDbParameter Parameter) { _list.Add(Parameter); return Parameter; }
        public override int Count { get { return _list.Count; } }
        public override object SyncRoot { get { return ((ICollection)_list).SyncRoot; } }
        /// <summary>
        /// A null passes the cast and is stored, where System.Data's collection throws
        /// ArgumentNullException.
        /// </summary>
        public override int Add(object Value) { _list.Add((OleDbParameter)Value); return _list.Count - 1; }
        public override void AddRange(Array Values) { foreach (object v in Values) Add(v); }
        public override void Clear() { _list.Clear(); }
        public override bool Contains(object Value) { return _list.Contains((OleDbParameter)Value); }
        public override bool Contains(string Name) { return IndexOf(Name) >= 0; }
        public override void CopyTo(Array Target, int Index) { ((ICollection)_list).CopyTo(Target, Index); }
        public override IEnumerator GetEnumerator() { return _list.GetEnumerator(); }
        public override int IndexOf(object Value) { return _list.IndexOf((OleDbParameter)Value); }
        public override int IndexOf(string Name) { return _list.FindIndex(p => p.ParameterName == Name); }
        public override void Insert(int Index, object Value) { _list.Insert(Index, (OleDbParameter)Value); }
        public override void Remove(object Value) { _list.Remove((OleDbParameter)Value); }
        public override void RemoveAt(int Index) { _list.RemoveAt(Index); }
        public override void RemoveAt(string Name) { _list.RemoveAt(IndexOf(Name)); }
        protected override DbParameter GetParameter(int Index) { return _list[Index]; }
        protected override DbParameter GetParameter(string Name) { return _list[IndexOf(Name)]; }
        protected override void SetParameter(int Index, DbParameter Value) { _list[Index] = (OleDbParameter)Value; }
        protected override void SetParameter(string Name, DbParameter Value) { _list[IndexOf(Name)] = (OleDbParameter)Value; }
    }

    /// <summary>
    /// Fills DataSets from, and writes their changes back to, the database.
    /// </summary>
    public sealed class OleDbDataAdapter : DbDataAdapter
    {
        internal event Action<RowUpdatingEventArgs> RowUpdating;

        //------------------------------------------------------------------------------
        public OleDbDataAdapter()
        {
        }

        public OleDbDataAdapter(string SelectCommandText, OleDbConnection Connection)
        {
            SelectCommand = new OleDbCommand(SelectCommandText, Connection);
        }

        //------------------------------------------------------------------------------
        public new OleDbCommand SelectCommand { get { return (OleDbCommand)base.SelectCommand; } set { base.SelectCommand = value; } }
        public new OleDbCommand InsertCommand { get { return (OleDbCommand)base.InsertCommand; } set { base.InsertCommand = value; } }
        public new OleDbCommand UpdateCommand { get { return (OleDbCommand)base.UpdateCommand; } set { base.UpdateCommand = value; } }
        public new OleDbCommand DeleteCommand { get { return (OleDbCommand)base.DeleteCommand; } set { base.DeleteCommand = value; } }

        //------------------------------------------------------------------------------
        protected override void OnRowUpdating(RowUpdatingEventArgs Value)
        {
            if (RowUpdating != null) RowUpdating(Value);
        }
    }

    /// <summary>
    /// Builds the INSERT, UPDATE and DELETE commands of an adapter from its SELECT, also by
    /// itself while the adapter updates without them.
    /// </summary>
    public sealed class OleDbCommandBuilder : DbCommandBuilder
    {
        //------------------------------------------------------------------------------
        public OleDbCommandBuilder(OleDbDataAdapter Adapter)
        {
            QuotePrefix = "[";
            QuoteSuffix = "]";
            DataAdapter = Adapter;
        }

        //------------------------------------------------------------------------------
        public new OleDbCommand GetInsertCommand() { return (OleDbCommand)base.GetInsertCommand(); }
        public new OleDbCommand GetUpdateCommand() { return (OleDbCommand)base.GetUpdateCommand(); }
        public new OleDbCommand GetDeleteCommand() { return (OleDbCommand)base.GetDeleteCommand(); }

        /// <summary>
        /// This is empty here, so generated parameters keep their defaults, whereas System.Data's
        /// builder sets each one's type, precision and scale from the schema row.
        /// </summary>
        protected override void ApplyParameterInfo(DbParameter Parameter, DataRow Row, StatementType Type, bool WhereClause) { }
        protected override string GetParameterName(int Ordinal) { return "@p" + Ordinal; }
        protected override string GetParameterName(string Name) { return "@" + Name; }
        protected override string GetParameterPlaceholder(int Ordinal) { return "?"; }

        //------------------------------------------------------------------------------
        protected override void SetRowUpdatingHandler(DbDataAdapter Adapter)
        {
            OleDbDataAdapter adapter = (OleDbDataAdapter)Adapter;
            if (adapter == DataAdapter)
                adapter.RowUpdating -= RowUpdatingHandler;
            else
                adapter.RowUpdating += RowUpdatingHandler;
        }

        //------------------------------------------------------------------------------
        // GetSchemaTable: the table as the SELECT names it, and keys only from the primary key
        //------------------------------------------------------------------------------
        protected override DataTable GetSchemaTable(DbCommand SourceCommand)
        {
            // Unlike the base DbCommandBuilder, which uses the reader's schema as it comes, this
            // clears the catalog and schema names, so generated statements name the table alone.
            // When any column is a key, every other column loses IsUnique, so UPDATE and DELETE
            // match rows by the primary key only.
            using (DbDataReader reader = SourceCommand.ExecuteReader(CommandBehavior.KeyInfo | CommandBehavior.SchemaOnly))
            {
                DataTable schema = reader.GetSchemaTable();
                bool hasKey = false;
                foreach (DataRow row in schema.Rows)
                    hasKey |= (row[SchemaTableColumn.IsKey] as bool?) == true;
                foreach (DataRow row in schema.Rows)
                {
                    row[SchemaTableOptionalColumn.BaseCatalogName] = DBNull.Value;
                    row[SchemaTableColumn.BaseSchemaName] = DBNull.Value;
                    if (hasKey && (row[SchemaTableColumn.IsKey] as bool?) != true)
                        row[SchemaTableColumn.IsUnique] = false;
                }
                return schema;
            }
        }
    }
}
