/*
 * Builds request bodies for an XML report and upload service as plain strings, and flattens the
 * service's XML responses into name/value lists. Public builders take a settings array whose first
 * two entries are the user name and password, store them in shared fields, then compose the
 * request. Report queries go through getXMLReport, which puts a query section between
 * getXMLReportPreamble (form-data part headers, envelope and originator header) and
 * getXMLReportPostamble. XML kill uploads take three calls in order: the preamble, one
 * GetSoapAttachmentXMLKillUploadKillRecord string per kill row, then the postamble, which closes
 * what the preamble opened. GetSoapResponseAsCSV parses a response file and leaves its error state
 * in fields read through LastError and ErrorResponse.
 */
using System;
using System.Collections.Generic;
using System.Xml;
using System.Collections;

namespace NLISConnect
{
    #region Description
    /// <summary>
    /// SoapManager provides:-
    /// - GetSoapAttachmentCurrentHoldings().		A Current Holdings Report request
    /// - GetSoapAttachmentDeceasedHoldings().      A Deceased Report request
    /// - GetSoapResponseAsCSV().					A Soap Response parser in CSV
    /// </summary>
    #endregion

    public class SoapManager
    {

        #region Class Constants

        // General
        private const string XMLTAG_START = "<";
        /// <summary>
        /// Opener for a closing tag; AddKillTag writes it, then the tag name, then '&gt;' to end an
        /// element.
        /// </summary>
        private const string XMLTAG_END = "</";
        private const string SOAP_XML_HDR = "?xml version=\"1.0\" encoding=\"utf-8\"?>";
        /// <summary>
        /// Like the other tag constants, this has no leading '&lt;'; the preamble writes '&lt;'
        /// right after the XML declaration and then one of these two envelope openers, chosen by
        /// its IsCFB flag.
        /// </summary>
        private const string SOAP_ENV_XSD = "SOAP-ENV:Envelope xmlns:SOAP-ENV=\"http://schemas.xmlsoap.org/soap/envelope/\" xmlns:nlis=\"http://www.nlis.com.au/soap/ver2.0/nlis-soap.xsd\">";
        private const string SOAP_ENV_XSD_CFB = "SOAP-ENV:Envelope xmlns:SOAP-ENV=\"http://schemas.xmlsoap.org/soap/envelope/\" xmlns:nlis=\"http://www.nlis.com.au/soap/nlis-cfb/nlis-soap.xsd\">";
        private const string SOAP_ENV_END = "SOAP-ENV:Envelope>";
        private const string SOAP_BODY = "SOAP-ENV:Body>";
        private const string SOAP_TXN_CONTENT = "txn_content>";
        private const string SOAP_TXN_TYPE = "txn_type>";
        private const string SOAP_PWORD = "nlis:password>";
        private const string SOAP_TXN_FNAME = "txn_filename>";
        private const string SOAP_UPLID = "upload_id>";
        private const string SOAP_STATUS = "status>";

        // Header
        private const string SOAP_HDR = "SOAP-ENV:Header>";
        private const string SOAP_ORG = "nlis:originator-grp>";
        private const string SOAP_USER = "nlis:user>";
        private const string SOAP_EMAIL = "nlis:email>";
        private const string SOAP_PIC = "nlis:pic>";
        private const string SOAP_CDATE = "nlis:create-date>";
        private const string SOAP_CTIME = "nlis:create-time>";

        // Query
        private const string SOAP_QUERY = "nlis:Query>";
        private const string SOAP_QUERY_TYPE = "nlis:query-type>";
        private const string SOAP_SUB_TYPE = "nlis:sub-type>";
        private const string SOAP_OUTPUT_TYPE = "nlis:output-type>";
        private const string SOAP_DELIVERY = "nlis:delivery-method>";
        private const string SOAP_PARAM_LIST = "nlis:parameter-list-grp>";
        private const string SOAP_REPORT_INST = "nlis:report-instance-grp>";
        private const string SOAP_PARAM = "nlis:param>";

        // Tag Transfer
        private const string SOAP_P2PTRANSFER = "nlis:P2PTransfer>";
        private const string SOAP_TPARTYP2PTRANSFER = "nlis:TPartyP2PTransfer>";
        private const string SOAP_AUTHLEVEL = "nlis:authorisation-level>";
        private const string SOAP_AUTHFIRSTNAME = "nlis:authoriser-firstname>";
        private const string SOAP_AUTHLASTNAME = "nlis:authoriser-lastname>";
        private const string SOAP_DISCLAIMER = "nlis:disclaimer-accepted>";
        private const string SOAP_TRANS_NAME = "nlis:transaction-name>";
        private const string SOAP_TRANS_DATE = "nlis:transfer-date>";
        private const string SOAP_BUYER_PIC = "nlis:buyer-pic>";
        private const string SOAP_FREE_TEXT = "nlis:free-text>";
        private const string SOAP_NVD_GRP = "nlis:nvd-grp>";
        private const string SOAP_NVD_SER_NO = "nlis:nvd-serial-no>";
        private const string SOAP_TAG_LIST_GRP = "nlis:tag-list-grp>";
        private const string SOAP_RFID = "nlis:rfid>";

