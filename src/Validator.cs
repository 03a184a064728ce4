/*
 * Checks a comma-separated CFB transfer file line by line and builds a text report of errors and
 * per-date statistics in _arResult, which GetResult hands back as a string array. The
 * parameterless ValidateFile first runs InitValidator to create the storage handle and fresh
 * counters. It then runs DeepAnalysis over every line; on its first call DeepAnalysis loads record
 * definitions and code sets from the data dictionary, and after that it checks field counts,
 * mandatory fields, PIC and RFID formats, and code-set values. A second pass through DoStatsCFB
 * tracks each body between its UNH and UNT lines, keyed by the CM1 date through SetBodyDate, and
 * DoStats then reports gaps in body numbers and per-date percentages. ValidatePIC, ValidateRFID,
 * ValidateNLISID and ValidateNVD return a severity taken from a ValidationItem, so the caller's
 * profile decides how serious each failure is.
 */
using System;
using System.Collections;
using System.Data;
using System.IO;
using System.Windows.Forms;

using Net.Common;

namespace NLISConnect
{
    //-----------------------------------//
    //      Validator Class              //
    //-----------------------------------//
    public class Validator
    {
        /// <summary>
        /// Also bounds the loops that load _oleRecordDef and match a line's prefix against
        /// _recordTypes, so it must equal the length of that array.
        /// </summary>
        private const   int    _recordTypeCount = 8;   // Number of record types (prefixes) in a CFB
        /// <summary>
        /// Caps the number of distinct CM1 dates: SetBodyDate refuses a new date once this many are
        /// stored. InitValidator allocates every per-date array, the _bodyArray lists and
        /// _oleRecordDef at this size.
        /// </summary>
        private const   int    _maxDates        = 80;  // Maximum Dates in a file (Used for array sizing)
        private const   string _picTag          = "<nlis:pic>";
        private const   string _killDateTag     = "<nlis:kill-date>";
        private const   string _rfidTag         = "<nlis:rfid>";
        private const   string _nlisidTag       = "<nlis:nlisid>";
        private const   string _bodyStartTag    = "<nlis:bodyno-tag-grp>";          // for CSV Body
        private const   string _procIdTag       = "<nlis:processor-id>";
        private const   string _chainTag        = "<nlis:chain-no>";
        /// <summary>
        /// IsDefaultPIC matches this and OldDefaultPIC ignoring case and surrounding spaces,
        /// whereas DoStatsCFB compares field values to them exactly.
        /// </summary>
        public  const   string DefaultPIC       = "ZZZZZ999";                       // Default PIC
        public  const   string OldDefaultPIC    = "ZZZZZZZZ";                       // Default PIC - Old Format
        /// <summary>
        /// ValidateNLISID rejects longer IDs; its lower bound comes from NVD_MAXLEN, not from a
        /// separate constant.
        /// </summary>
        public  const   int    NLISID_MAXLEN    = 16;                               // NLIS ID Maximum length
        public  const   int    RFID_MINLEN      = 16;                               // Minimum acceptable length of an RFID
        /// <summary>
        /// ValidateRFID uses this one value as both the short and the long bound, so only a length
        /// of exactly 16 characters, spaces counted, passes its length check.
        /// </summary>
        public  const   int    RFID_MAXLEN      = 16;                               // Maximum acceptable length of an RFID
        /// <summary>
        /// ValidatePIC treats any trimmed PIC of another length as a length failure unless that
        /// check is ignored; the check-digit code indexes exactly eight characters.
        /// </summary>
        public  const   int    PIC_MAXLEN       = 8;                                // Maximum acceptable length of an PIC
        /// <summary>
        /// Upper bound for ValidateNVD, and also the minimum length ValidateNLISID demands of an
        /// NLIS ID.
        /// </summary>
        public  const   int    NVD_MAXLEN       = 15;                               // Maximum acceptable length of an NVD



        //--------------//
        //  Variables   //
        //--------------//
        private int      _unbTotals, _unhTotals, _cm1Totals, _cm2Totals, _cm3Totals, _cm4Totals, _untTotals, _unzTotals, _unzVal;       // ***EDI*** tracking
        /// <summary>
        /// Set by SetFieldDescReqd; when true, GetFieldDesc appends the data-dictionary description
        /// in parentheses to blank, code-set and numeric error messages.
        /// </summary>
        private bool     _fieldDesc;                                         // Required Error Message Fields
        /// <summary>
        /// Indexed by _dateIndex, so slot n belongs to the n-th distinct date met in the file (the
        /// order of _arrDates), not to calendar order; DoStatsCFB increments it once per UNT line.
        /// </summary>
        private int[]    _bodies;                                            // Total Bodies Recorded. [0]: first day, [1]: second day..
        /// <summary>
        /// Filled from the first eight characters of the UNH line's field 2 and compared with field
        /// 3 of a later UNT line; it keeps its value until the next UNH replaces it.
        /// </summary>
        private int      _unhDate;                                           // Check UNH Date vs UNT Date
        /// <summary>
        /// Counts bodies whose UNT arrived with none of the RFID, NLISID or PIC flags set. Like the
        /// other per-date arrays below, it is indexed by _dateIndex and DoStats reports it as a
        /// share of _bodies.
        /// </summary>
        private int[]    _nonIDs;                                            // Non Identified Bodies Recorded
        private int[]    _weights;                                           // Weights Recorded
        private int[]    _invalidPICs;                                       // Invalid PICs Recorded
        private int[]    _pics;                                              // PICs Recorded
        private int[]    _rfids;                                             // RFIDs Recorded
        private int[]    _nlisids;                                           // NLIS IDs Recorded
        private int[]    _defaultPICs;                                       // Default PICs Used
        private int[]    _modifys;                                           // Modification/Deleted Records
        /// <summary>
        /// Set by SetBodyDate on each CM1 line and left alone until the next CM1, so the UNT
        /// counters and AddMissingBody always charge the date of the most recent CM1.
        /// </summary>
        private int      _dateIndex;                                         // Date Index to be used for Statistics
        /// <summary>
        /// Holds the distinct CM1 date strings in the order first seen; DoStats reads each one as
        /// YYYYMMDD to print DD/MM/YYYY.
        /// </summary>
        private ArrayList _arrDates;                                         // Array of Dates in the File
        /// <summary>
        /// The body flags describe the body currently open between UNH and UNT; DoStatsCFB clears
        /// them all on UNH and adds them into the per-date arrays on UNT.
        /// </summary>
        private bool     _bodyHasNonID;                                      // Line in Body had NonIdentified
        private bool     _bodyHasWeight;                                     // Line in Body had Weight
        private bool     _bodyHasInvalidPIC;                                 // Line in Body had InvalidPIC
        private bool     _bodyHasPIC;                                        // Line in Body had PIC
        /// <summary>
        /// DoStatsCFB sets this only when no NLISID has yet been flagged for the body, and the
        /// NLISID flag only when this is still false, so at most one of the two is set per body.
        /// </summary>
        private bool     bodyHasRFID;                                        // Line in Body had RFID
        private bool     _bodyHasNLISID;                                     // Line in Body had NLISID
        private bool     _bodyHasDefaultPIC;                                 // Line in Body had Default PIC
        /// <summary>
        /// Set when any line of the body carries M in field 3; once it is set, later CM1 lines in
        /// the same body skip AddMissingBody.
        /// </summary>
        private bool     _bodyHasModify;                                     // Line in Bode had Modification/Deleted Record
        /// <summary>
        /// Captured from the latest body's CM1, CM2, CM3 and CM4 lines and reset on each UNH, the
        /// weights to "0.0" and the rest to empty.
        /// </summary>
        private string   _date, _time, _body, _rfid, _nlisid, _pic, _weight,
                         _weightLeft, _weightRight, 
                         _sex, _dent, _chain, _operator;                     // Will have Last Body Info Read
        /// <summary>
        /// Taken from field 9 of the UNB line by GetUser and cleared by ClearUserName.
        /// </summary>
        private string   _procID;
        /// <summary>
        /// Filled by GetUser from field 17 of the first UNB line it sees while this is empty.
        /// </summary>
        private string   _user;                                              // User = LastName, FirstName written to Logfile
        /// <summary>
        /// Reset to false at the start of every DeepAnalysis call and set by the first AddResult
        /// for that line, so the line's text is written once above all its error messages.
        /// </summary>
        private bool     _shown;                                             // Record shown in Error Log (Used to show only one record per error)
        /// <summary>
        /// One list of distinct non-zero body numbers per date slot, filled by AddMissingBody and
        /// sorted by DoStats to find gaps.
        /// </summary>
        private ArrayList[] _bodyArray;                                      // Body Numbers Recorded
        /// <summary>
        /// InitValidator sets this so that the next DeepAnalysis call loads the record definitions
        /// and code sets once; it is cleared after that load.
        /// </summary>
        private bool     _first;                                             // Initial READ TRUE
        private StorageManager _storage;                                     // Database Handle
        /// <summary>
        /// Slot i holds the RecordDef rows joined with DataDictionary for _recordTypes[i];
        /// DeepAnalysis fills only the first _recordTypeCount slots.
        /// </summary>
        private OleObject[] _oleRecordDef;                                   // OLE holding table RecordDef
        /// <summary>
        /// Report lines in output order, per-line errors first and then per-date statistics;
        /// GetResult copies it to a string array.
        /// </summary>
        private ArrayList   _arResult;                                       // Results of Analysis
        /// <summary>
        /// ValidateFile clears this to empty at its start; CheckLastError reads its Length.
        /// </summary>
        private string      _lastError;                                      // Last database exception if used
        private string      _fileName;                                       // Specified during File Load
        /// <summary>
        /// Order matters: the index at which a line's prefix matches here selects the matching
        /// _oleRecordDef entry.
        /// </summary>
        String[]     _recordTypes = new String[] {"UNB", "UNH", "CM1", "CM2", "CM3", "CM4", "UNT", "UNZ"};

