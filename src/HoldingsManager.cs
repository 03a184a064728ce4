/*
 * Keeps the local CurrentHoldings table of an Access database in step with NLIS holdings data, and
 * answers lookups against it. Each Retrieve method checks the user details, builds a parameter
 * array from the current settings and has SoapManager produce a request. The request goes to
 * RetrieveHoldings, which posts it, parses the key/value response and inserts new rows. Lookups,
 * counts and purges query the same table through the shared StorageManager. Failures are copied
 * into _lastError, usually through StoreError, and read back through LastError; Close releases the
 * database connection.
 */
using System;
using System.Data;
using System.Windows.Forms;
using Net.Common;

namespace NLISConnect
{
    class HoldingsManager
    {
        #region Public Variables
        /// <summary>
        /// Relative path of the log file; the constructor prefixes it with
        /// FactorySettings.FileLocation.
        /// </summary>
        public const string LogName = "logs/HoldingsManager.log";
        #endregion

        #region Private Variables

        /// <summary>
        /// Shared by every query, insert and delete in this class; its LastError is the source of
        /// most messages copied into _lastError.
        /// </summary>
        private StorageManager _storage;
        private UserSettings _settings;
        private LogManager _log;
        /// <summary>
        /// One SoapManager builds every request attachment sent by the Retrieve methods.
        /// </summary>
        private SoapManager _soap = new SoapManager();
        private bool _doLogging = false;
        /// <summary>
        /// Holds the last failure text. It starts empty and is only ever overwritten, never
        /// cleared, so after a success it may still hold an earlier message.
        /// </summary>
        private string _lastError = "";

        #endregion

        #region Constructor

        public HoldingsManager()
        {
            _settings = UserSettings.Instance;
            // The database file is DatabaseLocation with nlis-Main.mdb appended by plain
            // concatenation, so any separator must already be part of DatabaseLocation.
            _storage = new StorageManager(_settings.CurrentSettings.DatabaseLocation + "nlis-Main.mdb", _settings.CurrentSettings.ConnectionString, _settings.FactorySettings.FileLocation);
            _doLogging = _settings.CurrentSettings.HoldingsManagerLogging;
            // Logging is decided once here; changing HoldingsManagerLogging later has no effect on
            // this instance.
            if (_doLogging)
            {
                _log = new LogManager(_settings.FactorySettings.FileLocation + LogName);
                _storage.SetLog(_log, true);
            }
        }

        #endregion

        #region Public Methods

        /// <summary>
        /// Close database
        /// </summary>
        /// <returns></returns>
        public void Close()
        {
            // Close never throws: any exception from CloseConnection is discarded.
            try
            {
                _storage.CloseConnection();
            }
            catch { }
        }

        /// <summary>
        /// Get holdings count
        /// </summary>
        /// <param name="Count"></param>
        /// <returns></returns>
        public bool GetHoldingsCount(out int Count)
        {
            // Counts the non-null RFIdentity values across all holdings; the single result sits at
            // row 0, column 0 of the first table.
            string txtQuery = "SELECT count(RFIdentity) from CurrentHoldings";
            OleObject Ole = null;
            Count = 0;
            Ole = _storage.RunQuery(txtQuery);
            if (Ole == null)
                return StoreError("Get Holdings Count");

            // Going through ToString accepts whatever integer type the provider returns for the
            // count.
            Count = int.Parse(Ole.DataSet.Tables[0].Rows[0][0].ToString());
            return true;

        }

        /// <summary>
        /// Get holdings exception count
        /// </summary>
        /// <param name="Count"></param>
        /// <returns></returns>
        public bool GetHoldingsExceptionCount(out int Count)
        {

            // Counts holdings with a non-empty ExtendedStatus, which RetrieveHoldings fills with
            // the exception text it keeps; rows where the column is NULL are not counted by the <>
            // comparison.
            string txtQuery = "SELECT count(RFIdentity) from CurrentHoldings where ExtendedStatus <> ''";
            OleObject Ole = null;
            Count = 0;
            Ole = _storage.RunQuery(txtQuery);
            if (Ole == null)
                return StoreError("Get Holdings Exception Count");

            Count = int.Parse(Ole.DataSet.Tables[0].Rows[0][0].ToString());
            return true;

        }

