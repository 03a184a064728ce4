/*
 * Tests the program's message box, status panel and colour scheme on the replacement controls, one
 * behaviour per test. Each test builds its own controls or form, drives the static helpers Util,
 * StatusPanel and ColourControl, and asserts on the resulting control state. StatusPanel keeps its
 * target panel in static state, so the status tests point it at a fresh Panel when they finish.
 */
using System.Drawing;
using System.Windows.Forms;
using CodeVendor.Controls;
using Net.Common;
using Xunit;

namespace NLISConnect.Tests
{
    /// <summary>
    /// The program's message box, status panel and colour scheme on the replaced controls.
    /// </summary>
    [Collection("Program")]
    public class FoundationTests
    {
        /// <summary>
        /// xUnit builds a new instance for every test, so the folder is prepared before each one.
        /// </summary>
        public FoundationTests()
        {
            TestFolder.Prepare();
        }

        //------------------------------------------------------------------------------
        [Theory]
        [InlineData(MessageBoxButtons.YesNo, "No", DialogResult.No)]
        [InlineData(MessageBoxButtons.OKCancel, "Cancel", DialogResult.Cancel)]
        public void MessageBoxGivesTheClickedButton(MessageBoxButtons Buttons, string Click, DialogResult Expected)
        {
            // The caption is queued before the box opens, so the modal call can return with the
            // matching DialogResult.
            UI.AnswerNext(Click);
            Assert.Equal(Expected, Util.MessageBox("Carry on?", "Question", Buttons, MessageBoxIcon.Question));
        }

        //------------------------------------------------------------------------------
        [Fact]
        public void StatusPanelShowsProgressAndFinishes()
        {
            // progress reported before any window gave the panel
            typeof(StatusPanel).GetField("_panel", System.Reflection.BindingFlags.Static | System.Reflection.BindingFlags.NonPublic).SetValue(null, null);
            // No assertion follows: the call only has to return without an exception while _panel
            // is null.
            StatusPanel.SetProgress(10, 1);

            Panel panel = new Panel();
            Label label = new Label();
            Net.Common.ProgressBar bar = new Net.Common.ProgressBar();
            panel.Controls.Add(label);
            panel.Controls.Add(bar);
            // The panel's Label and ProgressBar children are what the later assertions expect
            // StatusPanel to write to.
            StatusPanel.Handle = panel;

            StatusPanel.Waiting("Refreshing Holdings");
            Assert.Equal("Refreshing Holdings", label.Text);
            Assert.True(bar.Animate);

            // A value of 40 against a maximum of 10 is expected to be held at 10, and it stops the
            // waiting animation.
            StatusPanel.SetProgress(10, 40);
            Assert.False(bar.Animate);
            Assert.Equal(10, bar.MaxValue);
            Assert.Equal(10, bar.Value);

            // After Finish the bar is expected to be hidden and the label emptied.
            StatusPanel.Finish();
            Assert.False(bar.Visible);
            Assert.Equal("", label.Text);
        }

        [Fact]
        public void StatusPanelTakesProgressFromAWorkerThreadThenFromTheWindowsThread()
        {
            using (Form form = new Form())
            {
                Panel panel = new Panel();
                Net.Common.ProgressBar bar = new Net.Common.ProgressBar { Visible = false };
                panel.Controls.Add(new Label());
                panel.Controls.Add(bar);
                form.Controls.Add(panel);
                // Showing the form creates the control handles, so InvokeRequired reflects which
                // thread owns them.
                form.Show();
                StatusPanel.Handle = panel;

                // This call comes from a thread that does not own the bar's handle.
                System.Threading.Thread worker = new System.Threading.Thread(() => StatusPanel.SetProgress(10, 4));
                worker.Start();
                // Waits, with a limit of 10, for the worker call to return before the test thread
                // uses the bar.
                Assert.True(UI.WaitFor(() => !worker.IsAlive, 10));
                // The test thread owns the bar, so its own call below goes through without
                // marshalling.
                Assert.False(bar.InvokeRequired);
                StatusPanel.SetProgress(10, 5);
                Assert.Equal(5, bar.Value);
                // Points StatusPanel away from this form's controls, which the using block
                // disposes.
                StatusPanel.Handle = new Panel();
            }
        }

        //------------------------------------------------------------------------------
        [Fact]
        public void ColourSchemeReachesGroupersAndButtons()
        {
            using (Form form = new Form())
            {
                Grouper group = new Grouper();
                VistaButton.VistaButton button = new VistaButton.VistaButton();
                FlowLayoutPanel panel = new FlowLayoutPanel();
                panel.Controls.Add(group);
                panel.Controls.Add(button);
                form.Controls.Add(panel);

                // The group and button sit inside a FlowLayoutPanel, so these assertions also
                // check that nested controls are reached.
                ColourControl.SetControlColours(form);

                Assert.Equal(ColourControl.WindowColour, form.BackColor);
                Assert.Equal(ColourControl.MenuGroupColour, group.BackgroundGradientColor);
                Assert.Equal(Color.White, button.ButtonColor);
                Assert.Equal(Color.Transparent, button.BackColor);

                // Disabling goes through the Util helper, and the button's own Enabled is expected
                // to follow.
                Util.SetVistaButtonEnable(button, false);
                Assert.False(button.Enabled);
            }
        }
    }
}