        /// <summary>
        /// The constructor overwrites this from user settings. ValidateNLISID checks the tag-type
        /// character only for "C" and "S" and skips that test for any other value.
        /// </summary>
        string species = "C"; //"C" for cow "S" for sheep

        /// <summary>
        /// Loaded once with the CodeSets table; DeepAnalysis changes its RowFilter for each
        /// code-set field, so each use sees only that code set's rows.
        /// </summary>
        DataView _dvCodeSets = null;
        //-------------------------------------------//
        //  SetFileName: Called to set file name     //
        //-------------------------------------------//
        public void SetFileName(String fileName)
        {
            // The parameterless ValidateFile validates whatever path was last set here.
            _fileName = fileName;
        } // End SetFileName



        //-----------------------------------------------------------------//
        //  Validator: Species read from UserSettings                      //
        //-----------------------------------------------------------------//
        public Validator()
        {
            // Read once at construction, so a later change to the species setting affects only
            // Validator instances created afterwards.
            species = UserSettings.Instance.CurrentSettings.Species;
        }

        //----------------------------------------//
        //  IsDefaultPIC: True if Default PIC     //
        //----------------------------------------//
        public static bool IsDefaultPIC(String PIC)
        {
            // Blank after trimming counts as default too, and the comparisons ignore case, so "
            // zzzzz999 " trims to "zzzzz999", matches DefaultPIC and returns true.
            if (PIC.Trim().Length == 0 || string.Compare(PIC.Trim(), OldDefaultPIC, true) == 0 || string.Compare(PIC.Trim(), DefaultPIC, true) == 0)
                return true;
            else
                return false;
        } // End IsDefaultPIC



        //-----------------------------//
        //  ValidateFile for File Open //
        //-----------------------------//
        public void ValidateFile()
        {
            // InitValidator must run first: it creates the storage handle, the result list and the
            // per-date arrays that DeepAnalysis and DoStatsCFB write to, and it sets _first so the
            // dictionary is reloaded.
            InitValidator();
            // Always runs both passes with progress shown. The bool result is discarded, so
            // callers read GetResult and GetLastError instead.
            ValidateFile(_fileName, true, true);
        } // End ValidateFile - for File Open



        //----------------------------------------//
        //  ValidateFile: Called from Send        //
        //----------------------------------------//
        public bool ValidateFile(string filename, bool doStats, bool showProgress)
        {
            // Line counter shared by both passes and never reset between them, which is how the
            // progress bar continues from the halfway point in the statistics pass; the line
            // numbers passed to DeepAnalysis start at 0.
            int i = 0;
            SetLastError("");
            bool bResult;
            UserSettings settings = UserSettings.Instance;
            // The profile named in the current settings supplies the PIC and RFID ValidationItems
            // whose severities DeepAnalysis and DoStatsCFB compare with ValidationControl.Error.
            ValidationProfile vp = new ValidationControl().Load(settings.CurrentSettings.ValidationProfile);

            if (!File.Exists(filename))
            {
                SetLastError("CFB File Not Found unavailable");
                return false;
            }

            // The whole file is held in memory because it is walked twice.
            string[] lines = File.ReadAllLines(filename);    // Read CFB

            if (showProgress)
            {
                StatusPanel.Label = "Performing Deep Analysis...";
            }

            int Total = lines.Length;
            // With statistics the progress total is doubled: for a 100-line file Total is 200, the
            // analysis pass reports 0 to 99 and the statistics pass reports 100 to 199.
            if (doStats) Total += Total;
            foreach (string line in lines)      // Deep Analysis Pass
            {
                // DeepAnalysis returns false only for an unrecognised record prefix or a failed
                // dictionary load; field-level errors are recorded in _arResult and the pass
                // continues.
                bResult = DeepAnalysis(i, line, vp);
                if (!bResult)
                    return false;

                if (showProgress)
                {
                    StatusPanel.SetProgress(Total, i);
                } // If Found many lines
                i++;
                // Lets the window process paint and input messages during the analysis pass; the
                // statistics pass does not call it.
                Application.DoEvents();
            } // End for each

            // Without statistics the method stops here, before DoStats and before
            // StatusPanel.Finish.
            if (!doStats)
                return true;

            if (showProgress)
                StatusPanel.Label = "Calculating Statistics...";
            foreach (string line in lines)      // Calculate Statistics
            {
                // Fails only when SetBodyDate meets more than _maxDates distinct dates; the error
                // text is then available from GetLastError.
                bResult = DoStatsCFB(line, vp);
                if (!bResult)
                    return false;

                if (showProgress)
                {
                    StatusPanel.SetProgress(Total, i);
                } // If Found many lines
                i++;
            } // End for each

            // Appends the per-date block to _arResult after all error lines; passing true also
            // lists each gap in body numbers.
            DoStats(true);      // look for missing numbers
            StatusPanel.Finish();
            return true;
        } // End ValidateFile - for Send