        /// <summary>
        /// Retrieve current holdings in background
        /// </summary>
        /// <returns></returns>
        public bool RetrieveCurrentHoldings()
        {
            // Returns false without touching _lastError when the user details check fails.
            NLISCommon Common = new NLISCommon();
            if (!Common.CheckUserDetails())
                return false;
            // Parameter order is user name, password, holdings PIC, as passed to
            // GetSoapAttachmentCurrentHoldings.
            string[] Param = new string[3];
            //Build the parameter array
            Param[0] = _settings.CurrentSettings.UserName;
            Param[1] = _settings.CurrentSettings.PassWord;
            Param[2] = _settings.CurrentSettings.HoldingsPIC;

            //Get attachemnt
            string attachment = _soap.GetSoapAttachmentCurrentHoldings(Param);

            // ClearFirst is true here, so the whole CurrentHoldings table is emptied before the
            // response is inserted; this is the full refresh path.
            return RetrieveHoldings(attachment, "Retrieve Current Holdings", false,true,false);
        }

        /// <summary>
        /// Retrieve current holdings on a partiuclar date in background
        /// </summary>
        /// <param name="Date"></param>
        /// <returns></returns>
        public bool RetrieveCurrentHoldings(DateTime Date)
        {
            string attachment = "";
            NLISCommon Common = new NLISCommon();
            if (!Common.CheckUserDetails())
                return false;

            // Both checks fall back to the full refresh. For example, with MaxHoldingsRetrieveDays
            // of 30, a Date 40 days before now falls before the cutoff and gets a full refresh,
            // while one 10 days back continues to the incremental request below.
            if (Date < DateTime.MinValue)
                return RetrieveCurrentHoldings();
            //If holdings older than max date then do full refresh
            if (Date < DateTime.Now.AddDays(-_settings.CurrentSettings.MaxHoldingsRetrieveDays))
                return RetrieveCurrentHoldings();

            //Retrive the rest since passed date
            string[] Param = new string[4];
            //Build the parameter array
            Param[0] = _settings.CurrentSettings.UserName;
            Param[1] = _settings.CurrentSettings.PassWord;
            Param[2] = _settings.CurrentSettings.HoldingsPIC;
            // The date is sent as eight digits, year, month and day, with no time part.
            Param[3] = Date.ToString("yyyyMMdd");

            //Get attachemnt
            attachment = _soap.GetSoapAttachmentRefreshCurrentHoldings(Param);

            // ClearFirst is false, so existing rows stay and RetrieveHoldings skips any RFID
            // already stored; only animals not yet in the table are added.
            return RetrieveHoldings(attachment, "Refresh Holdings", false,false,false);

        }

        /// <summary>
        /// Retrive deceased holdings on a particular date
        /// </summary>
        /// <param name="Date"></param>
        /// <returns></returns>
        public bool RetrieveDeceasedHoldings(DateTime Date)
        {
            NLISCommon Common = new NLISCommon();
            if (!Common.CheckUserDetails())
                return false;

            // A date older than MaxHoldingsRetrieveDays is replaced by now minus
            // DaySpanFullDeceasedHoldings. Otherwise the date is moved back by
            // DaySpanDeceasedHoldings; for example, with a span of 2, a Date five days ago becomes
            // seven days ago.
            if (Date < DateTime.MinValue || Date < DateTime.Now.AddDays(-_settings.CurrentSettings.MaxHoldingsRetrieveDays))
                Date = DateTime.Now.AddDays(-_settings.CurrentSettings.DaySpanFullDeceasedHoldings);
            else
                Date = Date.AddDays(-_settings.CurrentSettings.DaySpanDeceasedHoldings); 

            //Retrive the rest since passed date
            string[] Param = new string[4];
            //Build the parameter array
            Param[0] = _settings.CurrentSettings.UserName;
            Param[1] = _settings.CurrentSettings.PassWord;
            // No PIC is sent for the deceased request, unlike the current holdings requests.
            Param[2] = "";
            Param[3] = Date.ToString("yyyyMMdd");

            //Get attachemnt
            string attachment = _soap.GetSoapAttachmentDeceasedHoldings(Param);

            // Deceased is true, so each entry is inserted only after the body check in
            // RetrieveHoldings accepts it.
            return RetrieveHoldings(attachment, "Refresh Deceased Holdings", false,false,true);
        }