        // Result Retrieve
        private const string SOAP_RETRIEVERESULTS = "nlis:RetrieveResults>";
        private const string SOAP_TRANS_ID_GRP = "nlis:transaction-id-grp>";
        private const string SOAP_TRANS_ID = "nlis:transaction-id";

        // Beast enquiry
        private const string SOAP_AN_INFO_HDR = "nlis:OptionalAnimalInformation>";
        private const string SOAP_AN_INFO = "nlis:opt-animal-info>";
        private const string SOAP_ID = "nlis:nlisid>";
        private const string SOAP_OP_TYPE = "nlis:op-type>";
        private const string SOAP_VERIFIED = "nlis:verified-flag>";
        private const string SOAP_BDAY = "nlis:birthday>";


        // Upload
        private const string MIME_BOUNDARY = "112306163550156";

        #endregion

        /// <summary>
        /// Every public builder that takes settings overwrites these two fields, and
        /// getXMLReportPreamble, GetXMLLargeReport and the upload builders read them. They must
        /// therefore be set by such a call before a preamble is built on its own.
        /// </summary>
        private string _userName = "";
        private string _password = "";
        /// <summary>
        /// Holds either the description text from an error response or an exception message.
        /// GetSoapResponseAsCSV does not clear it at the start of a parse, so it can still hold
        /// text from an earlier call.
        /// </summary>
        private string _lastError = "";
        /// <summary>
        /// Reset to false at the start of each parse and set to the detected error state at the
        /// end.
        /// </summary>
        private bool _errorResponse = false;

        public SoapManager()
        {
        }

        /// <summary>
        /// Returns the same fixed boundary text on every call; it is not generated per request.
        /// </summary>
        private string getBoundary()
        {
            return MIME_BOUNDARY;
        }

        //------------------------------------------------------------------------------
        // GetSoapAttachmentCurrentHoldings
        //------------------------------------------------------------------------------
        public string GetSoapAttachmentCurrentHoldings(string[] settings)
        {
            // Settings layout: [0] user, [1] password, [2] the single report parameter.
            // AllowBlankParam is true, so a blank parameter is still sent as an empty param
            // element and is not dropped. Fewer than three entries throws
            // IndexOutOfRangeException.
            string[] msgParams = new string[1];

            _userName = settings[0];
            _password = settings[1];
            msgParams[0] = settings[2];

            return getXMLReport("Processor Current Holdings Report For Tail Tag Free", msgParams, true);
        }

        //------------------------------------------------------------------------------
        // GetSoapAttachmentRefreshCurrentHoldings
        //------------------------------------------------------------------------------
        public string GetSoapAttachmentRefreshCurrentHoldings(string[] settings)
        {
            // Settings [2] and [3] become two report parameters in that order, and both are sent
            // even if blank.
            string[] msgParams = new string[2];

            _userName = settings[0];
            _password = settings[1];
            msgParams[0] = settings[2];
            msgParams[1] = settings[3];

            return getXMLReport("Refresh Current Holdings", msgParams, true);
        }

        //------------------------------------------------------------------------------
        // GetSoapAttachmentIndividualCurrentHoldings
        //------------------------------------------------------------------------------
        public string GetSoapAttachmentIndividualCurrentHoldings(string[] settings)
        {
            string[] msgParams = new string[1];

            _userName = settings[0];
            _password = settings[1];

            // Falls back to settings[3] only when settings[2] is empty, so the fourth entry is
            // read only in that case. If both are empty, the blank parameter is dropped because
            // this overload does not allow blanks, and the request carries an empty parameter list
            // group.
            msgParams[0] = settings[2];
            if (msgParams[0].Length == 0)
                msgParams[0] = settings[3];
            return getXMLReport("Individual Holdings", msgParams);
        }

        //------------------------------------------------------------------------------
        // GetSoapAttachmentDeceasedHoldings
        //------------------------------------------------------------------------------
        public string GetSoapAttachmentDeceasedHoldings(string[] settings)
        {
            // Same layout as the refresh request: two parameters from settings [2] and [3], blanks
            // kept.
            string[] msgParams = new string[2];

            _userName = settings[0];
            _password = settings[1];
            msgParams[0] = settings[2];
            msgParams[1] = settings[3];
            return getXMLReport("Deceased Cattle For Tail Tag Free", msgParams, true);
        }

