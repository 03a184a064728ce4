// Stand-in for the MessageBoxEx library bundled in Net.Common.MessageBoxExLib (its VistaButton
// version), which can't be had here. Written from its one caller, Util.MessageBox: only the
// members it uses.
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;

namespace Net.Common.MessageBoxExLib
{
    /// <summary>The icon shown beside the message.</summary>
    public enum MessageBoxExIcon { None, Question, Error, Exclamation, Information }

    /// <summary>
    /// Keeps the message boxes that were created by name.
    /// </summary>
    public static class MessageBoxExManager
    {
        private static readonly Dictionary<string, MessageBoxEx> _boxes = new Dictionary<string, MessageBoxEx>();

        //------------------------------------------------------------------------------
        public static MessageBoxEx CreateMessageBox(string Name)
        {
            MessageBoxEx box = new MessageBoxEx();
            if (Name != null)
                lock (_boxes) _boxes[Name] = box;
            return box;
        }

        //------------------------------------------------------------------------------
        public static void DeleteMessageBox(string Name)
        {
            if (Name == null) return;
            MessageBoxEx box;
            lock (_boxes)
            {
                if (!_boxes.TryGetValue(Name, out box)) return;
                _boxes.Remove(Name);
            }
            box.Dispose();
        }
    }

    /// <summary>
    /// A modal message box with a caption, text, icon, VistaButtons and optional help text.
    /// Show() returns the name of the button that was clicked.
    /// </summary>
    public class MessageBoxEx : IDisposable
    {
        private readonly Form _form = new Form();
        private readonly List<string> _buttons = new List<string>();
        private string _result = "";

        //------------------------------------------------------------------------------
        public string Caption { get; set; }
        public string Text { get; set; }
        public string Help { get; set; }
        public MessageBoxExIcon Icon { get; set; }
        public bool AllowSaveResponse { get; set; }
        public Font Font { get { return _form.Font; } set { _form.Font = value; } }
        public Color BackColor { get { return _form.BackColor; } set { _form.BackColor = value; } }
        public Control.ControlCollection Controls { get { return _form.Controls; } }

        //------------------------------------------------------------------------------
        public void AddButtons(MessageBoxButtons Buttons)
        {
            switch (Buttons)
            {
                case MessageBoxButtons.OK: _buttons.AddRange(new[] { "OK" }); break;
                case MessageBoxButtons.OKCancel: _buttons.AddRange(new[] { "OK", "Cancel" }); break;
                case MessageBoxButtons.YesNo: _buttons.AddRange(new[] { "Yes", "No" }); break;
                case MessageBoxButtons.YesNoCancel: _buttons.AddRange(new[] { "Yes", "No", "Cancel" }); break;
                case MessageBoxButtons.RetryCancel: _buttons.AddRange(new[] { "Retry", "Cancel" }); break;
                case MessageBoxButtons.AbortRetryIgnore: _buttons.AddRange(new[] { "Abort", "Retry", "Ignore" }); break;
            }
        }

        //------------------------------------------------------------------------------
        // PreLoad: builds the window's controls, so that the caller can restyle them
        //------------------------------------------------------------------------------
        public void PreLoad()
        {
            _form.SuspendLayout();
            _form.Text = Caption ?? "";
            _form.FormBorderStyle = FormBorderStyle.FixedDialog;
            _form.MaximizeBox = false;
            _form.MinimizeBox = false;
            _form.ShowInTaskbar = false;
            _form.TopMost = true;
            _form.StartPosition = FormStartPosition.CenterScreen;

            int left = 12;
            Icon icon = GetSystemIcon(Icon);
            if (icon != null)
            {
                PictureBox pb = new PictureBox();
                pb.Image = icon.ToBitmap();
                pb.SizeMode = PictureBoxSizeMode.AutoSize;
                pb.Location = new Point(12, 12);
                _form.Controls.Add(pb);
                left = 56;
            }

            Label text = new Label();
            text.Text = (Text ?? "").Replace("\r\n", "\n");
            Size textSize = TextRenderer.MeasureText(text.Text, _form.Font, new Size(520, 0), TextFormatFlags.WordBreak);
            textSize = new Size(textSize.Width + 8, textSize.Height + 8);
            text.Bounds = new Rectangle(new Point(left, 12), textSize);
            _form.Controls.Add(text);
            int y = 12 + Math.Max(textSize.Height, 36) + 12;

            TextBox help = null;
            if (!string.IsNullOrEmpty(Help))
            {
                LinkLabel more = new LinkLabel();
                more.Text = "More details..";
                more.AutoSize = true;
                more.Location = new Point(left, y);
                _form.Controls.Add(more);
                y += more.PreferredHeight + 6;
                help = new TextBox();
                help.Multiline = true;
                help.ReadOnly = true;
                help.ScrollBars = ScrollBars.Vertical;
                help.Text = Help.Replace("\r\n", "\n").Replace("\n", "\r\n");
                help.Location = new Point(left, y);
                help.Size = new Size(Math.Max(textSize.Width, 300), 90);
                help.Visible = false;
                _form.Controls.Add(help);
                more.LinkClicked += delegate
                {
                    help.Visible = !help.Visible;
                    LayoutButtons(help.Visible ? help.Bottom + 12 : help.Top);
                };
            }

            Panel buttons = new Panel();
            buttons.Name = "pnlButtons";
            buttons.BackColor = Color.Transparent;
            foreach (string name in _buttons)
            {
                VistaButton.VistaButton vb = new VistaButton.VistaButton();
                vb.Name = name;
                vb.ButtonText = name;
                vb.Size = new Size(90, 32);
                vb.Location = new Point(buttons.Controls.Count * 98, 0);
                vb.Click += delegate { _result = vb.Name; _form.DialogResult = DialogResult.OK; };
                buttons.Controls.Add(vb);
            }
            buttons.Size = new Size(Math.Max(_buttons.Count * 98 - 8, 0), 32);
            _form.Controls.Add(buttons);

            _form.ClientSize = new Size(Math.Max(left + textSize.Width, buttons.Width) + 24, y + 32 + 12);
            _form.KeyPreview = true;
            _form.KeyDown += delegate(object sender, KeyEventArgs e)
            {
                if (e.KeyCode == Keys.Enter && _buttons.Count > 0) { _result = _buttons[0]; _form.DialogResult = DialogResult.OK; }
            };
            LayoutButtons(y);
            _form.ResumeLayout(false);
        }

        //------------------------------------------------------------------------------
        private void LayoutButtons(int Top)
        {
            Control buttons = _form.Controls["pnlButtons"];
            _form.ClientSize = new Size(_form.ClientSize.Width, Top + buttons.Height + 12);
            buttons.Location = new Point((_form.ClientSize.Width - buttons.Width) / 2, Top);
        }

        //------------------------------------------------------------------------------
        private static Icon GetSystemIcon(MessageBoxExIcon Icon)
        {
            switch (Icon)
            {
                case MessageBoxExIcon.Question: return SystemIcons.Question;
                case MessageBoxExIcon.Error: return SystemIcons.Error;
                case MessageBoxExIcon.Exclamation: return SystemIcons.Exclamation;
                case MessageBoxExIcon.Information: return SystemIcons.Information;
            }
            return null;
        }

        //------------------------------------------------------------------------------
        // Show: modal; the name of the button clicked, or "" when the box was closed
        //------------------------------------------------------------------------------
        public string Show()
        {
            if (_form.Controls.Count == 0) PreLoad();
            _result = "";
            _form.ShowDialog();
            return _result;
        }

        //------------------------------------------------------------------------------
        public void Dispose()
        {
            _form.Dispose();
        }
    }
}