        /// <summary>
        /// Returns the info from current holdings. Based on RFID or NLISID
        /// </summary>
        /// <param name="RFID"></param>
        /// <param name="NLISID"></param>
        /// <returns></returns>
        public string GetHoldingsInfo(string RFID, string NLISID)
        {
            // Both arguments must be non-null because Trim is called on them. When both are blank,
            // nothing is queried and an empty string is returned.
            if (RFID.Trim().Length == 0 && NLISID.Trim().Length == 0)
                return "";

            string txtQuery = "select PIC,NLISIdentity,RFIdentity,TransferDate,TransferredBy from CurrentHoldings ";
            // RFID takes precedence, and NLISID is used only when RFID is blank. Single quotes are
            // doubled so they stay inside the SQL string literal.
            if (RFID.Trim().Length != 0)
                txtQuery = txtQuery + " where RFIdentity = '" + RFID.Trim().Replace("'", "''") + "'";
            else
                txtQuery = txtQuery + " where NLISIdentity = '" + NLISID.Trim().Replace("'", "''") + "'";

            //Get the animal details
            OleObject Ole = _storage.RunQuery(txtQuery);
            if (Ole == null)
            {
                // An empty result can mean blank input, no match or a failed query; only the
                // failed query sets _lastError. Unlike StoreError, this path does not finish the
                // status panel.
                _storage.ReportError("Validation");
                _lastError = _storage.LastError;
                return "";
            }

            if (Ole.DataSet.Tables[0].Rows.Count == 0)
                return "";

            // Joins the five selected column values with commas: each value is prefixed with a
            // comma and Substring(1) drops the first one, so values P1,N1,R1,D1,B1 give
            // "P1,N1,R1,D1,B1".
            string Info = "";
            for ( int i=0; i < Ole.DataSet.Tables[0].Columns.Count; i++)
            {
                Info += ",";
                Info += Ole.DataSet.Tables[0].Rows[0][i].ToString();
            }
            Info = Info.Substring(1);
            return Info;

        }
        
        /// <summary>
        /// Looks up one animal by RFID or NLISID, first fetching it from NLIS when UseDBLookup is
        /// set. The return value reports errors only: true with Found false means blank input or
        /// not in holdings, with the reason in LastError, while false means a lookup or retrieval
        /// failure. On a match, RFID, NLISID and PIC are overwritten with the stored values and the
        /// out values are filled from the same row.
        /// </summary>
        public bool GetHoldingsDetails(ref string RFID,ref string NLISID,ref string PIC, out string NVD, out string TransferDate,out string TransferBy, out string FreeText, out string LTStatus,out bool Found)
        {
            Found = false;
            TransferDate = "";
            TransferBy = "";
            FreeText = "";
            FreeText = "";
            LTStatus = "";
            NVD = "";
            OleObject Ole;
            
            //Check paramaters passed in
            if (RFID.Trim().Length == 0 && NLISID.Trim().Length == 0)
            {
                _lastError = "No valid RFID or NLIS Id";
                Found = false;
                return true;
            }

            //Attempt to retrieve the individual holdings details 
            bool Flag = true;
           
            //check for RFID
            if (_settings.CurrentSettings.UseDBLookup)
            {
                // RetrieveIndividualHoldings sends no request when the animal is already stored,
                // so NLIS is only contacted for unknown animals.
                Flag = RetrieveIndividualHoldings(RFID.Trim(), NLISID.Trim());
            }


            if (!Flag)
                return false;

            //Lookup in holdings
            Found = LookupHoldings(RFID.Trim(), NLISID.Trim(), out Ole);
            // LookupHoldings returns false only on a query error, so Found false here means
            // failure, not absence; absence is handled by the row count below.
            if (!Found)
                return false;

            //RFID not Found in current holdings
            if (Ole.DataSet.Tables[0].Rows.Count == 0)
            {
                if (RFID.Trim().Length != 0)
                    _lastError = "RFID is not in current holdings";
                else
                    _lastError = "NLIS Id is not in current holdings";
                Found = false;
                return true;
            }

            //RFID found in current holdings
            if (Ole.DataSet.Tables[0].Rows.Count != 0)
            {
                // Only the first matching row is used, and the column names read here must appear
                // in the select list of LookupHoldings.
                DataRow Row = Ole.DataSet.Tables[0].Rows[0];

                TransferDate = Row["TransferDate"].ToString();
                TransferBy = Row["TransferredBy"].ToString();
                LTStatus = Row["NLIS_LT_Status"].ToString();
                FreeText = Row["FreeText"].ToString();
                NLISID = Row["NLISIdentity"].ToString();
                RFID = Row["RFIdentity"].ToString();
                NVD = Row["NVDSerial"].ToString();
                PIC = Row["PIC"].ToString();
                Found = true;
            }

            return true;
        }