        //------------------------------------------------------------------------------
        // GetSoapAttachmentExceptions
        //------------------------------------------------------------------------------
        public string GetSoapAttachmentExceptions(string[] settings)
        {
            // Two parameters from settings [2] and [3]. Blank values are still sent as empty param
            // elements.
            string[] msgParams = new string[2];

            _userName = settings[0];
            _password = settings[1];
            msgParams[0] = settings[2];
            msgParams[1] = settings[3];

            return getXMLReport("Device Extended Status and PIC Statuses", msgParams, true);
        }

        //------------------------------------------------------------------------------
        // GetSoapAttachmentBeastEnquiry
        //------------------------------------------------------------------------------
        public string GetSoapAttachmentBeastEnquiry(string[] settings)
        {
            // Uses the overload that drops blanks, so an empty settings[2] yields a query with an
            // empty parameter list group.
            string[] msgParams = new string[1];

            _userName = settings[0];
            _password = settings[1];
            msgParams[0] = settings[2];

            return getXMLReport("Beast Report", msgParams);
        }

        //------------------------------------------------------------------------------
        // GetSoapAttachmentPICExceptionsXML
        //------------------------------------------------------------------------------
        public string GetSoapAttachmentPICExceptionsXML(string[] settings)
        {
            // Single parameter from settings[2]; it is dropped if blank.
            string[] msgParams = new string[1];

            _userName = settings[0];
            _password = settings[1];
            msgParams[0] = settings[2];

            return getXMLReport("Properties with an ERP Status", msgParams);
        }

        //------------------------------------------------------------------------------
        // GetSoapAttachmentDeviceExceptionsXML
        //------------------------------------------------------------------------------
        public string GetSoapAttachmentDeviceExceptionsXML(string[] settings)
        {
            // Single parameter from settings[2]; it is dropped if blank.
            string[] msgParams = new string[1];

            _userName = settings[0];
            _password = settings[1];
            msgParams[0] = settings[2];

            return getXMLReport("Current Status settings for devices", msgParams);
        }

        //------------------------------------------------------------------------------
        // GetSoapAttachmentExceptionDetailsXML
        //------------------------------------------------------------------------------
        public string GetSoapAttachmentExceptionDetailsXML(string[] settings)
        {

            _userName = settings[0];
            _password = settings[1];

            // Passing null parameters leaves out the report-instance and parameter-list groups
            // entirely, not just their contents.
            return getXMLReport("Exception Testdetails", null);
        }


        //------------------------------------------------------------------------------
        // GetSoapAttachmentExpUpload
        //------------------------------------------------------------------------------
        public string GetSoapAttachmentExpUpload(string[] settings)
        {
            // False selects transaction type 12 in the upload envelope.
            return (GetSoapAttachmentUpload(settings, false));
        }

        //------------------------------------------------------------------------------
        // GetSoapAttachmentKillUpload
        //------------------------------------------------------------------------------
        public string GetSoapAttachmentKillUpload(string[] settings)
        {
            // True selects transaction type 8 in the upload envelope.
            return (GetSoapAttachmentUpload(settings, true));
        }

        //------------------------------------------------------------------------------
        // GetSoapAttachmentXMLKillUploadPreamble()
        //
        // This Method produces a Soap Wire Attachment for:-	Kill Reports-XML Upload
        //
        //------------------------------------------------------------------------------
        public string GetSoapAttachmentXMLKillUploadPreamble(string[] settings)
        {
            _userName = settings[0];
            _password = settings[1];

            // The true flag selects the alternative envelope namespace. The returned text leaves
            // Body, CarcaseFeedback and carcase-upload-grp open, and the chain-number line has no
            // trailing line break. The caller appends kill records and then
            // GetSoapAttachmentXMLKillUploadPostamble.
            string soap = getXMLReportPreamble("Kill Upload", true);

            soap += "<nlis:CarcaseFeedback>\r\n";
            soap += "<nlis:carcase-upload-grp>\r\n";
            soap += "<nlis:establishment-number>" + settings[2] + "</nlis:establishment-number>\r\n";
            soap += "<nlis:chain-number>" + settings[3] + "</nlis:chain-number>";

            return soap;

        }


