/*
 * Drives the kill-entry and download screens against a python script that presents a serial reader
 * on a pseudo-terminal, and checks scans, downloads, grid edits, date pickers and reader settings.
 * Each test runs the constructor again: it rebuilds the databases, starts a new script process
 * whose terminal path has a random name, and points the Stick Reader settings at that path.
 * Dispose kills the process and blanks the port. Scan writes an RFID line to the script's standard
 * input, and the assertions expect it to reach the reader as a tag. Private form fields are read
 * through reflection, and the UI.AnswerAll timers answer message boxes while each test runs.
 */
using System;
using System.Collections;
using System.Data;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using NLISConnect.Data;
using Net.Common;
using Xunit;

namespace NLISConnect.Tests
{
    /// <summary>
    /// The kill and download screens with the reader stand-in on a pseudo-terminal.
    /// </summary>
    [Collection("Program")]
    public class ReaderTests : IDisposable
    {
        /// <summary>
        /// The shared settings singleton returned by Prepare; the constructor writes the reader
        /// type and port into it, and Dispose clears the port again.
        /// </summary>
        private readonly UserSettings _settings;
        /// <summary>
        /// Absolute path of the terminal link, named "reader-" plus the first eight hex digits of a
        /// new Guid, so repeated runs never reuse a name.
        /// </summary>
        private readonly string _port;
        /// <summary>
        /// The python process; its standard input is redirected so that Scan can feed it tags.
        /// </summary>
        private readonly Process _reader;

        public ReaderTests()
        {
            // Prepare comes first because it sets the working directory that the relative database
            // paths and the port path resolve against.
            _settings = TestFolder.Prepare();
            TestFolder.ResetDatabases();
            _port = Path.GetFullPath("reader-" + Guid.NewGuid().ToString("N").Substring(0, 8));
            // The script lives in stubs/Reader next to src. Both the script path and the port path
            // are quoted so that spaces in them survive.
            _reader = Process.Start(new ProcessStartInfo("python3", "\"" + Path.Combine(TestFolder.SourceDir, "..", "stubs", "Reader", "reader.py") + "\" \"" + _port + "\"")
            {
                UseShellExecute = false,
                RedirectStandardInput = true
            });
            // Waits for the script to create the port path before any screen tries to open it; the
            // test fails if the path never appears.
            Assert.True(UI.WaitFor(() => File.Exists(_port), 10));
            _settings.CurrentSettings.ReaderType = "Stick Reader";
            _settings.CurrentSettings.ReaderPort = _port;
        }

        public void Dispose()
        {
            // Kill and WaitForExit together make sure the terminal is released before the next
            // test's constructor starts another script.
            _reader.Kill();
            _reader.WaitForExit();
            // Blanks the port so that a later test never finds this test's dead path in the shared
            // settings.
            _settings.CurrentSettings.ReaderPort = "";
        }

        private void Scan(string RFID)
        {
            _reader.StandardInput.WriteLine(RFID);
            // Flush pushes the line out at once, so the reader has it before the test starts
            // waiting for its effect.
            _reader.StandardInput.Flush();
        }

        private static T Field<T>(object Form, string Name)
        {
            // GetField returns null for an unknown name, and then GetValue throws; the cast to T
            // must match the field's declared type.
            return (T)Form.GetType().GetField(Name, BindingFlags.Instance | BindingFlags.NonPublic).GetValue(Form);
        }

        // OpenWithReader: shows the download screen, waits until it finds the reader
        private static void OpenWithReader(DownloadDlg Dlg)
        {
            Dlg.Show();
            Assert.True(UI.WaitFor(() => UI.Find(Dlg, "vbDownload").Enabled, 15), "reader not found");
        }

        // Download: opens the download screen with its reader, presses Download Tags
        private static void Download(DownloadDlg Dlg)
        {
            OpenWithReader(Dlg);
            UI.Click(UI.Find(Dlg, "vbDownload"));
        }

