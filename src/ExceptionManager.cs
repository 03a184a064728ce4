/*
 * Keeps a local Access database of device and PIC exceptions and their test details in step with a
 * remote NLIS service, and looks exceptions up either in that cache or live through a SOAP
 * request. Lookups build SQL text over the DeviceExceptions, PICExceptions and TestDetails tables
 * through a StorageManager, then fill each ExceptionDetails from TestDetails. Cache refreshes go
 * through RetrieveExceptions, which either downloads one comma-separated stream file or makes
 * separate SOAP calls for device, PIC and description data, clears tables on a full reload,
 * upserts each record and then purges closed or removed rows. The last-update dates live in a
 * single Activity row and decide whether a refresh is due. Failures go through StoreError, which
 * leaves the message in LastError and makes the calling method return false.
 */
using System;
using Net.Common;
using System.IO;
using System.Windows.Forms;
using System.Data;

namespace NLISConnect
{
    /// <summary>
    /// Interface to NLIS
    /// </summary>
    class ExceptionManager
    {
        #region Storage

        /// <summary>
        /// Every query in the class goes through this object; on failure its LastError is copied
        /// into _lastError.
        /// </summary>
        private StorageManager _storage;
        private LogManager _log;
        /// <summary>
        /// Builds the SOAP request bodies that are passed to NLISCommon.RetrieveNLISSoap.
        /// </summary>
        private SoapManager _soap = new SoapManager();
        /// <summary>
        /// Shared settings instance supplying credentials, URLs, paths and mode flags; it is read
        /// at each call, so most setting changes apply without building a new manager.
        /// </summary>
        private UserSettings _settings = UserSettings.Instance;
        /// <summary>
        /// Message of the most recent failure, exposed through LastError; success does not clear
        /// it, so it may hold an older message.
        /// </summary>
        private string _lastError = "";
        /// <summary>
        /// Relative path, appended to the factory file location when logging is switched on.
        /// </summary>
        public const string LogName = "logs/ExceptionManager.log";
        /// <summary>
        /// Read once in the constructor; changing the setting later has no effect on an existing
        /// instance.
        /// </summary>
        private bool _doLogging = false;


        #endregion

        public ExceptionManager()
        {
            // The file name is appended directly to DatabaseLocation, so that setting must already
            // end with a path separator.
            _storage = new StorageManager(_settings.CurrentSettings.DatabaseLocation + "nlis-Exceptions.mdb",
                _settings.CurrentSettings.ConnectionString,_settings.FactorySettings.FileLocation);

            _doLogging = _settings.CurrentSettings.ExceptionsManagerLogging;
            if (_doLogging)
            {
                // The log is only created when logging is enabled; otherwise _log stays null and
                // the storage gets no log.
                _log = new LogManager(_settings.FactorySettings.FileLocation + LogName);
                _storage.SetLog(_log, true);
            }
        }
        
        /// <summary>
        /// Close DB connections
        /// </summary>
        public void Close()
        {
            // Any exception from closing is swallowed, so Close can be called even when no
            // connection was opened.
            try
            {
                _storage.CloseConnection();
            }
            catch
            {}
        }

        #region Exception Lookup
        /// <summary>
        /// Returns the TestDetails rows for one program and exception code, matching rows whose
        /// StateCode and ProcType are either the wildcard '*' or the current processor's values;
        /// returns null after storing the error when the query fails. Rows written by
        /// UpdateExceptionDetails carry '*' in both columns, so they match any processor.
        /// </summary>
        public OleObject GetExceptionDetails(ExceptionDetails ED)
        {
            // The configured state is converted to its code so it can be compared with the
            // StateCode column.
            string StateCode = Util.StateToCode(_settings.CurrentSettings.ProcState);
            string ProcType = _settings.CurrentSettings.ProcType;
            

            // Every value goes through SqlText, which doubles single quotes, so a value such as
            // O'Neil is written as O''Neil inside the quoted literal.
            string q = "select * from TestDetails where (StateCode = '*' or StateCode = '" + SqlText(StateCode) + "') and (ProcType = '*' or ProcType = '" + SqlText(ProcType) +
                    "') and ProgramCode = '" + SqlText(ED.program) + "' and ExceptionCode =  '" + SqlText(ED.eCode) + "'";

            OleObject O = _storage.RunQuery(q);
            if (O == null)
            {
                StoreError("Get Exception Details");
                return null;
            }
            else
                return O;            
        }

        /// <summary>
        /// Flat wrapper over the ExceptionLookup overload: it joins each field of the found
        /// exceptions with '|' in the same order, so the nth item of every out string belongs to
        /// the same exception. Example: two exceptions with codes A1 and B2, the first critical,
        /// give ECode "A1|B2" and Critical "Y|N".
        /// </summary>
        public bool GetException(ref string RFID, ref string NLISID,ref string PIC,out string ECode, out string Program,
            out string ShortDesc, out string Instructions,out string Critical)
        {
            // Out parameters must be assigned before the early return below.
            ECode = "";
            Program = "";
            ShortDesc = "";
            Instructions = "";
            Critical = "";

            ExceptionLookup EL = new ExceptionLookup(RFID,NLISID,PIC);
            
            if (!GetException(ref EL))
                return false;

            // On success the three ref identifiers are emptied rather than echoed back, so a
            // caller needing them must keep its own copy before the call.
            RFID = "";
            NLISID = "";
            PIC = "";
            ECode = "";
            Program = "";
            ShortDesc = "";
            Instructions = "";
            Critical = "";

            
            for (int i = 0; i < EL.exceptions.Count;i++)
            {
                ExceptionDetails ED = EL.exceptions[i];
                // No separator before the first item; with no exceptions found every output is an
                // empty string and the method still returns true.
                string sep = i == 0 ? "" : "|";
                ECode += sep + ED.eCode;
                Program += sep + ED.program;
                ShortDesc += sep + ED.shortDesc;
                Instructions += sep + ED.instructions;
                Critical += sep + (ED.critical ? "Y" : "N");                
            }
                
            return true;
        }