        //------------------------------------------------------------------------------
        // GetSoapAttachmentXMLKillUploadPostamble()
        //
        // This Method produces a Soap Wire Attachment for:-	Kill Reports-XML Upload
        //
        //------------------------------------------------------------------------------
        public string GetSoapAttachmentXMLKillUploadPostamble()
        {
            // Closes carcase-upload-grp and CarcaseFeedback in reverse order of opening. It passes
            // false to the postamble because no Query element was opened, so only Body and
            // Envelope are closed after them.
            string soap = "</nlis:carcase-upload-grp>\r\n";

            soap += "</nlis:CarcaseFeedback>\r\n";
            soap += getXMLReportPostamble(false);

            return soap;

        }


        //------------------------------------------------------------------------------
        // GetSoapAttachmentXMLKillUploadKillRecord()
        //
        //------------------------------------------------------------------------------
        public string GetSoapAttachmentXMLKillUploadKillRecord(System.Data.DataRow KillRow, System.Data.DataTable XMLDataTable)
        {

            // XMLDataTable maps kill data to XML: each row has TagGroup, ColumnName, XMLName and
            // Side. If ColumnName contains a double quote, it is a literal value with the quotes
            // stripped, so "\"Y\"" emits Y. Otherwise it names a KillRow column whose text becomes
            // the value. The table is scanned once per group, and row order sets element order
            // within each group.
            string sXMLKillRecord = "<nlis:bodyno-tag-grp>\r\n";
            int i = 0;

            //  Tag group
            for (i = 0; i < XMLDataTable.Rows.Count; i++)
            {
                System.Data.DataRow dr = XMLDataTable.Rows[i];

                // The group name compare ignores case. Rows of other groups are skipped here and
                // handled by the later passes.
                if (string.Compare("bodyno-tag-grp", dr["TagGroup"].ToString(),true) != 0)
                {
                    continue;
                }

                string s = dr["ColumnName"].ToString();

                // Mapping rows with an empty ColumnName are skipped in this group.
                if (s.Length != 0)
                {
                    if (s.Contains("\""))
                        AddKillTag(dr["XMLName"].ToString(), s.Replace("\"", ""), ref sXMLKillRecord);
                    else
                    switch(dr["XMLName"].ToString())
                    {
                        case "nlis:kill-time":
                            // Only the first four characters of KillTime are sent, so "143015"
                            // becomes "1430". Shorter values are passed through unchanged.
                            string sKT = (KillRow["KillTime"].ToString().Length > 4)
                                ? KillRow["KillTime"].ToString().Substring(0, 4)
                                : KillRow["KillTime"].ToString();
                            AddKillTag(dr["XMLName"].ToString(), sKT, ref sXMLKillRecord);
                            break;
                        default:
                            // DataRow's string indexer throws ArgumentException if no column with
                            // this name exists in KillRow.
                            AddKillTag(dr["XMLName"].ToString(), KillRow[s].ToString(), ref sXMLKillRecord);
                            break;
                    }
                }
            }


            // Carc Info 
            sXMLKillRecord += "<nlis:carcase-info-grp>\r\n";
            // Both weights default to 0.0, and a value that fails to convert is swallowed by the
            // empty catch, keeping 0.0.
            double CarcLeft = 0.0;
            double CarcRight = 0.0;
            try { CarcRight = System.Convert.ToDouble(KillRow["CarcHSCWRight"].ToString()); }
            catch { }
            try { CarcLeft = System.Convert.ToDouble(KillRow["CarcHSCWLeft"].ToString()); }
            catch { }

            // Carcase-info rows are emitted without checking for an empty ColumnName; AddKillTag
            // still omits elements whose value is empty.
            for (i = 0; i < XMLDataTable.Rows.Count; i++)
            {
                System.Data.DataRow dr = XMLDataTable.Rows[i];
                if (string.Compare("carcase-info-grp", dr["TagGroup"].ToString(), true) != 0)
                {
                    continue;
                }

                string s = dr["ColumnName"].ToString();

                if (s.Contains("\""))
                    AddKillTag(dr["XMLName"].ToString(), s.Replace("\"", ""), ref sXMLKillRecord);
                else
                    AddKillTag(dr["XMLName"].ToString(), KillRow[s].ToString(), ref sXMLKillRecord);

            }
            sXMLKillRecord += "</nlis:carcase-info-grp>\r\n";

            // Carc Side Info
            // ==============
            bool bHasRight = false;
            bool bHasLeft = false;

            // A side counts as present only if one of its mapped columns is non-empty in this kill
            // row. Side letters compare without regard to case.
            for (i = 0; i < XMLDataTable.Rows.Count; i++)
            {
                System.Data.DataRow dr = XMLDataTable.Rows[i];
                if (string.Compare("carcase-side-info-grp", dr["TagGroup"].ToString(), true) != 0)
                {
                    continue;
                }
                string s = dr["ColumnName"].ToString();
                if ((s.Length != 0) && (KillRow[s].ToString().Length != 0))
                {
                    if (string.Compare("R", dr["Side"].ToString(), true) == 0) bHasRight = true;
                    if (string.Compare("L", dr["Side"].ToString(), true) == 0) bHasLeft = true;
                }
            }

            // When exactly one side has data, every side-info row goes into a single both-info
            // group regardless of its Side value. For example, a filled right weight and an empty
            // left weight give bHasRight true and bHasLeft false, so one both-info group is
            // written. When neither side has data, no side group is written.
            if (bHasLeft != bHasRight)
            {
                sXMLKillRecord += "<nlis:carcase-side-both-info-grp>\r\n";
                for (i = 0; i < XMLDataTable.Rows.Count; i++)
                {
                    System.Data.DataRow dr = XMLDataTable.Rows[i];
                    if (string.Compare("carcase-side-info-grp", dr["TagGroup"].ToString(), true) != 0)
                    {
                        continue;
                    }
                    string s = dr["ColumnName"].ToString();
                    if (s.Contains("\""))
                        AddKillTag(dr["XMLName"].ToString(), s.Replace("\"", ""), ref sXMLKillRecord);
                    else
                        AddKillTag(dr["XMLName"].ToString(), KillRow[s].ToString(), ref sXMLKillRecord);
                }
                sXMLKillRecord += "</nlis:carcase-side-both-info-grp>\r\n";
            }

            // When both sides have data, two groups follow in this order: left rows only, then
            // right rows only.
            if (bHasLeft && bHasRight)
            {
                sXMLKillRecord += "<nlis:carcase-side-left-info-grp>\r\n";
                for (i = 0; i < XMLDataTable.Rows.Count; i++)
                {
                    System.Data.DataRow dr = XMLDataTable.Rows[i];
                    if (string.Compare("carcase-side-info-grp", dr["TagGroup"].ToString(), true) != 0)
                    {
                        continue;
                    }
                    if (string.Compare("L", dr["Side"].ToString(), true) != 0)
                    {
                        continue;
                    }
                    string s = dr["ColumnName"].ToString();
                    if (s.Contains("\""))
                        AddKillTag(dr["XMLName"].ToString(), s.Replace("\"", ""), ref sXMLKillRecord);
                    else
                        AddKillTag(dr["XMLName"].ToString(), KillRow[s].ToString(), ref sXMLKillRecord);
                }
                sXMLKillRecord += "</nlis:carcase-side-left-info-grp>\r\n";

                sXMLKillRecord += "<nlis:carcase-side-right-info-grp>\r\n";
                for (i = 0; i < XMLDataTable.Rows.Count; i++)
                {
                    System.Data.DataRow dr = XMLDataTable.Rows[i];
                    if (string.Compare("carcase-side-info-grp", dr["TagGroup"].ToString(), true) != 0)
                    {
                        continue;
                    }
                    if (string.Compare("R", dr["Side"].ToString(), true) != 0)
                    {
                        continue;
                    }
                    string s = dr["ColumnName"].ToString();
                    if (s.Contains("\""))
                        AddKillTag(dr["XMLName"].ToString(), s.Replace("\"", ""), ref sXMLKillRecord);
                    else
                        AddKillTag(dr["XMLName"].ToString(), KillRow[s].ToString(), ref sXMLKillRecord);
                }
                sXMLKillRecord += "</nlis:carcase-side-right-info-grp>\r\n";
            }

            // The closing tag has no trailing line break; the caller concatenates records and the
            // postamble.
            sXMLKillRecord += "</nlis:bodyno-tag-grp>";
            

            return sXMLKillRecord;
        }

