namespace NLISConnect.Predefined_Screens
{
    partial class SearchTagDlg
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(SearchTagDlg));
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.label1 = new System.Windows.Forms.Label();
            this.tbRFID = new System.Windows.Forms.TextBox();
            this.label2 = new System.Windows.Forms.Label();
            this.tbNLISID = new System.Windows.Forms.TextBox();
            this.groupBox2 = new System.Windows.Forms.GroupBox();
            this.label3 = new System.Windows.Forms.Label();
            this.lbRFID = new System.Windows.Forms.Label();
            this.label4 = new System.Windows.Forms.Label();
            this.lbNLISID = new System.Windows.Forms.Label();
            this.label5 = new System.Windows.Forms.Label();
            this.lbPIC = new System.Windows.Forms.Label();
            this.label6 = new System.Windows.Forms.Label();
            this.lbEUStatus = new System.Windows.Forms.Label();
            this.label7 = new System.Windows.Forms.Label();
            this.lbInKill = new System.Windows.Forms.Label();
            this.vbSearch = new VistaButton.VistaButton();
            this.vbCancel = new VistaButton.VistaButton();
            this.groupBox1.SuspendLayout();
            this.groupBox2.SuspendLayout();
            this.SuspendLayout();
            // 
            // groupBox1
            // 
            this.groupBox1.Controls.Add(this.label1);
            this.groupBox1.Controls.Add(this.tbRFID);
            this.groupBox1.Controls.Add(this.label2);
            this.groupBox1.Controls.Add(this.tbNLISID);
            this.groupBox1.Controls.Add(this.vbSearch);
            this.groupBox1.Text = "Tag";
            this.groupBox1.Location = new System.Drawing.Point(12, 10);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new System.Drawing.Size(380, 80);
            this.groupBox1.TabIndex = 0;
            this.groupBox1.TabStop = false;
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Text = "RFID";
            this.label1.Location = new System.Drawing.Point(10, 24);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(80, 13);
            this.label1.TabIndex = 1;
            // 
            // tbRFID
            // 
            this.tbRFID.MaxLength = 16;
            this.tbRFID.Location = new System.Drawing.Point(80, 21);
            this.tbRFID.Name = "tbRFID";
            this.tbRFID.Size = new System.Drawing.Size(150, 20);
            this.tbRFID.TabIndex = 2;
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Text = "NLIS ID";
            this.label2.Location = new System.Drawing.Point(10, 50);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(80, 13);
            this.label2.TabIndex = 3;
            // 
            // tbNLISID
            // 
            this.tbNLISID.MaxLength = 16;
            this.tbNLISID.Location = new System.Drawing.Point(80, 47);
            this.tbNLISID.Name = "tbNLISID";
            this.tbNLISID.Size = new System.Drawing.Size(150, 20);
            this.tbNLISID.TabIndex = 4;
            // 
            // groupBox2
            // 
            this.groupBox2.Controls.Add(this.label3);
            this.groupBox2.Controls.Add(this.lbRFID);
            this.groupBox2.Controls.Add(this.label4);
            this.groupBox2.Controls.Add(this.lbNLISID);
            this.groupBox2.Controls.Add(this.label5);
            this.groupBox2.Controls.Add(this.lbPIC);
            this.groupBox2.Controls.Add(this.label6);
            this.groupBox2.Controls.Add(this.lbEUStatus);
            this.groupBox2.Controls.Add(this.label7);
            this.groupBox2.Controls.Add(this.lbInKill);
            this.groupBox2.Text = "Present Status";
            this.groupBox2.Location = new System.Drawing.Point(12, 96);
            this.groupBox2.Name = "groupBox2";
            this.groupBox2.Size = new System.Drawing.Size(380, 130);
            this.groupBox2.TabIndex = 5;
            this.groupBox2.TabStop = false;
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Text = "RFID";
            this.label3.Location = new System.Drawing.Point(10, 22);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(80, 13);
            this.label3.TabIndex = 6;
            // 
            // lbRFID
            // 
            this.lbRFID.AutoSize = true;
            this.lbRFID.Text = "";
            this.lbRFID.Location = new System.Drawing.Point(100, 22);
            this.lbRFID.Name = "lbRFID";
            this.lbRFID.Size = new System.Drawing.Size(80, 13);
            this.lbRFID.TabIndex = 7;
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.Text = "NLIS ID";
            this.label4.Location = new System.Drawing.Point(10, 42);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(80, 13);
            this.label4.TabIndex = 8;
            // 
            // lbNLISID
            // 
            this.lbNLISID.AutoSize = true;
            this.lbNLISID.Text = "";
            this.lbNLISID.Location = new System.Drawing.Point(100, 42);
            this.lbNLISID.Name = "lbNLISID";
            this.lbNLISID.Size = new System.Drawing.Size(80, 13);
            this.lbNLISID.TabIndex = 9;
            // 
            // label5
            // 
            this.label5.AutoSize = true;
            this.label5.Text = "PIC";
            this.label5.Location = new System.Drawing.Point(10, 62);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(80, 13);
            this.label5.TabIndex = 10;
            // 
            // lbPIC
            // 
            this.lbPIC.AutoSize = true;
            this.lbPIC.Text = "";
            this.lbPIC.Location = new System.Drawing.Point(100, 62);
            this.lbPIC.Name = "lbPIC";
            this.lbPIC.Size = new System.Drawing.Size(80, 13);
            this.lbPIC.TabIndex = 11;
            // 
            // label6
            // 
            this.label6.AutoSize = true;
            this.label6.Text = "EU Status";
            this.label6.Location = new System.Drawing.Point(10, 82);
            this.label6.Name = "label6";
            this.label6.Size = new System.Drawing.Size(80, 13);
            this.label6.TabIndex = 12;
            // 
            // lbEUStatus
            // 
            this.lbEUStatus.AutoSize = true;
            this.lbEUStatus.Text = "";
            this.lbEUStatus.Location = new System.Drawing.Point(100, 82);
            this.lbEUStatus.Name = "lbEUStatus";
            this.lbEUStatus.Size = new System.Drawing.Size(80, 13);
            this.lbEUStatus.TabIndex = 13;
            // 
            // label7
            // 
            this.label7.AutoSize = true;
            this.label7.Text = "This Kill";
            this.label7.Location = new System.Drawing.Point(10, 102);
            this.label7.Name = "label7";
            this.label7.Size = new System.Drawing.Size(80, 13);
            this.label7.TabIndex = 14;
            // 
            // lbInKill
            // 
            this.lbInKill.AutoSize = true;
            this.lbInKill.Text = "";
            this.lbInKill.Location = new System.Drawing.Point(100, 102);
            this.lbInKill.Name = "lbInKill";
            this.lbInKill.Size = new System.Drawing.Size(80, 13);
            this.lbInKill.TabIndex = 15;
            // 
            // vbSearch
            // 
            this.vbSearch.BackColor = System.Drawing.Color.FromArgb(221, 235, 228);
            this.vbSearch.BaseColor = System.Drawing.Color.White;
            this.vbSearch.ButtonColor = System.Drawing.Color.White;
            this.vbSearch.ButtonText = "Search";
            this.vbSearch.ForeColor = System.Drawing.Color.Black;
            this.vbSearch.GlowColor = System.Drawing.Color.Lime;
            this.vbSearch.HighlightColor = System.Drawing.Color.Teal;
            this.vbSearch.Location = new System.Drawing.Point(270, 30);
            this.vbSearch.Name = "vbSearch";
            this.vbSearch.Size = new System.Drawing.Size(90, 29);
            this.vbSearch.TabIndex = 16;
            this.vbSearch.Click += new System.EventHandler(this.vbSearch_Click);
            // 
            // vbCancel
            // 
            this.vbCancel.BackColor = System.Drawing.Color.FromArgb(221, 235, 228);
            this.vbCancel.BaseColor = System.Drawing.Color.White;
            this.vbCancel.ButtonColor = System.Drawing.Color.White;
            this.vbCancel.ButtonText = "Close";
            this.vbCancel.ForeColor = System.Drawing.Color.Black;
            this.vbCancel.GlowColor = System.Drawing.Color.Lime;
            this.vbCancel.HighlightColor = System.Drawing.Color.Teal;
            this.vbCancel.Location = new System.Drawing.Point(325, 234);
            this.vbCancel.Name = "vbCancel";
            this.vbCancel.Size = new System.Drawing.Size(67, 29);
            this.vbCancel.TabIndex = 17;
            this.vbCancel.Click += new System.EventHandler(this.vbCancel_Click);
            // 
            // SearchTagDlg
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.ClientSize = new System.Drawing.Size(404, 272);
            this.Controls.Add(this.groupBox1);
            this.Controls.Add(this.groupBox2);
            this.Controls.Add(this.vbCancel);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "SearchTagDlg";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Search for Tag";
            this.groupBox1.ResumeLayout(false);
            this.groupBox1.PerformLayout();
            this.groupBox2.ResumeLayout(false);
            this.groupBox2.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion

        private System.Windows.Forms.GroupBox groupBox1;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.TextBox tbRFID;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.TextBox tbNLISID;
        private System.Windows.Forms.GroupBox groupBox2;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.Label lbRFID;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.Label lbNLISID;
        private System.Windows.Forms.Label label5;
        private System.Windows.Forms.Label lbPIC;
        private System.Windows.Forms.Label label6;
        private System.Windows.Forms.Label lbEUStatus;
        private System.Windows.Forms.Label label7;
        private System.Windows.Forms.Label lbInKill;
        private VistaButton.VistaButton vbSearch;
        private VistaButton.VistaButton vbCancel;
    }
}
