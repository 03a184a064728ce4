namespace NLISConnect
{
    partial class SettingsReaderDlg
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(SettingsReaderDlg));
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.label1 = new System.Windows.Forms.Label();
            this.cbReaderType = new System.Windows.Forms.ComboBox();
            this.label2 = new System.Windows.Forms.Label();
            this.cbReaderPort = new System.Windows.Forms.ComboBox();
            this.vbTest = new VistaButton.VistaButton();
            this.lbStatus = new System.Windows.Forms.Label();
            this.vbOK = new VistaButton.VistaButton();
            this.vbCancel = new VistaButton.VistaButton();
            this.groupBox1.SuspendLayout();
            this.SuspendLayout();
            // 
            // groupBox1
            // 
            this.groupBox1.Controls.Add(this.label1);
            this.groupBox1.Controls.Add(this.cbReaderType);
            this.groupBox1.Controls.Add(this.label2);
            this.groupBox1.Controls.Add(this.cbReaderPort);
            this.groupBox1.Controls.Add(this.vbTest);
            this.groupBox1.Controls.Add(this.lbStatus);
            this.groupBox1.Location = new System.Drawing.Point(12, 12);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new System.Drawing.Size(360, 132);
            this.groupBox1.TabIndex = 0;
            this.groupBox1.TabStop = false;
            this.groupBox1.Text = "RFID Reader";
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(10, 27);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(69, 13);
            this.label1.TabIndex = 0;
            this.label1.Text = "Reader Type";
            // 
            // cbReaderType
            // 
            this.cbReaderType.Items.AddRange(new object[] {
            "Stick Reader"});
            this.cbReaderType.Location = new System.Drawing.Point(100, 24);
            this.cbReaderType.Name = "cbReaderType";
            this.cbReaderType.Size = new System.Drawing.Size(240, 21);
            this.cbReaderType.TabIndex = 1;
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(10, 57);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(26, 13);
            this.label2.TabIndex = 2;
            this.label2.Text = "Port";
            // 
            // cbReaderPort
            // 
            this.cbReaderPort.Location = new System.Drawing.Point(100, 54);
            this.cbReaderPort.Name = "cbReaderPort";
            this.cbReaderPort.Size = new System.Drawing.Size(240, 21);
            this.cbReaderPort.TabIndex = 3;
            // 
            // vbTest
            // 
            this.vbTest.BackColor = System.Drawing.Color.FromArgb(221, 235, 228);
            this.vbTest.BaseColor = System.Drawing.Color.White;
            this.vbTest.ButtonColor = System.Drawing.Color.White;
            this.vbTest.ButtonText = "Test";
            this.vbTest.ForeColor = System.Drawing.Color.Black;
            this.vbTest.GlowColor = System.Drawing.Color.Lime;
            this.vbTest.HighlightColor = System.Drawing.Color.Teal;
            this.vbTest.Location = new System.Drawing.Point(100, 86);
            this.vbTest.Name = "vbTest";
            this.vbTest.Size = new System.Drawing.Size(67, 29);
            this.vbTest.TabIndex = 4;
            this.vbTest.Click += new System.EventHandler(this.vbTest_Click);
            // 
            // lbStatus
            // 
            this.lbStatus.Location = new System.Drawing.Point(175, 86);
            this.lbStatus.Name = "lbStatus";
            this.lbStatus.Size = new System.Drawing.Size(175, 36);
            this.lbStatus.TabIndex = 5;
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
            this.vbOK.Location = new System.Drawing.Point(228, 152);
            this.vbOK.Name = "vbOK";
            this.vbOK.Size = new System.Drawing.Size(67, 29);
            this.vbOK.TabIndex = 1;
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
            this.vbCancel.Location = new System.Drawing.Point(305, 152);
            this.vbCancel.Name = "vbCancel";
            this.vbCancel.Size = new System.Drawing.Size(67, 29);
            this.vbCancel.TabIndex = 2;
            this.vbCancel.Click += new System.EventHandler(this.vbCancel_Click);
            // 
            // SettingsReaderDlg
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.ClientSize = new System.Drawing.Size(384, 193);
            this.Controls.Add(this.groupBox1);
            this.Controls.Add(this.vbOK);
            this.Controls.Add(this.vbCancel);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "SettingsReaderDlg";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "RFID Reader Settings";
            this.groupBox1.ResumeLayout(false);
            this.groupBox1.PerformLayout();
            this.ResumeLayout(false);
        }

        #endregion

        private System.Windows.Forms.GroupBox groupBox1;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.ComboBox cbReaderType;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.ComboBox cbReaderPort;
        private VistaButton.VistaButton vbTest;
        private System.Windows.Forms.Label lbStatus;
        private VistaButton.VistaButton vbOK;
        private VistaButton.VistaButton vbCancel;
    }
}