        //---------------------------------------------------------//
        //  DeepAnalysis: loop through body html.
        //  Double check to ensure correct number and type of
        //  fields read
        //---------------------------------------------------------//
        public bool DeepAnalysis(Int32 LineNumber, String Line, ValidationProfile ValProfile)
        {
            String       strTemp, strCodeSet, strParmLength, strResult, strDesc, strID, strCodes;
            Int32        i, r, iParm;       // Integer holders
            bool         bRequired, bFound; // Required Parameter, Code found
            char         ch;                // s=Generic Character
            OleObject    someOLE;           // OleObject returned from method

            // One-time load after InitValidator: eight queries, one per record type, then the full
            // CodeSets table. A failed RecordDef query aborts with the storage error text.
            if (_first)
            {
                for (i = 0; i < _recordTypeCount; i++)   // _recordTypeCount=8 -> UNB, etc.
                {
                    // Each row returned describes one field of the record type; the join supplies
                    // the Description used in error messages.
                    strTemp = "Select * from RecordDef inner join DataDictionary on DataDictionary.DataDictID = RecordDef.ParameterID where RecordName = '" + _recordTypes[i] + "'";
                    _oleRecordDef[i] = _storage.RunQuery(strTemp);
                    if (_oleRecordDef[i] == null)
                    {
                        SetLastError("*** Database Error *** " + _storage.LastError);
                        return false;
                    }
                }
                someOLE = _storage.RunQuery("Select * from CodeSets");
                // Later lines only filter this view in memory, so no further queries run for the
                // rest of the file.
                _dvCodeSets = new DataView(someOLE.DataSet.Tables[0]);
                _first = false;
            } // End if First Read

            // A line shorter than three characters is compared whole and cannot match, so an empty
            // line ends the analysis with an invalid-record error.
            String strRecord = (Line.Length < 3) ? Line : Line.Substring(0, 3);
            _shown = false;
            for (i = 0; i < _recordTypeCount; i++)
            {
                // The prefix is upper-cased first, so "unh" matches; the break leaves i at the
                // record type's index.
                if (strRecord.ToUpper().Equals(_recordTypes[i]))
                {
                    break;
                }
            }

            // Unlike field errors, an unknown prefix makes DeepAnalysis return false, which stops
            // ValidateFile at this line.
            if (i >= _recordTypeCount)             // Must be 0-7 for UNB..UNZ
            {
                AddResult(LineNumber, Line, "Invalid Record Type:  " + strRecord);
                return false;
            }
            else
            {
                // The ParameterNo of the table's last row is taken as the number of fields this
                // record type must have.
                DataRow dr = _oleRecordDef[i].DataSet.Tables[0].Rows[_oleRecordDef[i].DataSet.Tables[0].Rows.Count - 1];
                strTemp = dr["ParameterNo"].ToString();       // Null for UNH
                iParm = Convert.ToInt32(strTemp);
                strTemp = Line;
                // A plain comma split: the count includes the record-type field itself, and a
                // trailing comma adds an empty final field, so "UNH,a," counts as 3.
                String[] splitText = strTemp.Split(',');
                r = splitText.Length;

                // On a count mismatch only this message is added and no field checks run for the
                // line; the method still returns true.
                if (iParm != r)     // Check number of fields are equal
                    AddResult(LineNumber, Line, "** Field Count Incorrect - Expected " + iParm  + " Fields but got " + r + " ***");
                else
                {
                    // Reassigning i inside this loop does not disturb it, because the foreach took
                    // the row collection before its first pass.
                    foreach (DataRow drRecordDef in _oleRecordDef[i].DataSet.Tables[0].Rows)
                    {
                        // Fields are numbered from 1, with field 1 being the record type, as the
                        // UNH and UNT checks below show.
                        strResult = drRecordDef["ParameterNo"].ToString();     // Have to find field's location
                        iParm = Convert.ToInt32(strResult);

                        strTemp = drRecordDef["Condition"].ToString();         // Is Value required to be present?
                        // Only a Condition of "M", in any case, makes the field mandatory; any
                        // other value lets it be blank.
                        bRequired = strTemp.ToUpper().Equals("M");

                        strID = Util.CSVEntry(Line, iParm);
                        // Leading spaces are removed here, so a field made only of spaces is
                        // treated as blank.
                        strID = strID.TrimStart();
                        strCodeSet = drRecordDef["CodeSet"].ToString();        // If Not Default Get Possible values
                        strParmLength = drRecordDef["LengthParm"].ToString();
                        strDesc = drRecordDef["Description"].ToString();

                        // A blank optional field gets no further checks at all.
                        if (strID.Length == 0 && bRequired)
                            AddResult(LineNumber, Line, "** Field "+strResult+" Cannot be Blank " + GetFieldDesc(strDesc) + " ***");
                        else if (strID.Length != 0)         // Even if not required - find value
                        {
                            strTemp = drRecordDef["ParameterID"].ToString();     // Validate Body ID
                            // Rows whose ParameterID is 1660 are validated as PICs against the
                            // profile's PIC item, whatever record type they belong to.
                            if (strTemp.Equals("1660"))
                            {
                                // Only an Error severity is reported; Info and Warning results
                                // pass silently here. Returning true skips the rest of the line's
                                // fields but lets the file continue.
                                if (this.ValidatePIC(strID, ValProfile.PIC) == ValidationControl.Error)
                                {
                                    AddResult(LineNumber, Line, "** Field " + strResult + " is an invalid PIC (" + strID + ") ***");
                                    return true;
                                }
                            }


                            // Tested on the row whose ParameterNo is 1, so it runs once per UNH
                            // line. Field 2 must be at least eight characters and its first eight
                            // must form an integer, or Substring or Convert throws out of
                            // ValidateFile.
                            if (Util.CSVEntry(Line, 1).Equals("UNH") && iParm == 1)
                            {
                                strTemp = Util.CSVEntry(Line, 2).Substring(0, 8);
                                _unhDate = Convert.ToInt32(strTemp);
                            } // End if First Line of CFB - Should be UNH

                            // Field 3's first eight characters must equal the stored UNH value;
                            // with 12345678 stored and 12345679 here, the message reads "UNH is
                            // 12345678 UNT is 12345679" and the line's remaining fields are
                            // skipped.
                            if (Util.CSVEntry(Line, 1).Equals("UNT") && iParm == 1)
                            {
                                strTemp = Util.CSVEntry(Line, 3).Substring(0, 8);
                                i = Convert.ToInt32(strTemp);
                                if (i != _unhDate)
                                {
                                    strDesc = "UNH is " + _unhDate + " UNT is " + i;
                                    AddResult(LineNumber, Line, "** Field 3 Date not the same as the UNH (" + strDesc + ") ***");
                                    return true;
                                }
                            }

                            // On a CM2 line, field 4 names what field 7 carries: PIC values go to
                            // ValidatePIC and RFD values to ValidateRFID, each against its own
                            // profile item.
                            if (Util.CSVEntry(Line, 1).Equals("CM2") && Util.CSVEntry(Line, 4).Equals("PIC") && iParm == 7)
                            {
                                if (this.ValidatePIC(strID, ValProfile.PIC) == ValidationControl.Error)
                                {
                                    AddResult(LineNumber, Line, "** Field " + strResult + " is an invalid PIC (" + strID + ") ***");
                                    return true;
                                }
                            }

                            if (Util.CSVEntry(Line, 1).Equals("CM2") && Util.CSVEntry(Line, 4).Equals("RFD") && iParm == 7)
                            {
                                // As with PICs, only an Error severity is reported, and it ends
                                // checking of this line.
                                if (this.ValidateRFID(strID, ValProfile.RFID) == ValidationControl.Error)
                                {
                                    AddResult(LineNumber, Line, "** Field " + strResult + " is an invalid RFID (" + strID + ") ***");
                                    return true;
                                }
                            }

                            // Collects the codes passed over before a match. On a miss the loop
                            // runs to the end, so the message lists every code in the set, comma
                            // separated.
                            strCodes = "";         // Built from available parameter id entries, to show correct codesets in error message
                            if (strCodeSet.Length != 0)   // Check entry versus parameters that fit in codesets
                            {
                                // The filter compares CodeSetNumber as text, and the view keeps
                                // this filter until the next code-set field changes it.
                                _dvCodeSets.RowFilter = "CodeSetNumber = '" + strCodeSet + "'";
                                bFound = false;
                                foreach (DataRowView drCodeSets in _dvCodeSets)
                                {
                                    strParmLength = drCodeSets["Code"].ToString();
                                    // Case-insensitive, so "m" matches a code "M".
                                    if (String.Compare(strID, strParmLength, true) == 0)
                                    {
                                        bFound = true;
                                        break;
                                    }
                                    strCodes += strCodes.Length==0 ? strParmLength : "," + strParmLength;
                                } // End Foreach Row of Codesets
                                if (!bFound)
                                    AddResult(LineNumber, Line, "** Field " + strResult + " has an invalid value of " + strID 
                                        + " and should be " + strCodes + " " + GetFieldDesc(strDesc) + " ***");
                            } // End if CodeSets not blank
                            else
                            {
                                bFound = true;
                                // With no code set, only the first character of LengthParm is
                                // looked at; its remaining characters are not used, so the field's
                                // length is not checked here.
                                if (strParmLength.Length != 0)
                                {
                                    // An n or N prefix allows only digits and dots: "12.5" and
                                    // "1.2.3" pass, while "-3" and "1e5" fail.
                                    if (String.Compare(strParmLength.Substring(0, 1), "n", true) == 0)  // Check for numbers only
                                    {
                                        for (i = 0; i < strID.Length; i++)
                                        {
                                            ch = strID[i];
                                            if (ch != '.' && !Char.IsDigit((strID[i])))
                                                bFound = false;
                                        }
                                    }
                                    if (!bFound)
                                        AddResult(LineNumber, Line, "** Field " + strResult + " has an invalid value of " + strID + " and should be numeric " + GetFieldDesc(strDesc) + " ***");

                                }
                            }
                        } // End if not blank
                    } // End foreach Row of Recordset
                } // End if Expected Fields equal Actual Fields
                // Reached whether or not field errors were added; only record-type and dictionary
                // failures return false.
                return true;
            } // End if record type is valid
        } // End DeepAnalysus


        //-------------------------------------------------//
        //  SetFieldDescReqd: True if user wants to print  //
        //-------------------------------------------------//
        public void SetFieldDescReqd(bool reqd)
        {
            // Affects only messages added after the call, since GetFieldDesc reads the flag each
            // time a message is built.
            _fieldDesc = reqd;
        } // End SetFieldDesc



        //--------------------------------------------//
        //  GetFieldDesc: Return if selected          //
        //--------------------------------------------//
        public string GetFieldDesc(string FieldDesc)
        {
            // Returns an empty string when descriptions are off, so messages then show a doubled
            // space before "***".
            return _fieldDesc ? "(" + FieldDesc + ")" : "";
        } // End GetFieldDesc



        //---------------------------------------------------//
        //  AddResult: Add Line Number once if Error Found   //
        //---------------------------------------------------//
        public void AddResult(Int32 LineNumber, String Record, String Error)
        {
            // Called with the raw line, so the header shows the whole record; LineNumber is
            // zero-based when it comes from ValidateFile.
            if (!_shown)
            {
                _arResult.Add("Line " + LineNumber + ": " + Record);
                _shown = true;
            }
            // Error text goes under the header without a line number, so the report reads as the
            // header followed by its errors.
            _arResult.Add(Error);
        } // End AddResult



        //-----------------------------------------------//
        //  DoEDITotals: Count Record Types              //
        //-----------------------------------------------//
        public void DoEDITotals(String strLine)
        {
            String strPrefix, strReturnValue;

            // Assumes at least three characters, or Substring throws; the prefix test ignores
            // case, so "unh" counts as UNH.
            strPrefix = strLine.Substring(0, 3);
            if (strPrefix.ToUpper().Equals("UNH"))
                _unhTotals++;

            if (strPrefix.ToUpper().Equals("UNT"))
                _untTotals++;

            if (strPrefix.ToUpper().Equals("UNB"))
                _unbTotals++;

            if (strPrefix.ToUpper().Equals("CM1"))
                _cm1Totals++;

            if (strPrefix.ToUpper().Equals("CM2"))
                _cm2Totals++;

            if (strPrefix.ToUpper().Equals("CM3"))
                _cm3Totals++;

            if (strPrefix.ToUpper().Equals("CM4"))
                _cm4Totals++;

            if (strPrefix.ToUpper().Equals("UNZ"))
            {
                // Field 2 of the UNZ line is parsed as the count later compared with the UNH and
                // UNT totals; a non-integer throws from Convert.ToInt32, and a second UNZ
                // overwrites the earlier value.
                strReturnValue = Util.CSVEntry(strLine, 2);
                _unzTotals++;
                _unzVal = Convert.ToInt32(strReturnValue);
            }
        } // End DoEDITotals