        /// <summary>
        /// Number of rows in DeviceExceptions; on query failure Count stays 0 and the stored error
        /// is returned as false.
        /// </summary>
        public bool GetExceptionCountByID(out int Count)
        {
            string q = "SELECT count(ID) from DeviceExceptions";

            OleObject O = null;
            Count = 0;
            O = _storage.RunQuery(q);
            if (O == null)
                return StoreError("Get Device Exceptions Count");

            // count(ID) yields one row with one column, which is parsed through its string form.
            Count = int.Parse(O.DataSet.Tables[0].Rows[0][0].ToString());
            return true;
        }
        /// <summary>
        /// Same as the device count, for the PICExceptions table.
        /// </summary>
        public bool GetExceptionCountByPIC(out int Count)
        {
            string q = "SELECT count(ID) from PICExceptions";

            OleObject O = null;
            Count = 0;
            O = _storage.RunQuery(q);
            if (O == null)
                return StoreError("Get PIC Exceptions Count");

            Count = int.Parse(O.DataSet.Tables[0].Rows[0][0].ToString());
            return true;
        }

        /// <summary>
        /// With UseDBLookup set, the lookup is sent live to the service instead of the cache.
        /// Otherwise three cached searches run in order (device by RFID, device by NLIS ID, then
        /// PIC), each appending valid exceptions to el.exceptions; the first query failure stops
        /// the rest. A device stored under both identifiers is matched by both searches, so its
        /// rows can be added twice.
        /// </summary>
        public bool GetException(ref ExceptionLookup el)
        {
            if (_settings.CurrentSettings.UseDBLookup)
                return RetrieveSingleException(ref el);

            string q = "";

            // Identifiers are trimmed first; an empty identifier searches for rows whose column is
            // empty.
            q = "from DeviceExceptions where RFIdentity = '" + SqlText(el.rfid.Trim()) + "'";
            if (!FindException(q, ref el))
                return false;

            q = "from DeviceExceptions where NLISIdentity = '" + SqlText(el.nlisid.Trim()) + "'";
            if (!FindException(q, ref el))
                return false;

            // FindException prefixes this tail with "select * ", so the leading space only adds
            // whitespace.
            q = " from PICExceptions where PIC = '" + SqlText(el.pic.Trim()) + "'";
            if (!FindException(q, ref el))
                return false;

            return true;
        }

        /// <summary>
        /// Private function - see GetException above
        /// </summary>
        private bool FindException(string Query, ref ExceptionLookup EL)
        {
            // Query is only the from/where tail. Each matching row becomes an ExceptionDetails, is
            // checked with IsValidException and is kept only when it applies. When the list is not
            // empty, details are then reloaded for the whole list, including exceptions added by
            // earlier searches.
            string Search = "select * ";
            OleObject o = _storage.RunQuery(Search + Query);
            if (o == null)
                return StoreError("Find Exception");

            // No matching rows counts as success with nothing added.
            if (o.DataSet.Tables[0].Rows.Count == 0)
                return true;

            for (int i = 0; i < o.DataSet.Tables[0].Rows.Count; i++)
            {
                bool IsValid = false;

                ExceptionDetails ED = new ExceptionDetails(o.DataSet.Tables[0].Rows[i]);
                if (!IsValidException(ED, out IsValid))
                    return false;

                if (IsValid)
                    EL.exceptions.Add(ED);
            }

            if (EL.exceptions.Count > 0)
            {
                if (!GetExceptionDetails(ref EL))
                    return false;
            }

            return true;
        }

        /// <summary>
        /// Live lookup against the service. It checks the user details, refreshes the cached
        /// descriptions when they are over a day old so that validity checks can find TestDetails
        /// rows for the returned codes, then sends credentials, one device identifier and the PIC.
        /// The reply Results is a flat array of name/value pairs: name at even index, value at the
        /// next one.
        /// </summary>
        public bool RetrieveSingleException(ref ExceptionLookup El)
        {
            NLISCommon NComm = new NLISCommon();

            if (!NComm.CheckUserDetails())
                return false;

            // Refresh decriptions every day            
            if (LastExceptionDescriptionsDate < DateTime.Now.AddDays(-1))
                if (!RetrieveExceptionDetailsXML())
                    return false;

            string Address = _settings.CurrentSettings.NLISAddress;
            string[] Values = new string[4];

            Values[0] = _settings.CurrentSettings.UserName;
            Values[1] = _settings.CurrentSettings.PassWord;
            Values[2] = El.rfid;

            // The NLIS ID, when present, replaces the RFID as the device identifier sent.
            if (El.nlisid.Length > 0)
                Values[2] = El.nlisid;
            Values[3] = El.pic;
            string[] Results;
            string DialogTitle = "Check Exceptions";

            bool Retcode = NComm.RetrieveNLISSoap(_soap.GetSoapAttachmentExceptions(Values), _settings.FactorySettings.UploadURL,out Results, DialogTitle);

            if (!Retcode)
                return false;

            int Found = 0;
            // Results is walked in pairs; Results[i + 1] is read for each recognised name.
            for (int i = 0; i < Results.Length; i+=2)
            {
                string Result = Results[i];

                switch (Result.ToLower())
                {
                    case "pic":
                        El.pic = Results[i + 1];
                        break;
                    case "rfid":
                        El.rfid = Results[i + 1];
                        break;
                    case "nlisid":
                        El.nlisid = Results[i + 1];
                        break;
                    case "picstatuses":
                    case "devicestatuses":
                        string r = Results[i + 1];
                        // Relies on a "pic" pair appearing earlier in Results with a "does not
                        // exist" message. A fixed critical NotOnDB exception is then built and
                        // saved to TestDetails, so later detail lookups for it find this text. It
                        // is added to the list only when the status value contains a single quote
                        // after its first character.
                        if (El.pic.ToLower().Contains("does not exist"))
                        {
                            ExceptionDetails ex1 = new ExceptionDetails("NotOnDB", "NotOnDB");
                            int oracleErrorStart = r.IndexOf('\'');

                            if (oracleErrorStart > 0)
                            {
                                int oracleErrorEnd = r.IndexOf('\'', oracleErrorStart + 1);
                                string oe = r.Substring(oracleErrorStart + 1, oracleErrorEnd - oracleErrorStart - 1);
                                El.exceptions.Add(ex1);                                
                            }
                            ex1.shortDesc = "Device not found";
                            ex1.instructions = "The Device is not on the NLIS Database";
                            ex1.critical = true;
                            if (!UpdateExceptionDetails(ex1))
                                return false;
                            Found++;
                            
                        }
                        
                        r = Results[i + 1];

                        // Status values in brackets are flattened: spaces removed, "][" turned
                        // into commas, brackets dropped, then split and read in pairs. Example:
                        // "[X, Y][Z, W]" becomes "X,Y,Z,W", giving the pairs (X, Y) and (Z, W).
                        if (r.Contains("["))
                        {
                            r = r.Replace(" ", "");
                            r = r.Replace("][", ",");
                            r = r.Replace("[", "");
                            r = r.Replace("]", "");
                            string[] Statuses = r.Split(',');

                            for (int s = 0; s < Statuses.Length; s += 2)
                            {
                                ExceptionDetails ex = new ExceptionDetails(Statuses[s + 1], Util.RemoveSeparators(Statuses[s]));
                                // Each status is added to the list whatever its validity; IsValid
                                // only affects the Found count.
                                El.exceptions.Add(ex);
                                bool IsValid = false;

                                if (!IsValidException(ex, out IsValid))
                                    return false;

                                if (IsValid)
                                {                                    
                                    Found++;
                                }
                            }
                        }
                        break;
                }
            }
            return true;
        }


