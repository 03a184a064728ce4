/*
 * Runs the main window: it loads user settings, turns a leftover reset-date file into exception
 * dates, builds the kill, exception and holdings managers, and fills the summary group boxes. A
 * background thread polls the body count and last body number for the chosen kill date every five
 * seconds and passes them to the UI thread. Most buttons disable the menu panels with EnableUI,
 * open a modal dialog or run a manager call, then redraw the summaries it may have changed. The
 * polling thread shares only _taskAbort and _quit with the UI thread. Compacting the databases
 * must stop that thread before it compacts, and then restarts the application.
 */
namespace NLISConnect
{
    using System;
    using System.Data;
    using System.Drawing;
    using System.Linq;
    using System.Windows.Forms;
    using System.Threading;
    using Net.Common;
    using NLISConnect.Common;
    using CodeVendor.Controls;
    using System.IO;
    using Predefined_Screens;
    using NLISConnect.Properties;

    public partial class MainForm : BaseForm
    {
        /// <summary>
        /// Same shape as SetKillInfo, so Control.Invoke can run SetText on the UI thread with the
        /// same two arguments.
        /// </summary>
        public delegate void SetKillInfoCallback(string Text, Label Object);
        private UserSettings _settings = null;
        /// <summary>
        /// Used on the UI thread only; the polling thread builds its own KillManager in
        /// KillInfoTask.
        /// </summary>
        private KillManager _killManager = null;
        private ExceptionManager _exceptionManager = null;
        private HoldingsManager _holdingsManager = null;
        private NLISCommon _common = null;
        /// <summary>
        /// Created in the constructor but started in MainForm_Shown; vbRepairDB_Click may abort and
        /// join it.
        /// </summary>
        private Thread _killInfoThread = null;
        /// <summary>
        /// Signalled by KillInfoTask when it leaves its loop; vbRepairDB_Click waits on it before
        /// compacting.
        /// </summary>
        private ManualResetEvent _quit = null;
        /// <summary>
        /// Read by the polling loop once per cycle; set by MainForm_FormClosing and
        /// vbRepairDB_Click to end the loop.
        /// </summary>
        private bool _taskAbort = false;

        /// <summary>
        /// MainForm constructor
        /// </summary>
        public MainForm()
        {
            // Set before any control exists; it becomes the window title at the end of the
            // constructor.
            Global.Version = "NLIS Connect v" + Util.GetVersion();
            Global.ShowDialog = true;

            _common = new NLISCommon();

            // Must run before anything below touches controls, such as StatusPanel.Handle,
            // LoadSettings and the summary methods.
            this.InitializeComponent();

            _settings = UserSettings.Instance;

            // Hands the panel that holds lbStatusLabel and pbProgress to StatusPanel, which
            // vbExceptionsRetrieve_Click later finishes with StatusPanel.Finish.
            StatusPanel.Handle = this.flStatusPanel;

            _killManager = new KillManager();
            _exceptionManager = new ExceptionManager();
            _holdingsManager = new HoldingsManager();

            // Starts unsignalled, so a wait in vbRepairDB_Click blocks until the polling loop
            // really ends.
            _quit = new ManualResetEvent(false);
            _killInfoThread = new Thread(new ThreadStart(KillInfoTask));

            ColourControl.SetControlColours(this);

            //---------------------------------------------
            // Check for an old version of ResetFileDate file
            //---------------------------------------------
            string fileName = _settings.CurrentSettings.DatabaseLocation + "ResetFileDate.txt";
            // One-shot migration: when the file exists, its first line sets all three exception
            // dates, and the file is then removed.
            if (File.Exists(fileName))
            {
                string[] s = File.ReadAllLines(fileName);
                if (s.Length > 0)
                {
                    // Only a first line of exactly 10 characters is read; any other line is
                    // ignored, but the file is still deleted below.
                    if (s[0].Length == 10)
                    {
                        // Characters 0-1, 3-4 and 6-9 are taken as day, month and year, so a line
                        // DD/MM/YYYY becomes YYYY-MM-DD; the characters at positions 2 and 5 are
                        // never checked.
                        string s1 = s[0].Substring(6, 4) + "-" + s[0].Substring(3, 2) + "-" + s[0].Substring(0, 2);
                        // A parse failure is swallowed, so the exception dates and saved settings
                        // stay as they were.
                        try
                        {
                            DateTime d = DateTime.Parse(s1);
                            _exceptionManager.LastExceptionDescriptionsDate = d;
                            _exceptionManager.LastDeviceExceptionsDate = d;
                            _exceptionManager.LastPICExceptionsDate = d;
                            _settings.Save();
                        }
                        catch { }
                    }
                }
                // Deleted whether or not the date parsed, so the migration runs at most once for
                // each file.
                File.Delete(fileName);
            }
            //---------------------------------------------


            this.LoadSettings();
            // ShowUploadSummary also calls ShowInvalidBodiesSummary, so the invalid-bodies box is
            // filled twice during startup.
            this.ShowHoldingsSummary();
            this.ShowUploadSummary();
            this.ShowExceptionsSummary();
            this.ShowInvalidBodiesSummary();


            this.Text = Global.Version;
            // When the stored value is true, this changes the box and raises
            // cbEnableEU_CheckedChanged, which writes the same value back and saves the settings.
            cbEnableEU.Checked = UserSettings.Instance.CurrentSettings.EnableEUChecking;

        }

