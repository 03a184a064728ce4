/*
 * Opens MainForm as the program builds it over seeded kill bodies and an earlier holdings date,
 * then checks the labels its startup work fills. A worker thread in the form fills the kill
 * totals, so the test waits for the count label instead of reading it at once. In the finally
 * block the test restores the saved holdings date, stops that thread through private fields, and
 * resets the shared globals that later tests rely on.
 */
using System;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;
using Net.Common;
using Xunit;

namespace NLISConnect.Tests
{
    /// <summary>
    /// The main window as Program.Main builds it, on the program's folder after the settings'
    /// first run.
    /// </summary>
    [Collection("Program")]
    public class MainWindowTests
    {
        [Fact]
        public void MainWindowShowsTheKillTotalsThatAllIsUploadedAndHoldingsChangesSince()
        {
            UserSettings settings = TestFolder.Prepare();
            // Kept so the finally block can put the settings value back.
            DateTime lastHoldings = settings.CurrentSettings.LastHoldingsDate;
            // A holdings date two days back is what the test needs for the changes button to be
            // enabled.
            settings.CurrentSettings.LastHoldingsDate = DateTime.Today.AddDays(-2);
            TestFolder.ResetDatabases();
            TestFolder.AddBody("3", "", "", "", null, "N", "X");
            TestFolder.AddBody("12", "", "", "", null, "N", "X");

            MainForm main = new MainForm();
            try
            {
                main.Show();
                // The label is filled off the test's first read, so it is polled with a limit of
                // 10.
                Assert.True(UI.WaitFor(() => UI.Find(main, "lbBodiesSoFar").Text == "2", 10));
                Assert.Equal("12", UI.Find(main, "lbLastBody").Text);
                Assert.Equal("All Uploaded", UI.Find(main, "lbDateNotUploaded").Text);
                // a full reload happened before this start
                Assert.True(UI.Find(main, "vbHoldingsRetrieveChanges").Enabled);
            }
            finally
            {
                settings.CurrentSettings.LastHoldingsDate = lastHoldings;
                // stop the kill-info thread before the window goes
                typeof(MainForm).GetField("_taskAbort", BindingFlags.Instance | BindingFlags.NonPublic).SetValue(main, true);
                // Read through reflection because the field is private; the form's thread signals
                // it when it ends.
                ManualResetEvent quit = (ManualResetEvent)typeof(MainForm).GetField("_quit", BindingFlags.Instance | BindingFlags.NonPublic).GetValue(main);
                // WaitOne(0) only checks the event without blocking, so WaitFor can poll it.
                UI.WaitFor(() => quit.WaitOne(0), 10);
                main.Close();
                Global.ShowDialog = false;
                StatusPanel.Handle = new Panel();
            }
        }
    }
}
