/*
 * Wraps one OLE DB database connection and turns SQL text into DataSets and commands, capturing
 * failures as strings instead of throwing them. Reads go through RunQuery, which fills a DataSet
 * kept in an OleObject together with the adapter that read it. Update and UpdateColumn later push
 * edits back through that same adapter using an OleDbCommandBuilder, while the non-query methods
 * run a command directly on the shared connection. After a false or null result, _lastQuery and
 * _lastError hold the SQL and the message, which ReportError and LastError expose. Logging happens
 * only after SetLog has supplied a log and switched it on, and CompactAccessDB compacts a Jet file
 * through the JRO COM engine.
 */
using System;
using System.IO;
using System.Data;
using System.Data.OleDb;
using System.Reflection;
using System.Runtime.InteropServices;
using System.Windows.Forms;


namespace Net.Common
{
    /// <summary>
    /// Every method shares the single connection in _conn, and each query path closes and reopens
    /// it through GetConnection, so a call on one instance closes whatever connection an earlier
    /// call left open.
    /// </summary>
    public class StorageManager
    {

        /// <summary>
        /// Created on first use by GetConnection and kept for the life of the instance;
        /// GetOpenConnection hands it out directly, so it is null before the first query.
        /// </summary>
        private OleDbConnection _conn = null;
        /// <summary>
        /// _connectionString already has %DBNAME% replaced. _fileLocation is joined straight onto
        /// tempdb.mdb in CompactAccessDB, so it needs a trailing path separator, and _databaseName
        /// is also the file path that compaction deletes and replaces.
        /// </summary>
        private string _connectionString, _fileLocation, _databaseName;
        /// <summary>
        /// Holds the message of the last caught exception, or the fixed text RunNonQuery sets for
        /// an insert that added no rows; Delete and Update do not reset it, so read it right after
        /// a failure.
        /// </summary>
        private string _lastError;
        /// <summary>
        /// The last SQL text sent, or the database name during compaction; ReportError shows it as
        /// help text.
        /// </summary>
        private string _lastQuery;
        /// <summary>
        /// _log is only touched while _doLogging is true, so the two are set together through
        /// SetLog.
        /// </summary>
        private bool _doLogging = false;
        private LogManager _log;


        /// <summary>
        /// Every %DBNAME% token in connectString is replaced, so Data Source=%DBNAME% with
        /// DatabaseName x.mdb becomes Data Source=x.mdb; a null connectString throws here.
        /// </summary>
        public StorageManager(string DatabaseName, string connectString, string FileLocation)
        {
            _connectionString = connectString;
            _connectionString= _connectionString.Replace("%DBNAME%", DatabaseName);
            _fileLocation = FileLocation;
            _databaseName = DatabaseName;
        }

        //-----------------------------------------------
        public void SetLog(LogManager Log,bool DoLogging)
        {
            // Passing true with a null Log makes the first logged call throw, because every write
            // is guarded only by _doLogging.
            _log = Log;
            _doLogging = DoLogging;
        }

        //-----------------------------------------------
        private void CloseConnection(OleDbConnection conn)
        {
            // Accepts null; any connection not already closed, including a broken one, is closed.
            if (conn != null)
                if (conn.State != ConnectionState.Closed) conn.Close();
        }

        //-----------------------------------------------
        public void CloseConnection()
        {
            // Public form of the same close for _conn, for callers of RunQuery or the non-query
            // methods, which leave the connection open on success.
            if (_conn != null)
                if (_conn.State != ConnectionState.Closed) _conn.Close();
        }




        //-----------------------------------------------
        private OleDbConnection GetConnection()
        {
            // The connection object is built once; later calls reuse it and only reopen it.
            if (_conn == null)
            {
                _conn = new OleDbConnection();
                _conn.ConnectionString = _connectionString;
            }

            _lastError = "";

            try
            {
                // Closing first means every caller starts from a freshly opened connection,
                // whatever state an earlier call or failure left it in.
                CloseConnection();

                if (_conn.State == ConnectionState.Closed)
                {
                    _conn.Open();
                }

                return _conn;
            }
            catch (Exception ex)
            {
                // Open failures return null instead of throwing; callers test for null and read
                // _lastError.
                _lastError = ex.Message;
                return null;
            }
        }