        /// <summary>
        /// Update the kill date and last body no every few seconds
        /// </summary>
        public void KillInfoTask()
        {
            // Clears any earlier signal so that a waiter only wakes when this run of the loop
            // ends.
            _quit.Reset();

            int i = 0;
            int j = 0;
            // A private KillManager for this thread, so its database connection is separate from
            // _killManager and can be closed in the finally block.
            var km = new KillManager();

            try
            {
                // The flag is checked once per five-second cycle, so after it is set the loop can
                // run for up to about five more seconds.
                while (!_taskAbort)
                {
                    // Reads the kill date picker from the worker thread and formats it as
                    // yyyyMMdd. On failure the error is logged and the label is still written with
                    // whatever the out value holds.
                    if (!km.GetBodyCount(dtpKillDate.Value.ToString("yyyyMMdd"), out i))
                        NLISCommon.LogError(_settings.FactorySettings, "GetBodyCount", km.LastError);
                    if (!km.GetLastBodyNumber(dtpKillDate.Value.ToString("yyyyMMdd"), out j))
                        NLISCommon.LogError(_settings.FactorySettings, "GetLastBodyNumber", km.LastError);

                    // Each call marshals to the UI thread through SetKillInfo, because this code
                    // runs off the UI thread.
                    SetKillInfo(i.ToString(), lbBodiesSoFar);
                    SetKillInfo(j.ToString(), lbLastBody);

                    // Sets the polling interval of 5000 ms, and so the longest delay before the
                    // loop notices _taskAbort.
                    Thread.Sleep(5000);
                }
            }
            finally
            {
                // also when aborted: the database is closed before it is compacted
                km.StorageManager.CloseConnection();
                // Signalled in finally, so vbRepairDB_Click wakes both when the loop ends normally
                // and when the thread is aborted.
                _quit.Set();
            }
        }

        /// <summary>
        /// When called from the polling thread, InvokeRequired is true and Invoke blocks until
        /// SetText runs on the UI thread. When called from the UI thread, as dtpKillDate_CloseUp
        /// does, the text is set directly with no forced repaint.
        /// </summary>
        private static void SetKillInfo(string Text, Label Obj)
        {
            // CrossThread update of Object
            if (Obj.InvokeRequired)
            {
                SetKillInfoCallback d = SetText;
                Obj.Invoke(d, new object[] { Text, Obj });
            }
            else Obj.Text = Text;
        }

        /// <summary>
        /// Refresh repaints the label at once instead of waiting for the next paint message.
        /// </summary>
        private static void SetText(string Text, Label Obj)
        {
            Obj.Text = Text;
            Obj.Refresh();
        }

        #region Main Menu Buttons

        /// <summary>
        /// Setup Reader settings button
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void vbSettingsReader_Click(object sender, EventArgs e)
        {
            // Each settings dialog is modal; LoadSettings afterwards re-applies the online or
            // offline layout in case the lookup mode changed.
            var frm = new SettingsReaderDlg();
            frm.ShowDialog();
            LoadSettings();
        }

        /// <summary>
        /// Setup Internet settings button
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void vbSettingsInternet_Click(object sender, EventArgs e)
        {
            var frm = new SettingsInternetDlg();
            frm.ShowDialog();
            LoadSettings();
        }

        /// <summary>
        /// Setup User settings button
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void vbSettingsUser_Click(object sender, EventArgs e)
        {
            var frm = new SettingsUserDlg();
            frm.ShowDialog();
            LoadSettings();
        }

        /// <summary>
        /// Setup Advanced settings button
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void vbSettingsAdvanced_Click(object sender, EventArgs e)
        {
            // An Abort result from the advanced dialog restarts the whole application. Any other
            // result repaints colours and summaries in this window.
            var frm = new SettingsAdvancedDlg();
            frm.ParentWindow = this;
            if (frm.ShowDialog() == DialogResult.Abort)
            {
                Application.Restart();
            }
            else
            {
                ColourControl.SetControlColours(this);
                this.ShowHoldingsSummary();
                this.ShowExceptionsSummary();
                LoadSettings();
                _killManager = new KillManager();   // Need to recreate Instance on possible DBLocation change
            }
        }