        //------------------------------------------------------------------------------
        [Fact]
        public void LiveScanAddsTheNextBody()
        {
            // Body 41 already exists today, so the scanned tag is expected to become body 42.
            TestFolder.AddBody("41", "", "", "");

            // The timer answers OK to any message box until the using block disposes it.
            using (Timer ok = UI.AnswerAll("OK"))
            using (KillEntryDlg dlg = new KillEntryDlg())
            {
                // Manage mode on today's date, so the new body joins the list in which 41 is the
                // last body.
                dlg.SetMode("manage", DateTime.Today);
                dlg.Show();
                // The private _scannerOK flag is the sign that the form has found the reader.
                Assert.True(UI.WaitFor(() => Field<bool>(dlg, "_scannerOK"), 15), "reader not found");

                Scan("982 000123456789");
                Bodies bodies = Field<Bodies>(dlg, "bodies");
                // The count must be exactly 1, so a tag added twice also fails the test.
                Assert.True(UI.WaitFor(() => bodies.Upload.Count(r => r.RFIdentity == "982 000123456789") == 1, 15), "no body added");
                // The next body number is the last body plus one: 41 + 1 = 42.
                Assert.Equal("42", bodies.Upload.First(r => r.RFIdentity == "982 000123456789").BodyNumber);
                dlg.Close();
            }
        }

        [Fact]
        public void DownloadBringsStoredTagsInScanOrderAndClearEmptiesTheReader()
        {
            // Tags are scanned in the order 3, 1, 2, which is not RFID order, so the check can
            // tell scan order from sorted order. They go in before the screen opens, so they sit
            // on the reader waiting to be downloaded.
            Scan("982 000000000003");
            Scan("982 000000000001");
            Scan("982 000000000002");
            using (Timer ok = UI.AnswerAll("OK"))
            using (Timer yes = UI.AnswerAll("Yes"))
            using (DownloadDlg dlg = new DownloadDlg())
            {
                Download(dlg);
                // CLng sorts the body numbers as numbers, so "10" would come after "9".
                DataTable rows = TestFolder.Storage("nlis-Main").RunQuery("select RFIdentity,BodyNumber from Downloads order by CLng(BodyNumber)").DataSet.Tables[0];
                // Rows sorted by body number come out in scan order, which shows that body numbers
                // are given in the order the tags were scanned.
                Assert.Equal(new[] { "982 000000000003", "982 000000000001", "982 000000000002" }, rows.Rows.Cast<DataRow>().Select(r => r["RFIdentity"].ToString()));
                // Three distinct body numbers means each tag got its own body.
                Assert.Equal(3, rows.Rows.Cast<DataRow>().Select(r => r["BodyNumber"].ToString()).Distinct().Count());

                // Clear Reader's confirmation is answered by the Yes timer.
                UI.Click(UI.Find(dlg, "vbClearReader"));
                ArrayList left;
                // A separate RFIDReader reads the port only after the dialog closes, so the dialog
                // no longer holds the terminal; GetTags must succeed and return no tags.
                RFIDReader reader = new RFIDReader();
                dlg.Close();
                Assert.True(reader.GetTags(_port, out left));
                reader.Close();
                Assert.Empty(left);
            }
        }

        private static void AddDownload(string Body, string RFID, string DownloadDate)
        {
            // Writes the given date as both KillDate and DownloadDate, with chain 1 and every
            // other column empty.
            Assert.True(TestFolder.Storage("nlis-Main").RunNonQuery("insert into Downloads (BodyNumber,KillDate,NLISIdentity,RFIdentity,PIC,NVD,MgmntTag,CarcHSCWLeft,CarcHSCWRight,ProcChain,DownloadDate) values ('" +
                Body + "','" + DownloadDate + "','','" + RFID + "','','','','','','1','" + DownloadDate + "')"));
        }

