/*
 * Stores, checks and uploads kill records kept in the Upload table of an Access database, which it
 * reaches through a StorageManager. Constructing it opens storage, sets up optional logging and
 * applies any pending schema upgrades. Records are created or updated one body at a time, keyed by
 * chain, kill date and body number. Validation checks each record against holdings, the validation
 * profile, exception lists and, optionally, a remote tag lookup. Results go into ValClient,
 * ValServer and Exceptions as comma-separated "Field=state|message" or "code~program~flag"
 * entries. Upload runs the whole sequence: refresh holdings, validate, send a statistics file,
 * then send pending rows as XML batches per chain and write each server reply back onto its row.
 * Most failures return false or null and copy the storage error into the text exposed by
 * LastError.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using System.Data;
using System.Data.OleDb;
using Net.Common;


namespace NLISConnect
{

    /// <summary>
    /// One instance holds one storage connection to the Upload table plus reused helpers: a lazily
    /// created holdings manager, an exception manager and the per-batch kill counter used while
    /// writing XML files.
    /// </summary>
    public class KillManager
    {
        /// <summary>
        /// Supplies the user-details check and the SOAP round trip used by UploadExpFile,
        /// UploadKillXML and GetTagStatus; it is created in the constructor and can be replaced
        /// through the setter.
        /// </summary>
        public NLISCommon Common { get; set; }

        /// <summary>
        /// UPLOADDATE, KILLDATE and ALLDATES are the accepted DateSelect values for the dialog
        /// overload of GetErrorBodies; each turns on exactly one date option in the notifications
        /// dialog.
        /// </summary>
        public const Int32 UPLOADDATE = 0;
        public const Int32 KILLDATE = 1;
        public const Int32 ALLDATES = 2;
        /// <summary>
        /// Relative path that the constructor appends to FactorySettings.FileLocation; the log file
        /// is only opened when kill logging is enabled.
        /// </summary>
        public const string LogName = @"logs/KillManager.log";

        /// <summary>
        /// ISWARNING and ISINVALID are compared with the results of the Validator checks and with
        /// the profile's ValidateContentsEnum; any other result counts as neither a warning nor an
        /// error.
        /// </summary>
        private const int ISWARNING = 2;
        private const int ISINVALID = 3;

        /// <summary>
        /// Builds the SOAP message bodies for the statistics upload and the XML kill upload.
        /// </summary>
        private SoapManager _soap = new SoapManager();
        private  Net.Common.HTTPManager _http;  
        private Net.Common.StorageManager _storage;
        /// <summary>
        /// Created on first use by ValidateKillRecord or Upload, then reused for the life of this
        /// object.
        /// </summary>
        private HoldingsManager _holdingsManager = null;
        private ExceptionManager _exceptManager = new ExceptionManager();
        /// <summary>
        /// Loaded once in the constructor from the profile named in the current settings; its RFID,
        /// PIC, NLISID and NVD sections decide whether a failed check holds a record.
        /// </summary>
        private ValidationProfile _valProfile;
        private UserSettings _settings = UserSettings.Instance;
        /// <summary>
        /// Fixed in the constructor; _log is only created when this is true, so every write to _log
        /// first checks the flag.
        /// </summary>
        private bool _doLogging = false;
        private string _lastError = "";
        /// <summary>
        /// Set by UploadExpFile and quoted inside a comment in each XML batch file; it stays empty
        /// until UploadExpFile has run on this instance.
        /// </summary>
        private string _lastExpFileName = "";
        private Net.Common.LogManager _log;

        /// <summary>
        /// Schema upgrade statements applied in order by CheckDBVersion. The stored version is the
        /// count of entries already applied, so new statements must be appended at the end and
        /// existing ones never reordered or removed. For example, a database at version 3 runs
        /// entries 3 and 4 and ends at version 5.
        /// </summary>
        public List<string> upgrades = new List<string>()
        {
            "Create Table version (versionId int)",
            "DROP INDEX PrimaryKey ON Upload",
            "Create Unique Index PrimaryKey on Upload(IndexKey) with primary",
            "Alter Table Upload Add Operator Text(255)",
            "Alter Table Upload Add ButtShape Text(15)"
        };
        /// <summary>
        /// Number of bodies per kill date written into the current XML batch; cleared before each
        /// batch file and read when its summary comment is written.
        /// </summary>
        private Dictionary<string, int> killcount = new Dictionary<string, int>();
        
        public KillManager()
        {
               
            // Order matters here: _storage must exist before logging is attached to it and before
            // CheckDBVersion runs its queries.
            _http = new Net.Common.HTTPManager(_settings.FactorySettings.FileLocation);
            
            _valProfile = new ValidationControl().Load(_settings.CurrentSettings.ValidationProfile);
            // The file name is appended directly to DatabaseLocation, so that setting must already
            // end with a path separator.
            _storage = new Net.Common.StorageManager(_settings.CurrentSettings.DatabaseLocation + "nlis-Interface.mdb",
                                               _settings.CurrentSettings.ConnectionString,
                                               _settings.FactorySettings.FileLocation);
            _doLogging = _settings.CurrentSettings.KillManagerLogging;
            if (_doLogging)
            {
                _log = new Net.Common.LogManager(_settings.FactorySettings.FileLocation + LogName);
                // Attaches the same log to storage so that its queries are recorded alongside this
                // class's entries.
                _storage.SetLog(_log, true);
            }

            Common = new NLISCommon();

            // Runs last, so the schema is current before any other method touches the Upload
            // table.
            CheckDBVersion();
        }

        ///Checks whether the Upload table has a primary key index.
        private bool CheckPrimaryKeyExists()
        {
            OleDbConnection connection = _storage.GetOpenConnection();
            // For the OLE DB Indexes schema collection, restriction slot 2 is the index name and
            // slot 4 is the table name; the other slots are left null so they do not filter.
            string[] restrictions = new string[5];
            restrictions[2] = "PrimaryKey";
            restrictions[4] = "Upload";
            DataTable indexes = connection.GetSchema("Indexes", restrictions);
            // True when at least one index row named PrimaryKey exists on Upload.
            return indexes.Rows.Count > 0;
        }

        ///Reads the schema version stored in the database (0 when none).
        private int GetDBVersion()
        {
            // A failed query, such as when the version table has not been created yet, yields 0,
            // which makes CheckDBVersion start from the first upgrade, the one that creates that
            // table.
            OleObject Ole = _storage.RunQuery("Select top 1 versionId from version");
            if (Ole == null) return 0;
            if (Ole.DataSet.Tables[0].Rows.Count == 0) return 0;
            return int.Parse(Ole.DataSet.Tables[0].Rows[0][0].ToString());
        }

        ///Stores the schema version in the database.
        private void SetDBVersion(int version)
        {
            // Deleting first keeps the version table to a single row, the one GetDBVersion reads.
            _storage.RunQuery("Delete From Version");
            _storage.RunQuery("Insert into version(versionId) values(" + version.ToString() + ")");
        }

        ///Applies all schema upgrades not yet applied to the database.
        public void CheckDBVersion()
        {
            // Each statement is followed straight away by writing its new version, so a run that
            // stops partway resumes at the next unapplied statement. Example: from version 0 it
            // creates the version table and stores 1, then drops the old index and stores 2, and
            // so on up to upgrades.Count.
            int version = GetDBVersion();
            while (version < upgrades.Count)
            {
                _storage.RunDDL(upgrades[version]);
                version++;
                SetDBVersion(version);
            }
        }

        ///Doubles single quotes so a value can be used inside a SQL string literal.
        private static string SqlText(string value)
        {
            // Example: O'Brien becomes O''Brien. A null value stays null, and when callers
            // concatenate it into the SQL text it adds nothing.
            return value == null ? null : value.Replace("'", "''");
        }

        ///Closes any open database connection.
        public void Close()
        {
            // Any exception from closing is discarded, so Close can be called whether or not a
            // connection is open.
            try
            {
                _storage.CloseConnection();
            }
            catch { }
        }

        ///Closes and reopens the database connection. Some changes to the database only work when reopened.
        public void Reload()
        {
            // Closes the connection returned by GetOpenConnection; storage hands out an open one
            // again on its next request.
            _storage.GetOpenConnection().Close();
        }

        ///The StorageManager object being used by the KillManager object for working with the database.
         public Net.Common.StorageManager StorageManager
        {
            get { return _storage; }
        }
      
        ///Compacts and repairs the database. Useful after large database operations as it reduces the size of the database and can improve performance. 
        public bool CompactAccessDB()
        {
            // On failure the storage error is reported and copied to _lastError.
            if (!_storage.CompactAccessDB())
            {
                _storage.ReportError("Compact/Repair Database");
                _lastError = _storage.LastError;
                return false;
            }
            return true;
        }

        /// <summary>
        /// Retrieves the last LastBodyNumber of the specified date.
        /// </summary>
        public bool GetLastBodyNumber(string date, out int LastBodyNumber)
        {
            LastBodyNumber = 0;

            // BodyNumber is converted with CLng so the sort is numeric. As text, "10" would sort
            // before "9".
            string SQL = "SELECT CLng(BodyNumber)as Body from Upload where killdate = '" + SqlText(date) + "' order by CLng(BodyNumber)";

            // Returns false only when the query itself fails; a date with no bodies still returns
            // true with LastBodyNumber 0.
            OleObject Ole = _storage.RunQuery(SQL);

            if (Ole == null)
            {
                _storage.ReportError("Get Last Body Number");
                _lastError = _storage.LastError;
                return false;
            }
            int RecordCount = Ole.DataSet.Tables[0].Rows.Count;

            if (RecordCount>0)
                LastBodyNumber = int.Parse(Ole.DataSet.Tables[0].Rows[RecordCount-1][0].ToString());

            return true;             
        }

        ///Aggregates all kill transactions and counts those not yet uploaded.
        public bool CountUpload(out int Count)
        {
            // Ignores all records with a hold flag

            string SQL = "SELECT count (BodyNumber) from Upload where uploadflag <> 'X' and Hold <> 'Y'";

            OleObject Ole = _storage.RunQuery(SQL);
            Count = 0;
            if (Ole != null)
                Count = int.Parse(Ole.DataSet.Tables[0].Rows[0][0].ToString());
            else
            {
                _storage.ReportError("Get Upload Count");
                _lastError = _storage.LastError;
                return false;
            }
            return true; ;
        }

        /// <summary>
        /// Retrieves row count of kill records filtered by specific date.
        /// </summary>
        public bool GetBodyCount(string Date, out int Count)
        {
            // A single date is the range whose start and end are the same date.
            return GetBodyCount(Date, Date, out Count);
        }
        /// <summary>
        /// Retrieves number of kill records filtered by date range
        /// </summary>
        public bool GetBodyCount(string DateStart, string DateEnd, out int Count)
        {
            // KillDate is compared as text, so the range follows date order only when the stored
            // dates are fixed-width and year-first.
            string SQL = "SELECT count (BodyNumber) from Upload where KillDate >= '" + SqlText(DateStart) + "' and  KillDate <= '" + SqlText(DateEnd) + "'";

            OleObject Ole = _storage.RunQuery(SQL);
            Count = 0;
            if (Ole != null)
                Count = int.Parse(Ole.DataSet.Tables[0].Rows[0][0].ToString());
            else
            {
                _storage.ReportError("Get Body Count");
                _lastError = _storage.LastError;
                return false;
            }
            return true;
        }

        /// <summary>
        /// Returns the most recent kill date that still has a row flagged 'N'. Rows flagged 'M' are
        /// not considered.
        /// </summary>
        public bool GetLastDateNotUploaded(out DateTime Date)
        {
            // If no such row exists, Date stays DateTime.MinValue and the method still returns
            // true.
            Date = DateTime.MinValue;

            string SQL = "select distinct killdate from upload where uploadflag = 'N' order by killdate desc";
            OleObject Ole = _storage.RunQuery(SQL);

            if (Ole == null)
            {
                _storage.ReportError("Get Date of Last Body not Uploaded");
                _lastError = _storage.LastError;
                return false;
            }

            if (Ole.DataSet.Tables[0].Rows.Count > 0)
                Util.ConvertDBDateToDate(Ole.DataSet.Tables[0].Rows[0][0].ToString(), out Date);

            return true;

        }

        ///Retrieves row count of held kill records
        public bool GetTotalHoldCount(out int Count)
        {

            // Counts every held row whatever its upload flag, unlike CountUpload.
            string SQL = "SELECT count (BodyNumber) from Upload where Hold = 'y'";

            OleObject Ole = _storage.RunQuery(SQL);
            Count = 0;
            if (Ole != null)
                Count = int.Parse(Ole.DataSet.Tables[0].Rows[0][0].ToString());
            else
            {
                _storage.ReportError("Get Total Hold Count");
                _lastError = _storage.LastError;
                return false;
            }
            return true;
        }

        ///Retrieves row count of invalid kill records
        public int GetInvalidBodyCount()
        {

            // A row counts once when either validation column contains the text "error", whether
            // it came from local validation or a server reply.
            string SQL = "SELECT count (*) from Upload where (valServer like '%error%' or valClient like '%error%')";

            OleObject Ole = _storage.RunQuery(SQL);
            int Count = 0;
            if (Ole != null)
                Count = int.Parse(Ole.DataSet.Tables[0].Rows[0][0].ToString());
            else
            {
                _storage.ReportError("Get Total Invalid Body Count");
                _lastError = _storage.LastError;
                // A failed query also returns 0, so a caller can only tell failure from "no
                // invalid rows" through LastError.
                return 0;
            }
            return Count;
        }
        
        ///Shows a notification dialog listing notifications and returns a matching recordset.
        public bool GetErrorBodies(int DateSelect, string SelectedDate, out OleObject Ole)
        {
            
            // The dialog starts with one date option set from DateSelect; the user then chooses
            // which kinds of notification to list.
            ShowNotificationsDlg NotifyDlg = new ShowNotificationsDlg();

            NotifyDlg.ShowSelectedUploadDate = DateSelect == UPLOADDATE;
            // With the upload-date view the NLIS-only option is preselected.
            if (NotifyDlg.ShowSelectedUploadDate) NotifyDlg.ShowNLISOnly = true;  // NLIS errors are related to uploads
            NotifyDlg.ShowSelectedKillDate = DateSelect == KILLDATE;
            NotifyDlg.ShowAllDates = DateSelect == ALLDATES;
            // Cancelling returns false with Ole null and runs no query.
            if (NotifyDlg.ShowDialog() == DialogResult.Cancel)
            {
                Ole = null;
                return false;
            }
            // Each category is included when "all notifications" or its own option is chosen.
            // SelectedDate goes into the kill-date slot or the upload-date slot to match the
            // chosen option, and the other slot gets "", so the all-dates option applies no date
            // filter.
            Ole = GetErrorBodies(_settings.CurrentSettings.EnterWeights,
                NotifyDlg.ShowAllNotifications || NotifyDlg.ShowValidationOnly,
                NotifyDlg.ShowAllNotifications || NotifyDlg.ShowNLISOnly,
                NotifyDlg.ShowAllNotifications || NotifyDlg.ShowExceptionsOnly,
                NotifyDlg.ShowSelectedKillDate ? SelectedDate : "", NotifyDlg.ShowSelectedUploadDate ? SelectedDate : "");

            // False also when the query fails; the storage error is then in LastError.
            return Ole != null;
        }
        
        /// <summary>
        /// Gets OleObject containing all kill records from specific start-end date period
        /// </summary>
        public OleObject GetBodies(bool UseWeights, string DateFrom, string DateTo, bool UploadFormat)
        {
            // Empty filter strings add no condition, so only the date range limits the rows.
            return GetBodies(UseWeights, "","","","","",DateFrom,DateTo,UploadFormat);
        }

        /// <summary>
        /// Gets OleObject containing all kill records matching filter criterias on a specific date
        /// </summary>
        public OleObject GetBodies(bool UseWeights, string RFID, string NLISID, string PIC, string NVD, string MgmntTag, string Date)
        {
            bool UploadFormat = false;
            // Single-day lookup in display format, with start and end set to the same date.
            return GetBodies(UseWeights, RFID, NLISID, PIC, NVD, MgmntTag, Date, Date, UploadFormat);
        }

        /// <summary>
        /// Gets OleObject containing all kill records matching filter and date criterias
        /// </summary>
        public OleObject GetBodies(bool UseWeights, string RFID, string NLISID, string PIC, string NVD, string MgmntTag, string DateStart, string DateEnd, bool UploadFormat)
        {
            // Each non-empty filter adds one equality condition. HaveCriteria decides whether it
            // begins with "where" or "and". Example: only PIC "P1" gives " where PIC = 'P1' ".
            bool HaveCriteria = false;
            string SQL = "";
            if (!UploadFormat)
            {
                SQL = GetBodiesQuery(UseWeights);
            }
            else
            {
                // Upload format selects a fixed short column list instead of the display columns
                // from GetBodiesQuery.
                SQL = "SELECT KillDate,ProcChain,BodyNumber,PIC,RFIdentity,NLISIdentity,UploadFlag from Upload";
            }
            // adding all the relevant criterias
            if (RFID.Length != 0)
            {
                HaveCriteria = true;
                SQL = SQL + " where RFIdentity = '" + SqlText(RFID) + "' ";
            }
            if (NLISID.Length != 0)
            {
                if (HaveCriteria) SQL += " and "; else SQL += " where ";
                HaveCriteria = true;
                SQL = SQL + "NLISIdentity = '" + SqlText(NLISID) + "' ";
            }
            if (PIC.Length != 0)
            {
                if (HaveCriteria) SQL += " and "; else SQL += " where ";
                HaveCriteria = true;
                SQL = SQL + "PIC = '" + SqlText(PIC) + "' ";
            }
            if (NVD.Length != 0)
            {
                if (HaveCriteria) SQL += " and "; else SQL += " where ";
                HaveCriteria = true;
                SQL = SQL + "NVD = '" + SqlText(NVD) + "' ";
            }
            if (MgmntTag.Length != 0)
            {
                if (HaveCriteria) SQL += " and "; else SQL += " where ";
                HaveCriteria = true;
                SQL = SQL + "MgmntTag = '" + SqlText(MgmntTag) + "' ";
            }
            // DateEnd is only read when DateStart is non-empty; the range is inclusive at both
            // ends.
            if (DateStart.Length != 0)
            {
                if (HaveCriteria) SQL += " and "; else SQL += " where ";
                HaveCriteria = true;

                SQL = SQL + @"KillDate >= '" + SqlText(DateStart) + "' and  KillDate <= '" + SqlText(DateEnd) + "'";
            }
            //standard sorting
            SQL += " order by KillDate,CLng(BodyNumber)";

            //commit
            OleObject Ole = _storage.RunQuery(SQL);

            // A failed query returns null after the error is recorded, so callers must check the
            // result before using DataSet.
            if (Ole == null)
            {
                _storage.ReportError("Get Bodies");
                _lastError = _storage.LastError;
            }
            return Ole;
        }

        /// <summary>
        /// Gets rows that have validation errors
        /// </summary>
        public OleObject GetErrorBodies(bool UseWeights, bool ShowValidation, bool ShowNLIS, bool ShowExceptions, string KillDate, string UploadDate)
        {
            // The category flags are joined with "or" inside one parenthesis and any date
            // condition is joined with "and". Example: validation and exceptions with kill date K
            // give where (ValClient <> '' or Exceptions <> '') and KillDate = 'K'. With no
            // category chosen, the date condition stands alone and no parenthesis is opened.
            bool HaveCriteria = false;
            string SQL = GetBodiesQuery(UseWeights);
            #region Query Construction
            if (ShowValidation)
            {
                SQL += " where (ValClient <> ''";
                HaveCriteria = true;
            }
            if (ShowNLIS)
            {
                if (HaveCriteria) SQL += " or "; else SQL += " where (";
                HaveCriteria = true;
                SQL += "ValServer <> ''";
            }
            if (ShowExceptions)
            {
                if (HaveCriteria) SQL += " or "; else SQL += " where (";
                HaveCriteria = true;
                SQL += "Exceptions <> ''";
            }
            // A kill date takes precedence; the upload date is used only when the kill date is
            // empty.
            if (KillDate.Length != 0)
            {
                if (HaveCriteria) SQL += ") and "; else SQL += " where ";
                HaveCriteria = true;
                SQL = SQL + "KillDate = '" + SqlText(KillDate) + "' ";
            }
            else if (UploadDate.Length != 0)
            {
                if (HaveCriteria) SQL += ") and "; else SQL += " where ";
                HaveCriteria = true;
                SQL = SQL + "UploadDate = '" + SqlText(UploadDate) + "' ";
            }
            else if (HaveCriteria) SQL += ")";


            #endregion
            //standard sorting
            SQL += " order by KillDate desc,CLng(BodyNumber)";

            //commit
            OleObject Ole = _storage.RunQuery(SQL);

            if (Ole == null)
            {
                _storage.ReportError("Get Error Bodies");
                _lastError = _storage.LastError;
            }
            return Ole;
        }

        /// <summary>
        /// Simple query that defines basic but reusable base query for kill records.
        /// </summary>
        private string GetBodiesQuery(bool UseWeights) 
        {
            // Body is the numeric form of BodyNumber. The column list changes with UseWeights and
            // ExtendedKillDisplay, so a grid bound to the result shows different columns under
            // those settings.
            string SQL = "SELECT IndexKey,ValClient,ValServer,ValErrorsPresent,ValWarningsPresent,CLng(BodyNumber) as Body ,KillDate,RFIdentity,NLISIdentity,PIC,";

            if (UseWeights) SQL+="CarcHSCWLeft,CarcHSCWRight,";

            SQL+="Exceptions,NVD,MgmntTag,UploadFlag,UploadID,Hold";

            if (_settings.CurrentSettings.ExtendedKillDisplay)
            {
                SQL += ",TargetMarket,Operator,CarcSex,CarcDent,Species,LiveWeight,LiveWeightQual";
                SQL += ",CarcMsclScore,MsclScoreQual,FatMM,ButtShape,FatScore,FatScoreQual,CarcBruiseLeft,CarcBruiseRight";
                SQL += ",QualFatSite,CarcCondemnLeft,CarcCondAreaLeft,CarcCondemnRight,CarcCondAreaRight,CarcDamageLeft,CarcDamageRight";
                SQL += ",CarcGradeLeft,CarcGradeRight";
            }

            // The trailing space lets callers append "where" or "order by" straight onto the text.
            SQL += " from Upload ";
            return SQL;
        }

        /// <summary>
        /// Gets specific single row OleObject.
        /// </summary>
        public OleObject GetBody(string RFID, string NLISID, string Chain, string Body, string Date)
        {
            // All filters empty returns the whole table. Several rows can match, for example the
            // same RFID on different days; ValidateKillRecordAgainstHoldings counts them as
            // duplicates, while the add and update methods use only Rows[0].
            string SQL = "SELECT * from Upload ";
            bool HaveCriteria = false;

            // adding relevant criteria
            if (RFID.Length != 0)
            {
                HaveCriteria = true;
                SQL = SQL + " where RFIdentity = '" + SqlText(RFID) + "' ";
            }
            if (NLISID.Length != 0)
            {
                if (HaveCriteria) SQL += " and "; else SQL += " where ";
                HaveCriteria = true;
                SQL = SQL + "NLISIdentity = '" + SqlText(NLISID) + "' ";
            }
            // BodyNumber is matched as text here, so "007" does not match "7".
            if (Body.Length != 0)
            {
                if (HaveCriteria) SQL += " and "; else SQL += " where ";
                HaveCriteria = true;
                SQL = SQL + "BodyNumber = '" + SqlText(Body) + "' ";
            }
            if (Date.Length != 0)
            {
                if (HaveCriteria) SQL += " and "; else SQL += " where ";
                HaveCriteria = true;
                SQL = SQL + "KillDate = '" + SqlText(Date) + "' ";
            }
            if (Chain.Length != 0)
            {
                if (HaveCriteria) SQL += " and "; else SQL += " where ";
                HaveCriteria = true;
                SQL = SQL + "ProcChain = '" + SqlText(Chain) + "' ";
            }

            // commit
            OleObject Ole = _storage.RunQuery(SQL);

            if (Ole == null)
            {
                _storage.ReportError("Get Body");
                _lastError = _storage.LastError;
            }
            return Ole;
        }

        /// <summary>
        /// Removes uploaded records older than the kill retention period
        /// </summary>
        public bool Purge()
        {
            // KillRetainPeriod is in days. UploadDate is written as yyyyMMdd at upload time, so
            // comparing text in the same format keeps date order. Example: with a 30-day period,
            // rows uploaded before the date 30 days ago are deleted.
            DateTime NotBefore = DateTime.Now.AddDays(-_settings.CurrentSettings.KillRetainPeriod);

            // Only rows flagged 'X' are deleted; pending, modified and held rows are kept whatever
            // their age.
            string SQL = "delete from upload where uploadflag = 'X' and UploadDate < '" + NotBefore.ToString("yyyyMMdd") + "'";

            OleObject Ole = _storage.RunQuery(SQL);

            if (Ole == null)
            {
                _storage.ReportError("Purge Kill Records");
                _lastError = _storage.LastError;
                return false;
            }
            return true;
        }

        /// <summary>
        /// Remove specific record from database.
        /// </summary>
        public bool DeleteRecord(DataRow kill)
        {
            // IndexKey is the column behind the unique PrimaryKey index, so at most one row is
            // removed.
            string SQL = "DELETE from Upload  where IndexKey = '" + SqlText(kill["IndexKey"].ToString()) + "'";
            bool result = _storage.RunDeleteQuery(SQL);
            if (!result)
            {
                _storage.ReportError("Delete Record");
                _lastError = _storage.LastError;
            }
            return result;
        }

        /// <summary>
        /// Creates a new database row with null values
        /// </summary>
        private bool AddBody(string Index, string ChainNo, string Body, string Date)
        {
            // Inserts a bare row holding only key columns and the configured species; the public
            // AddBody then fills the rest through a dataset update.
            if (_doLogging) _log.WriteLog("AddBody : " + Index + "," + ChainNo + "," + Body + "," + Date);

            // The unique index on IndexKey rejects a second row for the same chain, date and body,
            // making RunNonQuery report failure.
            string SQL = "insert into Upload (IndexKey,Species,ProcChain,BodyNumber,KillDate) values ('" +
                                        SqlText(Index) + "','" + SqlText(_settings.CurrentSettings.Species) + "','" + SqlText(ChainNo) + "','" + SqlText(Body) + "','" + SqlText(Date) + "')";

            bool result = _storage.RunNonQuery(SQL);
            if (!result)
            {
                _storage.ReportError("Add Body");
                _lastError = _storage.LastError;
            }
            return result;
        }

        /// <summary>
        /// Updates body measurements for a specific body number and side.
        /// </summary>
        public bool UpdateBodyMeasurements(string ChainNo, string Body, string Date, string Side, string Category, string Bruising, string Condemn, string CondemnArea, string Damage, string Grade, string SpecRef)
        {
            if (_doLogging) 
                _log.WriteLog("UpdateBodyMeasureMents : " + ChainNo + "," + Body + "," + Date + "," + Side + "," + Category + "," + Bruising + "," + Condemn + "," + CondemnArea + "," + Damage + "," + Grade + "," + SpecRef);

            // The row is found by chain, body and date. A missing row or a failed lookup returns
            // false; _lastError is not changed when the row is missing.
            OleObject Ole = GetBody("", "", ChainNo, Body, Date);
            if (Ole == null) return false;

            if (Ole.DataSet.Tables[0].Rows.Count == 0)
                return false;
            DataRow Row = Ole.DataSet.Tables[0].Rows[0];

            // Side "B" writes the same left-side columns as "L". Any side other than L, B or R
            // changes no carcass columns but still clears Hold and saves.
            if (Side.ToUpper() == "L" || Side.ToUpper()=="B")
            {
                Row["CarcBruiseLeft"] = Bruising;
                Row["CarcCondemnLeft"] = Condemn;
                Row["CarcCategoryLeft"] = Category;
                Row["CarcCondAreaLeft"] = CondemnArea;
                Row["CarcDamageLeft"] = Damage;
                Row["CarcGradeLeft"] = Grade;
                // An uploaded row is flagged 'M' so that the uploadflag <> 'X' queries pick it up
                // and send the change again.
                if (Row["UploadFlag"].ToString().ToUpper() == "X") Row["UploadFlag"] = "M";
            }

            if (Side.ToUpper() == "R")
            {
                Row["CarcBruiseRight"] = Bruising;
                Row["CarcCondemnRight"] = Condemn;
                Row["CarcCategoryRight"] = Category;
                Row["CarcCondAreaRight"] = CondemnArea;
                Row["CarcDamageRight"] = Damage;
                Row["CarcGradeRight"] = Grade;
                if (Row["UploadFlag"].ToString().ToUpper() == "X") Row["UploadFlag"] = "M";
            }
            // Hold is reset and the next validation decides it again.
            Row["Hold"] = "N";
            if (!_storage.Update(Ole))
            {
                _storage.ReportError("Update Body Measurements");
                _lastError = _storage.LastError;
                return false;
            }
            return true;
        }

        /// <summary>
        /// Adds a body to the current batch.
        /// </summary>
        public bool AddBody(string RFID, string NLISID, string PIC, string Body,
                            string Date, string Time, string ChainNo, string Market,
                            string LeftWeight, string RightWeight, string LiveWeight, string LiveWeightQualifier,
                            string LotNo, string Sex, string Dentition, string KillType,
                            string MuscleScore, string MuscleScoreQualifier, string FatDepth, string FatScore, string FatScoreQualifier,
                            string FatSiteQualifier, string NVD, string MgmntTag, string Species,
                            string Operator, string ButtShape,
                            string CarcBruiseLeft, string CarcBruiseRight)
        {
            if (_doLogging)
                _log.WriteLog("AddBody : " + RFID + "," + NLISID + "," + PIC + "," + Body + "," + Date + "," + Time + "," + ChainNo + "," + Market + ",," +
                           LeftWeight + "," + RightWeight + "," + LiveWeight + "," + LiveWeightQualifier + "," +
                           MuscleScoreQualifier + "," + FatDepth + "," + FatScore + "," + FatScoreQualifier + "," + FatSiteQualifier + "," +
                           NVD + "," + MgmntTag + "," + Species + "," + Operator + "," + ButtShape + "," +
                           CarcBruiseLeft + "," + CarcBruiseRight
                           );
            _lastError = "";
            // IndexKey joins chain, date and body with no separator. Example: chain "01", date
            // "K", body "123" give "01K123".
            string Index = ChainNo + Date + Body;

            OleObject Ole;

            // trying to retrieve record
            Ole = GetBody("", "", ChainNo, Body, Date);
            if (Ole == null) return false;

            // if there is no record, creating a new one.
            if (Ole.DataSet.Tables[0].Rows.Count == 0)
            {
                if (!AddBody(Index, ChainNo, Body, Date)) return false;
                // retrieving it again.
                Ole = GetBody("", "", ChainNo, Body, Date);
                if (Ole == null) return false;
            }

            // this should never happen though isn't an error
            if (Ole.DataSet.Tables[0].Rows.Count == 0)
                return false;

            // Rows the server has accepted cannot be changed through AddBody;
            // UpdateBodyMeasurements instead reflags them 'M'.
            bool Uploaded = Ole.DataSet.Tables[0].Rows[0]["UploadFlag"].ToString().Equals("X");

            if (Uploaded)
            {
                _lastError = "Body Already Uploaded";
                return false;
            }

            DataRow Row = Ole.DataSet.Tables[0].Rows[0];


            // An empty species or the text "null" falls back to the species in the current
            // settings.
            Row["Species"] = (NotNull(Species) && Species.Length > 0)
                             ? Species : _settings.CurrentSettings.Species;

            // NotNull only rejects the literal text "null" in any case, which leaves the column
            // unchanged; an empty string passes the check and is written as given.
            if (NotNull(RFID)) Row["RFIdentity"] = RFID;
            if (NotNull(NLISID)) Row["NLISIdentity"] = NLISID;
            if (NotNull(Body)) Row["BodyNumber"] = Body;
            if (NotNull(PIC)) Row["PIC"] = PIC;
            if (NotNull(Date)) Row["KillDate"] = Date;
            if (NotNull(Time)) Row["KillTime"] = Time;
            if (NotNull(ChainNo)) Row["ProcChain"] = ChainNo;
            if (NotNull(Market)) Row["TargetMarket"] = Market;
            if (NotNull(LeftWeight)) Row["CarcHSCWLeft"] = LeftWeight;
            if (NotNull(RightWeight)) Row["CarcHSCWRight"] = RightWeight;
            if (NotNull(LiveWeight)) Row["LiveWeight"] = LiveWeight;
            if (NotNull(LiveWeightQualifier)) Row["LiveWeightQual"] = LiveWeightQualifier;
            if (NotNull(Sex)) Row["CarcSex"] = Sex;
            if (NotNull(LotNo)) Row["LotNumber"] = LotNo;
            if (NotNull(Dentition)) Row["CarcDent"] = Dentition;
            if (NotNull(MuscleScore)) Row["CarcMsclScore"] = MuscleScore;
            if (NotNull(MuscleScoreQualifier)) Row["MsclScoreQual"] = MuscleScoreQualifier;
            if (NotNull(FatDepth)) Row["FatMM"] = FatDepth;
            if (NotNull(FatScore)) Row["FatScore"] = FatScore;
            if (NotNull(FatScoreQualifier)) Row["FatScoreQual"] = FatScoreQualifier;
            if (NotNull(FatSiteQualifier)) Row["QualFatSite"] = FatSiteQualifier;
            if (NotNull(NVD)) Row["NVD"] = NVD;
            if (NotNull(MgmntTag)) Row["MgmntTag"] = MgmntTag;

            // These four use IsNullOrEmpty, so an empty value leaves the column unchanged, but the
            // text "null" would be written.
            if (!string.IsNullOrEmpty(Operator)) Row["Operator"] = Operator;
            if (!string.IsNullOrEmpty(ButtShape)) Row["ButtShape"] = ButtShape;

            if (!string.IsNullOrEmpty(CarcBruiseLeft)) 
                Row["CarcBruiseLeft"] = CarcBruiseLeft;
           
            if (!string.IsNullOrEmpty(CarcBruiseRight))
                Row["CarcBruiseRight"] = CarcBruiseRight;
           

            // A row flagged 'M' keeps that flag, so it still counts as a modification in the
            // statistics; any other row becomes 'N'. Rows flagged 'X' were already refused above.
            if (string.Compare(Row["UploadFlag"].ToString(), "M", true) != 0) Row["UploadFlag"] = "N";
            Row["Hold"] = "N";

            if (!_storage.Update(Ole))
            {
                _storage.ReportError("Add Body");
                _lastError = _storage.LastError;
                return false;
            }

            return true;
        }

        /// <summary>
        /// Returns true if the string argument is not "null"
        /// </summary>
        private bool NotNull(string Source)
        {
            // Example: "NULL" and "null" give false; "" gives true.
            return string.Compare(Source, "null", true) != 0;
        }

        /// <summary>
        /// Gets last error message (or empty).
        /// </summary>
        public string LastError
        { get { return _lastError; } }

        /// <summary>
        /// Updates new data into database.
        /// </summary>
        public bool Update(OleObject Ole)
        {
            // Saves without refilling the dataset afterwards.
            return Update(Ole, false);
        }

        /// <summary>
        /// Updates new data into database.
        /// </summary>
        public bool Update(OleObject Ole, bool Fill)
        {
            // Fill is passed through to storage unchanged. A failure is reported and copied to
            // _lastError.
            bool result = _storage.Update(Ole, Fill);
            if (!result)
            {
                _storage.ReportError("Update Kill Changes");
                _lastError = _storage.LastError;
            }
            return result;
        }

        /// <summary>
        /// Performs silent validation of kill data. It doesn't display any form control, use this for non interactive validations.
        /// </summary>
        public bool ValidateSilent()
        {
            // Validates every pending row with no dialog; the counts are discarded and only
            // success or failure is returned.
            int i = 0;
            int e = 0;
            int w = 0;
            int x = 0;

            return Validate(null,out i,out e, out w, out x);
        }
        /// <summary>
        /// Performs validation of a specific kill record.
        /// </summary>
        public bool ValidateKillRecord(DataRow Row, ref int ErrorCount, ref int WarningCount, ref int ExceptionCount)
        {

            // Working copies of row values and of the outputs from the holdings and exception
            // lookups.
            string Rf = "";
            string Ni = "";
            string PIC = "";
            string NVD = "";
            string MoaNumber = "";
            string StateCode = "";
            string ExceptionCode = "";
            string Exceptions = "";

            string ProgramCode = "";
            string RequiredTestsStr = "";
            string ActualTestsStr = "";

            string msg = "";


            bool Result = false;

            // Created on first use and then kept for later records and for Upload.
            if (_holdingsManager == null) _holdingsManager = new HoldingsManager();

            PIC = Row["PIC"].ToString().Trim();
            // A blank PIC, or "ZZZZZZZZ" in any case, is replaced in the row with "ZZZZZ999"
            // before the lookup; PIC is then read again from the row.
            if (PIC.Length == 0 || string.Compare(PIC, "ZZZZZZZZ", true) == 0) Row["PIC"] = "ZZZZZ999";
                
            if (Row["RFIdentity"].ToString().Length != 0)
                msg = "";
            Rf = Row["RFIdentity"].ToString();
            Ni = Row["NLISIdentity"].ToString();
            PIC = Row["PIC"].ToString().Trim();
            
            bool Planned = false;
            NVD = "";
            // Rf and Ni go in by reference and may come back filled in from holdings. The value
            // returned through NVD is later written into the PIC column, and MoaNumber into the
            // NVD column.
            Result = _holdingsManager.GetHoldingsDetails(ref Rf, ref Ni, ref NVD, out MoaNumber, out StateCode, out ExceptionCode, out ProgramCode, out RequiredTestsStr, out Planned);
            
            // A failed holdings lookup stops validation of this record and passes on the holdings
            // error text.
            if (!Result)
            {
                _lastError = _holdingsManager.LastError;
                return false;
            }

            // When StateCode comes back non-empty, blank identity and NVD columns are filled from
            // the holdings values.
            if (StateCode.Length != 0)
            {
                    if (Row["NLISIdentity"].ToString().Trim().Length == 0) Row["NLISIdentity"] = Ni;
                    if (Row["RFIdentity"].ToString().Trim().Length == 0) Row["RFIdentity"] = Rf;
                    if (Row["NVD"].ToString().Trim().Length == 0) Row["NVD"] = MoaNumber;
                    // The holdings value replaces the row PIC when the current PIC is a default
                    // one or the settings do not allow overriding it.
                    if (Validator.IsDefaultPIC(PIC) || !_settings.CurrentSettings.CanOverideHoldingsPIC)
                    {
                        Row["PIC"] = NVD;
                        try
                        {
                            // An already uploaded row is reflagged 'M' so the changed PIC is sent
                            // again; an error here is ignored.
                            if (string.Compare(Row["UploadFlag"].ToString(), "X", true) == 0) Row["UploadFlag"] = "M";
                        }
                        catch { }
                    }
            }

                    // We must validate against the inferred or reported holdings PIC before we validate against EU or excepts
                    if (!ValidateKillRecordAgainstHoldings(Row, NVD, ref ErrorCount, ref WarningCount))
                        return false;

                    // Read again because the holdings steps may have filled in or replaced these
                    // columns.
                    Rf = Row["RFIdentity"].ToString();
                    Ni = Row["NLISIdentity"].ToString();
                    PIC = Row["PIC"].ToString();
                    msg = "";

                    if (UserSettings.Instance.CurrentSettings.EnableEUChecking)
                    {
                        EUManager em = new EUManager();
                        // Any value other than "EU" adds the entry "EU~NLS~Y". Its third part "Y"
                        // is what ShowValidation and ShowValidationCell treat as critical.
                        em.GetEUValue(ref Rf, ref Ni, out StateCode, out Exceptions);
                        if (Exceptions != "EU")
                        {
                            msg += "EU~NLS~Y";
                            ExceptionCount++;
                        }
                    }
        
                    // ExceptionCode, ProgramCode and ActualTestsStr come back as pipe-separated
                    // lists read in step; ProgramCode and ActualTestsStr must have at least as
                    // many parts as ExceptionCode.
                    Result = _exceptManager.GetException(ref Rf, ref Ni, ref PIC, out ExceptionCode, out ProgramCode, out StateCode, out RequiredTestsStr, out ActualTestsStr);

                    if (ExceptionCode.Length != 0)
                    {
                        // Example: msg "EU~NLS~Y", codes "A|B", programs "P|Q", tests "Y|N" give
                        // "EU~NLS~Y,A~P~Y,B~Q~N". A comma is added first, each entry ends with a
                        // comma, and the last comma is cut. ExceptionCount rises once however many
                        // codes there are.
                        string cm = msg.Length > 0 ? "," : "";
                            msg+=cm;
                        string[] ec = ExceptionCode.Split('|');
                        string[] pc = ProgramCode.Split('|');
                        string[] ss = ActualTestsStr.Split('|');

                        for (int i = 0; i < ec.Length; i++)
                            msg = msg + ec[i] + "~" + pc[i] + "~" + ss[i] + ",";
                        if (msg.Length != 0)
                            msg = msg.Substring(0, msg.Length - 1);
                        ExceptionCount++;
                    }
                    // Only written when there is something to store; ValidateByKillDate has
                    // already cleared the column.
                    if (!string.IsNullOrEmpty(msg)) Row["Exceptions"] = msg;

                    try
                    {
                        // ValServer holds the reply from an earlier upload attempt. If it is
                        // empty, or the column is missing, there is nothing more to count.
                        if (Row["ValServer"].ToString().Length == 0) return true;
                    }
                    catch { return true; }

                    // Entries look like "Body=error|text". The state before the pipe decides which
                    // counter rises, and any state other than "error" counts as a warning. Entries
                    // without exactly one "=" are skipped.
                    string[] ss1 = Row["ValServer"].ToString().Split(',');
                    foreach (string s in ss1)
                    {
                        if (s.Trim().Length == 0) continue;
                        string[] strAttr = s.Split('=');	//((Key) = (Value))
                        if (strAttr.Length != 2) continue;
                        string[] state = strAttr[1].Split('|');
                        if (string.Compare(state[0], "error", true) == 0) ErrorCount++; else WarningCount++;
                    }
                    return true;
        }

        /// <summary>
        /// Performs validation of a specific kill row against official holdings.
        /// </summary>
        public bool ValidateKillRecordAgainstHoldings(DataRow Row, string HoldingsPIC, ref int ErrorCount, ref int WarningCount)
        {
            Validator Validator = new Validator();
            string Msg = "";
            string Message = "";
            string Rf = Row["RFIdentity"].ToString();
            string Ni = Row["NLISIdentity"].ToString();
            string PIC = Row["PIC"].ToString().Trim();
            string KillDate = Row["KillDate"].ToString().Trim();
            // A row already held because of a server reply stays held through revalidation, even
            // if every local check passes.
            bool hold = false;
            try
            {
                if (string.Compare(Row["Hold"].ToString(), "Y", true) == 0 &&
                    Row["ValServer"].ToString().Trim().Length != 0) hold = true;
            }
            catch { }
            bool Result;

            //KillDate Validation
            int valResult;
            // A failed date check always holds the row; the profile setting plays no part here.
            valResult = Validator.IsValidDBDate(Row["KillDate"].ToString().Trim());
            if (valResult == ISINVALID)
            {
                // Each finding is appended as "Field=state|message," and the whole string becomes
                // ValClient at the end.
                Msg += "KillDate=error|Kill Date is Invalid or is in the future,";
                hold = true;
                ErrorCount++;
            }

            //RFID Validation
            valResult = Validator.ValidateRFID(Rf, out Message, _valProfile.RFID);
            if (valResult == ISINVALID)
            {
                Msg = Msg + "RFIdentity=error|" + Message + ",";
                // An error holds the row unless the profile lets this field upload with errors;
                // warnings never hold it.
                if (!_valProfile.RFID.UploadIfError) hold = true;
                ErrorCount++;
            }
            if (valResult == ISWARNING)
            {
                Msg = Msg + "RFIdentity=warning|" + Message + ",";
                WarningCount++;
            }

            // Checking for duplicates
            if (Rf.Length != 0)
            {
                // All rows with this RFID on any date are fetched; more than one, this row
                // included, is a duplicate. Example: two matches give
                // "RFIdentity=warning|Duplicated body\nKilled on d1 d2 ,", listing every kill date
                // found.
                OleObject bodies = GetBody(Rf, "", "", "", "");
                if (bodies == null) return false;

                if (bodies.DataSet.Tables[0].Rows.Count > 1)
                {
                    WarningCount++;
                    string duplicateMsg = "RFIdentity=warning|Duplicated body\nKilled on ";
                    foreach (DataRow row in bodies.DataSet.Tables[0].Rows)
                        duplicateMsg += Util.ConvertDBDateToSlash(row["KillDate"].ToString()) + " ";
                    duplicateMsg += ",";
                    Msg += duplicateMsg;
                }
            }

            // PIC Validation
            valResult = Validator.ValidatePIC(PIC, out Message, _valProfile.PIC);
            if (valResult == ISINVALID)
            {
                Msg = Msg + "PIC=error|" + Message + ",";
                ErrorCount++;
                if (!_valProfile.PIC.UploadIfError) hold = true;
            }
            if (valResult == ISWARNING)
            {
                Msg = Msg + "PIC=warning|" + Message + ",";
                WarningCount++;
            }


            // NLISIdentity Validaton

            valResult = Validator.ValidateNLISID(Ni, out Message, _valProfile.NLISID);
            if (valResult == ISINVALID)
            {
                Msg = Msg + "NLISIdentity=error|" + Message + ",";
                ErrorCount++;
                if (!_valProfile.NLISID.UploadIfError) hold = true;
            }
            if (valResult == ISWARNING)
            {
                Msg = Msg + "NLISIdentity=warning|" + Message + ",";
                WarningCount++;
            }


            // Checking for duplicates
            if (Ni.Length != 0)
            {
                // Same duplicate check as for RFID, keyed on NLISIdentity.
                OleObject bodies = GetBody("", Ni, "", "", "");
                if (bodies == null) return false;

                if (bodies.DataSet.Tables[0].Rows.Count > 1)
                {
                    WarningCount++;
                    string duplicateMsg = "NLISIdentity=warning|Duplicated body\nKilled on ";
                    foreach (DataRow row in bodies.DataSet.Tables[0].Rows)
                        duplicateMsg += Util.ConvertDBDateToSlash(row["KillDate"].ToString()) + " ";
                    duplicateMsg += ",";
                    Msg += duplicateMsg;
                }
            }



            // With database lookup enabled, each record makes a remote tag enquiry, and a failed
            // enquiry stops validation of this record.
            if (_settings.CurrentSettings.UseDBLookup)
            {
                bool found = false;
                string NewPIC = "";
                Result = GetTagStatus(ref Rf, ref Ni, out NewPIC, out Message, out found);
                if (!Result) return false;

                if (!found)
                {
                    // Not found on the remote database: the profile's ValidateContentsEnum for
                    // RFID and NLISID decides between error, warning or nothing. These findings
                    // never set hold.
                    if (Row["RFIdentity"].ToString().Trim().Length != 0)
                    {
                        if (_valProfile.RFID.ValidateContentsEnum == ISINVALID)
                        {
                            Msg += "RFIdentity=error|RFID is not on the NLIS Database,";
                            ErrorCount++;
                        }
                        if (_valProfile.RFID.ValidateContentsEnum == ISWARNING)
                        {
                            Msg += "RFIdentity=warning|RFID is not on the NLIS Database,";
                            WarningCount++;
                        }
                    }
                    if (Row["NLISIdentity"].ToString().Trim().Length != 0)
                    {
                        if (_valProfile.NLISID.ValidateContentsEnum == ISINVALID)
                        {
                            Msg += "NLISIdentity=error|NLISID is not on the NLIS Database,";
                            ErrorCount++;
                        }
                        if (_valProfile.NLISID.ValidateContentsEnum == ISWARNING)
                        {
                            Msg += "NLISIdentity=warning|NLISID is not on the NLIS Database,";
                            WarningCount++;
                        }
                    }
                }
                else // Found
                {
                    // Found: blank identity columns are filled from the values the enquiry
                    // returned.
                    if (Row["NLISIdentity"].ToString().Trim().Length == 0) Row["NLISIdentity"] = Ni;
                    if (Row["RFIdentity"].ToString().Trim().Length == 0) Row["RFIdentity"] = Rf;
                }

            }


            // NVD Validation
            valResult = Validator.ValidateNVD(Row["NVD"].ToString(), out Message, _valProfile.NVD);
            if (valResult == ISINVALID)
            {
                Msg = Msg + "NVD=error|" + Message + ",";
                ErrorCount++;
                if (!_valProfile.NVD.UploadIfError) hold = true;
            }
            if (valResult == ISWARNING)
            {
                Msg = Msg + "NVD=warning|" + Message + ",";
                WarningCount++;
            }




            // Save Hold status
            try
            {
                // Hold is written only when the value changes, so an unchanged row is not marked
                // modified by this step.
                string oldHold = Row["Hold"].ToString();
                string newHold = hold ? "Y" : "N";
                if (string.Compare(oldHold, newHold, true) != 0) Row["Hold"] = (hold ? "Y" : "N");
            }
            catch
            {
                /* Err maybe doesnt exist */
            }

            // Save result set.
            string oldMsg = Row["ValClient"].ToString();
            // ValClient keeps only the first 255 characters, which can cut the last entry short;
            // with no findings, an old value is cleared.
            if (Msg.Length != 0)
                Row["ValClient"] = (Msg.Length > 255) ? Msg.Substring(0, 255) : Msg;
            else if (oldMsg.Trim().Length != 0) Row["ValClient"] = "";

            return true;
        }

        /// <summary>
        /// Performs validation by body number
        /// </summary>
        public bool ValidateByBody(Net.Common.PleaseWaitDlg Dlg, string body, string Date, out int Errors, out int Warnings, out int Exceptions)
        {
            Errors = 0; Warnings = 0; Exceptions = 0;

            // Matches on body and date only, so with several chains the first matching row is
            // validated and saved.
            OleObject Ole = GetBody("", "", "", body, Date);
            if (Ole == null) return false;
            if (Ole.DataSet.Tables[0].Rows.Count != 0)
            {
                if (!ValidateKillRecord(Ole.DataSet.Tables[0].Rows[0], ref Errors, ref Warnings, ref Exceptions))
                    return false;

                // The validated row is saved immediately, unlike ValidateByKillDate, which saves
                // all rows at the end.
                if (!_storage.Update(Ole))
                {
                    _storage.ReportError("Validation");
                    _lastError = _storage.LastError;
                    return false;
                }
            }
            return true;
        }

        /// <summary>
        /// An empty kill date means every pending row is validated.
        /// </summary>
        public bool Validate (Net.Common.PleaseWaitDlg Dlg, out int good, out int errors, out int warnings, out int exceptions)
        {
            good = 0;
            errors = 0;
            warnings = 0;

            return ValidateByKillDate(Dlg, out good, out errors, out warnings, out exceptions, "");
        }

        /// <summary>
        /// Performs kill data validation and returns matching items.
        /// </summary>
        public bool ValidateByKillDate(Net.Common.PleaseWaitDlg Dlg, out int good, out int errors, out int warnings, out int exceptions, string KillDate)
        {
            good = 0;
            errors = 0;
            warnings = 0;
            exceptions = 0;
            // Clear any existing error data for rows not already uploaded
            string killDateFilter = KillDate.Length == 0 ? "" : " and killdate = '" + SqlText(KillDate) + "'";
            // Clearing first means anything not found again by this run disappears from the
            // record.
            string SQL = "update Upload set ValClient = '',ValErrorsPresent = '',ValWarningsPresent = '',Exceptions = '' where (UploadFlag <> 'X' or ValClient <> '')" + killDateFilter;
            bool result = _storage.RunNonQuery(SQL);
            if (!result)
            {
                _storage.ReportError("Validation");
                _lastError = _storage.LastError;
                return false;
            }

            // Get rows that have not been uploaded
            SQL = "SELECT * from Upload  where (UploadFlag <> 'X') " + killDateFilter;
            OleObject Ole = _storage.RunQuery(SQL);
            if (Ole == null)
            {
                _storage.ReportError("Validation");
                _lastError = _storage.LastError;
                return false;
            }

            if (Ole.DataSet.Tables[0].Rows.Count == 0)
                return true;  // Nothing to do

            // good receives the number of rows examined.
            good = Ole.DataSet.Tables[0].Rows.Count;
            for (int i = 0; i < Ole.DataSet.Tables[0].Rows.Count; i++)
            {
                if (Global.ShowDialog)
                {
                    // Every hundredth row lets the message loop run, so a visible window keeps
                    // repainting during long runs.
                    if (i % 100 == 0)
                    {
                        Application.DoEvents();
                    }
                }
                
                // The first failing record stops the run and is logged; rows already changed in
                // memory are not saved.
                if (!ValidateKillRecord(Ole.DataSet.Tables[0].Rows[i], ref errors, ref warnings, ref exceptions))
               {
                   NLISCommon.LogError(_settings.FactorySettings,"Validate",LastError);
                   return false;
               }
            }
            if (Dlg != null) Dlg.SetMessage("Saving data");
            // The select text is run again as a non-query before the dataset update writes every
            // changed row in one call.
            if (!_storage.RunNonQuery(SQL) || !_storage.Update(Ole, false))
            {
                _lastError = _storage.LastError;
                NLISCommon.LogError(_settings.FactorySettings,"Validate",LastError);
                return false;
            }

            // fill DataSet
            Ole.Adapter.Fill(Ole.DataSet);
            return true;
        }

        /// <summary>
        /// Shows a Colorful Validation on specific grid.
        /// </summary>
        public void ShowValidation(DataGridView DG, bool IsDownload)
        {

            // Each cell is reset to default colours first, so notifications removed by
            // revalidation stop showing.
            foreach (DataGridViewRow row in DG.Rows)
            {
                for (int i = 0; i < row.Cells.Count; i++)
                {
                    row.Cells[i].Style.BackColor = System.Drawing.SystemColors.Window;
                    row.Cells[i].Style.SelectionBackColor = ColourControl.WindowColour;
                    row.Cells[i].Style.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
                    row.Cells[i].ToolTipText = "";
                }

                string serval = "";
                // Grids with IsDownload set are not read for ValServer; only client validation is
                // shown.
                if (!IsDownload) serval = row.Cells["ValServer"].Value.ToString();
                string clval = row.Cells["ValClient"].Value.ToString();
                string excepts = row.Cells["Exceptions"].Value.ToString();

                // Client and server entries are merged into one comma list and parsed the same
                // way; an entry without "=" gets an empty state and is shown yellow.
                if (clval.Length != 0 || serval.Length != 0)
                {
                    clval = clval + "," + serval;

                    string[] strList1 = clval.Split(',');
                    foreach (string s in strList1)
                    {
                        if (s.Trim().Length == 0) continue;
                        string[] strAttr = s.Split('=');	//((Key) = (Value))
                        string fieldName = strAttr[0];
                        string[] state = ((strAttr.Length > 1) ? strAttr[1] : "").Split('|');
                        string validField = state[0];
                        string msg = (state.Length > 1) ? state[1] : "";
                        try
                        {
                            // Red sticks: once a field is red, a later warning for it does not
                            // turn it yellow. Example: "PIC=error|A,PIC=warning|B" leaves PIC red.
                            if (row.Cells[fieldName].Style.BackColor != System.Drawing.Color.Red) row.Cells[fieldName].Style.BackColor = string.Compare(validField, "error", true) == 0 ? System.Drawing.Color.Red : System.Drawing.Color.Yellow;
                            row.Cells[fieldName].Style.SelectionBackColor = row.Cells[fieldName].Style.BackColor;
                            if (row.Cells[fieldName].Style.BackColor != System.Drawing.Color.Red) row.Cells[fieldName].Style.SelectionForeColor = string.Compare(validField, "error", true) == 0 ? row.Cells[fieldName].Style.ForeColor : System.Drawing.Color.Gray;
                            row.Cells[fieldName].ToolTipText = "Click on field to display Notifications";
                        }
                        catch { }
                    }
                }

                if (excepts.Length != 0)
                {
                    string[] ex = excepts.Split(',');
                    bool iscritical = false;
                    for (int i = 0; i < ex.Length; i++)
                    {
                        string[] data = ex[i].Split('~');
                        // Only three-part code~program~flag entries count. One "Y" flag marks the
                        // cell red, and iscritical stays true for the rest of the row.
                        if (data.Length == 3) // ec~pc~cr(Y/N)
                        {
                            if (string.Compare(data[2], "y", true) == 0) iscritical = true;
                            row.Cells["Exceptions"].Style.BackColor = (iscritical) ? System.Drawing.Color.Red : System.Drawing.Color.Yellow;
                            row.Cells["Exceptions"].Style.SelectionBackColor = row.Cells["Exceptions"].Style.BackColor;
                            row.Cells["Exceptions"].Style.SelectionForeColor = (iscritical) ? row.Cells["Exceptions"].Style.ForeColor : System.Drawing.Color.Gray;
                            row.Cells["Exceptions"].ToolTipText = "Click on field to display Exception Details";
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Shows the notifications of a specific grid cell.
        /// </summary>
        public bool ShowValidationCell(object Sender, DataGridView gridView, DataGridViewCellEventArgs e, bool IsDownload)
        {
            // Clicks on headers, or outside data cells, do nothing.
            if (e.RowIndex < 0 || e.ColumnIndex < 0) return true;
            // Did user click an error field
            string ErrMsg = "";
            string ErrCaption = "";
            // Get the clicked on data row
            DataRow row = (gridView.Rows[e.RowIndex].DataBoundItem as DataRowView).Row;
            string cellIndex = gridView.Columns[e.ColumnIndex].DataPropertyName;
            string cellHeader = gridView.Columns[e.ColumnIndex].HeaderText;

            // The Exceptions column shows details for each code instead of validation text; the
            // caption becomes "Critical Exception" when any entry is flagged "Y".
            if (string.Compare(cellIndex, "exceptions", true) == 0)
            {
                string excepts = row["Exceptions"].ToString();
                if (excepts.Length == 0) return true;
                string[] ex = excepts.Split(',');
       
                ErrCaption = "Warning  Exception";
                ErrMsg = "";
                for (int i = 0; i < ex.Length; i++)
                {
                    
                    string[] data = ex[i].Split('~');
                    
                    if (data.Length == 3) // ec~pc~cr(Y/N)
                    {

                        // Details for each code and program pair are filled in by the exception
                        // manager before being shown.
                        ExceptionDetails exceptDetails = new ExceptionDetails(data[0], data[1]);
                        _exceptManager.GetExceptionDetails(ref exceptDetails);
                        string a = "Program/Code= " + exceptDetails.program + "/" + exceptDetails.eCode;
                        string b = "Description= " + exceptDetails.shortDesc;
                        string c = "Instructions= " + exceptDetails.instructions;
                 
                        if (string.Compare(data[2], "y", true) == 0) ErrCaption = "Critical Exception";

                        ErrMsg += a + "\n" + b + "\n" + c + "\n\n";

                    }
                }
            }
            else
            {
                // Get the Validation Strings

                string serval = "";
                if (!IsDownload) serval = row["ValServer"].ToString();
                string clval = row["ValClient"].ToString();
                if (clval.Length == 0 && serval.Length == 0) return true;
                clval = clval + "," + serval;

                // Break it up into validation field pairs

                string[] strList1 = clval.Split(',');
                foreach (string s in strList1)
                {
                    if (s.Trim().Length == 0) continue;
                    string[] strAttr = s.Split('=');	//((Key) = (Value))
                    if (strAttr.Length != 2) continue;
                    string fieldName = strAttr[0];
                    // An entry matches when its field name equals the column's DataPropertyName or
                    // its header text.
                    if ((string.Compare(fieldName, cellIndex) != 0) && (string.Compare(fieldName, cellHeader) != 0)) continue;
                    string ve = strAttr[1]; // error or warning data
                    string[] er = ve.Split('|'); // error or warning & Message
                    ErrMsg = ErrMsg + (er.Length > 1 ? (er[1] + ",") : "");
                    // The caption becomes an error once any matching entry is an error and then
                    // stays so. Example: "PIC=warning|A,PIC=error|B" gives message "A,B" and
                    // caption "PIC Error".
                    if (!ErrCaption.Contains("Error")) ErrCaption = string.Compare(er[0], "error", true) == 0 ? cellIndex + " Error" : cellIndex + " Warning";
                }
                if (ErrMsg.Length != 0) ErrMsg = ErrMsg.Substring(0, ErrMsg.Length - 1);
            }
            if (ErrMsg.Length != 0)
            {
                Util.MessageBox(ErrMsg, ErrCaption, MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
            }
            // Always returns true; nothing to show is not treated as a failure.
            return true;
        }
    
        ///Runs a query and returns the rows of its first table.
        public DataRowCollection GetRecordSet(string Query) 
        {
            // Returns null on failure; the query text itself is used as the context for the
            // reported error.
            OleObject Ole = _storage.RunQuery(Query);
            if (Ole == null)
            {
                _storage.ReportError(Query);
                _lastError = _storage.LastError;
                return null;
            }
            return Ole.DataSet.Tables[0].Rows;
        }

        ///Writes the kill statistics and exceptions file and uploads it.
        public bool UploadExpFile()
        {
            if (!Common.CheckUserDetails()) return false;
            
            // The chain is padded to two digits, for example "3" becomes "03", and is used in the
            // file name and the statistics lines.
            string ChainNo = (Convert.ToInt32(_settings.CurrentSettings.Chain)).ToString("D2");
            ExceptionManager exceptManager = new ExceptionManager();
            _lastExpFileName = _settings.FactorySettings.FileLocation + "/files/Exp" + _settings.CurrentSettings.EstabNo +
                                    ChainNo + DateTime.Now.ToString("yyyyMMddHmm") + ".txt";
            StreamWriter s;
            s = File.CreateText(_lastExpFileName);
           
            // Kill dates come from every row not yet uploaded, held rows included, and each date's
            // position in ExpKillDateArr indexes the counter arrays.
            DataRowCollection ExpDateRows = GetRecordSet("select distinct killdate from upload where uploadflag <> 'X' order by killdate");
            bool result;
            if (ExpDateRows == null) { s.Close(); return false; }
            IEnumerable<object> kds = ExpDateRows.Cast<DataRow>().Select(row => row["KillDate"]);
            
            ArrayList ExpKillDateArr = new ArrayList();
            ArrayList Exceptions = new ArrayList();
            
            
            foreach (var kd in kds)
            {
                ExpKillDateArr.Add(kd);
            }
            
            
            // One counter array per statistic, each aligned with ExpKillDateArr by index.
            int[] cntAll = new int[ExpKillDateArr.Count];
            int[] cntModified = new int[ExpKillDateArr.Count];
            int[] cntErrors = new int[ExpKillDateArr.Count];
            int[] cntRegPic = new int[ExpKillDateArr.Count];
            int[] cntNonRegPic = new int[ExpKillDateArr.Count];
            int[] cntWeights = new int[ExpKillDateArr.Count];
            int[] cntNLIS = new int[ExpKillDateArr.Count];
            int[] cntNL = new int[ExpKillDateArr.Count];
            int[] cntNLIS0 = new int[ExpKillDateArr.Count];
            for (int i = 0; i < ExpKillDateArr.Count; i++)
            {
                cntAll[i] = 0;
                cntModified[i] = 0;
                cntErrors[i] = 0;
                cntRegPic[i] = 0;
                cntNonRegPic[i] = 0;
                cntWeights[i] = 0;
                cntNL[i] = 0;
                cntNLIS[i] = 0;
                cntNLIS0[i] = 0;
            }
            // Statistics cover only rows that are neither uploaded nor held.
            string SQL = "SELECT * from Upload  where UploadFlag <> 'X' and Hold <> 'Y'";


            OleObject Ole = _storage.RunQuery(SQL);

            if (Ole == null)
            {
                _storage.ReportError("Upload EXP File");
                _lastError = _storage.LastError;
                s.Close();
                return false;
            }
            // With no rows to report, the empty file is closed and true is returned without
            // contacting the server.
            if (Ole.DataSet.Tables[0].Rows.Count == 0) { s.Close(); return true; }

            for (int i = 0; i < Ole.DataSet.Tables[0].Rows.Count; i++)
            {
                DataRow Row = Ole.DataSet.Tables[0].Rows[i];
                // Each counter is found by looking up the row's kill date in ExpKillDateArr.
                cntAll[ExpKillDateArr.IndexOf(Row["KillDate"].ToString())]++;
                if (Row["UploadFlag"].ToString() == "M")
                    cntModified[ExpKillDateArr.IndexOf(Row["KillDate"].ToString())]++;
                if (string.Compare(Row["ValErrorsPresent"].ToString(), "y", true) == 0)
                    cntErrors[ExpKillDateArr.IndexOf(Row["KillDate"].ToString())]++;
                // A blank PIC or one starting with "zzzzz" in any case counts as a default PIC;
                // every other PIC counts as recorded.
                if (Row["PIC"].ToString().Trim().Length == 0 || Row["PIC"].ToString().StartsWith("zzzzz", StringComparison.OrdinalIgnoreCase)) cntNonRegPic[ExpKillDateArr.IndexOf(Row["KillDate"].ToString())]++;
                                else cntRegPic[ExpKillDateArr.IndexOf(Row["KillDate"].ToString())]++;

                // A weight that cannot be parsed counts as zero; a row counts as weighed when
                // either side is above zero.
                double lw = 0.00;
                double rw = 0.00;
                if (Row["CarcHSCWLeft"].ToString().Length != 0)
                {
                    try
                    {
                        lw = Convert.ToDouble(Row["CarcHSCWLeft"].ToString());
                    }
                    catch { }
                }
                if (Row["CarcHSCWRight"].ToString().Length != 0)
                {
                    try
                    {
                        rw = Convert.ToDouble(Row["CarcHSCWRight"].ToString());
                    }
                    catch { }
                }
                if (lw > 0.00 || rw > 0.00)
                    cntWeights[ExpKillDateArr.IndexOf(Row["KillDate"].ToString())]++;

                // A row with neither RFID nor NLIS ID counts as non-identified.
                if (Row["RFIdentity"].ToString().Trim().Length == 0 && Row["NLISIdentity"].ToString().Trim().Length == 0)
                    cntNLIS0[ExpKillDateArr.IndexOf(Row["KillDate"].ToString())]++;
                 else cntNLIS[ExpKillDateArr.IndexOf(Row["KillDate"].ToString())]++;

                string exceptionsList = Row["Exceptions"].ToString();
                if (exceptionsList.Trim().Length != 0)
                {
                    // Each code~program~flag entry becomes one record: PIC, RFID, NLISID,
                    // KillDate, KillTime, BodyNumber, code, program. Entries with other shapes are
                    // skipped.
                    foreach (string exception in exceptionsList.Split(','))
                    {
                        string[] ex = exception.Split('~');
                        if (ex.Length == 3) // ec~pc~cr(Y/N)
                        {
                            Exceptions.Add((Row["PIC"].ToString() + "," + Row["RFIdentity"].ToString() + "," +
                                                Row["NLISIdentity"].ToString() + "," + Row["Killdate"].ToString() + "," + Row["KillTime"].ToString() + "," +
                                                Row["BodyNumber"].ToString() + "," + ex[0] + "," + ex[1]));
                            
                        }
                    }
                }
                // A default PIC also adds its own record with code NON and program TTF.
                if (Row["PIC"].ToString().Trim().Length == 0 || Row["PIC"].ToString().StartsWith("zzzzz", StringComparison.OrdinalIgnoreCase))
                {
                    Exceptions.Add((Row["PIC"].ToString() + "," + Row["RFIdentity"].ToString() + "," + Row["NLISIdentity"].ToString() + "," + Row["Killdate"].ToString() +
                                        "," + Row["KillTime"].ToString() + "," + Row["BodyNumber"].ToString() + ",NON,TTF"));

                }

            }
            for (int i = 0; i < ExpKillDateArr.Count; i++)
            {
                // Eight "Inf" lines per kill date, each giving a count as a percentage of that
                // date's rows, rounded to two places. Example: 3 non-identified bodies out of 8
                // gives 37.5%.
                s.WriteLine("Inf," + ExpKillDateArr[i] + ",Kill Date ~ " + ChainNo + " ~ " + ExpKillDateArr[i] + " ~ " + Math.Round((cntNLIS0[i] / (double)cntAll[i]) * 100.00, 2) + "% ~ percent (" + cntNLIS0[i] + "/" + cntAll[i] + ") of Non-identified bodies Recorded.");
                s.WriteLine("Inf," + ExpKillDateArr[i] + ",Kill Date ~ " + ChainNo + " ~ " + ExpKillDateArr[i] + " ~ " + Math.Round((cntNL[i] / (double)cntAll[i]) * 100.00, 2) + "% ~ percent (" + cntNL[i] + "/" + cntAll[i] + ") of Invalid PICs Recorded..");
                s.WriteLine("Inf," + ExpKillDateArr[i] + ",Kill Date ~ " + ChainNo + " ~ " + ExpKillDateArr[i] + " ~ " + Math.Round((cntNonRegPic[i] / (double)cntAll[i]) * 100.00, 2) + "% ~ percent (" + cntNonRegPic[i] + "/" + cntAll[i] + ") of Default PICs Used.");
                s.WriteLine("Inf," + ExpKillDateArr[i] + ",Kill Date ~ " + ChainNo + " ~ " + ExpKillDateArr[i] + " ~ " + Math.Round((cntRegPic[i] / (double)cntAll[i]) * 100.00, 2) + "% ~ percent (" + cntRegPic[i] + "/" + cntAll[i] + ") of PICs Recorded.");
                s.WriteLine("Inf," + ExpKillDateArr[i] + ",Kill Date ~ " + ChainNo + " ~ " + ExpKillDateArr[i] + " ~ " + Math.Round((cntWeights[i] / (double)cntAll[i]) * 100.00, 2) + "% ~ percent (" + cntWeights[i] + "/" + cntAll[i] + ") of Weights Recorded.");
                s.WriteLine("Inf," + ExpKillDateArr[i] + ",Kill Date ~ " + ChainNo + " ~ " + ExpKillDateArr[i] + " ~ " + Math.Round((cntNLIS[i] / (double)cntAll[i]) * 100.00, 2) + "% ~ percent (" + cntNLIS[i] + "/" + cntAll[i] + ") of RFIDs or NLIS Ids recorded");
                s.WriteLine("Inf," + ExpKillDateArr[i] + ",Kill Date ~ " + ChainNo + " ~ " + ExpKillDateArr[i] + " ~ " + Math.Round((cntModified[i] / (double)cntAll[i]) * 100.00, 2) + "% ~ percent (" + cntModified[i] + "/" + cntAll[i] + ") of Records were Modifications to Previous Data.");
                s.WriteLine("Inf," + ExpKillDateArr[i] + ",Kill Date ~ " + ChainNo + " ~ " + ExpKillDateArr[i] + " ~ " + Math.Round((cntErrors[i] / (double)cntAll[i]) * 100.00, 2) + "% ~ percent (" + cntErrors[i] + "/" + cntAll[i] + ") of Records have Errors");
            }

            int count = 0;
            if (!GetTotalHoldCount(out count)) { s.Close(); return false; }

            // Held rows across all dates; their total is reported under the first kill date in
            // ExpKillDateArr.
            ExpDateRows = GetRecordSet("SELECT KillDate,ValClient,ValServer from Upload where Hold = 'Y'");

            s.WriteLine("Inf," + ExpKillDateArr[0] + ",Total records being held as Errors: " + ExpDateRows.Count);
            
            // Each held row's error entries become "KillDate,message" strings through
            // Validation.Split; identical strings are grouped, counted and written in descending
            // order. Example: two held rows on date K with "PIC=error|Bad" give "Inf,K,Bad
            // [total:2]".
            var validations = from r in ExpDateRows.Cast<DataRow>()
                              select new Validation()
                              {
                                  KillDate = r["KillDate"].ToString(),
                                  Client = r["valClient"].ToString(),
                                  Server = r["valServer"].ToString()
                              };
            IEnumerable<string> errors = validations.SelectMany(validation => validation.Split());
           
            var summaryItems = from e in errors
                               group e by e into g
                               orderby g.Key descending
                               select string.Format("Inf,{0} [total:{1}]", g.Key, g.Count());
            foreach(var item in summaryItems) {
                s.WriteLine(item);
            }

            // Each exception record is expanded with details looked up by code and program; a
            // failed lookup closes the file and stops before anything is uploaded.
            for (int i = 0; i < Exceptions.Count; i++)
            {
                string[] ExpData = Exceptions[i].ToString().Split(',');
                Ole = exceptManager.GetExceptionDetails(new ExceptionDetails(ExpData[6], ExpData[7]));
                if (Ole == null)
                {  
                    _lastError = exceptManager.LastError; 
                    s.Close();
                    return false; 
                }
                if (Ole.DataSet.Tables[0].Rows.Count != 0)
                {
                    int posx = 0;
                    int posy = 0;
                    int lineno = 0;
                    DataRow Row = Ole.DataSet.Tables[0].Rows[0];
                    // The "Exp" line lists the record fields, two empty columns, the body number,
                    // then the exception details; the position and line-number fields are always
                    // 0.
                    s.WriteLine("Exp," + ExpData[0] + "," + ExpData[1] + "," + ExpData[2] + "," + ExpData[3] + "," + ExpData[4] + ",,," + ExpData[5] + "," +
                                    Row["ExceptionCode"] + "," + Row["ProgramCode"] + "," + posx + "," + posy + "," + lineno + "," + Row["RequiredTests"] + "," +
                                    Row["ActualTests"] + "," + Row["StateCode"] + "," + Row["ProcType"] + ",Y," + Row["ShortDescription"] + "," +
                                    Row["Instructions"] + ",1");
                }
            }
            // The file must be closed before it is read back whole as the attachment text.
            s.Close();

            // The message array order is user name, password, file name and file contents, as the
            // SOAP builder reads it.
            string[] NLISMsgs = new string[4];
            NLISMsgs[0] = _settings.CurrentSettings.UserName;
            NLISMsgs[1] = _settings.CurrentSettings.PassWord;
            NLISMsgs[2] = Path.GetFileName(_lastExpFileName);
            StreamReader sr = File.OpenText(_lastExpFileName);
            NLISMsgs[3] = sr.ReadToEnd();
            sr.Close();

            string strXMLOut, strUploadID;
            string[] return_value;
            string cmsg = "Uploading Kill Statistics";

            result = Common.RetrieveNLISSoap(_soap.GetSoapAttachmentExpUpload(NLISMsgs), _settings.FactorySettings.ExpUploadURL,
                                     out return_value, cmsg, false);
            if (!result) return false; 

            strUploadID = "";
            strXMLOut = "";
            // The reply alternates name and value; only "status" and "upload_id" are read, and a
            // status of "accepted" in any case means success.
            for (int i = 0; i < return_value.Length; i += 2)
            {
                if (string.Compare(return_value[i], "status", true) == 0) strXMLOut = return_value[i + 1];
                if (string.Compare(return_value[i], "upload_id", true) == 0) strUploadID = return_value[i + 1];
            }

            Net.Common.HTTPManager http = new Net.Common.HTTPManager(_settings.FactorySettings.FileLocation);
            if (string.Compare(strXMLOut, "accepted", true) != 0)
            {
              
                // A rejection shows the server's status text only when dialogs are enabled; both
                // outcomes are written to the HTTP log.
                if (Global.ShowDialog)
                {
                    DialogResult response = Util.MessageBox(cmsg + " failed with the following error returned from NLIS\n\n" + strXMLOut, cmsg, MessageBoxButtons.OK, MessageBoxIcon.Hand);
                }
                _http.WriteLog(cmsg + " - Fail(" + strXMLOut + ")");
                result = false;
            }
            else
            {
                _http.WriteLog(cmsg + " - Success(Upload ID =" + strUploadID + ")");
                result = true;
            }
            return result;

        }

      
        private void resetKillCount()
        {
            // Called at the start of each batch file, so each summary counts only that batch.
            killcount.Clear();
        }

        /// <summary>
        /// Example: kill dates K, K, L give counts K=2 and L=1.
        /// </summary>
        private void IncrementKillCount(string key)
        {
            int current = 0;

            if (killcount.ContainsKey(key))
            {
                current = killcount[key];
            }

            current++;

            killcount[key] = current;
        }
        
        /// <summary>
        /// Uploads the pending kill records as XML, one message per kill chain and batch.
        /// </summary>
        public bool UploadKillXML(out int CountOK, out int CountFail, out int CountWarnings, bool showdialog = true)
        {
            CountOK = 0;
            bool result = true;
            CountFail = 0;
            CountWarnings = 0;

            int UploadBatchSize = _settings.FactorySettings.UploadBatchSize;



            
            // The XML tag translation table lives in a second database, nlis-Main.mdb, in the same
            // folder.
            Net.Common.StorageManager upStorage = new Net.Common.StorageManager(_settings.CurrentSettings.DatabaseLocation + "nlis-Main.mdb",
                                               _settings.CurrentSettings.ConnectionString,
                                               _settings.FactorySettings.FileLocation);

            
            string msg = "Uploading Kill (XML)";
            //disallow upload without agreeing to terms and conditions and correct local security
            if (!Common.CheckUserDetails()) return false;

            // The configured chain number, with leading zeros removed by the integer round trip,
            // is used for rows whose ProcChain is empty.
            string est = Convert.ToInt32(_settings.CurrentSettings.Chain).ToString();
            string chainNo = est;
            ExceptionManager exceptManager = new ExceptionManager();


            string SQL = "select * from upload where uploadflag <> 'X' ";
            // With UploadErrors on, held rows are sent too.
            if (!_settings.CurrentSettings.UploadErrors) SQL += "and Hold <> 'Y' ";
            SQL += "order by ProcChain,killdate, KillTime";
            OleObject olepic = _storage.RunQuery(SQL);
            if (olepic == null)
            {
                _storage.ReportError("Upload Kill");
                _lastError = _storage.LastError;
                return false;
            }
            //
            // We need this collection frequently..
            //
            List<DataRow> dataRows = olepic.DataSet.Tables[0].Rows.Cast<DataRow>().ToList<DataRow>();

            // Nothing pending: returns true without contacting the server.
            if (!dataRows.Any()) return true;

            //
            // One SOAP message per kill chain
            //
            var chains = dataRows.Select(r => r["ProcChain"].ToString()).Distinct().OrderBy(c => c);

            //
            // XML tag translation table
            //
            SQL = "SELECT * from XMLTableTranslate where sequence <> 0 order by TagGroup,Sequence";
            // Only translation rows with a non-zero sequence, ordered by tag group and then
            // sequence, drive how each record is written as XML.
            OleObject oleXMLMap = upStorage.RunQuery(SQL);
            if (oleXMLMap == null)
            {
                upStorage.ReportError("Upload Kill (XML) - XMLTableTranslate");
                _lastError = upStorage.LastError;
                return false;
            }


            ArrayList NLISIDs = new ArrayList();
            ArrayList Messages = new ArrayList();

            PleaseWaitDlg Dlg = null;

            foreach(var c in chains) {
                var rs = dataRows.Where(r => r["ProcChain"].ToString() == c).ToList<DataRow>();

                
                string[] NLISMsgs = new string[4];
                NLISMsgs[0] = _settings.CurrentSettings.UserName;
                NLISMsgs[1] = _settings.CurrentSettings.PassWord;
                NLISMsgs[2] = _settings.CurrentSettings.EstabNo;
                // The fourth message field is the chain being sent, or the configured chain when
                // the row's chain is empty.
                NLISMsgs[3] = string.IsNullOrEmpty(c) ? chainNo : c;

                int i = 0;
                
                int batch = 0;

                int rowsCount = rs.Count();
                
                // Each pass writes the next UploadBatchSize rows, or fewer at the end. Example:
                // 250 rows with size 100 give batches of 100, 100 and 50. i only advances inside
                // the inner loop, so UploadBatchSize must be at least 1.
                while (i < rowsCount)
                {
                    
                    string cRFIDs = "";
                    string cPICs = "";
                    string cKillDates = "";
                    string cKillTimes = "";
                    string cBodyNos = "";
                    string cTagStatus = "";
                    string cTagType = "";
                    string cMessage = "";
                    string cTransactionID = "";    
                    batch++;
                    
                    // Each batch file name joins establishment, chain, timestamp and batch number,
                    // so batches written in the same minute differ by their number.
                    string strFile = _settings.FactorySettings.FileLocation + "/files/Kill" + _settings.CurrentSettings.EstabNo +
                                        c + DateTime.Now.ToString("yyyyMMddHmm") + batch +"-xml.txt";
                    
                    StreamWriter s;
                    s = File.CreateText(strFile);
                    resetKillCount();
                    // The file is preamble, one element per record, postamble, then an XML comment
                    // with per-kill-date counts, the statistics file name and the program version.
                    s.WriteLine(_soap.GetSoapAttachmentXMLKillUploadPreamble(NLISMsgs));

                    int j = 0;
                    for (; j < UploadBatchSize; j ++)
                    {
                        DataRow Row = rs[i];

                        IncrementKillCount(Row["KillDate"].ToString());
                        

                        s.WriteLine(_soap.GetSoapAttachmentXMLKillUploadKillRecord(Row, oleXMLMap.DataSet.Tables[0]));
                        i++;
                        if (!(i < rowsCount)) break;
                    }

                    s.WriteLine(_soap.GetSoapAttachmentXMLKillUploadPostamble());
                    s.WriteLine("<!--<Summary total='"+j+"'>");
                    foreach (var k in killcount.Keys)
                    {
                        var x = k as string;

                        s.WriteLine("<bodies killdate='" + x + "'>" + killcount[x] + "</bodies>");
                    }

                    s.WriteLine("</Summary> -->");
                    s.WriteLine("<!-- See "+_lastExpFileName+" For kill stats-->");
                    s.WriteLine("<!--Created by "+Global.Version+"-->");
                    s.Close();
                  
                    
                    //
                    // Upload
                    //
                    StreamReader sr = File.OpenText(strFile);
                    string msgfile = sr.ReadToEnd();
                    sr.Close();
    

                    string[] ret_val;
                    string cMsg =  string.Format("{0}({1})",msg,batch);
                    // A transport failure returns false at once; batches already answered have
                    // been saved by then.
                    result = Common.RetrieveNLISSoap(msgfile, _settings.FactorySettings.UploadURL, out ret_val, cMsg);
                    if (!result)
                    {
                        return false;
                    }
                    NLISIDs.Clear();
                    Messages.Clear();

                    // The reply alternates name and value. Fields build up until "nlis:text",
                    // which closes one result as "tag|kill-date|body-number" with
                    // "status|type|text" stored at the same index, and then resets for the next
                    // one.
                    for (int k = 0; k < ret_val.Length; k += 2)
                    {
                        switch (ret_val[k].ToLower())
                        {
                            // Response Table Fields
                            case "nlis:transaction-id":
                                cTransactionID = ret_val[k + 1];
                                break;
                            // PK Fields
                            case "tag":
                                cRFIDs = ret_val[k + 1];
                                break;
                            case "body-number":
                                cBodyNos = ret_val[k + 1]; 
                                break;
                            case "establishment-number":
                                cPICs = ret_val[k + 1];
                                break;
                            case "kill-date":
                                cKillDates = ret_val[k + 1];
                                break;
                            case "chain-number":
                                cKillTimes = ret_val[k + 1];
                                break;
                            // Non PK fields
                            case "nlis:status":
                                cTagStatus = ret_val[k + 1].ToLower();
                                break;
                            case "nlis:type":
                                cTagType = ret_val[k + 1].ToLower();
                                break;
                            case "nlis:text":
                                cMessage = ret_val[k + 1];
                                NLISIDs.Add(cRFIDs + "|" + cKillDates + "|" + cBodyNos);
                                Messages.Add(cTagStatus + "|" + cTagType + "|" + cMessage);
                                cRFIDs = "";
                                cPICs = "";
                                cKillDates = "";
                                cKillTimes = "";
                                cBodyNos = "";
                                cTagStatus = "";
                                cTagType = "";
                                cMessage = "";
                                
                                break;
                        }
                    }

                    if (showdialog) Dlg = new Net.Common.PleaseWaitDlg("Updating Database");

                    // Every row of the chain is checked against this batch's replies, not just the
                    // rows in the batch; rows with no reply are left as they are.
                    for (int k = 0; k < rs.Count; k++)
                    {
                        if (Dlg != null) Dlg.SetProgress(rs.Count, k);
                        DataRow Row = rs[k];
                        // The key uses NLISIdentity, then RFIdentity, then PIC, and must equal the
                        // tag, kill date and body number the server returned.
                        string key = (Row["NLISIdentity"].ToString().Length > 0 ? Row["NLISIdentity"].ToString() :
                                      (Row["RFIdentity"].ToString().Length > 0 ? Row["RFIdentity"].ToString() :
                                        Row["PIC"].ToString()));

                        cMsg = key + "|" + Row["Killdate"] + "|" +
                               Row["BodyNumber"];

                        int t = NLISIDs.IndexOf(cMsg);
                        if (t < 0) continue;
                        string[] msgrecord = Messages[t].ToString().Split('|');
                        bool AlreadyUploaded = (Row["UploadFlag"].ToString() == "M");

                        Row["UploadID"] = cTransactionID;
                        Row["UploadDate"] = DateTime.Now.ToString("yyyyMMdd");
                        // Success marks the row uploaded and clears ValServer; a reply of type
                        // "warning" also counts as a warning.
                        if (msgrecord[0].ToLower() == "success")
                        {
                            Row["UploadFlag"] = "X";
                            Row["ValServer"] = "";
                            CountOK++;
                            if (msgrecord[1].ToLower() == "warning") CountWarnings++;
                        }
                        else
                        {
                            // A reply saying the kill key already exists is treated as uploaded,
                            // with the reply kept in ValServer as a warning.
                            if (msgrecord[2].ToLower().Contains("the kill key already exists"))
                            {
                                Row["UploadFlag"] = "X";
                                Row["ValServer"] = "";
                                CountOK++;
                                string ValServer = "Body=Warning|" + msgrecord[2];
                                Row["ValServer"] = ValServer;
                                if (msgrecord[0].ToLower() == "warnings") CountWarnings++;
                                
                            } else {
                                // Any other failure stores "Body=type|text" and holds the row;
                                // ValidateKillRecordAgainstHoldings keeps it held while ValServer
                                // is non-empty.
                                string ValServer = "Body=" + msgrecord[1] + "|" + msgrecord[2];
                                Row["ValServer"] = ValServer;
                                Row["Hold"] = "Y";
                                CountFail++;
                                
                                if (k % 100 == 0)
                                {
                                    Application.DoEvents();
                                }
                            }
                            
                        }
                    }
                    // The whole result set is saved after each batch; a failed save stops further
                    // batches and its result is returned.
                    result = Update(olepic);

                    if (Dlg != null)
                    {
                        Dlg.SetProgress(0, 0);
                        Dlg.Close();
                    }

                    if (!result)
                    {
                        break;
                    }
                }    
            }
            // Compacts the database once after all chains have been sent.
            _storage.CompactAccessDB();

            return result;
        }

        /// <summary>
        /// Uploads data to server.
        /// </summary>
        public bool Upload()
        {
            int ec = 0;
            int eb = 0;
            int wn = 0;
            int xs = 0;
            if (_holdingsManager == null) _holdingsManager = new HoldingsManager();

            DateTime LastHoldingsDate = _settings.CurrentSettings.LastHoldingsDate;

            // Current holdings are only fetched when remote lookup is off; deceased holdings are
            // always fetched.
            if (!_settings.CurrentSettings.UseDBLookup)
            {
                if (!_holdingsManager.RetrieveCurrentHoldings(LastHoldingsDate))
                {
                    _lastError = _holdingsManager.LastError;
                    return false;
                }
            }
            if (!_holdingsManager.RetrieveDeceasedHoldings(LastHoldingsDate))
            {
                _lastError = _holdingsManager.LastError;
                return false;
            }

            // Order matters: validation sets Hold and clears old findings before the statistics
            // file and the XML upload read those flags.
            if (!Validate(null, out ec, out eb, out wn, out xs)) return false;
            if (!UploadExpFile()) return false;
            int countOK = 0;
            int countFail = 0;
            int countWarnings = 0;
            bool UploadResult = false;

            UploadResult = UploadKillXML(out countOK, out countFail, out countWarnings);

            // Upload counts are saved whenever any row got a reply, even if a later batch failed.
            if (countOK > 0 || countFail > 0 || countWarnings > 0)
            {
                _settings.CurrentSettings.LastUploadDate = DateTime.Now;
                _settings.CurrentSettings.LastUploadCountOK = countOK;
                _settings.CurrentSettings.LastUploadCountFail = countFail;
                _settings.CurrentSettings.LastUploadCountWarnings = countWarnings;
                _settings.Save();
            }

            if (!UploadResult) return false;
           
            // Refresh client exceptions DB once every success upload session
            ExceptionManager em = new ExceptionManager();
            // The local exception list is refreshed only after a fully successful upload.
            if (!em.RefreshExceptions())
            {
                _lastError = em.LastError;
                return false;
            }
            return true;
        }



        ///Returns PICs matching RFID or NLIS ID. Provides additional information about EU and Found status.
        public bool GetTagStatus(ref string RFID, ref string NLISID, out string PIC, out string EU, out bool Found)
        {
            Found = false;
            EU = "";
            PIC = "";

            //Disallow without agreeing to terms and conditions and Correct local security
            if (!Common.CheckUserDetails()) return false;
            string[] NLISMsgs = new string[3];
            NLISMsgs[0] = _settings.CurrentSettings.UserName;
            NLISMsgs[1] = _settings.CurrentSettings.PassWord;
            // The enquiry uses the RFID when there is one, otherwise the NLIS ID.
            NLISMsgs[2] = RFID.Length == 0 ? NLISID : RFID;

            SoapManager soap = new SoapManager();
            string[] ret_val;
            string msg = "Check Tag Status";
            bool result = Common.RetrieveNLISSoap (soap.GetSoapAttachmentBeastEnquiry(NLISMsgs),
                                      _settings.FactorySettings.UploadURL, out ret_val, msg);
            if (!result) return false;

            // Found starts true and turns false only when the returned PIC text contains "does not
            // exist"; RFID and NLISID are replaced by any values returned.
            Found = true;
            for (int i = 0; i < ret_val.Length; i += 2)
            {
                switch (ret_val[i].ToLower())
                {
                    case "pic":
                        PIC = ret_val[i + 1];
                        break;
                    case "rfid":
                        RFID = ret_val[i + 1];
                        break;
                    case "nlis_id":
                        NLISID = ret_val[i + 1];
                        break;
                    case "eu_status":
                        EU = ret_val[i + 1];
                        break;

                }
            }
            if (PIC.Contains("does not exist")) Found = false;
            return true;
        }

        /// <summary>
        /// Holds one held row's kill date and validation strings for the summary lines in
        /// UploadExpFile.
        /// </summary>
        private sealed class Validation
        {
            public string KillDate;
            public string Client;
            public string Server;

            /// <summary>
            /// Takes entries containing lowercase "error" from both columns and keeps the message
            /// after the pipe. Each such entry must contain "=" and "|". Example: "PIC=error|Bad"
            /// on date K gives "K,Bad".
            /// </summary>
            public IEnumerable<string> Split()
            {
                var validations = new List<string>();
                validations.AddRange(Client.Split(',')
                    .Where(s => s.IndexOf("error") != -1)
                    .Select(s => s.Split('=')[1].Split('|')[1]));
                validations.AddRange(Server.Split(',')
                    .Where(s => s.IndexOf("error") != -1)
                    .Select(s => s.Split('=')[1].Split('|')[1]));
                return validations.Select(s => string.Format("{0},{1}", KillDate, s));
            }
        };
    };
};
