namespace NLISConnect
{
    partial class ShowNotificationsDlg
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ShowNotificationsDlg));
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.rbSelectedUploadDate = new System.Windows.Forms.RadioButton();
            this.rbSelectedKillDate = new System.Windows.Forms.RadioButton();
            this.rbAllDates = new System.Windows.Forms.RadioButton();
            this.groupBox2 = new System.Windows.Forms.GroupBox();
            this.rbExceptionsOnly = new System.Windows.Forms.RadioButton();
            this.rbNLISOnly = new System.Windows.Forms.RadioButton();
            this.rbValidationOnly = new System.Windows.Forms.RadioButton();
            this.rbAllNotifications = new System.Windows.Forms.RadioButton();
            this.vbCancel = new VistaButton.VistaButton();
            this.vbOK = new VistaButton.VistaButton();
            this.groupBox1.SuspendLayout();
            this.groupBox2.SuspendLayout();
            this.SuspendLayout();
            // 
            // groupBox1
            // 
            this.groupBox1.Controls.Add(this.rbSelectedUploadDate);
            this.groupBox1.Controls.Add(this.rbSelectedKillDate);
            this.groupBox1.Controls.Add(this.rbAllDates);
            this.groupBox1.Location = new System.Drawing.Point(12, 12);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new System.Drawing.Size(222, 90);
            this.groupBox1.TabIndex = 0;
            this.groupBox1.TabStop = false;
            this.groupBox1.Text = "Date";
            // 
            // rbSelectedUploadDate
            // 
            this.rbSelectedUploadDate.AutoSize = true;
            this.rbSelectedUploadDate.Location = new System.Drawing.Point(66, 39);
            this.rbSelectedUploadDate.Name = "rbSelectedUploadDate";
            this.rbSelectedUploadDate.Size = new System.Drawing.Size(130, 17);
            this.rbSelectedUploadDate.TabIndex = 2;
            this.rbSelectedUploadDate.TabStop = true;
            this.rbSelectedUploadDate.Text = "Selected Upload Date";
            this.rbSelectedUploadDate.UseVisualStyleBackColor = true;
            // 
            // rbSelectedKillDate
            // 
            this.rbSelectedKillDate.AutoSize = true;
            this.rbSelectedKillDate.Location = new System.Drawing.Point(66, 15);
            this.rbSelectedKillDate.Name = "rbSelectedKillDate";
            this.rbSelectedKillDate.Size = new System.Drawing.Size(109, 17);
            this.rbSelectedKillDate.TabIndex = 1;
            this.rbSelectedKillDate.TabStop = true;
            this.rbSelectedKillDate.Text = "Selected Kill Date";
            this.rbSelectedKillDate.UseVisualStyleBackColor = true;
            // 
            // rbAllDates
            // 
            this.rbAllDates.AutoSize = true;
            this.rbAllDates.Location = new System.Drawing.Point(66, 63);
            this.rbAllDates.Name = "rbAllDates";
            this.rbAllDates.Size = new System.Drawing.Size(67, 17);
            this.rbAllDates.TabIndex = 0;
            this.rbAllDates.TabStop = true;
            this.rbAllDates.Text = "All Dates";
            this.rbAllDates.UseVisualStyleBackColor = true;
            // 
            // groupBox2
            // 
            this.groupBox2.Controls.Add(this.rbExceptionsOnly);
            this.groupBox2.Controls.Add(this.rbNLISOnly);
            this.groupBox2.Controls.Add(this.rbValidationOnly);
            this.groupBox2.Controls.Add(this.rbAllNotifications);
            this.groupBox2.Location = new System.Drawing.Point(9, 115);
            this.groupBox2.Name = "groupBox2";
            this.groupBox2.Size = new System.Drawing.Size(222, 70);
            this.groupBox2.TabIndex = 1;
            this.groupBox2.TabStop = false;
            this.groupBox2.Text = "Notice Type";
            // 
            // rbExceptionsOnly
            // 
            this.rbExceptionsOnly.AutoSize = true;
            this.rbExceptionsOnly.Location = new System.Drawing.Point(113, 42);
            this.rbExceptionsOnly.Name = "rbExceptionsOnly";
            this.rbExceptionsOnly.Size = new System.Drawing.Size(101, 17);
            this.rbExceptionsOnly.TabIndex = 5;
            this.rbExceptionsOnly.TabStop = true;
            this.rbExceptionsOnly.Text = "Exceptions Only";
            this.rbExceptionsOnly.UseVisualStyleBackColor = true;
            // 
            // rbNLISOnly
            // 
            this.rbNLISOnly.AutoSize = true;
            this.rbNLISOnly.Location = new System.Drawing.Point(113, 19);
            this.rbNLISOnly.Name = "rbNLISOnly";
            this.rbNLISOnly.Size = new System.Drawing.Size(75, 17);
            this.rbNLISOnly.TabIndex = 4;
            this.rbNLISOnly.TabStop = true;
            this.rbNLISOnly.Text = "From NLIS";
            this.rbNLISOnly.UseVisualStyleBackColor = true;
            // 
            // rbValidationOnly
            // 
            this.rbValidationOnly.AutoSize = true;
            this.rbValidationOnly.Location = new System.Drawing.Point(14, 40);
            this.rbValidationOnly.Name = "rbValidationOnly";
            this.rbValidationOnly.Size = new System.Drawing.Size(97, 17);
            this.rbValidationOnly.TabIndex = 3;
            this.rbValidationOnly.TabStop = true;
            this.rbValidationOnly.Text = "From Validation";
            this.rbValidationOnly.UseVisualStyleBackColor = true;
            // 
            // rbAllNotifications
            // 
            this.rbAllNotifications.AutoSize = true;
            this.rbAllNotifications.Location = new System.Drawing.Point(14, 19);
            this.rbAllNotifications.Name = "rbAllNotifications";
            this.rbAllNotifications.Size = new System.Drawing.Size(97, 17);
            this.rbAllNotifications.TabIndex = 2;
            this.rbAllNotifications.TabStop = true;
            this.rbAllNotifications.Text = "All Notifications";
            this.rbAllNotifications.UseVisualStyleBackColor = true;
            // 
            // vbCancel
            // 
            this.vbCancel.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(221)))), ((int)(((byte)(235)))), ((int)(((byte)(228)))));
            this.vbCancel.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.vbCancel.BaseColor = System.Drawing.Color.White;
            this.vbCancel.ButtonColor = System.Drawing.Color.White;
            this.vbCancel.ButtonText = "Cancel";
            this.vbCancel.ForeColor = System.Drawing.Color.Black;
            this.vbCancel.GlowColor = System.Drawing.Color.White;
            this.vbCancel.HighlightColor = System.Drawing.Color.Teal;
            this.vbCancel.Location = new System.Drawing.Point(129, 205);
            this.vbCancel.Name = "vbCancel";
            this.vbCancel.Size = new System.Drawing.Size(67, 29);
            this.vbCancel.TabIndex = 20;
            this.vbCancel.Click += new System.EventHandler(this.vbCancel_Click);
            // 
            // vbOK
            // 
            this.vbOK.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(221)))), ((int)(((byte)(235)))), ((int)(((byte)(228)))));
            this.vbOK.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.vbOK.BaseColor = System.Drawing.Color.White;
            this.vbOK.ButtonColor = System.Drawing.Color.White;
            this.vbOK.ButtonText = "OK";
            this.vbOK.ForeColor = System.Drawing.Color.Black;
            this.vbOK.GlowColor = System.Drawing.Color.White;
            this.vbOK.HighlightColor = System.Drawing.Color.Teal;
            this.vbOK.Location = new System.Drawing.Point(52, 205);
            this.vbOK.Name = "vbOK";
            this.vbOK.Size = new System.Drawing.Size(67, 29);
            this.vbOK.TabIndex = 19;
            this.vbOK.Click += new System.EventHandler(this.vbOK_Click);
            // 
            // ShowNotificationsDlg
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.ClientSize = new System.Drawing.Size(242, 248);
            this.Controls.Add(this.vbCancel);
            this.Controls.Add(this.vbOK);
            this.Controls.Add(this.groupBox2);
            this.Controls.Add(this.groupBox1);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "ShowNotificationsDlg";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Show Kill Notifications";
            this.VisibleChanged += new System.EventHandler(this.ShowNotificationsDlg_VisibleChanged);
            this.groupBox1.ResumeLayout(false);
            this.groupBox1.PerformLayout();
            this.groupBox2.ResumeLayout(false);
            this.groupBox2.PerformLayout();
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.GroupBox groupBox1;
        private System.Windows.Forms.RadioButton rbSelectedKillDate;
        private System.Windows.Forms.RadioButton rbAllDates;
        private System.Windows.Forms.GroupBox groupBox2;
        private System.Windows.Forms.RadioButton rbValidationOnly;
        private System.Windows.Forms.RadioButton rbAllNotifications;
        private System.Windows.Forms.RadioButton rbNLISOnly;
        private VistaButton.VistaButton vbCancel;
        private VistaButton.VistaButton vbOK;
        private System.Windows.Forms.RadioButton rbExceptionsOnly;
        private System.Windows.Forms.RadioButton rbSelectedUploadDate;
    }
}
