using System;
using System.Data;
using System.IO;
using System.Net;
using System.Net.Sockets;
using Net.Common;
using Xunit;

namespace NLISConnect.Tests
{
    /// <summary>
    /// The managers' rules that need no NLIS server: the user-details gate, an unreachable
    /// NLIS, the EU list and the validation of the kill.
    /// </summary>
    [Collection("Program")]
    public class ManagerTests : IDisposable
    {
        private readonly UserSettings _settings;
        private readonly CurrentSettings _saved;

        public ManagerTests()
        {
            _settings = TestFolder.Prepare();
            TestFolder.ResetDatabases();
            _saved = TestFolder.UseAccount("127.0.0.1:1");
        }

        public void Dispose()
        {
            TestFolder.Restore(_saved);
        }

        private static void AddBody(string Body, string RFID, string PIC)
        {
            StorageManager storage = TestFolder.Storage("nlis-Interface");
            Assert.True(storage.RunNonQuery("insert into Upload (IndexKey,ProcChain,KillDate,KillTime,BodyNumber,RFIdentity,NLISIdentity,PIC,NVD,Hold,UploadFlag) values ('1" + DateTime.Today.ToString("yyyyMMdd") + Body + "','1','" + DateTime.Today.ToString("yyyyMMdd") + "','101010','" + Body + "','" + RFID + "','','" + PIC + "','','N','N')"), storage.LastError);
        }

        private static DataRow Body(string Body)
        {
            return TestFolder.Storage("nlis-Interface").RunQuery("select * from Upload where BodyNumber = '" + Body + "'").DataSet.Tables[0].Rows[0];
        }

        //------------------------------------------------------------------------------
        [Fact]
        public void BlankPICStopsAHoldingsRefreshBeforeAnythingIsSent()
        {
            TcpListener nlis = new TcpListener(IPAddress.Loopback, 0);
            nlis.Start();
            try
            {
                _settings.CurrentSettings.NLISAddress = "127.0.0.1:" + ((IPEndPoint)nlis.LocalEndpoint).Port;
                _settings.CurrentSettings.PIC = "";

                Assert.False(new HoldingsManager().RetrieveCurrentHoldings());
                Assert.False(nlis.Pending());
            }
            finally
            {
                nlis.Stop();
            }
        }

        [Fact]
        public void UnreachableNLISGivesFalseAndIsLogged()
        {
            TcpListener closed = new TcpListener(IPAddress.Loopback, 0);
            closed.Start();
            int port = ((IPEndPoint)closed.LocalEndpoint).Port;
            closed.Stop();
            _settings.CurrentSettings.NLISAddress = "127.0.0.1:" + port;

            Assert.False(new HoldingsManager().RetrieveCurrentHoldings());
            Assert.Contains("Retrieve Current Holdings - ", File.ReadAllText(TestFolder.FileLocation + "logs/NLISConnect.log"));
        }

        //------------------------------------------------------------------------------
        [Fact]
        public void EUListMarksOnlyTheBodyNotEligible()
        {
            string file = TestFolder.FileLocation + "files/eu.csv";
            File.WriteAllLines(file, new[] { "RFID,NLISID,PIC,EU status", "982 000000000001,,QZ000001,EU", "982 000000000002,,QZ000001,NE" });
            int count;
            Assert.True(new EUManager().LoadEUFile(file, out count));
            Assert.Equal(2, count);
            AddBody("1", "982 000000000001", "QZ000001");
            AddBody("2", "982 000000000002", "QZ000001");
            _settings.CurrentSettings.EnableEUChecking = true;

            int good, errors, warnings, exceptions;
            Assert.True(new KillManager().Validate(null, out good, out errors, out warnings, out exceptions));

            Assert.DoesNotContain("EU~NLS~Y", Body("1")["Exceptions"].ToString());
            Assert.Contains("EU~NLS~Y", Body("2")["Exceptions"].ToString());
        }

        [Fact]
        public void EUFileWithABadLineLoadsNothing()
        {
            string file = TestFolder.FileLocation + "files/eu-bad.csv";
            File.WriteAllLines(file, new[] { "982 000000000001,,QZ000001,EU", "982 000000000002,QZ000001" });
            int count;
            EUManager eu = new EUManager();
            Assert.False(eu.LoadEUFile(file, out count));
            Assert.Contains("Line 2", eu.LastError);

            string rfid = "982 000000000001", nlisid = "", pic, status;
            Assert.True(eu.GetEUValue(ref rfid, ref nlisid, out pic, out status));
            Assert.Equal("?", status);
        }

        //------------------------------------------------------------------------------
        [Fact]
        public void ValidationFlagsInvalidRFIDDuplicateBodyAndDefaultPIC()
        {
            AddBody("1", "123", "QZ000001");
            AddBody("2", "982 000123456789", "");
            AddBody("3", "982 000123456789", "QZ000001");

            int good, errors, warnings, exceptions;
            Assert.True(new KillManager().Validate(null, out good, out errors, out warnings, out exceptions));

            Assert.Contains("RFIdentity=error", Body("1")["ValClient"].ToString());
            Assert.Contains("Duplicated body", Body("3")["ValClient"].ToString());
            Assert.Equal("ZZZZZ999", Body("2")["PIC"]);
        }
    }
}
