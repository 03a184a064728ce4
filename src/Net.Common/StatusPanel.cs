/*
 * Shows status text and progress on one shared panel, which callers register through Handle before
 * using the other members. Label writes to every Label on that panel. SetProgress, Waiting and
 * Finish drive every progress bar on it. Each update checks InvokeRequired and uses Invoke when
 * needed, so background threads can report status. The caller blocks until the UI thread has
 * applied the change.
 */
using System;
using System.Windows.Forms;

namespace Net.Common
{
    class StatusPanel
    {
        private static Panel _panel;
        /// <summary>
        /// Setting the panel also clears the text of each label on it.
        /// </summary>
        public static Panel Handle
        {
            get { return _panel; }
            set { _panel = value; Label = ""; }
        }

        /// <summary>
        /// Checks InvokeRequired on the label itself. When the call comes from another thread,
        /// SetText does the same work on the label's UI thread.
        /// </summary>
        private static void SetLabel(string text, Label Obj)
        {
            if (Obj.InvokeRequired)
            {
                SetLabelCallback d = new SetLabelCallback(SetText);
                Obj.Invoke(d, new object[] { text, Obj });
            }
            else
            {
                Obj.Text = text;
                Obj.Refresh();
            }
        }
        /// <summary>
        /// Write-only. It expects Handle to have been set, because the loop reads _panel without
        /// checking for null.
        /// </summary>
        public static string Label
        {
            set
            {
                foreach (Control Obj in _panel.Controls)
                    if (Obj is Label)
                        SetLabel(value, (Label)Obj);
            }
        }


        private static void SetText(string text, Label Obj)
        {
            Obj.Text = text;
            Obj.Refresh();
        }
        public delegate void SetLabelCallback(string Text, Label Object);

        /// <summary>
        /// Returns without doing anything until a panel has been set. For example, Total 50 with
        /// SoFar 70 shows the bar full at 50 out of 50.
        /// </summary>
        public static void SetProgress(int Total, int SoFar)
        {
            if (_panel == null)
                return;
            foreach (Control Obj in _panel.Controls)
                if ((Obj is ProgressBar))
                {
                    SetProgress(Total, SoFar, (ProgressBar)Obj);
                }
        }
       /// <summary>
       /// Shows the message and puts each progress bar into its indeterminate state, with Total 0.
       /// </summary>
       public static void Waiting(string Message)
       {
           if (_panel == null)
               return;
           Label = Message;
           foreach (Control Obj in _panel.Controls)
               if ((Obj is ProgressBar))
               {
                   SetProgress(0, 0, (ProgressBar)Obj);
               }
       }
        /// <summary>
        /// With Total set to 0, the bar animates with its value at 99 out of 100. Otherwise SoFar
        /// is capped at Total. The bar is made visible either way. The thread check is made on the
        /// panel, not on the bar.
        /// </summary>
        private static void SetProgress(int Total, int SoFar, ProgressBar Obj)
        {

            if (_panel.InvokeRequired)
            {
                SetProgressCallback d = new SetProgressCallback(SetProgressValues);
                _panel.Invoke(d, new object[] { Total, SoFar, Obj });
            }
            else
            {

                if (Total != 0)
                {
                    Obj.Animate = false;
                    Obj.MaxValue = Total;
                    Obj.Value = (SoFar <= Total) ? SoFar : Total;
                }
                else
                {
                    Obj.Animate = true;
                    Obj.MaxValue = 100;
                    Obj.Value = 99;
                }
                Obj.Visible = true;
                Obj.Refresh();

            }
        }
        /// <summary>
        /// Runs the same steps as the direct branch of SetProgress, on the panel's UI thread.
        /// </summary>
        private static void SetProgressValues(int Total, int SoFar, ProgressBar Obj)
        {

            if (Total != 0)
            {
                Obj.Animate = false;
                Obj.MaxValue = Total;
                Obj.Value = (SoFar <= Total) ? SoFar : Total;
            }
            else
            {
                Obj.Animate = true;
                Obj.MaxValue = 100;
                Obj.Value = 99;
            }
            Obj.Visible = true;
            Obj.Refresh();


        }
        public delegate void SetProgressCallback(int Total, int SoFar, ProgressBar Object);
        /// <summary>
        /// Hides each progress bar and clears the labels, and does nothing if no panel has been
        /// set.
        /// </summary>
        public static void Finish()
        {
            if (_panel == null)
                return;
            foreach (Control Obj in _panel.Controls)
                if (Obj is ProgressBar)
                    Hide((ProgressBar)Obj);
            Label = "";
        }

        /// <summary>
        /// Hides the bar and then refreshes the whole panel, marshalling to the panel's thread
        /// through HideInvoke when needed.
        /// </summary>
        private static void Hide(ProgressBar Obj)
        {
            if (_panel.InvokeRequired)
            {
                SetProgressVisibleCallback d = new SetProgressVisibleCallback(HideInvoke);
                _panel.Invoke(d, new object[] { Obj });
            }
            else
            {
                Obj.Visible = false;
                _panel.Refresh();
            }
        }
        private static void HideInvoke(ProgressBar Obj)
        {
            Obj.Visible = false;
            _panel.Refresh();
        }
        public delegate void SetProgressVisibleCallback(ProgressBar Object);
    }
}