        //-----------------------------------------------//
        //  DoEDITotals: Print Totals for Checkup        //
        //-----------------------------------------------//
        public void DoEDITotals()
        {
            // Each row shows a record type and its count, tagged **Error** when the count differs
            // from one.
            _arResult.Add("UNB \t" + _unbTotals + "\t" + (_unbTotals != 1 ? " **Error**" : ""));
            _arResult.Add("UNH \t" + _unhTotals + "\t" + (_unhTotals != 1 ? " **Error**" : ""));
            _arResult.Add("CM1 \t" + _cm1Totals + "\t" + (_cm1Totals != 1 ? " **Error**" : ""));
            _arResult.Add("CM2 \t" + _cm2Totals + "\t" + (_cm2Totals != 1 ? " **Error**" : ""));
            _arResult.Add("CM3 \t" + _cm3Totals + "\t" + (_cm3Totals != 1 ? " **Error**" : ""));
            _arResult.Add("CM4 \t" + _cm4Totals + "\t" + (_cm4Totals != 1 ? " **Error**" : ""));
            _arResult.Add("UNT \t" + _untTotals + "\t" + (_untTotals != 1 ? " **Error**" : ""));
            _arResult.Add("UNZ \t" + _unzTotals + "\t" + (_unzTotals != 1 ? " **Error**" : ""));
            
            // Triggers when the UNZ value differs from either the UNH or the UNT count, and the
            // message quotes the UNH count; with UNZ 5, five UNH and four UNT it reads "Expected 5
            // but found 5".
            if (_unzVal != _unhTotals || _unzVal != _untTotals)
                _arResult.Add(" **Incorrect Body Count (Expected " + _unzVal + " but found " + _unhTotals + ")**");
            // A blank line separates this block from whatever follows in the report.
            _arResult.Add("");
        } // End DoEDITotals



        //------------------------------------------//
        //  IsValidFile: True if file is valid      //
        //------------------------------------------//
        public bool IsValidFile()
        {
            // Needs exactly one UNB and one UNZ envelope and at least one UNH, UNT and CM1. These
            // counts come only from DoEDITotals(String), so they stay zero until it has been fed
            // the lines.
            return _unbTotals == 1 && _unhTotals >= 1 && _untTotals >= 1 &&
                   _unzTotals == 1 && _cm1Totals >= 1;
        } // End IsValidFile



        //---------------------------------------------//
        //  IsValidToExport: True if file can Send     //
        //---------------------------------------------//
        public bool IsValidToExport()
        {
            // Drops the UNB and UNZ conditions of IsValidFile, so messages without an envelope can
            // still be sent.
            return _unhTotals >= 1 && _untTotals >= 1 && _cm1Totals >= 1;
        } // End IsValidToExport


        //------------------------------------//
        //  ValidateRFID                      //
        //  0=OK, 1=Info 2=Warning 3=Error    //
        //------------------------------------//
        public Int32 ValidateRFID(String RFID, out String Reason, ValidationItem VI)
        {
            Reason = "";
            // Blank means empty after trimming; with the blank check ignored, a blank RFID is
            // accepted outright and no further rules run.
            if (RFID.Trim().Length == 0 && VI.ValidateBlankEnum != ValidationControl.Ignore)
            {
                Reason = "RFID is blank";
                return VI.ValidateBlankEnum;
            }

            if (RFID.Trim().Length == 0)         // If OK - Return
                return ValidationControl.OK;

            // Reason is set before the loop so that an early return carries it; it is cleared
            // again once the contents pass.
            Reason = "RFID has invalid format";
            if (VI.ValidateContentsEnum != ValidationControl.Ignore)    // Verify return if blank not selected
            {
                // Every character must be a digit or a space and the first must be '9', so " 9..."
                // fails on its leading space; the loop runs over the untrimmed string.
                for (int j = 0; j < RFID.Length; j++)
                {
                    char c = RFID[j];
                    if (c != ' ' && !Char.IsDigit(c))
                        return VI.ValidateContentsEnum;

                    if (j == 0 && c != '9')
                        return VI.ValidateContentsEnum;
                }
            }

            Reason = "";
            // Length counts spaces: "982 000123456789" is 16 characters and passes, while
            // "982000123456789" is 15 and is reported too short.
            if (RFID.Length < RFID_MAXLEN && VI.ValidateLengthEnum != ValidationControl.Ignore)
            {
                Reason = "RFID is too short (should have length of " + RFID_MAXLEN + ")";
                return VI.ValidateLengthEnum;
            }

            // Too-long input returns ValidateLengthEnum even when that setting is Ignore, unlike
            // the too-short test above.
            if (RFID.Length > RFID_MAXLEN)     // At Max we should give a warning
            {
                Reason = "RFID is too long (should have length of " + RFID_MAXLEN + ")";
                return VI.ValidateLengthEnum;
            }

            return ValidationControl.OK;
        } // End ValidateRFID


        //-------------------------------------------//
        //  ValidateDBDate: True if date valid       //
        //-------------------------------------------//
        public Int32 IsValidDBDate(string YYYYMMDD)
        {
            DateTime date;

            // An unparseable string and a date later than DateTime.Today both give Error.
            if (!Util.ConvertDBDateToDate(YYYYMMDD, out date))
                return ValidationControl.Error;
            else
                return date > DateTime.Today ? ValidationControl.Error : ValidationControl.OK;
        } // End ValidateDBDate




        //-------------------------------------------//
        //  ValidateRFID: True if it conforms        //
        //-------------------------------------------//
        public Int32 ValidateRFID(string RFID, ValidationItem VI)
        {
            String strTemp = "";
            // Convenience overload that discards the reason text.
            return ValidateRFID(RFID, out strTemp, VI);
        } // End ValidateRFID




        //----------------------------------//
        //  IsRFID: True if RFID Format     //
        //----------------------------------//
        public static bool IsRFID(string RFID)
        {
            long ll = 0;
            // Spaces are removed first. long.TryParse with default styles also accepts a leading
            // sign, so "-12 34" passes, while an empty string, letters or values beyond the range
            // of long fail.
            return long.TryParse(RFID.Replace(" ", ""), out ll);
        } // End IsRFID



        //----------------------------//
        //  ValidateNVD               //
        //  0=OK, 1=Info 2=Warning    //
        //----------------------------//
        public Int32 ValidateNVD(String NVD, out String Reason, ValidationItem VI)
        {
            Reason = "";
            // Blank handling matches ValidateRFID: a blank NVD is reported with the blank
            // severity, or accepted with no further checks when that check is ignored.
            if (NVD.Trim().Length == 0 && VI.ValidateBlankEnum != ValidationControl.Ignore)
            {
                Reason = "NVD is blank";
                return VI.ValidateBlankEnum;
            }

            if (NVD.Trim().Length == 0)     // If Blank, return OK
                return ValidationControl.OK;

            // More than 15 characters returns the length severity even when length checking is
            // Ignore, and there is no minimum length.
            if (NVD.Length > NVD_MAXLEN)
            {
                Reason = "NVD is too long (should have maximum length of " + NVD_MAXLEN +")";
                return VI.ValidateLengthEnum;
            }

            if (VI.ValidateContentsEnum != ValidationControl.Ignore)
            {
                // Only characters from index 11 onward are checked for letters, digits or spaces;
                // for a 14-character NVD that means indices 11 to 13, and an NVD of 11 characters
                // or fewer has nothing checked.
                for (int i = 11; i < NVD.Length; i++)
                {
                    char ch = NVD[i];

                    if (!Char.IsLetterOrDigit(ch) && ch != ' ')
                    {
                        Reason = "NVD has invalid Format";
                        return VI.ValidateContentsEnum;
                    }
                }
            }

            return ValidationControl.OK;
        } // End ValidatedNVD




