/*
 * Drives the kill entry dialog through its named buttons, text boxes and grid, then checks the
 * saved rows with direct queries on the "nlis-Interface" storage. Each test seeds bodies with
 * TestFolder.AddBody, opens the dialog in "manage" or "search" mode for today, acts through
 * UI.Click and focus changes, and reads back the Upload table. The _ok timer answers "OK" to any
 * box that opens, so message boxes never block a test. Screens that run modally are reached from a
 * WinForms Timer, whose Tick runs inside the modal loop.
 */
using System;
using System.Data;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using Xunit;

namespace NLISConnect.Tests
{
    /// <summary>
    /// The Manage Kill and Search Kill screen through its own buttons, boxes and grid, on the
    /// real databases (no reader).
    /// </summary>
    [Collection("Program")]
    public class KillEntryTests : IDisposable
    {
        private readonly UserSettings _settings;
        private readonly KillEntryDlg _dlg;
        /// <summary>
        /// Field initialisers run before the constructor, so answering OK is already active while
        /// the dialog is built; Dispose stops it.
        /// </summary>
        private readonly Timer _ok = UI.AnswerAll("OK");

        public KillEntryTests()
        {
            _settings = TestFolder.Prepare();
            TestFolder.ResetDatabases();
            // The dialog is constructed only after the reader type is cleared.
            _settings.CurrentSettings.ReaderType = "";
            _dlg = new KillEntryDlg();
        }

        public void Dispose()
        {
            _dlg.Close();
            _dlg.Dispose();
            _ok.Dispose();
        }

        private void Open(string Mode)
        {
            _dlg.SetMode(Mode, DateTime.Today);
            _dlg.Show();
            // Lets pending window messages run so the shown dialog has filled its controls before
            // the test reads them.
            Application.DoEvents();
        }

        private Control Find(string Name)
        {
            return UI.Find(_dlg, Name);
        }

        private DataGridView Grid
        {
            get { return (DataGridView)Find("dgKillData"); }
        }

        private string[] GridColumn(string Column)
        {
            // Throws on a row whose cell Value is null; every row checked here has a body number.
            return Grid.Rows.Cast<DataGridViewRow>().Select(r => r.Cells[Column].Value.ToString()).ToArray();
        }

        private static DataTable Kill(string Query)
        {
            // Returns only the first table of the query result.
            return TestFolder.Storage("nlis-Interface").RunQuery(Query).DataSet.Tables[0];
        }

        // Type: what a user does in a box: focus it, type, move on
        private void Type(string Name, string Text)
        {
            Control box = Find(Name);
            box.Focus();
            box.Text = Text;
            // tbOperator only serves as somewhere else for focus to go, so Name must never be
            // tbOperator itself.
            Find("tbOperator").Focus();
        }

        //------------------------------------------------------------------------------
        [Fact]
        public void AddBodyKeepsTheTypedFieldsOnSave()
        {
            // With body 1 already present, the added body is expected to get number 2, which the
            // query below reads.
            TestFolder.AddBody("1", "982 000000000001", "", "QZ000001");
            Open("manage");
            UI.Click(Find("vbAddBody"));
            Type("tbNLISIdentity", "QZ000002XBA00101");
            Type("tbCarcHSCWLeft", "120.5");
            Type("tbCarcSex", "M");
            UI.Click(Find("vbDo"));

            DataRow saved = Kill("select * from Upload where BodyNumber = '2'").Rows[0];
            Assert.Equal("QZ000002XBA00101", saved["NLISIdentity"]);
            // The weight is stored and compared as the text "120.5".
            Assert.Equal("120.5", saved["CarcHSCWLeft"]);
            Assert.Equal("M", saved["CarcSex"]);
        }

        [Fact]
        public void EscapeUndoesAnEditOfAnEmptyFieldAndKeysNeedNoCurrentCell()
        {
            TestFolder.AddBody("1", "982 000000000001", "", "QZ000001");
            Open("manage");
            Type("tbCarcSex", "M");
            TextBox sex = (TextBox)Find("tbCarcSex");
            // OnKeyUp is protected, so reflection raises a KeyUp for Escape without real keyboard
            // input.
            typeof(Control).GetMethod("OnKeyUp", BindingFlags.Instance | BindingFlags.NonPublic).Invoke(sex, new object[] { new KeyEventArgs(Keys.Escape) });
            Assert.Equal("", sex.Text);

            Grid.CurrentCell = null;
            // With no current cell, a key press on the grid must not throw before the save below.
            typeof(Control).GetMethod("OnKeyPress", BindingFlags.Instance | BindingFlags.NonPublic).Invoke(Grid, new object[] { new KeyPressEventArgs('1') });
            UI.Click(Find("vbDo"));
            // DBNull shows that the escaped edit never reached the row and the field stayed empty.
            Assert.Equal(DBNull.Value, Kill("select CarcSex from Upload").Rows[0][0]);
        }