        /// <summary>
        /// The return value reports a query failure, while IsValid says whether the exception
        /// applies. A blank program or code, or instructions equal to "not applicable" in any case,
        /// give IsValid false without failure. A pair missing from TestDetails counts as valid,
        /// because GetExceptionDetails then fills its "Hold body" defaults.
        /// </summary>
        private bool IsValidException(ExceptionDetails ED, out bool IsValid)
        {
            IsValid = false;
            if (ED.program.Length == 0 || ED.eCode.Length == 0)
                return true;    // may not be valid

            // Fills ED from TestDetails before the instructions are checked.
            if (!GetExceptionDetails(ref ED))
                return false;

            if (string.Compare(ED.instructions,"not applicable",true ) == 0)
                return true;    // may be invalid

            IsValid = true;
            return true;
        }

        #endregion

        #region Exceptions Cache

        /// <summary>
        /// Passing MinValue for both dates requests a full reload: tables are cleared and
        /// everything is downloaded again.
        /// </summary>
        public bool ReloadExceptions()
        {
            if (!RetrieveExceptions(DateTime.MinValue, DateTime.MinValue))
                return false;
            return true;
        }

        /// <summary>
        /// Does nothing when all three stored dates are today; otherwise downloads changes since
        /// the stored device and PIC dates.
        /// </summary>
        public bool RefreshExceptions()
        {
            if (!RefreshRequired())
                return true;

            if (!RetrieveExceptions(LastDeviceExceptionsDate, LastPICExceptionsDate))
                return false;
            return true;
        }

        /// <summary>
        /// A refresh is due when any one of the three stored dates falls before today.
        /// </summary>
        public bool RefreshRequired()
        {
            if (!RefreshRequired(LastDeviceExceptionsDate) && !RefreshRequired(LastPICExceptionsDate) && !RefreshRequired(LastExceptionDescriptionsDate))
                return false;

            return true;
            
        }
        public bool RefreshRequired(DateTime Date)
        {
            // Calendar days are compared as yyyyMMdd integers, so time of day is ignored: an
            // update late yesterday gives a smaller number than any time today, and MinValue gives
            // 10101, which is always older.
            int MaxDate = Convert.ToInt32(Date.ToString("yyyyMMdd"));
            int Today = Convert.ToInt32(DateTime.Now.ToString("yyyyMMdd"));

            if (MaxDate >= Today)
                return false;

            return true;
        }
        /// <summary>
        /// True when either the device or PIC date is older than MaxExceptionRetrieveDays days
        /// back; with 30, a device date 31 days old forces a reload. The descriptions date is not
        /// considered.
        /// </summary>
        public bool ReloadRequired()
        {
            int MaxExceptionRetrieveDays = _settings.CurrentSettings.MaxExceptionRetrieveDays;
            int DeviceDate = Convert.ToInt32(LastDeviceExceptionsDate.ToString("yyyyMMdd"));
            int PICDate = Convert.ToInt32(LastPICExceptionsDate.ToString("yyyyMMdd"));
            int MaxDate = Convert.ToInt32(DateTime.Now.AddDays(-MaxExceptionRetrieveDays).ToString("yyyyMMdd"));
            if (DeviceDate >= MaxDate && 
                        PICDate >= MaxDate)
                return false;
            
            return true;
        }

        /// <summary>
        /// Upserts one program/code pair into TestDetails; a blank code is skipped as success. If
        /// no row matches, a bare row holding only code and program is inserted, then every column
        /// is set by the update. The loop body runs once: a null result returns at once and any
        /// other result ends the loop.
        /// </summary>
        public bool UpdateExceptionDetails(ExceptionDetails ED)
        {
            if (ED.eCode.Trim().Length == 0)
                return true;

            bool ret = false;
            string q = "";
            OleObject o = null;
            int i = 0;

            while (o == null)
            {
                o = GetExceptionDetails(ED);
                if (o == null)
                    return false;
                if (o.DataSet.Tables[0].Rows.Count == 0)
                {
                    q = "insert into TestDetails (ExceptionCode,ProgramCode)values ('" + SqlText(ED.eCode) + "','" + SqlText(ED.program) + "')";
                    ret = _storage.RunNonQuery(q);
                    if (!ret)
                        return StoreError("Store Exception Test Details");
                }
                i++;
                if (i > 2)
                {
                    _lastError = "Cannot Create Exception Test Details";
                    return false;
                }
            }

            // Defaults: a blank sample size becomes "0" and a blank sample type becomes "I"; the
            // size is written to both RequiredTests and ActualTests.
            string critical = ED.critical ? "Y" : "N";
            string repts = ED.reportable ? "Y" : "N";
            string size = ED.sampleSize.Length == 0 ? "0" : ED.sampleSize;
            string stype = ED.sampleType.Length == 0 ? "I" : ED.sampleType;
            // The Instructions column is only written when instructions are non-empty, so an empty
            // value keeps what is already stored. StateCode and ProcType are set to '*' so the row
            // matches any processor in lookups.
            q = "Update TestDetails set ShortDescription = " + _storage.StringWrap(ED.shortDesc) + "," +
                (ED.instructions.Length > 0 ? "Instructions = " + _storage.StringWrap(ED.instructions) + "," : "") +
                "Reportable = '" + repts + "'," +
                    "SampleType = '" + SqlText(stype) + "',RequiredTests = '" + SqlText(size) + "'," +
                    "ActualTests = '" + SqlText(size) + "',StateCode = '*',ProcType = '*',Critical = '" + critical + "' " +
                    " where ExceptionCode = '" + SqlText(ED.eCode) + "' and programCode='" + SqlText(ED.program) + "'";

            ret = _storage.RunNonQuery(q);
            if (!ret)
                return StoreError("Store Exception Test Details");

            return true;
        }

