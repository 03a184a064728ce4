/*
 * Edits the account login and processor details held in the shared UserSettings singleton. The
 * constructor fills the controls from CurrentSettings. OK and Apply both run SaveSettings, which
 * checks the PIC against the loaded validation profile before copying each field back and writing
 * the settings file. OK closes the dialog only when saving succeeds; Apply leaves it open either
 * way.
 */
using System;
using System.ComponentModel;
using System.Windows.Forms;
using Net.Common;

using NLISConnect.Common;
using System.Drawing;

namespace NLISConnect
{
    public class SettingsUserDlg : BaseForm
    {
        /// <summary>
        /// Profile named by the current settings, loaded once at construction and used only to
        /// check the PIC when saving.
        /// </summary>
        private ValidationProfile vp;
        ToolTip tt;
        private MaskedTextBox tbPassword;
        private Label label1;
        private Label label2;
        private TextBox tbUserName;
        private TextBox tbPIC;
        private Label label3;
        private Label label4;
        private GroupBox groupBox1;
        private VistaButton.VistaButton vbOK;
        private VistaButton.VistaButton vbApply;
        private VistaButton.VistaButton vbCancel;
        private GroupBox groupBox2;
        private Label label6;
        private TextBox tbEstabNo;
        private ComboBox cbProcType;
        private ComboBox cbProcState;
        private Label label5;
        private TextBox tbProcName;
        private TextBox tbHoldingsPIC;
        private Label label8;
        private Label label7;

        private UserSettings settings = UserSettings.Instance;

        private System.ComponentModel.IContainer components = null;

        public SettingsUserDlg()
        {
            InitializeComponent();
            ColourControl.SetControlColours(this);

            vp = new ValidationControl().Load(settings.CurrentSettings.ValidationProfile);

            LoadSettings();
        }

        /// <summary>
        /// Turns blank fields pink and sets the status message; nothing here resets a colour, so a
        /// field stays pink after it is filled.
        /// </summary>
        public void ShowUserValidation()
        {
            CheckValue(tbUserName);
            CheckValue(tbPIC);
            CheckValue(tbPassword);
            CheckValue(tbEstabNo);
        }

        private void CheckValue(Control Object)
        {
            // Text made only of whitespace counts as empty.
            if (Object.Text.Trim().Length == 0)
            {
                StatusPanel.Label = "Enter the appropriate values in the highlighted fields";
                Object.BackColor = Color.Pink;
            }
        }
 
        private void SettingsUserDlg_FormClosing(object sender, FormClosingEventArgs e)
        {

        }


        private void LoadSettings()
        {
            tbUserName.Text = settings.CurrentSettings.UserName;
            tbPassword.Text = settings.CurrentSettings.PassWord;
            tbPIC.Text = settings.CurrentSettings.PIC;
            tbHoldingsPIC.Text = settings.CurrentSettings.HoldingsPIC;
            tbProcName.Text = settings.CurrentSettings.ProcName;
            tbEstabNo.Text = settings.CurrentSettings.EstabNo;
            cbProcState.Text = settings.CurrentSettings.ProcState;
            // Stored codes are single letters compared case-insensitively, and any other code
            // leaves the combo text unchanged. SaveSettings reverses this by taking the first
            // letter, so "Knackery" is stored as "K".
            if (string.Compare(settings.CurrentSettings.ProcType, "E",true)==0) cbProcType.Text = "Export";
            if (string.Compare(settings.CurrentSettings.ProcType, "D", true) == 0) cbProcType.Text = "Domestic";
            if (string.Compare(settings.CurrentSettings.ProcType, "K", true) == 0) cbProcType.Text = "Knackery";
        }


        private bool SaveSettings()
        {
            Validator valid = new Validator();
            string errorMessage;

            // The check runs even for an empty PIC, but its result only counts when the box has
            // text, so a blank PIC is accepted.
            int ret = valid.ValidatePIC(tbPIC.Text, out errorMessage, vp.PIC);
            if (tbPIC.Text != "" && ret != ValidationControl.OK)
            {
                Util.MessageBox(errorMessage, "Invalid PIC", MessageBoxButtons.OK, ret == ValidationControl.Error ? MessageBoxIcon.Error : MessageBoxIcon.Warning);
                // Restores the last saved PIC and returns before any field is copied, so nothing
                // else is saved either.
                tbPIC.Text = settings.CurrentSettings.PIC;
                return false;
            }
            settings.CurrentSettings.UserName = tbUserName.Text;
            settings.CurrentSettings.PassWord = tbPassword.Text;
            settings.CurrentSettings.EstabNo = tbEstabNo.Text;
            settings.CurrentSettings.PIC = tbPIC.Text;
            settings.CurrentSettings.HoldingsPIC = tbHoldingsPIC.Text;
            settings.CurrentSettings.ProcName = Util.RemoveSeparators(tbProcName.Text);
            settings.CurrentSettings.ProcState = cbProcState.Text;
            // With no selection or typed text, the stored type keeps its previous value.
            if (cbProcType.Text.Length > 0) settings.CurrentSettings.ProcType = cbProcType.Text.Substring(0,1);

            // Writes the whole CurrentSettings object, including values this dialog does not show.
            settings.Save();

            return true;
        }