        //---------------------------------//
        //  ValidateNLISID                 //
        //  0=OK, 1=Info 2=Warning 3=Error //
        //---------------------------------//
        public Int32 ValidateNLISID(String NLISID, out String Reason, ValidationItem VI)
        {
            Reason = "";        // Normal Exit
            if (NLISID.Trim().Length == 0 && VI.ValidateBlankEnum != ValidationControl.Ignore)
            {
                Reason = "NLISID cannot be blank";
                return VI.ValidateBlankEnum;
            }

            if (NLISID.Trim().Length == 0)      // Something not wrong
                return ValidationControl.OK;

            // Upper-casing lets the tag-type tests below accept lower-case letters.
            NLISID = NLISID.ToUpper();
            Reason = "";
            // The minimum is NVD_MAXLEN, which is 15, so with length checking on an ID must be 15
            // or 16 characters long.
            if (NLISID.Length < NVD_MAXLEN && VI.ValidateLengthEnum != ValidationControl.Ignore)
            {
                Reason = "NLISID is too Short (should be at least " + NVD_MAXLEN + ")";
                return VI.ValidateLengthEnum;
            }

            // More than 16 characters is reported with the length severity even when that check is
            // Ignore.
            if (NLISID.Length > NLISID_MAXLEN)
            {
                Reason = "NLISID is too long (should be no more than 16)";
                return VI.ValidateLengthEnum;
            }


            // Reached only with length checking ignored; shorter IDs are then accepted without any
            // content checks, which also keeps the index reads below within range.
            if (NLISID.Length < NVD_MAXLEN)   // OK because if it gets here NVD_MAXLEN < length <16
                return ValidationControl.OK;

            // The first eight characters go through ValidatePIC with this same ValidationItem, so
            // the NLISID item's blank, length and contents settings govern the PIC test; any
            // non-OK result, Info or Warning included, fails here when contents checking is on.
            string strPIC = NLISID.Substring(0, 8);

            if (ValidatePIC(strPIC, VI) != ValidationControl.OK && VI.ValidateContentsEnum != ValidationControl.Ignore)
            {
                Reason = "NLISID has invalid PIC of Origin";
                return VI.ValidateContentsEnum;
            }

            // Index 8 must be a letter. Indices 9 and 10 are tested next, index 11 is never
            // tested, and index 12 onward must be digits.
            if (!Char.IsLetter(NLISID[8]) && VI.ValidateContentsEnum != ValidationControl.Ignore)
            {
                Reason = "Manufacturer portion of NLISID is invalid";
                return VI.ValidateContentsEnum;
            } // Check Second first char



            // For cattle, index 9 must be E, B, C or F; for sheep it must be S or T; other species
            // values skip this test.
            if (species == "C")     // Cattle
            {
                if (NLISID[9] != 'E' && NLISID[9] != 'B' && NLISID[9] != 'C' && NLISID[9] != 'F' && VI.ValidateContentsEnum != ValidationControl.Ignore)  // Manufactured, Blanket, Rockfast, Regional
                {
                    Reason = "Tag Type portion of NLISID is invalid for cattle";
                    return VI.ValidateContentsEnum;
                }
            }
            else if (species == "S") // Sheep
            {
                if (NLISID[9] != 'S' && NLISID[9] != 'T' && VI.ValidateContentsEnum != ValidationControl.Ignore)
                {
                    Reason = "Tag Type portion of NLISID is invalid for sheep";
                    return VI.ValidateContentsEnum;
                }
            }

            if ((!Char.IsLetter(NLISID[10]) || NLISID[10] == 'I' || NLISID[10] == 'O') && VI.ValidateContentsEnum != ValidationControl.Ignore)     // Check Characters I and 0
            {
                Reason = "Tag Type portion of NLISID is invalid";
                return VI.ValidateContentsEnum;
            }

            if (VI.ValidateContentsEnum != ValidationControl.Ignore)
            {
                // For a 16-character ID this checks indices 12 to 15; for 15 characters it checks
                // 12 to 14.
                for (int i = 12; i < NLISID.Length; i++)
                {
                    if (!Char.IsDigit(NLISID[i]))
                    {
                        Reason = "NLISID has invalid Format";
                        return VI.ValidateContentsEnum;
                    }
                }
            }
            return ValidationControl.OK;
        } // End ValidateNLISID




        //------------------------------------//
        //  ValidateNLISID                    //
        //  0=OK, 1=Info 2=Warning 3=Error    //
        //------------------------------------//
        public Int32 ValidateNLISID(String NLISID, ValidationItem VI)
        {
            String strTemp = "";
            return ValidateNLISID(NLISID, out strTemp, VI);
        } // End ValidateNLISID




        //------------------------------------//
        //  ValidatePIC                       //
        //  0=OK, 1=Info 2=Warning 3=Error    //
        //------------------------------------//
        public Int32 ValidatePIC(String field, ValidationItem VI)
        {
            String strTemp = "";
            // Convenience overload that discards the message; DeepAnalysis, DoStatsCFB and
            // ValidateNLISID call this form.
            return ValidatePIC(field, out strTemp, VI);
        } // End ValidatePIC