        /// <summary>
        /// Fills each entry through the ref overload and stores it back at the same index; the
        /// first failure stops the loop, leaving later entries as they were.
        /// </summary>
        public bool GetExceptionDetails(ref ExceptionLookup EL)
        {
            for (int i = 0; i < EL.exceptions.Count; i++)
            {
                ExceptionDetails ED = EL.exceptions[i];
                if (!GetExceptionDetails(ref ED))
                    return false;

                EL.exceptions[i] = ED;
            }
            return true;
        }

        /// <summary>
        /// Fills ED from the first matching TestDetails row. When none exists it fills cautious
        /// defaults (critical, reportable, hold-body instructions, light "R") and records the
        /// message in _lastError, but still returns true.
        /// </summary>
        public bool GetExceptionDetails(ref ExceptionDetails ED)
        {
            OleObject o = GetExceptionDetails(ED);
            if (o == null)
                return false;

            if (o.DataSet.Tables[0].Rows.Count == 0)
            {
                ED.instructions = "Hold body and check with NLIS";
                ED.shortDesc = "No instructions found for " + ED.program + "/" + ED.eCode + ". Hold body and check with NLIS for further information.";
                _lastError = ED.eCode + "/" + ED.program + " Not found in TestDetails";
                ED.critical = true;
                ED.reportable = true;
                ED.residual = false;
                ED.sampleSize = "0";
                ED.sampleType = "I";
                ED.lightString = "R";
                return true;
            }

            


            // When both a wildcard row and a specific row match, the first row the query returns
            // is used; the query sets no order.
            DataRow R = o.DataSet.Tables[0].Rows[0];
            ED.shortDesc = Util.RemoveSeparators(R["ShortDescription"].ToString());
            ED.instructions = Util.RemoveSeparators(R["Instructions"].ToString());
            ED.critical = string.Compare(R["Critical"].ToString(), "Y", true) == 0;
            ED.reportable = string.Compare(R["Reportable"].ToString(), "Y", true) == 0;
            ED.residual = string.Compare(R["Residual"].ToString(), "Y", true) == 0;
            ED.sampleSize = R["RequiredTests"].ToString();
            ED.sampleType = R["SampleType"].ToString();
            // The light string is "I" when the sample type is i in any case, plus "R" when
            // critical; type "I" and critical give "IR", any other type and not critical give "".
            ED.lightString = ED.sampleType.ToLower() == "i" ? "I" : "";
            ED.lightString += ED.critical ? "R" : "";
            return true;
        }
        /// <summary>
        /// Both dates at MinValue means a full reload. Stream mode hands the whole job to
        /// RetrieveExceptionsStream. Otherwise each of the three downloads runs when its stored
        /// date is before today or on a full reload, stopping at the first failure, so later
        /// downloads are skipped and their stored dates stay as they were.
        /// </summary>
        public bool RetrieveExceptions(DateTime DeviceDate, DateTime PICDate)
        {
            NLISCommon NComm = new NLISCommon();

            if (!NComm.CheckUserDetails())
                return false;

            if (_settings.CurrentSettings.ExceptionDownloadStreamMode)
                return RetrieveExceptionsStream(DeviceDate, PICDate);

            bool Retcode = true;
            bool doall = false;

            if (DeviceDate == DateTime.MinValue && PICDate == DateTime.MinValue)
                doall = true;

            // The check uses the stored date, while the date passed in is what the download asks
            // changes from.
            if (RefreshRequired(LastDeviceExceptionsDate) || doall)
            {
                Retcode = RetrieveDeviceExceptionsXML(DeviceDate);
                if (!Retcode)
                    return false;
            }
            if (RefreshRequired(LastPICExceptionsDate) || doall)
            {
                Retcode = RetrievePICExceptionsXML(PICDate);
                if (!Retcode)
                    return false;
            }

            if (RefreshRequired(LastExceptionDescriptionsDate) || doall)
            {
                Retcode = RetrieveExceptionDetailsXML();
                if (!Retcode)
                    return false;
            }
            return true;
        }

