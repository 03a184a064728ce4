namespace NLISConnect
{
    partial class ExceptionsDlg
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ExceptionsDlg));
            this.lbTotalByID = new System.Windows.Forms.Label();
            this.label10 = new System.Windows.Forms.Label();
            this.gbExceptions = new System.Windows.Forms.GroupBox();
            this.lbLastExceptionDescriptionsDate = new System.Windows.Forms.Label();
            this.label3 = new System.Windows.Forms.Label();
            this.lbLastPICSExceptionsDate = new System.Windows.Forms.Label();
            this.label4 = new System.Windows.Forms.Label();
            this.lbLastDevicesExceptionsDate = new System.Windows.Forms.Label();
            this.lbTotalByPIC = new System.Windows.Forms.Label();
            this.label2 = new System.Windows.Forms.Label();
            this.label12 = new System.Windows.Forms.Label();
            this.vbRetrieve = new VistaButton.VistaButton();
            this.gbExceptions.SuspendLayout();
            this.SuspendLayout();
            // 
            // lbTotalByID
            // 
            this.lbTotalByID.AutoSize = true;
            this.lbTotalByID.Location = new System.Drawing.Point(196, 86);
            this.lbTotalByID.Name = "lbTotalByID";
            this.lbTotalByID.Size = new System.Drawing.Size(14, 13);
            this.lbTotalByID.TabIndex = 4;
            this.lbTotalByID.Text = "0";
            // 
            // label10
            // 
            this.label10.AutoSize = true;
            this.label10.Location = new System.Drawing.Point(71, 34);
            this.label10.Name = "label10";
            this.label10.Size = new System.Drawing.Size(98, 13);
            this.label10.TabIndex = 1;
            this.label10.Text = "Devices Refreshed";
            // 
            // gbExceptions
            // 
            this.gbExceptions.Controls.Add(this.lbLastExceptionDescriptionsDate);
            this.gbExceptions.Controls.Add(this.label3);
            this.gbExceptions.Controls.Add(this.lbLastPICSExceptionsDate);
            this.gbExceptions.Controls.Add(this.label4);
            this.gbExceptions.Controls.Add(this.lbLastDevicesExceptionsDate);
            this.gbExceptions.Controls.Add(this.lbTotalByPIC);
            this.gbExceptions.Controls.Add(this.label2);
            this.gbExceptions.Controls.Add(this.lbTotalByID);
            this.gbExceptions.Controls.Add(this.label12);
            this.gbExceptions.Controls.Add(this.label10);
            this.gbExceptions.Location = new System.Drawing.Point(12, 12);
            this.gbExceptions.Name = "gbExceptions";
            this.gbExceptions.Size = new System.Drawing.Size(360, 113);
            this.gbExceptions.TabIndex = 6;
            this.gbExceptions.TabStop = false;
            this.gbExceptions.Text = "Exceptions";
            // 
            // lbLastExceptionDescriptionsDate
            // 
            this.lbLastExceptionDescriptionsDate.AutoSize = true;
            this.lbLastExceptionDescriptionsDate.Location = new System.Drawing.Point(196, 16);
            this.lbLastExceptionDescriptionsDate.Name = "lbLastExceptionDescriptionsDate";
            this.lbLastExceptionDescriptionsDate.Size = new System.Drawing.Size(41, 13);
            this.lbLastExceptionDescriptionsDate.TabIndex = 14;
            this.lbLastExceptionDescriptionsDate.Text = "Never";
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Location = new System.Drawing.Point(71, 16);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(113, 13);
            this.label3.TabIndex = 13;
            this.label3.Text = "Instructions Refreshed";
            // 
            // lbLastPICSExceptionsDate
            // 
            this.lbLastPICSExceptionsDate.AutoSize = true;
            this.lbLastPICSExceptionsDate.Location = new System.Drawing.Point(196, 51);
            this.lbLastPICSExceptionsDate.Name = "lbLastPICSExceptionsDate";
            this.lbLastPICSExceptionsDate.Size = new System.Drawing.Size(41, 13);
            this.lbLastPICSExceptionsDate.TabIndex = 12;
            this.lbLastPICSExceptionsDate.Text = "Never";
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.Location = new System.Drawing.Point(71, 51);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(83, 13);
            this.label4.TabIndex = 11;
            this.label4.Text = "PICS Refreshed";
            // 
            // lbLastDevicesExceptionsDate
            // 
            this.lbLastDevicesExceptionsDate.AutoSize = true;
            this.lbLastDevicesExceptionsDate.Location = new System.Drawing.Point(196, 34);
            this.lbLastDevicesExceptionsDate.Name = "lbLastDevicesExceptionsDate";
            this.lbLastDevicesExceptionsDate.Size = new System.Drawing.Size(41, 13);
            this.lbLastDevicesExceptionsDate.TabIndex = 9;
            this.lbLastDevicesExceptionsDate.Text = "Never";
            // 
            // lbTotalByPIC
            // 
            this.lbTotalByPIC.AutoSize = true;
            this.lbTotalByPIC.Location = new System.Drawing.Point(196, 68);
            this.lbTotalByPIC.Name = "lbTotalByPIC";
            this.lbTotalByPIC.Size = new System.Drawing.Size(14, 13);
            this.lbTotalByPIC.TabIndex = 6;
            this.lbTotalByPIC.Text = "0";
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(71, 68);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(65, 13);
            this.label2.TabIndex = 5;
            this.label2.Text = "Total by PIC";
            // 
            // label12
            // 
            this.label12.AutoSize = true;
            this.label12.Location = new System.Drawing.Point(71, 86);
            this.label12.Name = "label12";
            this.label12.Size = new System.Drawing.Size(82, 13);
            this.label12.TabIndex = 3;
            this.label12.Text = "Total by Device";
            // 
            // vbRetrieve
            // 
            this.vbRetrieve.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(221)))), ((int)(((byte)(235)))), ((int)(((byte)(228)))));
            this.vbRetrieve.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.vbRetrieve.BaseColor = System.Drawing.Color.White;
            this.vbRetrieve.ButtonColor = System.Drawing.Color.White;
            this.vbRetrieve.ButtonText = "Refresh";
            this.vbRetrieve.ForeColor = System.Drawing.Color.Black;
            this.vbRetrieve.GlowColor = System.Drawing.Color.Lime;
            this.vbRetrieve.HighlightColor = System.Drawing.Color.Teal;
            this.vbRetrieve.Location = new System.Drawing.Point(268, 140);
            this.vbRetrieve.Name = "vbRetrieve";
            this.vbRetrieve.Size = new System.Drawing.Size(100, 32);
            this.vbRetrieve.TabIndex = 10;
            this.vbRetrieve.Click += new System.EventHandler(this.vbRetrieve_Click);
            // 
            // ExceptionsDlg
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.ClientSize = new System.Drawing.Size(380, 184);
            this.Controls.Add(this.gbExceptions);
            this.Controls.Add(this.vbRetrieve);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "ExceptionsDlg";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Exceptions";
            this.gbExceptions.ResumeLayout(false);
            this.gbExceptions.PerformLayout();
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.Label lbTotalByID;
        private System.Windows.Forms.Label label10;
        private System.Windows.Forms.GroupBox gbExceptions;
        private System.Windows.Forms.Label label12;
        private System.Windows.Forms.Label lbTotalByPIC;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.Label lbLastDevicesExceptionsDate;
        private VistaButton.VistaButton vbRetrieve;
        private System.Windows.Forms.Label lbLastPICSExceptionsDate;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.Label lbLastExceptionDescriptionsDate;
        private System.Windows.Forms.Label label3;
    }
}
