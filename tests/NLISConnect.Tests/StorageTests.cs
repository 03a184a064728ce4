/*
 * Runs StorageManager queries, updates, deletes and compaction, and the typed UploadTableAdapter,
 * against databases rebuilt from the SQL scripts before every test. Bodies are inserted through
 * TestFolder.AddBody, so each check starts from the scripts' own rows plus what the test adds. The
 * Program collection keeps these tests from running alongside the other tests that share the same
 * database files and settings singleton.
 */
using System;
using System.Data;
using System.IO;
using System.Linq;
using NLISConnect.Data;
using NLISConnect.Data.BodiesTableAdapters;
using Net.Common;
using Xunit;

namespace NLISConnect.Tests
{
    /// <summary>
    /// StorageManager and the typed adapter on the real database scripts, through the Jet
    /// stand-in.
    /// </summary>
    [Collection("Program")]
    public class StorageTests
    {
        public StorageTests()
        {
            // Prepare sets the working directory before ResetDatabases writes the files under it.
            TestFolder.Prepare();
            TestFolder.ResetDatabases();
        }

        //------------------------------------------------------------------------------
        [Fact]
        public void QueriesRunTheJetDialect()
        {
            StorageManager storage = TestFolder.Storage("nlis-Interface");
            TestFolder.AddBody("10", "", "", "", "20240105", "N");
            TestFolder.AddBody("9", "", "", "", "20240105", "Y");
            TestFolder.AddBody("100", "", "", "", "20240105", "N");

            // Sorting on CLng gives 9, 10, 100; sorting the text would give 10, 100, 9.
            OleObject ole = storage.RunQuery("SELECT CLng(BodyNumber)as Body from Upload where killdate = '20240105' order by CLng(BodyNumber)");
            Assert.Equal(new[] { "9", "10", "100" }, new[] { 0, 1, 2 }.Select(i => ole.DataSet.Tables[0].Rows[i][0].ToString()));
            // The version table holds 5 after the script runs.
            Assert.Equal("5", storage.RunQuery("Select top 1 versionId from version").DataSet.Tables[0].Rows[0][0].ToString());
            // Only body 9 has Hold 'Y', and the lowercase 'y' still counts it, so the comparison
            // ignores case.
            Assert.Equal("1", storage.RunQuery("SELECT count (BodyNumber) from Upload where Hold = 'y'").DataSet.Tables[0].Rows[0][0].ToString());
        }

        [Fact]
        public void RowsAreFoundUpdatedAndDeletedThroughTheBuilder()
        {
            StorageManager storage = TestFolder.Storage("nlis-Interface");
            storage.SetLog(new LogManager(TestFolder.FileLocation + "logs/Storage.log"), true);
            TestFolder.AddBody("1", "", "", "", "20240105", "N");
            TestFolder.AddBody("2", "", "", "", "20240105", "N");

            // FindRecord returns an OleObject whose Row is written back by Update.
            OleObject ole = storage.FindRecord("Upload", "BodyNumber", "1");
            ole.Row["Hold"] = "Y";
            Assert.True(storage.Update(ole), storage.LastError);
            // Arguments: table, where clause, column, new value and value type.
            Assert.True(storage.UpdateColumn("Upload", "BodyNumber = '2'", "PIC", "3ABCD123", "string"), storage.LastError);

            ole = storage.RunQuery("select * from Upload where BodyNumber = '2'");
            // A row deleted in the DataSet is removed from the table by Update.
            ole.DataSet.Tables[0].Rows[0].Delete();
            Assert.True(storage.Update(ole), storage.LastError);

            DataTable t = storage.RunQuery("select BodyNumber,Hold,PIC from Upload").DataSet.Tables[0];
            Assert.Equal(1, t.Rows.Count);
            // Body 1 remains with the Hold value set through FindRecord.
            Assert.Equal("Y", t.Rows[0]["Hold"]);
            Assert.True(storage.RunDeleteQuery("delete from Upload where BodyNumber = '1'"), storage.LastError);
            Assert.Equal(0, storage.RunQuery("select * from Upload").DataSet.Tables[0].Rows.Count);
        }

        [Fact]
        public void FailingQueryGivesLastError()
        {
            StorageManager storage = TestFolder.Storage("nlis-Interface");
            // A failing query returns null and leaves the error text, which names the table, in
            // LastError.
            Assert.Null(storage.RunQuery("select BodyNumber from NoSuchTable"));
            Assert.Contains("NoSuchTable", storage.LastError);
        }

        [Fact]
        public void CompactKeepsTheData()
        {
            StorageManager storage = TestFolder.Storage("nlis-Interface");
            TestFolder.AddBody("7", "", "", "", "20240105", "N");
            Assert.True(storage.CompactAccessDB(), storage.LastError);
            // The row added before compaction is still there afterwards.
            Assert.Equal("7", storage.RunQuery("select BodyNumber from Upload").DataSet.Tables[0].Rows[0][0]);
        }

        //------------------------------------------------------------------------------
        [Fact]
        public void TypedAdapterRoundTrip()
        {
            UserSettings s = TestFolder.Prepare();
            UploadTableAdapter adapter = new UploadTableAdapter();
            // The %DBNAME% placeholder in the connection string becomes the interface database
            // path.
            adapter.Connection.ConnectionString = s.CurrentSettings.ConnectionString.Replace("%DBNAME%", s.CurrentSettings.DatabaseLocation + "nlis-Interface.mdb");
            Bodies bodies = new Bodies();
            // A date with no bodies gives null rather than zero.
            Assert.Null(adapter.GetLastBodyNumber("20240105"));

            foreach (string body in new[] { "9", "10" })
            {
                Bodies.UploadRow row = bodies.Upload.NewUploadRow();
                row.BodyNumber = body;
                row.KillDate = "20240105";
                row.ProcChain = "1";
                row.UploadFlag = "N";
                // The key follows AddBody's form, chain + date + body, for example "1" +
                // "20240105" + "9".
                row.IndexKey = row.ProcChain + row.KillDate + row.BodyNumber;
                bodies.Upload.AddUploadRow(row);
            }
            adapter.Update(bodies);
            // 10 is the numeric maximum; as text, "9" would sort above "10".
            Assert.Equal(10, adapter.GetLastBodyNumber("20240105"));

            adapter.FillByDate(bodies.Upload, "20240105");
            Assert.Equal(new[] { "9", "10" }, new[] { bodies.Upload[0].BodyNumber, bodies.Upload[1].BodyNumber });
            // BodyNumberSort holds the body number as the integer 10.
            Assert.Equal(10, bodies.Upload[1]["BodyNumberSort"]);
            bodies.Upload[0]["PIC"] = "3ABCD123";
            bodies.Upload[1].Delete();
            adapter.Update(bodies);

            adapter.FillByDate(bodies.Upload, "20240105");
            // The delete went through and the PIC change was kept.
            Assert.Equal(1, bodies.Upload.Count);
            Assert.Equal("3ABCD123", bodies.Upload[0]["PIC"]);
        }
    }
}
