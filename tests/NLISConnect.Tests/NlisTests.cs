/*
 * Runs the NLIS jobs through HoldingsManager, ExceptionManager and KillManager against a local
 * NLIS server started for each test on fresh databases. The server's own data file is opened
 * directly with Mono.Data.Sqlite to change or read what it holds, and the results of each job are
 * read from the program's storages. The window tests drive modal dialogs from WinForms timers that
 * answer boxes or click buttons. Dispose stops the server before restoring the account settings.
 */
using System;
using System.Data;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using Net.Common;
using Xunit;

namespace NLISConnect.Tests
{
    /// <summary>
    /// The NLIS jobs through the program's managers, against the NLIS stand-in on a free
    /// loopback port with fresh data.
    /// </summary>
    [Collection("Program")]
    public class NlisTests : IDisposable
    {
        private readonly UserSettings _settings;
        private readonly CurrentSettings _saved;
        private readonly string _serverData;
        private readonly NlisServer.Server _server;
        /// <summary>
        /// Dates written straight into the server data use the yyyyMMdd form.
        /// </summary>
        private readonly string _today = DateTime.Today.ToString("yyyyMMdd");

        public NlisTests()
        {
            _settings = TestFolder.Prepare();
            TestFolder.ResetDatabases();
            _saved = TestFolder.UseAccount("");
            // _serverData receives the server's data file, which tests open directly.
            _server = TestFolder.StartNlisServer(out _serverData);
        }

        public void Dispose()
        {
            _server.Stop();
            TestFolder.Restore(_saved);
        }

        private static DataTable Rows(string Database, string Query)
        {
            return TestFolder.Storage(Database).RunQuery(Query).DataSet.Tables[0];
        }

        //------------------------------------------------------------------------------
        [Fact]
        public void HoldingsReloadAndChangesSinceADate()
        {
            HoldingsManager holdings = new HoldingsManager();
            // A full reload fills five holdings.
            Assert.True(holdings.RetrieveCurrentHoldings());
            Assert.Equal(5, Rows("nlis-Main", "select * from CurrentHoldings").Rows.Count);

            TestFolder.Storage("nlis-Main").RunNonQuery("delete from CurrentHoldings");
            // After the table is emptied, asking for changes in the last five days brings back
            // only the two devices changed in that period.
            Assert.True(holdings.RetrieveCurrentHoldings(DateTime.Today.AddDays(-5)));
            Assert.Equal(new[] { "982 000000000104", "982 000000000105" },
                Rows("nlis-Main", "select RFIdentity from CurrentHoldings order by RFIdentity").Rows.Cast<DataRow>().Select(r => r[0].ToString()));

            // looked up on NLIS one animal at a time: added beside the others
            _settings.CurrentSettings.UseDBLookup = true;
            string rfid = "982 000000000101", nlisid = "", pic = "", nvd, date, by, text, lt;
            bool found;
            // The one-animal lookup adds a row beside the two already there, giving three.
            Assert.True(holdings.GetHoldingsDetails(ref rfid, ref nlisid, ref pic, out nvd, out date, out by, out text, out lt, out found));
            Assert.Equal(3, Rows("nlis-Main", "select * from CurrentHoldings").Rows.Count);
        }

        [Fact]
        public void HoldingsWindowShowsTheHoldingsAndExplainsAnException()
        {
            // Exceptions are loaded first so that a holding can carry an exception status.
            Assert.True(new ExceptionManager().ReloadExceptions());
            Assert.True(new HoldingsManager().RetrieveCurrentHoldings());
            string shown = null;
            Timer t = new Timer { Interval = 100 };
            t.Tick += delegate
            {
                // The box is found by its title and its first Label is read before OK closes it.
                Form box = Application.OpenForms.Cast<Form>().FirstOrDefault(f => f.Text == "Critical Exception");
                if (box == null) return;
                shown = box.Controls.OfType<Label>().First().Text;
                t.Dispose();
                UI.Click(UI.Find(box, "OK"));
            };
            t.Start();
            using (HoldingsDlg dlg = new HoldingsDlg())
            {
                dlg.Show();
                DataGridView grid = (DataGridView)UI.Find(dlg, "dgHoldings");
                Assert.Equal(5, grid.Rows.Count);
                Assert.Equal("Status", grid.Columns["ExtendedStatus"].HeaderText);
                // Single requires exactly one holding to carry a status.
                DataGridViewRow held = grid.Rows.Cast<DataGridViewRow>().Single(r => r.Cells["ExtendedStatus"].Value.ToString() != "");
                // OnCellClick is protected, so reflection raises a click on that row's status
                // cell.
                typeof(DataGridView).GetMethod("OnCellClick", BindingFlags.Instance | BindingFlags.NonPublic).Invoke(grid, new object[] { new DataGridViewCellEventArgs(grid.Columns["ExtendedStatus"].Index, held.Index) });
                Assert.True(UI.WaitFor(() => shown != null, 10));
            }
            Assert.Equal("Program/Code= EC/PC\nDescription= Property contaminated\nInstructions= Hold the carcase and sample it\n\n", shown);
        }