        /// <summary>
        /// Downloads a file of comma-separated lines tagged &lt;A&gt; (device), &lt;P&gt; (PIC) or
        /// &lt;T&gt; (test details). A MinValue DeviceDate means a full device reload and a
        /// MinValue PICDate a full PIC reload; either one selects the full-stream URL. Otherwise
        /// the incremental URL gets DeviceDate appended as ddMMyyyy. After success all three stored
        /// dates are set to now.
        /// </summary>
        private bool RetrieveExceptionsStream(DateTime DeviceDate, DateTime PICDate)
        {
            bool DoAll = DeviceDate == DateTime.MinValue;
            bool doPIC = PICDate == DateTime.MinValue;
            NLISCommon NComm = new NLISCommon();
            string[] Values = new string[3];

            Values[0] = _settings.CurrentSettings.UserName;
            Values[1] = _settings.CurrentSettings.PassWord;
            Values[2] = _settings.CurrentSettings.PIC;

            // Only DeviceDate is used for the incremental address; PICDate only decides whether
            // the PIC table is reloaded.
            string Date = DeviceDate.ToString("ddMMyyyy");
            string DialogTitle = DoAll || doPIC ? "Reload Exceptions (Stream)" : "Retrieve Exceptions (Stream)";
            string Address = DoAll || doPIC ? _settings.FactorySettings.ExceptionDownloadFullStreamURL :
                _settings.FactorySettings.ExceptionDownloadStreamURL + Date;
            string FileName = "";

            bool Retcode = NComm.RetrieveNLIS(Address, out FileName, DialogTitle, false);
            if (!Retcode)
                return false;

            // Tables are cleared only after the download succeeded, so a failed download leaves
            // the cache as it was.
            Retcode = ClearExceptionTables(DoAll, doPIC, DialogTitle);
            if (!Retcode)
                return Retcode;

            string[] Lines = File.ReadAllLines(FileName);

            if (Global.ShowDialog)
                StatusPanel.Label = "Updating Exceptions (Stream)...";

            // Progress is updated every 100 lines, and DoEvents keeps the window responsive during
            // long loads.
            for (int i = 0; i < Lines.Length; i++)
            {
                if (Global.ShowDialog && i % 100 == 0)
                {
                    StatusPanel.SetProgress(Lines.Length, i);
                    Application.DoEvents();
                }
                string line = Lines[i].Trim();
                if (line == null) break;
                // Lines under three characters are skipped, and lines with any other tag are
                // ignored.
                if (line.Length < 3) continue;
                string[] parts = line.Split(',');
                Retcode = true;
                switch (parts[0].ToUpper())
                {
                    case "<A>":
                        // <A> fields: 1 is the NLIS ID, 2 the RFID, 3 the status, 4 the program;
                        // at least five fields are needed. On a full reload FastLoad skips the
                        // existence check, since the table was just cleared.
                        Retcode = UpdateDeviceException(parts[2], parts[1], parts[3], parts[4], DoAll);
                        break;

                    case "<P>":
                        // <P> fields: 1 is the PIC, 3 the status, 4 the program; field 2 is not
                        // read.
                        Retcode = UpdatePICException(parts[1], parts[3], parts[4], doPIC);
                        break;

                    case "<T>":
                        // <T> lines need at least eleven fields; the twelfth, instructions, is
                        // optional, and all values are upper-cased. Empty instructions leave the
                        // stored instructions unchanged.
                        ExceptionDetails ED = new ExceptionDetails();
                        ED.program = parts[1].Trim().ToUpper();
                        ED.eCode = parts[2].Trim().ToUpper();
                        ED.sampleSize = parts[5].Trim().ToUpper();
                        ED.sampleType = parts[6].Trim().ToUpper();
                        ED.reportable = parts[7].Trim().ToUpper() == "Y";
                        ED.critical = parts[8].Trim().ToUpper() == "Y";
                        ED.residual = parts[9].Trim().ToUpper() == "Y";
                        ED.shortDesc = parts[10].Trim().ToUpper();
                        ED.instructions = "";
                        if (parts.Length > 11)
                            ED.instructions = parts[11].Trim().ToUpper();
                        Retcode = UpdateExceptionDetails(ED);
                        break;
                }
                if (!Retcode)
                    return false;
            }

            // Closed and removed rows are purged from both tables after all lines are applied.
            if (!RemoveDeletedExceptions(true, true,DialogTitle))
                return false;
            _storage.GetOpenConnection().Close();
            // The dates are written only after every line and the purge succeeded, so a failure
            // leaves the next refresh asking from the old dates.
            LastDeviceExceptionsDate = DateTime.Now;
            LastExceptionDescriptionsDate = DateTime.Now;
            LastPICExceptionsDate = DateTime.Now;

            return true;
        }