        /// <summary>
        /// Selects the holdings row for an RFID, or for the NLISID when RFID is blank. Failure is
        /// detected by a non-empty storage LastError rather than by a null result, and an empty
        /// result set still returns true.
        /// </summary>
        private bool LookupHoldings(string RFID, string NLISID, out OleObject OLE)
        {
            //Lookup in holdings
            string txtQuery = "select PIC,NLISIdentity,RFIdentity,NVDSerial,TransferDate,TransferredBy,NLIS_LT_Status,TransferDate,TransferredBy,NVDSerial,FreeText from CurrentHoldings ";
            if (RFID.Trim().Length != 0)
                txtQuery = txtQuery + " where RFIdentity = '" + RFID.Trim().Replace("'", "''") + "'";
            else
                txtQuery = txtQuery + " where NLISIdentity = '" + NLISID.Trim().Replace("'", "''") + "'";
            OLE = _storage.RunQuery(txtQuery);
            if (_storage.LastError != "")
            {
                _lastError = _storage.LastError;
                return false;
            }
            return true;
        }

        /// <summary>
        /// Retrieve the details of a particular animal if not in holdings. Store in current holdings
        /// </summary>
        /// <param name="RFID"></param>
        /// <param name="NLISID"></param>
        /// <returns></returns>
        public bool RetrieveIndividualHoldings(string RFID, string NLISID)
        {

            // Parameter order is user name, password, RFID, NLISID for the individual request.
            NLISCommon Common = new NLISCommon();
            if (!Common.CheckUserDetails())
                return false;
            string[] Param = new string[4];
            //Build the parameter array
            Param[0] = _settings.CurrentSettings.UserName;
            Param[1] = _settings.CurrentSettings.PassWord;
            OleObject Ole;
            bool Flag = true;
            Param[2] = RFID;
            Param[3] = NLISID;
            // Retrive if anily in ntu database
            if (!LookupHoldings(RFID, NLISID, out Ole))
                return false;

            // An animal already in CurrentHoldings is not requested again, and the method reports
            // success.
            if (Ole.DataSet.Tables[0].Rows.Count != 0)
                return true;  //In holdings so exit

            //Get attachemnt
            string attachment = _soap.GetSoapAttachmentIndividualCurrentHoldings(Param);

            // Individual is true, so an NLIS reply starting with the not-authorised message counts
            // as success with nothing inserted.
            Flag = RetrieveHoldings(attachment, "Individual Holdings",true,false,false);
            if (!Flag)
                return false;

            return true;
        }

