/*
 * Runs scheduled work while the user waits in a sleep dialog: a background thread started in the
 * constructor loops once a second, running the scheduled kill upload and the holdings refresh when
 * each falls due and otherwise showing a countdown in the lower label. The worker and the form
 * share _threadOK, which ends the loop, and _threadBusy, which marks a transfer in progress. A
 * failed transfer clears _threadOK and posts the Resume click to close the dialog; closing clears
 * _threadOK and waits for the thread to finish.
 */
using System;
using System.Windows.Forms;
using System.Threading;
using Net.Common;

namespace NLISConnect
{
    public partial class SleepDlg : NLISConnect.Common.BaseForm
    {
        Thread _sleepThread;
        ManualResetEvent _quit;
        UserSettings _settings = UserSettings.Instance;
        MainForm _main = null;
        bool _threadBusy = false;
        bool _threadOK = true;
        DateTime _uploadFrom = DateTime.Now;   // the scheduled upload is due at its first time from here

        public delegate void SetTextCallback(string Text);

        public SleepDlg()
        {
            InitializeComponent();
            Net.Common.ColourControl.SetControlColours(this);
            this.lbInfo1.Text = "You are now in Sleep Mode. This will enable NLIS Connect\nto perform any scheduled tasks you have created";
            this.lbInfo2.Text = "";

            _quit = new ManualResetEvent(false);
            _sleepThread = new Thread(SleepTask);
            _sleepThread.Start();
        }

        public void SetMain(MainForm Form)
        {
            _main = Form;
        }

        public void SleepTask()
        {
            while (_threadOK)
            {
                string info = "";
                DateTime now;
                DateTime then;
                TimeSpan span;
                if (_settings.CurrentSettings.ScheduleUpload)
                {
                    now = DateTime.Now;
                    // The scheduled time is pushed a day ahead when it lies before _uploadFrom;
                    // for example, with _uploadFrom at 09:00 and an 08:00 setting, the target
                    // becomes 08:00 the next day.
                    then = Convert.ToDateTime(_settings.CurrentSettings.ScheduledUploadTime);
                    if (then < _uploadFrom) then = then.AddDays(1);
                    span = then - now;
                    // Due once every component of the remaining span is zero or negative, that is
                    // when the target time has been reached or passed.
                    if (span.Hours <= 0 && span.Minutes <= 0 && span.Seconds <= 0)
                    {
                        info += "Uploading Kill";
                        ShowMessage(info);
                        KillManager km = new KillManager();
                        _threadBusy = true;
                        bool result = km.Upload();
                        _threadBusy = false;
                        // Moving _uploadFrom one second past the target makes the next pass push
                        // the same time to the following day, so one upload runs per day.
                        _uploadFrom = then.AddSeconds(1);
                        if (!result)
                        {
                            _threadOK = false;
                            // On failure the Resume click is posted to the UI thread to close the
                            // dialog; continue then re-tests _threadOK, which ends the loop.
                            BeginInvoke(new EventHandler(vbDo_Click), null, EventArgs.Empty);
                            continue;
                        }
                    }
                    else
                    {
                        info = "You have ";
                        if (span.Hours != 0) info += span.Hours + " Hour(s) ";
                        info += span.Minutes + " minute(s) and " + span.Seconds + " second(s) remaining\nbefore your scheduled Upload\n\n";
                    }
                }

                if (_settings.CurrentSettings.ScheduledHoldingsFrequency != 0 && _threadOK)
                {
                    // Due time is the last refresh plus the frequency in hours; with a frequency
                    // of 4 and a last refresh at 10:00, a countdown shows before 14:00 and the
                    // refresh runs from then.
                    then = Convert.ToDateTime(_settings.CurrentSettings.LastHoldingsDate).AddHours(_settings.CurrentSettings.ScheduledHoldingsFrequency);
                    now = DateTime.Now;
                    span = then - now;
                    if (then < now || span.Hours > _settings.CurrentSettings.ScheduledHoldingsFrequency)
                    {
                        info += "Refreshing Holdings";
                        ShowMessage(info);
                        then = Convert.ToDateTime(_settings.CurrentSettings.LastHoldingsDate);
                        HoldingsManager hm = new HoldingsManager();
                        bool result = true;
                        _threadBusy = true;
                        // With UseDBLookup on, current holdings are skipped and result stays true,
                        // so deceased holdings are still fetched.
                        if (!_settings.CurrentSettings.UseDBLookup) result = hm.RetrieveCurrentHoldings(then);
                        if (result && _threadOK) hm.RetrieveDeceasedHoldings(then);
                        _threadBusy = false;
                        if (!result)
                        {
                            _threadOK = false;
                            BeginInvoke(new EventHandler(vbDo_Click), null, EventArgs.Empty);
                            continue;
                        }
                    }
                    else
                    {
                        info += "You have ";
                        if (span.Hours != 0) info += span.Hours + " Hour(s) ";
                        info += span.Minutes + " minute(s) and " + span.Seconds + " second(s) remaining\nbefore your scheduled Holdings Refresh\n\n";
                    }

                }
                ShowMessage(info);
                // The sleep is skipped once _threadOK is cleared so the loop ends at once.
                if (_threadOK) Thread.Sleep(1000);
            }
        }

        private void ShowMessage(string Text)
        {
            // Invoke blocks the worker until the UI thread has set the label.
            if (this.lbInfo2.InvokeRequired)
            {
                SetTextCallback d = new SetTextCallback(SetText);
                this.Invoke(d, new object[] { Text });
            }
            else
            {
                this.lbInfo2.Text = Text;
            }
        }

        private void SetText(string text)
        {
            this.lbInfo2.Text = text;
        }

        private void vbDo_Click(object sender, EventArgs e)
        {
            this.DialogResult = DialogResult.OK;
        }

        private void SleepDlg_FormClosing(object sender, FormClosingEventArgs e)
        {
            Cursor = Cursors.WaitCursor;
            PleaseWaitDlg pwd = new PleaseWaitDlg("Finishing current operation");
            _threadOK = false;
            // Application.DoEvents keeps the UI thread pumping messages while waiting, so a worker
            // blocked in Invoke from ShowMessage can finish and the thread can exit.
            while (_threadBusy || _sleepThread.IsAlive)
            {
                Thread.Sleep(100);
                Application.DoEvents();
            }
            pwd.Close();
            _sleepThread.Abort();
            // A Retry result set elsewhere is kept; any other result becomes OK.
            if (this.DialogResult != DialogResult.Retry) this.DialogResult = DialogResult.OK;
        }
    }
}