        /// <summary>
        /// Deletes rows with status 'C' from the chosen tables, along with PIC rows whose Setting
        /// is 'Removed' and device rows whose Setting is 'OFF'. The PIC table is handled first, and
        /// a failure there stops the device delete.
        /// </summary>
        private bool RemoveDeletedExceptions(bool DoDevices, bool DoPICS,string DialogTitle)
        {
            string Query = "";

            if (Global.ShowDialog)
                StatusPanel.Label = "Removing deleted Exceptions...";

            if (DoPICS)
            {
                Query = "DELETE FROM PICExceptions Where ExceptionStatus = 'C' or Setting = 'Removed'";
                if (!_storage.RunDeleteQuery(Query))
                    return StoreError(DialogTitle);
            }

            if (DoDevices)
            {
                Query = "DELETE FROM DeviceExceptions Where ExceptionStatus = 'C' or Setting = 'OFF'";
                if (!_storage.RunDeleteQuery(Query))
                    return StoreError(DialogTitle);
            }

            if (Global.ShowDialog)
                StatusPanel.Finish();

            return true;
        }
        /// <summary>
        /// The reply is a flat name/value list grouped per device. An "nlisid" entry starts a
        /// device and resets every field; rfid, statuscode, programcode and changedate are
        /// collected; each "setting" entry closes one status and writes it, resetting status,
        /// program and setting but keeping the identifiers, so one device can carry several
        /// statuses. A first pass counts the devices to size the progress bar.
        /// </summary>
        private bool RetrieveDeviceExceptionsXML(DateTime DeviceDate)
        {
            bool DoAll = DeviceDate == DateTime.MinValue;

            // A full reload asks for everything since the configured MinExceptionDate.
            if (DoAll)
                DeviceDate = _settings.FactorySettings.MinExceptionDate;

            int DevicesFound = 0;
            int DeviceCount = 0;
            string RFID = "";
            string NLISID = "";
            string Exception = "";
            string Program = "";
            string ChangeDate = "";
            string Setting = "";
            NLISCommon NComm = new NLISCommon();

            string[] Values = new string[3];

            Values[0] = _settings.CurrentSettings.UserName;
            Values[1] = _settings.CurrentSettings.PassWord;
            // The from-date is sent as yyyyMMdd.
            Values[2] = DeviceDate.ToString("yyyyMMdd");

            string[] Results;
            string DialogTitle = DoAll ? "Reload Device Exceptions" : "Refresh Device Exceptions ";
            bool Retcode = NComm.RetrieveNLISSoap(_soap.GetSoapAttachmentDeviceExceptionsXML(Values), _settings.FactorySettings.UploadURL, out Results, DialogTitle);
            
            if (!Retcode)
                return false;

            // Only a full reload clears the device table, and only after the download succeeded.
            Retcode = ClearExceptionTables(DoAll, false, DialogTitle);
            if (!Retcode)
                return Retcode;

            for (int i = 0; i < Results.Length; i += 2)
            {
                if (string.Compare(Results[i], "nlisid", true) == 0)
                    DevicesFound++;
            }

            if (Global.ShowDialog)
                StatusPanel.Label = "Updating Device Exceptions...";
            for (int i = 0; i < Results.Length; i += 2)
            {
                switch (Results[i].ToLower())
                {
                    case "nlisid":
                        NLISID = Results[i + 1];
                        RFID = "";
                        Exception = "";
                        Program = "";
                        ChangeDate = "";
                        Setting = "";
                        DeviceCount++;
                        if (Global.ShowDialog && DeviceCount % 10 == 0)
                        {
                            StatusPanel.SetProgress(DevicesFound, DeviceCount);
                            Application.DoEvents();
                        }
                        break;
                    case "rfid":
                        RFID = Results[i + 1];
                        break;
                    case "statuscode":
                        Exception = Results[i + 1];
                        break;
                    case "programcode":
                        Program = Results[i + 1];
                        break;
                    case "changedate":
                        ChangeDate = Results[i + 1];
                        break;
                    case "setting":
                        Setting = Results[i + 1];
                        // The overload taking Setting is used here; its key includes the status
                        // and it only rewrites a row when the setting differs.
                        Retcode = UpdateDeviceException(RFID, NLISID, Exception, Program, DoAll,Setting);
                        if (!Retcode)
                            return StoreError(DialogTitle);
                        Exception = "";
                        Program = "";
                        Setting = "";
                        break;
                }
            }
            // Only the device table is purged here, and the result of the purge does not change
            // the return value.
            RemoveDeletedExceptions(true, false, DialogTitle);
            _storage.GetOpenConnection().Close();

            LastDeviceExceptionsDate = DateTime.Now;
            return true;
        }
        /// <summary>
        /// Same pairing scheme as the device download, keyed by "pic" entries. A "datechanged"
        /// entry closes each status and triggers the write, so statuscode and programcode must come
        /// before it for the same PIC.
        /// </summary>
        private bool RetrievePICExceptionsXML(DateTime PICDate)
        {
            int PICCount = 0;
            int PICFound = 0;
            string PIC = "";
            string Exception = "";
            string Program = "";
            string ChangeDate = "";
            string Setting = "";

            bool DoAll = PICDate == DateTime.MinValue;
            if (DoAll)
                PICDate = _settings.FactorySettings.MinExceptionDate;

            NLISCommon NComm = new NLISCommon();

            string[] Values = new string[3];

            Values[0] = _settings.CurrentSettings.UserName;
            Values[1] = _settings.CurrentSettings.PassWord;
            Values[2] = PICDate.ToString("yyyyMMdd");

            string[] Results;
            string DialogTitle = DoAll ? "Reload PIC Exceptions" : "Refresh PIC Exceptions ";
            bool Retcode = NComm.RetrieveNLISSoap(_soap.GetSoapAttachmentPICExceptionsXML(Values), _settings.FactorySettings.UploadURL,out Results, DialogTitle);
            if (!Retcode)
                return false;

            Retcode = ClearExceptionTables(false, DoAll, DialogTitle);
            if (!Retcode)
                return Retcode;

            for (int i = 0; i < Results.Length; i += 2)
            {
                if (string.Compare(Results[i], "PIC", true) == 0)
                    PICFound++;
            }

            if (Global.ShowDialog)
                StatusPanel.Label = "Updating PIC Exceptions...";

            for (int i = 0; i < Results.Length; i += 2)
            {
                switch (Results[i].ToLower())
                {
                    case "pic":
                        PIC = Results[i + 1];
                        Exception = "";
                        Program = "";
                        Setting = "";
                        ChangeDate = "";
                        PICCount++;
                        if (Global.ShowDialog && PICCount % 10 == 0)
                        {
                            StatusPanel.SetProgress(PICFound, PICCount);
                            Application.DoEvents();
                        }
                        break;
                    case "statuscode":

                        Exception = Results[i + 1];
                        break;
                    case "programcode":

                        Program = Results[i + 1];
                        break;
                    case "setting":
                        Setting = Results[i + 1];
                        break;
                    case "datechanged":
                        ChangeDate = Results[i + 1];
                        Retcode = UpdatePICException(PIC, Exception, Program, DoAll);
                        if (!Retcode)
                            return StoreError(DialogTitle);
                        Exception = "";
                        Program = "";
                        Setting = "";
                        break;
                }
                // Events are pumped after every pair, in addition to the periodic progress update.
                System.Windows.Forms.Application.DoEvents();
            }
            RemoveDeletedExceptions(false, true, DialogTitle);
            _storage.GetOpenConnection().Close();
            LastPICExceptionsDate = DateTime.Now;
            return true;
        }

        /// <summary>
        /// Pairs accumulate into one ExceptionDetails; an "instructions" entry closes the record,
        /// stores it and starts a fresh one, so each record's other fields must arrive before its
        /// instructions, and fields after the last instructions entry are dropped. Critical and
        /// reportable are true when their value starts with "y" in any case.
        /// </summary>
        private bool RetrieveExceptionDetailsXML()
        {
            string[] Values = new string[3];

            Values[0] = _settings.CurrentSettings.UserName;
            Values[1] = _settings.CurrentSettings.PassWord;
           
            string[] Results;
            string DialogTitle = "Refresh Exception Details";

            NLISCommon NComm = new NLISCommon();

            bool Retcode = NComm.RetrieveNLISSoap(_soap.GetSoapAttachmentExceptionDetailsXML(Values), _settings.FactorySettings.UploadURL,out Results, DialogTitle);
            if (!Retcode)
                return false;

            int Details = 0;

            ExceptionDetails ED = new ExceptionDetails();

            for (int i = 0; i < Results.Length; i += 2)
            {

                switch (Results[i].ToLower())
                {
                    case "programcode":
                        ED.program = Results[i + 1];
                        break;
                    case "statuscode":
                        ED.eCode = Results[i + 1];
                        break;
                    case "shortdescriptions":
                        ED.shortDesc = Util.RemoveSeparators(Results[i + 1]);
                        break;
                    case "critical":
                        ED.critical = Results[i + 1].ToLower().StartsWith("y");
                        break;
                    case "reportable":
                        ED.reportable = Results[i + 1].ToLower().StartsWith("y");
                        break;
                    case "sampletype":
                        ED.sampleType = Results[i + 1];
                        break;
                    case "samplesize":
                        ED.sampleSize = Results[i + 1];
                        break;
                    case "instructions":
                        ED.instructions = Util.RemoveSeparators(Results[i + 1]);
                        Details++;
                        if (!UpdateExceptionDetails(ED))
                            return false;
                        ED = new ExceptionDetails();
                        break;
                }
            }
            // The date is set only after every record was stored.
            LastExceptionDescriptionsDate = DateTime.Now;
            return true;
        }