        private void pbPrevMenu_Click(object sender, EventArgs e)
        {
        }

        #endregion

        private void dtpCurrent_ValueChanged(object sender, EventArgs e)
        {
        }

        /// <summary>
        /// With UseDBLookup on, the local Exceptions and Holdings menus and detail panels are
        /// hidden and "Internet Checking" labels are shown instead. When holdings were never
        /// retrieved, the Changes Since button and its date picker are disabled. Only
        /// vbHoldingsRetrieve_Click enables them again.
        /// </summary>
        private void LoadSettings()
        {
            bool save = false;

            bool online = _settings.CurrentSettings.UseDBLookup;
            pmExceptions.Enabled = !online;
            pmHoldings.Enabled = !online;
            dtpRetrieveHoldingsFrom.Visible = !online;
            vbExceptionsRetrieve.Visible = !online;
            vbHoldingsRetrieve.Visible = !online;
            vbExceptionsRetrieveChanges.Visible = !online;
            vbHoldingsRetrieveChanges.Visible = !online;
            if (_settings.CurrentSettings.LastHoldingsDate == DateTime.MinValue)
            {
                Util.SetVistaButtonEnable(vbHoldingsRetrieveChanges, false);
                dtpRetrieveHoldingsFrom.Enabled = false;
            }

            pHoldings.Visible = !online;
            pExceptions.Visible = !online;

            lbOnLineExceptions.Visible = online;
            lbOnLineHoldings.Visible = online;

            // Centres each label horizontally in its group box. For example, a 488-wide box and a
            // 135-wide label give x = 244 - 67 = 177; Y is kept.
            lbOnLineExceptions.Location = new Point(gbExceptionsMain.Width / 2 - lbOnLineExceptions.Width / 2, lbOnLineExceptions.Location.Y);
            lbOnLineHoldings.Location = new Point(gbHoldingsMain.Width / 2 - lbOnLineHoldings.Width / 2, lbOnLineHoldings.Location.Y);

            pmExceptions.Visible = !online;
            pmHoldings.Visible = !online;

            // Save changes if instructed to
            if (save) _settings.Save();
        }

        /// <summary>
        /// Show current Holdings summary if any
        /// </summary>
        private void ShowHoldingsSummary()
        {
            // Runs only after holdings have been retrieved at least once; otherwise the labels
            // keep their designer text "Never" and "0".
            if (_settings.CurrentSettings.LastHoldingsDate != DateTime.MinValue)
            {
                // Seeds the Changes Since picker with the last refresh time, so the next
                // incremental sync starts from there.
                dtpRetrieveHoldingsFrom.Value = _settings.CurrentSettings.LastHoldingsDate;
                // hh is the 12-hour clock and tt adds the AM/PM marker.
                lbLastHoldingsDate.Text = _settings.CurrentSettings.LastHoldingsDate.ToString("dd/MM/yyyy hh:mm tt");

                int c = 0;
                // On failure the error is logged and the matching label keeps its previous text; c
                // is reused for both counts.
                if (!_holdingsManager.GetHoldingsCount(out c))
                    NLISCommon.LogError(_settings.FactorySettings, "GetHoldingsCount", _holdingsManager.LastError);
                else lbTotalHoldings.Text = c.ToString();

                if (!_holdingsManager.GetHoldingsExceptionCount(out c))
                    NLISCommon.LogError(_settings.FactorySettings, "GetHoldingsExceptionCount", _holdingsManager.LastError);
                else lbExceptionCount.Text = c.ToString();
            }
        }

        private void ShowInvalidBodiesSummary()
        {
            // A count of zero shows only the "No Invalid Bodies" text, and a positive count shows
            // the panel with the count and the Correct Bodies button. A negative count would hide
            // both.
            int iCount = _killManager.GetInvalidBodyCount();

            lblNoInvalidBodies.Visible = (iCount == 0);
            pnlBodiesWitheld.Visible = (iCount > 0);
            lblInvalidCount.Text = iCount.ToString();
        }

