/*
 * Edits kill records (bodies) held in the Upload table of an Access database, shown in a bound
 * grid with a panel of text boxes that edit the selected row or rows. The dialog works in one of
 * three ways: search by identity fields, manage the bodies for one kill date (adding new ones), or
 * list only bodies whose validation text or exceptions flag a problem. Panel edits flow from a
 * text box's Validating (hardValidate) to Validated (DetailEditChanged), which writes the
 * DataRows; Column_Changed then clears stale validation results and enables Save and Cancel, and
 * SaveChanges writes everything back through the table adapter. A background thread polls an RFID
 * reader and marshals each scanned tag onto the UI thread to create a new body; three
 * ManualResetEvents, created in Shown, pause it, resume it and report that it has quit.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Linq;
using System.Threading;
using System.Text.RegularExpressions;
using System.Windows.Forms;
using NLISConnect;
using NLISConnect.Common;
using NLISConnect.Data;
using NLISConnect.Properties;
using Net.Common;

namespace NLISConnect
{
    public partial class KillEntryDlg : BaseForm
    {
        /// <summary>
        /// True from AddMode until the new body is saved, cancelled or the grid reloads; while
        /// true, SelectionChanged keeps the selection on the row at _newRowIndex.
        /// </summary>
        private bool _addMode;
        /// <summary>
        /// Set by BeginEdit and cleared by Save and Cancel.
        /// </summary>
        private bool _editMode;
        /// <summary>
        /// Used by the timer tick to restore the notifications button image after blanking it.
        /// </summary>
        private readonly System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(KillEntryDlg));
        /// <summary>
        /// Scanned tags create bodies only while this is true; kill-date changes reload the grid
        /// only while it is true.
        /// </summary>
        private bool _addBodyMode = false;
        private bool _euKill = false;
        private bool _firstGrid = true;
        private Net.Common.LogManager _log = new Net.Common.LogManager("RFIDReader.log");
        /// <summary>
        /// Shared by the scanner thread and the UI thread; vbScanner_Click pauses the thread before
        /// closing it and handing it to the settings dialog.
        /// </summary>
        private RFIDReader _rdr = new RFIDReader();
        /// <summary>
        /// Flipped on every timer tick so the notifications button image alternates between blank
        /// and shown.
        /// </summary>
        private bool change = true;
        /// <summary>
        /// Set by hardValidate when an upload-flag cell is unchecked; SaveChanges then asks for
        /// confirmation before saving.
        /// </summary>
        private bool resend = false;
        /// <summary>
        /// Set by hardValidate when an upload-flag cell is checked; SaveChanges asks for
        /// confirmation in the same way.
        /// </summary>
        private bool setSent = false;
        /// <summary>
        /// Grid index of the pending new body, or -1 when there is none.
        /// </summary>
        private int _newRowIndex = -1;

        /// <summary>
        /// Used with Invoke so that the scanner thread can hand a tag to the UI thread.
        /// </summary>
        public delegate void SetRFIDCallback(string RFID);
        /// <summary>
        /// Used with Invoke so that a reader check run on the scanner thread can update the scanner
        /// button.
        /// </summary>
        public delegate void SetUICallback(bool _scannerOK);

        /// <summary>
        /// InitializeComponent must run first because every control list below refers to the
        /// controls it creates; the ManualResetEvents are not made here but in Shown, so the
        /// scanner thread cannot start before then.
        /// </summary>
        public KillEntryDlg()
        {
            InitializeComponent();

            ColourControl.SetControlColours(this);

            // The loaded profile supplies the per-field validation level passed to the Validator
            // in hardValidate.
            _valProfile = new ValidationControl().Load(_settings.CurrentSettings.ValidationProfile);
            _validator = new Validator();
            _useWeights = true;
            _duplicatePICs = _settings.CurrentSettings.DuplicatePICs;
            gbWeights.Visible = _useWeights;
            lbHoldingsInfo.Text = "";

            // Starts the blinking at once; a tick stops the timer on a tick that restores the
            // image, unless notification mode is on.
            ShowNotificationsTimer.Start();

            // Every editable box. The name of each box minus "tb" must equal an Upload column
            // name, because loading, persisting, key filtering and Column_Changed all map boxes to
            // columns that way, e.g. tbCarcHSCWLeft to CarcHSCWLeft.
            allControls = new List<Control>
                {
                    tbNLISIdentity, tbRFIdentity, tbBodyNumber, tbNVD, tbUploadFlag, tbPIC, tbMgmntTag,
                    // TAG Data
                    tbHold,
                    tbCarcSex, tbCarcDent, tbMsclScoreQual, tbCarcMsclScore, tbLiveWeightQual, tbLiveWeight, tbFatMM,
                    tbFatScoreQual,
                    tbFatScore, tbCarcBruiseLeft, tbCarcGradeLeft, tbCarcDamageLeft, tbCarcCondemnLeft,
                    tbCarcCondAreaRight,
                    tbCarcGradeRight, tbCarcDamageRight, tbCarcCondemnRight, tbCarcBruiseRight, tbCarcCondAreaLeft,
                    tbQualFatSite, tbSpecies, tbTargetMarket, tbButtShape, tbOperator,
                    // Weights
                    tbCarcHSCWLeft, tbCarcHSCWRight                   };

            // The only boxes enabled in search mode; DoSearch receives their text as the query
            // criteria.
            searchControls = new List<Control>
                {
                    tbNLISIdentity, tbRFIdentity, tbNVD, tbPIC, tbMgmntTag
                };

            // Fields that can be edited when several bodies are selected; RFID, NLIS ID, body
            // number and NVD are left out because they belong to a single body.
            commonControls = new List<Control>
                {
                    // TAG Data
                    tbUploadFlag, tbPIC, tbMgmntTag, tbHold, tbCarcSex, tbCarcDent, tbMsclScoreQual, tbCarcMsclScore, tbLiveWeightQual, tbLiveWeight, tbFatMM,
                    tbFatScoreQual, tbFatScore, tbCarcBruiseLeft, tbCarcGradeLeft, tbCarcDamageLeft, tbCarcCondemnLeft, tbCarcCondAreaRight,
                    tbCarcGradeRight, tbCarcDamageRight, tbCarcCondemnRight, tbCarcBruiseRight, tbCarcCondAreaLeft,
                    tbQualFatSite, tbSpecies, tbTargetMarket, tbButtShape, tbOperator,
                    // Weights
                    tbCarcHSCWLeft, tbCarcHSCWRight            
                };

            // keyfilter accepts a keystroke only when the first regex match of the text plus the
            // new key covers the whole string, so these unanchored patterns act as whole-value
            // patterns. With digitOrSpace, "12" plus 'a' gives the match "12", not "12a", so the
            // key is swallowed.
            var digitOrSpaceOrQ = @"[\d\s?]*";
            var digitOrSpace = @"\d*";
            var alpha = @"[a-zA-Z]*";
            var alphaNumeric = @"[a-zA-Z0-9]*";
            var alphaOrQ = @"[a-zA-Z]*";
            // At least one digit must come before the point: "5" plus '.' gives "5.", which
            // matches fully and is accepted, but '.' typed into an empty box finds no match and is
            // rejected.
            var floatingpoint = @"\d+\.?\d*";
            // Matches one character only, so a second keystroke such as "Y" plus 'N' matches just
            // "Y" and is rejected.
            var yesorno = @"[yYnN]";
            // Keys are field names (box name minus "tb", or a grid column's DataPropertyName);
            // keyfilter applies no filter to any field not listed here.
            keyFilterRegex = new Dictionary<string, string>
                {
                    {"NLISIdentity", alphaNumeric}, // max 16 alphanumeric
                    {"RFIdentity", digitOrSpaceOrQ},
                    {"BodyNumber", digitOrSpace}, // numeric only
                    {"NVD", alphaNumeric}, // max 15
                    {"UploadFlag", alphaOrQ}, // flag X or N
                    {"PIC", alphaNumeric},
                    {"MgmntTag", alphaNumeric}, // max 6 can be alpha or numeric
                    {"Hold", yesorno},
                    // TAG Data
                    {"CarcSex", alpha}, // M/F
                    {"CarcDent", digitOrSpace}, // numeric only
                    {"MsclScoreQual", alphaNumeric},
                    {"CarcMsclScore", floatingpoint},
                    {"LiveWeightQual", alphaNumeric},
                    {"LiveWeight", floatingpoint},
                    {"FatMM", digitOrSpace}, // numeric only
                    {"FatScoreQual", alphaNumeric},
                    {"FatScore", alphaNumeric},
                    {"CarcBruiseLeft", alphaNumeric},
                    {"CarcGradeLeft", alphaNumeric},
                    {"CarcDamageLeft", alphaNumeric},
                    {"CarcCondemnLeft", alphaNumeric},
                    {"CarcCondAreaRight", alphaNumeric},
                    {"CarcGradeRight", alphaNumeric},
                    {"CarcDamageRight", alphaNumeric},
                    {"CarcCondemnRight", alphaNumeric},
                    {"CarcBruiseRight", alphaNumeric},
                    {"CarcCondAreaLeft", alphaNumeric},
                    {"QualFatSite", alphaNumeric},
                    {"Species", alpha}, // (Sheep/Goat)
                    {"TargetMarket", alpha},
                    {"ButtShape", alpha},
                    {"Operator", alphaNumeric},
                    // Weights
                    {"CarcHSCWLeft", floatingpoint},
                    {"CarcHSCWRight", floatingpoint},
                };

            // Starts empty so that DetailEditChanged, run before any selection, updates no rows.
            SelectedRows = new List<DataRow>();
            // The %DBNAME% placeholder in the configured connection string is replaced with the
            // database folder plus the database file name.
            uploadTableAdapter.Connection.ConnectionString =
                _settings.CurrentSettings.ConnectionString.Replace("%DBNAME%",
                                                                   _settings.CurrentSettings.DatabaseLocation +
                                                                   "nlis-Interface.mdb");

            // Every write to an Upload column, whether from the grid or from DetailEditChanged,
            // passes through Column_Changed.
            bodies.Upload.ColumnChanged += Column_Changed;

            // Only settings that allow resending let the user change the upload flag from the
            // panel.
            tbUploadFlag.Enabled = _settings.CurrentSettings.AllowResend;
            tbHold.Enabled = false;
            // Nothing is editable until a grid selection calls BeginEdit.
            DisableAllControls();
        }

        /// <summary>
        /// Each 500 ms tick alternates the image between null and the resource image; once
        /// notification mode is off, the timer stops on a restoring tick, so the button is not left
        /// blank.
        /// </summary>
        private void ShowNotificationsTimer_Tick(object sender, EventArgs e)
        {
            if (change)
                vbShowNotifications.Image = null;
            else
            {
                vbShowNotifications.Image = (Image)resources.GetObject("vbShowNotifications.Image");
                if (!_showNotificationsMode) ShowNotificationsTimer.Stop();
            }
            change = !change;
        }
        
        private void StartScannerThread()
        {
            // Setting the go event before the thread exists means the thread's first WaitOne
            // returns at once; a later call only resumes a thread parked on that event.
            _evtTaskGo.Set();
            // The thread is created once; it is made again only after StopScannerThread has
            // aborted and cleared it.
            if (_scannerThread == null)
            {
                _scannerThread = new Thread(ScannerThread);
                _scannerThread.Start();
            }
        }

        private void StopScannerThread()
        {
            bool doneKill = false;
            // Waits up to 100 × 100 ms (about 10 s) for the worker to signal that it is between
            // reader operations, and pumps messages meanwhile so the worker's Invoke calls to the
            // UI thread can finish.
            for (int i = 0; i < 100; i++)
            {
                doneKill = _evtTaskPausable.WaitOne(100);
                if(doneKill) break;;
                Application.DoEvents();
            }
            // If the worker never reaches a pausable point, it is aborted and cleared so that the
            // next StartScannerThread makes a fresh one.
            if (!doneKill)
            {
                _settings.FactorySettings.LogError("Stop Scanner Thread", "Cannot kill Reader Task");
                _scannerThread.Abort();
                _scannerThread = null;
            }
            // With go reset, the worker parks at its next WaitOne until StartScannerThread sets it
            // again.
            _evtTaskGo.Reset();
        }

        public void ScannerThread()
        {
            // Reset at start and set on exit; FormClosing waits on it.
            _quit.Reset();
            while (!_taskAbort)
            {
                // Retries reader detection about once a second until a reader is found. The
                // pausable event is reset only while CheckReader runs, so StopScannerThread never
                // interrupts detection midway.
                while (!_scannerOK)
                {
                    _evtTaskPausable.Reset();
                    // The background argument stops CheckReader from opening the settings dialog
                    // on this thread.
                    if (_rdr.IsReaderConfigured()) CheckReader(true);
                    _evtTaskPausable.Set();
                    if (_scannerOK) break;
                    if (_taskAbort) break;
                    Thread.Sleep(1000);
                    _evtTaskGo.WaitOne();
                }

                string data = "";
                if (_rdr.DataAvailable)
                {
                    // Marks the reader as busy for the read, which has a 1000 ms timeout; the
                    // event is set again below once the data has been handled.
                    _evtTaskPausable.Reset();
                    _rdr.Read(out data, 1000);
                }
                if (_taskAbort) break;

                // Only reads longer than 16 characters in add-body mode create a body, and only
                // the last 16 characters are kept: a 20-character read yields characters 4 to 19.
                if (data.Length > 16 && _addBodyMode)
                {
                    _isScannedRFID = true;
                    // On the worker this is true, so the body is added on the UI thread; Invoke
                    // blocks the worker until that finishes.
                    if (tbRFIdentity.InvokeRequired)
                    {
                        SetRFIDCallback d = InsertNewBodyFromRFID;
                        Invoke(d, new object[] { data.Substring(data.Length - 16) });
                    }
                    else
                    {
                        InsertNewBodyFromRFID(data.Substring(data.Length - 16));
                    }
                }
                _evtTaskPausable.Set();
                // After each pass the worker sleeps, then waits on go, which is where a
                // StopScannerThread pause holds it.
                Thread.Sleep(500);
                _evtTaskGo.WaitOne();
            }
            // Reached only once _taskAbort is seen; closing the reader and setting _quit lets
            // FormClosing stop waiting.
            _rdr.Close();
            _quit.Set();
        }

        /// <summary>
        /// When run in the foreground, keeps showing the reader settings dialog until a reader is
        /// configured or the user cancels. It then probes the last COM port, and _scannerOK is true
        /// only when a vendor string comes back. Returns false only if the dialog was cancelled;
        /// background calls always return true because the result stays OK.
        /// </summary>
        private bool CheckReader(bool BackGround)
        {
            DialogResult dlgRes = DialogResult.OK;
            while (!_rdr.IsReaderConfigured() && dlgRes != DialogResult.Cancel && !BackGround)
            {
                SettingsReaderDlg srdlg = new SettingsReaderDlg();
                dlgRes = srdlg.ShowDialog();
            }

            string Vendor;
            if (_rdr.IsReaderConfigured())
            {
                Vendor = _rdr.FindReader(_rdr.LastComPort, BackGround);
                _scannerOK = (Vendor.Length != 0);
            }
            else
                _scannerOK = false;

            // A local copy is marshalled so that the UI update uses the value found by this call.
            bool ok = _scannerOK;
            if (vbScanner.InvokeRequired)
            {
                SetUICallback d = SetUI;
                Invoke(d, new object[] { ok });
            }
            else
            {
                SetUI(ok);
            }

            return dlgRes != DialogResult.Cancel;
        }


        /// <summary>
        /// A pending new body is saved first so that each scanned tag ends up in its own saved row;
        /// the new body then starts with the scanned RFID.
        /// </summary>
        private void InsertNewBodyFromRFID(string RFID)
        {
            if (_addMode)
                SaveChanges();
            AddNewBody(RFID);
        }

        private void vbScanner_Click(object sender, EventArgs e)
        {
            // When a reader is already detected, the user must confirm before the settings are
            // reopened.
            if (_scannerOK)
            {
                if (Util.MessageBox("The Scanner has already been found (or is undetectable)!\n Are your sure you wish to change the Settings?", "ScannerFound", MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.No)
                    return;
            }
            
            Util.SetVistaButtonEnable(vbScanner, false);
            // The worker is paused before the reader is closed, so the port is not closed in the
            // middle of a read.
            StopScannerThread();
            Util.SetVistaButtonEnable(vbScanner, false);
            _rdr.Close();

            var dlg = new SettingsReaderDlg();
            dlg.SetReaderObject(ref _rdr);
            dlg.ShowDialog();
            // Clearing the flag sends the restarted worker back into its detection loop, which
            // picks up the new settings.
            _scannerOK = false;
            StartScannerThread();
        }

        // this mode is either Search or AddBody
        public void SetMode(string Mode, DateTime date)
        {
            // Only the exact, case-sensitive string "search" selects search; any other value
            // selects add-body mode.
            _searchMode = Mode == "search" ? true : false;
            _searchModeStore = _searchMode;
            _addBodyMode = !_searchMode;
            SetAddBodyMode(!_searchMode);
            // Setting the value raises ValueChanged, which is bound to dtpKillDate_CloseUp; in
            // add-body mode that reloads the grid for this date.
            dtpKillDate.Value = date;
        }

        public DialogResult ShowErrorBodies(bool failed, string killdate, string uploaddate, bool client, bool server, bool exceptions)
        {
            // The filtered rows are loaded before the dialog opens; SetMode() then sets
            // _startInshowNotificationsMode so that RefreshGridView keeps these rows instead of
            // reloading by date.
            GetErrorBodies(failed, killdate, uploaddate, client, server, exceptions);
            SetMode();
            return ShowDialog();
        }

        public void SetMode()
        {
            // Notification entry: add-body layout with notification mode on, which keeps the blink
            // timer running and leaves the kill date disabled once shown.
            _searchMode = false;
            _addBodyMode = true;
            _searchModeStore = _searchMode;
            _showNotificationsMode = true;
            _startInshowNotificationsMode = true;
            SetAddBodyMode(!_searchMode);
        }

        private void SetUI(bool ScannerOK)
        {
            // Always runs on the UI thread (through Invoke when called from the worker);
            // re-enables the button and picks the found or not-found icon.
            Util.SetVistaButtonEnable(vbScanner, true);
            this.vbScanner.Image = ScannerOK ? Resources.stick37 : Resources.stick37no;
        }
        
        
        private void vbDo_Click(object sender, EventArgs e)
        {
            PleaseWaitDlg dlg = new PleaseWaitDlg("Saving Changes");
            // SaveChanges has no return value, so the flags below are cleared even when a declined
            // confirmation made it reject the changes instead of saving them.
            SaveChanges();
            dlg.Close();
            _editMode = false;
            _addMode = false;
            _newRowIndex = -1;
        }

        private void KillEntryDlg_FormClosing(object sender, FormClosingEventArgs e)
        {
            // The worker checks this flag on each pass of its loop.
            _taskAbort = true;
            PleaseWaitDlg dlg = new PleaseWaitDlg("Returning to Main Screen");
            bool doneKill = false;
            // Waits up to about 10 s for _quit while pumping messages, so a pending Invoke from
            // the worker can finish; otherwise the thread is aborted and the failure logged.
            for (int i = 0; i < 100; i++)
            {
                doneKill = _quit.WaitOne(100);
                if (doneKill) break;;
                Application.DoEvents();
            }
            if (!doneKill)
            {
                _scannerThread.Abort();
                _settings.FactorySettings.LogError("Stop Scanner Thread on Close", "Cannot kill Reader Task");
            }
            dlg.Close();
            
        }

        private void KillEntryDlg_VisibleChanged(object sender, EventArgs e)
        {
            // VisibleChanged fires both when the form is shown and when it is hidden; each time
            // ShowKill reloads the grid unless search mode is on.
            if (_startInshowNotificationsMode)
            {
                vbShowNotifications.ButtonText = "       Show All";
                dtpKillDate.Enabled = false;
            }
            ShowKill();
        }


        private void KillEntryDlg_Shown(object sender, EventArgs e)
        {
            // All three events start unsignalled; StartScannerThread then sets go so the worker
            // runs.
            _quit = new ManualResetEvent(false);
            _evtTaskPausable = new ManualResetEvent(false);
            _evtTaskGo = new ManualResetEvent(false);
            StartScannerThread();
        }
        
        private void cmMenu_Opening(object sender, System.ComponentModel.CancelEventArgs e)
        {
            // ContextMenuStrip
            cmMenu.Items.Clear();
            // Delete is offered only when every selected row has UploadFlag "N"; any other value,
            // including a null shown as "", blocks it.
            bool cantDelete = false;
            foreach (DataGridViewRow row in dgKillData.SelectedRows)
            {
                if (row.Cells[uploadFlagDataGridViewTextBoxColumn.Name].Value.ToString().CompareTo("N") != 0)
                    cantDelete = true;
            }
            // The items are rebuilt on every opening, which also removes the designer's Copy item,
            // so what appears always matches the current selection.
            if (dgKillData.SelectedRows.Count == 1 && !cantDelete)
                cmMenu.Items.Add("Delete Body");
            if (dgKillData.SelectedRows.Count > 1 && !cantDelete)
                cmMenu.Items.Add("Delete Bodies");
            if (dgKillData.GetClipboardContent() != null)
                cmMenu.Items.Add("Copy");
        }

        private void CheckEU(bool silent = false)
        {
            // The badge is hidden before the early returns, so it stays off unless this lookup
            // reports "EU".
            pbEU.Visible = false;
            var eu = new EUManager();
            string PIC = tbPIC.Text.Trim();
            string RFID = tbRFIdentity.Text.Trim();
            string NLISID = tbNLISIdentity.Text.Trim();
            string cPIC;
            string EUStatus;

            // No check is made when EU checking is off, when the PIC is empty, or when both tag
            // identifiers are empty.
            if (!_settings.CurrentSettings.EnableEUChecking) return;
            
            if (PIC.Length == 0) return;
            if (RFID.Length == 0 && NLISID.Length == 0) return;

            // A failed lookup is logged but does not stop the comparison below; the ref arguments
            // change only the local copies, not the boxes.
            if (!eu.GetEUValue(ref RFID, ref NLISID, out cPIC, out EUStatus))
            {
                _settings.FactorySettings.LogError("GetEUValue", eu.LastError);
            }
                
            // The PIC is compared without regard to case; only a matching PIC goes on to the
            // status test, where "?" means not found and "EU" shows the badge.
            if (string.Compare(PIC, cPIC, true) != 0)
            {
                if (!silent) Util.MessageBox("PIC is incorrect for EU Eligibility", "EU Check", MessageBoxButtons.OK, MessageBoxIcon.Hand);
            }
            else
            {
                if (string.Compare(EUStatus, "?") == 0)
                {
                    if (!silent) Util.MessageBox("Cannot locate Tag in EU list", "EU Check", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                }
                else
                    if (string.Compare(EUStatus, "EU") == 0) pbEU.Visible = true;
            }
        }
        
        private void RefreshGridView()
        {
            string date = dtpKillDate.Value.ToString("yyyyMMdd");
            // In notification start mode the rows already loaded by GetErrorBodies are kept;
            // otherwise search mode queries by the search boxes and add-body mode loads all rows
            // for the picker date.
            if (!_startInshowNotificationsMode)
            {
                if (_searchMode)
                {
                    DoSearch(tbRFIdentity.Text, tbNLISIdentity.Text, tbPIC.Text, tbMgmntTag.Text, tbNVD.Text);
                    // When a search finds nothing, the method returns before the add-state and
                    // button resets below.
                    if (bodies.Upload.Rows.Count == 0)
                    {
                        Util.MessageBox("No Body found", "Search Kill Records", MessageBoxButtons.OK,
                                        MessageBoxIcon.Exclamation);
                        return;
                    }
                    gbSummary.Visible = true;
                }
                else
                {
                    // The adapter has ClearBeforeFill set, so this replaces the table's rows
                    // rather than adding to them.
                    uploadTableAdapter.FillByDate(bodies.Upload, date);
                    UpdateBodyNumberDisplay();
                }
            }
            // Runs after every reload: no pending new body, no pending resend or set-sent
            // confirmation, Save and Cancel off, and Validate on only when rows exist.
            resend = false;
            setSent = false;
            _addMode = false;
            _newRowIndex = -1;
            Util.SetVistaButtonEnable(vbValidate, (bodies.Upload.Rows.Count > 0));
            Util.SetVistaButtonEnable(vbDo, false);
            Util.SetVistaButtonEnable(vbCancel, false);
            dgKillData.ClearSelection();
        }

        private void UpdateBodyNumberDisplay()
        {
            // The last body number comes from the database for the picker date (null becomes 0);
            // the count is the rows now loaded in the table.
            var maxBody = uploadTableAdapter.GetLastBodyNumber(dtpKillDate.Value.ToString("yyyyMMdd")) ?? 0;
            lLastBody.Text = maxBody.ToString();
            lBodiesSoFar.Text = bodies.Upload.Count().ToString();
        }

        // Add Body Mode enables new body and saves data entered when clicked
        // Edit Body Mode saves addition data entered or changes made to data and changes updated the record 
        private void SetAddBodyMode(bool addBody)
        {
            // The layout depends on _searchMode: search hides the summary counters and enables
            // only the search boxes, while the other branch arms Add Body and disables Cancel,
            // Delete and Search.
            if (_searchMode)
            {
                this.lbNewBody.Text = "Search";
                this.Text = "NLIS Connect - Search Bodies";
                this.grp.GroupTitle = "Search Kill";
                this.label11.Visible = false;
                this.label12.Visible = false;

                this.lBodiesSoFar.Visible = false;
                this.lLastBody.Visible = false;
                SearchMode();
            }
            else
            {
                this.grp.GroupTitle = "Manage Kill";
                this.lbNewBody.Text = "Change Body";
                Util.SetVistaButtonEnable(vbCancel, false);
                Util.SetVistaButtonEnable(vbDelete, false);
                Util.SetVistaButtonEnable(vbAddBody, true);
                Util.SetVistaButtonEnable(vbSearch, false);
            }
            vbSearch.Visible = _searchMode;
            vbAddBody.Visible = !_searchMode;
        }

        private void ShowKill()
        {
            // The search grid shows query results, so reloading is left to vbSearch_Click.
            if (_searchMode)
            {
                return;
            }
            RefreshGridView();
        }

        private string GetNextBodyNumber()
        {
            // Last saved body number for the kill date plus one: 57 gives "58", and no bodies
            // gives "1". Unsaved rows are not counted, so a pending new body must be saved before
            // the next one is added, as InsertNewBodyFromRFID does.
            int nextBody = ((int?)uploadTableAdapter.GetLastBodyNumber(dtpKillDate.Value.ToString("yyyyMMdd")) ?? 0) + 1;
            return nextBody.ToString();
        }

        private string GetCurrentKillDate()
        {
            // Eight digits in year, month, day order, the same format used by FillByDate and the
            // notification queries.
            return dtpKillDate.Value.ToString("yyyyMMdd");
        }

        private string GetCurrentKillTime()
        {
            // Wall-clock time as six digits, e.g. 14:05:09 becomes "140509".
            return DateTime.Now.ToString("HHmmss");
        }

        private string GetChainNumber()
        {
            return _settings.CurrentSettings.Chain;
        }

        private void dgKillData_CellClick(object sender, DataGridViewCellEventArgs e)
        {
            // Showing validation details for a clicked cell is delegated to KillManager.
            _killManager.ShowValidationCell(sender, dgKillData, e, false);
        }

        private void dgKillData_ColumnHeaderMouseClick(object sender, DataGridViewCellMouseEventArgs e)
        {
            // Column 1 is the visible Body column, whose sort mode is programmatic; a click sorts
            // by the hidden BodyNumberSort column instead.
            if (e.ColumnIndex == 1)
            {
                SortByBodyNumber();
            }
        }

        private void SortByBodyNumber()
        {
            var direction = ListSortDirection.Ascending;
            // The direction flips only when the grid is already sorted by BodyNumberSort; any
            // other prior sort starts ascending.
            if (BodyNumberSort == dgKillData.SortedColumn)
            {
                direction = dgKillData.SortOrder == SortOrder.Ascending ? ListSortDirection.Descending : ListSortDirection.Ascending;
            }
            dgKillData.Sort(BodyNumberSort, direction);
            // The glyph is copied onto the visible Body column because the sort actually ran on
            // the hidden one.
            bodyNumberDataGridViewTextBoxColumn.HeaderCell.SortGlyphDirection = dgKillData.SortOrder;
        }

        private void dgKillData_KeyUp(object sender, KeyEventArgs e)
        {
            // The Delete key deletes the selection only when at least one cell is selected.
            if (dgKillData.SelectedCells.Count != 0)
                if (e.KeyCode == Keys.Delete) DeleteRecord();
        }

        private List<DataRow> SelectedRows
        {
            get { return _selectedRows; }
            set { _selectedRows = value; }
        }

        private void dgKillData_SelectionChanged(object sender, EventArgs e)
        {
            // Grid rows are mapped to their bound DataRows; everything downstream (panel loading,
            // edits, delete) works on these DataRows.
            this.SelectedRows = dgKillData.SelectedRows.Cast<DataGridViewRow>().Select(GetDataRow).ToList();

            if (_settings.CurrentSettings.EnableEUChecking && this.SelectedRows.Count == 1)
                CheckEU(true);

            if (this.SelectedRows.Count > 0)
            {
                if (_searchMode)
                {
                    DateTime dtKillDate;
                    // In search mode the picker follows the selected body's kill date; the
                    // resulting ValueChanged does not reload, because _addBodyMode is false in
                    // search.
                    if (Net.Common.Util.ConvertDBDateToDate(this.SelectedRows[0]["KillDate"].ToString(), out dtKillDate))
                    {
                        dtpKillDate.Value = dtKillDate;
                    }
                }

                if (_addMode)
                {
                    // While a new body is pending, any other selection is moved back to it. Both
                    // calls raise SelectionChanged again, and those nested calls reassign
                    // SelectedRows, so the BeginEdit below works on the new row.
                    if (dgKillData.SelectedRows[0].Index != _newRowIndex)
                    {
                        dgKillData.ClearSelection();
                        dgKillData.Rows[_newRowIndex].Selected = true;
                    }
                }
                else
                {
                    Util.SetVistaButtonEnable(vbDelete, true);
                }

                // Single rows fill every box; several rows fill only the common fields.
                BeginEdit(this.SelectedRows);
            }
            else
            {
                DisableAllControls();
                Util.SetVistaButtonEnable(vbDelete, false);
            }
        }

        private void ShowHoldingsDetails(string RFID, string NLISID)
        {
            // The info label is cleared first, so it shows nothing when the lookup fails or finds
            // no record.
            string PIC = "";
            lbHoldingsInfo.Text = "";
            if (RFID.Length == 0 && NLISID.Length == 0) return;
            string NVD;
            string TransferDate;
            string FromPIC;
            string KillerName;
            string KillerLatLon;
            bool found;
            // The holdings manager may fill in the missing identifier and the PIC through the ref
            // arguments; a failed call is logged and ends the method.
            if (!_holdingsManager.GetHoldingsDetails(ref RFID, ref NLISID, ref PIC, out NVD, out TransferDate, out FromPIC, out KillerName, out KillerLatLon, out found))
            {
                _settings.FactorySettings.LogError("GetHoldingsDetails", _holdingsManager.LastError);
                return;
            }
       
            if (!found) return;
            // These assignments change only the boxes; a row changes only when a box is later
            // validated and DetailEditChanged writes it.
            tbPIC.Text = PIC;
            tbNLISIdentity.Text = NLISID;
            tbRFIdentity.Text = RFID;
            tbNVD.Text = NVD;
            lbHoldingsInfo.Text = "Transferred by " + KillerName + " on " + TransferDate;
        }

        private void cmMenu_ItemClicked(object sender, ToolStripItemClickedEventArgs e)
        {
            // Compares only the first 10 characters, ignoring case, so both "Delete Body" and
            // "Delete Bodies" match.
            if (string.Compare(e.ClickedItem.Text, 0, "Delete Bod", 0, 10, true) == 0) DeleteRecord();
            if (string.Compare(e.ClickedItem.Text, "Copy", true) == 0)
            {
                DataObject dataObj = dgKillData.GetClipboardContent();
                Clipboard.SetDataObject(dataObj);
            }
        }

        private void tbSent_Leave(object sender, EventArgs e)
        {
            // Normalises the text by its first letter: n gives "No", y gives "Yes", anything else
            // gives an empty box.
            if (tbUploadFlag.Text.ToLower().StartsWith("n"))
                tbUploadFlag.Text = "No";
            else if (tbUploadFlag.Text.ToLower().StartsWith("y"))
                tbUploadFlag.Text = "Yes";
            else tbUploadFlag.Text = "";
        }

        private void tbRFID_TextChanged(object sender, EventArgs e)
        {
        }

        private void vbCancel_Click(object sender, EventArgs e)
        {
            _editMode = false;
            // A pending new body is removed from the table; otherwise RejectChanges reverts every
            // unsaved change in the dataset, not only the current body.
            if (_addMode)
            {
                CancelAddNew();
            }
            else bodies.RejectChanges();
            if (_searchMode)
            {
                SearchMode();
            }
            else
            {
                EditMode();
            }
        }

        private void dtpKillDate_CloseUp(object sender, EventArgs e)
        {
            //Check user hasn't selected a date in the future
            if (dtpKillDate.Value.Date > DateTime.Today)
            {
                Util.MessageBox("Kill Date cannot be in the future", "Invalid Kill Date", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                dtpKillDate.Value = DateTime.Today;
            }
            
            // Only add-body mode reloads by date; search and notification views keep their own
            // rows.
            if (_addBodyMode)
            {
                RefreshGridView();
                Util.SetVistaButtonEnable(vbAddBody, true);
            }
        }

        private void vbValidate_Click(object sender, EventArgs e)
        {
            int nBodies = 0;
            int nFailed = 0;
            int nPassed = 0;
            int nExceptions = 0;
            string killDate = "";
            // Yes limits validation to the picker date; No leaves killDate empty, which validates
            // every date and selects the first message below.
            if (Util.MessageBox("Validate Kill for selected date only?", "Validate Kill", MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes)
            {
                killDate = dtpKillDate.Value.ToString("yyyyMMdd");
            }
            PleaseWaitDlg dlg = new PleaseWaitDlg("Validating Kill");
            // KillManager validates and returns the counts through out parameters; a false result
            // is logged and no summary is shown.
            bool result = _killManager.ValidateByKillDate(dlg, out nBodies, out nFailed, out nPassed, out nExceptions, killDate);
            dlg.Close();
            Application.DoEvents();
            if (!result)
            {
                _settings.FactorySettings.LogError("Validate", _killManager.LastError);
                return;
            }
            if(killDate.Length == 0)
            Util.MessageBox("Validation of Kill completed with \n\n" + nFailed + " error(s), " + nExceptions + " Exception(s) and " + nPassed + " warning(s)", "Validation Complete", MessageBoxButtons.OK, nFailed > 0 ? MessageBoxIcon.Warning : MessageBoxIcon.Information);
            else
            Util.MessageBox("Validation of Kill for " + dtpKillDate.Value.ToString("dd/MM/yyyy") + " completed with \n\n" + nFailed + " error(s), " + nExceptions + " Exception(s) and " + nPassed + " warning(s)", "Validation Complete", MessageBoxButtons.OK, nFailed > 0 ? MessageBoxIcon.Warning : MessageBoxIcon.Information);

            // Reloads the grid so the new validation text colours the cells.
            ShowKill();
        }
        
        private bool DeleteRecord()
        {
            string type = "";
            if (dgKillData.SelectedRows.Count == 1)
                type = "Body";
            else
                type = "Bodies";
            // With nothing selected the user gets a hint and the method returns true; it returns
            // false only when the user declines the confirmation.
            if (dgKillData.SelectedRows.Count == 0)
            {
                Util.MessageBox("No records selected. Select by clicking on the first column", "No Bodies Selected", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                return true;
            }
            DialogResult result = Util.MessageBox("Really delete "+type+"?", "Delete "+type, MessageBoxButtons.YesNo, MessageBoxIcon.Question);
            if (result != DialogResult.Yes) 
            {
                return false;
            }	
            PleaseWaitDlg dlg = new PleaseWaitDlg("Deleting " + type);

            // This holds the list taken before deletion; SelectionChanged, raised as rows
            // disappear, assigns a new list to the field rather than changing this one.
            List<DataRow> rows = SelectedRows;
            // Clearing the current cell first means no cell remains in edit on a row that is about
            // to be deleted.
            dgKillData.CurrentCell = null;
            foreach (DataRow row in rows)
            {
                Application.DoEvents();
                // Delete only marks each row; SaveChanges then sends the deletes to the database.
                row.Delete();
            }
            SaveChanges();
            dlg.Close();
            return true;
        }

        private void vbDelete_Click(object sender, EventArgs e)
        {
            DeleteRecord();
        }

        private void vbShowNotifications_Click(object sender, EventArgs e)
        {
            // Toggles between the notification view and the normal kill-date view; the date picker
            // is disabled while notifications are shown.
            _showNotificationsMode = !_showNotificationsMode;
            vbShowNotifications.ButtonText = _showNotificationsMode ? "       Show All" : "       Show Notifications";
            dtpKillDate.Enabled = _showNotificationsMode ? false : true;
            _startInshowNotificationsMode = false;
            if (_showNotificationsMode)
            {
                // Passing 1 preselects the kill-date option in the filter dialog, with the picker
                // date as the date.
                GetErrorBodiesDlg(1, dtpKillDate.Value.ToString("yyyyMMdd"));
                if (bodies.Upload.Count == 0)
                {
                    Util.MessageBox("No Notifications found", "Show Notifications", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                    // When nothing matches, the recursive call toggles back to the normal view and
                    // reloads it.
                    vbShowNotifications_Click(sender, e);
                    return;
                }
                // The button blinks for as long as notification mode lasts.
                ShowNotificationsTimer.Start();
            }
            else ShowKill();
        }
   
        public bool GetErrorBodiesDlg(int DateSelect, string SelectedDate)
        {
            ShowNotificationsDlg dlg = new ShowNotificationsDlg();
            // DateSelect 0 filters by upload date and also turns on NLIS-only, 1 filters by kill
            // date, and 2 covers all dates.
            dlg.ShowSelectedUploadDate = DateSelect == 0 ? true : false;
            if (dlg.ShowSelectedUploadDate) dlg.ShowNLISOnly = true;
            dlg.ShowSelectedKillDate = DateSelect == 1 ? true : false;
            dlg.ShowAllDates = DateSelect == 2 ? true : false;
            if (dlg.ShowDialog() == DialogResult.Cancel) { return false; };
            // "All notifications" turns on all three categories; otherwise each "only" option
            // turns on one. The result is true when at least one row was loaded, and false on
            // cancel.
            return GetErrorBodies( false,
                                dlg.ShowSelectedKillDate ? SelectedDate : "",
                                dlg.ShowSelectedUploadDate ? SelectedDate : "",
                                (dlg.ShowAllNotifications || dlg.ShowValidationOnly) ? true : false, //Client
                                (dlg.ShowAllNotifications || dlg.ShowNLISOnly) ? true : false, //Server
                                (dlg.ShowAllNotifications || dlg.ShowExceptionsOnly) ? true : false) > 0; //Exceptions
        }
      
        public int DoSearch(string RFIdentity, string NLISIdentity, string PIC, string ManagementTag, string NVD)
        {
            string query = "SELECT  IndexKey, Species, PIC, ProcChain, RFIdentity, NLISIdentity, MgmntTag, KillDate, KillTime, BodyNumber, CarcHSCWLeft, CarcBruiseLeft, CarcCategoryLeft, CarcCategoryRight, CarcCondemnLeft, CarcCondAreaLeft, CarcDamageLeft, CarcGradeLeft, CarcHSCWRight, CarcBruiseRight, CarcCondemnRight, CarcCondAreaRight, CarcDamageRight, CarcGradeRight, LiveWeight, LiveWeightQual, CarcSex, CarcDent, CarcMsclScore, MsclScoreQual, FatMM, FatScore, FatScoreQual, QualFatSite, LotNumber, Hold, TargetMarket, ValClient, ValServer, ValErrorsPresent, ValWarningsPresent, Exceptions, NVD, UploadFlag, UploadDate, UploadID, Operator, ButtShape FROM Upload where ";
            bool first = true;
            // Each non-empty criterion adds an equality test, joined with " and ", with single
            // quotes doubled; RFID "A1" and PIC "B'2" give RFIdentity='A1' and PIC='B''2'.
            if (!string.IsNullOrEmpty(RFIdentity))
            {
                query = query + "RFIdentity='" + RFIdentity.Replace("'", "''") + "'";
                first = false;
            }
            if (!string.IsNullOrEmpty(NLISIdentity))
            {
                query = query + ((first) ? "" : " and ") + "NLISIdentity='" + NLISIdentity.Replace("'", "''") + "'";
                first = false;
            }
            if (!string.IsNullOrEmpty(PIC))
            {
                query = query + ((first) ? "" : " and ") + "PIC='" + PIC.Replace("'", "''") + "'";
                first = false;
            }
            if (!string.IsNullOrEmpty(ManagementTag))
            {
                query = query + ((first) ? "" : " and ") + "MgmntTag='" + ManagementTag.Replace("'", "''") + "'";
                first = false;
            }
            if (!string.IsNullOrEmpty(NVD))
            {
                query = query + ((first) ? "" : " and ") + "NVD='" + NVD.Replace("'", "''") + "'";
            }
                // Replaces the table contents (ClearBeforeFill) and returns the number of rows
                // found.
                uploadTableAdapter.FillByQuery(bodies.Upload, query);
            return bodies.Upload.Count;
        }
        
        public int GetErrorBodies( bool failed, string killDate, string uploadDate, bool client, bool server, bool exceptions)
        {
            string query = "SELECT  IndexKey, Species, PIC, ProcChain, RFIdentity, NLISIdentity, MgmntTag, KillDate, KillTime, BodyNumber, CarcHSCWLeft, CarcBruiseLeft, CarcCategoryLeft, CarcCategoryRight, CarcCondemnLeft, CarcCondAreaLeft, CarcDamageLeft, CarcGradeLeft, CarcHSCWRight, CarcBruiseRight, CarcCondemnRight, CarcCondAreaRight, CarcDamageRight, CarcGradeRight, LiveWeight, LiveWeightQual, CarcSex, CarcDent, CarcMsclScore, MsclScoreQual, FatMM, FatScore, FatScoreQual, QualFatSite, LotNumber, Hold, TargetMarket, ValClient, ValServer, ValErrorsPresent, ValWarningsPresent, Exceptions, NVD, UploadFlag, UploadDate, UploadID, Operator, ButtShape FROM Upload where ";
            // Builds the filter in order: an optional uploaded flag of 'X', then the kill date,
            // which takes precedence over the upload date, then a bracketed OR of the chosen
            // categories.
            if (failed)
            {
                query += "uploadFlag='X' and ";
            }
            if (!string.IsNullOrEmpty(killDate))
            {
                query = query + "KillDate ='" + killDate.Replace("'", "''") + "' and ";
            }
            else if (!string.IsNullOrEmpty(uploadDate))
            {
                query = query + "UploadDate ='" + uploadDate.Replace("'", "''") + "' and ";
            }
            // With client and exceptions chosen and a kill date D, the query ends in KillDate ='D'
            // and ((ValClient like '%error%') or exceptions<>'').
            query += "(";
            if (client)
            {
                query += "(ValClient like '%error%')";
            }
            if (server)
            {
                query += (client ? " or" : "") + "(ValServer like '%error%')";
            }
            if (exceptions)
            {
                query += ((client || server) ? " or" : "") + " exceptions<>''";
            }
            query += ")";

                uploadTableAdapter.FillByQuery(bodies.Upload, query);
            return bodies.Upload.Count;
        }

        private void dgKillData_CellFormatting(object sender, DataGridViewCellFormattingEventArgs e)
        {
            char[] splitchar  = {'~', ','};
            // Skips formatting when the table is empty, for row-header cells (column index -1),
            // and for the grid's new-row placeholder.
            if (bodies.Upload.Count == 0)  return;
            if (e.ColumnIndex < 0) return;
            if (dgKillData.Rows[e.RowIndex].IsNewRow) return;
            var columnName = dgKillData.Columns[e.ColumnIndex].DataPropertyName;
            
            // In the Exceptions column, a value split on '~' and ',' that contains an exact "Y"
            // token turns red; any other non-empty value turns yellow.
            if (columnName == "Exceptions")
            {
                var e1 = e.Value.ToString();
                if (!string.IsNullOrEmpty(e1))
                {
                    e.CellStyle.BackColor = (e1.Split(splitchar).Contains("Y")) ? Color.Red : Color.Yellow;
                    return;
                }
            }

            var r = (Bodies.UploadRow)GetDataRow(dgKillData.Rows[e.RowIndex]);
            // Colouring from validation results is skipped only when both the client and the
            // server text are null.
            if (!(r.IsValClientNull() & r.IsValServerNull()))
            {
                var cvalue = r.IsValClientNull() ? "" : r.ValClient;
                var svalue = r.IsValServerNull() ? "" : r.ValServer;
                var combinedvalue = cvalue + "," + svalue;
                // A cell is marked when its column name appears as a token once both texts are
                // split on ',', '=' and '|'. It turns red when an entry starts with the name and
                // contains "=error|", otherwise yellow: "PIC=error|x,NVD=warn|y" makes PIC red and
                // NVD yellow.
                if (combinedvalue.Split(new[] { ',', '=', '|' }).Contains(columnName))
                {
                    bool inError = combinedvalue.Split(',').Any(s => s.StartsWith(columnName) & s.Contains("=error|"));
                    e.CellStyle.BackColor = inError ? Color.Red : Color.Yellow;
                    return;
                }
            }
            // Resets the cell to the default colour, so a fixed value loses an earlier highlight.
            e.CellStyle.BackColor = dgKillData.DefaultCellStyle.BackColor;
        }
        
        private void SaveChanges()
        {
            PleaseWaitDlg dlg = new PleaseWaitDlg("Saving Changes");
            // Declining either confirmation rejects every unsaved change in the dataset and
            // returns without writing anything.
            if (resend)
            {
                DialogResult result = Util.MessageBox("By changing the status of bodies to unsent you are forcing them to be uploaded again. \n\nDo you wish to do this?", "Resend ", MessageBoxButtons.YesNo, MessageBoxIcon.Question);
                if (result != DialogResult.Yes)
                {
                    bodies.RejectChanges();
                    dlg.Close();
                    return;
                }
                resend = false;
            }
            if (setSent)
            {
                DialogResult result = Util.MessageBox("By changing the status to sent you are preventing bodies from being uploaded.\n\nDo you wish to do this?", "Don't Send ", MessageBoxButtons.YesNo, MessageBoxIcon.Question);
                if (result != DialogResult.Yes)
                {
                    bodies.RejectChanges();
                    dlg.Close();
                    return;
                }
                setSent = false;
            }
            dgKillData.SuspendLayout();
            // EndEdit commits the binding source's pending edit first, so the update below
            // includes the value still being edited.
            uploadBindingSource.EndEdit();
            // A single Update writes all inserts, updates and deletes in the dataset.
            uploadTableAdapter.Update(bodies);
            dgKillData.ResumeLayout();
            dgKillData.ClearSelection();
            // After saving, the panel is cleared and disabled until the next selection, and the
            // body counters are refreshed.
            EditMode();
            dlg.Close();
            UpdateBodyNumberDisplay();
            Util.SetVistaButtonEnable(vbDo, false);
            Util.SetVistaButtonEnable(vbCancel, false);
        }
        
        // MODE controls

        public void SearchMode()
        {
            // Search clears and disables every box, then enables only the search boxes; the
            // summary with the date picker is hidden because a search spans all dates.
            ClearControls();
            DisableAllControls();
            foreach (Control c in searchControls) c.Enabled = true;
            gbSummary.Visible = false;
            dtpKillDate.Enabled = false;
            Util.SetVistaButtonEnable(vbSearch, true);
            Util.SetVistaButtonEnable(vbDo, false);
            Util.SetVistaButtonEnable(vbDelete, false);
            Util.SetVistaButtonEnable(vbCancel, false);
            Util.SetVistaButtonEnable(vbAddBody, false);
        }

        public void EditMode()
        {
            // Boxes become editable again only when a selection calls BeginEdit.
            ClearControls();
            DisableAllControls();
            Util.SetVistaButtonEnable(vbSearch, false);
            Util.SetVistaButtonEnable(vbCancel, false);
            Util.SetVistaButtonEnable(vbAddBody, true);
        }
        
        public void EditMultipleMode()
        {
            // Unlike EditMode, the text is left in place; only the common fields are enabled.
            DisableAllControls();
            foreach (Control c in commonControls) c.Enabled = true;
            Util.SetVistaButtonEnable(vbSearch, false);
            Util.SetVistaButtonEnable(vbAddBody, true);
        }
        
        
                        public void AddMode()
        {
            // Must be set before AddNewBody adds the row, so that RowsAdded selects the row and
            // records its index.
            _addMode = true;
            ClearControls();
            EnableAllControls();
            Util.SetVistaButtonEnable(vbSearch, false);
            Util.SetVistaButtonEnable(vbDelete, false);
            Util.SetVistaButtonEnable(vbAddBody, false);
        }

        // Control CRUD methods

        public void ClearControls()
        {
            // Tag holds each box's value as loaded, which validation, persisting and undo compare
            // against; clearing both makes "" the baseline.
            foreach (var c in allControls)
                if (c is TextBox)
                {
                    (c as TextBox).Text = "";
                    c.Tag = "";
                }
        }

                // MODE control methods
        public void EnableCommonControls()
        {
            // Disables everything first, so the per-body identity fields stay off.
            DisableAllControls();
            foreach (Control c in commonControls) c.Enabled = true;
        }
        
        public void EnableAllControls()
        {
            foreach (Control c in allControls) c.Enabled = true;
        }
        
        public void DisableAllControls()
        {
            foreach (var c in allControls)
            {
                c.Enabled = false;
            }
        }
        
        
        // GUI DB methods
        public void PolulateEditDetail(DataRow row)
        {
            // Each box is loaded from the column named by its name minus "tb", and Tag gets the
            // same text to detect changes later; a null becomes "".
            ClearControls();
            EnableAllControls();
            string dbfield;
            foreach (var c in allControls)
            {
                dbfield = c.Name.Replace("tb", "");
                if (c is TextBox)
                {
                    (c as TextBox).Text = row[dbfield].ToString();
                    c.Tag = row[dbfield].ToString();
                }
            }
        }

        /// <summary>
        /// Writes only boxes whose text differs from Tag, so untouched fields keep their row
        /// values, including nulls.
        /// </summary>
        public void PersistEditDetail(DataRow row)
        {
            string dbfield, formval;
            foreach (var c in allControls)
            {
                dbfield = c.Name.Replace("tb", "");
                if (c is TextBox)
                {
                    formval = (c as TextBox).Text;
                    if ((string)c.Tag != formval)
                    {
                        row[dbfield] = formval;
                    }
                }
            }
        }

        /// <summary>
        /// In add mode EditMode is skipped, leaving the add-mode buttons as they are; the populate
        /// call then loads the new row.
        /// </summary>
        public void BeginEdit(List<DataRow> rows)
        {
            _editMode = true;
            if (!_addMode) EditMode();
            if (rows.Count == 1)
                PolulateEditDetail(rows.Single<DataRow>());
            else PolulateEditDetail(rows);
        }

        /// <summary>
        /// A box shows a value only when every selected row agrees: Species "S","S","G" shows
        /// blank, while "S","S","S" shows "S". Tag gets the same text, so a blank that is left
        /// alone counts as unchanged, and typing a value writes it to all selected rows.
        /// </summary>
        public void PolulateEditDetail(List<DataRow> rows)
        {
            ClearControls();
            EnableCommonControls();
            string edit_val;
            string dbfield;
            foreach (var c in commonControls)
            {
                dbfield = c.Name.Replace("tb", "");
                if (c is TextBox)
                {
                    edit_val = "";
                    {
                        if ((from r in rows select r[dbfield].ToString()).Distinct().Count() == 1)
                        {
                            edit_val = (from r in rows select r[dbfield].ToString()).Distinct().First();
                        }
                    }
                    (c as TextBox).Text = edit_val;
                    c.Tag = edit_val;
                }
            }
        }

        /// <summary>
        /// Applies each changed common field to every row in the array, with the same Tag
        /// comparison as the single-row version.
        /// </summary>
        public void PersistEditDetail(DataRow[] rows)
        {
            string dbfield, formval;
            foreach (var c in commonControls)
            {
                dbfield = c.Name.Replace("tb", "");
                if (c is TextBox)
                {
                    formval = (c as TextBox).Text;
                    if ((string)c.Tag != formval)
                    {
                        foreach (var r in rows)
                            r[dbfield] = formval;
                    }
                }
            }
        }

        /// <summary>
        /// Runs after a box passes validation; a value that differs from Tag is written to every
        /// selected row, and each write raises Column_Changed. Tag is not updated here, so later
        /// comparisons still use the value as loaded.
        /// </summary>
        private void DetailEditChanged(Control control)
        {
            if (control is TextBox)
            {
                var dbfield = control.Name.Replace("tb", "");
                var formval = (control as TextBox).Text;
                if ((string)control.Tag != formval)
                {
                    foreach (var r in SelectedRows)
                        r[dbfield] = formval;
                }
            }
        }

        /// <summary>
        /// Puts the loaded value back into the box and into every selected row.
        /// </summary>
        private void DetailEditUndo(Control control)
        {
            if (control is TextBox)
            {
                var dbfield = control.Name.Replace("tb", "");
                (control as TextBox).Text = (string)control.Tag;
                foreach (var r in SelectedRows)
                    r[dbfield] = (string)control.Tag;
            }
        }

        private DataRow GetDataRow(DataGridViewRow row)
        {
            // Grid rows are bound through the binding source to DataRowViews; this returns the
            // DataRow underneath.
            return (row.DataBoundItem as DataRowView).Row;
        }

        /// <summary>
        /// Run on Escape. Rows read from the database go back to their Original version, and new
        /// rows go back to Tag. With several rows whose PICs differ, Tag is "", but each row still
        /// gets its own original PIC back.
        /// </summary>
        private void UndoDetailEdit(Control control)
        {
            if (control is TextBox)
            {
                var dbfield = control.Name.Replace("tb", "");
                (control as TextBox).Text = (string)((control as TextBox).Tag);
                foreach (var r in SelectedRows)
                    r[dbfield] = r.HasVersion(DataRowVersion.Original) ? r[dbfield, DataRowVersion.Original] : control.Tag;
            }
        }

        // UI event processing - called from testbox event handlers

        private void OnLeave(object sender, EventArgs e)
        {

        }

        private void tbUploadFlag_MouseUp(object sender, MouseEventArgs e)
        {
            TextBox tb = sender as TextBox;
            // The box is read-only, so clicking is the only way to change it: "X" becomes "N", and
            // any other value becomes "X", written at once to the selected rows.
            tb.Text = tb.Text.ToUpperInvariant().CompareTo("X") == 0 ? "N" : "X";
            DetailEditChanged(sender as TextBox);
        }

        private void tbUploadFlag_Enter(object sender, EventArgs e)
        {
            TextBox tb = sender as TextBox;
            // Focus moves straight to the parent, so the box never keeps keyboard focus.
            tb.Parent.Focus();
        }

        private void vbAddBody_Click(object sender, EventArgs e)
        {
            AddNewBody();
        }

        private void AddNewBody(string rfid = "")
        {           
            // AddMode runs first so that RowsAdded, raised when the row is added, knows a new body
            // is pending.
            AddMode();
            var row = bodies.Upload.NewUploadRow();
            row.BodyNumber = GetNextBodyNumber();
            row.KillDate = GetCurrentKillDate();
            row.KillTime = GetCurrentKillTime();
            row.ProcChain = GetChainNumber();
            row.RFIdentity = rfid;

            row.UploadFlag = "N";

            // The key joins chain, kill date and body number, e.g. chain "01", an eight-digit date
            // and body "58" give "01" + date + "58".
            row.IndexKey = row.ProcChain + row.KillDate + row.BodyNumber;
            bodies.Upload.AddUploadRow(row);  
            // The grid row is found by its bound DataRow and the handler is called with that
            // index, so selection and scrolling land on the new row wherever the grid placed it.
            int index = dgKillData.Rows.Cast<DataGridViewRow>().First(r => GetDataRow(r) == row).Index;
            dgKillData_RowsAdded(dgKillData, new DataGridViewRowsAddedEventArgs(index, 1));
        }

        private void dgKillData_RowsAdded(object sender, DataGridViewRowsAddedEventArgs e)
        {
            // Rows added by an ordinary load are ignored; only a pending new body is selected,
            // scrolled into view and remembered.
            if (_addMode)
            {
                _newRowIndex = e.RowIndex;
                dgKillData.ClearSelection();
                dgKillData.Rows[e.RowIndex].Selected = true;
                dgKillData.FirstDisplayedScrollingRowIndex = e.RowIndex;
            }
        }

        private void CancelAddNew()
        {
            _addMode = false;
            // The row is looked up through the stored index before the index is cleared; it is
            // removed from the table, which suits a row that has never been saved.
            var row = GetDataRow(dgKillData.Rows[_newRowIndex]) as Bodies.UploadRow;
            _newRowIndex = -1;
            bodies.Upload.RemoveUploadRow(row);
        }

        private void vbSearch_Click(object sender, EventArgs e)
        {
            // At least one of these four criteria must be filled before the search runs.
            if (tbRFIdentity.Text.Length == 0 && tbNLISIdentity.Text.Length == 0 && tbPIC.Text.Length == 0 && tbNVD.Text.Length == 0)
                Util.MessageBox("Please enter your Search Criteria", "Search Kill Records", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
            else
                RefreshGridView();
            // The search boxes are re-enabled after the refresh, because selection changes during
            // it can disable them.
            foreach (Control c in searchControls) c.Enabled = true;
            Util.SetVistaButtonEnable(vbSearch, true);
        }

        // UI Validation and key handling

        private bool validate_obs(string field, string value, out string errorMsg)
        {
            // Search mode accepts everything. Identity fields run the EU check and holdings lookup
            // before the validator, and a blank body number sets a message but still passes, so it
            // shows only as a warning.
            errorMsg = "";
            if (_searchMode) return true; // no field edit in this mode
            switch (field)
            {
                case "UploadFlag":
                    if (value == "False")
                        resend = true;
                    else if (value == "True") setSent = true;
                    return true;
                case "NLISIdentity":
                    if (value == "")
                        return true; // Or have at least one of them
                    CheckEU(true);
                    ShowHoldingsDetails("",tbNLISIdentity.Text);
                    return _validator.ValidateNLISID(tbNLISIdentity.Text, out errorMsg, _valProfile.NLISID) != ValidationControl.Error;
                case "RFIdentity":
                    if (value == "")
                        return true; // Or at least one of them
                    CheckEU(true);
                    ShowHoldingsDetails(tbRFIdentity.Text, "");
                    return _validator.ValidateRFID(tbRFIdentity.Text, out errorMsg, _valProfile.RFID) != ValidationControl.Error;
                case "PIC":
                    if (value == "")
                        return true;
                    CheckEU(true);
                    ShowHoldingsDetails("",tbNLISIdentity.Text);
                    return _validator.ValidatePIC(tbPIC.Text, out errorMsg, _valProfile.PIC) != ValidationControl.Error;
                case "BodyNumber":
                    if (String.IsNullOrEmpty(value))
                    {
                        errorMsg = "BodyNumber cannot be blank";
                    }
                    return true;
                case "NVD":
                    return true;
                default:
                    return true;
            }
        }

        private bool keyfilter(string field, string fieldValue, char key)
        {
            string keyword;
            // Returns true to reject the key (callers put it in e.Handled); a field with no
            // pattern returns false, so every key is allowed.
            if (!keyFilterRegex.TryGetValue(field, out keyword)) return false;
            // The key is tested as if it were appended at the end, wherever the caret is.
            var testVal = fieldValue + key;
            var match = Regex.Match(testVal, keyword);
            var allgood = !match.Value.Equals(testVal);
            return allgood;
        }

        private void dgKillData_CellValidating(object sender, DataGridViewCellValidatingEventArgs e)
        {
            string field = dgKillData.Columns[e.ColumnIndex].DataPropertyName;
            string value = e.FormattedValue.ToString();
            string origValue = dgKillData[e.ColumnIndex, e.RowIndex].Value.ToString();
            string errMessage = "";
            // An unchanged value skips validation, so a holdings or EU lookup runs only after a
            // real edit.
            if (value == origValue) return;

            // A hard failure shows an error and cancels, keeping the cell in edit; a pass that
            // carries a message shows only a warning.
            if (!hardValidate(field, value, out errMessage))
            {
                Util.MessageBox(errMessage, field, MessageBoxButtons.OK, MessageBoxIcon.Hand);
                e.Cancel = true;
            }
            else if (!string.IsNullOrEmpty(errMessage))
            {
                Util.MessageBox(errMessage, field, MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
            }
        }
        private void dgKillData_CellEndEdit(object sender, DataGridViewCellEventArgs e)
        {
            // Clears any row error text once editing of the cell ends.
            dgKillData.Rows[e.RowIndex].ErrorText = "";
        }

        private void textBox_Validating(object sender, System.ComponentModel.CancelEventArgs e)
        {
            if(_searchMode) return;
            if (sender is TextBox)
            {
                TextBox b = sender as TextBox;
                string field = b.Name.Replace("tb", "");
                string value = b.Text;
                // A box with no Tag is compared against "".
                string origValue = (string)b.Tag ?? "";
                if (value == origValue) return;
                string errMessage = "";
                // On a hard failure the box is reset to its loaded value and focus stays in it; on
                // success the Validated event follows and DetailEditChanged writes the rows.
                if (!hardValidate(field, value, out errMessage))
                {
                    Util.MessageBox(errMessage, field, MessageBoxButtons.OK, MessageBoxIcon.Hand);
                    b.Text = (string)b.Tag;
                    e.Cancel = true;
                }
                else if (!string.IsNullOrEmpty(errMessage))
                {
                    Util.MessageBox(errMessage, field, MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                }
            }
        }

        private void dgKillData_KeyPress(object sender, KeyPressEventArgs e)
        {
            // Control characters such as backspace are never filtered.
            if (e.KeyChar < ' ') return;
            if (dgKillData.CurrentCell != null && dgKillData.CurrentCell.IsInEditMode)
            {
                string field = dgKillData.CurrentCell.OwningColumn.DataPropertyName;
                string fieldValue = Convert.ToString(dgKillData.CurrentCell.EditedFormattedValue);
                // Filters against the text being edited, not against the stored cell value.
                e.Handled = keyfilter(field, fieldValue, e.KeyChar);
            }
        }

        private void DoKeyPress(object sender, KeyPressEventArgs e)
        {
            // Same control-character rule as the grid handler.
            if (e.KeyChar < ' ') return;
            if (sender is TextBox)
            {
                string field = (sender as TextBox).Name.Replace("tb", "");
                var fieldValue = (sender as TextBox).Text;
                e.Handled = keyfilter(field, fieldValue, e.KeyChar);
            }
        }

        private void DoKeyEvents(object sender, KeyEventArgs e)
        {
            // Every key-up in a box is marked handled; Escape also undoes the box's edit across
            // the selected rows.
            e.Handled = true;
            if (e.KeyCode == Keys.Escape)
            {
                UndoDetailEdit(sender as Control);
            }
        }

        private void dgKillData_CellContentClick(object sender, DataGridViewCellEventArgs e)
        {

        }

        private void dgKillData_EditingControlShowing(object sender, DataGridViewEditingControlShowingEventArgs e)
        {
            // The grid can reuse the same editing control, so removing the handler before adding
            // it keeps it attached only once.
            e.Control.KeyPress -= dgKillData_KeyPress;
            e.Control.KeyPress += dgKillData_KeyPress;
        }

        // COLUMN CHANGED Event Handler  
        void Column_Changed(object sender, DataColumnChangeEventArgs e)
        {
            // The checkbox column proposes bool values; they are written back as "X" or "N", which
            // raises this event again with a string, and that nested call does the rest.
            if (e.ProposedValue is bool) { e.Row[e.Column] = (bool)e.ProposedValue ? "X" : "N"; return; }
            // The handler writes these two columns itself below, so changes to them return early
            // instead of repeating the work.
            if (e.Column.ColumnName == "ValServer") return;
            if (e.Column.ColumnName == "ValClient") return;
            // Keeps the matching panel box in step with grid edits; the text is set only when it
            // differs.
            var tb = allControls.FirstOrDefault(c => c.Name == "tb" + e.Column.ColumnName) as TextBox;
            if (tb != null)
            {
                if (!tb.Text.Equals(Convert.ToString(e.ProposedValue)))
                {
                    tb.Text = Convert.ToString(e.ProposedValue);
                }
            }
            // Any other edit makes the previous validation results stale, so both are cleared.
            e.Row["ValClient"] = "";
            e.Row["ValServer"] = "";
            // Save and Cancel are enabled and Add Body is disabled while changes are unsaved.
            Util.SetVistaButtonEnable(vbDo, true);
            Util.SetVistaButtonEnable(vbCancel, true);
            Util.SetVistaButtonEnable(vbAddBody, false);
        }

        private bool hardValidate(string field, string value, out string errorMsg)
        {
            errorMsg = "";
            // Shared by grid cells and panel boxes. It returns false only for a hard failure, and
            // a message returned with true is shown as a warning.
            switch (field)
            {
                case "UploadFlag":
                    // "False" and "True" arrive from the upload-flag checkbox column; unchecking
                    // requests a resend and checking marks the body as sent, and each one leads
                    // SaveChanges to ask for confirmation.
                    if (value == "False")
                        resend = true;
                    else if (value == "True") setSent = true;
                    return true;
                case "NLISIdentity":
                    if (value == "")
                        return true; // Or have at least one of them
                    CheckEU(true);
                    ShowHoldingsDetails("",value);
                    // The ID fails only when the validator returns the Error level for the
                    // profile's setting; lower levels pass with their message.
                    return _validator.ValidateNLISID(value, out errorMsg, _valProfile.NLISID) != ValidationControl.Error;
                case "RFIdentity":
                    if (value == "")
                        return true; // Or at least one of them
                    CheckEU(true);
                    ShowHoldingsDetails(value, "");
                    return _validator.ValidateRFID(value, out errorMsg, _valProfile.RFID) != ValidationControl.Error;
                case "PIC":
                    if (value == "")
                        return true;
                    CheckEU(true);
                    ShowHoldingsDetails("", tbNLISIdentity.Text);
                    return _validator.ValidatePIC(value, out errorMsg, _valProfile.PIC) != ValidationControl.Error;
                case "BodyNumber":
                    if (String.IsNullOrEmpty(value))
                    {
                        errorMsg = "Body Number cannot be blank.";
                        return false;
                    }
                    // Compared only with rows now loaded in the table: with bodies 1 to 57 loaded,
                    // "57" is rejected and "58" is accepted.
                    if (bodies.Upload.Count(r => r.BodyNumber == value) > 0)
                    {
                        errorMsg = "Body Number already exists.";
                        return false;
                    }
                    return true;

                    case "NVD": // data updated - NVD/AA_no/Waybill No - max 15 chars
                        return true;
                    default:
                    return true;
            }
        }

        private void textBox_Validated(object sender, EventArgs e)
        {
            // The form's own Validated event is also bound here; the sender is then not a TextBox,
            // and DetailEditChanged ignores it.
            DetailEditChanged(sender as TextBox);
        }

        protected override void Dispose(bool disposing)
        {
            // components holds the designer's non-visual parts (menu, tooltip, timer, binding
            // source), which are released with the form.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
        
        
        /// <summary>
        /// Builds the layout and bindings. Every data box is bound to DoKeyPress, DoKeyEvents,
        /// textBox_Validating and textBox_Validated, which together make up the edit path. The grid
        /// columns bind to Upload by DataPropertyName, the uploaded check column maps "X" and "N"
        /// to true and false, and the date picker's ValueChanged calls dtpKillDate_CloseUp.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(KillEntryDlg));
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle1 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle2 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle3 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle4 = new System.Windows.Forms.DataGridViewCellStyle();
            this.cmMenu = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.tsCopy = new System.Windows.Forms.ToolStripMenuItem();
            this.tt = new System.Windows.Forms.ToolTip(this.components);
            this.tbHold = new System.Windows.Forms.TextBox();
            this.vbSearch = new VistaButton.VistaButton();
            this.vbAddBody = new VistaButton.VistaButton();
            this.vbDelete = new VistaButton.VistaButton();
            this.vbShowNotifications = new VistaButton.VistaButton();
            this.vbCancel = new VistaButton.VistaButton();
            this.vbDo = new VistaButton.VistaButton();
            this.vbValidate = new VistaButton.VistaButton();
            this.vbScanner = new VistaButton.VistaButton();
            this.ShowNotificationsTimer = new System.Windows.Forms.Timer(this.components);
            this.uploadBindingSource = new System.Windows.Forms.BindingSource(this.components);
            this.bodies = new NLISConnect.Data.Bodies();
            this.uploadTableAdapter = new NLISConnect.Data.BodiesTableAdapters.UploadTableAdapter();
            this.panel1 = new System.Windows.Forms.Panel();
            this.grp = new CodeVendor.Controls.Grouper();
            this.gbKillDetails = new System.Windows.Forms.GroupBox();
            this.dgKillData = new System.Windows.Forms.DataGridView();
            this.lbUploadID = new System.Windows.Forms.Label();
            this.gbExtendedKill = new System.Windows.Forms.GroupBox();
            this.tbButtShape = new System.Windows.Forms.TextBox();
            this.label23 = new System.Windows.Forms.Label();
            this.label6 = new System.Windows.Forms.Label();
            this.tbOperator = new System.Windows.Forms.TextBox();
            this.label14 = new System.Windows.Forms.Label();
            this.tbTargetMarket = new System.Windows.Forms.TextBox();
            this.label10 = new System.Windows.Forms.Label();
            this.tbSpecies = new System.Windows.Forms.TextBox();
            this.label31 = new System.Windows.Forms.Label();
            this.tbQualFatSite = new System.Windows.Forms.TextBox();
            this.groupBox2 = new System.Windows.Forms.GroupBox();
            this.label25 = new System.Windows.Forms.Label();
            this.tbCarcCondAreaRight = new System.Windows.Forms.TextBox();
            this.label27 = new System.Windows.Forms.Label();
            this.tbCarcGradeRight = new System.Windows.Forms.TextBox();
            this.label28 = new System.Windows.Forms.Label();
            this.tbCarcDamageRight = new System.Windows.Forms.TextBox();
            this.label29 = new System.Windows.Forms.Label();
            this.tbCarcCondemnRight = new System.Windows.Forms.TextBox();
            this.label30 = new System.Windows.Forms.Label();
            this.tbCarcBruiseRight = new System.Windows.Forms.TextBox();
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.label24 = new System.Windows.Forms.Label();
            this.tbCarcCondAreaLeft = new System.Windows.Forms.TextBox();
            this.label22 = new System.Windows.Forms.Label();
            this.tbCarcGradeLeft = new System.Windows.Forms.TextBox();
            this.label21 = new System.Windows.Forms.Label();
            this.tbCarcDamageLeft = new System.Windows.Forms.TextBox();
            this.label18 = new System.Windows.Forms.Label();
            this.tbCarcCondemnLeft = new System.Windows.Forms.TextBox();
            this.label16 = new System.Windows.Forms.Label();
            this.tbCarcBruiseLeft = new System.Windows.Forms.TextBox();
            this.tbFatScoreQual = new System.Windows.Forms.TextBox();
            this.label20 = new System.Windows.Forms.Label();
            this.tbFatScore = new System.Windows.Forms.TextBox();
            this.label19 = new System.Windows.Forms.Label();
            this.tbFatMM = new System.Windows.Forms.TextBox();
            this.tbLiveWeightQual = new System.Windows.Forms.TextBox();
            this.label17 = new System.Windows.Forms.Label();
            this.tbLiveWeight = new System.Windows.Forms.TextBox();
            this.tbMsclScoreQual = new System.Windows.Forms.TextBox();
            this.label15 = new System.Windows.Forms.Label();
            this.tbCarcMsclScore = new System.Windows.Forms.TextBox();
            this.label8 = new System.Windows.Forms.Label();
            this.tbCarcDent = new System.Windows.Forms.TextBox();
            this.label13 = new System.Windows.Forms.Label();
            this.tbCarcSex = new System.Windows.Forms.TextBox();
            this.lbHold = new System.Windows.Forms.Label();
            this.pbEU = new System.Windows.Forms.PictureBox();
            this.lbNewBody = new System.Windows.Forms.Label();
            this.gbWeights = new System.Windows.Forms.GroupBox();
            this.pnlWeightRight = new System.Windows.Forms.Panel();
            this.tbCarcHSCWRight = new System.Windows.Forms.TextBox();
            this.label7 = new System.Windows.Forms.Label();
            this.lblWeight = new System.Windows.Forms.Label();
            this.tbCarcHSCWLeft = new System.Windows.Forms.TextBox();
            this.tbMgmntTag = new System.Windows.Forms.TextBox();
            this.label2 = new System.Windows.Forms.Label();
            this.gbSummary = new System.Windows.Forms.GroupBox();
            this.lbKillDate2 = new System.Windows.Forms.Label();
            this.dtpKillDate = new System.Windows.Forms.DateTimePicker();
            this.lBodiesSoFar = new System.Windows.Forms.Label();
            this.lLastBody = new System.Windows.Forms.Label();
            this.label11 = new System.Windows.Forms.Label();
            this.label12 = new System.Windows.Forms.Label();
            this.lbHoldingsInfo = new System.Windows.Forms.Label();
            this.tbNVD = new System.Windows.Forms.TextBox();
            this.label9 = new System.Windows.Forms.Label();
            this.tbUploadFlag = new System.Windows.Forms.TextBox();
            this.lbSent = new System.Windows.Forms.Label();
            this.tbPIC = new System.Windows.Forms.TextBox();
            this.tbNLISIdentity = new System.Windows.Forms.TextBox();
            this.tbRFIdentity = new System.Windows.Forms.TextBox();
            this.tbBodyNumber = new System.Windows.Forms.TextBox();
            this.label5 = new System.Windows.Forms.Label();
            this.label4 = new System.Windows.Forms.Label();
            this.label3 = new System.Windows.Forms.Label();
            this.label1 = new System.Windows.Forms.Label();
            this.indexKeyDataGridViewTextBoxColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.bodyNumberDataGridViewTextBoxColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.BodyNumberSort = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.killDateDataGridViewTextBoxColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.rFIdentityDataGridViewTextBoxColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.nLISIdentityDataGridViewTextBoxColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.pICDataGridViewTextBoxColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.carcHSCWLeftDataGridViewTextBoxColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.carcHSCWRightDataGridViewTextBoxColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.exceptionsDataGridViewTextBoxColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.uploadFlagDataGridViewTextBoxColumn = new System.Windows.Forms.DataGridViewCheckBoxColumn();
            this.nVDDataGridViewTextBoxColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.mgmntTagDataGridViewTextBoxColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.holdDataGridViewTextBoxColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.targetMarketDataGridViewTextBoxColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.operatorDataGridViewTextBoxColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.carcSexDataGridViewTextBoxColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.carcDentDataGridViewTextBoxColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.speciesDataGridViewTextBoxColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.liveWeightDataGridViewTextBoxColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.liveWeightQualDataGridViewTextBoxColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.carcMsclScoreDataGridViewTextBoxColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.msclScoreQualDataGridViewTextBoxColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.procChainDataGridViewTextBoxColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.fatMMDataGridViewTextBoxColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.buttShapeDataGridViewTextBoxColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.fatScoreDataGridViewTextBoxColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.fatScoreQualDataGridViewTextBoxColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.killTimeDataGridViewTextBoxColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.carcBruiseLeftDataGridViewTextBoxColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.carcBruiseRightDataGridViewTextBoxColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.qualFatSiteDataGridViewTextBoxColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.carcCategoryLeftDataGridViewTextBoxColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.carcCategoryRightDataGridViewTextBoxColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.carcCondemnLeftDataGridViewTextBoxColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.carcCondemnRightDataGridViewTextBoxColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.carcCondAreaLeftDataGridViewTextBoxColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.carcCondAreaRightDataGridViewTextBoxColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.carcDamageLeftDataGridViewTextBoxColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.carcDamageRightDataGridViewTextBoxColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.carcGradeLeftDataGridViewTextBoxColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.carcGradeRightDataGridViewTextBoxColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.lotNumberDataGridViewTextBoxColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.valClientDataGridViewTextBoxColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.valServerDataGridViewTextBoxColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.valErrorsPresentDataGridViewTextBoxColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.valWarningsPresentDataGridViewTextBoxColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.uploadDateDataGridViewTextBoxColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.uploadIDDataGridViewTextBoxColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.cmMenu.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.uploadBindingSource)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.bodies)).BeginInit();
            this.panel1.SuspendLayout();
            this.grp.SuspendLayout();
            this.gbKillDetails.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dgKillData)).BeginInit();
            this.gbExtendedKill.SuspendLayout();
            this.groupBox2.SuspendLayout();
            this.groupBox1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pbEU)).BeginInit();
            this.gbWeights.SuspendLayout();
            this.pnlWeightRight.SuspendLayout();
            this.gbSummary.SuspendLayout();
            this.SuspendLayout();
            //
            // cmMenu
            //
            this.cmMenu.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.tsCopy});
            this.cmMenu.Name = "cmMenu";
            this.cmMenu.Size = new System.Drawing.Size(103, 26);
            this.cmMenu.Opening += new System.ComponentModel.CancelEventHandler(this.cmMenu_Opening);
            this.cmMenu.ItemClicked += new System.Windows.Forms.ToolStripItemClickedEventHandler(this.cmMenu_ItemClicked);
            //
            // tsCopy
            //
            this.tsCopy.Name = "tsCopy";
            this.tsCopy.Size = new System.Drawing.Size(102, 22);
            this.tsCopy.Text = "Copy";
            //
            // tbHold
            //
            this.tbHold.Enabled = false;
            this.tbHold.Location = new System.Drawing.Point(693, 117);
            this.tbHold.Name = "tbHold";
            this.tbHold.Size = new System.Drawing.Size(37, 20);
            this.tbHold.TabIndex = 0;
            this.tt.SetToolTip(this.tbHold, "This body will be held (not uploaded) until the errors are fixed");
            this.tbHold.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.DoKeyPress);
            this.tbHold.KeyUp += new System.Windows.Forms.KeyEventHandler(this.DoKeyEvents);
            this.tbHold.Leave += new System.EventHandler(this.OnLeave);
            this.tbHold.Validating += new System.ComponentModel.CancelEventHandler(this.textBox_Validating);
            this.tbHold.Validated += new System.EventHandler(this.textBox_Validated);
            //
            // vbSearch
            //
            this.vbSearch.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top
            | System.Windows.Forms.AnchorStyles.Right)));
            this.vbSearch.BackColor = System.Drawing.Color.Transparent;
            this.vbSearch.BaseColor = System.Drawing.Color.Transparent;
            this.vbSearch.ButtonColor = System.Drawing.Color.Transparent;
            this.vbSearch.ButtonStyle = VistaButton.VistaButton.Style.Flat;
            this.vbSearch.ButtonText = "        Search";
            this.vbSearch.Cursor = System.Windows.Forms.Cursors.Hand;
            this.vbSearch.Enabled = false;
            this.vbSearch.ForeColor = System.Drawing.Color.Black;
            this.vbSearch.GlowColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(227)))), ((int)(((byte)(140)))));
            this.vbSearch.HighlightColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(227)))), ((int)(((byte)(140)))));
            this.vbSearch.Image = global::NLISConnect.Properties.Resources.find32;
            this.vbSearch.Location = new System.Drawing.Point(395, 18);
            this.vbSearch.Margin = new System.Windows.Forms.Padding(0);
            this.vbSearch.Name = "vbSearch";
            this.vbSearch.ShowSelected = false;
            this.vbSearch.Size = new System.Drawing.Size(127, 27);
            this.vbSearch.TabIndex = 34;
            this.vbSearch.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.tt.SetToolTip(this.vbSearch, "Save the changes you have made to the selected Kill records");
            this.vbSearch.Click += new System.EventHandler(this.vbSearch_Click);
            //
            // vbAddBody
            //
            this.vbAddBody.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top
            | System.Windows.Forms.AnchorStyles.Right)));
            this.vbAddBody.BackColor = System.Drawing.Color.Transparent;
            this.vbAddBody.BaseColor = System.Drawing.Color.Transparent;
            this.vbAddBody.ButtonColor = System.Drawing.Color.Transparent;
            this.vbAddBody.ButtonStyle = VistaButton.VistaButton.Style.Flat;
            this.vbAddBody.ButtonText = "        Add Body";
            this.vbAddBody.Cursor = System.Windows.Forms.Cursors.Hand;
            this.vbAddBody.Enabled = false;
            this.vbAddBody.ForeColor = System.Drawing.Color.Black;
            this.vbAddBody.GlowColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(227)))), ((int)(((byte)(140)))));
            this.vbAddBody.HighlightColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(227)))), ((int)(((byte)(140)))));
            this.vbAddBody.Image = global::NLISConnect.Properties.Resources.useradd32;
            this.vbAddBody.Location = new System.Drawing.Point(523, 18);
            this.vbAddBody.Margin = new System.Windows.Forms.Padding(0);
            this.vbAddBody.Name = "vbAddBody";
            this.vbAddBody.ShowSelected = false;
            this.vbAddBody.Size = new System.Drawing.Size(90, 27);
            this.vbAddBody.TabIndex = 33;
            this.vbAddBody.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.tt.SetToolTip(this.vbAddBody, "Save the changes you have made to the selected Kill records");
            this.vbAddBody.Click += new System.EventHandler(this.vbAddBody_Click);
            //
            // vbDelete
            //
            this.vbDelete.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top
            | System.Windows.Forms.AnchorStyles.Right)));
            this.vbDelete.BackColor = System.Drawing.Color.Transparent;
            this.vbDelete.BaseColor = System.Drawing.Color.Transparent;
            this.vbDelete.ButtonColor = System.Drawing.Color.Transparent;
            this.vbDelete.ButtonStyle = VistaButton.VistaButton.Style.Flat;
            this.vbDelete.ButtonText = "Delete Body(s)";
            this.vbDelete.Cursor = System.Windows.Forms.Cursors.Hand;
            this.vbDelete.Enabled = false;
            this.vbDelete.ForeColor = System.Drawing.Color.Black;
            this.vbDelete.GlowColor = System.Drawing.Color.Transparent;
            this.vbDelete.HighlightColor = System.Drawing.Color.Transparent;
            this.vbDelete.Image = ((System.Drawing.Image)(resources.GetObject("vbDelete.Image")));
            this.vbDelete.Location = new System.Drawing.Point(616, 15);
            this.vbDelete.Name = "vbDelete";
            this.vbDelete.ShowSelected = false;
            this.vbDelete.Size = new System.Drawing.Size(118, 32);
            this.vbDelete.TabIndex = 32;
            this.vbDelete.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.tt.SetToolTip(this.vbDelete, "Delete all selected bodies");
            this.vbDelete.Click += new System.EventHandler(this.vbDelete_Click);
            //
            // vbShowNotifications
            //
            this.vbShowNotifications.BackColor = System.Drawing.Color.Transparent;
            this.vbShowNotifications.BaseColor = System.Drawing.Color.Transparent;
            this.vbShowNotifications.ButtonColor = System.Drawing.Color.Transparent;
            this.vbShowNotifications.ButtonStyle = VistaButton.VistaButton.Style.Flat;
            this.vbShowNotifications.ButtonText = "       Show Notifications";
            this.vbShowNotifications.CornerRadius = 0;
            this.vbShowNotifications.Cursor = System.Windows.Forms.Cursors.Hand;
            this.vbShowNotifications.ForeColor = System.Drawing.Color.Black;
            this.vbShowNotifications.GlowColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(227)))), ((int)(((byte)(140)))));
            this.vbShowNotifications.HighlightColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(227)))), ((int)(((byte)(140)))));
            this.vbShowNotifications.Image = ((System.Drawing.Image)(resources.GetObject("vbShowNotifications.Image")));
            this.vbShowNotifications.Location = new System.Drawing.Point(2, 19);
            this.vbShowNotifications.Margin = new System.Windows.Forms.Padding(0);
            this.vbShowNotifications.Name = "vbShowNotifications";
            this.vbShowNotifications.ShowSelected = false;
            this.vbShowNotifications.Size = new System.Drawing.Size(130, 27);
            this.vbShowNotifications.TabIndex = 31;
            this.vbShowNotifications.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.tt.SetToolTip(this.vbShowNotifications, "Toggle between Show Kill or Show Notifications");
            this.vbShowNotifications.Click += new System.EventHandler(this.vbShowNotifications_Click);
            //
            // vbCancel
            //
            this.vbCancel.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top
            | System.Windows.Forms.AnchorStyles.Right)));
            this.vbCancel.BackColor = System.Drawing.Color.Transparent;
            this.vbCancel.BaseColor = System.Drawing.Color.Transparent;
            this.vbCancel.ButtonColor = System.Drawing.Color.Transparent;
            this.vbCancel.ButtonStyle = VistaButton.VistaButton.Style.Flat;
            this.vbCancel.ButtonText = "          Cancel";
            this.vbCancel.Cursor = System.Windows.Forms.Cursors.Hand;
            this.vbCancel.Enabled = false;
            this.vbCancel.ForeColor = System.Drawing.Color.Black;
            this.vbCancel.GlowColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(227)))), ((int)(((byte)(140)))));
            this.vbCancel.HighlightColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(227)))), ((int)(((byte)(140)))));
            this.vbCancel.Image = ((System.Drawing.Image)(resources.GetObject("vbCancel.Image")));
            this.vbCancel.Location = new System.Drawing.Point(743, 19);
            this.vbCancel.Name = "vbCancel";
            this.vbCancel.ShowSelected = false;
            this.vbCancel.Size = new System.Drawing.Size(91, 27);
            this.vbCancel.TabIndex = 30;
            this.vbCancel.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.tt.SetToolTip(this.vbCancel, "Cancel your changes for this Body");
            this.vbCancel.Click += new System.EventHandler(this.vbCancel_Click);
            //
            // vbDo
            //
            this.vbDo.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top
            | System.Windows.Forms.AnchorStyles.Right)));
            this.vbDo.BackColor = System.Drawing.Color.Transparent;
            this.vbDo.BaseColor = System.Drawing.Color.Transparent;
            this.vbDo.ButtonColor = System.Drawing.Color.Transparent;
            this.vbDo.ButtonStyle = VistaButton.VistaButton.Style.Flat;
            this.vbDo.ButtonText = "        Save Changes";
            this.vbDo.Cursor = System.Windows.Forms.Cursors.Hand;
            this.vbDo.Enabled = false;
            this.vbDo.ForeColor = System.Drawing.Color.Black;
            this.vbDo.GlowColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(227)))), ((int)(((byte)(140)))));
            this.vbDo.HighlightColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(227)))), ((int)(((byte)(140)))));
            this.vbDo.Image = ((System.Drawing.Image)(resources.GetObject("vbDo.Image")));
            this.vbDo.Location = new System.Drawing.Point(825, 18);
            this.vbDo.Margin = new System.Windows.Forms.Padding(0);
            this.vbDo.Name = "vbDo";
            this.vbDo.ShowSelected = false;
            this.vbDo.Size = new System.Drawing.Size(127, 27);
            this.vbDo.TabIndex = 7;
            this.vbDo.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.tt.SetToolTip(this.vbDo, "Save the changes you have made to the selected Kill records");
            this.vbDo.Click += new System.EventHandler(this.vbDo_Click);
            //
            // vbValidate
            //
            this.vbValidate.BackColor = System.Drawing.Color.Transparent;
            this.vbValidate.BaseColor = System.Drawing.Color.Transparent;
            this.vbValidate.ButtonColor = System.Drawing.Color.Transparent;
            this.vbValidate.ButtonStyle = VistaButton.VistaButton.Style.Flat;
            this.vbValidate.ButtonText = "Validate Kill";
            this.vbValidate.Cursor = System.Windows.Forms.Cursors.Hand;
            this.vbValidate.Enabled = false;
            this.vbValidate.ForeColor = System.Drawing.Color.Black;
            this.vbValidate.GlowColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(227)))), ((int)(((byte)(140)))));
            this.vbValidate.HighlightColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(227)))), ((int)(((byte)(140)))));
            this.vbValidate.Image = ((System.Drawing.Image)(resources.GetObject("vbValidate.Image")));
            this.vbValidate.Location = new System.Drawing.Point(129, 20);
            this.vbValidate.Name = "vbValidate";
            this.vbValidate.ShowSelected = false;
            this.vbValidate.Size = new System.Drawing.Size(101, 27);
            this.vbValidate.TabIndex = 28;
            this.vbValidate.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.tt.SetToolTip(this.vbValidate, "Check all unsent Kill records for any Validation Errors");
            this.vbValidate.Click += new System.EventHandler(this.vbValidate_Click);
            //
            // vbScanner
            //
            this.vbScanner.BackColor = System.Drawing.Color.Transparent;
            this.vbScanner.BaseColor = System.Drawing.Color.Transparent;
            this.vbScanner.ButtonColor = System.Drawing.Color.Transparent;
            this.vbScanner.ButtonStyle = VistaButton.VistaButton.Style.Flat;
            this.vbScanner.ButtonText = "Configure Reader";
            this.vbScanner.Cursor = System.Windows.Forms.Cursors.Hand;
            this.vbScanner.Enabled = false;
            this.vbScanner.ForeColor = System.Drawing.Color.Black;
            this.vbScanner.GlowColor = System.Drawing.Color.Transparent;
            this.vbScanner.HighlightColor = System.Drawing.Color.Transparent;
            this.vbScanner.Image = global::NLISConnect.Properties.Resources.stick37no;
            this.vbScanner.Location = new System.Drawing.Point(233, 16);
            this.vbScanner.Name = "vbScanner";
            this.vbScanner.ShowSelected = false;
            this.vbScanner.Size = new System.Drawing.Size(132, 32);
            this.vbScanner.TabIndex = 20;
            this.vbScanner.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.tt.SetToolTip(this.vbScanner, "Configure your Tag Reader");
            this.vbScanner.Click += new System.EventHandler(this.vbScanner_Click);
            //
            // ShowNotificationsTimer
            //
            this.ShowNotificationsTimer.Interval = 500;
            this.ShowNotificationsTimer.Tick += new System.EventHandler(this.ShowNotificationsTimer_Tick);
            //
            // uploadBindingSource
            //
            this.uploadBindingSource.DataMember = "Upload";
            this.uploadBindingSource.DataSource = this.bodies;
            //
            // bodies
            //
            this.bodies.DataSetName = "Bodies";
            this.bodies.SchemaSerializationMode = System.Data.SchemaSerializationMode.IncludeSchema;
            //
            // uploadTableAdapter
            //
            this.uploadTableAdapter.ClearBeforeFill = true;
            //
            // panel1
            //
            this.panel1.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.panel1.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.panel1.Controls.Add(this.grp);
            this.panel1.Location = new System.Drawing.Point(0, 3);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(981, 77);
            this.panel1.TabIndex = 29;
            //
            // grp
            //
            this.grp.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.grp.BackgroundColor = System.Drawing.Color.White;
            this.grp.BackgroundGradientColor = System.Drawing.SystemColors.ButtonFace;
            this.grp.BackgroundGradientMode = CodeVendor.Controls.Grouper.GroupBoxGradientMode.Vertical;
            this.grp.BorderColor = System.Drawing.Color.LightGray;
            this.grp.BorderThickness = 1F;
            this.grp.Controls.Add(this.vbSearch);
            this.grp.Controls.Add(this.vbAddBody);
            this.grp.Controls.Add(this.vbDelete);
            this.grp.Controls.Add(this.vbShowNotifications);
            this.grp.Controls.Add(this.vbCancel);
            this.grp.Controls.Add(this.vbDo);
            this.grp.Controls.Add(this.vbValidate);
            this.grp.Controls.Add(this.vbScanner);
            this.grp.CustomGroupBoxColor = System.Drawing.Color.White;
            this.grp.ForeColor = System.Drawing.Color.White;
            this.grp.GroupImage = null;
            this.grp.GroupTitle = "Manage Kill";
            this.grp.Location = new System.Drawing.Point(3, 2);
            this.grp.Name = "grp";
            this.grp.Padding = new System.Windows.Forms.Padding(20);
            this.grp.PaintGroupBox = false;
            this.grp.RoundCorners = 5;
            this.grp.ShadowColor = System.Drawing.Color.DarkGray;
            this.grp.ShadowControl = false;
            this.grp.ShadowThickness = 3;
            this.grp.Size = new System.Drawing.Size(972, 68);
            this.grp.TabIndex = 28;
            //
            // gbKillDetails
            //
            this.gbKillDetails.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.gbKillDetails.BackgroundImageLayout = System.Windows.Forms.ImageLayout.None;
            this.gbKillDetails.Controls.Add(this.dgKillData);
            this.gbKillDetails.Controls.Add(this.lbUploadID);
            this.gbKillDetails.Controls.Add(this.gbExtendedKill);
            this.gbKillDetails.Controls.Add(this.tbHold);
            this.gbKillDetails.Controls.Add(this.lbHold);
            this.gbKillDetails.Controls.Add(this.pbEU);
            this.gbKillDetails.Controls.Add(this.lbNewBody);
            this.gbKillDetails.Controls.Add(this.gbWeights);
            this.gbKillDetails.Controls.Add(this.tbMgmntTag);
            this.gbKillDetails.Controls.Add(this.label2);
            this.gbKillDetails.Controls.Add(this.gbSummary);
            this.gbKillDetails.Controls.Add(this.lbHoldingsInfo);
            this.gbKillDetails.Controls.Add(this.tbNVD);
            this.gbKillDetails.Controls.Add(this.label9);
            this.gbKillDetails.Controls.Add(this.tbUploadFlag);
            this.gbKillDetails.Controls.Add(this.lbSent);
            this.gbKillDetails.Controls.Add(this.tbPIC);
            this.gbKillDetails.Controls.Add(this.tbNLISIdentity);
            this.gbKillDetails.Controls.Add(this.tbRFIdentity);
            this.gbKillDetails.Controls.Add(this.tbBodyNumber);
            this.gbKillDetails.Controls.Add(this.label5);
            this.gbKillDetails.Controls.Add(this.label4);
            this.gbKillDetails.Controls.Add(this.label3);
            this.gbKillDetails.Controls.Add(this.label1);
            this.gbKillDetails.Location = new System.Drawing.Point(11, 86);
            this.gbKillDetails.Name = "gbKillDetails";
            this.gbKillDetails.Size = new System.Drawing.Size(957, 573);
            this.gbKillDetails.TabIndex = 5;
            this.gbKillDetails.TabStop = false;
            this.gbKillDetails.Text = " Kill Details";
            //
            // dgKillData
            //
            this.dgKillData.AllowUserToAddRows = false;
            this.dgKillData.AllowUserToDeleteRows = false;
            this.dgKillData.AllowUserToOrderColumns = true;
            this.dgKillData.AllowUserToResizeRows = false;
            this.dgKillData.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.dgKillData.AutoGenerateColumns = false;
            this.dgKillData.BackgroundColor = System.Drawing.Color.White;
            dataGridViewCellStyle1.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle1.BackColor = System.Drawing.SystemColors.Control;
            dataGridViewCellStyle1.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            dataGridViewCellStyle1.ForeColor = System.Drawing.SystemColors.WindowText;
            dataGridViewCellStyle1.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle1.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle1.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.dgKillData.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle1;
            this.dgKillData.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dgKillData.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.indexKeyDataGridViewTextBoxColumn,
            this.bodyNumberDataGridViewTextBoxColumn,
            this.BodyNumberSort,
            this.killDateDataGridViewTextBoxColumn,
            this.rFIdentityDataGridViewTextBoxColumn,
            this.nLISIdentityDataGridViewTextBoxColumn,
            this.pICDataGridViewTextBoxColumn,
            this.carcHSCWLeftDataGridViewTextBoxColumn,
            this.carcHSCWRightDataGridViewTextBoxColumn,
            this.exceptionsDataGridViewTextBoxColumn,
            this.uploadFlagDataGridViewTextBoxColumn,
            this.nVDDataGridViewTextBoxColumn,
            this.mgmntTagDataGridViewTextBoxColumn,
            this.holdDataGridViewTextBoxColumn,
            this.targetMarketDataGridViewTextBoxColumn,
            this.operatorDataGridViewTextBoxColumn,
            this.carcSexDataGridViewTextBoxColumn,
            this.carcDentDataGridViewTextBoxColumn,
            this.speciesDataGridViewTextBoxColumn,
            this.liveWeightDataGridViewTextBoxColumn,
            this.liveWeightQualDataGridViewTextBoxColumn,
            this.carcMsclScoreDataGridViewTextBoxColumn,
            this.msclScoreQualDataGridViewTextBoxColumn,
            this.procChainDataGridViewTextBoxColumn,
            this.fatMMDataGridViewTextBoxColumn,
            this.buttShapeDataGridViewTextBoxColumn,
            this.fatScoreDataGridViewTextBoxColumn,
            this.fatScoreQualDataGridViewTextBoxColumn,
            this.killTimeDataGridViewTextBoxColumn,
            this.carcBruiseLeftDataGridViewTextBoxColumn,
            this.carcBruiseRightDataGridViewTextBoxColumn,
            this.qualFatSiteDataGridViewTextBoxColumn,
            this.carcCategoryLeftDataGridViewTextBoxColumn,
            this.carcCategoryRightDataGridViewTextBoxColumn,
            this.carcCondemnLeftDataGridViewTextBoxColumn,
            this.carcCondemnRightDataGridViewTextBoxColumn,
            this.carcCondAreaLeftDataGridViewTextBoxColumn,
            this.carcCondAreaRightDataGridViewTextBoxColumn,
            this.carcDamageLeftDataGridViewTextBoxColumn,
            this.carcDamageRightDataGridViewTextBoxColumn,
            this.carcGradeLeftDataGridViewTextBoxColumn,
            this.carcGradeRightDataGridViewTextBoxColumn,
            this.lotNumberDataGridViewTextBoxColumn,
            this.valClientDataGridViewTextBoxColumn,
            this.valServerDataGridViewTextBoxColumn,
            this.valErrorsPresentDataGridViewTextBoxColumn,
            this.valWarningsPresentDataGridViewTextBoxColumn,
            this.uploadDateDataGridViewTextBoxColumn,
            this.uploadIDDataGridViewTextBoxColumn});
            this.dgKillData.DataSource = this.uploadBindingSource;
            dataGridViewCellStyle2.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle2.BackColor = System.Drawing.SystemColors.Window;
            dataGridViewCellStyle2.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            dataGridViewCellStyle2.ForeColor = System.Drawing.SystemColors.ControlText;
            dataGridViewCellStyle2.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle2.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle2.WrapMode = System.Windows.Forms.DataGridViewTriState.False;
            this.dgKillData.DefaultCellStyle = dataGridViewCellStyle2;
            this.dgKillData.Location = new System.Drawing.Point(3, 316);
            this.dgKillData.Name = "dgKillData";
            dataGridViewCellStyle3.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle3.BackColor = System.Drawing.SystemColors.Control;
            dataGridViewCellStyle3.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            dataGridViewCellStyle3.ForeColor = System.Drawing.SystemColors.WindowText;
            dataGridViewCellStyle3.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle3.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle3.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.dgKillData.RowHeadersDefaultCellStyle = dataGridViewCellStyle3;
            this.dgKillData.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.dgKillData.Size = new System.Drawing.Size(951, 254);
            this.dgKillData.TabIndex = 31;
            this.dgKillData.CellClick += dgKillData_CellClick;
            this.dgKillData.ColumnHeaderMouseClick += dgKillData_ColumnHeaderMouseClick;
            this.dgKillData.CellContentClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.dgKillData_CellContentClick);
            this.dgKillData.CellEndEdit += new System.Windows.Forms.DataGridViewCellEventHandler(this.dgKillData_CellEndEdit);
            this.dgKillData.CellFormatting += new System.Windows.Forms.DataGridViewCellFormattingEventHandler(this.dgKillData_CellFormatting);
            this.dgKillData.CellValidating += new System.Windows.Forms.DataGridViewCellValidatingEventHandler(this.dgKillData_CellValidating);
            this.dgKillData.EditingControlShowing += new System.Windows.Forms.DataGridViewEditingControlShowingEventHandler(this.dgKillData_EditingControlShowing);
            this.dgKillData.RowsAdded += new System.Windows.Forms.DataGridViewRowsAddedEventHandler(this.dgKillData_RowsAdded);
            this.dgKillData.SelectionChanged += new System.EventHandler(this.dgKillData_SelectionChanged);
            this.dgKillData.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.dgKillData_KeyPress);
            this.dgKillData.KeyUp += new System.Windows.Forms.KeyEventHandler(this.dgKillData_KeyUp);
            //
            // lbUploadID
            //
            this.lbUploadID.AutoSize = true;
            this.lbUploadID.Location = new System.Drawing.Point(513, 145);
            this.lbUploadID.Name = "lbUploadID";
            this.lbUploadID.Size = new System.Drawing.Size(112, 13);
            this.lbUploadID.TabIndex = 29;
            this.lbUploadID.Text = "Upload ID:  12345678";
            this.lbUploadID.Visible = false;
            //
            // gbExtendedKill
            //
            this.gbExtendedKill.Controls.Add(this.tbButtShape);
            this.gbExtendedKill.Controls.Add(this.label23);
            this.gbExtendedKill.Controls.Add(this.label6);
            this.gbExtendedKill.Controls.Add(this.tbOperator);
            this.gbExtendedKill.Controls.Add(this.label14);
            this.gbExtendedKill.Controls.Add(this.tbTargetMarket);
            this.gbExtendedKill.Controls.Add(this.label10);
            this.gbExtendedKill.Controls.Add(this.tbSpecies);
            this.gbExtendedKill.Controls.Add(this.label31);
            this.gbExtendedKill.Controls.Add(this.tbQualFatSite);
            this.gbExtendedKill.Controls.Add(this.groupBox2);
            this.gbExtendedKill.Controls.Add(this.groupBox1);
            this.gbExtendedKill.Controls.Add(this.tbFatScoreQual);
            this.gbExtendedKill.Controls.Add(this.label20);
            this.gbExtendedKill.Controls.Add(this.tbFatScore);
            this.gbExtendedKill.Controls.Add(this.label19);
            this.gbExtendedKill.Controls.Add(this.tbFatMM);
            this.gbExtendedKill.Controls.Add(this.tbLiveWeightQual);
            this.gbExtendedKill.Controls.Add(this.label17);
            this.gbExtendedKill.Controls.Add(this.tbLiveWeight);
            this.gbExtendedKill.Controls.Add(this.tbMsclScoreQual);
            this.gbExtendedKill.Controls.Add(this.label15);
            this.gbExtendedKill.Controls.Add(this.tbCarcMsclScore);
            this.gbExtendedKill.Controls.Add(this.label8);
            this.gbExtendedKill.Controls.Add(this.tbCarcDent);
            this.gbExtendedKill.Controls.Add(this.label13);
            this.gbExtendedKill.Controls.Add(this.tbCarcSex);
            this.gbExtendedKill.Location = new System.Drawing.Point(9, 161);
            this.gbExtendedKill.Name = "gbExtendedKill";
            this.gbExtendedKill.Size = new System.Drawing.Size(788, 126);
            this.gbExtendedKill.TabIndex = 24;
            this.gbExtendedKill.TabStop = false;
            this.gbExtendedKill.Text = "Extended Kill Information";
            //
            // tbButtShape
            //
            this.tbButtShape.Location = new System.Drawing.Point(71, 100);
            this.tbButtShape.Name = "tbButtShape";
            this.tbButtShape.Size = new System.Drawing.Size(30, 20);
            this.tbButtShape.TabIndex = 49;
            this.tbButtShape.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.DoKeyPress);
            this.tbButtShape.KeyUp += new System.Windows.Forms.KeyEventHandler(this.DoKeyEvents);
            this.tbButtShape.Leave += new System.EventHandler(this.OnLeave);
            this.tbButtShape.Validating += new System.ComponentModel.CancelEventHandler(this.textBox_Validating);
            this.tbButtShape.Validated += new System.EventHandler(this.textBox_Validated);
            //
            // label23
            //
            this.label23.AutoSize = true;
            this.label23.Location = new System.Drawing.Point(10, 103);
            this.label23.Name = "label23";
            this.label23.Size = new System.Drawing.Size(60, 13);
            this.label23.TabIndex = 48;
            this.label23.Text = "Butt Shape";
            //
            // label6
            //
            this.label6.AutoSize = true;
            this.label6.Location = new System.Drawing.Point(144, 103);
            this.label6.Name = "label6";
            this.label6.Size = new System.Drawing.Size(48, 13);
            this.label6.TabIndex = 47;
            this.label6.Text = "Operator";
            //
            // tbOperator
            //
            this.tbOperator.Location = new System.Drawing.Point(200, 100);
            this.tbOperator.Name = "tbOperator";
            this.tbOperator.Size = new System.Drawing.Size(67, 20);
            this.tbOperator.TabIndex = 46;
            this.tbOperator.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.DoKeyPress);
            this.tbOperator.KeyUp += new System.Windows.Forms.KeyEventHandler(this.DoKeyEvents);
            this.tbOperator.Leave += new System.EventHandler(this.OnLeave);
            this.tbOperator.Validating += new System.ComponentModel.CancelEventHandler(this.textBox_Validating);
            this.tbOperator.Validated += new System.EventHandler(this.textBox_Validated);
            //
            // label14
            //
            this.label14.AutoSize = true;
            this.label14.Location = new System.Drawing.Point(280, 76);
            this.label14.Name = "label14";
            this.label14.Size = new System.Drawing.Size(59, 13);
            this.label14.TabIndex = 45;
            this.label14.Text = "Target Mkt";
            //
            // tbTargetMarket
            //
            this.tbTargetMarket.Location = new System.Drawing.Point(349, 71);
            this.tbTargetMarket.MaxLength = 4;
            this.tbTargetMarket.Name = "tbTargetMarket";
            this.tbTargetMarket.Size = new System.Drawing.Size(30, 20);
            this.tbTargetMarket.TabIndex = 44;
            this.tbTargetMarket.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.DoKeyPress);
            this.tbTargetMarket.KeyUp += new System.Windows.Forms.KeyEventHandler(this.DoKeyEvents);
            this.tbTargetMarket.Leave += new System.EventHandler(this.OnLeave);
            this.tbTargetMarket.Validating += new System.ComponentModel.CancelEventHandler(this.textBox_Validating);
            this.tbTargetMarket.Validated += new System.EventHandler(this.textBox_Validated);
            //
            // label10
            //
            this.label10.AutoSize = true;
            this.label10.Location = new System.Drawing.Point(280, 20);
            this.label10.Name = "label10";
            this.label10.Size = new System.Drawing.Size(45, 13);
            this.label10.TabIndex = 43;
            this.label10.Text = "Species";
            //
            // tbSpecies
            //
            this.tbSpecies.Location = new System.Drawing.Point(349, 17);
            this.tbSpecies.Name = "tbSpecies";
            this.tbSpecies.Size = new System.Drawing.Size(30, 20);
            this.tbSpecies.TabIndex = 42;
            this.tbSpecies.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.DoKeyPress);
            this.tbSpecies.KeyUp += new System.Windows.Forms.KeyEventHandler(this.DoKeyEvents);
            this.tbSpecies.Leave += new System.EventHandler(this.OnLeave);
            this.tbSpecies.Validating += new System.ComponentModel.CancelEventHandler(this.textBox_Validating);
            this.tbSpecies.Validated += new System.EventHandler(this.textBox_Validated);
            //
            // label31
            //
            this.label31.AutoSize = true;
            this.label31.Location = new System.Drawing.Point(280, 47);
            this.label31.Name = "label31";
            this.label31.Size = new System.Drawing.Size(68, 13);
            this.label31.TabIndex = 41;
            this.label31.Text = "Qual Fat Site";
            //
            // tbQualFatSite
            //
            this.tbQualFatSite.Location = new System.Drawing.Point(349, 44);
            this.tbQualFatSite.Name = "tbQualFatSite";
            this.tbQualFatSite.Size = new System.Drawing.Size(30, 20);
            this.tbQualFatSite.TabIndex = 40;
            this.tbQualFatSite.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.DoKeyPress);
            this.tbQualFatSite.KeyUp += new System.Windows.Forms.KeyEventHandler(this.DoKeyEvents);
            this.tbQualFatSite.Leave += new System.EventHandler(this.OnLeave);
            this.tbQualFatSite.Validating += new System.ComponentModel.CancelEventHandler(this.textBox_Validating);
            this.tbQualFatSite.Validated += new System.EventHandler(this.textBox_Validated);
            //
            // groupBox2
            //
            this.groupBox2.Controls.Add(this.label25);
            this.groupBox2.Controls.Add(this.tbCarcCondAreaRight);
            this.groupBox2.Controls.Add(this.label27);
            this.groupBox2.Controls.Add(this.tbCarcGradeRight);
            this.groupBox2.Controls.Add(this.label28);
            this.groupBox2.Controls.Add(this.tbCarcDamageRight);
            this.groupBox2.Controls.Add(this.label29);
            this.groupBox2.Controls.Add(this.tbCarcCondemnRight);
            this.groupBox2.Controls.Add(this.label30);
            this.groupBox2.Controls.Add(this.tbCarcBruiseRight);
            this.groupBox2.Location = new System.Drawing.Point(593, 7);
            this.groupBox2.Name = "groupBox2";
            this.groupBox2.Size = new System.Drawing.Size(189, 111);
            this.groupBox2.TabIndex = 39;
            this.groupBox2.TabStop = false;
            this.groupBox2.Text = "Right";
            //
            // label25
            //
            this.label25.AutoSize = true;
            this.label25.Location = new System.Drawing.Point(89, 46);
            this.label25.Name = "label25";
            this.label25.Size = new System.Drawing.Size(57, 13);
            this.label25.TabIndex = 36;
            this.label25.Text = "Cond Area";
            //
            // tbCarcCondAreaRight
            //
            this.tbCarcCondAreaRight.Location = new System.Drawing.Point(147, 42);
            this.tbCarcCondAreaRight.Name = "tbCarcCondAreaRight";
            this.tbCarcCondAreaRight.Size = new System.Drawing.Size(30, 20);
            this.tbCarcCondAreaRight.TabIndex = 35;
            this.tbCarcCondAreaRight.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.DoKeyPress);
            this.tbCarcCondAreaRight.KeyUp += new System.Windows.Forms.KeyEventHandler(this.DoKeyEvents);
            this.tbCarcCondAreaRight.Leave += new System.EventHandler(this.OnLeave);
            this.tbCarcCondAreaRight.Validating += new System.ComponentModel.CancelEventHandler(this.textBox_Validating);
            this.tbCarcCondAreaRight.Validated += new System.EventHandler(this.textBox_Validated);
            //
            // label27
            //
            this.label27.AutoSize = true;
            this.label27.Location = new System.Drawing.Point(89, 18);
            this.label27.Name = "label27";
            this.label27.Size = new System.Drawing.Size(36, 13);
            this.label27.TabIndex = 32;
            this.label27.Text = "Grade";
            //
            // tbCarcGradeRight
            //
            this.tbCarcGradeRight.Location = new System.Drawing.Point(147, 15);
            this.tbCarcGradeRight.Name = "tbCarcGradeRight";
            this.tbCarcGradeRight.Size = new System.Drawing.Size(30, 20);
            this.tbCarcGradeRight.TabIndex = 31;
            this.tbCarcGradeRight.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.DoKeyPress);
            this.tbCarcGradeRight.KeyUp += new System.Windows.Forms.KeyEventHandler(this.DoKeyEvents);
            this.tbCarcGradeRight.Leave += new System.EventHandler(this.OnLeave);
            this.tbCarcGradeRight.Validating += new System.ComponentModel.CancelEventHandler(this.textBox_Validating);
            this.tbCarcGradeRight.Validated += new System.EventHandler(this.textBox_Validated);
            //
            // label28
            //
            this.label28.AutoSize = true;
            this.label28.Location = new System.Drawing.Point(4, 72);
            this.label28.Name = "label28";
            this.label28.Size = new System.Drawing.Size(47, 13);
            this.label28.TabIndex = 30;
            this.label28.Text = "Damage";
            //
            // tbCarcDamageRight
            //
            this.tbCarcDamageRight.Location = new System.Drawing.Point(56, 69);
            this.tbCarcDamageRight.Name = "tbCarcDamageRight";
            this.tbCarcDamageRight.Size = new System.Drawing.Size(30, 20);
            this.tbCarcDamageRight.TabIndex = 29;
            this.tbCarcDamageRight.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.DoKeyPress);
            this.tbCarcDamageRight.KeyUp += new System.Windows.Forms.KeyEventHandler(this.DoKeyEvents);
            this.tbCarcDamageRight.Leave += new System.EventHandler(this.OnLeave);
            this.tbCarcDamageRight.Validating += new System.ComponentModel.CancelEventHandler(this.textBox_Validating);
            this.tbCarcDamageRight.Validated += new System.EventHandler(this.textBox_Validated);
            //
            // label29
            //
            this.label29.AutoSize = true;
            this.label29.Location = new System.Drawing.Point(4, 46);
            this.label29.Name = "label29";
            this.label29.Size = new System.Drawing.Size(52, 13);
            this.label29.TabIndex = 28;
            this.label29.Text = "Condemn";
            //
            // tbCarcCondemnRight
            //
            this.tbCarcCondemnRight.Location = new System.Drawing.Point(56, 42);
            this.tbCarcCondemnRight.Name = "tbCarcCondemnRight";
            this.tbCarcCondemnRight.Size = new System.Drawing.Size(30, 20);
            this.tbCarcCondemnRight.TabIndex = 27;
            this.tbCarcCondemnRight.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.DoKeyPress);
            this.tbCarcCondemnRight.KeyUp += new System.Windows.Forms.KeyEventHandler(this.DoKeyEvents);
            this.tbCarcCondemnRight.Leave += new System.EventHandler(this.OnLeave);
            this.tbCarcCondemnRight.Validating += new System.ComponentModel.CancelEventHandler(this.textBox_Validating);
            this.tbCarcCondemnRight.Validated += new System.EventHandler(this.textBox_Validated);
            //
            // label30
            //
            this.label30.AutoSize = true;
            this.label30.Location = new System.Drawing.Point(4, 18);
            this.label30.Name = "label30";
            this.label30.Size = new System.Drawing.Size(36, 13);
            this.label30.TabIndex = 26;
            this.label30.Text = "Bruise";
            //
            // tbCarcBruiseRight
            //
            this.tbCarcBruiseRight.Location = new System.Drawing.Point(56, 15);
            this.tbCarcBruiseRight.Name = "tbCarcBruiseRight";
            this.tbCarcBruiseRight.Size = new System.Drawing.Size(30, 20);
            this.tbCarcBruiseRight.TabIndex = 25;
            this.tbCarcBruiseRight.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.DoKeyPress);
            this.tbCarcBruiseRight.KeyUp += new System.Windows.Forms.KeyEventHandler(this.DoKeyEvents);
            this.tbCarcBruiseRight.Leave += new System.EventHandler(this.OnLeave);
            this.tbCarcBruiseRight.Validating += new System.ComponentModel.CancelEventHandler(this.textBox_Validating);
            this.tbCarcBruiseRight.Validated += new System.EventHandler(this.textBox_Validated);
            //
            // groupBox1
            //
            this.groupBox1.Controls.Add(this.label24);
            this.groupBox1.Controls.Add(this.tbCarcCondAreaLeft);
            this.groupBox1.Controls.Add(this.label22);
            this.groupBox1.Controls.Add(this.tbCarcGradeLeft);
            this.groupBox1.Controls.Add(this.label21);
            this.groupBox1.Controls.Add(this.tbCarcDamageLeft);
            this.groupBox1.Controls.Add(this.label18);
            this.groupBox1.Controls.Add(this.tbCarcCondemnLeft);
            this.groupBox1.Controls.Add(this.label16);
            this.groupBox1.Controls.Add(this.tbCarcBruiseLeft);
            this.groupBox1.Location = new System.Drawing.Point(395, 7);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new System.Drawing.Size(189, 111);
            this.groupBox1.TabIndex = 38;
            this.groupBox1.TabStop = false;
            this.groupBox1.Text = "Left";
            //
            // label24
            //
            this.label24.AutoSize = true;
            this.label24.Location = new System.Drawing.Point(89, 46);
            this.label24.Name = "label24";
            this.label24.Size = new System.Drawing.Size(57, 13);
            this.label24.TabIndex = 36;
            this.label24.Text = "Cond Area";
            //
            // tbCarcCondAreaLeft
            //
            this.tbCarcCondAreaLeft.AcceptsReturn = true;
            this.tbCarcCondAreaLeft.Location = new System.Drawing.Point(147, 42);
            this.tbCarcCondAreaLeft.Name = "tbCarcCondAreaLeft";
            this.tbCarcCondAreaLeft.Size = new System.Drawing.Size(30, 20);
            this.tbCarcCondAreaLeft.TabIndex = 35;
            this.tbCarcCondAreaLeft.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.DoKeyPress);
            this.tbCarcCondAreaLeft.KeyUp += new System.Windows.Forms.KeyEventHandler(this.DoKeyEvents);
            this.tbCarcCondAreaLeft.Leave += new System.EventHandler(this.OnLeave);
            this.tbCarcCondAreaLeft.Validating += new System.ComponentModel.CancelEventHandler(this.textBox_Validating);
            this.tbCarcCondAreaLeft.Validated += new System.EventHandler(this.textBox_Validated);
            //
            // label22
            //
            this.label22.AutoSize = true;
            this.label22.Location = new System.Drawing.Point(89, 18);
            this.label22.Name = "label22";
            this.label22.Size = new System.Drawing.Size(36, 13);
            this.label22.TabIndex = 32;
            this.label22.Text = "Grade";
            //
            // tbCarcGradeLeft
            //
            this.tbCarcGradeLeft.Location = new System.Drawing.Point(147, 15);
            this.tbCarcGradeLeft.Name = "tbCarcGradeLeft";
            this.tbCarcGradeLeft.Size = new System.Drawing.Size(30, 20);
            this.tbCarcGradeLeft.TabIndex = 31;
            this.tbCarcGradeLeft.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.DoKeyPress);
            this.tbCarcGradeLeft.KeyUp += new System.Windows.Forms.KeyEventHandler(this.DoKeyEvents);
            this.tbCarcGradeLeft.Leave += new System.EventHandler(this.OnLeave);
            this.tbCarcGradeLeft.Validating += new System.ComponentModel.CancelEventHandler(this.textBox_Validating);
            this.tbCarcGradeLeft.Validated += new System.EventHandler(this.textBox_Validated);
            //
            // label21
            //
            this.label21.AutoSize = true;
            this.label21.Location = new System.Drawing.Point(4, 72);
            this.label21.Name = "label21";
            this.label21.Size = new System.Drawing.Size(47, 13);
            this.label21.TabIndex = 30;
            this.label21.Text = "Damage";
            //
            // tbCarcDamageLeft
            //
            this.tbCarcDamageLeft.Location = new System.Drawing.Point(56, 69);
            this.tbCarcDamageLeft.Name = "tbCarcDamageLeft";
            this.tbCarcDamageLeft.Size = new System.Drawing.Size(30, 20);
            this.tbCarcDamageLeft.TabIndex = 29;
            this.tbCarcDamageLeft.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.DoKeyPress);
            this.tbCarcDamageLeft.KeyUp += new System.Windows.Forms.KeyEventHandler(this.DoKeyEvents);
            this.tbCarcDamageLeft.Leave += new System.EventHandler(this.OnLeave);
            this.tbCarcDamageLeft.Validating += new System.ComponentModel.CancelEventHandler(this.textBox_Validating);
            this.tbCarcDamageLeft.Validated += new System.EventHandler(this.textBox_Validated);
            //
            // label18
            //
            this.label18.AutoSize = true;
            this.label18.Location = new System.Drawing.Point(4, 46);
            this.label18.Name = "label18";
            this.label18.Size = new System.Drawing.Size(52, 13);
            this.label18.TabIndex = 28;
            this.label18.Text = "Condemn";
            //
            // tbCarcCondemnLeft
            //
            this.tbCarcCondemnLeft.Location = new System.Drawing.Point(56, 42);
            this.tbCarcCondemnLeft.Name = "tbCarcCondemnLeft";
            this.tbCarcCondemnLeft.Size = new System.Drawing.Size(30, 20);
            this.tbCarcCondemnLeft.TabIndex = 27;
            this.tbCarcCondemnLeft.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.DoKeyPress);
            this.tbCarcCondemnLeft.KeyUp += new System.Windows.Forms.KeyEventHandler(this.DoKeyEvents);
            this.tbCarcCondemnLeft.Leave += new System.EventHandler(this.OnLeave);
            this.tbCarcCondemnLeft.Validating += new System.ComponentModel.CancelEventHandler(this.textBox_Validating);
            this.tbCarcCondemnLeft.Validated += new System.EventHandler(this.textBox_Validated);
            //
            // label16
            //
            this.label16.AutoSize = true;
            this.label16.Location = new System.Drawing.Point(4, 18);
            this.label16.Name = "label16";
            this.label16.Size = new System.Drawing.Size(36, 13);
            this.label16.TabIndex = 26;
            this.label16.Text = "Bruise";
            //
            // tbCarcBruiseLeft
            //
            this.tbCarcBruiseLeft.Location = new System.Drawing.Point(56, 15);
            this.tbCarcBruiseLeft.Name = "tbCarcBruiseLeft";
            this.tbCarcBruiseLeft.Size = new System.Drawing.Size(30, 20);
            this.tbCarcBruiseLeft.TabIndex = 25;
            this.tbCarcBruiseLeft.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.DoKeyPress);
            this.tbCarcBruiseLeft.KeyUp += new System.Windows.Forms.KeyEventHandler(this.DoKeyEvents);
            this.tbCarcBruiseLeft.Leave += new System.EventHandler(this.OnLeave);
            this.tbCarcBruiseLeft.Validating += new System.ComponentModel.CancelEventHandler(this.textBox_Validating);
            this.tbCarcBruiseLeft.Validated += new System.EventHandler(this.textBox_Validated);
            //
            // tbFatScoreQual
            //
            this.tbFatScoreQual.Location = new System.Drawing.Point(237, 71);
            this.tbFatScoreQual.Name = "tbFatScoreQual";
            this.tbFatScoreQual.Size = new System.Drawing.Size(30, 20);
            this.tbFatScoreQual.TabIndex = 37;
            this.tbFatScoreQual.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.DoKeyPress);
            this.tbFatScoreQual.KeyUp += new System.Windows.Forms.KeyEventHandler(this.DoKeyEvents);
            this.tbFatScoreQual.Leave += new System.EventHandler(this.OnLeave);
            this.tbFatScoreQual.Validating += new System.ComponentModel.CancelEventHandler(this.textBox_Validating);
            this.tbFatScoreQual.Validated += new System.EventHandler(this.textBox_Validated);
            //
            // label20
            //
            this.label20.AutoSize = true;
            this.label20.Location = new System.Drawing.Point(102, 76);
            this.label20.Name = "label20";
            this.label20.Size = new System.Drawing.Size(96, 13);
            this.label20.TabIndex = 36;
            this.label20.Text = "Fat Score/Qualifier";
            //
            // tbFatScore
            //
            this.tbFatScore.Location = new System.Drawing.Point(200, 71);
            this.tbFatScore.Name = "tbFatScore";
            this.tbFatScore.Size = new System.Drawing.Size(30, 20);
            this.tbFatScore.TabIndex = 35;
            this.tbFatScore.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.DoKeyPress);
            this.tbFatScore.KeyUp += new System.Windows.Forms.KeyEventHandler(this.DoKeyEvents);
            this.tbFatScore.Leave += new System.EventHandler(this.OnLeave);
            this.tbFatScore.Validating += new System.ComponentModel.CancelEventHandler(this.textBox_Validating);
            this.tbFatScore.Validated += new System.EventHandler(this.textBox_Validated);
            //
            // label19
            //
            this.label19.AutoSize = true;
            this.label19.Location = new System.Drawing.Point(10, 76);
            this.label19.Name = "label19";
            this.label19.Size = new System.Drawing.Size(43, 13);
            this.label19.TabIndex = 34;
            this.label19.Text = "Fat MM";
            //
            // tbFatMM
            //
            this.tbFatMM.Location = new System.Drawing.Point(71, 72);
            this.tbFatMM.Name = "tbFatMM";
            this.tbFatMM.Size = new System.Drawing.Size(30, 20);
            this.tbFatMM.TabIndex = 33;
            this.tbFatMM.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.DoKeyPress);
            this.tbFatMM.KeyUp += new System.Windows.Forms.KeyEventHandler(this.DoKeyEvents);
            this.tbFatMM.Leave += new System.EventHandler(this.OnLeave);
            this.tbFatMM.Validating += new System.ComponentModel.CancelEventHandler(this.textBox_Validating);
            this.tbFatMM.Validated += new System.EventHandler(this.textBox_Validated);
            //
            // tbLiveWeightQual
            //
            this.tbLiveWeightQual.AcceptsReturn = true;
            this.tbLiveWeightQual.Location = new System.Drawing.Point(237, 17);
            this.tbLiveWeightQual.Name = "tbLiveWeightQual";
            this.tbLiveWeightQual.Size = new System.Drawing.Size(30, 20);
            this.tbLiveWeightQual.TabIndex = 31;
            this.tbLiveWeightQual.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.DoKeyPress);
            this.tbLiveWeightQual.KeyUp += new System.Windows.Forms.KeyEventHandler(this.DoKeyEvents);
            this.tbLiveWeightQual.Leave += new System.EventHandler(this.OnLeave);
            this.tbLiveWeightQual.Validating += new System.ComponentModel.CancelEventHandler(this.textBox_Validating);
            this.tbLiveWeightQual.Validated += new System.EventHandler(this.textBox_Validated);
            //
            // label17
            //
            this.label17.AutoSize = true;
            this.label17.Location = new System.Drawing.Point(102, 20);
            this.label17.Name = "label17";
            this.label17.Size = new System.Drawing.Size(90, 13);
            this.label17.TabIndex = 30;
            this.label17.Text = "LiveWgt/Qualifier";
            //
            // tbLiveWeight
            //
            this.tbLiveWeight.AcceptsReturn = true;
            this.tbLiveWeight.Location = new System.Drawing.Point(200, 17);
            this.tbLiveWeight.Name = "tbLiveWeight";
            this.tbLiveWeight.Size = new System.Drawing.Size(30, 20);
            this.tbLiveWeight.TabIndex = 29;
            this.tbLiveWeight.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.DoKeyPress);
            this.tbLiveWeight.KeyUp += new System.Windows.Forms.KeyEventHandler(this.DoKeyEvents);
            this.tbLiveWeight.Leave += new System.EventHandler(this.OnLeave);
            this.tbLiveWeight.Validating += new System.ComponentModel.CancelEventHandler(this.textBox_Validating);
            this.tbLiveWeight.Validated += new System.EventHandler(this.textBox_Validated);
            //
            // tbMsclScoreQual
            //
            this.tbMsclScoreQual.Location = new System.Drawing.Point(237, 44);
            this.tbMsclScoreQual.Name = "tbMsclScoreQual";
            this.tbMsclScoreQual.Size = new System.Drawing.Size(30, 20);
            this.tbMsclScoreQual.TabIndex = 27;
            this.tbMsclScoreQual.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.DoKeyPress);
            this.tbMsclScoreQual.KeyUp += new System.Windows.Forms.KeyEventHandler(this.DoKeyEvents);
            this.tbMsclScoreQual.Leave += new System.EventHandler(this.OnLeave);
            this.tbMsclScoreQual.Validating += new System.ComponentModel.CancelEventHandler(this.textBox_Validating);
            this.tbMsclScoreQual.Validated += new System.EventHandler(this.textBox_Validated);
            //
            // label15
            //
            this.label15.AutoSize = true;
            this.label15.Location = new System.Drawing.Point(102, 47);
            this.label15.Name = "label15";
            this.label15.Size = new System.Drawing.Size(93, 13);
            this.label15.TabIndex = 26;
            this.label15.Text = "Mscle Score/Qual";
            //
            // tbCarcMsclScore
            //
            this.tbCarcMsclScore.Location = new System.Drawing.Point(200, 44);
            this.tbCarcMsclScore.Name = "tbCarcMsclScore";
            this.tbCarcMsclScore.Size = new System.Drawing.Size(30, 20);
            this.tbCarcMsclScore.TabIndex = 25;
            this.tbCarcMsclScore.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.DoKeyPress);
            this.tbCarcMsclScore.KeyUp += new System.Windows.Forms.KeyEventHandler(this.DoKeyEvents);
            this.tbCarcMsclScore.Leave += new System.EventHandler(this.OnLeave);
            this.tbCarcMsclScore.Validating += new System.ComponentModel.CancelEventHandler(this.textBox_Validating);
            this.tbCarcMsclScore.Validated += new System.EventHandler(this.textBox_Validated);
            //
            // label8
            //
            this.label8.AutoSize = true;
            this.label8.Location = new System.Drawing.Point(9, 47);
            this.label8.Name = "label8";
            this.label8.Size = new System.Drawing.Size(49, 13);
            this.label8.TabIndex = 20;
            this.label8.Text = "Dentition";
            //
            // tbCarcDent
            //
            this.tbCarcDent.Location = new System.Drawing.Point(71, 44);
            this.tbCarcDent.Name = "tbCarcDent";
            this.tbCarcDent.Size = new System.Drawing.Size(30, 20);
            this.tbCarcDent.TabIndex = 19;
            this.tbCarcDent.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.DoKeyPress);
            this.tbCarcDent.KeyUp += new System.Windows.Forms.KeyEventHandler(this.DoKeyEvents);
            this.tbCarcDent.Leave += new System.EventHandler(this.OnLeave);
            this.tbCarcDent.Validating += new System.ComponentModel.CancelEventHandler(this.textBox_Validating);
            this.tbCarcDent.Validated += new System.EventHandler(this.textBox_Validated);
            //
            // label13
            //
            this.label13.AutoSize = true;
            this.label13.Location = new System.Drawing.Point(9, 20);
            this.label13.Name = "label13";
            this.label13.Size = new System.Drawing.Size(25, 13);
            this.label13.TabIndex = 18;
            this.label13.Text = "Sex";
            //
            // tbCarcSex
            //
            this.tbCarcSex.Location = new System.Drawing.Point(71, 17);
            this.tbCarcSex.Name = "tbCarcSex";
            this.tbCarcSex.Size = new System.Drawing.Size(30, 20);
            this.tbCarcSex.TabIndex = 16;
            this.tbCarcSex.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.DoKeyPress);
            this.tbCarcSex.KeyUp += new System.Windows.Forms.KeyEventHandler(this.DoKeyEvents);
            this.tbCarcSex.Leave += new System.EventHandler(this.OnLeave);
            this.tbCarcSex.Validating += new System.ComponentModel.CancelEventHandler(this.textBox_Validating);
            this.tbCarcSex.Validated += new System.EventHandler(this.textBox_Validated);
            //
            // lbHold
            //
            this.lbHold.AutoSize = true;
            this.lbHold.Location = new System.Drawing.Point(630, 120);
            this.lbHold.Name = "lbHold";
            this.lbHold.Size = new System.Drawing.Size(62, 13);
            this.lbHold.TabIndex = 27;
            this.lbHold.Text = "Hold Status";
            //
            // pbEU
            //
            this.pbEU.Image = ((System.Drawing.Image)(resources.GetObject("pbEU.Image")));
            this.pbEU.Location = new System.Drawing.Point(707, 36);
            this.pbEU.Name = "pbEU";
            this.pbEU.Size = new System.Drawing.Size(90, 72);
            this.pbEU.TabIndex = 26;
            this.pbEU.TabStop = false;
            this.pbEU.Visible = false;
            //
            // lbNewBody
            //
            this.lbNewBody.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Bold);
            this.lbNewBody.Location = new System.Drawing.Point(0, 0);
            this.lbNewBody.Name = "lbNewBody";
            this.lbNewBody.Size = new System.Drawing.Size(100, 23);
            this.lbNewBody.TabIndex = 32;
            this.lbNewBody.Visible = false;
            //
            // gbWeights
            //
            this.gbWeights.Controls.Add(this.pnlWeightRight);
            this.gbWeights.Controls.Add(this.lblWeight);
            this.gbWeights.Controls.Add(this.tbCarcHSCWLeft);
            this.gbWeights.Location = new System.Drawing.Point(242, 113);
            this.gbWeights.Name = "gbWeights";
            this.gbWeights.Size = new System.Drawing.Size(241, 48);
            this.gbWeights.TabIndex = 23;
            this.gbWeights.TabStop = false;
            this.gbWeights.Text = "Weights";
            //
            // pnlWeightRight
            //
            this.pnlWeightRight.Controls.Add(this.tbCarcHSCWRight);
            this.pnlWeightRight.Controls.Add(this.label7);
            this.pnlWeightRight.Location = new System.Drawing.Point(146, 7);
            this.pnlWeightRight.Name = "pnlWeightRight";
            this.pnlWeightRight.Size = new System.Drawing.Size(89, 34);
            this.pnlWeightRight.TabIndex = 18;
            //
            // tbCarcHSCWRight
            //
            this.tbCarcHSCWRight.Location = new System.Drawing.Point(2, 14);
            this.tbCarcHSCWRight.Name = "tbCarcHSCWRight";
            this.tbCarcHSCWRight.Size = new System.Drawing.Size(73, 20);
            this.tbCarcHSCWRight.TabIndex = 17;
            this.tbCarcHSCWRight.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.DoKeyPress);
            this.tbCarcHSCWRight.KeyUp += new System.Windows.Forms.KeyEventHandler(this.DoKeyEvents);
            this.tbCarcHSCWRight.Leave += new System.EventHandler(this.OnLeave);
            this.tbCarcHSCWRight.Validating += new System.ComponentModel.CancelEventHandler(this.textBox_Validating);
            this.tbCarcHSCWRight.Validated += new System.EventHandler(this.textBox_Validated);
            //
            // label7
            //
            this.label7.AutoSize = true;
            this.label7.Location = new System.Drawing.Point(22, 0);
            this.label7.Name = "label7";
            this.label7.Size = new System.Drawing.Size(32, 13);
            this.label7.TabIndex = 14;
            this.label7.Text = "Right";
            //
            // lblWeight
            //
            this.lblWeight.AutoSize = true;
            this.lblWeight.Location = new System.Drawing.Point(90, 7);
            this.lblWeight.Name = "lblWeight";
            this.lblWeight.Size = new System.Drawing.Size(25, 13);
            this.lblWeight.TabIndex = 13;
            this.lblWeight.Text = "Left";
            //
            // tbCarcHSCWLeft
            //
            this.tbCarcHSCWLeft.Location = new System.Drawing.Point(68, 21);
            this.tbCarcHSCWLeft.Name = "tbCarcHSCWLeft";
            this.tbCarcHSCWLeft.Size = new System.Drawing.Size(72, 20);
            this.tbCarcHSCWLeft.TabIndex = 16;
            this.tbCarcHSCWLeft.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.DoKeyPress);
            this.tbCarcHSCWLeft.KeyUp += new System.Windows.Forms.KeyEventHandler(this.DoKeyEvents);
            this.tbCarcHSCWLeft.Leave += new System.EventHandler(this.OnLeave);
            this.tbCarcHSCWLeft.Validating += new System.ComponentModel.CancelEventHandler(this.textBox_Validating);
            this.tbCarcHSCWLeft.Validated += new System.EventHandler(this.textBox_Validated);
            //
            // tbMgmntTag
            //
            this.tbMgmntTag.AcceptsTab = true;
            this.tbMgmntTag.Location = new System.Drawing.Point(587, 88);
            this.tbMgmntTag.MaxLength = 6;
            this.tbMgmntTag.Name = "tbMgmntTag";
            this.tbMgmntTag.Size = new System.Drawing.Size(102, 20);
            this.tbMgmntTag.TabIndex = 15;
            this.tbMgmntTag.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.DoKeyPress);
            this.tbMgmntTag.KeyUp += new System.Windows.Forms.KeyEventHandler(this.DoKeyEvents);
            this.tbMgmntTag.Leave += new System.EventHandler(this.OnLeave);
            this.tbMgmntTag.Validating += new System.ComponentModel.CancelEventHandler(this.textBox_Validating);
            this.tbMgmntTag.Validated += new System.EventHandler(this.textBox_Validated);
            //
            // label2
            //
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(511, 90);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(67, 13);
            this.label2.TabIndex = 21;
            this.label2.Text = "Mngmnt Tag";
            //
            // gbSummary
            //
            this.gbSummary.Controls.Add(this.lbKillDate2);
            this.gbSummary.Controls.Add(this.dtpKillDate);
            this.gbSummary.Controls.Add(this.lBodiesSoFar);
            this.gbSummary.Controls.Add(this.lLastBody);
            this.gbSummary.Controls.Add(this.label11);
            this.gbSummary.Controls.Add(this.label12);
            this.gbSummary.Location = new System.Drawing.Point(9, 11);
            this.gbSummary.Name = "gbSummary";
            this.gbSummary.Size = new System.Drawing.Size(200, 100);
            this.gbSummary.TabIndex = 19;
            this.gbSummary.TabStop = false;
            //
            // lbKillDate2
            //
            this.lbKillDate2.AutoSize = true;
            this.lbKillDate2.Location = new System.Drawing.Point(21, 22);
            this.lbKillDate2.Name = "lbKillDate2";
            this.lbKillDate2.Size = new System.Drawing.Size(46, 13);
            this.lbKillDate2.TabIndex = 3;
            this.lbKillDate2.Text = "Kill Date";
            //
            // dtpKillDate
            //
            this.dtpKillDate.Format = System.Windows.Forms.DateTimePickerFormat.Short;
            this.dtpKillDate.Location = new System.Drawing.Point(105, 16);
            this.dtpKillDate.Name = "dtpKillDate";
            this.dtpKillDate.Size = new System.Drawing.Size(87, 20);
            this.dtpKillDate.TabIndex = 0;
            this.dtpKillDate.ValueChanged += new System.EventHandler(this.dtpKillDate_CloseUp);
            //
            // lBodiesSoFar
            //
            this.lBodiesSoFar.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.lBodiesSoFar.AutoSize = true;
            this.lBodiesSoFar.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lBodiesSoFar.Location = new System.Drawing.Point(102, 48);
            this.lBodiesSoFar.Name = "lBodiesSoFar";
            this.lBodiesSoFar.Size = new System.Drawing.Size(19, 20);
            this.lBodiesSoFar.TabIndex = 5;
            this.lBodiesSoFar.Text = "5";
            //
            // lLastBody
            //
            this.lLastBody.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.lLastBody.AutoSize = true;
            this.lLastBody.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lLastBody.Location = new System.Drawing.Point(102, 69);
            this.lLastBody.Name = "lLastBody";
            this.lLastBody.Size = new System.Drawing.Size(19, 20);
            this.lLastBody.TabIndex = 4;
            this.lLastBody.Text = "5";
            //
            // label11
            //
            this.label11.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.label11.AutoSize = true;
            this.label11.Location = new System.Drawing.Point(21, 50);
            this.label11.Name = "label11";
            this.label11.Size = new System.Drawing.Size(80, 13);
            this.label11.TabIndex = 2;
            this.label11.Text = "Bodies for Date";
            //
            // label12
            //
            this.label12.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.label12.AutoSize = true;
            this.label12.Location = new System.Drawing.Point(21, 72);
            this.label12.Name = "label12";
            this.label12.Size = new System.Drawing.Size(73, 13);
            this.label12.TabIndex = 3;
            this.label12.Text = "Last body No.";
            //
            // lbHoldingsInfo
            //
            this.lbHoldingsInfo.AutoSize = true;
            this.lbHoldingsInfo.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lbHoldingsInfo.Location = new System.Drawing.Point(304, 290);
            this.lbHoldingsInfo.Name = "lbHoldingsInfo";
            this.lbHoldingsInfo.Size = new System.Drawing.Size(176, 20);
            this.lbHoldingsInfo.TabIndex = 18;
            this.lbHoldingsInfo.Text = "Holdings Information";
            //
            // tbNVD
            //
            this.tbNVD.Location = new System.Drawing.Point(587, 32);
            this.tbNVD.MaxLength = 15;
            this.tbNVD.Name = "tbNVD";
            this.tbNVD.Size = new System.Drawing.Size(102, 20);
            this.tbNVD.TabIndex = 13;
            this.tbNVD.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.DoKeyPress);
            this.tbNVD.KeyUp += new System.Windows.Forms.KeyEventHandler(this.DoKeyEvents);
            this.tbNVD.Leave += new System.EventHandler(this.OnLeave);
            this.tbNVD.Validating += new System.ComponentModel.CancelEventHandler(this.textBox_Validating);
            this.tbNVD.Validated += new System.EventHandler(this.textBox_Validated);
            //
            // label9
            //
            this.label9.AutoSize = true;
            this.label9.Location = new System.Drawing.Point(511, 36);
            this.label9.Name = "label9";
            this.label9.Size = new System.Drawing.Size(69, 13);
            this.label9.TabIndex = 16;
            this.label9.Text = "NVD/Waybill";
            //
            // tbUploadFlag
            //
            this.tbUploadFlag.Enabled = false;
            this.tbUploadFlag.Location = new System.Drawing.Point(587, 117);
            this.tbUploadFlag.Name = "tbUploadFlag";
            this.tbUploadFlag.ReadOnly = true;
            this.tbUploadFlag.Size = new System.Drawing.Size(37, 20);
            this.tbUploadFlag.TabIndex = 0;
            this.tbUploadFlag.Enter += new System.EventHandler(this.tbUploadFlag_Enter);
            this.tbUploadFlag.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.DoKeyPress);
            this.tbUploadFlag.KeyUp += new System.Windows.Forms.KeyEventHandler(this.DoKeyEvents);
            this.tbUploadFlag.Leave += new System.EventHandler(this.OnLeave);
            this.tbUploadFlag.MouseUp += new System.Windows.Forms.MouseEventHandler(this.tbUploadFlag_MouseUp);
            this.tbUploadFlag.Validating += new System.ComponentModel.CancelEventHandler(this.textBox_Validating);
            this.tbUploadFlag.Validated += new System.EventHandler(this.textBox_Validated);
            //
            // lbSent
            //
            this.lbSent.AutoSize = true;
            this.lbSent.Location = new System.Drawing.Point(511, 119);
            this.lbSent.Name = "lbSent";
            this.lbSent.Size = new System.Drawing.Size(29, 13);
            this.lbSent.TabIndex = 14;
            this.lbSent.Text = "Sent";
            //
            // tbPIC
            //
            this.tbPIC.Location = new System.Drawing.Point(587, 60);
            this.tbPIC.MaxLength = 8;
            this.tbPIC.Name = "tbPIC";
            this.tbPIC.Size = new System.Drawing.Size(102, 20);
            this.tbPIC.TabIndex = 14;
            this.tbPIC.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.DoKeyPress);
            this.tbPIC.KeyUp += new System.Windows.Forms.KeyEventHandler(this.DoKeyEvents);
            this.tbPIC.Leave += new System.EventHandler(this.OnLeave);
            this.tbPIC.Validating += new System.ComponentModel.CancelEventHandler(this.textBox_Validating);
            this.tbPIC.Validated += new System.EventHandler(this.textBox_Validated);
            //
            // tbNLISIdentity
            //
            this.tbNLISIdentity.Location = new System.Drawing.Point(308, 86);
            this.tbNLISIdentity.MaxLength = 16;
            this.tbNLISIdentity.Name = "tbNLISIdentity";
            this.tbNLISIdentity.Size = new System.Drawing.Size(171, 20);
            this.tbNLISIdentity.TabIndex = 12;
            this.tbNLISIdentity.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.DoKeyPress);
            this.tbNLISIdentity.KeyUp += new System.Windows.Forms.KeyEventHandler(this.DoKeyEvents);
            this.tbNLISIdentity.Validating += new System.ComponentModel.CancelEventHandler(this.textBox_Validating);
            this.tbNLISIdentity.Validated += new System.EventHandler(this.textBox_Validated);
            //
            // tbRFIdentity
            //
            this.tbRFIdentity.Location = new System.Drawing.Point(308, 58);
            this.tbRFIdentity.MaxLength = 16;
            this.tbRFIdentity.Name = "tbRFIdentity";
            this.tbRFIdentity.Size = new System.Drawing.Size(171, 20);
            this.tbRFIdentity.TabIndex = 11;
            this.tbRFIdentity.TextChanged += new System.EventHandler(this.tbRFID_TextChanged);
            this.tbRFIdentity.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.DoKeyPress);
            this.tbRFIdentity.KeyUp += new System.Windows.Forms.KeyEventHandler(this.DoKeyEvents);
            this.tbRFIdentity.Validating += new System.ComponentModel.CancelEventHandler(this.textBox_Validating);
            this.tbRFIdentity.Validated += new System.EventHandler(this.textBox_Validated);
            //
            // tbBodyNumber
            //
            this.tbBodyNumber.Location = new System.Drawing.Point(308, 30);
            this.tbBodyNumber.Name = "tbBodyNumber";
            this.tbBodyNumber.Size = new System.Drawing.Size(74, 20);
            this.tbBodyNumber.TabIndex = 10;
            this.tbBodyNumber.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.DoKeyPress);
            this.tbBodyNumber.KeyUp += new System.Windows.Forms.KeyEventHandler(this.DoKeyEvents);
            this.tbBodyNumber.Leave += new System.EventHandler(this.OnLeave);
            this.tbBodyNumber.Validating += new System.ComponentModel.CancelEventHandler(this.textBox_Validating);
            this.tbBodyNumber.Validated += new System.EventHandler(this.textBox_Validated);
            //
            // label5
            //
            this.label5.AutoSize = true;
            this.label5.Location = new System.Drawing.Point(511, 62);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(24, 13);
            this.label5.TabIndex = 9;
            this.label5.Text = "PIC";
            //
            // label4
            //
            this.label4.AutoSize = true;
            this.label4.Location = new System.Drawing.Point(247, 88);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(45, 13);
            this.label4.TabIndex = 8;
            this.label4.Text = "NLIS ID";
            //
            // label3
            //
            this.label3.AutoSize = true;
            this.label3.Location = new System.Drawing.Point(247, 60);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(32, 13);
            this.label3.TabIndex = 7;
            this.label3.Text = "RFID";
            //
            // label1
            //
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(247, 33);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(31, 13);
            this.label1.TabIndex = 6;
            this.label1.Text = "Body";
            //
            // indexKeyDataGridViewTextBoxColumn
            //
            this.indexKeyDataGridViewTextBoxColumn.DataPropertyName = "IndexKey";
            this.indexKeyDataGridViewTextBoxColumn.HeaderText = "IndexKey";
            this.indexKeyDataGridViewTextBoxColumn.MaxInputLength = 25;
            this.indexKeyDataGridViewTextBoxColumn.Name = "indexKeyDataGridViewTextBoxColumn";
            this.indexKeyDataGridViewTextBoxColumn.Visible = false;
            //
            // bodyNumberDataGridViewTextBoxColumn
            //
            this.bodyNumberDataGridViewTextBoxColumn.DataPropertyName = "BodyNumber";
            dataGridViewCellStyle4.Format = "N0";
            dataGridViewCellStyle4.NullValue = "0";
            this.bodyNumberDataGridViewTextBoxColumn.DefaultCellStyle = dataGridViewCellStyle4;
            this.bodyNumberDataGridViewTextBoxColumn.HeaderText = "Body";
            this.bodyNumberDataGridViewTextBoxColumn.MaxInputLength = 9;
            this.bodyNumberDataGridViewTextBoxColumn.Name = "bodyNumberDataGridViewTextBoxColumn";
            this.bodyNumberDataGridViewTextBoxColumn.ReadOnly = true;
            this.bodyNumberDataGridViewTextBoxColumn.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.Programmatic;
            //
            // BodyNumberSort
            //
            this.BodyNumberSort.DataPropertyName = "BodyNumberSort";
            this.BodyNumberSort.HeaderText = "BodyNumberSort";
            this.BodyNumberSort.MinimumWidth = 2;
            this.BodyNumberSort.Name = "BodyNumberSort";
            this.BodyNumberSort.ReadOnly = true;
            this.BodyNumberSort.Visible = false;
            this.BodyNumberSort.Width = 2;
            //
            // killDateDataGridViewTextBoxColumn
            //
            this.killDateDataGridViewTextBoxColumn.DataPropertyName = "KillDate";
            this.killDateDataGridViewTextBoxColumn.HeaderText = "Date";
            this.killDateDataGridViewTextBoxColumn.MaxInputLength = 10;
            this.killDateDataGridViewTextBoxColumn.Name = "killDateDataGridViewTextBoxColumn";
            this.killDateDataGridViewTextBoxColumn.ReadOnly = true;
            //
            // rFIdentityDataGridViewTextBoxColumn
            //
            this.rFIdentityDataGridViewTextBoxColumn.DataPropertyName = "RFIdentity";
            this.rFIdentityDataGridViewTextBoxColumn.HeaderText = "RFID";
            this.rFIdentityDataGridViewTextBoxColumn.MaxInputLength = 16;
            this.rFIdentityDataGridViewTextBoxColumn.Name = "rFIdentityDataGridViewTextBoxColumn";
            //
            // nLISIdentityDataGridViewTextBoxColumn
            //
            this.nLISIdentityDataGridViewTextBoxColumn.DataPropertyName = "NLISIdentity";
            this.nLISIdentityDataGridViewTextBoxColumn.HeaderText = "NLISID";
            this.nLISIdentityDataGridViewTextBoxColumn.MaxInputLength = 16;
            this.nLISIdentityDataGridViewTextBoxColumn.Name = "nLISIdentityDataGridViewTextBoxColumn";
            //
            // pICDataGridViewTextBoxColumn
            //
            this.pICDataGridViewTextBoxColumn.DataPropertyName = "PIC";
            this.pICDataGridViewTextBoxColumn.HeaderText = "PIC";
            this.pICDataGridViewTextBoxColumn.MaxInputLength = 10;
            this.pICDataGridViewTextBoxColumn.Name = "pICDataGridViewTextBoxColumn";
            //
            // carcHSCWLeftDataGridViewTextBoxColumn
            //
            this.carcHSCWLeftDataGridViewTextBoxColumn.DataPropertyName = "CarcHSCWLeft";
            this.carcHSCWLeftDataGridViewTextBoxColumn.HeaderText = "HSCW L";
            this.carcHSCWLeftDataGridViewTextBoxColumn.MaxInputLength = 7;
            this.carcHSCWLeftDataGridViewTextBoxColumn.Name = "carcHSCWLeftDataGridViewTextBoxColumn";
            //
            // carcHSCWRightDataGridViewTextBoxColumn
            //
            this.carcHSCWRightDataGridViewTextBoxColumn.DataPropertyName = "CarcHSCWRight";
            this.carcHSCWRightDataGridViewTextBoxColumn.HeaderText = "HSCW R";
            this.carcHSCWRightDataGridViewTextBoxColumn.MaxInputLength = 7;
            this.carcHSCWRightDataGridViewTextBoxColumn.Name = "carcHSCWRightDataGridViewTextBoxColumn";
            //
            // exceptionsDataGridViewTextBoxColumn
            //
            this.exceptionsDataGridViewTextBoxColumn.DataPropertyName = "Exceptions";
            this.exceptionsDataGridViewTextBoxColumn.HeaderText = "Exceptions";
            this.exceptionsDataGridViewTextBoxColumn.MaxInputLength = 255;
            this.exceptionsDataGridViewTextBoxColumn.Name = "exceptionsDataGridViewTextBoxColumn";
            //
            // uploadFlagDataGridViewTextBoxColumn
            //
            this.uploadFlagDataGridViewTextBoxColumn.DataPropertyName = "UploadFlag";
            this.uploadFlagDataGridViewTextBoxColumn.FalseValue = "N";
            this.uploadFlagDataGridViewTextBoxColumn.HeaderText = "Uploaded";
            this.uploadFlagDataGridViewTextBoxColumn.IndeterminateValue = "";
            this.uploadFlagDataGridViewTextBoxColumn.Name = "uploadFlagDataGridViewTextBoxColumn";
            this.uploadFlagDataGridViewTextBoxColumn.Resizable = System.Windows.Forms.DataGridViewTriState.True;
            this.uploadFlagDataGridViewTextBoxColumn.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.Automatic;
            this.uploadFlagDataGridViewTextBoxColumn.TrueValue = "X";
            //
            // nVDDataGridViewTextBoxColumn
            //
            this.nVDDataGridViewTextBoxColumn.DataPropertyName = "NVD";
            this.nVDDataGridViewTextBoxColumn.HeaderText = "NVD";
            this.nVDDataGridViewTextBoxColumn.MaxInputLength = 255;
            this.nVDDataGridViewTextBoxColumn.Name = "nVDDataGridViewTextBoxColumn";
            //
            // mgmntTagDataGridViewTextBoxColumn
            //
            this.mgmntTagDataGridViewTextBoxColumn.DataPropertyName = "MgmntTag";
            this.mgmntTagDataGridViewTextBoxColumn.HeaderText = "Mgmt. Tag";
            this.mgmntTagDataGridViewTextBoxColumn.MaxInputLength = 6;
            this.mgmntTagDataGridViewTextBoxColumn.Name = "mgmntTagDataGridViewTextBoxColumn";
            //
            // holdDataGridViewTextBoxColumn
            //
            this.holdDataGridViewTextBoxColumn.DataPropertyName = "Hold";
            this.holdDataGridViewTextBoxColumn.HeaderText = "Hold";
            this.holdDataGridViewTextBoxColumn.MaxInputLength = 255;
            this.holdDataGridViewTextBoxColumn.Name = "holdDataGridViewTextBoxColumn";
            //
            // targetMarketDataGridViewTextBoxColumn
            //
            this.targetMarketDataGridViewTextBoxColumn.DataPropertyName = "TargetMarket";
            this.targetMarketDataGridViewTextBoxColumn.HeaderText = "TargetMarket";
            this.targetMarketDataGridViewTextBoxColumn.MaxInputLength = 4;
            this.targetMarketDataGridViewTextBoxColumn.Name = "targetMarketDataGridViewTextBoxColumn";
            //
            // operatorDataGridViewTextBoxColumn
            //
            this.operatorDataGridViewTextBoxColumn.DataPropertyName = "Operator";
            this.operatorDataGridViewTextBoxColumn.HeaderText = "Operator";
            this.operatorDataGridViewTextBoxColumn.MaxInputLength = 4;
            this.operatorDataGridViewTextBoxColumn.Name = "operatorDataGridViewTextBoxColumn";
            //
            // carcSexDataGridViewTextBoxColumn
            //
            this.carcSexDataGridViewTextBoxColumn.DataPropertyName = "CarcSex";
            this.carcSexDataGridViewTextBoxColumn.HeaderText = "Sex";
            this.carcSexDataGridViewTextBoxColumn.MaxInputLength = 3;
            this.carcSexDataGridViewTextBoxColumn.Name = "carcSexDataGridViewTextBoxColumn";
            //
            // carcDentDataGridViewTextBoxColumn
            //
            this.carcDentDataGridViewTextBoxColumn.DataPropertyName = "CarcDent";
            this.carcDentDataGridViewTextBoxColumn.HeaderText = "Dent";
            this.carcDentDataGridViewTextBoxColumn.MaxInputLength = 3;
            this.carcDentDataGridViewTextBoxColumn.Name = "carcDentDataGridViewTextBoxColumn";
            //
            // speciesDataGridViewTextBoxColumn
            //
            this.speciesDataGridViewTextBoxColumn.DataPropertyName = "Species";
            this.speciesDataGridViewTextBoxColumn.HeaderText = "Species";
            this.speciesDataGridViewTextBoxColumn.MaxInputLength = 5;
            this.speciesDataGridViewTextBoxColumn.Name = "speciesDataGridViewTextBoxColumn";
            //
            // liveWeightDataGridViewTextBoxColumn
            //
            this.liveWeightDataGridViewTextBoxColumn.DataPropertyName = "LiveWeight";
            this.liveWeightDataGridViewTextBoxColumn.HeaderText = "LiveWeight";
            this.liveWeightDataGridViewTextBoxColumn.MaxInputLength = 9;
            this.liveWeightDataGridViewTextBoxColumn.Name = "liveWeightDataGridViewTextBoxColumn";
            //
            // liveWeightQualDataGridViewTextBoxColumn
            //
            this.liveWeightQualDataGridViewTextBoxColumn.DataPropertyName = "LiveWeightQual";
            this.liveWeightQualDataGridViewTextBoxColumn.HeaderText = "LiveWeightQual";
            this.liveWeightQualDataGridViewTextBoxColumn.MaxInputLength = 3;
            this.liveWeightQualDataGridViewTextBoxColumn.Name = "liveWeightQualDataGridViewTextBoxColumn";
            //
            // carcMsclScoreDataGridViewTextBoxColumn
            //
            this.carcMsclScoreDataGridViewTextBoxColumn.DataPropertyName = "CarcMsclScore";
            this.carcMsclScoreDataGridViewTextBoxColumn.HeaderText = "Mscl Score";
            this.carcMsclScoreDataGridViewTextBoxColumn.MaxInputLength = 3;
            this.carcMsclScoreDataGridViewTextBoxColumn.Name = "carcMsclScoreDataGridViewTextBoxColumn";
            //
            // msclScoreQualDataGridViewTextBoxColumn
            //
            this.msclScoreQualDataGridViewTextBoxColumn.DataPropertyName = "MsclScoreQual";
            this.msclScoreQualDataGridViewTextBoxColumn.HeaderText = "Mscl Score Qual";
            this.msclScoreQualDataGridViewTextBoxColumn.MaxInputLength = 3;
            this.msclScoreQualDataGridViewTextBoxColumn.Name = "msclScoreQualDataGridViewTextBoxColumn";
            //
            // procChainDataGridViewTextBoxColumn
            //
            this.procChainDataGridViewTextBoxColumn.DataPropertyName = "ProcChain";
            this.procChainDataGridViewTextBoxColumn.HeaderText = "ProcChain";
            this.procChainDataGridViewTextBoxColumn.MaxInputLength = 2;
            this.procChainDataGridViewTextBoxColumn.Name = "procChainDataGridViewTextBoxColumn";
            this.procChainDataGridViewTextBoxColumn.Visible = false;
            //
            // fatMMDataGridViewTextBoxColumn
            //
            this.fatMMDataGridViewTextBoxColumn.DataPropertyName = "FatMM";
            this.fatMMDataGridViewTextBoxColumn.HeaderText = "FatMM";
            this.fatMMDataGridViewTextBoxColumn.MaxInputLength = 4;
            this.fatMMDataGridViewTextBoxColumn.Name = "fatMMDataGridViewTextBoxColumn";
            //
            // buttShapeDataGridViewTextBoxColumn
            //
            this.buttShapeDataGridViewTextBoxColumn.DataPropertyName = "ButtShape";
            this.buttShapeDataGridViewTextBoxColumn.HeaderText = "ButtShape";
            this.buttShapeDataGridViewTextBoxColumn.MaxInputLength = 15;
            this.buttShapeDataGridViewTextBoxColumn.Name = "buttShapeDataGridViewTextBoxColumn";
            //
            // fatScoreDataGridViewTextBoxColumn
            //
            this.fatScoreDataGridViewTextBoxColumn.DataPropertyName = "FatScore";
            this.fatScoreDataGridViewTextBoxColumn.HeaderText = "Fat Score";
            this.fatScoreDataGridViewTextBoxColumn.MaxInputLength = 3;
            this.fatScoreDataGridViewTextBoxColumn.Name = "fatScoreDataGridViewTextBoxColumn";
            //
            // fatScoreQualDataGridViewTextBoxColumn
            //
            this.fatScoreQualDataGridViewTextBoxColumn.DataPropertyName = "FatScoreQual";
            this.fatScoreQualDataGridViewTextBoxColumn.HeaderText = "Fat Score Qual";
            this.fatScoreQualDataGridViewTextBoxColumn.MaxInputLength = 3;
            this.fatScoreQualDataGridViewTextBoxColumn.Name = "fatScoreQualDataGridViewTextBoxColumn";
            //
            // killTimeDataGridViewTextBoxColumn
            //
            this.killTimeDataGridViewTextBoxColumn.DataPropertyName = "KillTime";
            this.killTimeDataGridViewTextBoxColumn.HeaderText = "KillTime";
            this.killTimeDataGridViewTextBoxColumn.MaxInputLength = 6;
            this.killTimeDataGridViewTextBoxColumn.Name = "killTimeDataGridViewTextBoxColumn";
            this.killTimeDataGridViewTextBoxColumn.Visible = false;
            //
            // carcBruiseLeftDataGridViewTextBoxColumn
            //
            this.carcBruiseLeftDataGridViewTextBoxColumn.DataPropertyName = "CarcBruiseLeft";
            this.carcBruiseLeftDataGridViewTextBoxColumn.HeaderText = "Bruise L";
            this.carcBruiseLeftDataGridViewTextBoxColumn.MaxInputLength = 7;
            this.carcBruiseLeftDataGridViewTextBoxColumn.Name = "carcBruiseLeftDataGridViewTextBoxColumn";
            //
            // carcBruiseRightDataGridViewTextBoxColumn
            //
            this.carcBruiseRightDataGridViewTextBoxColumn.DataPropertyName = "CarcBruiseRight";
            this.carcBruiseRightDataGridViewTextBoxColumn.HeaderText = "Bruise R";
            this.carcBruiseRightDataGridViewTextBoxColumn.MaxInputLength = 7;
            this.carcBruiseRightDataGridViewTextBoxColumn.Name = "carcBruiseRightDataGridViewTextBoxColumn";
            //
            // qualFatSiteDataGridViewTextBoxColumn
            //
            this.qualFatSiteDataGridViewTextBoxColumn.DataPropertyName = "QualFatSite";
            this.qualFatSiteDataGridViewTextBoxColumn.HeaderText = "Qual Fat Site";
            this.qualFatSiteDataGridViewTextBoxColumn.MaxInputLength = 3;
            this.qualFatSiteDataGridViewTextBoxColumn.Name = "qualFatSiteDataGridViewTextBoxColumn";
            //
            // carcCategoryLeftDataGridViewTextBoxColumn
            //
            this.carcCategoryLeftDataGridViewTextBoxColumn.DataPropertyName = "CarcCategoryLeft";
            this.carcCategoryLeftDataGridViewTextBoxColumn.HeaderText = "CarcCategoryLeft";
            this.carcCategoryLeftDataGridViewTextBoxColumn.MaxInputLength = 3;
            this.carcCategoryLeftDataGridViewTextBoxColumn.Name = "carcCategoryLeftDataGridViewTextBoxColumn";
            this.carcCategoryLeftDataGridViewTextBoxColumn.Visible = false;
            //
            // carcCategoryRightDataGridViewTextBoxColumn
            //
            this.carcCategoryRightDataGridViewTextBoxColumn.DataPropertyName = "CarcCategoryRight";
            this.carcCategoryRightDataGridViewTextBoxColumn.HeaderText = "CarcCategoryRight";
            this.carcCategoryRightDataGridViewTextBoxColumn.MaxInputLength = 3;
            this.carcCategoryRightDataGridViewTextBoxColumn.Name = "carcCategoryRightDataGridViewTextBoxColumn";
            this.carcCategoryRightDataGridViewTextBoxColumn.Visible = false;
            //
            // carcCondemnLeftDataGridViewTextBoxColumn
            //
            this.carcCondemnLeftDataGridViewTextBoxColumn.DataPropertyName = "CarcCondemnLeft";
            this.carcCondemnLeftDataGridViewTextBoxColumn.HeaderText = "Condemn L";
            this.carcCondemnLeftDataGridViewTextBoxColumn.MaxInputLength = 3;
            this.carcCondemnLeftDataGridViewTextBoxColumn.Name = "carcCondemnLeftDataGridViewTextBoxColumn";
            //
            // carcCondemnRightDataGridViewTextBoxColumn
            //
            this.carcCondemnRightDataGridViewTextBoxColumn.DataPropertyName = "CarcCondemnRight";
            this.carcCondemnRightDataGridViewTextBoxColumn.HeaderText = "Condemn R";
            this.carcCondemnRightDataGridViewTextBoxColumn.MaxInputLength = 3;
            this.carcCondemnRightDataGridViewTextBoxColumn.Name = "carcCondemnRightDataGridViewTextBoxColumn";
            //
            // carcCondAreaLeftDataGridViewTextBoxColumn
            //
            this.carcCondAreaLeftDataGridViewTextBoxColumn.DataPropertyName = "CarcCondAreaLeft";
            this.carcCondAreaLeftDataGridViewTextBoxColumn.HeaderText = "Cond Area L";
            this.carcCondAreaLeftDataGridViewTextBoxColumn.MaxInputLength = 5;
            this.carcCondAreaLeftDataGridViewTextBoxColumn.Name = "carcCondAreaLeftDataGridViewTextBoxColumn";
            //
            // carcCondAreaRightDataGridViewTextBoxColumn
            //
            this.carcCondAreaRightDataGridViewTextBoxColumn.DataPropertyName = "CarcCondAreaRight";
            this.carcCondAreaRightDataGridViewTextBoxColumn.HeaderText = "Cond Area R";
            this.carcCondAreaRightDataGridViewTextBoxColumn.MaxInputLength = 5;
            this.carcCondAreaRightDataGridViewTextBoxColumn.Name = "carcCondAreaRightDataGridViewTextBoxColumn";
            //
            // carcDamageLeftDataGridViewTextBoxColumn
            //
            this.carcDamageLeftDataGridViewTextBoxColumn.DataPropertyName = "CarcDamageLeft";
            this.carcDamageLeftDataGridViewTextBoxColumn.HeaderText = "Damage L";
            this.carcDamageLeftDataGridViewTextBoxColumn.MaxInputLength = 3;
            this.carcDamageLeftDataGridViewTextBoxColumn.Name = "carcDamageLeftDataGridViewTextBoxColumn";
            //
            // carcDamageRightDataGridViewTextBoxColumn
            //
            this.carcDamageRightDataGridViewTextBoxColumn.DataPropertyName = "CarcDamageRight";
            this.carcDamageRightDataGridViewTextBoxColumn.HeaderText = "Damage R";
            this.carcDamageRightDataGridViewTextBoxColumn.MaxInputLength = 3;
            this.carcDamageRightDataGridViewTextBoxColumn.Name = "carcDamageRightDataGridViewTextBoxColumn";
            //
            // carcGradeLeftDataGridViewTextBoxColumn
            //
            this.carcGradeLeftDataGridViewTextBoxColumn.DataPropertyName = "CarcGradeLeft";
            this.carcGradeLeftDataGridViewTextBoxColumn.HeaderText = "Grade L";
            this.carcGradeLeftDataGridViewTextBoxColumn.MaxInputLength = 3;
            this.carcGradeLeftDataGridViewTextBoxColumn.Name = "carcGradeLeftDataGridViewTextBoxColumn";
            //
            // carcGradeRightDataGridViewTextBoxColumn
            //
            this.carcGradeRightDataGridViewTextBoxColumn.DataPropertyName = "CarcGradeRight";
            this.carcGradeRightDataGridViewTextBoxColumn.HeaderText = "Grade R";
            this.carcGradeRightDataGridViewTextBoxColumn.MaxInputLength = 3;
            this.carcGradeRightDataGridViewTextBoxColumn.Name = "carcGradeRightDataGridViewTextBoxColumn";
            //
            // lotNumberDataGridViewTextBoxColumn
            //
            this.lotNumberDataGridViewTextBoxColumn.DataPropertyName = "LotNumber";
            this.lotNumberDataGridViewTextBoxColumn.HeaderText = "LotNumber";
            this.lotNumberDataGridViewTextBoxColumn.MaxInputLength = 15;
            this.lotNumberDataGridViewTextBoxColumn.Name = "lotNumberDataGridViewTextBoxColumn";
            this.lotNumberDataGridViewTextBoxColumn.Visible = false;
            //
            // valClientDataGridViewTextBoxColumn
            //
            this.valClientDataGridViewTextBoxColumn.DataPropertyName = "ValClient";
            this.valClientDataGridViewTextBoxColumn.HeaderText = "ValClient";
            this.valClientDataGridViewTextBoxColumn.MaxInputLength = 255;
            this.valClientDataGridViewTextBoxColumn.Name = "valClientDataGridViewTextBoxColumn";
            this.valClientDataGridViewTextBoxColumn.Visible = false;
            //
            // valServerDataGridViewTextBoxColumn
            //
            this.valServerDataGridViewTextBoxColumn.DataPropertyName = "ValServer";
            this.valServerDataGridViewTextBoxColumn.HeaderText = "ValServer";
            this.valServerDataGridViewTextBoxColumn.MaxInputLength = 255;
            this.valServerDataGridViewTextBoxColumn.Name = "valServerDataGridViewTextBoxColumn";
            this.valServerDataGridViewTextBoxColumn.Visible = false;
            //
            // valErrorsPresentDataGridViewTextBoxColumn
            //
            this.valErrorsPresentDataGridViewTextBoxColumn.DataPropertyName = "ValErrorsPresent";
            this.valErrorsPresentDataGridViewTextBoxColumn.HeaderText = "ValErrorsPresent";
            this.valErrorsPresentDataGridViewTextBoxColumn.MaxInputLength = 1;
            this.valErrorsPresentDataGridViewTextBoxColumn.Name = "valErrorsPresentDataGridViewTextBoxColumn";
            this.valErrorsPresentDataGridViewTextBoxColumn.Visible = false;
            //
            // valWarningsPresentDataGridViewTextBoxColumn
            //
            this.valWarningsPresentDataGridViewTextBoxColumn.DataPropertyName = "ValWarningsPresent";
            this.valWarningsPresentDataGridViewTextBoxColumn.HeaderText = "ValWarningsPresent";
            this.valWarningsPresentDataGridViewTextBoxColumn.MaxInputLength = 1;
            this.valWarningsPresentDataGridViewTextBoxColumn.Name = "valWarningsPresentDataGridViewTextBoxColumn";
            this.valWarningsPresentDataGridViewTextBoxColumn.Visible = false;
            //
            // uploadDateDataGridViewTextBoxColumn
            //
            this.uploadDateDataGridViewTextBoxColumn.DataPropertyName = "UploadDate";
            this.uploadDateDataGridViewTextBoxColumn.HeaderText = "UploadDate";
            this.uploadDateDataGridViewTextBoxColumn.MaxInputLength = 255;
            this.uploadDateDataGridViewTextBoxColumn.Name = "uploadDateDataGridViewTextBoxColumn";
            this.uploadDateDataGridViewTextBoxColumn.Visible = false;
            //
            // uploadIDDataGridViewTextBoxColumn
            //
            this.uploadIDDataGridViewTextBoxColumn.DataPropertyName = "UploadID";
            this.uploadIDDataGridViewTextBoxColumn.HeaderText = "UploadID";
            this.uploadIDDataGridViewTextBoxColumn.MaxInputLength = 255;
            this.uploadIDDataGridViewTextBoxColumn.Name = "uploadIDDataGridViewTextBoxColumn";
            this.uploadIDDataGridViewTextBoxColumn.Visible = false;
            //
            // KillEntryDlg
            //
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.ClientSize = new System.Drawing.Size(981, 671);
            this.Controls.Add(this.panel1);
            this.Controls.Add(this.gbKillDetails);
            this.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.KeyPreview = true;
            this.Name = "KillEntryDlg";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Manage Kill Details";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.KillEntryDlg_FormClosing);
            this.Shown += new System.EventHandler(this.KillEntryDlg_Shown);
            this.VisibleChanged += new System.EventHandler(this.KillEntryDlg_VisibleChanged);
            this.Validated += new System.EventHandler(this.textBox_Validated);
            this.cmMenu.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.uploadBindingSource)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.bodies)).EndInit();
            this.panel1.ResumeLayout(false);
            this.grp.ResumeLayout(false);
            this.gbKillDetails.ResumeLayout(false);
            this.gbKillDetails.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dgKillData)).EndInit();
            this.gbExtendedKill.ResumeLayout(false);
            this.gbExtendedKill.PerformLayout();
            this.groupBox2.ResumeLayout(false);
            this.groupBox2.PerformLayout();
            this.groupBox1.ResumeLayout(false);
            this.groupBox1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pbEU)).EndInit();
            this.gbWeights.ResumeLayout(false);
            this.gbWeights.PerformLayout();
            this.pnlWeightRight.ResumeLayout(false);
            this.pnlWeightRight.PerformLayout();
            this.gbSummary.ResumeLayout(false);
            this.gbSummary.PerformLayout();
            this.ResumeLayout(false);

        }
    }
}