        /// <summary>
        /// Deletes all rows from the chosen tables, devices first; a device delete failure returns
        /// before the PIC table is touched.
        /// </summary>
        private bool ClearExceptionTables(bool ReloadDev, bool reloadPIC, string DialogTitle)
        {
            string Query = "";

            // Delete old devices
            if (ReloadDev)
            {
                if (Global.ShowDialog)
                    StatusPanel.Label = "Deleting Device Exceptions...";

                Query = "DELETE FROM DeviceExceptions";
                if (!_storage.RunDeleteQuery(Query))
                    return StoreError(DialogTitle);

                if (Global.ShowDialog)
                {
                    StatusPanel.Finish();
                    Application.DoEvents();
                }
            }

            // Delete old PIC definitions
            if (reloadPIC)
            {
                if (Global.ShowDialog)
                    StatusPanel.Label = "Deleting PIC Exceptions...";

                Query = "DELETE FROM PICExceptions";
                if (!_storage.RunDeleteQuery(Query))
                    return StoreError(DialogTitle);

                if (Global.ShowDialog)
                {
                    StatusPanel.Finish();
                    Application.DoEvents();
                }
            }
            return true;
        }

        /// <summary>
        /// Matches on RFID, NLIS ID, program and status. When a row exists, nothing is written if
        /// its Setting already equals the new one in any case; otherwise the row is updated through
        /// the storage. With no row, or with FastLoad set, a new row is inserted.
        /// </summary>
        private bool UpdateDeviceException(string RFID, string NLISID, string Status, string Program, bool FastLoad, string Setting)
        {
            string NLIS = NLISID.Trim().ToUpper();
            string RFI = RFID.Trim().ToUpper();
            string Stat = Status.Trim().ToUpper();
            string Prog = Program.Trim().ToUpper();
            string Set = Setting.Trim().ToUpper();

            string Query = "select * from DeviceExceptions where RFIdentity = '" + SqlText(RFI) + "' and NLISIdentity = '" + SqlText(NLIS) + "' and programCode = '"
                + SqlText(Prog) + "' and ExceptionStatus = '" + SqlText(Stat) + "'";
            Net.Common.OleObject o;

            if (!FastLoad)
            {
                o = _storage.RunQuery(Query);
                if (o == null)
                    return StoreError("Update Device Exception");

                if (o.DataSet.Tables[0].Rows.Count > 0)
                {
                    DataRow row = o.DataSet.Tables[0].Rows[0];

                    // An equal setting means the stored row is already current.
                    if (string.Compare(row["Setting"].ToString(), Set, true) == 0)
                        return true; // update not required 

                    // Update existing record
                    row["ExceptionStatus"] = Stat;
                    row["Setting"] = Set;
                    if (!_storage.Update(o))
                        return StoreError("Update Device Exception");
                    return true;
                }
            }


            //  Insert new device
            Query = "insert into DeviceExceptions (RFIdentity,NLISIdentity,ExceptionStatus,ProgramCode,Setting)values ('"
                + SqlText(RFI) + "','" + SqlText(NLIS) + "','" + SqlText(Stat) + "','" + SqlText(Prog) +"','" + SqlText(Setting) +"')";

            bool Retcode = _storage.RunNonQuery(Query);
            if (!Retcode)
                return StoreError("Update Device Exception");

            return true;
        }

        /// <summary>
        /// Matches on RFID, NLIS ID and program only, so one row per device and program is kept and
        /// its status overwritten when it differs. With FastLoad set the lookup is skipped and a
        /// row is always inserted.
        /// </summary>
        private bool UpdateDeviceException(string RFID, string NLISID, string Status, string Program, bool FastLoad)
        {
            string NLIS = NLISID.Trim().ToUpper();
            string RFI = RFID.Trim().ToUpper();
            string Stat = Status.Trim().ToUpper();
            string Prog = Program.Trim().ToUpper();

            string Query = "select * from DeviceExceptions where RFIdentity = '" + SqlText(RFI) + "' and NLISIdentity = '" + SqlText(NLIS) + "' and programCode = '" 
                + SqlText(Prog) + "'";
            Net.Common.OleObject o;

            if (!FastLoad)
            {
                o = _storage.RunQuery(Query);
                if (o == null)
                    return StoreError("Update Device Exception");

                if (o.DataSet.Tables[0].Rows.Count > 0)
                {
                    DataRow row = o.DataSet.Tables[0].Rows[0];

                    if (string.Compare(row["ExceptionStatus"].ToString(), Stat, true) == 0)
                        return true; // update not required 

                    // Update existing activity
                    row["ExceptionStatus"] = Stat;
                    if (!_storage.Update(o))
                        return StoreError("Update Device Exception");
                    return true;
                }
            }


            //  Insert new device
            Query = "insert into DeviceExceptions (RFIdentity,NLISIdentity,ExceptionStatus,ProgramCode)values ('"
                + SqlText(RFI) + "','" + SqlText(NLIS) + "','" + SqlText(Stat) + "','" + SqlText(Prog) + "')";

            bool Retcode = _storage.RunNonQuery(Query);
            if (!Retcode)
                return StoreError("Update Device Exception");

            return true;
        }

        /// <summary>
        /// Matches on PIC and program; an existing row's status is overwritten only when it differs
        /// in more than case. With FastLoad set the lookup is skipped and a row is always inserted.
        /// </summary>
        private bool UpdatePICException(string PIC, string Status, string Program, bool FastLoad)
        {
            string pic = PIC.Trim().ToUpper();
            string Stat = Status.Trim().ToUpper();
            string Prog = Program.Trim().ToUpper();

            string Query = "select * from PICExceptions where pic = '" + SqlText(pic) + "' and programCode = '" + SqlText(Prog) + "'";
            Net.Common.OleObject o;

            if (!FastLoad)
            {
                o = _storage.RunQuery(Query);
                if (o == null)
                    return StoreError("Update PIC Exception");

                if (o.DataSet.Tables[0].Rows.Count > 0)
                {
                    DataRow row = o.DataSet.Tables[0].Rows[0];

                    if (string.Compare(row["ExceptionStatus"].ToString(), Stat, true) == 0)
                        return true; // update not required 

                    // Update existing activity
                    row["ExceptionStatus"] = Stat;
                    if (!_storage.Update(o))
                        return StoreError("Update PIC Exception");
                    return true;
                }
            }

            //  Insert new PIC
            Query = "insert into PICExceptions (PIC,ExceptionStatus,ProgramCode)values ('"
                + SqlText(pic) + "','" + SqlText(Stat) + "','" + SqlText(Prog) + "')";

            bool Retcode = _storage.RunNonQuery(Query);
            if (!Retcode)
                return StoreError("Update PIC Exception");

            return true;
        }