        //------------------------------------//
        //  ValidatePIC                       //
        //  0=OK,1=Info 2=Warning 3=Error     //
        //------------------------------------//
        public Int32 ValidatePIC(String PIC, out String Message, ValidationItem VI)
        {
            Message = "";
            // Trimmed once, so every later length and character test sees the PIC without
            // surrounding spaces.
            PIC = PIC.Trim();
            // With blank checking on, a default PIC such as ZZZZZ999 is reported the same way as a
            // blank one.
            if ((PIC.Trim().Length == 0 || IsDefaultPIC(PIC)) && VI.ValidateBlankEnum != ValidationControl.Ignore)
            {
                Message = "PIC is unknown. This Tag has not been transferred to your Holdings";
                return VI.ValidateBlankEnum;
            }

            if (PIC.Trim().Length == 0)
                return ValidationControl.OK;

            // More than eight characters returns the length severity even when that check is
            // Ignore.
            if (PIC.Length > PIC_MAXLEN)
            {
                Message = "PIC is too Long (Should have maximum length of " + PIC_MAXLEN + ")";
                return VI.ValidateLengthEnum;
            }

            if (PIC.Length != PIC_MAXLEN && VI.ValidateLengthEnum != ValidationControl.Ignore)
            {
                Message = "PIC is too Short (Should have length of " + PIC_MAXLEN + ")";
                return VI.ValidateLengthEnum;
            }

            
            // Reached only when length checking is ignored; a short PIC is then accepted without
            // content checks.
            if (PIC.Length < PIC_MAXLEN)     // Info
            {
                return ValidationControl.OK;
            }
            Message = "";
            int iA = 'A', iB = 'B', iK = 'K', iM = 'M', iX = 'X', iZ = 'Z';
            int i0 = '0', i9 = '9';
            string pic = PIC;
            char[] newChar = new char[8];

            #region Default PIC ZZZZZ999
            // Reached only with blank checking ignored; the default PICs are then accepted without
            // a check digit.
            if (IsDefaultPIC(PIC))
                return ValidationControl.OK;
            #endregion
            Message = "PIC is invalid";
            // With contents checking ignored, any eight-character PIC passes.
            if (VI.ValidateContentsEnum == ValidationControl.Ignore)
                return ValidationControl.OK;

            // Each character must be a letter or a digit; lower case is upper-cased into newChar
            // so the range tests below work on A to Z.
            for (int i = 0; i < 8; i++)
            {
                if (!Char.IsLetterOrDigit(pic[i]))
                    return VI.ValidateContentsEnum;
                if (Char.IsLower(pic[i]))
                {
                    newChar[i] = Char.ToUpper(pic[i]);
                }
                else
                {
                    newChar[i] = pic[i];
                }
            }


            #region Other

            // Character codes are kept as ints so that letter and digit ranges and the weighted
            // sums can be computed directly.
            int c0 = newChar[0];
            int c1 = newChar[1];
            int c2 = newChar[2];
            int c3 = newChar[3];
            int c4 = newChar[4];
            int c5 = newChar[5];
            int c6 = newChar[6];
            int c7 = newChar[7];
            bool bResult;

            // A Z in the second position bypasses every check digit: the PIC is accepted if the
            // first character is one of the eight listed, and rejected otherwise.
            if (iZ == c1)
            {
                switch (newChar[0])
                {
                    case '3':
                    case 'M':
                    case 'N':
                    case 'Q':
                    case 'S':
                    case 'T':
                    case 'V':
                    case 'W':
                        Message = "";
                        return ValidationControl.OK;

                    default:
                        return VI.ValidateContentsEnum;
                } // Check c0 
            } // End if Agency



            #region Shop PIC
            // Weights run from 128 down to 1 over all eight characters, with letters valued A=10,
            // B=11 and so on and digits at face value; the total must be divisible by 23. For
            // 3ABCD007: 384+640+352+192+104+0+0+7 = 1679 = 73 × 23, so it passes.
            if (newChar[0] == '3')    // Shop (Abattoir Kill) Check code Mod 23
            {
                bResult =
                iA <= c1 && c1 <= iZ &&
                iA <= c2 && c2 <= iZ &&
                iA <= c3 && c3 <= iZ &&
                iA <= c4 && c4 <= iZ &&
                i0 <= c5 && c5 <= i9 &&
                i0 <= c6 && c6 <= i9 &&
                i0 <= c7 && c7 <= i9 &&
                (128 * (c0 - '0') + 64 * (c1 - 'A' + 10) + 32 * (c2 - 'A' + 10) + 16 * (c3 - 'A' + 10) +
                8 * (c4 - 'A' + 10) + 4 * (c5 - '0') + 2 * (c6 - '0') + (c7 - '0')) % 23 == 0;
                if (bResult)
                    Message = "";
                return bResult ? ValidationControl.OK : VI.ValidateContentsEnum;
            }
            #endregion
            #region V PIC
            else if (newChar[0] == 'V')
            {
                bResult =
                iA <= c1 && c1 <= iZ &&
                iA <= c2 && c2 <= iZ &&
                iA <= c3 && c3 <= iZ &&
                i0 <= c4 && c4 <= i9 &&
                i0 <= c5 && c5 <= i9 &&
                i0 <= c6 && c6 <= i9 &&
                i0 <= c7 && c7 <= i9 &&
                (128 * (c0 - 'A' + 10) + 64 * (c1 - 'A' + 10) + 32 * (c2 - 'A' + 10) + 16 * (c3 - 'A' + 10) +
                8 * (c4 - '0') + 4 * (c5 - '0') + 2 * (c6 - '0') + (c7 - '0')) % 11 == 0;
                if (bResult)
                    Message = "";
                return bResult ? ValidationControl.OK : VI.ValidateContentsEnum;
            }
            #endregion
            else
            #region Location PIC
            {
                #region N PIC
                // The sum starts from a fixed 1536 in the first-character place, followed by one
                // letter A to K valued from 10 and six digits. For NA000002: 1536+640+2 = 2178 =
                // 198 × 11.
                if (newChar[0] == 'N')    // Check Digit formula Mod 11
                {
                    int N, A1, A2, A3, A4, A5, A6, A7;
                    N = c0 - iA + 10;
                    A1 = c1 - iA + 10;
                    A2 = c2 - i0;
                    A3 = c3 - i0;
                    A4 = c4 - i0;
                    A5 = c5 - i0;
                    A6 = c6 - i0;
                    A7 = c7 - i0;
                    bResult = 
                    iA <= c1 && c1 <= iK &&  // A - K
                    i0 <= c2 && c2 <= i9 &&  // 0 - 9
                    i0 <= c3 && c3 <= i9 &&
                    i0 <= c4 && c4 <= i9 &&
                    i0 <= c5 && c5 <= i9 &&
                    i0 <= c6 && c6 <= i9 &&
                    i0 <= c7 && c7 <= i9 &&
                    (1536 + 64 * (A1) + 32 * A2 + 16 * A3 + 8 * A4 +
                    4 * A5 + 2 * A6 + A7) % 11 == 0;
                    if (bResult)
                        Message = "";
                    return bResult ? ValidationControl.OK : VI.ValidateContentsEnum;
                }
                #endregion
                else
                #region Q PIC
                if (newChar[0] == 'Q')
                {
                    int A0, A1, A2, A3, A4, A5, A6, A7;
                    A0 = c0 - iA + 10;
                    A1 = c1 - iA + 10;
                    A2 = c2 - iA + 10;
                    A3 = c3 - iA + 10;
                    A4 = c4 - i0;
                    A5 = c5 - i0;
                    A6 = c6 - i0;
                    A7 = c7 - i0;
                    bResult = 
                    iA <= c1 && c1 <= iK && // A-K=0-9
                    iA <= c2 && c2 <= iZ &&  // A - Z
                    iA <= c3 && c3 <= iZ &&
                    i0 <= c4 && c4 <= i9 && // 0 - 9
                    i0 <= c5 && c5 <= i9 &&
                    i0 <= c6 && c6 <= i9 &&
                    i0 <= c7 && c7 <= i9 &&
                    (128 * (A0) + 64 * A1 + 32 * A2 + 16 * A3 +
                    8 * A4 + 4 * A5 + 2 * A6 + A7) % 11 == 0;
                    if (bResult)
                        Message = "";
                    return bResult ? ValidationControl.OK : VI.ValidateContentsEnum;
                }
                #endregion
                else
                #region W PIC
                if (newChar[0] == 'W')    // Check Digit type 2
                {
                    int CD, A0, A1, A2, A3, A4, A5, A6;
                    CD = 10;
                    #region Check A0
                    // Band values: A is 10, B to L give 0 to 10, M to W give 0 to 10, and X to Z
                    // give 0 to 2; the range tests further down still reject non-letters.
                    if (c1 == iA)     // A=0
                        A0 = 10;         // J
                    else
                    {
                        if (c1 < iM)          // B - M = 1-9
                            A0 = c1 - iB;
                        else if (c1 < iX)     // N - X = 1-9
                            A0 = c1 - iM;
                        else            // Y - Z = 1-2
                            A0 = c1 - iX;
                    }
                    #endregion
                    #region Check A1
                    if (c2 == iA)     // A=0
                        A1 = 10;         // J
                    else
                    {
                        if (c2 < iM)          // B - M = 1-9
                            A1 = c2 - iB;
                        else if (c2 < iX)     // N - X = 1-9
                            A1 = c2 - iM;
                        else            // Y - Z = 1-2
                            A1 = c2 - iX;
                    }
                    #endregion
                    #region Check A2
                    if (c3 == iA)     // A=0
                        A2 = 10;         // J
                    else
                    {
                        if (c3 < iM)          // B - M = 1-9
                            A2 = c3 - iB;
                        else if (c3 < iX)     // N - X = 1-9
                            A2 = c3 - iM;
                        else            // Y - Z = 1-2
                            A2 = c3 - iX;
                    }
                    #endregion
                    A3 = c4 - i0;
                    A4 = c5 - i0;
                    A5 = c6 - i0;
                    A6 = c7 - i0;

                    // For WAAA1001: 1280+640+320+160+8+0+0+1 = 2409 = 219 × 11, so it passes.
                    bResult = 
                    iA <= c1 && c1 <= iZ &&
                    iA <= c2 && c2 <= iZ &&
                    iA <= c3 && c3 <= iZ &&
                    i0 <= c4 && c4 <= i9 &&
                    i0 <= c5 && c5 <= i9 &&
                    i0 <= c6 && c6 <= i9 &&
                    i0 <= c7 && c7 <= i9 &&
                    (128 * (CD) + 64 * A0 + 32 * A1 + 16 * A2 + 8 * A3 +
                    4 * A4 + 2 * A5 + A6) % 11 == 0;
                    if (bResult)
                        Message = "";
                    return bResult ? ValidationControl.OK : VI.ValidateContentsEnum;
                }
                #endregion
                else
                #region S PIC
                if (newChar[0] == 'S')    // Sheep Check Digit (wheat sheaf)
                {

                    int A2, A3, A4, A5, A6, A7;
                    A2 = c1 - iA + 10;
                    A3 = c2 - i0;
                    A4 = c3 - i0;
                    A5 = c4 - i0;
                    A6 = c5 - i0;
                    A7 = c6 - i0;
                    bResult = 
                    iA <= c1 && c1 <= iK && // A to K Only
                    i0 <= c2 && c2 <= i9 && //0-9 only
                    i0 <= c3 && c3 <= i9 && //0-9 only
                    i0 <= c4 && c4 <= i9 && //0-9 only
                    i0 <= c5 && c5 <= i9 && //0-9 only
                    i0 <= c6 && c6 <= i9 && //0-9 only
                    i0 <= c7 && c7 <= i9 && //0-9 only
                    (128 * 6 + 64 * (A2) + 32 * A3 + 16 * A4 + 8 * A5 +
                    4 * A6 + 2 * A7 + (c7 - i0)) % 11 == 0;
                    if (bResult)
                        Message = "";
                    return bResult ? ValidationControl.OK : VI.ValidateContentsEnum;
                }
                #endregion
                else
                #region M PIC
                if (newChar[0] == 'M')    // Manufacturer Great check digit
                {
                    int A1, A2, A3;
                    int CD = 2816;
                    A1 = c1 - iA + 10;
                    A2 = c2 - iA + 10;
                    A3 = c3 - iA + 10;
                    bResult = 
                    iA <= c1 && c1 <= iK &&
                    iA <= c2 && c2 <= iZ &&
                    iA <= c3 && c3 <= iZ &&
                    i0 <= c4 && c4 <= i9 &&
                    i0 <= c5 && c5 <= i9 &&
                    i0 <= c6 && c6 <= i9 &&
                    i0 <= c7 && c7 <= i9 &&
                    (CD + 64 * A1 + 32 * A2 + 16 * A3 + 8 * (c4 - i0) + 4 * (c5 - i0) + 2 * (c6 - i0) +
                    (c7 - i0)) % 11 == 0;
                    if (bResult)
                        Message = "";
                    // Returns 0, the OK code given in the method's header comment.
                    return bResult ? 0 : VI.ValidateContentsEnum;
                }
                #endregion
                else
                #region T PIC
                if (newChar[0] == 'T')    // Treasurer's Check Digit
                {
                    int A4, A5, A6, A7;
                    A4 = c4 - i0;
                    A5 = c5 - i0;
                    A6 = c6 - i0;
                    A7 = c7 - i0;
                    if (c1 < iA || c1 > iK ||
                        c2 < iA || c2 > iZ ||
                        c3 < iA || c3 > iZ ||
                        c4 < i0 || c4 > i9 ||
                        c5 < i0 || c5 > i9 ||
                        c6 < i0 || c6 > i9 ||
                        c7 < i0 || c7 > i9)
                        return VI.ValidateContentsEnum;

                    // The second character's value (A=10 up to K=20) is reduced mod 11 and
                    // multiplied by 9, so A gives 90, B gives 0 and K gives 81.
                    int Tval = (c1 - iA + 10) % 11 * 9;
                    // Only four letter pairs in positions 2 and 3 are allowed, each adding its own
                    // constant; any other pair fails.
                    if (c2 == 'A' && c3 == 'S')      // If not valid value, return invalid
                        Tval += 179;
                    else if (c2 == 'D' && c3 == 'G')
                        Tval += 94;
                    else if (c2 == 'B' && c3 == 'T')
                        Tval += 84;
                    else  if (c2 == 'V' && c3 == 'R')
                        Tval += 164;
                    else
                        return VI.ValidateContentsEnum;

                    Tval += A4 * 8 + A5 * 4 + A6 * 2 + A7;
                    // For TAAS0110: 90+179+0+4+2+0 = 275 = 25 × 11, so it passes.
                    bResult = Tval % 11 == 0;

                    if (bResult)
                        Message = "";
                    return bResult ? 0 : VI.ValidateContentsEnum;
                }
                #endregion
                else
                    return VI.ValidateContentsEnum;         // Valid Contents to get here

            } // End else Location PIC
            
            #endregion
            #endregion
        } // End ValidatePIC