        /// <summary>
        /// Process the NLIS response adding the RFID data to current holdings
        /// </summary>
        /// <param name="Request"></param>
        public bool RetrieveHoldings(string Request,string DialogTitle, bool Individual,bool ClearFirst, bool Deceased)
        {
            // KillManager is used only in Deceased mode, to fetch the body record for each animal.
            KillManager KM = new KillManager();

            string RFID = "";
            string PIC = "";
            string LifeTime = "";
            string TransferDate = "";
            string TransferredBy = "";
            string NVDSerial = "";
            string TagEUStatus = "";
            string ExtendedStatus = "";
            string FreeText = "";
            string PeriodOnConsigningPIC = "";
            string NLISID = "";
            string[] ExceptionArray;

            //Post request - response is {package}
            string[] Array;
            NLISCommon Common = new NLISCommon();

            // The response comes back in Array as alternating key and value entries, which is why
            // both loops step by two and read Array[i + 1]. If posting fails, false is returned
            // without setting _lastError here.
            if (!Common.RetrieveNLISSoap(Request, _settings.FactorySettings.UploadURL, out Array, DialogTitle))
                return false;

            if (Global.ShowDialog)
                StatusPanel.Label = "Refreshing Current Holdings...";

            //Get the count
            int Count = 0;
            // Inner counts nlisid keys and Count counts rfid keys; both are passed to
            // StatusPanel.SetProgress during the second pass.
            int Inner = 0;

            string ErrorText = "";
            //Main loop
            for (int i = 0; i < Array.Length; i += 2)
            {
                // The first pass only classifies keys. If several messagetext keys appear, the
                // last one wins.
                if (String.Compare(Array[i], "nlisid", true) == 0)
                    Inner++;
                if (String.Compare(Array[i], "messagetext", true) == 0)
                    ErrorText = Array[i + 1];
            }

            //Catch fault
            if (Inner == 0 && ErrorText.Length != 0)
            {
                // A fault is a response with no nlisid keys but with a messagetext; a response
                // with neither passes through and may insert nothing.
                HTTPManager HM = new HTTPManager(_settings.FactorySettings.FileLocation);
                //If retrieve individual holdings
                if (Individual && String.Compare("You are not authorised", 0, ErrorText, 0, 22, true) == 0)
                {
                    // The first 22 characters are compared case-insensitively. Returning true here
                    // skips the update of LastHoldingsDate.
                    return true;
                }
                else
                {
                    _lastError = ErrorText;
                    if (Global.ShowDialog)
                    {
                        Util.MessageBox("Refreshing Current Holdings failed with the following error returned from NLIS\n\n" + _lastError, "Refreshing Current Holdings", MessageBoxButtons.OK, MessageBoxIcon.Stop);

                        //Close the progress bar
                        StatusPanel.Finish();
                    }
                    HM.WriteLog("Refreshing Current Holdings - Fail(" + _lastError + ") + ");
                    return false;
                }
            }

            // Deletion happens after the fault check, so a response reported as a fault leaves the
            // old holdings in place.
            if (ClearFirst)
            {
                if (_storage.RunQuery("Delete from CurrentHoldings") == null)
                    return StoreError(DialogTitle);
            }

            //Read response
            for (int i = 0; i < Array.Length; i += 2)
            {
                // Keys are matched case-insensitively. Each rfid key starts a new record and
                // clears every collected field, so an animal's fields must follow its rfid key.
                // The record is written only when period-on-consigning-pic arrives; for example,
                // rfid R1, nlisid N1, period-on-consigning-pic 5 inserts one row for R1 with N1
                // and all other fields empty.
                switch (Array[i].ToLower())
                {
                    case "rfid":
                        RFID = Array[i + 1];
                        PIC = "";
                        LifeTime = "";
                        TransferDate = "";
                        TransferredBy = "";
                        NVDSerial = "";
                        TagEUStatus = "";
                        FreeText = "";
                        PeriodOnConsigningPIC = "";
                        NLISID = "";
                        ExtendedStatus = "";
                        Count++;
                        break;
                    case "nlisid":
                        NLISID = Array[i + 1];
                        break;
                    case "pic-of-consignment":
                        PIC = Array[i + 1];
                        break;
                    case "lifetime-traceable":
                        LifeTime = Array[i + 1];
                        break;
                    case "transfer-date":
                        TransferDate = Array[i + 1];
                        break;
                    case "transferred-by":
                        TransferredBy = Array[i + 1];
                        break;
                    case "nvd-serial-no":
                        NVDSerial = Array[i + 1];
                        break;
                    case "tag-eu-status":
                        TagEUStatus = Array[i + 1];
                        break;
                    case "extended-status":
                        ExtendedStatus = Array[i + 1];
                        break;
                    case "free-text":
                        FreeText = Array[i + 1];
                        break;
                    case "period-on-consigning-pic":
                        PeriodOnConsigningPIC = Array[i + 1];
                        OleObject Ole;

                        //Workaround for discrepancy in PIC id via NLIS Enquiry
                        if (Deceased)
                        {
                            // The body is looked up by RFID, then by NLISID if nothing was found.
                            // An animal with no body, or whose body PIC fails
                            // Validator.IsDefaultPIC, is skipped.
                            Ole = KM.GetBody(RFID, "", "", "", "");
                            if (Ole == null)
                            {
                                _lastError = KM.LastError;
                                return false;
                            }

                            if (Ole.DataSet.Tables[0].Rows.Count == 0)
                            {
                                Ole = KM.GetBody("", NLISID, "", "", "");
                                if (Ole == null)
                                {
                                    _lastError = KM.LastError;
                                    return false;
                                }
                            }

                            // Each continue skips the insert and also this pair's progress update
                            // and DoEvents call.
                            if (Ole.DataSet.Tables[0].Rows.Count == 0)
                                continue;

                            string TestPIC = Ole.DataSet.Tables[0].Rows[0]["PIC"].ToString();
                            if (!Validator.IsDefaultPIC(TestPIC))
                                continue;
                        }

                        //Only save if not already in current holdings
                        string NVD_Query = "select * from CurrentHoldings where RFIdentity = '" + RFID.Replace("'", "''") + "'";
                        // Duplicate check by RFID only, so animals already stored, or repeated
                        // within the same response, are not inserted again.
                        OleObject NVD_Ole = _storage.RunQuery(NVD_Query);
                        if (NVD_Ole == null)
                            return StoreError(DialogTitle);
                        if (NVD_Ole.DataSet.Tables[0].Rows.Count != 0)
                            continue;

                        string Exceptions_Filtered = ExtendedStatus;
                        // With warnings hidden, the exception text is rebuilt to keep only the
                        // codes for which ExceptionManager returns details.
                        if (!_settings.CurrentSettings.ShowWarningsInHoldings)
                        {
                            Exceptions_Filtered = "";
                            GetExceptionsAsArray(ExtendedStatus, out ExceptionArray);

                            ExceptionManager ExM = new ExceptionManager();
                            //Only add exceptions that are not warnings
                            for (int j = 0; j < ExceptionArray.Length; j++)
                            {
                                // Each entry is expected as two parts joined by a hyphen; entries
                                // with any other number of parts are dropped, including the single
                                // empty entry produced by a blank ExtendedStatus. For example,
                                // "A-1" gives ExceptionDetails("1","A") and, if found, appends
                                // "[A,1] ".
                                string[] Items = ExceptionArray[j].Split('-');
                                if (Items.Length == 2)
                                {
                                    ExceptionDetails ED = new ExceptionDetails(Items[1], Items[0]);
                                    OleObject Ole_Ex = ExM.GetExceptionDetails(ED);

                                    //Add the non warning exceptions only
                                    if ((Ole_Ex != null) && (Ole_Ex.DataSet.Tables[0].Rows.Count != 0))
                                    {
                                        Exceptions_Filtered += "[" + Items[0] + "," + Items[1] + "] ";
                                    }
                                }
                            }
                        }


                        //Add the details to the database and update
                        if (!_storage.RunNonQuery("insert into CurrentHoldings (NLISIdentity,RFIdentity,PIC,NLIS_LT_Status,TransferDate,TransferredBy,NVDSerial,FreeText,PeriodOnConsigningPIC,ExtendedStatus) values (" + _storage.StringWrap(NLISID) + "," + _storage.StringWrap(RFID) + "," + _storage.StringWrap(PIC) + "," + _storage.StringWrap(LifeTime) + "," + _storage.StringWrap(TransferDate) + "," + _storage.StringWrap(TransferredBy) + "," + _storage.StringWrap(NVDSerial) + "," + _storage.StringWrap(FreeText) + "," + _storage.StringWrap(PeriodOnConsigningPIC) + "," + _storage.StringWrap(Exceptions_Filtered) + ")"))
                            return StoreError(DialogTitle);
                        break;
                }

                if (Global.ShowDialog)
                {
                    StatusPanel.SetProgress(Inner,Count);
                }
                // DoEvents runs once per key/value pair so the window keeps processing messages
                // during long responses.
                Application.DoEvents();

            }

            if (Global.ShowDialog)
                StatusPanel.Finish();

            // Reached only when every pair has been processed; any early return leaves
            // LastHoldingsDate unchanged. Individual and deceased retrievals update it too.
            _settings.CurrentSettings.LastHoldingsDate = DateTime.Now;
            _settings.Save();

            return true;

        }