        /// <summary>
        /// Show current Upload summary if any
        /// </summary>
        private void ShowUploadSummary()
        {
            // The last upload figures come from saved settings; before any upload the labels keep
            // their designer defaults.
            if (_settings.CurrentSettings.LastUploadDate != DateTime.MinValue)
            {
                lbDateUpload.Text = _settings.CurrentSettings.LastUploadDate.ToString("dd/MM/yyyy hh:mm tt");
                lbUploadFail.Text = _settings.CurrentSettings.LastUploadCountFail.ToString();
                lbUploadWarnings.Text = _settings.CurrentSettings.LastUploadCountWarnings.ToString();
                lbUploadOK.Text = _settings.CurrentSettings.LastUploadCountOK.ToString();
            }
            DateTime d;
            // DateTime.MinValue from the kill manager means no kill date is left to upload. If the
            // call fails, the label is left unchanged.
            if (_killManager.GetLastDateNotUploaded(out d))
            {
                if (d == DateTime.MinValue)
                    lbDateNotUploaded.Text = "All Uploaded";
                else
                    lbDateNotUploaded.Text = d.ToString("dd/MM/yyyy");
                this.Refresh();
            }
            // Keeps the invalid-body count current after uploads and downloads, which both call
            // this method.
            ShowInvalidBodiesSummary();
        }

        /// <summary>
        /// Each of the three refresh dates is shown only once it has been set, as a date with no
        /// time.
        /// </summary>
        private void ShowExceptionsSummary()
        {
            if (_exceptionManager.LastExceptionDescriptionsDate != DateTime.MinValue)
            {
                lbLastExceptionDescriptionsDate.Text = _exceptionManager.LastExceptionDescriptionsDate.ToString("dd/MM/yyyy");
            }

            if (_exceptionManager.LastDeviceExceptionsDate != DateTime.MinValue)
            {
                lbLastDeviceExceptionsDate.Text = _exceptionManager.LastDeviceExceptionsDate.ToString("dd/MM/yyyy"); ;
            }


            if (_exceptionManager.LastPICExceptionsDate != DateTime.MinValue)
            {
                lbLastPICExceptionsDate.Text = _exceptionManager.LastPICExceptionsDate.ToString("dd/MM/yyyy"); ;
            }
        }



        /// <summary>
        /// Synchronize with the Host Holdings Database
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void vbHoldingsRetrieveChanges_Click(object sender, EventArgs e)
        {
            // Also called with null arguments from MainForm_Shown when RefreshHoldingsOnStartup is
            // set. Deceased holdings are fetched only after current holdings were retrieved
            // successfully.
            bool b = false;
            this.EnableUI(false);

            DateTime d = dtpRetrieveHoldingsFrom.Value;

            PleaseWaitDlg frm = new PleaseWaitDlg("Refreshing Holdings");
            b = _holdingsManager.RetrieveCurrentHoldings(d);
            if (b)
            {
                if (!_holdingsManager.RetrieveDeceasedHoldings(d))
                    NLISCommon.LogError(_settings.FactorySettings, "RetrieveDeceasedHoldings", _holdingsManager.LastError);
                // Re-applies the online or offline layout before the summary redraws the counts
                // and the picker date.
                LoadSettings();
                this.ShowHoldingsSummary();
            }
            else NLISCommon.LogError(_settings.FactorySettings, "RetrieveCurrentHoldings", _holdingsManager.LastError);

            this.EnableUI(true);
            // The wait dialog is closed only after the UI is enabled again, on both the success
            // and the failure path.
            frm.Close();
        }

        /// <summary>
        /// Retrieve all Holdings for the supplied Pics from the Host
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void vbHoldingsRetrieve_Click(object sender, EventArgs e)
        {
            bool b = false;

            // A full reload clears the holdings database first, so the user must confirm before
            // anything is disabled.
            if (Util.MessageBox("WARNING: This will reload all your Holdings. It is important that no " +
                              "Holdings look-up is being performed now as the Holdings Database " +
                              "will be cleared before the Reload\n\n" +
                              "Are you sure you wish to proceed?",
                              "Reload Holdings",
                              MessageBoxButtons.YesNo,
                              MessageBoxIcon.Warning) == DialogResult.No) return;

            this.EnableUI(false);

            DateTime d = dtpRetrieveHoldingsFrom.Value;

            PleaseWaitDlg frm = new PleaseWaitDlg("Reloading Holdings");
            b = _holdingsManager.RetrieveCurrentHoldings();
            if (b)
            {
                // DateTime.MinValue asks for deceased holdings with no lower date bound, to pair
                // with the unfiltered current-holdings call.
                b = _holdingsManager.RetrieveDeceasedHoldings(DateTime.MinValue);
                if (!b) NLISCommon.LogError(_settings.FactorySettings, "RetrieveDeceasedHoldings", _holdingsManager.LastError);
                else
                {
                    this.ShowHoldingsSummary();
                    // Re-enables the incremental controls that LoadSettings disables while no
                    // holdings date exists.
                    if (_settings.CurrentSettings.LastHoldingsDate != DateTime.MinValue)
                    {
                        Util.SetVistaButtonEnable(vbHoldingsRetrieveChanges, true);
                        dtpRetrieveHoldingsFrom.Enabled = true;
                    }
                }
            }
            else NLISCommon.LogError(_settings.FactorySettings, "RetrieveCurrentHoldings", _holdingsManager.LastError);
            this.EnableUI(true);
            frm.Close();
        }

