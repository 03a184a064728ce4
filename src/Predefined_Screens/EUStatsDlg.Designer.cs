namespace NLISConnect.Predefined_Screens
{
    partial class EUStatsDlg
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(EUStatsDlg));
            this.label1 = new System.Windows.Forms.Label();
            this.dtpKillDate = new System.Windows.Forms.DateTimePicker();
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.label2 = new System.Windows.Forms.Label();
            this.lbBodies = new System.Windows.Forms.Label();
            this.label3 = new System.Windows.Forms.Label();
            this.lbEligible = new System.Windows.Forms.Label();
            this.label4 = new System.Windows.Forms.Label();
            this.lbNotEligible = new System.Windows.Forms.Label();
            this.label5 = new System.Windows.Forms.Label();
            this.lbNotListed = new System.Windows.Forms.Label();
            this.label6 = new System.Windows.Forms.Label();
            this.lbListTags = new System.Windows.Forms.Label();
            this.vbCancel = new VistaButton.VistaButton();
            this.groupBox1.SuspendLayout();
            this.SuspendLayout();
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Text = "Kill Date";
            this.label1.Location = new System.Drawing.Point(12, 15);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(80, 13);
            this.label1.TabIndex = 0;
            // 
            // dtpKillDate
            // 
            this.dtpKillDate.CustomFormat = "dd/MM/yyyy";
            this.dtpKillDate.Format = System.Windows.Forms.DateTimePickerFormat.Custom;
            this.dtpKillDate.Location = new System.Drawing.Point(100, 12);
            this.dtpKillDate.Name = "dtpKillDate";
            this.dtpKillDate.Size = new System.Drawing.Size(110, 20);
            this.dtpKillDate.TabIndex = 1;
            // 
            // groupBox1
            // 
            this.groupBox1.Controls.Add(this.label2);
            this.groupBox1.Controls.Add(this.lbBodies);
            this.groupBox1.Controls.Add(this.label3);
            this.groupBox1.Controls.Add(this.lbEligible);
            this.groupBox1.Controls.Add(this.label4);
            this.groupBox1.Controls.Add(this.lbNotEligible);
            this.groupBox1.Controls.Add(this.label5);
            this.groupBox1.Controls.Add(this.lbNotListed);
            this.groupBox1.Controls.Add(this.label6);
            this.groupBox1.Controls.Add(this.lbListTags);
            this.groupBox1.Text = "Bodies";
            this.groupBox1.Location = new System.Drawing.Point(12, 44);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new System.Drawing.Size(320, 140);
            this.groupBox1.TabIndex = 2;
            this.groupBox1.TabStop = false;
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Text = "In the Kill";
            this.label2.Location = new System.Drawing.Point(10, 22);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(80, 13);
            this.label2.TabIndex = 3;
            // 
            // lbBodies
            // 
            this.lbBodies.AutoSize = true;
            this.lbBodies.Text = "";
            this.lbBodies.Location = new System.Drawing.Point(200, 22);
            this.lbBodies.Name = "lbBodies";
            this.lbBodies.Size = new System.Drawing.Size(80, 13);
            this.lbBodies.TabIndex = 4;
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Text = "EU Eligible";
            this.label3.Location = new System.Drawing.Point(10, 44);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(80, 13);
            this.label3.TabIndex = 5;
            // 
            // lbEligible
            // 
            this.lbEligible.AutoSize = true;
            this.lbEligible.Text = "";
            this.lbEligible.Location = new System.Drawing.Point(200, 44);
            this.lbEligible.Name = "lbEligible";
            this.lbEligible.Size = new System.Drawing.Size(80, 13);
            this.lbEligible.TabIndex = 6;
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.Text = "Not EU Eligible";
            this.label4.Location = new System.Drawing.Point(10, 66);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(80, 13);
            this.label4.TabIndex = 7;
            // 
            // lbNotEligible
            // 
            this.lbNotEligible.AutoSize = true;
            this.lbNotEligible.Text = "";
            this.lbNotEligible.Location = new System.Drawing.Point(200, 66);
            this.lbNotEligible.Name = "lbNotEligible";
            this.lbNotEligible.Size = new System.Drawing.Size(80, 13);
            this.lbNotEligible.TabIndex = 8;
            // 
            // label5
            // 
            this.label5.AutoSize = true;
            this.label5.Text = "Not in the EU List";
            this.label5.Location = new System.Drawing.Point(10, 88);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(80, 13);
            this.label5.TabIndex = 9;
            // 
            // lbNotListed
            // 
            this.lbNotListed.AutoSize = true;
            this.lbNotListed.Text = "";
            this.lbNotListed.Location = new System.Drawing.Point(200, 88);
            this.lbNotListed.Name = "lbNotListed";
            this.lbNotListed.Size = new System.Drawing.Size(80, 13);
            this.lbNotListed.TabIndex = 10;
            // 
            // label6
            // 
            this.label6.AutoSize = true;
            this.label6.Text = "Tags in the EU List";
            this.label6.Location = new System.Drawing.Point(10, 110);
            this.label6.Name = "label6";
            this.label6.Size = new System.Drawing.Size(80, 13);
            this.label6.TabIndex = 11;
            // 
            // lbListTags
            // 
            this.lbListTags.AutoSize = true;
            this.lbListTags.Text = "";
            this.lbListTags.Location = new System.Drawing.Point(200, 110);
            this.lbListTags.Name = "lbListTags";
            this.lbListTags.Size = new System.Drawing.Size(80, 13);
            this.lbListTags.TabIndex = 12;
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
            this.vbCancel.Location = new System.Drawing.Point(265, 194);
            this.vbCancel.Name = "vbCancel";
            this.vbCancel.Size = new System.Drawing.Size(67, 29);
            this.vbCancel.TabIndex = 13;
            this.vbCancel.Click += new System.EventHandler(this.vbCancel_Click);
            // 
            // EUStatsDlg
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.ClientSize = new System.Drawing.Size(344, 232);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.dtpKillDate);
            this.Controls.Add(this.groupBox1);
            this.Controls.Add(this.vbCancel);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "EUStatsDlg";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "EU Statistics";
            this.groupBox1.ResumeLayout(false);
            this.groupBox1.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion

        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.DateTimePicker dtpKillDate;
        private System.Windows.Forms.GroupBox groupBox1;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.Label lbBodies;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.Label lbEligible;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.Label lbNotEligible;
        private System.Windows.Forms.Label label5;
        private System.Windows.Forms.Label lbNotListed;
        private System.Windows.Forms.Label label6;
        private System.Windows.Forms.Label lbListTags;
        private VistaButton.VistaButton vbCancel;
    }
}