        // Downloaded: one column of the Downloads rows, RFIdentity unless named, in RFID order
        private static string[] Downloaded(string Column = "RFIdentity")
        {
            // The column name is pasted into the query, and r[0] takes that single column from
            // each row.
            return TestFolder.Storage("nlis-Main").RunQuery("select " + Column + " from Downloads order by RFIdentity").DataSet.Tables[0].Rows.Cast<DataRow>().Select(r => r[0].ToString()).ToArray();
        }

        [Fact]
        public void DownloadScreenOpensOnTheLastDateAndDeletesTheSelectedBodiesOfASortedGrid()
        {
            // Dates are stored as yyyyMMdd text, so today's date is written the same way.
            string today = DateTime.Today.ToString("yyyyMMdd");
            // Body 1 on an older date: the screen opens on the latest download date, so only
            // today's four rows appear.
            AddDownload("1", "982 000000000009", "20240105");
            AddDownload("1", "982 000000000011", today);
            AddDownload("2", "982 000000000012", today);
            AddDownload("3", "982 000000000013", today);
            AddDownload("4", "982 000000000014", today);
            using (Timer yes = UI.AnswerAll("Yes"))
            using (DownloadDlg dlg = new DownloadDlg())
            {
                dlg.Show();
                DataGridView grid = (DataGridView)UI.Find(dlg, "dgDownloadData");
                Assert.Equal(4, grid.RowCount);
                // After a descending sort the rows read 014, 013, 012, 011, so rows 1 and 2 are
                // bodies 3 and 2.
                grid.Sort(grid.Columns["RFIdentity"], System.ComponentModel.ListSortDirection.Descending);
                // The current cell is left on a row that is not selected, so the delete has to
                // follow the selection rather than the current cell.
                grid.CurrentCell = grid.Rows[3].Cells["KillDate"];
                grid.ClearSelection();
                grid.Rows[1].Selected = true;
                grid.Rows[2].Selected = true;
                UI.Click(UI.Find(dlg, "vbDelete"));
                // Two of the four rows remain.
                Assert.Equal(2, grid.RowCount);
                dlg.Close();
            }
            // Only the older row and today's 011 and 014 are left.
            Assert.Equal(new[] { "982 000000000009", "982 000000000011", "982 000000000014" }, Downloaded());
            // In RFID order the body numbers read 1, 1, 2: body 4 on 014 has been renumbered to 2,
            // closing the gap, while the older date's body 1 is untouched.
            Assert.Equal(new[] { "1", "1", "2" }, Downloaded("BodyNumber"));
        }

        [Fact]
        public void ChangeOnASortedGridGoesToTheSelectedBody()
        {
            string today = DateTime.Today.ToString("yyyyMMdd");
            AddDownload("1", "982 000000000011", today);
            AddDownload("2", "982 000000000012", today);
            AddDownload("3", "982 000000000013", today);
            // Gives each row its own management tag, M1, M2 and M3.
            TestFolder.Storage("nlis-Main").RunNonQuery("update Downloads set MgmntTag = 'M' || BodyNumber");
            using (Timer ok = UI.AnswerAll("OK"))
            using (DownloadDlg dlg = new DownloadDlg())
            {
                dlg.Show();
                DataGridView grid = (DataGridView)UI.Find(dlg, "dgDownloadData");
                // Sorted descending, row 0 is 013, which is body 3.
                grid.Sort(grid.Columns["RFIdentity"], System.ComponentModel.ListSortDirection.Descending);
                grid.CurrentCell = grid.Rows[0].Cells["KillDate"];
                grid.ClearSelection();
                grid.Rows[0].Selected = true;
                UI.Find(dlg, "tbNVD").Text = "4001";
                UI.Click(UI.Find(dlg, "vbDo"));
                // In RFID order (011, 012, 013), only body 3 has the new NVD.
                Assert.Equal(new[] { "", "", "4001" }, Downloaded("NVD"));

                // two bodies of different management tags: each keeps its own
                grid.ClearSelection();
                // Rows 1 and 2 are now 012 and 011, which have the tags M2 and M1.
                grid.Rows[1].Selected = true;
                grid.Rows[2].Selected = true;
                UI.Find(dlg, "tbNVD").Text = "4002";
                UI.Click(UI.Find(dlg, "vbDo"));
                dlg.Close();
            }
            // After both changes every body still holds its own management tag.
            Assert.Equal(new[] { "M1", "M2", "M3" }, Downloaded("MgmntTag"));
        }