        /// <summary>
        /// Appends one element to Str with a line break. An empty value writes nothing, which is
        /// how optional fields are left out of a kill record.
        /// </summary>
        private void AddKillTag(string Tag, string Value, ref string Str)
        {
            if (Value.Length != 0)
                Str += "<" + Tag + ">" + Value + XMLTAG_END + Tag + ">\r\n";
        }

        //------------------------------------------------------------------------------
        // GetSoapAttachmentUpload
        //
        // This Method produces a Soap Wire Attachment for:-	Kill Reports						
        //														Expectation Uploads						
        //
        //------------------------------------------------------------------------------
        public string GetSoapAttachmentUpload(string[] settings, bool IsKill)
        {
            // Settings layout: [0] user, [1] password, [2] file name, [3] file content. The
            // content is inserted as-is between the txn_content tags. This envelope uses a
            // different SOAP namespace, carries credentials as plain body elements, and has none
            // of the form-data headers that getXMLReportPreamble writes.
            _userName = settings[0];
            _password = settings[1];
            string soap;
            string fileUpPath = settings[2];
            string fileUpStr = settings[3];

            soap = "<?xml version=\"1.0\"?>\r\n";
            soap += "<SOAP:Envelope xmlns:SOAP=\"urn:schemas-xmlsoap-org:soap.v1\">\r\n";
            soap += "<SOAP:Body>\r\n";
            soap += "<txn_type>" + (IsKill ? "8" : "12") + "</txn_type>\r\n";
            soap += "<nlis_userid>" + _userName + "</nlis_userid>\r\n";
            soap += "<nlis_password>" + _password + "</nlis_password>\r\n";
            soap += "<txn_filename>" + fileUpPath + "</txn_filename>\r\n";
            soap += "<txn_content>\r\n";
            soap += fileUpStr;
            soap += "</txn_content>\r\n";
            soap += "</SOAP:Body>\r\n";
            soap += "</SOAP:Envelope>\r\n";

            return soap;

        }


