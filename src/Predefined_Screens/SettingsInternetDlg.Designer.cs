namespace NLISConnect.Predefined_Screens
{
    partial class SettingsInternetDlg
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(SettingsInternetDlg));
            this.label1 = new System.Windows.Forms.Label();
            this.cbNLISAddress = new System.Windows.Forms.ComboBox();
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.label2 = new System.Windows.Forms.Label();
            this.tbProxyURL = new System.Windows.Forms.TextBox();
            this.label3 = new System.Windows.Forms.Label();
            this.tbProxyPort = new System.Windows.Forms.TextBox();
            this.label4 = new System.Windows.Forms.Label();
            this.tbProxyUserName = new System.Windows.Forms.TextBox();
            this.label5 = new System.Windows.Forms.Label();
            this.tbProxyPassword = new System.Windows.Forms.TextBox();
            this.vbOK = new VistaButton.VistaButton();
            this.vbCancel = new VistaButton.VistaButton();
            this.groupBox1.SuspendLayout();
            this.SuspendLayout();
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Text = "NLIS Address";
            this.label1.Location = new System.Drawing.Point(12, 17);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(80, 13);
            this.label1.TabIndex = 0;
            // 
            // cbNLISAddress
            // 
            this.cbNLISAddress.Location = new System.Drawing.Point(110, 14);
            this.cbNLISAddress.Name = "cbNLISAddress";
            this.cbNLISAddress.Size = new System.Drawing.Size(262, 21);
            this.cbNLISAddress.TabIndex = 1;
            // 
            // groupBox1
            // 
            this.groupBox1.Controls.Add(this.label2);
            this.groupBox1.Controls.Add(this.tbProxyURL);
            this.groupBox1.Controls.Add(this.label3);
            this.groupBox1.Controls.Add(this.tbProxyPort);
            this.groupBox1.Controls.Add(this.label4);
            this.groupBox1.Controls.Add(this.tbProxyUserName);
            this.groupBox1.Controls.Add(this.label5);
            this.groupBox1.Controls.Add(this.tbProxyPassword);
            this.groupBox1.Text = "Proxy";
            this.groupBox1.Location = new System.Drawing.Point(12, 46);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new System.Drawing.Size(360, 136);
            this.groupBox1.TabIndex = 2;
            this.groupBox1.TabStop = false;
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Text = "Proxy Address";
            this.label2.Location = new System.Drawing.Point(10, 25);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(80, 13);
            this.label2.TabIndex = 3;
            // 
            // tbProxyURL
            // 
            this.tbProxyURL.Location = new System.Drawing.Point(100, 22);
            this.tbProxyURL.Name = "tbProxyURL";
            this.tbProxyURL.Size = new System.Drawing.Size(250, 20);
            this.tbProxyURL.TabIndex = 4;
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Text = "Proxy Port";
            this.label3.Location = new System.Drawing.Point(10, 52);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(80, 13);
            this.label3.TabIndex = 5;
            // 
            // tbProxyPort
            // 
            this.tbProxyPort.Location = new System.Drawing.Point(100, 49);
            this.tbProxyPort.Name = "tbProxyPort";
            this.tbProxyPort.Size = new System.Drawing.Size(80, 20);
            this.tbProxyPort.TabIndex = 6;
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.Text = "User Name";
            this.label4.Location = new System.Drawing.Point(10, 79);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(80, 13);
            this.label4.TabIndex = 7;
            // 
            // tbProxyUserName
            // 
            this.tbProxyUserName.Location = new System.Drawing.Point(100, 76);
            this.tbProxyUserName.Name = "tbProxyUserName";
            this.tbProxyUserName.Size = new System.Drawing.Size(250, 20);
            this.tbProxyUserName.TabIndex = 8;
            // 
            // label5
            // 
            this.label5.AutoSize = true;
            this.label5.Text = "Password";
            this.label5.Location = new System.Drawing.Point(10, 106);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(80, 13);
            this.label5.TabIndex = 9;
            // 
            // tbProxyPassword
            // 
            this.tbProxyPassword.UseSystemPasswordChar = true;
            this.tbProxyPassword.Location = new System.Drawing.Point(100, 103);
            this.tbProxyPassword.Name = "tbProxyPassword";
            this.tbProxyPassword.Size = new System.Drawing.Size(250, 20);
            this.tbProxyPassword.TabIndex = 10;
            // 
            // vbOK
            // 
            this.vbOK.BackColor = System.Drawing.Color.FromArgb(221, 235, 228);
            this.vbOK.BaseColor = System.Drawing.Color.White;
            this.vbOK.ButtonColor = System.Drawing.Color.White;
            this.vbOK.ButtonText = "OK";
            this.vbOK.ForeColor = System.Drawing.Color.Black;
            this.vbOK.GlowColor = System.Drawing.Color.Lime;
            this.vbOK.HighlightColor = System.Drawing.Color.Teal;
            this.vbOK.Location = new System.Drawing.Point(228, 192);
            this.vbOK.Name = "vbOK";
            this.vbOK.Size = new System.Drawing.Size(67, 29);
            this.vbOK.TabIndex = 11;
            this.vbOK.Click += new System.EventHandler(this.vbOK_Click);
            // 
            // vbCancel
            // 
            this.vbCancel.BackColor = System.Drawing.Color.FromArgb(221, 235, 228);
            this.vbCancel.BaseColor = System.Drawing.Color.White;
            this.vbCancel.ButtonColor = System.Drawing.Color.White;
            this.vbCancel.ButtonText = "Cancel";
            this.vbCancel.ForeColor = System.Drawing.Color.Black;
            this.vbCancel.GlowColor = System.Drawing.Color.Lime;
            this.vbCancel.HighlightColor = System.Drawing.Color.Teal;
            this.vbCancel.Location = new System.Drawing.Point(305, 192);
            this.vbCancel.Name = "vbCancel";
            this.vbCancel.Size = new System.Drawing.Size(67, 29);
            this.vbCancel.TabIndex = 12;
            this.vbCancel.Click += new System.EventHandler(this.vbCancel_Click);
            // 
            // SettingsInternetDlg
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.ClientSize = new System.Drawing.Size(384, 233);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.cbNLISAddress);
            this.Controls.Add(this.groupBox1);
            this.Controls.Add(this.vbOK);
            this.Controls.Add(this.vbCancel);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "SettingsInternetDlg";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Internet Settings";
            this.groupBox1.ResumeLayout(false);
            this.groupBox1.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion

        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.ComboBox cbNLISAddress;
        private System.Windows.Forms.GroupBox groupBox1;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.TextBox tbProxyURL;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.TextBox tbProxyPort;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.TextBox tbProxyUserName;
        private System.Windows.Forms.Label label5;
        private System.Windows.Forms.TextBox tbProxyPassword;
        private VistaButton.VistaButton vbOK;
        private VistaButton.VistaButton vbCancel;
    }
}
