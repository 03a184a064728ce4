using System.Collections;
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
            string file = Path.GetTempFileName();
            File.WriteAllText(file, Xml);
            try { return Soap.GetSoapResponseAsCSV(file); }
            finally { File.Delete(file); }
        }

        private const string Envelope = "<?xml version=\"1.0\" encoding=\"utf-8\"?><SOAP-ENV:Envelope xmlns:SOAP-ENV=\"http://schemas.xmlsoap.org/soap/envelope/\" xmlns:nlis=\"http://www.nlis.com.au/soap/ver2.0/nlis-soap.xsd\"><SOAP-ENV:Body>{0}</SOAP-ENV:Body></SOAP-ENV:Envelope>";

        //------------------------------------------------------------------------------
        // report requests
        //------------------------------------------------------------------------------
        [Fact]
        public void ReportRequestCarriesUserSubTypeAndParameters()
        {
            string soap = new SoapManager().GetSoapAttachmentCurrentHoldings(new[] { "user1", "secret", "3ABCD123" });

            Assert.StartsWith("Content-Disposition: form-data; name=\"fldStatus\"; filename=\"NLISConnect-Processor Current Holdings Report For Tail Tag Free.xml\"", soap);
            Assert.Contains("<nlis:user>user1</nlis:user>", soap);
            Assert.Contains("<nlis:password>secret</nlis:password>", soap);
            Assert.Contains("<nlis:sub-type>Processor Current Holdings Report For Tail Tag Free</nlis:sub-type>", soap);
            Assert.Contains("<nlis:param>3ABCD123</nlis:param>", soap);
            Assert.EndsWith("</nlis:Query>\r\n</SOAP-ENV:Body>\r\n</SOAP-ENV:Envelope>\r\n", soap);
        }

        //------------------------------------------------------------------------------
        // answers
        //------------------------------------------------------------------------------
        [Fact]
        public void AnswerGivesNameValuePairsFromTextAndAttributes()
        {
            SoapManager soap = new SoapManager();
            ArrayList pairs = Parse(soap, string.Format(Envelope, "<row rfid=\"982 123456789012\" pic=\"\"></row><status>ok</status>"));

            int at = pairs.IndexOf("rfid");
            Assert.Equal("982 123456789012", pairs[at + 1]);
            Assert.Equal("pic", pairs[at + 2]);
            Assert.Equal("", pairs[at + 3]);
            Assert.Equal("status", pairs[at + 4]);
            Assert.Equal("ok", pairs[at + 5]);
            Assert.False(soap.ErrorResponse);
        }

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