        //------------------------------------------------------------------------------
        // GetSoapAttachmentEDIUpload
        //
        // This Method produces a Soap Wire Attachment for:-	Kill Reports						
        //														Expectation Uploads						
        //
        //------------------------------------------------------------------------------
        public string GetSoapAttachmentEDIUpload(string[] settings, bool IsKill)
        {
            // Produces exactly the same text as GetSoapAttachmentUpload for the same arguments.
            _userName = settings[0];
            _password = settings[1];
            string soap;
            string fileUpPath = settings[2];
            string fileUpStr = settings[3];

            soap = "<?xml version=\"1.0\"?>\r\n";
            soap += "<SOAP:Envelope xmlns:SOAP=\"urn:schemas-xmlsoap-org:soap.v1\">\r\n";
            soap += "<SOAP:Body>\r\n";
            soap += "<txn_type>" + (IsKill ? "8" : "12") + "</txn_type>\r\n";
            soap += "<nlis_userid>" + _userName + "</nlis_userid>\r\n";
            soap += "<nlis_password>" + _password + "</nlis_password>\r\n";
            soap += "<txn_filename>" + fileUpPath + "</txn_filename>\r\n";
            soap += "<txn_content>\r\n";
            soap += fileUpStr;
            soap += "</txn_content>\r\n";
            soap += "</SOAP:Body>\r\n";
            soap += "</SOAP:Envelope>\r\n";

            return soap;


        }

        //------------------------------------------------------------------------------
        // GetSoapResponseAsCSV
        //
        // This Method produces a CSV formal response to a Soap transaction
        //
        //------------------------------------------------------------------------------
        public ArrayList GetSoapResponseAsCSV(string strFileName)
        {
            // The result is a flat list of alternating names and values. For `<nlis:status
            // code="1">OK</nlis:status>` it adds "code", "1", "nlis:status", "OK". Element names
            // are recorded as written, prefix included.
            _errorResponse = false;
            ArrayList answerSet = new ArrayList();
            Stack<string> nodeStack = new Stack<string>();
            // A parse-error or error element sets ParseError. An nlis:text element whose next text
            // is "Report Error" also sets it. A description element met after either case makes
            // later text go to _lastError.
            bool ParseError = false;
            bool reportTag = false;
            bool descTag = false;
            // The reader opens strFileName itself. Setting XmlResolver to null stops it from
            // fetching external resources such as a referenced DTD.
            XmlTextReader reader = new XmlTextReader(strFileName);
            reader.XmlResolver = null;

            try
            {
                while (reader.Read())
                {
                    switch (reader.NodeType)
                    {
                        case XmlNodeType.Element:
                            if (string.Compare(reader.Name, "nlis:parse-error", true) == 0) ParseError = true;
                            if (string.Compare(reader.Name, "nlis:text", true) == 0) reportTag = true;
                            if (string.Compare(reader.Name, "nlis:error", true) == 0) ParseError = true;
                            if (string.Compare(reader.Name, "nlis:description", true) == 0)
                            {
                                if (ParseError) descTag = true;
                            }
                            // Any attributes
                            int i = 0;
                            // Each attribute is added as a name/value pair ahead of the element's
                            // own text.
                            if (reader.HasAttributes)
                            {
                                for (i = 0; i < reader.AttributeCount; i++)
                                {
                                    reader.MoveToAttribute(i);
                                    if (reader.Value != null)
                                    {
                                        answerSet.Add(reader.Name);
                                        answerSet.Add(reader.Value);
                                    }
                                }
                                // Returns the reader from the last attribute to the element.
                                // Without this, IsEmptyElement and Name below would refer to the
                                // attribute, not the element.
                                reader.MoveToElement();
                            }
                            // an empty element <x/> has no end element to pop it
                            if (!reader.IsEmptyElement)
                                nodeStack.Push(reader.Name);
                            break;
                        case XmlNodeType.Text:
                            // Text is labelled with the innermost open element, which is the top
                            // of the stack.
                            answerSet.Add(nodeStack.Peek());
                            answerSet.Add(reader.Value);
                            // Check heading
                            if (reportTag)
                                if (string.Compare("Report Error", reader.Value, true) == 0) ParseError = true;
                            // Cleared after the first text node, so only the heading text right
                            // after an nlis:text element is compared with "Report Error".
                            reportTag = false;
                            // error description
                            if (descTag)
                                _lastError = reader.Value;
                            break;
                        case XmlNodeType.EndElement:
                            // Matches the push for each non-empty element, which keeps Peek on the
                            // current element for text nodes.
                            nodeStack.Pop();
                            break;
                        case XmlNodeType.Attribute:
                            break;
                    }
                }
                reader.Close();
                // On success, ErrorResponse reports only whether the document itself signalled an
                // error.
                _errorResponse = ParseError;
                return answerSet;
            }
            catch (Exception ex)
            {
                // Any exception, including a missing file or malformed XML, ends the parse. The
                // pairs gathered so far are still returned, with ErrorResponse true and the
                // exception message as LastError.
                _lastError = ex.Message;
                _errorResponse = true;
                return answerSet;

            }
        }