        /// <summary>
        /// Retrieve the latest set of Exceptions
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void vbExceptionsRetrieve_Click(object sender, EventArgs e)
        {
            // Also reached from vbExceptionsRetrieveChanges_Click when a full reload is needed, so
            // the user confirms twice on that path.
            if (Util.MessageBox("WARNING: This will reload all your Exceptions. It is important that no " +
                              "Exception checking is being performed now as the Exception Database " +
                              "will be cleared before the Reload\n\n" +
                              "Are you sure you wish to proceed?",
                              "Reload Exceptions",
                              MessageBoxButtons.YesNo,
                              MessageBoxIcon.Warning) == DialogResult.No) return;

            this.EnableUI(false);
            PleaseWaitDlg frm = new PleaseWaitDlg("Reloading Exceptions");
            if (!_exceptionManager.ReloadExceptions())
                NLISCommon.LogError(_settings.FactorySettings, "ReloadExceptions", _exceptionManager.LastError);

            this.ShowExceptionsSummary();
            // Lets the status panel close out any progress display the reload left behind.
            StatusPanel.Finish();
            this.EnableUI(true);
            frm.Close();
        }

        /// <summary>
        /// Show the Interrogation Database Dump window where the Kill Information can be viewed and exported
        /// as a csv
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void vbCreateCSV_Click(object sender, EventArgs e)
        {
            this.EnableUI(false);
            var frm = new DumpKillDlg();
            frm.ShowDialog();
            this.EnableUI(true);
        }

        /// <summary>
        /// Disables only the two menu flow panels and shows a wait cursor. The summary boxes and
        /// the kill date picker stay usable.
        /// </summary>
        private void EnableUI(bool Enable)
        {
            flPanel1.Enabled = Enable;
            flPanel2.Enabled = Enable;
            this.Cursor = (Enable ? Cursors.Default : Cursors.WaitCursor);
        }

        private void vbSearchKill_Click(object sender, EventArgs e)
        {
            this.EnableUI(false);
            var frm = new KillEntryDlg();
            // Opens the kill entry dialog in search mode for the selected kill date and hides the
            // main window until it closes.
            frm.SetMode("search", dtpKillDate.Value);
            this.Visible = false;
            frm.ShowDialog();
            this.Visible = true;
            this.EnableUI(true);
        }

        private void vbDownload_Click(object sender, EventArgs e)
        {
            // Downloading, sleep mode, managing bodies and uploading all stop here when
            // CheckUserDetails returns false.
            if (!_common.CheckUserDetails()) return;

            if (Util.MessageBox("Ensure RFID Reader is plugged in and turned on", "Download Tags",
                               MessageBoxButtons.OKCancel, MessageBoxIcon.Warning) == DialogResult.Cancel) return;

            this.EnableUI(false);
            var frm = new DownloadDlg();
            this.Visible = false;
            frm.ShowDialog();
            // The upload summary is refreshed before the window is shown again, so it reappears
            // with the new counts.
            this.ShowUploadSummary();
            this.Visible = true;
            this.EnableUI(true);
        }

        private void vbSleepMode_Click(object sender, EventArgs e)
        {
            if (!_common.CheckUserDetails()) return;

            this.EnableUI(false);
            // SleepDlg is reopened for as long as it returns Retry. The holdings summary is
            // redrawn after each pass, because a sleep cycle may have refreshed holdings.
            DialogResult dr = DialogResult.Retry;
            while (dr == DialogResult.Retry)
            {
                var frm = new SleepDlg();
                dr = frm.ShowDialog();
                ShowHoldingsSummary();
            }
            this.EnableUI(true);
        }

        private void vbManageBodies_Click(object sender, EventArgs e)
        {
            if (!_common.CheckUserDetails()) return;

            var frm = new KillEntryDlg();
            frm.SetMode("manage", dtpKillDate.Value);
            frm.ShowDialog();
        }