        [Fact]
        public void ExceptionsReloadAndSynchronize()
        {
            ExceptionManager exceptions = new ExceptionManager();
            Assert.True(exceptions.ReloadExceptions());
            // A full reload brings two device exceptions, two PIC exceptions and four test details
            // from the server.
            Assert.Equal(2, Rows("nlis-Exceptions", "select * from DeviceExceptions").Rows.Count);
            Assert.Equal(2, Rows("nlis-Exceptions", "select * from PICExceptions").Rows.Count);
            Assert.Equal(4, Rows("nlis-Exceptions", "select * from TestDetails").Rows.Count);
            Assert.Equal(DateTime.Today, exceptions.LastDeviceExceptionsDate.Date);

            using (Mono.Data.Sqlite.SqliteConnection c = new Mono.Data.Sqlite.SqliteConnection("Data Source=" + _serverData))
            {
                c.Open();
                Mono.Data.Sqlite.SqliteCommand cmd = c.CreateCommand();
                // Turns off one device and one PIC on the server today, so that the next retrieval
                // sees them as changes.
                cmd.CommandText = "update DeviceExceptions set Setting = 'OFF', ChangeDate = '" + _today + "' where NLISID = 'QZ000003XBA00104';" +
                    "update PICExceptions set Setting = 'OFF', ChangeDate = '" + _today + "' where PIC = 'QZ000003'";
                cmd.ExecuteNonQuery();
            }
            // a day later: the changes since the last retrieval
            Assert.True(exceptions.SetDBDate("LastDevicesUpdate", DateTime.Today.AddDays(-1)));
            Assert.True(exceptions.SetDBDate("LastPICsUpdate", DateTime.Today.AddDays(-1)));
            // Retrieval since yesterday's dates is expected to apply today's changes to the local
            // tables.
            Assert.True(exceptions.RetrieveExceptions(exceptions.LastDeviceExceptionsDate, exceptions.LastPICExceptionsDate));
            Assert.Equal(DateTime.Today, exceptions.LastPICExceptionsDate.Date);
            // The device turned off is removed, leaving only the other one.
            Assert.Equal(new[] { "QZ000003XBA00103" }, Rows("nlis-Exceptions", "select NLISIdentity from DeviceExceptions").Rows.Cast<DataRow>().Select(r => r[0].ToString()));
            Assert.Equal(new[] { "QZ000005" }, Rows("nlis-Exceptions", "select PIC from PICExceptions").Rows.Cast<DataRow>().Select(r => r[0].ToString()));
        }

        //------------------------------------------------------------------------------
        [Fact]
        public void UploadSendsTheKillAndDeceasedHoldingsFollow()
        {
            Assert.True(new ExceptionManager().ReloadExceptions());
            TestFolder.AddBody("1", "982 000000000101", "QZ000002XBA00101", "QZ000001");
            TestFolder.AddBody("2", "982 999999999999", "", "QZ1");
            // Gives body 1 two exceptions in the stored Exceptions text form, which the statistics
            // upload must carry.
            TestFolder.Storage("nlis-Interface").RunNonQuery("update Upload set Exceptions = 'PC~EC~Y,NE~EU~N' where BodyNumber = '1'");
            KillManager kill = new KillManager();
            Assert.True(kill.UploadExpFile());
            string statistics;
            using (Mono.Data.Sqlite.SqliteConnection c = new Mono.Data.Sqlite.SqliteConnection("Data Source=" + _serverData))
            {
                c.Open();
                Mono.Data.Sqlite.SqliteCommand cmd = c.CreateCommand();
                cmd.CommandText = "select Content from ExpUploads";
                statistics = cmd.ExecuteScalar().ToString();
            }
            // Each exception is expected to appear in the uploaded content as its two codes
            // between commas.
            Assert.Contains(",PC,EC,", statistics);
            Assert.Contains(",NE,EU,", statistics);

            int ok, fail, warnings;
            // Body 2's device is unknown to the server, so one body succeeds and one fails.
            Assert.True(kill.UploadKillXML(out ok, out fail, out warnings, false));
            Assert.Equal(1, ok);
            Assert.Equal(1, fail);
            DataRow sent = Rows("nlis-Interface", "select * from Upload where BodyNumber = '1'").Rows[0];
            // A sent body is flagged X and given a positive upload ID.
            Assert.Equal("X", sent["UploadFlag"]);
            Assert.True(long.Parse(sent["UploadID"].ToString()) > 0);
            DataRow held = Rows("nlis-Interface", "select * from Upload where BodyNumber = '2'").Rows[0];
            // The failed body is held, and the server's message is stored with it.
            Assert.Equal("Y", held["Hold"]);
            Assert.Equal("Body=error|Device not found on NLIS", held["ValServer"]);

            // the same body again: NLIS already has it
            TestFolder.Storage("nlis-Interface").RunNonQuery("update Upload set UploadFlag = 'M' where BodyNumber = '1'");
            Assert.True(kill.UploadKillXML(out ok, out fail, out warnings, false));
            Assert.Contains("already exists", Rows("nlis-Interface", "select ValServer from Upload where BodyNumber = '1'").Rows[0][0].ToString());
            // Resending the same body counts as one warning, not as a failure.
            Assert.Equal(1, warnings);

            // the killed device is now among the processor's deceased cattle, at its prior PIC
            TestFolder.Storage("nlis-Interface").RunNonQuery("update Upload set PIC = 'ZZZZZ999' where BodyNumber = '1'");
            Assert.True(new HoldingsManager().RetrieveDeceasedHoldings(DateTime.Today.AddDays(-1)));
            DataTable deceased = Rows("nlis-Main", "select PIC from CurrentHoldings where RFIdentity = '982 000000000101'");
            // The deceased holding is expected to carry the body's earlier PIC rather than the
            // ZZZZZ999 set just above.
            Assert.Equal("QZ000001", deceased.Rows[0][0]);
        }