        [Fact]
        public void EscapeUndoesAnEditOfANewBody()
        {
            Open("manage");
            UI.Click(Find("vbAddBody"));
            Type("tbCarcSex", "F");
            TextBox sex = (TextBox)Find("tbCarcSex");
            typeof(Control).GetMethod("OnKeyUp", BindingFlags.Instance | BindingFlags.NonPublic).Invoke(sex, new object[] { new KeyEventArgs(Keys.Escape) });
            Assert.Equal("", sex.Text);
            UI.Click(Find("vbDo"));
            // ToString accepts either an empty string or a null field here.
            Assert.Equal("", Kill("select CarcSex from Upload").Rows[0][0].ToString());
        }

        [Fact]
        public void CancelOfANewBodyDropsIt()
        {
            TestFolder.AddBody("1", "982 000000000001", "", "QZ000001");
            Open("manage");
            UI.Click(Find("vbAddBody"));
            // Two rows: the seeded body plus the new, unsaved one.
            Assert.Equal(2, Grid.RowCount);
            UI.Click(Find("vbCancel"));
            // The new row is gone from the grid, and saving below must not write it either.
            Assert.Equal(new[] { "1" }, GridColumn("bodyNumberDataGridViewTextBoxColumn"));
            UI.Click(Find("vbDo"));
            Assert.Equal(1, Kill("select * from Upload").Rows.Count);
        }

        [Fact]
        public void DeleteRemovesTheSelectedBodies()
        {
            TestFolder.AddBody("1", "982 000000000001", "", "QZ000001");
            TestFolder.AddBody("2", "982 000000000002", "", "QZ000001");
            TestFolder.AddBody("3", "982 000000000003", "", "QZ000001");
            Open("manage");
            Grid.Rows[0].Selected = true;
            Grid.Rows[1].Selected = true;
            // Confirms the delete prompt with Yes; disposing the timer ends that answer.
            using (Timer yes = UI.AnswerAll("Yes"))
                UI.Click(Find("vbDelete"));
            // Rows 0 and 1 held bodies 1 and 2, so only body 3 remains and the count label reads
            // 1.
            Assert.Equal(new object[] { "3" }, Kill("select BodyNumber from Upload").Rows.Cast<DataRow>().Select(r => r[0]));
            Assert.Equal("1", Find("lBodiesSoFar").Text);
        }

        [Fact]
        public void AnotherKillDateShowsItsBodies()
        {
            // Kill dates go to AddBody as yyyyMMdd text.
            string yesterday = DateTime.Today.AddDays(-1).ToString("yyyyMMdd");
            TestFolder.AddBody("1", "982 000000000001", "", "QZ000001");
            TestFolder.AddBody("7", "982 000000000007", "", "QZ000001", yesterday);
            TestFolder.AddBody("8", "982 000000000008", "", "QZ000001", yesterday);
            Open("manage");
            // Only today's body shows until the picker changes date.
            Assert.Equal(1, Grid.RowCount);
            ((DateTimePicker)Find("dtpKillDate")).Value = DateTime.Today.AddDays(-1);
            // Bodies 7 and 8 from yesterday replace today's body 1, and the count label follows.
            Assert.Equal(new[] { "7", "8" }, GridColumn("bodyNumberDataGridViewTextBoxColumn"));
            Assert.Equal("2", Find("lBodiesSoFar").Text);
        }

        [Fact]
        public void SearchCanBeMadeAgain()
        {
            TestFolder.AddBody("1", "982 000000000001", "", "QZ000001");
            TestFolder.AddBody("2", "982 000000000002", "", "QZ000001");
            Open("search");
            Find("tbRFIdentity").Text = "982 000000000001";
            UI.Click(Find("vbSearch"));
            Assert.Equal(new[] { "1" }, GridColumn("bodyNumberDataGridViewTextBoxColumn"));

            // After a search the box and button must stay enabled so that a second search can run.
            Assert.True(Find("tbRFIdentity").Enabled);
            Assert.True(Find("vbSearch").Enabled);
            Find("tbRFIdentity").Text = "982 000000000002";
            UI.Click(Find("vbSearch"));
            Assert.Equal(new[] { "2" }, GridColumn("bodyNumberDataGridViewTextBoxColumn"));
        }

        [Fact]
        public void AnotherKillDateEndsAnUnsavedNewBody()
        {
            string yesterday = DateTime.Today.AddDays(-1).ToString("yyyyMMdd");
            TestFolder.AddBody("1", "982 000000000001", "", "QZ000001");
            TestFolder.AddBody("7", "982 000000000007", "", "QZ000001", yesterday);
            Open("manage");
            // This new body stays unsaved when the date changes below.
            UI.Click(Find("vbAddBody"));
            ((DateTimePicker)Find("dtpKillDate")).Value = DateTime.Today.AddDays(-1);
            Grid.Rows[0].Selected = true;
            UI.Click(Find("vbAddBody"));
            // The new row is numbered one past yesterday's 7, and today's unsaved row does not
            // come across.
            Assert.Equal(new[] { "7", "8" }, GridColumn("bodyNumberDataGridViewTextBoxColumn"));
        }