        /// <summary>
        /// Delegates compaction to the storage; on failure the error is reported and copied to
        /// _lastError.
        /// </summary>
        public bool CompactAccessDB()
        {
            if (!_storage.CompactAccessDB())
            {
                _storage.ReportError("Compact/Reapir Database");
                _lastError = _storage.LastError;
                return false;
            }
            return true;
        }

        #endregion

        #region Date Management
        /// <summary>
        /// Stored in Activity.LastDevicesUpdate. MinValue is returned when the date cannot be read,
        /// which makes RefreshRequired true and so forces a download; the setter ignores
        /// SetDBDate's result.
        /// </summary>
        public DateTime LastDeviceExceptionsDate
    {
            get
            {
                DateTime Date;
                return GetDBDate("LastDevicesUpdate", out Date) ? Date : DateTime.MinValue;
            }
            set
            {
                SetDBDate("LastDevicesUpdate", value);
            }
        }
        /// <summary>
        /// Stored in Activity.LastPICsUpdate, with the same MinValue fallback as the device date.
        /// </summary>
        public DateTime LastPICExceptionsDate
        {
            get
            {
                DateTime Date;
                return GetDBDate("LastPICsUpdate", out Date) ? Date : DateTime.MinValue;
            }

            set
            {
                SetDBDate("LastPICsUpdate", value);
            }
        }

        /// <summary>
        /// Stored in Activity.LastDetailsUpdate; RetrieveSingleException also checks it against a
        /// one-day limit.
        /// </summary>
        public DateTime LastExceptionDescriptionsDate
        {
            get
            {
                DateTime Date;
                return GetDBDate("LastDetailsUpdate", out Date) ? Date : DateTime.MinValue;
            }

            set
            {
                SetDBDate("LastDetailsUpdate", value);
            }
        }

        /// <summary>
        /// Reads the first Activity row and parses the first ten characters of the field as
        /// dd/MM/yyyy with the invariant culture. When the table is empty it inserts one row and
        /// returns true with Date at MinValue. A parse failure shows a region settings message and
        /// returns false.
        /// </summary>
        public bool GetDBDate(string FieldName, out DateTime Date)
        {
            Date = DateTime.MinValue;
            string Query = "select top 1 " + FieldName + " from Activity";
            OleObject o = _storage.RunQuery(Query);
            if (o == null)
            {
                _storage.ReportError("Querying Exception Activity");
                _lastError = _storage.LastError;
                return false;
            }
            if (o.DataSet.Tables[0].Rows.Count > 0)
            {
                DataRow row = o.DataSet.Tables[0].Rows[0];
                // The stored text must have at least ten characters, and only the date part is
                // read.
                string reg = row[FieldName].ToString().Substring(0, 10);
                try
                {
                    Date = DateTime.ParseExact(reg, "dd/MM/yyyy",System.Globalization.CultureInfo.InvariantCulture);
                }
                catch
                {
                    Util.MessageBox("The Short Date defined in your Region Settings is Invalid\n\n" + 
                        "Change it to the Australian default of dd/mm/yyyy", "Invalid Region Settings", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    return false;
                }
                
            }
            else // insert new record
            {
                // DateTime.MinValue is concatenated using the current culture's format, so the
                // stored text, and whether it later parses as dd/MM/yyyy, depends on regional
                // settings.
                Query = "insert into Activity (" +
                    "LastDevicesUpdate,LastPICsUpdate,LastDetailsUpdate)values ('" +
                    DateTime.MinValue + "','" +
                    DateTime.MinValue + "','" +
                    DateTime.MinValue + "')";
                bool Retcode = _storage.RunNonQuery(Query);
                if (!Retcode)
                    return StoreError("Creating Exception Activity");
            }
            return true;
        }

        /// <summary>
        /// Calls GetDBDate first so that the Activity row exists, inserting it if needed. It then
        /// writes the date as dd/MM/yyyy text, dropping the time of day, which fits the day-based
        /// refresh checks. It returns false without setting _lastError when the DataSet reports no
        /// changes.
        /// </summary>
        public bool SetDBDate(string FieldName, DateTime Date)
        {
            DateTime dt;
            if (!GetDBDate(FieldName,out dt))
                return false;

            string Query = "select top 1 * from Activity";
            OleObject o = _storage.RunQuery(Query);
            if (o == null)
                return StoreError("Updating Exception Activity");

            if (o.DataSet.Tables[0].Rows.Count > 0)
            {
                DataRow row = o.DataSet.Tables[0].Rows[0];
                row[FieldName] = Date.ToString("dd/MM/yyyy");
                if (!o.DataSet.HasChanges())
                    return false;

                if (!_storage.Update(o))
                    return StoreError("Updating Exception Activity");
            }
            return true;
        #endregion
        }

            /// <summary>
            /// Closes any open status panel, reports the error under the given title and copies the
            /// message; the false result lets callers write "return StoreError(...)".
            /// </summary>
            private bool StoreError(string DialogTitle)
            {
                if (Global.ShowDialog)
                    StatusPanel.Finish();

                _storage.ReportError(DialogTitle);
                _lastError = _storage.LastError;
                return false;
            }

            /// <summary>
            /// Doubles single quotes so the value can sit inside a '...' SQL literal; null comes
            /// back as null, which concatenates as an empty string.
            /// </summary>
            private static string SqlText(string value)
            {
                return value == null ? null : value.Replace("'", "''");
            }

            #region Properties

            /// <summary>
            /// Message from the last failed operation; it is not reset when a later call succeeds.
            /// </summary>
            public string LastError
            {
                get { return _lastError; }
            }
                
            #endregion
        }

}