        /// <summary>
        /// Text of the last detected error; it can be empty or left over from an earlier parse.
        /// </summary>
        public string LastError
        {
            get
            {
                return _lastError;
            }
        }
        /// <summary>
        /// Set by GetSoapResponseAsCSV: true if the response signalled an error or parsing threw.
        /// </summary>
        public bool ErrorResponse
        {
            get
            {
                return _errorResponse;
            }
        }

        //------------------------------------------------------------------------------
        // GetXMLLargeReport()
        //
        // This Method produces an xml request to retrieve a large report
        //
        //------------------------------------------------------------------------------
        public string GetXMLLargeReport(string[] settings)
        {

            // Settings layout: [0] user, [1] password, [2] part number, [3] part total, [4]
            // transaction id. For id 123, part 2 of 5, the part file name is
            // NLISConnect-123-2-5.xml and the element is `<nlis:transaction-id
            // partNumber="2">123</nlis:transaction-id>`.
            _userName = settings[0];
            _password = settings[1];
            string soap;
            string sPartNumber = settings[2];
            string sPartTotal = settings[3];
            string sTransactionID = settings[4];

            soap = "";
            soap += "Content-Disposition: form-data; name=\"fldStatus\"; filename=\"NLISConnect-" +
                sTransactionID + "-" + sPartNumber + "-" + sPartTotal + ".xml\"\r\n";
            soap += "Content-Type: text/xml\r\n\r\n";
            // Builds the same header as getXMLReportPreamble, always with the default namespace,
            // because the file name here comes from the transaction id and part numbers.
            soap += "<?xml version=\"1.0\" encoding=\"utf-8\"?><" + SOAP_ENV_XSD + "\r\n";
            soap += "<SOAP-ENV:Header>\r\n";
            soap += "<nlis:originator-grp>\r\n";
            soap += "<nlis:user>" + _userName + "</nlis:user>\r\n";
            soap += "<nlis:password>" + _password + "</nlis:password>\r\n";
            soap += "<nlis:email></nlis:email>\r\n";
            soap += "</nlis:originator-grp>\r\n";
            soap += "<nlis:create-date>" + getCurrentDate() + "</nlis:create-date>\r\n";
            soap += "<nlis:create-time>" + System.DateTime.Now.ToString("HHmmss") + "</nlis:create-time>\r\n";
            soap += "</SOAP-ENV:Header>\r\n";
            soap += "<SOAP-ENV:Body>\r\n";
            soap += "<nlis:RetrieveResults>\r\n";
            soap += "<nlis:transaction-id-grp>\r\n";
            soap += "<nlis:transaction-id";
            // The part number "0" leaves out the partNumber attribute. Any other text, including
            // an empty string, is written into it.
            if (sPartNumber != "0")
            {
                soap += " partNumber=\"" + sPartNumber + "\"";
            }
            soap += ">" + sTransactionID + "</nlis:transaction-id>\r\n";
            soap += "</nlis:transaction-id-grp>\r\n";
            soap += "</nlis:RetrieveResults>\r\n";
            soap += "</SOAP-ENV:Body>\r\n";
            soap += "</SOAP-ENV:Envelope>\r\n";

            return soap;
        }