        private void vbOK_Click(object sender, EventArgs e)
        {
            if (!SaveSettings()) return;
            // Assigning DialogResult closes a form shown modally. It is skipped on failure so the
            // user can correct the PIC.
            DialogResult = DialogResult.OK;
        }

        private void vbCancel_Click(object sender, EventArgs e)
        {
            DialogResult = DialogResult.Cancel;
        }

        private void vbApply_Click(object sender, EventArgs e)
        {
            // The result is ignored because a rejected PIC has already been reported and reset.
            SaveSettings();
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(SettingsUserDlg));
            this.tbPassword = new System.Windows.Forms.MaskedTextBox();
            this.label1 = new System.Windows.Forms.Label();
            this.label2 = new System.Windows.Forms.Label();
            this.tbUserName = new System.Windows.Forms.TextBox();
            this.tbPIC = new System.Windows.Forms.TextBox();
            this.label3 = new System.Windows.Forms.Label();
            this.label4 = new System.Windows.Forms.Label();
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.label6 = new System.Windows.Forms.Label();
            this.tbEstabNo = new System.Windows.Forms.TextBox();
            this.tt = new System.Windows.Forms.ToolTip(this.components);
            this.cbProcState = new System.Windows.Forms.ComboBox();
            this.cbProcType = new System.Windows.Forms.ComboBox();
            this.tbProcName = new System.Windows.Forms.TextBox();
            this.tbHoldingsPIC = new System.Windows.Forms.TextBox();
            this.groupBox2 = new System.Windows.Forms.GroupBox();
            this.label8 = new System.Windows.Forms.Label();
            this.label7 = new System.Windows.Forms.Label();
            this.label5 = new System.Windows.Forms.Label();
            this.vbCancel = new VistaButton.VistaButton();
            this.vbApply = new VistaButton.VistaButton();
            this.vbOK = new VistaButton.VistaButton();
            this.groupBox1.SuspendLayout();
            this.groupBox2.SuspendLayout();
            this.SuspendLayout();
            // 
            // tbPassword
            // 
            this.tbPassword.Location = new System.Drawing.Point(299, 25);
            this.tbPassword.Name = "tbPassword";
            this.tbPassword.Size = new System.Drawing.Size(100, 20);
            this.tbPassword.TabIndex = 2;
            this.tbPassword.Text = "Password";
            this.tt.SetToolTip(this.tbPassword, "Enter the Password associated with your NLIS Account Login");
            this.tbPassword.UseSystemPasswordChar = true;
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(216, 30);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(53, 13);
            this.label1.TabIndex = 4;
            this.label1.Text = "Password";
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(7, 28);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(60, 13);
            this.label2.TabIndex = 5;
            this.label2.Text = "User Name";
            // 
            // tbUserName
            // 
            this.tbUserName.Location = new System.Drawing.Point(92, 25);
            this.tbUserName.Name = "tbUserName";
            this.tbUserName.Size = new System.Drawing.Size(100, 20);
            this.tbUserName.TabIndex = 1;
            this.tt.SetToolTip(this.tbUserName, "Enter the UserName for your NLIS Account Login");
            // 
            // tbPIC
            // 
            this.tbPIC.Location = new System.Drawing.Point(93, 57);
            this.tbPIC.Name = "tbPIC";
            this.tbPIC.Size = new System.Drawing.Size(100, 20);
            this.tbPIC.TabIndex = 4;
            this.tt.SetToolTip(this.tbPIC, "Enter the PIC assigned to your Abattoir");
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Location = new System.Drawing.Point(9, 60);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(24, 13);
            this.label3.TabIndex = 7;
            this.label3.Text = "PIC";
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.Location = new System.Drawing.Point(209, 120);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(86, 13);
            this.label4.TabIndex = 9;
            this.label4.Text = "Export/Domestic";
            // 
            // groupBox1
            // 
            this.groupBox1.Controls.Add(this.label2);
            this.groupBox1.Controls.Add(this.tbPassword);
            this.groupBox1.Controls.Add(this.label1);
            this.groupBox1.Controls.Add(this.tbUserName);
            this.groupBox1.Location = new System.Drawing.Point(12, 12);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new System.Drawing.Size(412, 58);
            this.groupBox1.TabIndex = 14;
            this.groupBox1.TabStop = false;
            this.groupBox1.Text = "NLIS Account Information";
            // 
            // label6
            // 
            this.label6.AutoSize = true;
            this.label6.Location = new System.Drawing.Point(207, 61);
            this.label6.Name = "label6";
            this.label6.Size = new System.Drawing.Size(89, 13);
            this.label6.TabIndex = 13;
            this.label6.Text = "Establishment No";
            // 
            // tbEstabNo
            // 
            this.tbEstabNo.Location = new System.Drawing.Point(299, 57);
            this.tbEstabNo.Name = "tbEstabNo";
            this.tbEstabNo.Size = new System.Drawing.Size(100, 20);
            this.tbEstabNo.TabIndex = 5;
            this.tt.SetToolTip(this.tbEstabNo, "Enter the Establishment Number associated with your NLIS Account");
            // 
            // tt
            // 
            this.tt.AutoPopDelay = 10000;
            this.tt.InitialDelay = 500;
            this.tt.IsBalloon = true;
            this.tt.ReshowDelay = 100;
            this.tt.Tag = "";
            // 
            // cbProcState
            // 
            this.cbProcState.FormattingEnabled = true;
            this.cbProcState.Items.AddRange(new object[] {
            "ACT",
            "NSW",
            "NT",
            "QLD",
            "SA",
            "TAS",
            "VIC",
            "WA"});
            this.cbProcState.Location = new System.Drawing.Point(92, 116);
            this.cbProcState.Name = "cbProcState";
            this.cbProcState.Size = new System.Drawing.Size(100, 21);
            this.cbProcState.TabIndex = 7;
            this.tt.SetToolTip(this.cbProcState, "Select the State the Abattoir is located in");
            // 
            // cbProcType
            // 
            this.cbProcType.FormattingEnabled = true;
            this.cbProcType.Items.AddRange(new object[] {
            "Export",
            "Domestic",
            "Knackery"});
            this.cbProcType.Location = new System.Drawing.Point(298, 116);
            this.cbProcType.Name = "cbProcType";
            this.cbProcType.Size = new System.Drawing.Size(100, 21);
            this.cbProcType.TabIndex = 8;
            this.tt.SetToolTip(this.cbProcType, "Select the Processor Type of your Abattoir");
            // 
            // tbProcName
            // 
            this.tbProcName.Location = new System.Drawing.Point(93, 26);
            this.tbProcName.Name = "tbProcName";
            this.tbProcName.Size = new System.Drawing.Size(306, 20);
            this.tbProcName.TabIndex = 3;
            this.tt.SetToolTip(this.tbProcName, "Enter the Name of your Abattoir");
            // 
            // tbHoldingsPIC
            // 
            this.tbHoldingsPIC.AcceptsReturn = true;
            this.tbHoldingsPIC.Location = new System.Drawing.Point(93, 87);
            this.tbHoldingsPIC.Name = "tbHoldingsPIC";
            this.tbHoldingsPIC.Size = new System.Drawing.Size(100, 20);
            this.tbHoldingsPIC.TabIndex = 6;
            this.tt.SetToolTip(this.tbHoldingsPIC, "Enter the PIC you require for your Holdings. Leave blank for all linked PICs");
            // 
            // groupBox2
            // 
            this.groupBox2.Controls.Add(this.tbHoldingsPIC);
            this.groupBox2.Controls.Add(this.label8);
            this.groupBox2.Controls.Add(this.tbProcName);
            this.groupBox2.Controls.Add(this.label7);
            this.groupBox2.Controls.Add(this.label6);
            this.groupBox2.Controls.Add(this.cbProcType);
            this.groupBox2.Controls.Add(this.cbProcState);
            this.groupBox2.Controls.Add(this.tbEstabNo);
            this.groupBox2.Controls.Add(this.label5);
            this.groupBox2.Controls.Add(this.tbPIC);
            this.groupBox2.Controls.Add(this.label3);
            this.groupBox2.Controls.Add(this.label4);
            this.groupBox2.Location = new System.Drawing.Point(12, 76);
            this.groupBox2.Name = "groupBox2";
            this.groupBox2.Size = new System.Drawing.Size(412, 153);
            this.groupBox2.TabIndex = 21;
            this.groupBox2.TabStop = false;
            this.groupBox2.Text = "Processor Details";
            // 
            // label8
            // 
            this.label8.AutoSize = true;
            this.label8.Location = new System.Drawing.Point(9, 90);
            this.label8.Name = "label8";
            this.label8.Size = new System.Drawing.Size(68, 13);
            this.label8.TabIndex = 17;
            this.label8.Text = "Holdings PIC";
            // 
            // label7
            // 
            this.label7.AutoSize = true;
            this.label7.Location = new System.Drawing.Point(7, 26);
            this.label7.Name = "label7";
            this.label7.Size = new System.Drawing.Size(35, 13);
            this.label7.TabIndex = 15;
            this.label7.Text = "Name";
            // 
            // label5
            // 
            this.label5.AutoSize = true;
            this.label5.Location = new System.Drawing.Point(8, 121);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(32, 13);
            this.label5.TabIndex = 11;
            this.label5.Text = "State";
            // 
            // vbCancel
            // 
            this.vbCancel.BackColor = System.Drawing.Color.FromArgb(221, 235, 228);
            this.vbCancel.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.vbCancel.BaseColor = System.Drawing.Color.White;
            this.vbCancel.ButtonColor = System.Drawing.Color.White;
            this.vbCancel.ButtonText = "Cancel";
            this.vbCancel.ForeColor = System.Drawing.Color.Black;
            this.vbCancel.GlowColor = System.Drawing.Color.Lime;
            this.vbCancel.HighlightColor = System.Drawing.Color.Teal;
            this.vbCancel.Location = new System.Drawing.Point(197, 243);
            this.vbCancel.Name = "vbCancel";
            this.vbCancel.Size = new System.Drawing.Size(67, 29);
            this.vbCancel.TabIndex = 10;
            this.vbCancel.Click += new System.EventHandler(this.vbCancel_Click);
            // 
            // vbApply
            // 
            this.vbApply.BackColor = System.Drawing.Color.FromArgb(221, 235, 228);
            this.vbApply.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.vbApply.BaseColor = System.Drawing.Color.White;
            this.vbApply.ButtonColor = System.Drawing.Color.White;
            this.vbApply.ButtonText = "Apply";
            this.vbApply.ForeColor = System.Drawing.Color.Black;
            this.vbApply.GlowColor = System.Drawing.Color.Lime;
            this.vbApply.HighlightColor = System.Drawing.Color.Teal;
            this.vbApply.Location = new System.Drawing.Point(270, 243);
            this.vbApply.Name = "vbApply";
            this.vbApply.Size = new System.Drawing.Size(67, 29);
            this.vbApply.TabIndex = 11;
            this.vbApply.Click += new System.EventHandler(this.vbApply_Click);
            // 
            // vbOK
            // 
            this.vbOK.BackColor = System.Drawing.Color.FromArgb(221, 235, 228);
            this.vbOK.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.vbOK.BaseColor = System.Drawing.Color.White;
            this.vbOK.ButtonColor = System.Drawing.Color.White;
            this.vbOK.ButtonText = "OK";
            this.vbOK.ForeColor = System.Drawing.Color.Black;
            this.vbOK.GlowColor = System.Drawing.Color.Lime;
            this.vbOK.HighlightColor = System.Drawing.Color.Teal;
            this.vbOK.Location = new System.Drawing.Point(120, 243);
            this.vbOK.Name = "vbOK";
            this.vbOK.Size = new System.Drawing.Size(67, 29);
            this.vbOK.TabIndex = 9;
            this.vbOK.Click += new System.EventHandler(this.vbOK_Click);
            // 
            // SettingsUserDlg
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.ClientSize = new System.Drawing.Size(434, 285);
            this.Controls.Add(this.groupBox2);
            this.Controls.Add(this.vbCancel);
            this.Controls.Add(this.vbApply);
            this.Controls.Add(this.vbOK);
            this.Controls.Add(this.groupBox1);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "SettingsUserDlg";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "User Settings";
            this.TopMost = true;
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.SettingsUserDlg_FormClosing);
            this.groupBox1.ResumeLayout(false);
            this.groupBox1.PerformLayout();
            this.groupBox2.ResumeLayout(false);
            this.groupBox2.PerformLayout();
            this.ResumeLayout(false);
        }

    }
}