        /// <summary>
        /// Format the exceptions for display
        /// </summary>
        /// <param name="Exceptions"></param>
        /// <param name="Array"></param>
        /// <returns></returns>
        public bool GetExceptionsAsArray(string Exceptions, out string[] Array)
        {
            // Turns bracketed groups into a flat list. For example, "[A-1] [B-2]" loses its
            // spaces, any commas become ~, "][" becomes a separator and the remaining brackets are
            // removed, giving {"A-1","B-2"}. An empty input yields one empty entry, and the method
            // always returns true.
            Exceptions = Exceptions.Replace(" ", "");
            Exceptions = Exceptions.Replace(",", "~");
            Exceptions = Exceptions.Replace("][", ",");
            Exceptions = Exceptions.Replace("]", "");
            Exceptions = Exceptions.Replace("[", "");
            Array = Exceptions.Split(',');
            return true;
        }

        /// <summary>
        /// Remove holdings whose body is flagged as uploaded
        /// </summary>
        /// <returns></returns>
        public bool Purge()
        {
            // Every holding is read. Each row whose body record, found by RFID, has UploadFlag X
            // in any case is collected for deletion; holdings with no body are kept.
            string txtQuery = "select * from CurrentHoldings";
            KillManager KM = new KillManager();

            //Get all the holdings from the database
            OleObject Ole = _storage.RunQuery(txtQuery);
            if (Ole == null)
            {
                _lastError = _storage.LastError;
                return false;
            }

            if (Ole.DataSet.Tables[0].Rows.Count == 0)
                return true;

            for (int i = 0; i < Ole.DataSet.Tables[0].Rows.Count; i++)
            {
                //Get the body for the RFID
                string RFID = Ole.DataSet.Tables[0].Rows[i]["RFIdentity"].ToString();
                OleObject OLE = KM.GetBody(RFID, "", "", "", "");
                // A failed body lookup ends the purge before anything is deleted.
                if (OLE == null)
                {
                    _lastError = KM.LastError;
                    return false;
                }

                if (OLE.DataSet.Tables[0].Rows.Count == 0)
                    continue;

                if (String.Compare(OLE.DataSet.Tables[0].Rows[0]["UploadFlag"].ToString(), "X", true) != 0)
                    continue;

                //Save local 
                Ole.AddRow(Ole.DataSet.Tables[0].Rows[i]);
            }

            // No row matched, so no delete or update is issued.
            if (Ole.Rows.Count == 0)
                return true;

            // Collected rows are passed to Delete one by one, then the whole object to Update; a
            // failure at either step stops through StoreError.
            foreach (DataRow row in Ole.Rows)
            {
                if (!_storage.Delete(row))
                    return StoreError("Purge Holdings");
            }

            if (!_storage.Update(Ole))
                return StoreError("Purge Holdings");

            return true;
        }

        /// <summary>
        /// Cimpacts the database. 
        /// </summary>
        public bool CompactAccessDB()
        {
            if (!_storage.CompactAccessDB())
                return StoreError("Compact/Reapir Database");
            return true;
        }

        /// <summary>
        /// Finishes the progress display before the error is reported, copies the storage message
        /// into _lastError and always returns false, so callers can return its result directly.
        /// </summary>
        private bool StoreError(string DialogTitle)
        {
            if (Global.ShowDialog)
                StatusPanel.Finish();

            _storage.ReportError(DialogTitle);
            _lastError = _storage.LastError;
            return false;
        }


        #endregion

        #region Public Properties

        /// <summary>
        /// Text of the most recent failure from any method; a successful call does not reset it.
        /// </summary>
        public string LastError
        {
            get
            {
                return _lastError;
            }
        }

        #endregion
    }
}
