/*
 * Checks the SOAP text SoapManager writes for NLIS report, large-report and kill-upload requests,
 * and how it turns an NLIS answer into a flat list and sets its error state. Request tests look
 * for substrings in the returned string. Answer tests write the XML to a temporary file, because
 * GetSoapResponseAsCSV reads from a path, and then inspect the list and the ErrorResponse and
 * LastError properties.
 */
using System.Collections;
using System.Data;
using System.IO;
using Xunit;

namespace NLISConnect.Tests
{
    /// <summary>
    /// The requests SoapManager builds for NLIS and how it reads NLIS's answers.
    /// </summary>
    public class SoapManagerTests
    {
        //------------------------------------------------------------------------------
        // helpers
        //------------------------------------------------------------------------------
        private static ArrayList Parse(SoapManager Soap, string Xml)
        {
            // The finally block deletes the temporary file even when parsing throws.
            string file = Path.GetTempFileName();
            File.WriteAllText(file, Xml);
            try { return Soap.GetSoapResponseAsCSV(file); }
            finally { File.Delete(file); }
        }

        /// <summary>
        /// A format string whose {0} takes the body content, declaring the SOAP-ENV and nlis
        /// prefixes that the tested bodies use.
        /// </summary>
        private const string Envelope = "<?xml version=\"1.0\" encoding=\"utf-8\"?><SOAP-ENV:Envelope xmlns:SOAP-ENV=\"http://schemas.xmlsoap.org/soap/envelope/\" xmlns:nlis=\"http://www.nlis.com.au/soap/ver2.0/nlis-soap.xsd\"><SOAP-ENV:Body>{0}</SOAP-ENV:Body></SOAP-ENV:Envelope>";

        //------------------------------------------------------------------------------
        // report requests
        //------------------------------------------------------------------------------
        [Fact]
        public void ReportRequestCarriesUserSubTypeAndParameters()
        {
            // The array is read as user, password, then the report parameter.
            string soap = new SoapManager().GetSoapAttachmentCurrentHoldings(new[] { "user1", "secret", "3ABCD123" });

            // StartsWith checks that the multipart header and file name come before everything
            // else.
            Assert.StartsWith("Content-Disposition: form-data; name=\"fldStatus\"; filename=\"NLISConnect-Processor Current Holdings Report For Tail Tag Free.xml\"", soap);
            Assert.Contains("<nlis:user>user1</nlis:user>", soap);
            Assert.Contains("<nlis:password>secret</nlis:password>", soap);
            Assert.Contains("<nlis:sub-type>Processor Current Holdings Report For Tail Tag Free</nlis:sub-type>", soap);
            Assert.Contains("<nlis:param>3ABCD123</nlis:param>", soap);
            // Lines end in CRLF, and the query element closes right before the body and envelope.
            Assert.EndsWith("</nlis:Query>\r\n</SOAP-ENV:Body>\r\n</SOAP-ENV:Envelope>\r\n", soap);
        }

        [Fact]
        public void LargeReportPartNamesItsTransaction()
        {
            // Only the part number and the transaction id, the third and fifth entries, are
            // checked here.
            string soap = new SoapManager().GetXMLLargeReport(new[] { "user1", "secret", "2", "5", "10000042" });

            Assert.Contains("<nlis:transaction-id partNumber=\"2\">10000042</nlis:transaction-id>", soap);
        }

        [Fact]
        public void KillRecordCarriesAOneSidedWeightOfEitherSide()
        {
            // Mapping rows tie an XML name in a tag group to a kill column and a carcase side.
            DataTable map = new DataTable();
            foreach (string column in new[] { "TagGroup", "XMLName", "ColumnName", "Side" })
                map.Columns.Add(column);
            map.Rows.Add("carcase-side-info-grp", "nlis:hscw", "CarcHSCWLeft", "L");
            map.Rows.Add("carcase-side-info-grp", "nlis:hscw", "CarcHSCWRight", "R");
            DataTable kill = new DataTable();
            foreach (string column in new[] { "CarcHSCWLeft", "CarcHSCWRight" })
                kill.Columns.Add(column);

            // With only the right weight set, 250.5 is written as the first hscw of the both-sides
            // group.
            string right = new SoapManager().GetSoapAttachmentXMLKillUploadKillRecord(kill.Rows.Add("", "250.5"), map);
            Assert.Contains("<nlis:carcase-side-both-info-grp>\r\n<nlis:hscw>250.5</nlis:hscw>", right);
            // A left weight on its own is written the same way.
            string left = new SoapManager().GetSoapAttachmentXMLKillUploadKillRecord(kill.Rows.Add("240", ""), map);
            Assert.Contains("<nlis:carcase-side-both-info-grp>\r\n<nlis:hscw>240</nlis:hscw>", left);
        }

        //------------------------------------------------------------------------------
        // answers
        //------------------------------------------------------------------------------
        [Fact]
        public void AnswerGivesNameValuePairsFromTextAndAttributes()
        {
            SoapManager soap = new SoapManager();
            // The list is flat: each name is followed by its value, and attributes come as
            // name/value pairs.
            ArrayList pairs = Parse(soap, string.Format(Envelope, "<row rfid=\"982 123456789012\" pic=\"\"></row><status>ok</status><nlis:text lang=\"en\">Accepted</nlis:text><note><flag/>held</note>"));

            int at = pairs.IndexOf("rfid");
            Assert.Equal("982 123456789012", pairs[at + 1]);
            Assert.Equal("pic", pairs[at + 2]);
            // An empty attribute keeps its empty value rather than being dropped.
            Assert.Equal("", pairs[at + 3]);
            Assert.Equal("status", pairs[at + 4]);
            Assert.Equal("ok", pairs[at + 5]);
            // text of an element with attributes, and after an empty element, under its own element's name
            Assert.Equal("nlis:text", pairs[pairs.IndexOf("Accepted") - 1]);
            Assert.Equal("note", pairs[pairs.IndexOf("held") - 1]);
            Assert.False(soap.ErrorResponse);
        }

        [Fact]
        public void AnswerCutShortIsAnError()
        {
            SoapManager soap = new SoapManager();
            string xml = string.Format(Envelope, "<status>ok</status><rows>");
            // Cutting the last 30 characters leaves the XML unfinished, which must set
            // ErrorResponse.
            Parse(soap, xml.Substring(0, xml.Length - 30));

            Assert.True(soap.ErrorResponse);
        }

        /// <summary>
        /// Covers a plain error element and a parse-error after REPORT ERROR text; both must give
        /// the description as LastError.
        /// </summary>
        [Theory]
        [InlineData("<nlis:error><nlis:description>Invalid user name or password</nlis:description></nlis:error>")]
        [InlineData("<nlis:text>REPORT ERROR</nlis:text><nlis:parse-error><nlis:description>Invalid user name or password</nlis:description></nlis:parse-error>")]
        public void ErrorAnswerIsFlaggedWithItsDescription(string Body)
        {
            SoapManager soap = new SoapManager();
            Parse(soap, string.Format(Envelope, Body));

            Assert.True(soap.ErrorResponse);
            Assert.Equal("Invalid user name or password", soap.LastError);
        }
    }
}