        [Fact]
        public void SaveStoppedByAKilledBodyTakesTheSavedOnesOutOfTheDownloads()
        {
            string today = DateTime.Today.ToString("yyyyMMdd");
            AddDownload("1", "982 000000000011", today);
            AddDownload("2", "982 000000000012", today);
            AddDownload("3", "982 000000000013", today);
            // Marks every row as validated, so that Save Tags takes all three rows.
            TestFolder.Storage("nlis-Main").RunNonQuery("update Downloads set Validated = 'Y'");
            // Body 3 is already killed today with a different RFID, so the save stops at body 3.
            TestFolder.AddBody("3", "982 000000000099", "", "");
            using (Timer ok = UI.AnswerAll("OK"))
            using (DownloadDlg dlg = new DownloadDlg())
            {
                dlg.Show();
                UI.Click(UI.Find(dlg, "vbSaveTags"));
                // Bodies 1 and 2 were saved and leave the grid, and only 013 stays.
                Assert.Equal(1, ((DataGridView)UI.Find(dlg, "dgDownloadData")).RowCount);
                Assert.Equal("1", UI.Find(dlg, "lTagsLoaded").Text);
                dlg.Close();
            }
            Assert.Equal(new[] { "982 000000000013" }, Downloaded());
        }

        [Fact]
        public void DownloadFromAnEmptyReaderLeavesEachRowOnce()
        {
            string today = DateTime.Today.ToString("yyyyMMdd");
            AddDownload("1", "982 000000000011", today);
            AddDownload("2", "982 000000000012", today);
            // The ValClient text flags the PIC of body 2, whose cell is then expected to be red.
            TestFolder.Storage("nlis-Main").RunNonQuery("update Downloads set ValClient = 'PIC=error|' where BodyNumber = '2'");
            using (Timer ok = UI.AnswerAll("OK"))
            using (DownloadDlg dlg = new DownloadDlg())
            {
                // No tag was scanned in this test, so the download reads an empty reader, and the
                // rows already stored must not be doubled.
                Download(dlg);
                DataGridView grid = (DataGridView)UI.Find(dlg, "dgDownloadData");
                Assert.Equal(2, grid.RowCount);
                Assert.Equal(System.Drawing.Color.Red, grid.Rows[1].Cells["PIC"].Style.BackColor);
                dlg.Close();
            }
            Assert.Equal(new[] { "982 000000000011", "982 000000000012" }, Downloaded());
        }

        [Fact]
        public void PickedDatesShowTheirDownloadAndNoFutureDate()
        {
            string yesterday = DateTime.Today.AddDays(-1).ToString("yyyyMMdd");
            AddDownload("1", "982 000000000011", DateTime.Today.ToString("yyyyMMdd"));
            AddDownload("7", "982 000000000017", yesterday);
            AddDownload("8", "982 000000000018", yesterday);
            using (Timer ok = UI.AnswerAll("OK"))
            using (DownloadDlg dlg = new DownloadDlg())
            {
                dlg.Show();
                DateTimePicker download = (DateTimePicker)UI.Find(dlg, "dtpDownloadDate");
                // Yesterday holds bodies 7 and 8, so the grid and the label both show 2.
                download.Value = DateTime.Today.AddDays(-1);
                Assert.Equal(2, ((DataGridView)UI.Find(dlg, "dgDownloadData")).RowCount);
                Assert.Equal("2", UI.Find(dlg, "lTagsLoaded").Text);
                // A future download date is pulled back to today.
                download.Value = DateTime.Today.AddDays(1);
                Assert.Equal(DateTime.Today, download.Value.Date);
                DateTimePicker kill = (DateTimePicker)UI.Find(dlg, "dtpKillDate");
                // A later time today is kept exactly, time included, while tomorrow is pulled back
                // to today.
                kill.Value = DateTime.Today.AddHours(23);
                Assert.Equal(DateTime.Today.AddHours(23), kill.Value);
                kill.Value = DateTime.Today.AddDays(1);
                Assert.Equal(DateTime.Today, kill.Value.Date);
                dlg.Close();
            }
        }