        //------------------------------//
        //  ClearEDITotals              //
        //------------------------------//
        public void ClearEDITotals()
        {
            // Needs the arrays created by InitValidator. Clears all 80 date slots and the date
            // list so the same instance can count a new file, and zeroes the EDI counters along
            // the way.
            for (int i = 0; i < _maxDates; i++)
            {
                _unzVal = _unzTotals = _untTotals = _cm4Totals = _cm3Totals = _cm2Totals = _cm1Totals = _unhTotals = _unbTotals = 
                    _bodies[i] = _nonIDs[i] = _weights[i] = _invalidPICs[i] = _pics[i] = 
                    _rfids[i] = _nlisids[i] = _defaultPICs[i] = _modifys[i] = 0;
                _bodyArray[i].Clear();
            }
            _arrDates.Clear();
        } //End ClearEDITotals




        //-------------------------------------------------//
        //  DoStatsCFB: Analyze file for Ordered Fields    //
        //-------------------------------------------------//
        public bool DoStatsCFB(String strLine, ValidationProfile ValProfile)
        {
            String strValue, strTemp, strQualification;
            double dValue;
            // UNH opens a body: all flags and captured values are reset, and the line needs no
            // further handling.
            if (Util.CSVEntry(strLine, 1).Equals("UNH"))
            {
                bodyHasRFID = _bodyHasModify = _bodyHasDefaultPIC = _bodyHasNLISID = _bodyHasPIC = 
                    _bodyHasInvalidPIC = _bodyHasWeight = _bodyHasNonID = false;
                _date = _time = _body = _rfid = _nlisid = _pic = _sex = _dent = _operator = _chain = "";
                _weight = _weightLeft = _weightRight = "0.0";
                return true;            // Use only UNH to set body number
            }

            if (Util.CSVEntry(strLine, 1).Equals("CM1"))        // Transactions
            {
                // Selects or creates the date slot before anything is recorded; more than
                // _maxDates dates stops the statistics pass.
                if (!SetBodyDate(Util.CSVEntry(strLine, 5)))
                    return false;

                _date = Util.CSVEntry(strLine, 5);
                strTemp = Util.CSVEntry(strLine, 6);
                // Field 6 is read as HHMMSS, so 134501 becomes 13:45:01; fewer than six characters
                // make Substring throw.
                _time = strTemp.Substring(0, 2) + ":" + strTemp.Substring(2, 2) + ":" + strTemp.Substring(4, 2);

                _body = Util.CSVEntry(strLine, 7);
                _operator = Util.CSVEntry(strLine, 10);
                _chain = Util.CSVEntry(strLine, 8);

                // Body numbers are recorded per date for gap detection. The M test below runs
                // after this, so a CM1 that is itself marked M still records its number.
                if (!_bodyHasModify)            // This will work because it is the first item in the body - if Modify was there then the record would not be writable
                    AddMissingBody(Util.CSVEntry(strLine, 7));
            } // End if CM1 was read

            // Any record type whose field 3 is M marks the whole body as modified, and UNT then
            // counts it in _modifys.
            if (Util.CSVEntry(strLine, 3).ToUpper().Equals("M"))
            {
                _bodyHasModify = true;
            }

            if (Util.CSVEntry(strLine, 1).Equals("UNT"))
            {
                // UNT closes the body and charges every flag to the date slot of the body's latest
                // CM1. A body with no RFID, NLISID or PIC flag counts as non-identified, so a
                // default or invalid PIC alone still leaves it non-identified.
                _bodies[_dateIndex]++;
                _nonIDs[_dateIndex] += (bodyHasRFID || _bodyHasNLISID || _bodyHasPIC) ? 0 : 1;
                _weights[_dateIndex] += _bodyHasWeight ? 1 : 0;
                _invalidPICs[_dateIndex] += _bodyHasInvalidPIC ? 1 : 0;
                _pics[_dateIndex] += _bodyHasPIC ? 1 : 0;
                _rfids[_dateIndex] += bodyHasRFID ? 1 : 0;
                _nlisids[_dateIndex] += _bodyHasNLISID ? 1 : 0;
                _defaultPICs[_dateIndex] += _bodyHasDefaultPIC ? 1 : 0;
                _modifys[_dateIndex] += _bodyHasModify ? 1 : 0;
                return true;
            } // End if read UNT


            // Field 7 holds the identifier value on CM2 lines.
            strValue = Util.CSVEntry(strLine, 7);

            if (Util.CSVEntry(strLine, 1).Equals("CM2"))        // Animal Nohs Closed
            {
                if (Util.CSVEntry(strLine, 4).Equals("PIC"))
                {
                    _pic = strValue;
                    // Exact, case-sensitive match with either default PIC; such a PIC is neither
                    // validated nor counted as a recorded PIC.
                    if (strValue.Equals(DefaultPIC) || strValue.Equals(OldDefaultPIC))
                    {
                        _bodyHasDefaultPIC = true;
                        return true;
                    }

                    // Only an Error severity counts as invalid; Info, Warning and OK results all
                    // count as a recorded PIC.
                    if (ValidatePIC(strValue, ValProfile.PIC) == ValidationControl.Error)
                        _bodyHasInvalidPIC = true;
                    else
                        _bodyHasPIC = true;

                    return true;
                }else

                if (Util.CSVEntry(strLine, 4).Equals("NLD"))
                {
                    _nlisid = strValue;
                    // The first of RFD and NLD in a body wins: once an RFID is flagged, a later
                    // NLISID is stored in _nlisid but not counted, and the same holds the other
                    // way round, so a body never counts as both.
                    if (strValue.Length != 0 && !bodyHasRFID)
                    {
                        _bodyHasNLISID = true;
                        return true;
                    }
                }else

                if (Util.CSVEntry(strLine, 4).Equals("RFD"))
                {

                    _rfid = strValue;
                    if (strValue.Length != 0 && !_bodyHasNLISID)
                    {
                        bodyHasRFID = true;
                        return true;
                    }
                } // End if Found RFD
            }

            if (Util.CSVEntry(strLine, 1).Equals("CM4"))
            {
                // Field 4 marks the weight as left (L), right (R) or anything else for the total,
                // and field 12 holds the value.
                strValue = Util.CSVEntry(strLine, 12);
                strQualification = Util.CSVEntry(strLine, 4);
                if (strQualification.ToUpper().Equals("L"))
                    _weightLeft = strValue;
                else if (strQualification.ToUpper().Equals("R"))
                    _weightRight = strValue;
                else
                    _weight = strValue;


                // TryParse leaves 0 on failure, so a blank or malformed weight does not count; any
                // non-zero side or total sets the body's weight flag.
                Double.TryParse(strValue, out dValue);          // a blank weight is none
                if (dValue != 0)
                    _bodyHasWeight = true;
            } // End if CM4 to count weights

            if (Util.CSVEntry(strLine, 1).Equals("CM3"))    // Sex and Dent not required but recorded
            {
                _sex = Util.CSVEntry(strLine, 4);
                _dent = Util.CSVEntry(strLine, 5);
            } // End if Sex and Dent was read

            return true;
        } // End DoStatsCFB




