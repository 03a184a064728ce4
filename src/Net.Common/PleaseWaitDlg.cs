/*
 * Builds a small top-most window with a message and a progress bar, and shows it as soon as it is
 * constructed. Every update sets a control and then calls Refresh, so the change paints at once
 * even while the caller's thread is busy and not handling window messages. The progress bar stays
 * hidden until the first SetProgress call.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace Net.Common
{
    /// <summary>
    /// "Please wait" window: shows itself when it is created, without blocking, while the
    /// caller works on its own thread; SetMessage and SetProgress update it at once.
    /// </summary>
    public class PleaseWaitDlg : Form
    {
        private readonly Label _message = new Label();
        private readonly ProgressBar _progress = new ProgressBar();

        //------------------------------------------------------------------------------
        public PleaseWaitDlg() : this("Please wait ...")
        {
        }

        //------------------------------------------------------------------------------
        public PleaseWaitDlg(string Message)
        {
            Text = Application.ProductName;
            FormBorderStyle = FormBorderStyle.FixedDialog;
            ControlBox = false;
            ShowInTaskbar = false;
            TopMost = true;
            StartPosition = FormStartPosition.CenterScreen;
            ClientSize = new Size(360, 90);
            // Uses the lightest shade that ControlPaint.Light gives of the shared window colour.
            BackColor = ControlPaint.Light(ColourControl.WindowColour, 1.0F);

            _message.Font = new Font("Microsoft Sans Serif", 10F);
            _message.TextAlign = ContentAlignment.MiddleCenter;
            _message.Bounds = new Rectangle(10, 10, 340, 44);
            _progress.Bounds = new Rectangle(20, 62, 320, 14);
            _progress.ForeColor = Color.DarkGray;
            // The bar stays hidden until SetProgress runs, so a wait that only shows a message has
            // no empty bar.
            _progress.Visible = false;
            Controls.Add(_message);
            Controls.Add(_progress);

            _message.Text = Message;
            // Show opens the window without blocking, and Refresh paints it at once, so the window
            // is on screen before the constructor returns.
            Show();
            Refresh();
        }

        //------------------------------------------------------------------------------
        public void SetMessage(string Message)
        {
            _message.Text = Message;
            Refresh();
        }

        //------------------------------------------------------------------------------
        // SetProgress: Total of 0 means work of unknown length
        //------------------------------------------------------------------------------
        public void SetProgress(int Total, int SoFar)
        {
            if (Total != 0)
            {
                _progress.Animate = false;
                // The maximum is set before the value, so SoFar is measured against this Total and
                // not the previous one.
                _progress.MaxValue = Total;
                _progress.Value = SoFar;
            }
            else
                _progress.Animate = true;
            // Any call to SetProgress makes the bar visible, and nothing here hides it again.
            _progress.Visible = true;
            Refresh();
        }
    }
}