        //-----------------------------------------------
        public string StringWrap(string field)
        {
            // The quote character depends on the content: O'Neil becomes "O'Neil", a value with a
            // double quote is wrapped in single quotes, and a value with both kinds gets single
            // quotes because the second test overrides the first. Nothing inside the value is
            // escaped, and a null field throws.
            char wrapChar = '\'';

            if (field.Contains("'")) wrapChar = '"';
            if (field.Contains("\"")) wrapChar = '\'';
            return wrapChar + field + wrapChar;
        }

        //-----------------------------------------------
        public void ReportError(string Title)
        {
            // The log line and the dialog are independent: the line is written whenever logging is
            // on, while the dialog appears only when Global.ShowDialog is set, with the last SQL
            // text as its help.
            if (_doLogging)
                _log.WriteLog(Title + " - Fail(Database Error) " + _lastError);
            if (Global.ShowDialog)
            {
                string Help = "More details..\n" + _lastQuery;
		        Util.MessageBox(Title + " failed with a Database Error\n\n" + _lastError, "Database Error", Help, MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        //-----------------------------------------------
        public OleObject RunQuery(string QueryString)
        {
            // The result object is created up front, but on a connection failure null is returned
            // and _lastError keeps the message from GetConnection.
            OleObject ole = new OleObject();

            if (GetConnection() == null) 
            {
                return null;
            }
                

            // The query is recorded before it runs so ReportError can still show it when execution
            // fails.
            _lastQuery = QueryString;
            _lastError = "";
                        
            if (_doLogging)
                _log.WriteLog("Query: " + QueryString);

            try
            {
                // Each semicolon-separated statement gets its own adapter and is filled into the
                // same DataSet; a trailing semicolon leaves an empty last piece, which the length
                // test skips. Only the last statement's adapter remains in ole.Adapter, and Update
                // later writes through that one.
                string[] commStrings = QueryString.Split(';');

                ole.DataSet = new DataSet();
                int i=0;
                while (i<commStrings.Length)
                {
                    string commString = commStrings[i];
                    if (commString.Length == 0)
                    { i++; continue; }

                    ole.Adapter = new OleDbDataAdapter(commString, _conn);
                    ole.Adapter.Fill(ole.DataSet);
                    i++;
                }
                if (_doLogging)
                    _log.WriteLog("Query Result: Good");

                // On success the connection stays open; FindRecord, UpdateColumn and GetColumn
                // close it afterwards, and a direct caller can use CloseConnection.
                return ole;
            }
            catch (Exception ex)
            {

                // Any failing statement discards the whole result: the connection is closed and
                // null returned even if earlier statements had filled tables.
                _lastError = ex.Message;
                if (_doLogging)
                    _log.WriteLog("Query Result Fail: *** " + _lastError);

                CloseConnection(_conn);
                return null;
            }
        }

        //-----------------------------------------------
        public bool Delete(DataRow Row)
        {
            try
            {
                // Only marks the row in the DataSet, and a newly added row is removed outright;
                // the database changes when the owning OleObject is passed to Update.
                Row.Delete();
            }
            catch (Exception ex)
            {
                if (_doLogging)
                    _log.WriteLog("DataRow Delete Result: ***" + ex.Message);
                _lastError = ex.Message;
                return false;
            }
            return true;
        }

        //-----------------------------------------------
        public bool Update(OleObject Ole)
        {
            // Defaults to re-reading the data after the write.
            return Update(Ole, true);
        }

        //-----------------------------------------------
        public bool Update(OleObject Ole, bool Fill)
        {

            // With no pending changes this returns true at once, without opening a connection or
            // logging.
            if (Ole.DataSet.HasChanges() == false) return true;

            try
            {
                // The builder derives INSERT and UPDATE statements from the adapter's SELECT,
                // which therefore has to read one table with a key; while attached to the adapter
                // it also supplies the DELETE command, which is how rows marked by Delete reach
                // the database.
                OleDbCommandBuilder cb = new OleDbCommandBuilder(Ole.Adapter);

                Ole.Adapter.UpdateCommand = cb.GetUpdateCommand();
                Ole.Adapter.InsertCommand = cb.GetInsertCommand();

                if (_doLogging)
                {
                    string fields = "";
                    // The log line covers only the first row of the first table, whichever rows
                    // actually changed.
                    DataTable table = Ole.DataSet.Tables[0];
                    // a deleted row logs the values it had
                    DataRowVersion version = (table.Rows[0].RowState == DataRowState.Deleted) ? DataRowVersion.Original : DataRowVersion.Default;
                    for (int i = 0; i < table.Columns.Count; i++)
                    {
                        DataColumn column = table.Columns[i];
                        // Empty values are left out, so after the leading comma is trimmed the
                        // line reads like Name=x,Qty=3.
                        if (Ole.DataSet.Tables[0].Rows[0][i, version].ToString().Length != 0)
                            fields += "," + column.ColumnName + "=" + Ole.DataSet.Tables[0].Rows[0][i, version].ToString();
                    }
                    fields = fields.TrimStart(',');
                    _log.WriteLog("Query Update: " + fields);
                }
                

                // Only the first table is written back, even if RunQuery filled several.
                Ole.Adapter.Update(Ole.DataSet.Tables[0]);

                // Refilling reloads rows from the database into the same DataSet so the caller
                // sees stored values after the write.
                if (Fill)
                    Ole.Adapter.Fill(Ole.DataSet);
                if (_doLogging)
                    _log.WriteLog("Query Update Result: Good");
            }
            catch (Exception ex)
            {
                if (_doLogging)
                    _log.WriteLog("Query Update Result: ***" + ex.Message);
                _lastError = ex.Message;
                return false;
            }
            finally
            {
                // Closed after every attempt, whether the write succeeded or failed.
                CloseConnection(_conn);
            }
            return true;
        }


        //-----------------------------------------------
        public OleObject FindRecord(string TableName, string Column, string Value)
        {
            // Single quotes in Value are doubled and null becomes empty, so O'Neil is sent as
            // 'O''Neil'; TableName and Column go into the text unchanged.
            _lastQuery = "SELECT * from "+TableName+" where "+Column+" = '"+(Value ?? "").Replace("'", "''")+"'";
            OleObject ole = RunQuery(_lastQuery);
            if (ole == null) return null;

            // Row is set only when at least one row matched, and then to the first of them.
            if (ole.DataSet.Tables.Count > 0)
                if (ole.DataSet.Tables[0].Rows.Count > 0) 
                  ole.Row=ole.DataSet.Tables[0].Rows[0];

            // The DataSet stays usable after the close and can later be passed to Update through
            // its stored adapter.
            CloseConnection(_conn);

            return ole;
        }



        public OleObject FindRecord(string TableName, string Where)
        {
            // Where is inserted as raw SQL, so the caller quotes its own values, for example with
            // StringWrap.
            _lastQuery = "SELECT * from " + TableName + " where " + Where;
            OleObject ole = RunQuery(_lastQuery);
            if (ole == null) return null;

            if (ole.DataSet.Tables.Count > 0)
                if (ole.DataSet.Tables[0].Rows.Count > 0)
                    ole.Row = ole.DataSet.Tables[0].Rows[0];

            CloseConnection(_conn);
            return ole;
        }


        //-----------------------------------------------
        public bool UpdateColumn(string Table, string Where, string Column, object Value, string Type)
        {
            bool retVal=false;

            if (GetConnection() == null) return false;


            _lastError = "";

            _lastQuery = "SELECT * from " + Table + " where " + Where;
            OleObject ole = RunQuery(_lastQuery);
            if (ole == null) return false;

            if (ole.DataSet.Tables.Count > 0)
                if (ole.DataSet.Tables[0].Rows.Count > 0)
                {
                    DataRow row = ole.DataSet.Tables[0].Rows[0];

                    // Type is matched case-insensitively and Value is unboxed to exactly that
                    // type, so an int column needs a boxed int and a boxed long throws. Any other
                    // Type leaves the row unchanged, yet the update below still runs and true is
                    // returned. Exceptions from these casts or the update are not caught here and
                    // reach the caller.
                    switch (Type.ToLower())
                    {
                        case "text": row[Column] = (string)Value; break;
                        case "string": row[Column] = (string)Value; break;
                        case "int": row[Column] = (int)Value; break;
                        case "datetime": row[Column] = (DateTime)Value; break;
                        case "null": row[Column] = DBNull.Value; break;
                    }

                    OleDbCommandBuilder cb = new OleDbCommandBuilder(ole.Adapter);

                    // The returned command is not kept; the call makes the builder build its
                    // statements from the SELECT schema, and the builder, attached to the adapter,
                    // supplies them to Update.
                    cb.GetUpdateCommand();
                    ole.Adapter.Update(ole.DataSet.Tables[0]);
                    ole.Adapter.Fill(ole.DataSet);

                    // Only the first matching row changes; with no match the method returns false
                    // with _lastError left empty.
                    retVal = true;
                }

            CloseConnection(_conn);

            return retVal;
        }

        //-----------------------------------------------
        public bool GetColumn(string Table, string Where, string Column, out string Value)
        {
            Value = "";

            if (GetConnection() == null) return false;


            _lastError = "";

            // Column is used both in the select list and as the DataRow index, so it must be a
            // plain column name.
            _lastQuery = "SELECT " + Column + " from " + Table + " where " + Where;
            OleObject ole = RunQuery(_lastQuery);
            if (ole == null) return false;

            if (ole.DataSet.Tables.Count > 0)
                if (ole.DataSet.Tables[0].Rows.Count > 0)
                {
                    DataRow row = ole.DataSet.Tables[0].Rows[0];
                    // A database null converts to an empty string.
                    Value = row[Column].ToString();

                }
                
            CloseConnection(_conn);

            // True means the query ran, not that a row matched: with no match Value stays empty.
            return true;
        }
        //-----------------------------------------------
        public string LastError
        {
            get { return _lastError; }
        }

        //-----------------------------------------------
        public string LastQuery
        {
            get { return _lastQuery; }
        }

        //-----------------------------------------------
        public OleDbConnection GetOpenConnection()
        {
            // Returns _conn as it stands: null before any query, and closed after most methods.
            return _conn;
        }

        //-----------------------------------------------
        public bool RunDeleteQuery(string Command)
        {
            // Runs any command text, not only deletes; the affected-row count is ignored, and on
            // success the connection stays open.
            if (GetConnection() == null) return false;
            _lastQuery = Command;
            try
            {
                using (OleDbCommand oleCommand = _conn.CreateCommand())
                {
                    oleCommand.CommandText = Command;
                    if (_doLogging)
                        _log.WriteLog("NonQuery Delete: " + Command);
                    oleCommand.ExecuteNonQuery();
                }
                if (_doLogging)
                    _log.WriteLog("NonQuery Delete result : Good");
            }
            catch (Exception ex)
            {
                _lastError = ex.Message;
                if (_doLogging)
                    _log.WriteLog("NonQuery Delete result : *** " + _lastError);
                CloseConnection(_conn);
                return false;
            }
            return true;
        }

        //-----------------------------------------------
        public bool RunNonQuery(string Command)
        {
            if (GetConnection() == null) return false;
            _lastQuery = Command;
            try
            {
                int cnt = 0;

                using (OleDbCommand oleCommand = _conn.CreateCommand())
                {
                    oleCommand.CommandText = Command;
                    if (_doLogging)
                        _log.WriteLog("NonQuery Update: " + Command);
                    cnt = oleCommand.ExecuteNonQuery();
                }

                // Only commands whose text contains insert in any case are checked: an INSERT ...
                // SELECT copying no rows returns false with a fixed message, while an UPDATE
                // matching no rows still succeeds.
                if (cnt == 0 && Command.ToLower().Contains("insert"))
                {
                    _lastError = "Cannot insert record";
                    if (_doLogging)
                        _log.WriteLog("NonQuery Update result : *** " + _lastError);
                    CloseConnection(_conn);
                    return false;
                }

                if (_doLogging)
                    _log.WriteLog("NonQuery Update result : Good");
            }
            catch (Exception ex)
            {
                _lastError = ex.Message;
                if (_doLogging)
                    _log.WriteLog("NonQuery Update result : *** " + _lastError);
                CloseConnection(_conn);
                return false;
            }
            return true;
        }

        //-----------------------------------------------
        public bool RunDDL(string Command)
        {
            // Same flow as RunDeleteQuery: connection left open on success, closed on failure, no
            // success line logged.
            if (GetConnection() == null) return false;
            _lastQuery = Command;
            try
            {
                using (OleDbCommand oleCommand = _conn.CreateCommand())
                {
                    oleCommand.CommandText = Command;
                    if (_doLogging)
                        _log.WriteLog("DDL: " + Command);
                    oleCommand.ExecuteNonQuery();
                }
            }
            catch (Exception ex)
            {
                _lastError = ex.Message;
                if (_doLogging)
                    _log.WriteLog("NonQuery Update result : *** " + _lastError);
                CloseConnection(_conn);
                return false;
            }
            return true;
        }



        //-----------------------------------------------
        public bool CompactAccessDB()
        {
            // The database name goes into _lastQuery so ReportError names the database that
            // failed.
            _lastQuery = _databaseName;

            object[] oParams;
            Object objJRO;

            // When the JetEngine ProgID is not registered, GetTypeFromProgID yields null and
            // CreateInstance throws, which sends control to the fallback.
            try { objJRO = Activator.CreateInstance(Type.GetTypeFromProgID("JRO.JetEngine")); }
            catch (Exception) { return RunNonQuery("VACUUM"); } // no Jet engine (Mono): the stand-in compacts

             // The arguments are the source connection string and a destination connection string
             // for tempdb.mdb in _fileLocation, where the compacted copy is written.
             oParams = new object[] { _connectionString, "Provider=Microsoft.Jet.OLEDB.4.0;Data Source=" 
                                    + _fileLocation + "tempdb.mdb;Jet OLEDB:Engine Type=5" };

            if (_doLogging)
                _log.WriteLog("Compact/Repair Database  " + _databaseName);
            try
            {
                // This instance's connection is closed so it does not hold the file during
                // compaction.
                CloseConnection(_conn);
                                
                objJRO.GetType().InvokeMember("CompactDatabase", BindingFlags.InvokeMethod, null, objJRO, oParams);

                // The original file is replaced only after CompactDatabase returns, by deleting it
                // and moving the copy to its name.
                File.Delete(_databaseName);

                File.Move(_fileLocation + "tempdb.mdb", _databaseName);

                Marshal.ReleaseComObject(objJRO);
                objJRO = null;
                if (_doLogging)
                    _log.WriteLog("Compact/Repair Database Complete ");
                                

                return true;
            }
            catch (Exception ex)
            {
                _lastError = ex.Message;
                // The in-use hint is appended to every failure message, whatever the exception
                // was.
                _lastError += " (Database is probably in use)";
                Marshal.ReleaseComObject(objJRO);
                if (_doLogging)
                    _log.WriteLog("Compact/Repair Database Fail ***" + _lastError);

                return false;
            }
        }

    }
}