        private void vbValidateKill_Click(object sender, EventArgs e)
        {
            int nWarnings = 0;
            int nErrors = 0;
            int nExceptions = 0;
            int nBodiesValidate = 0;

            this.EnableUI(false);

            PleaseWaitDlg p = new PleaseWaitDlg("Validating Kill");
            // The wait dialog is passed in so Validate can show progress; the four counts come
            // back through the out parameters.
            bool b = _killManager.Validate(p, out nBodiesValidate, out nErrors, out nWarnings, out nExceptions);
            p.Close();
            this.Refresh();
            this.EnableUI(true);

            if (!b)
            {
                NLISCommon.LogError(_settings.FactorySettings, "Validate", _killManager.LastError);
            }
            else
            {
                // Any nonzero count offers to list the notifications; the warning icon is used
                // only when errors were found.
                if ((nErrors != 0) || (nWarnings != 0) || (nExceptions != 0))
                {
                    string s = "Validation completed with \r\n" +
                        nErrors.ToString() + " Error(s), " +
                        nExceptions.ToString() + " Exception(s) and " +
                        nWarnings.ToString() + " Warning(s)\n\n" +
                        "Would you like to see these Notifications?";

                    if (Util.MessageBox(s, "Validation Complete",
                        MessageBoxButtons.YesNo,
                        nErrors != 0 ? MessageBoxIcon.Warning : MessageBoxIcon.Information) == DialogResult.Yes)
                    {
                        KillEntryDlg k = new KillEntryDlg();
                        // The three trailing flags choose validation, NLIS and exception
                        // notifications, in the same order vbViewResults_Click builds them; here
                        // all three are shown.
                        k.ShowErrorBodies(false, "", "", true, true, true);
                    }
                }
                else Util.MessageBox
                    ("Validation completed with no Notifications detected",
                     "Validation Complete",
                    MessageBoxButtons.OK,
                    (nErrors != 0 ? MessageBoxIcon.Warning : MessageBoxIcon.Information));
            }
        }

        private void vbUpload_Click(object sender, EventArgs e)
        {
            if (!_common.CheckUserDetails()) return;

            this.EnableUI(false);

            var frm = new KillUploadDlg();
            DialogResult res = frm.ShowDialog();

            // After a cancelled upload with withheld invalid bodies, the correction list opens
            // with exceptions left out, and the summaries are not redrawn on that path.
            if (res == DialogResult.Cancel)
            {
                this.EnableUI(true);
                
                if (_killManager.GetInvalidBodyCount() > 0)
                {
                    KillEntryDlg k = new KillEntryDlg();
                    k.ShowErrorBodies(false, "", "", true, true, false);
                }
                else
                {
                    this.ShowHoldingsSummary();
                    this.ShowUploadSummary();
                    this.ShowExceptionsSummary();
                    this.EnableUI(true);
                }
            }
            else
            {
                this.ShowHoldingsSummary();
                this.ShowUploadSummary();
                this.ShowExceptionsSummary();
                this.EnableUI(true);
            }
        }

        private void vbUploadKillXML_Click(object sender, EventArgs e)
        {
            int ok, fail, warnings;
            // Counts are saved only when at least one body was counted. With ok=0, fail=0 and
            // warnings=0 the previous upload summary stays.
            _killManager.UploadKillXML(out ok, out fail, out warnings, true);
            if ((ok > 0) || (fail > 0) || (warnings > 0))
            {
                _settings.CurrentSettings.LastUploadDate = DateTime.Now;
                _settings.CurrentSettings.LastUploadCountOK = ok;
                _settings.CurrentSettings.LastUploadCountFail = fail;
                _settings.CurrentSettings.LastUploadCountWarnings = warnings;
                _settings.Save();
            }
            this.ShowUploadSummary();
        }

        /// <summary>
        /// test function to show PleaseWaitDlg
        /// </summary>
        /// <param name="mess">Message to show on dlg</param>
        private void test(string mess)
        {
            // Shows the wait dialog modelessly and blocks the UI thread for 500 ms before closing
            // it.
            PleaseWaitDlg p = new PleaseWaitDlg(mess);
            p.Show();
            Thread.Sleep(500);
            p.Close();
        }

        private void enableEUCheckingToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // Toggling the box raises cbEnableEU_CheckedChanged, which saves the new setting.
            cbEnableEU.Checked = !cbEnableEU.Checked;
        }

        private void vbShowHoldings_Click(object sender, EventArgs e)
        {
            // Takes the count from the label text, which only ShowHoldingsSummary updates; the
            // designer default is "0".
            if (Convert.ToInt32(lbTotalHoldings.Text) == 0)
            {
                Util.MessageBox("You have no Holdings downloaded as yet", "No Holdings",
                    MessageBoxButtons.OK, MessageBoxIcon.Information);
            }
            else
            {
                this.EnableUI(false);
                var frm = new HoldingsDlg();
                frm.ShowDialog();
                this.EnableUI(true);
            }
        }