        //---------------------------------//
        //  DoStats: Analyze Final Section //
        //---------------------------------//
        public void DoStats(bool bMissing)
        {
            int i, iMissing, iMax, iMin, iValue;
            Object objMax, objMin;                                        // array objects returned to objects
            String strDate;
            // No CM1 date was seen, so there is nothing to report per date.
            if (_arrDates.Count == 0)
            {
                _arResult.Add("*** No Bodies Detected ***");
                return;
            }

            for (iMissing = 0; iMissing < _arrDates.Count; iMissing++)         // Write output for each day
            {
                iValue = 0;                                                 // Missing Number Count
                // AddMissingBody keeps the numbers distinct, so after sorting each step between
                // neighbours is at least 1 and every gap is zero or positive.
                _bodyArray[iMissing].Sort();                                // Sort Missing numbers
                // objMax holds the previous body number during the walk; a date with no numbered
                // bodies starts from 0 and the loop below does not run.
                objMax = (_bodyArray[iMissing].Count == 0) ? 0 : _bodyArray[iMissing][0];   // no numbered body on this date
                objMin = objMax;

                strDate = (String)_arrDates[iMissing];
                _arResult.Add("");
                // The stored date is read as YYYYMMDD and printed day first; a string shorter than
                // eight characters throws here.
                _arResult.Add("---------- For Date " + strDate.Substring(6, 2) + "/" + strDate.Substring(4, 2) + "/" + strDate.Substring(0, 4) + " ----------");
                for (i = 1; i < _bodyArray[iMissing].Count; i++)
                {
                    iMax = (int)(_bodyArray[iMissing][i]);
                    // A gap is the count of numbers strictly between neighbours: sorted 3, 4, 7
                    // give steps of 0 and 2, which produce "Bodies between 4 and 7 possibly
                    // Missing" and a total of 2. Numbers below the smallest are never counted.
                    iMin = iMax - 1 - (int)objMax;
                    if (iMin != 0)
                    {
                        iValue += iMin;
                        if (bMissing)
                        {
                            if (iMin == 1)
                                _arResult.Add("Body " + (iMax - 1) + "possibly Missing");
                            else
                                _arResult.Add("Bodies between " + (int)(objMax) + " and " + iMax + " possibly Missing");
                        } // End if should show missing
                    } // End if found gap
                    objMax = _bodyArray[iMissing][i];
                } // End foreach Body Number
                _arResult.Add("");


                // Percentages divide by _bodies for the same slot. A date whose bodies never
                // reached a UNT has 0 there, and the double division then gives NaN rather than an
                // exception.
                _arResult.Add(Math.Round((double)_nonIDs[iMissing] / (double)_bodies[iMissing] * 100, 2) + "% \t(" + _nonIDs[iMissing] + "/" + _bodies[iMissing] + ") of Non-identified bodies Recorded.");
                _arResult.Add(Math.Round((double)_invalidPICs[iMissing] / (double)_bodies[iMissing] * 100, 2) + "% \t(" + _invalidPICs[iMissing] + "/" + _bodies[iMissing] + ") of Invalid PICs Recorded..");
                _arResult.Add(Math.Round((double)_defaultPICs[iMissing] / (double)_bodies[iMissing] * 100, 2) + "% \t(" + _defaultPICs[iMissing] + "/" + _bodies[iMissing] + ") of Default PICs Used.");
                _arResult.Add(Math.Round((double)_pics[iMissing] / (double)_bodies[iMissing] * 100, 2) + "% \t(" + _pics[iMissing] + "/" + _bodies[iMissing] + ") of PICs Recorded.");
                _arResult.Add(Math.Round((double)_weights[iMissing] / (double)_bodies[iMissing] * 100, 2) + "% \t(" + _weights[iMissing] + "/" + _bodies[iMissing] + ") of Weights Recorded.");
                _arResult.Add(Math.Round((double)_rfids[iMissing] / (double)_bodies[iMissing] * 100, 2) + "% \t(" + _rfids[iMissing] + "/" + _bodies[iMissing] + ") of RFIDs Recorded.");
                _arResult.Add(Math.Round((double)_nlisids[iMissing] / (double)_bodies[iMissing] * 100, 2) + "% \t(" + _nlisids[iMissing] + "/" + _bodies[iMissing] + ") of NLIS Ids Recorded.");
                _arResult.Add(Math.Round((double)_modifys[iMissing] / (double)_bodies[iMissing] * 100, 2) + "% \t(" + _modifys[iMissing] + "/" + _bodies[iMissing] + ") of Records were Modifications to Previous Data.");


                // The total gap count is written only when gaps are listed.
                if (bMissing)
                {
                    if (iValue == 1)
                        _arResult.Add(iValue + "\t\tBody possibly Missing");
                    else
                        _arResult.Add(iValue + "\t\tBodies possibly Missing");
                    _arResult.Add("");

                } // End if should show Missing
            } // End foreach Array Item
        } // End Do Stats




        //-----------------------------------------------//
        //  SetBodyDate: Set Ptr to Body numbers needed  //
        //-----------------------------------------------//
        public bool SetBodyDate(String _date)
        {
            int i;
            String strDate;

            // Linear search over at most _maxDates entries; inside this method _date is the
            // parameter, which hides the field of the same name, and a known date only moves
            // _dateIndex.
            for (i = 0; i < _arrDates.Count; i++)   // Find date if found
            {
                strDate = (String)_arrDates[i];
                if (strDate.Equals(_date))
                {
                    _dateIndex = i;
                    return true;
                }
            } // End foreach Date

            // i equals _arrDates.Count here, so this refuses a new date once 80 are stored and
            // leaves _dateIndex unchanged.
            if (i >= _maxDates)      // Add Date if not Found
            {
                SetLastError("Too many Dates in the File. A Maximum of " + _maxDates + " is allowed");
                return false;
            }

            // The new date's slot index equals its position in _arrDates, which keeps the per-date
            // arrays aligned with the list.
            _arrDates.Add(_date);
            _dateIndex = i;
            return true;
        } // End SetBodyDate




        //------------------------------------------------//
        //  AddMissingBody:  Add Missing Body to Array    //
        //------------------------------------------------//
        public void AddMissingBody(String _body)
        {
            // Here _body is the parameter and hides the field. A non-numeric body number throws
            // from Convert.ToInt32, and 0 is ignored.
            int iBody = Convert.ToInt32(_body);
            if (iBody == 0)
                return;                                                             // Do not consider 0

            int iCurrentBody;
            // Duplicates within the date are skipped, keeping each list free of repeats for
            // DoStats.
            for (int i = 0; i < _bodyArray[_dateIndex].Count; i++)                    // Exit if number found
            {
                iCurrentBody = (int)_bodyArray[_dateIndex][i];
                if (iCurrentBody == iBody)
                {
                    return;
                }
            }

            // Numbers are appended unsorted; DoStats sorts them.
            _bodyArray[_dateIndex].Add(iBody);
        } // End AddMissingBody




        //------------------------------------------------//
        //  GetUser: If header found, set file's user     //
        //------------------------------------------------//
        public void GetUser(String line, Boolean isCFB)     // CFB Only
        {
            // Once a user is stored, later lines are ignored, so only the first UNB line after
            // ClearUserName is used; ClearUserName gives _user its empty starting value.
            if (_user.Length != 0)
                return;

            if (IsCFB(line))
            {
                // Field 17 of the UNB line is stored as the user and field 9 as the processor ID.
                _user = Util.CSVEntry(line, 17);
                _procID = Util.CSVEntry(line, 9);
            }

        } // End GetUser




        //---------------------------------------//
        //  GetUserName: return User's name      //
        //---------------------------------------//
        public String GetUserName()
        {
            return _user;
        } // End GetUserName



        //---------------------------------------//
        //  ClearUserName: Reset user name       //
        //---------------------------------------//
        public void ClearUserName()
        {
            // Also clears _procID; call it before feeding lines to GetUser.
            _user = _procID = "";
        } // End ClearUserName




        //-----------------------------------------------//
        //  GetLastError: Return File IO error           //
        //-----------------------------------------------//
        public String GetLastError()
        {
            return _lastError;
        } // End GetLastError




        //-----------------------------------------------//
        //  SetLastError: Set last File Error            //
        //-----------------------------------------------//
        public String SetLastError(String lastError)
        {
            // Returns the value just stored, so a caller can set and use the message in one
            // expression.
            return _lastError = lastError;
        } // End SetLastError




        //-----------------------------------------------//
        //  CheckLastError: True if any error regestered //
        //-----------------------------------------------//
        public bool CheckLastError()
        {
            // Empty means no error; ValidateFile clears it at its start.
            return _lastError.Length != 0;
        } // End CheckLastError




        //-----------------------------------------------//
        //  GetResult: Return Analysis as String[]       //
        //-----------------------------------------------//
        public String[] GetResult()
        {
            // ToArray builds a new array, so adding to the result list afterwards does not change
            // an array already returned.
            return (String[])_arResult.ToArray(typeof(String));
        } // End GetResults




        //-----------------------------------------------//
        //  IsCFB: Is the line provided the start of a   //
        //         CFB Transfer                          //
        //-----------------------------------------------//
        private bool IsCFB(String strLine)
        {
            // Leading whitespace is skipped before the prefix test, which ignores case; fewer than
            // three remaining characters make Substring throw.
            strLine = strLine.TrimStart();

            return strLine.Substring(0, 3).ToUpper().Equals("UNB");
        } // End IsCFB




        //-----------------------------------------------//
        //  InitValidator: Setup Tables                  //
        //-----------------------------------------------//
        private void InitValidator()
        {
            // Forces DeepAnalysis to reload the record definitions and code sets on its next call.
            _first = true;
            UserSettings settings = UserSettings.Instance;

            // Opens the data dictionary from the configured database folder; the query results
            // feed _oleRecordDef and _dvCodeSets.
            _storage = new StorageManager(settings.CurrentSettings.DatabaseLocation + @"MLADataDictionary.mdb",
                                            settings.CurrentSettings.ConnectionString, settings.FactorySettings.FileLocation);
            // Fresh zeroed arrays replace any counts from a previous file; the EDI counters,
            // _unhDate, _lastError and the user fields are not touched here.
            _bodies = new Int32[_maxDates];                                 // Add _maxDates = 80 body columns
            _arResult = new ArrayList();                                    // Result List
            _nonIDs = new Int32[_maxDates];
            _weights = new Int32[_maxDates];
            _invalidPICs = new Int32[_maxDates];
            _pics = new Int32[_maxDates];
            _rfids = new Int32[_maxDates];
            _nlisids = new Int32[_maxDates];
            _defaultPICs = new Int32[_maxDates];
            _modifys = new Int32[_maxDates];
            // Each date slot gets its own empty list so AddMissingBody can append to it directly.
            _bodyArray = new ArrayList[_maxDates];                          // 80 columns of 999 rows - current date -1
            for (int i = 0; i < _maxDates; i++)
                _bodyArray[i] = new ArrayList();
            _arrDates = new ArrayList();
            // Sized by _maxDates, although DeepAnalysis fills only the first _recordTypeCount
            // slots.
            _oleRecordDef = new OleObject[_maxDates];
        } // End InitValidator
    } // End Validator Class
}