        [Fact]
        public void ConfigureOpensASecondTimeAndCancelAfterATestKeepsTheSavedPort()
        {
            using (Timer yes = UI.AnswerAll("Yes"))
            using (DownloadDlg dlg = new DownloadDlg())
            {
                OpenWithReader(dlg);
                // The settings dialog opened by the scanner button holds up the click, so a timer
                // ticking every 100 ms on the UI thread works the dialog. It disposes itself on
                // the first tick that finds the dialog visible, so it acts only once.
                Timer t = new Timer { Interval = 100 };
                t.Tick += delegate
                {
                    SettingsReaderDlg settings = Application.OpenForms.OfType<SettingsReaderDlg>().FirstOrDefault();
                    if (settings == null || !settings.Visible) return;
                    t.Dispose();
                    // Tests a port that does not exist and then cancels, so the settings must keep
                    // _port.
                    UI.Find(settings, "cbReaderPort").Text = _port + "-nope";
                    UI.Click(UI.Find(settings, "vbTest"));
                    UI.Click(UI.Find(settings, "vbCancel"));
                };
                t.Start();
                Control scanner = UI.Find(dlg, "vbScanner");
                UI.Click(scanner);
                // Once the dialog closes the screen looks for the reader again on the saved port,
                // and finding it enables both buttons.
                Assert.True(UI.WaitFor(() => scanner.Enabled, 15));
                Assert.True(UI.Find(dlg, "vbDownload").Enabled);
                dlg.Close();
            }
        }

        [Fact]
        public void FindReaderGivesNothingWhereNoReaderAnswers()
        {
            // Stops the reader script so that only the silent terminal answers; it is restarted at
            // the end so Dispose still has a process to kill.
            _reader.Kill();
            _reader.WaitForExit();
            // a plain raw terminal: a read on it waits until something comes
            using (Process silent = Process.Start(new ProcessStartInfo("python3", "-c \"import os,sys,time,tty;m,s=os.openpty();tty.setraw(s);os.symlink(os.ttyname(s),sys.argv[1]);time.sleep(60)\" \"" + _port + "-silent\"") { UseShellExecute = false }))
            {
                // The python one-liner creates the link to the raw terminal.
                Assert.True(UI.WaitFor(() => File.Exists(_port + "-silent"), 10));
                RFIDReader reader = new RFIDReader();
                string vendor = null;
                // FindReader runs on a background thread, so if it hangs, the Join below fails the
                // test within 5 seconds and the thread cannot keep the process alive.
                System.Threading.Thread find = new System.Threading.Thread(() => vendor = reader.FindReader(_port + "-silent", true)) { IsBackground = true };
                find.Start();
                Assert.True(find.Join(TimeSpan.FromSeconds(5)), "FindReader hangs");
                // An empty string means no reader answered.
                Assert.Equal("", vendor);
                silent.Kill();
                // The killed python process leaves its symlink behind, so the test removes it.
                File.Delete(_port + "-silent");
            }
            // Start reuses the process's original StartInfo, so the same script is run on the same
            // port again.
            _reader.Start();
        }
    }
}