        private void vbExceptionShow_Click(object sender, EventArgs e)
        {
            this.EnableUI(false);
            var frm = new ExceptionsDlg();
            frm.ShowDialog();
            this.ShowExceptionsSummary();
            this.EnableUI(true);
        }

        /// <summary>
        /// Refreshes the counts at once on the UI thread instead of waiting up to five seconds for
        /// the polling loop. SetKillInfo writes directly here because no Invoke is needed.
        /// </summary>
        private void dtpKillDate_CloseUp(object sender, EventArgs e)
        {
            int i = 0;
            int j = 0;

            if (!_killManager.GetBodyCount(dtpKillDate.Value.ToString("yyyyMMdd"), out i))
                NLISCommon.LogError(_settings.FactorySettings, "GetBodyCount", _killManager.LastError);
            if (!_killManager.GetLastBodyNumber(dtpKillDate.Value.ToString("yyyyMMdd"), out j))
                NLISCommon.LogError(_settings.FactorySettings, "GetLastBodyNumber", _killManager.LastError);

            SetKillInfo(i.ToString(), lbBodiesSoFar);
            SetKillInfo(j.ToString(), lbLastBody);
        }

        private void vbProcessEUFile_Click(object sender, EventArgs e)
        {
            this.EnableUI(false);
            var eum = new EUManager();
            // EUManager runs the whole file load; the menu panels stay disabled until it returns.
            eum.ProcessEUFile();
            this.EnableUI(true);
        }

        private void vbRetrieveEU_Click(object sender, EventArgs e)
        {
            // This button only shows a notice; no retrieval is run.
            Util.MessageBox("This option is not available at present", "Option not Available",
                MessageBoxButtons.OK, MessageBoxIcon.Information);
        }

        /// <summary>
        /// Lookup the present status of a Tag
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void vbSearchTag_Click(object sender, EventArgs e)
        {
            this.EnableUI(false);
            var frm = new SearchTagDlg();
            frm.ShowDialog();
            this.EnableUI(true);
        }

