/*
 * Tests manager rules that can be checked without a working NLIS server: the blank-PIC gate, an
 * unreachable address, EU list loading and kill validation. Each test starts from fresh databases
 * with an account aimed at loopback port 1. Dispose restores the settings returned by UseAccount.
 * Results are read back from the Upload table through Body.
 */
using System;
using System.Data;
using System.IO;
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
            // UseAccount returns the previous settings, which Dispose passes back to Restore.
            _saved = TestFolder.UseAccount("127.0.0.1:1");
        }

        public void Dispose()
        {
            TestFolder.Restore(_saved);
        }

        private static DataRow Body(string Body)
        {
            // Throws when no row has that body number, because it indexes Rows[0].
            return TestFolder.Storage("nlis-Interface").RunQuery("select * from Upload where BodyNumber = '" + Body + "'").DataSet.Tables[0].Rows[0];
        }

        //------------------------------------------------------------------------------
        [Fact]
        public void BlankPICStopsAHoldingsRefreshBeforeAnythingIsSent()
        {
            // A listener on a free port stands in for NLIS, so the test can see whether any
            // connection was attempted.
            System.Net.Sockets.TcpListener nlis = new System.Net.Sockets.TcpListener(System.Net.IPAddress.Loopback, TestFolder.FreePort());
            nlis.Start();
            try
            {
                _settings.CurrentSettings.NLISAddress = "127.0.0.1:" + ((System.Net.IPEndPoint)nlis.LocalEndpoint).Port;
                _settings.CurrentSettings.PIC = "";

                Assert.False(new HoldingsManager().RetrieveCurrentHoldings());
                // No pending connection means the refresh stopped before contacting the address.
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
            _settings.CurrentSettings.NLISAddress = "127.0.0.1:" + TestFolder.FreePort();

            Assert.False(new HoldingsManager().RetrieveCurrentHoldings());
            // The failure is expected in the program log under the job's name.
            Assert.Contains("Retrieve Current Holdings - ", File.ReadAllText(TestFolder.FileLocation + "logs/NLISConnect.log"));
        }

        //------------------------------------------------------------------------------
        [Fact]
        public void EUListMarksOnlyTheBodyNotEligible()
        {
            string file = TestFolder.FileLocation + "files/eu.csv";
            // The first line is a header; the count of 2 below shows it is not loaded as an entry.
            File.WriteAllLines(file, new[] { "RFID,NLISID,PIC,EU status", "982 000000000001,,QZ000001,EU", "982 000000000002,,QZ000001,NE" });
            int count;
            Assert.True(new EUManager().LoadEUFile(file, out count));
            Assert.Equal(2, count);
            TestFolder.AddBody("1", "982 000000000001", "", "QZ000001");
            TestFolder.AddBody("2", "982 000000000002", "", "QZ000001");
            _settings.CurrentSettings.EnableEUChecking = true;

            int good, errors, warnings, exceptions;
            Assert.True(new KillManager().Validate(null, out good, out errors, out warnings, out exceptions));

            Assert.DoesNotContain("EU~NLS~Y", Body("1")["Exceptions"].ToString());
            // Only the body listed as NE gets the not-eligible exception; the EU-listed body gets
            // none.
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
            // Nothing was loaded, so the lookup still succeeds but reports the status "?".
            Assert.True(eu.GetEUValue(ref rfid, ref nlisid, out pic, out status));
            Assert.Equal("?", status);
        }

        //------------------------------------------------------------------------------
        [Fact]
        public void ValidationFlagsInvalidRFIDDuplicateBodyAndDefaultPIC()
        {
            TestFolder.AddBody("1", "123", "", "QZ000001");
            TestFolder.AddBody("2", "982 000123456789", "", "");
            TestFolder.AddBody("3", "982 000123456789", "", "QZ000001");

            int good, errors, warnings, exceptions;
            Assert.True(new KillManager().Validate(null, out good, out errors, out warnings, out exceptions));

            // Body 1's RFID "123" is flagged as a client error.
            Assert.Contains("RFIdentity=error", Body("1")["ValClient"].ToString());
            // Bodies 2 and 3 share an RFID, and the later body 3 is the one reported as
            // duplicated.
            Assert.Contains("Duplicated body", Body("3")["ValClient"].ToString());
            // Body 2 was added with a blank PIC, which validation fills with the default ZZZZZ999.
            Assert.Equal("ZZZZZ999", Body("2")["PIC"]);
        }
    }
}