        [Fact]
        public void UntickingUploadedMarksTheBodyUnsent()
        {
            TestFolder.AddBody("1", "982 000000000001", "", "QZ000001", UploadFlag: "X");
            TestFolder.AddBody("2", "982 000000000002", "", "QZ000001");
            Open("manage");
            // The Uploaded column holds check boxes, so the cell is cast to read and edit it.
            DataGridViewCheckBoxCell sent = (DataGridViewCheckBoxCell)Grid.Rows[0].Cells["uploadFlagDataGridViewTextBoxColumn"];
            Grid.CurrentCell = sent;
            Grid.BeginEdit(false);
            // Sets the editing value and marks it changed, as a user untick would, without mouse
            // input.
            sent.EditingCellFormattedValue = false;
            sent.EditingCellValueChanged = true;
            // Moving to another row ends the edit so the change reaches the bound data before
            // saving.
            Grid.CurrentCell = Grid.Rows[1].Cells["bodyNumberDataGridViewTextBoxColumn"];
            using (Timer yes = UI.AnswerAll("Yes"))
                UI.Click(Find("vbDo"));
            // An unticked body is expected to be stored with flag "N".
            Assert.Equal("N", Kill("select UploadFlag from Upload where BodyNumber = '1'").Rows[0][0]);
        }

        [Fact]
        public void NotificationsOfAllDatesOpenWithAllDatesChosen()
        {
            bool? allDates = null;
            // GetErrorBodiesDlg blocks in a modal dialog, so this timer polls every 100 ms from
            // inside its message loop.
            Timer t = new Timer { Interval = 100 };
            t.Tick += delegate
            {
                Form choice = Application.OpenForms.OfType<ShowNotificationsDlg>().FirstOrDefault();
                // Waits for the choice dialog to be visible before reading it; the timer is
                // disposed only once it is found.
                if (choice == null || !choice.Visible) return;
                t.Dispose();
                allDates = ((RadioButton)UI.Find(choice, "rbAllDates")).Checked;
                UI.Click(UI.Find(choice, "vbCancel"));
            };
            t.Start();
            Assert.False(_dlg.GetErrorBodiesDlg(2, DateTime.Today.ToString("yyyyMMdd")));
            // allDates stays null if the dialog never opened, and then this assertion fails.
            Assert.True(allDates);
        }

        [Fact]
        public void ShowAllInTheCorrectionScreenShowsTheWholeKill()
        {
            TestFolder.AddBody("1", "982 000000000001", "", "QZ000001");
            TestFolder.AddBody("2", "982 000000000002", "", "");
            // Body 2 gets a client validation error so that the correction screen has something to
            // show.
            TestFolder.Storage("nlis-Interface").RunNonQuery("update Upload set ValClient = 'PIC=error|' where BodyNumber = '2'");
            string[] shown = null;
            Timer t = new Timer { Interval = 100 };
            t.Tick += delegate
            {
                // Disposing first keeps the tick from running a second time.
                t.Dispose();
                try
                {
                    UI.Click(Find("vbShowNotifications"));
                    shown = GridColumn("bodyNumberDataGridViewTextBoxColumn");
                }
                finally { _dlg.Close(); }
            };
            t.Start();
            _dlg.ShowErrorBodies(false, "", "", true, true, false);
            Assert.Equal(new[] { "1", "2" }, shown);
        }

        [Fact]
        public void ACorrectionIsSavedWhileAGridCellIsOpenForEditing()
        {
            // RFID "123" is given an error flag, so the correction screen lists body 1.
            TestFolder.AddBody("1", "123", "", "QZ000001");
            TestFolder.Storage("nlis-Interface").RunNonQuery("update Upload set ValClient = 'RFIdentity=error|' where BodyNumber = '1'");
            Timer t = new Timer { Interval = 100 };
            t.Tick += delegate
            {
                t.Dispose();
                try
                {
                    Grid.CurrentCell = Grid.Rows[0].Cells["rFIdentityDataGridViewTextBoxColumn"];
                    // The grid cell is left open for editing while the box is typed in and saved,
                    // which is the case under test.
                    Grid.BeginEdit(false);
                    Type("tbRFIdentity", "982 000000000101");
                    UI.Click(Find("vbDo"));
                }
                finally { _dlg.Close(); }
            };
            t.Start();
            _dlg.ShowErrorBodies(false, "", "", true, true, false);
            Assert.Equal("982 000000000101", Kill("select RFIdentity from Upload").Rows[0][0]);
        }
    }
}