        private void MainForm_Shown(object sender, EventArgs e)
        {
            // the labels it updates have their windows now
            _killInfoThread.Start();

            // Checked after the polling thread starts. Close raises FormClosing, which sets
            // _taskAbort so the loop ends.
            if (_settings.LastError != "")
            {
                Util.MessageBox("Due to an error in the CurrentSettings file, NLIS Connect will be terminated.\n\n" +
                    "Either fix the file or delete it to enable a new CurrentSettings to be created",
                    "Settings Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
                NLISCommon.LogError(_settings.FactorySettings, "Settings Load", _settings.LastError);
                this.Close();
                return;
            }

            // Sleep mode runs first. The startup holdings refresh only happens after the sleep
            // dialog loop returns.
            if (_settings.CurrentSettings.StartInSleepMode)
                vbSleepMode_Click(null, null);

            if (_settings.CurrentSettings.RefreshHoldingsOnStartup)
                vbHoldingsRetrieveChanges_Click(null, null);
        }

        /// <summary>
        /// Compact and Repair Databases
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void vbRepairDB_Click(object sender, EventArgs e)
        {
            if (Util.MessageBox("This will Compact and Repair the NLIS Connect Databases\n\n" +
                "NLIS Connect will be restarted on the completion of this action\n\n" +
                "Are you sure you wish to do this?", "Compact and Repair Database",
                MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.No) return;

            // Stops the polling thread before compacting. Its finally block closes its connection,
            // as the existing comment there notes.
            _taskAbort = true;
            Application.DoEvents();
            PleaseWaitDlg p = new PleaseWaitDlg("Compact and Repair NLIS Connect Databases");
            bool ret = false;
            // Waits up to 100 times 100 ms, about ten seconds, for _quit, pumping messages between
            // waits so the window stays responsive. The five-second poll normally ends well within
            // that.
            for (int i = 0; i < 100; i++)
            {
                ret = _quit.WaitOne(100);
                if (ret) break;
                Application.DoEvents();
            }

            // If the thread has not signalled in time, it is aborted and joined, so its finally
            // block has run before compacting.
            if (!ret)
            {
                _killInfoThread.Abort();
                _killInfoThread.Join();
            }

            // The three databases are compacted in turn. A failure is logged and does not stop the
            // next compact or the restart.
            if (!_exceptionManager.CompactAccessDB())
                NLISCommon.LogError(_settings.FactorySettings, "Compact Database - Exceptions", _exceptionManager.LastError);
            Application.DoEvents();
            if (!_holdingsManager.CompactAccessDB())
                NLISCommon.LogError(_settings.FactorySettings, "Compact Database - Main", _holdingsManager.LastError);
            Application.DoEvents();
            if (!_killManager.CompactAccessDB())
                NLISCommon.LogError(_settings.FactorySettings, "Compact Database - Interface", _killManager.LastError);

            Application.Restart();
        }

        private void vbExceptionsRetrieveChanges_Click(object sender, EventArgs e)
        {
            // Three outcomes: already current, so only a notice; too old, so an offered full
            // reload; otherwise an incremental refresh behind a wait dialog.
            if (!_exceptionManager.RefreshRequired())
            {
                Util.MessageBox("Your Exceptions are current.\n"+"There is no need to do a Refresh", "Exceptions Current",
                    MessageBoxButtons.OK, MessageBoxIcon.Information);
            }
            else if (_exceptionManager.ReloadRequired())
            {
                if (Util.MessageBox("Your Exceptions are too far out of date.\n" +
                                    "A full reload is required\n\nDo you wish to do this now?", "Exceptions out of Date",
                    MessageBoxButtons.YesNo, MessageBoxIcon.Question) != DialogResult.Yes) return;
                vbExceptionsRetrieve_Click(null, null);
            }
            else
            {
                this.EnableUI(false);
                PleaseWaitDlg p = new PleaseWaitDlg("Refreshing Exceptions");
                if (!_exceptionManager.RefreshExceptions())
                    NLISCommon.LogError(_settings.FactorySettings, "RefreshExceptions", _exceptionManager.LastError);

                this.ShowExceptionsSummary();

                this.EnableUI(true);
                p.Close();
            }
        }

        private void MainForm_FormClosing(object sender, FormClosingEventArgs e)
        {
            // Only sets the flag; the polling loop sees it at its next cycle.
            _taskAbort = true;
        }

        private void vbViewResults_Click(object sender, EventArgs e)
        {
            ShowNotificationsDlg frm = new ShowNotificationsDlg();
            frm.ShowSelectedUploadDate = true;
            // The flag was just set to true, so ShowNLISOnly is always preset before the dialog
            // opens.
            if (frm.ShowSelectedUploadDate) frm.ShowNLISOnly = true;
            if (frm.ShowDialog() == DialogResult.Cancel)
            { }
            else
            {
                // Each flag is the dialog's single choice ORed with ShowAllNotifications. For
                // example, with all notifications chosen, validation, NLIS and exceptions are all
                // true. The filter is the last upload date as yyyyMMdd.
                OleObject o = _killManager.GetErrorBodies(_settings.CurrentSettings.EnterWeights,
                    frm.ShowValidationOnly || frm.ShowAllNotifications,
                    frm.ShowAllNotifications || frm.ShowNLISOnly,
                    frm.ShowAllNotifications || frm.ShowExceptionsOnly,
                    "", _settings.CurrentSettings.LastUploadDate.ToString("yyyyMMdd"));
                // A null result returns with no message.
                if (o == null) return;

                // Checks the first table only; when it has rows, the same filter is passed to
                // KillEntryDlg so it lists matching bodies.
                if (o.DataSet.Tables[0].Rows.Count == 0)
                {
                    Util.MessageBox("No Notifications found for selected criteria", "Show Notifications",
                        MessageBoxButtons.OK, MessageBoxIcon.Warning);
                }
                else
                {
                    KillEntryDlg f = new KillEntryDlg();
                    f.ShowErrorBodies(false, "",
                        _settings.CurrentSettings.LastUploadDate.ToString("yyyyMMdd"),
                        frm.ShowValidationOnly || frm.ShowAllNotifications,
                        frm.ShowAllNotifications || frm.ShowNLISOnly,
                        frm.ShowAllNotifications || frm.ShowExceptionsOnly);
                }
            }
        }

        private void cbEnableEU_CheckedChanged(object sender, EventArgs e)
        {
            // Saved on every toggle, including the programmatic ones from the constructor and the
            // menu item handler.
            UserSettings.Instance.CurrentSettings.EnableEUChecking = cbEnableEU.Checked;
            UserSettings.Instance.Save();
        }

        private void vbEUStats_Click(object sender, EventArgs e)
        {
            this.EnableUI(false);
            var frm = new EUStatsDlg();
            frm.ShowDialog();
            this.EnableUI(true);
        }

        private void vbCorrectBodies_Click(object sender, EventArgs e)
        {
            // Lists withheld bodies with validation and NLIS notifications but not exceptions; the
            // invalid-body summary is not redrawn afterwards.
            KillEntryDlg f = new KillEntryDlg();
            f.ShowErrorBodies(false, "", "", true, true, false);
        }


    }


}
