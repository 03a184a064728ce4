namespace NLISConnect.Predefined_Screens
{
    partial class DumpKillDlg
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(DumpKillDlg));
            this.label1 = new System.Windows.Forms.Label();
            this.dtpDateStart = new System.Windows.Forms.DateTimePicker();
            this.label2 = new System.Windows.Forms.Label();
            this.dtpDateEnd = new System.Windows.Forms.DateTimePicker();
            this.cbUploadFormat = new System.Windows.Forms.CheckBox();
            this.label3 = new System.Windows.Forms.Label();
            this.tbRFID = new System.Windows.Forms.TextBox();
            this.label4 = new System.Windows.Forms.Label();
            this.tbNLISID = new System.Windows.Forms.TextBox();
            this.label5 = new System.Windows.Forms.Label();
            this.tbPIC = new System.Windows.Forms.TextBox();
            this.label6 = new System.Windows.Forms.Label();
            this.tbNVD = new System.Windows.Forms.TextBox();
            this.label7 = new System.Windows.Forms.Label();
            this.tbMgmntTag = new System.Windows.Forms.TextBox();
            this.vbSearch = new VistaButton.VistaButton();
            this.dgvBodies = new System.Windows.Forms.DataGridView();
            this.lbCount = new System.Windows.Forms.Label();
            this.vbExport = new VistaButton.VistaButton();
            this.vbCancel = new VistaButton.VistaButton();
            ((System.ComponentModel.ISupportInitialize)(this.dgvBodies)).BeginInit();
            this.SuspendLayout();
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Text = "Kill Date From";
            this.label1.Location = new System.Drawing.Point(12, 15);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(80, 13);
            this.label1.TabIndex = 0;
            // 
            // dtpDateStart
            // 
            this.dtpDateStart.CustomFormat = "dd/MM/yyyy";
            this.dtpDateStart.Format = System.Windows.Forms.DateTimePickerFormat.Custom;
            this.dtpDateStart.Location = new System.Drawing.Point(100, 12);
            this.dtpDateStart.Name = "dtpDateStart";
            this.dtpDateStart.Size = new System.Drawing.Size(110, 20);
            this.dtpDateStart.TabIndex = 1;
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Text = "To";
            this.label2.Location = new System.Drawing.Point(222, 15);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(80, 13);
            this.label2.TabIndex = 2;
            // 
            // dtpDateEnd
            // 
            this.dtpDateEnd.CustomFormat = "dd/MM/yyyy";
            this.dtpDateEnd.Format = System.Windows.Forms.DateTimePickerFormat.Custom;
            this.dtpDateEnd.Location = new System.Drawing.Point(250, 12);
            this.dtpDateEnd.Name = "dtpDateEnd";
            this.dtpDateEnd.Size = new System.Drawing.Size(110, 20);
            this.dtpDateEnd.TabIndex = 3;
            // 
            // cbUploadFormat
            // 
            this.cbUploadFormat.Text = "Upload format";
            this.cbUploadFormat.Checked = true;
            this.cbUploadFormat.Location = new System.Drawing.Point(380, 12);
            this.cbUploadFormat.Name = "cbUploadFormat";
            this.cbUploadFormat.Size = new System.Drawing.Size(160, 20);
            this.cbUploadFormat.TabIndex = 4;
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Text = "RFID";
            this.label3.Location = new System.Drawing.Point(12, 45);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(80, 13);
            this.label3.TabIndex = 5;
            // 
            // tbRFID
            // 
            this.tbRFID.MaxLength = 16;
            this.tbRFID.Location = new System.Drawing.Point(60, 42);
            this.tbRFID.Name = "tbRFID";
            this.tbRFID.Size = new System.Drawing.Size(130, 20);
            this.tbRFID.TabIndex = 6;
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.Text = "NLIS ID";
            this.label4.Location = new System.Drawing.Point(200, 45);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(80, 13);
            this.label4.TabIndex = 7;
            // 
            // tbNLISID
            // 
            this.tbNLISID.MaxLength = 16;
            this.tbNLISID.Location = new System.Drawing.Point(250, 42);
            this.tbNLISID.Name = "tbNLISID";
            this.tbNLISID.Size = new System.Drawing.Size(130, 20);
            this.tbNLISID.TabIndex = 8;
            // 
            // label5
            // 
            this.label5.AutoSize = true;
            this.label5.Text = "PIC";
            this.label5.Location = new System.Drawing.Point(390, 45);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(80, 13);
            this.label5.TabIndex = 9;
            // 
            // tbPIC
            // 
            this.tbPIC.MaxLength = 8;
            this.tbPIC.Location = new System.Drawing.Point(420, 42);
            this.tbPIC.Name = "tbPIC";
            this.tbPIC.Size = new System.Drawing.Size(80, 20);
            this.tbPIC.TabIndex = 10;
            // 
            // label6
            // 
            this.label6.AutoSize = true;
            this.label6.Text = "NVD";
            this.label6.Location = new System.Drawing.Point(510, 45);
            this.label6.Name = "label6";
            this.label6.Size = new System.Drawing.Size(80, 13);
            this.label6.TabIndex = 11;
            // 
            // tbNVD
            // 
            this.tbNVD.MaxLength = 15;
            this.tbNVD.Location = new System.Drawing.Point(545, 42);
            this.tbNVD.Name = "tbNVD";
            this.tbNVD.Size = new System.Drawing.Size(100, 20);
            this.tbNVD.TabIndex = 12;
            // 
            // label7
            // 
            this.label7.AutoSize = true;
            this.label7.Text = "Mgmt Tag";
            this.label7.Location = new System.Drawing.Point(12, 75);
            this.label7.Name = "label7";
            this.label7.Size = new System.Drawing.Size(80, 13);
            this.label7.TabIndex = 13;
            // 
            // tbMgmntTag
            // 
            this.tbMgmntTag.MaxLength = 6;
            this.tbMgmntTag.Location = new System.Drawing.Point(70, 72);
            this.tbMgmntTag.Name = "tbMgmntTag";
            this.tbMgmntTag.Size = new System.Drawing.Size(80, 20);
            this.tbMgmntTag.TabIndex = 14;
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
            this.vbSearch.Location = new System.Drawing.Point(560, 66);
            this.vbSearch.Name = "vbSearch";
            this.vbSearch.Size = new System.Drawing.Size(90, 29);
            this.vbSearch.TabIndex = 15;
            this.vbSearch.Click += new System.EventHandler(this.vbSearch_Click);
            // 
            // dgvBodies
            // 
            this.dgvBodies.AllowUserToAddRows = false;
            this.dgvBodies.AllowUserToDeleteRows = false;
            this.dgvBodies.ReadOnly = true;
            this.dgvBodies.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dgvBodies.Location = new System.Drawing.Point(12, 104);
            this.dgvBodies.Name = "dgvBodies";
            this.dgvBodies.Size = new System.Drawing.Size(736, 360);
            this.dgvBodies.TabIndex = 16;
            // 
            // lbCount
            // 
            this.lbCount.AutoSize = true;
            this.lbCount.Text = "";
            this.lbCount.Location = new System.Drawing.Point(12, 478);
            this.lbCount.Name = "lbCount";
            this.lbCount.Size = new System.Drawing.Size(80, 13);
            this.lbCount.TabIndex = 17;
            // 
            // vbExport
            // 
            this.vbExport.BackColor = System.Drawing.Color.FromArgb(221, 235, 228);
            this.vbExport.BaseColor = System.Drawing.Color.White;
            this.vbExport.ButtonColor = System.Drawing.Color.White;
            this.vbExport.ButtonText = "Export";
            this.vbExport.ForeColor = System.Drawing.Color.Black;
            this.vbExport.GlowColor = System.Drawing.Color.Lime;
            this.vbExport.HighlightColor = System.Drawing.Color.Teal;
            this.vbExport.Location = new System.Drawing.Point(580, 474);
            this.vbExport.Name = "vbExport";
            this.vbExport.Size = new System.Drawing.Size(80, 29);
            this.vbExport.TabIndex = 18;
            this.vbExport.Click += new System.EventHandler(this.vbExport_Click);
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
            this.vbCancel.Location = new System.Drawing.Point(668, 474);
            this.vbCancel.Name = "vbCancel";
            this.vbCancel.Size = new System.Drawing.Size(80, 29);
            this.vbCancel.TabIndex = 19;
            this.vbCancel.Click += new System.EventHandler(this.vbCancel_Click);
            // 
            // DumpKillDlg
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.ClientSize = new System.Drawing.Size(760, 520);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.dtpDateStart);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.dtpDateEnd);
            this.Controls.Add(this.cbUploadFormat);
            this.Controls.Add(this.label3);
            this.Controls.Add(this.tbRFID);
            this.Controls.Add(this.label4);
            this.Controls.Add(this.tbNLISID);
            this.Controls.Add(this.label5);
            this.Controls.Add(this.tbPIC);
            this.Controls.Add(this.label6);
            this.Controls.Add(this.tbNVD);
            this.Controls.Add(this.label7);
            this.Controls.Add(this.tbMgmntTag);
            this.Controls.Add(this.vbSearch);
            this.Controls.Add(this.dgvBodies);
            this.Controls.Add(this.lbCount);
            this.Controls.Add(this.vbExport);
            this.Controls.Add(this.vbCancel);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "DumpKillDlg";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Kill Dump";
            ((System.ComponentModel.ISupportInitialize)(this.dgvBodies)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion

        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.DateTimePicker dtpDateStart;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.DateTimePicker dtpDateEnd;
        private System.Windows.Forms.CheckBox cbUploadFormat;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.TextBox tbRFID;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.TextBox tbNLISID;
        private System.Windows.Forms.Label label5;
        private System.Windows.Forms.TextBox tbPIC;
        private System.Windows.Forms.Label label6;
        private System.Windows.Forms.TextBox tbNVD;
        private System.Windows.Forms.Label label7;
        private System.Windows.Forms.TextBox tbMgmntTag;
        private VistaButton.VistaButton vbSearch;
        private System.Windows.Forms.DataGridView dgvBodies;
        private System.Windows.Forms.Label lbCount;
        private VistaButton.VistaButton vbExport;
        private VistaButton.VistaButton vbCancel;
    }
}
