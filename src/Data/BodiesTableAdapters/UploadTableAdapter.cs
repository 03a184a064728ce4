namespace NLISConnect.Data.BodiesTableAdapters {
    using System.Data;
    using System.Data.OleDb;
    
    
    /// <summary>
    ///Represents the connection and commands used to retrieve and save data.
    ///</summary>
    [global::System.ComponentModel.DesignerCategoryAttribute("code")]
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "4.0.0.0")]
    public partial class UploadTableAdapter : global::System.ComponentModel.Component {
        
        private OleDbDataAdapter _adapter;
        
        private OleDbConnection _connection;
        
        private OleDbCommand[] _commandCollection;
        
        private bool _clearBeforeFill;
        
        public UploadTableAdapter() {
            // Fill methods empty the table first unless a caller turns this off.
            this.ClearBeforeFill = true;
        }
        
        protected internal OleDbDataAdapter Adapter {
            get {
                if ((this._adapter == null)) {
                    this.InitAdapter();
                }
                return this._adapter;
            }
        }
        
        /// <summary>
        /// Setting a connection moves commands that already exist onto it; commands built later
        /// pick it up through this getter.
        /// </summary>
        internal OleDbConnection Connection {
            get {
                if ((this._connection == null)) {
                    this.InitConnection();
                }
                return this._connection;
            }
            set {
                this._connection = value;
                if ((this._adapter != null)) {
                    // SelectCommand is not touched here; each Fill method takes it from
                    // CommandCollection, which is updated below.
                    this.Adapter.InsertCommand.Connection = value;
                    this.Adapter.DeleteCommand.Connection = value;
                    this.Adapter.UpdateCommand.Connection = value;
                }
                if ((this._commandCollection != null)) {
                    for (int i = 0; (i < this.CommandCollection.Length); i = (i + 1)) {
                        this.CommandCollection[i].Connection = value;
                    }
                }
            }
        }
        
        protected OleDbCommand[] CommandCollection {
            get {
                if ((this._commandCollection == null)) {
                    this.InitCommandCollection();
                }
                return this._commandCollection;
            }
        }
        
        public bool ClearBeforeFill {
            get { return this._clearBeforeFill; }
            set { this._clearBeforeFill = value; }
        }
        
        //------------------------------------------------------------------------------
        // InitAdapter: Insert (48 parameters), Update (48 new values, Original_IndexKey, then
        // an IsNull_/Original_ pair for each other column: 143) and Delete (95), in column order
        //------------------------------------------------------------------------------
        private void InitAdapter() {
            // Index 0 must be IndexKey. The WHERE clause and AddOriginalParameters start their
            // per-column loop at 1 and treat column 0 as the key.
            string[] columns = Bodies.UploadDataTable.ColumnNames;
            this._adapter = new OleDbDataAdapter();
            global::System.Data.Common.DataTableMapping tableMapping = new global::System.Data.Common.DataTableMapping();
            tableMapping.SourceTable = "Table";
            tableMapping.DataSetTable = "Upload";
            foreach (string column in columns) {
                tableMapping.ColumnMappings.Add(column, column);
            }
            this._adapter.TableMappings.Add(tableMapping);
            
            // A row matches only if the key and every other column still hold their original
            // values, with two nulls counting as equal. OLE DB binds ? by position, so parameters
            // must be added in exactly this order.
            string where = "(`IndexKey` = ?)";
            for (int i = 1; (i < columns.Length); i = (i + 1)) {
                where += " AND ((? = 1 AND `" + columns[i] + "` IS NULL) OR (`" + columns[i] + "` = ?))";
            }
            this._adapter.DeleteCommand = new OleDbCommand("DELETE FROM `Upload` WHERE (" + where + ")", this.Connection);
            this.AddOriginalParameters(this._adapter.DeleteCommand);
            
            // Example with three columns: new string(',', 2) is ",," and the Replace turns it into
            // ", ?, ?", giving VALUES (?, ?, ?).
            this._adapter.InsertCommand = new OleDbCommand("INSERT INTO `Upload` (`" + string.Join("`, `", columns) + "`) VALUES (?" + new string(',', columns.Length - 1).Replace(",", ", ?") + ")", this.Connection);
            this.AddCurrentParameters(this._adapter.InsertCommand);
            
            // Example with columns A and B: SET `A` = ?, `B` = ?, followed by the same WHERE as
            // Delete.
            this._adapter.UpdateCommand = new OleDbCommand("UPDATE `Upload` SET `" + string.Join("` = ?, `", columns) + "` = ? WHERE (" + where + ")", this.Connection);
            this.AddCurrentParameters(this._adapter.UpdateCommand);
            this.AddOriginalParameters(this._adapter.UpdateCommand);
        }
        
        private void AddCurrentParameters(OleDbCommand command) {
            foreach (string column in Bodies.UploadDataTable.ColumnNames) {
                // Every value is bound as a string from the row's Current version, whatever the
                // column's type.
                command.Parameters.Add(new OleDbParameter(column, DbType.String, column, DataRowVersion.Current, false));
            }
        }
        
        private void AddOriginalParameters(OleDbCommand command) {
            string[] columns = Bodies.UploadDataTable.ColumnNames;
            command.Parameters.Add(new OleDbParameter("Original_IndexKey", DbType.String, "IndexKey", DataRowVersion.Original, false));
            for (int i = 1; (i < columns.Length); i = (i + 1)) {
                // The Int32 flag answers the "? = 1" test and comes before the value it guards,
                // matching the order in the clause.
                command.Parameters.Add(new OleDbParameter("IsNull_" + columns[i], DbType.Int32, columns[i], DataRowVersion.Original, true));
                command.Parameters.Add(new OleDbParameter("Original_" + columns[i], DbType.String, columns[i], DataRowVersion.Original, false));
            }
        }
        
        /// <summary>
        /// Created without a connection string; one must be set before any command runs.
        /// </summary>
        private void InitConnection() {
            this._connection = new OleDbConnection();
        }
        
        private void InitCommandCollection() {
            string select = "SELECT " + string.Join(", ", Bodies.UploadDataTable.ColumnNames) + " FROM Upload";
            this._commandCollection = new OleDbCommand[3];
            this._commandCollection[0] = new OleDbCommand(select, this.Connection);
            // Body numbers are text, so CLng makes them sort numerically, with 9 before 10.
            this._commandCollection[1] = new OleDbCommand(select + " WHERE (KillDate = ?) ORDER BY CLng(BodyNumber)", this.Connection);
            this._commandCollection[1].Parameters.Add(new OleDbParameter("KillDate", DbType.String, "KillDate", DataRowVersion.Current, false));
            // A text MAX of "9" and "10" would be "9"; with CLng it is 10.
            this._commandCollection[2] = new OleDbCommand("SELECT MAX(CLng(BodyNumber)) FROM Upload WHERE (KillDate = ?)", this.Connection);
            this._commandCollection[2].Parameters.Add(new OleDbParameter("KillDate", DbType.String, "KillDate", DataRowVersion.Current, false));
        }
        
        public virtual int FillByDate(Bodies.UploadDataTable dataTable, string KillDate) {
            this.Adapter.SelectCommand = this.CommandCollection[1];
            // A null date is sent as an empty string, so it matches only rows with an empty
            // KillDate.
            this.Adapter.SelectCommand.Parameters[0].Value = ((object)(KillDate ?? ""));
            if ((this.ClearBeforeFill == true)) {
                dataTable.Clear();
            }
            return this.Adapter.Fill(dataTable);
        }
        
        /// <summary>
        ///Fills the table with the rows of a whole SELECT of the Upload columns.
        ///</summary>
        public virtual int FillByQuery(Bodies.UploadDataTable dataTable, string query) {
            // The query runs as given and replaces SelectCommand. Its columns map to Upload by
            // name through the "Table" mapping.
            this.Adapter.SelectCommand = new OleDbCommand(query, this.Connection);
            if ((this.ClearBeforeFill == true)) {
                dataTable.Clear();
            }
            return this.Adapter.Fill(dataTable);
        }
        
        public virtual int? GetLastBodyNumber(string KillDate) {
            OleDbCommand command = this.CommandCollection[2];
            command.Parameters[0].Value = ((object)(KillDate ?? ""));
            // Opens the connection only if needed and closes it afterwards only if it was closed
            // before, so a caller's open connection stays open.
            ConnectionState previousConnectionState = command.Connection.State;
            if (((command.Connection.State & ConnectionState.Open) 
                        != ConnectionState.Open)) {
                command.Connection.Open();
            }
            object returnValue;
            try {
                returnValue = command.ExecuteScalar();
            }
            finally {
                if ((previousConnectionState == ConnectionState.Closed)) {
                    command.Connection.Close();
                }
            }
            // MAX over no rows gives DBNull, returned as null so callers can tell an empty date
            // from body 0.
            if (((returnValue == null) 
                        || (returnValue.GetType() == typeof(global::System.DBNull)))) {
                return null;
            }
            return global::System.Convert.ToInt32(returnValue);
        }
        
        public virtual int Update(Bodies dataSet) {
            // Sends the table's inserts, updates and deletes. An update or delete that matches no
            // row, because an original value changed, throws DBConcurrencyException.
            return this.Adapter.Update(dataSet, "Upload");
        }
    }
}