        //------------------------------------------------------------------------------
        // getXMLReport()
        //
        //------------------------------------------------------------------------------
        private string getXMLReport(string reportType, string[] parms)
        {
            // Defaults to dropping blank parameters.
            return (getXMLReport(reportType, parms, false));
        }
        private string getXMLReportPreamble(string ReportType)
        {
            // Defaults to the standard envelope namespace instead of the alternative one.
            return (getXMLReportPreamble(ReportType, false));
        }
        /// <summary>
        /// Output starts with form-data part headers, not a boundary line, so the caller supplies
        /// the framing. The report type goes into the file name, so "Beast Report" gives
        /// NLISConnect-Beast Report.xml. Body is left open for the caller. Date and time come from
        /// the local clock.
        /// </summary>
        private string getXMLReportPreamble(string ReportType, bool IsCFB)
        {

            string soap;

            soap = "Content-Disposition: form-data; name=\"fldStatus\"; filename=\"NLISConnect-" +
                ReportType + ".xml\"\r\n";
            soap += "Content-Type: text/xml\r\n\r\n";
            soap += "<?xml version=\"1.0\" encoding=\"utf-8\"?><" + 
                (IsCFB? SOAP_ENV_XSD_CFB: SOAP_ENV_XSD) + "\r\n";
            soap += "<SOAP-ENV:Header>\r\n";
            soap += "<nlis:originator-grp>\r\n";
            soap += "<nlis:user>" + _userName + "</nlis:user>\r\n";
            soap += "<nlis:password>" + _password + "</nlis:password>\r\n";
            soap += "<nlis:email></nlis:email>\r\n";
            soap += "</nlis:originator-grp>\r\n";
            soap += "<nlis:create-date>" + getCurrentDate() + "</nlis:create-date>\r\n";
            soap += "<nlis:create-time>" + System.DateTime.Now.ToString("HHmmss") + "</nlis:create-time>\r\n";
            soap += "</SOAP-ENV:Header>\r\n";
            soap += "<SOAP-ENV:Body>\r\n";


            return soap;

        }
        /// <summary>
        /// Query true also closes the Query element opened by getXMLReport. False closes only Body
        /// and Envelope, for callers that never opened a Query.
        /// </summary>
        private string getXMLReportPostamble(bool Query)
        {
            string soap = "";
            
            if (Query)
            {
                soap = "</nlis:Query>\r\n";
            }
            soap += "</SOAP-ENV:Body>\r\n";
            soap += "</SOAP-ENV:Envelope>\r\n";

            return soap;

        }


        /// <summary>
        /// Always uses the default-namespace preamble. Parameters keep their order. With parms
        /// {"ABC", " "}, AllowBlankParam false emits only ABC, while true emits both. The blank
        /// test trims the value, but the untrimmed value is what gets written.
        /// </summary>
        private string getXMLReport(string ReportType, string[] parms, bool AllowBlankParam)
        {
            string soap;


            soap = getXMLReportPreamble(ReportType);
            soap += "<nlis:Query>\r\n";
            soap += "<nlis:query-type>report</nlis:query-type>\r\n";
            soap += "<nlis:sub-type>" + ReportType + "</nlis:sub-type>\r\n";
            soap += "<nlis:output-type>xml</nlis:output-type>\r\n";
            soap += "<nlis:delivery-method>soap</nlis:delivery-method>\r\n";

            if (parms != null)
            {
                soap += "<nlis:report-instance-grp>\r\n";
                soap += "<nlis:parameter-list-grp>\r\n";

                for (int i = 0; i < parms.Length; i++)
                {
                    // The empty branch is how a blank parameter is dropped when blanks are not
                    // allowed.
                    if ((parms[i].Trim().Length == 0) && (!AllowBlankParam))
                    {
                        // Skip blanks
                    }
                    else
                    {
                        soap += "<nlis:param>" + parms[i] + "</nlis:param>\r\n";
                    }
                }
                soap += "</nlis:parameter-list-grp>\r\n";
                soap += "</nlis:report-instance-grp>\r\n";

            }

            soap += getXMLReportPostamble(true);

            return soap;


        }


        // utility methods

        // current date method: sets date in format nlis uses: YYYYMMDD - no timestamp
        private string getCurrentDate()
        {
            // Local date as eight digits in year, month, day order, matching the create-date
            // format the header expects.
            return System.DateTime.Now.ToString("yyyyMMdd");
        }

    }
}