        [Fact]
        public void UploadWindowShowsEveryStageEndingWithThePurge()
        {
            TestFolder.AddBody("1", "982 000000000101", "QZ000002XBA00101", "QZ000001");
            bool purgeShown = false;
            // No and OK are answered throughout, and the end timer clicks the dialog's OK once it
            // appears.
            using (Timer no = UI.AnswerAll("No"))
            using (Timer ok = UI.AnswerAll("OK"))
            using (KillUploadDlg dlg = new KillUploadDlg())
            using (Timer end = new Timer { Interval = 200 })
            {
                end.Tick += delegate
                {
                    if (!dlg.Visible || !UI.Find(dlg, "vbOK").Visible) return;
                    // When the final OK shows, the purge label and bar must also be visible.
                    purgeShown = UI.Find(dlg, "lbPurge").Visible && UI.Find(dlg, "pbPurge").Visible;
                    UI.Click(UI.Find(dlg, "vbOK"));
                };
                end.Start();
                Assert.Equal(DialogResult.OK, dlg.ShowDialog());
            }
            Assert.True(purgeShown);
            // The upload ran through to the end, so the body is flagged as sent.
            Assert.Equal("X", Rows("nlis-Interface", "select UploadFlag from Upload").Rows[0][0]);
        }

        [Fact]
        public void FixingTheNotificationsFirstEndsTheUploadAndSendsNothing()
        {
            // RFID "123" fails validation, so the upload stops to offer the notifications.
            TestFolder.AddBody("1", "123", "", "QZ000001");
            // Yes chooses to fix the notifications first.
            using (Timer yes = UI.AnswerAll("Yes"))
            using (Timer ok = UI.AnswerAll("OK"))
            using (KillUploadDlg dlg = new KillUploadDlg())
            using (Timer end = new Timer { Interval = 200 })
            {
                // should the dialog stay open, its own OK ends it
                end.Tick += delegate { if (dlg.Visible && UI.Find(dlg, "vbOK").Visible) UI.Click(UI.Find(dlg, "vbOK")); };
                end.Start();
                // Choosing to fix first ends the dialog with Cancel.
                Assert.Equal(DialogResult.Cancel, dlg.ShowDialog());
            }
            // Nothing was sent, so the body keeps flag "N".
            Assert.Equal("N", Rows("nlis-Interface", "select UploadFlag from Upload").Rows[0][0]);
        }

        //------------------------------------------------------------------------------
        [Fact]
        public void TagStatusIsLookedUp()
        {
            string rfid = "982 000000000103", nlisid = "", pic, eu;
            bool found;
            // The lookup fills the NLIS ID, PIC and EU status for a known device.
            Assert.True(new KillManager().GetTagStatus(ref rfid, ref nlisid, out pic, out eu, out found));
            Assert.True(found);
            Assert.Equal("QZ000003XBA00103", nlisid);
            Assert.Equal("QZ000001", pic);
            Assert.Equal("NE", eu);

            rfid = "982 999999999999";
            // For an unknown device the call still returns true, but found is false.
            Assert.True(new KillManager().GetTagStatus(ref rfid, ref nlisid, out pic, out eu, out found));
            Assert.False(found);
        }

        [Fact]
        public void WrongPasswordGivesFalseWithNLISError()
        {
            _settings.CurrentSettings.PassWord = "wrong";
            // The server rejects the login; the job returns false and logs the server's message
            // under the job's name.
            Assert.False(new HoldingsManager().RetrieveCurrentHoldings());
            Assert.Contains("Retrieve Current Holdings - Invalid user name or password", File.ReadAllText(TestFolder.FileLocation + "logs/NLISConnect.log"));
        }
    }
}
