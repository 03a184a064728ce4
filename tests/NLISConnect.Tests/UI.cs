using System;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;

namespace NLISConnect.Tests
{
    /// <summary>
    /// Drives the program's windows as a user would: clicks a VistaButton of the next
    /// window that opens with a button of that name.
    /// </summary>
    public static class UI
    {
        //------------------------------------------------------------------------------
        public static void Click(Control Button)
        {
            // Control.OnClick is protected, so reflection is the only way to raise Click on any
            // Control type; Button alone offers a public PerformClick.
            typeof(Control).GetMethod("OnClick", BindingFlags.Instance | BindingFlags.NonPublic).Invoke(Button, new object[] { EventArgs.Empty });
        }

        //------------------------------------------------------------------------------
        public static Control Find(Control Parent, string Name)
        {
            return Parent.Controls.Find(Name, true).FirstOrDefault();
        }

        //------------------------------------------------------------------------------
        // AnswerAll: until the timer is disposed, clicks every message box button Name
        //------------------------------------------------------------------------------
        public static Timer AnswerAll(string Name)
        {
            // A Forms timer ticks on the UI thread only while messages are pumped, as in
            // ShowDialog or WaitFor. It runs until the caller disposes it.
            Timer t = new Timer();
            t.Interval = 100;
            t.Tick += delegate
            {
                // Snapshot the forms first, because a click can close a form and change OpenForms
                // while it is being enumerated.
                foreach (Form f in Application.OpenForms.Cast<Form>().ToArray())
                {
                    // Only a direct child named pnlButtons is searched, so forms without that
                    // panel are never clicked.
                    Control c = f.Controls.Find("pnlButtons", false).FirstOrDefault();
                    c = (c == null) ? null : Find(c, Name);
                    if (c != null && f.Visible) Click(c);
                }
            };
            t.Start();
            return t;
        }

        //------------------------------------------------------------------------------
        // WaitFor: pumps the window messages until Condition holds, at most Seconds
        //------------------------------------------------------------------------------
        public static bool WaitFor(Func<bool> Condition, int Seconds)
        {
            DateTime end = DateTime.Now.AddSeconds(Seconds);
            while (!Condition())
            {
                // The condition is checked before the deadline, so a condition that holds at the
                // last moment still returns true.
                if (DateTime.Now > end) return false;
                Application.DoEvents();
                System.Threading.Thread.Sleep(20);
            }
            return true;
        }

        //------------------------------------------------------------------------------
        // PressNext: once a window with a plain Button of that text is open (a file dialog's
        // Open or Save), presses it
        //------------------------------------------------------------------------------
        public static void PressNext(string Text)
        {
            Timer t = new Timer();
            t.Interval = 200;
            t.Tick += delegate
            {
                foreach (Form f in Application.OpenForms.Cast<Form>().ToArray())
                    foreach (Button b in All(f).OfType<Button>())
                        if (b.Text.Replace("&", "") == Text && b.Visible && f.Visible)
                        {
                            // Stopped before the click for the same reason as in AnswerNext, so
                            // the button is pressed once.
                            t.Stop();
                            t.Dispose();
                            b.PerformClick();
                            return;
                        }
            };
            t.Start();
        }

        private static System.Collections.Generic.IEnumerable<Control> All(Control Parent)
        {
            foreach (Control c in Parent.Controls)
            {
                yield return c;
                foreach (Control d in All(c)) yield return d;
            }
        }

        //------------------------------------------------------------------------------
        // AnswerNext: once a window with a visible button Name is open, clicks it
        //------------------------------------------------------------------------------
        public static void AnswerNext(string Name)
        {
            Timer t = new Timer();
            t.Interval = 100;
            t.Tick += delegate
            {
                foreach (Form f in Application.OpenForms.Cast<Form>().ToArray())
                {
                    Control c = Find(f, Name);
                    if (c == null || !c.Visible || !f.Visible) continue;
                    // Stop before clicking: the click may open a modal window whose message loop
                    // keeps ticking this timer, which would press the button again.
                    t.Stop();
                    t.Dispose();
                    Click(c);
                    return;
                }
            };
            t.Start();
        }
    }
}
