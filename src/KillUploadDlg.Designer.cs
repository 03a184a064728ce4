namespace NLISConnect
{
	partial class KillUploadDlg
	{
		private System.Windows.Forms.Label lbValidate;
		private System.Windows.Forms.PictureBox pbValidate;
		private System.Windows.Forms.PictureBox pbExpUpload;
		private System.Windows.Forms.Label lbExpUpload;
		private System.Windows.Forms.PictureBox pbKillUpload;
		private System.Windows.Forms.Label lbKillUpload;
		private VistaButton.VistaButton vbOK;
		private System.Windows.Forms.PictureBox pbHoldings;
		private System.Windows.Forms.Label lbHoldings;
		private System.Windows.Forms.PictureBox pbExceptions;
		private System.Windows.Forms.Label lbExceptions;
		private System.Windows.Forms.PictureBox pbPurge;
		private System.Windows.Forms.Label lbPurge;

		private System.ComponentModel.IContainer components = null;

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
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(KillUploadDlg));
			this.lbValidate = new System.Windows.Forms.Label();
			this.lbExpUpload = new System.Windows.Forms.Label();
			this.lbKillUpload = new System.Windows.Forms.Label();
			this.pbKillUpload = new System.Windows.Forms.PictureBox();
			this.pbExpUpload = new System.Windows.Forms.PictureBox();
			this.pbValidate = new System.Windows.Forms.PictureBox();
			this.pbHoldings = new System.Windows.Forms.PictureBox();
			this.lbHoldings = new System.Windows.Forms.Label();
			this.pbExceptions = new System.Windows.Forms.PictureBox();
			this.lbExceptions = new System.Windows.Forms.Label();
			this.pbPurge = new System.Windows.Forms.PictureBox();
			this.lbPurge = new System.Windows.Forms.Label();
			this.vbOK = new VistaButton.VistaButton();
			((System.ComponentModel.ISupportInitialize)(this.pbKillUpload)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.pbExpUpload)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.pbValidate)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.pbHoldings)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.pbExceptions)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.pbPurge)).BeginInit();
			this.SuspendLayout();
			// 
			// lbValidate
			// 
			this.lbValidate.AutoSize = true;
			this.lbValidate.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.lbValidate.Location = new System.Drawing.Point(64, 86);
			this.lbValidate.Name = "lbValidate";
			this.lbValidate.Size = new System.Drawing.Size(90, 20);
			this.lbValidate.TabIndex = 0;
			this.lbValidate.Text = "Validate Kill";
			this.lbValidate.Visible = false;
			// 
			// lbExpUpload
			// 
			this.lbExpUpload.AutoSize = true;
			this.lbExpUpload.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.lbExpUpload.Location = new System.Drawing.Point(64, 119);
			this.lbExpUpload.Name = "lbExpUpload";
			this.lbExpUpload.Size = new System.Drawing.Size(152, 20);
			this.lbExpUpload.TabIndex = 2;
			this.lbExpUpload.Text = "Upload Kill Statistics";
			this.lbExpUpload.Visible = false;
			// 
			// lbKillUpload
			// 
			this.lbKillUpload.AutoSize = true;
			this.lbKillUpload.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.lbKillUpload.Location = new System.Drawing.Point(64, 152);
			this.lbKillUpload.Name = "lbKillUpload";
			this.lbKillUpload.Size = new System.Drawing.Size(136, 20);
			this.lbKillUpload.TabIndex = 4;
			this.lbKillUpload.Text = "Upload Kill Details";
			this.lbKillUpload.Visible = false;
			// 
			// pbKillUpload
			// 
			this.pbKillUpload.Image = ((System.Drawing.Image)(resources.GetObject("pbKillUpload.Image")));
			this.pbKillUpload.Location = new System.Drawing.Point(12, 146);
			this.pbKillUpload.Name = "pbKillUpload";
			this.pbKillUpload.Size = new System.Drawing.Size(32, 32);
			this.pbKillUpload.TabIndex = 5;
			this.pbKillUpload.TabStop = false;
			this.pbKillUpload.Visible = false;
			// 
			// pbExpUpload
			// 
			this.pbExpUpload.Image = ((System.Drawing.Image)(resources.GetObject("pbExpUpload.Image")));
			this.pbExpUpload.Location = new System.Drawing.Point(12, 113);
			this.pbExpUpload.Name = "pbExpUpload";
			this.pbExpUpload.Size = new System.Drawing.Size(32, 32);
			this.pbExpUpload.TabIndex = 3;
			this.pbExpUpload.TabStop = false;
			this.pbExpUpload.Visible = false;
			// 
			// pbValidate
			// 
			this.pbValidate.Image = ((System.Drawing.Image)(resources.GetObject("pbValidate.Image")));
			this.pbValidate.Location = new System.Drawing.Point(12, 80);
			this.pbValidate.Name = "pbValidate";
			this.pbValidate.Size = new System.Drawing.Size(32, 32);
			this.pbValidate.TabIndex = 1;
			this.pbValidate.TabStop = false;
			this.pbValidate.Visible = false;
			// 
			// pbHoldings
			// 
			this.pbHoldings.Image = ((System.Drawing.Image)(resources.GetObject("pbHoldings.Image")));
			this.pbHoldings.Location = new System.Drawing.Point(12, 14);
			this.pbHoldings.Name = "pbHoldings";
			this.pbHoldings.Size = new System.Drawing.Size(32, 32);
			this.pbHoldings.TabIndex = 22;
			this.pbHoldings.TabStop = false;
			this.pbHoldings.Visible = false;
			// 
			// lbHoldings
			// 
			this.lbHoldings.AutoSize = true;
			this.lbHoldings.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.lbHoldings.Location = new System.Drawing.Point(64, 20);
			this.lbHoldings.Name = "lbHoldings";
			this.lbHoldings.Size = new System.Drawing.Size(132, 20);
			this.lbHoldings.TabIndex = 21;
			this.lbHoldings.Text = "Refresh Holdings";
			this.lbHoldings.Visible = false;
			// 
			// pbExceptions
			// 
			this.pbExceptions.Image = ((System.Drawing.Image)(resources.GetObject("pbExceptions.Image")));
			this.pbExceptions.Location = new System.Drawing.Point(12, 47);
			this.pbExceptions.Name = "pbExceptions";
			this.pbExceptions.Size = new System.Drawing.Size(32, 32);
			this.pbExceptions.TabIndex = 24;
			this.pbExceptions.TabStop = false;
			this.pbExceptions.Visible = false;
			// 
			// lbExceptions
			// 
			this.lbExceptions.AutoSize = true;
			this.lbExceptions.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.lbExceptions.Location = new System.Drawing.Point(64, 52);
			this.lbExceptions.Name = "lbExceptions";
			this.lbExceptions.Size = new System.Drawing.Size(148, 20);
			this.lbExceptions.TabIndex = 23;
			this.lbExceptions.Text = "Refresh Exceptions";
			this.lbExceptions.Visible = false;
			// 
			// pbPurge
			// 
			this.pbPurge.Image = ((System.Drawing.Image)(resources.GetObject("pbPurge.Image")));
			this.pbPurge.Location = new System.Drawing.Point(12, 180);
			this.pbPurge.Name = "pbPurge";
			this.pbPurge.Size = new System.Drawing.Size(32, 32);
			this.pbPurge.TabIndex = 26;
			this.pbPurge.TabStop = false;
			this.pbPurge.Visible = false;
			// 
			// lbPurge
			// 
			this.lbPurge.AutoSize = true;
			this.lbPurge.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.lbPurge.Location = new System.Drawing.Point(64, 184);
			this.lbPurge.Name = "lbPurge";
			this.lbPurge.Size = new System.Drawing.Size(125, 20);
			this.lbPurge.TabIndex = 25;
			this.lbPurge.Text = "Purge Database";
			this.lbPurge.Visible = false;
			// 
			// vbOK
			// 
			this.vbOK.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(221)))), ((int)(((byte)(235)))), ((int)(((byte)(228)))));
			this.vbOK.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
			this.vbOK.BaseColor = System.Drawing.Color.White;
			this.vbOK.ButtonColor = System.Drawing.Color.White;
			this.vbOK.ButtonText = "OK";
			this.vbOK.ForeColor = System.Drawing.Color.Black;
			this.vbOK.GlowColor = System.Drawing.Color.Lime;
			this.vbOK.HighlightColor = System.Drawing.Color.Teal;
			this.vbOK.Location = new System.Drawing.Point(80, 229);
			this.vbOK.Name = "vbOK";
			this.vbOK.Size = new System.Drawing.Size(84, 29);
			this.vbOK.TabIndex = 20;
			this.vbOK.Click += new System.EventHandler(this.vbOK_Click);
			// 
			// KillUploadDlg
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.ClientSize = new System.Drawing.Size(266, 271);
			this.Controls.Add(this.pbPurge);
			this.Controls.Add(this.lbPurge);
			this.Controls.Add(this.pbExceptions);
			this.Controls.Add(this.lbExceptions);
			this.Controls.Add(this.pbHoldings);
			this.Controls.Add(this.lbHoldings);
			this.Controls.Add(this.vbOK);
			this.Controls.Add(this.pbKillUpload);
			this.Controls.Add(this.lbKillUpload);
			this.Controls.Add(this.pbExpUpload);
			this.Controls.Add(this.lbExpUpload);
			this.Controls.Add(this.pbValidate);
			this.Controls.Add(this.lbValidate);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
			this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "KillUploadDlg";
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
			this.Text = "Kill Upload";
			this.Shown += new System.EventHandler(this.KillUploadDlg_Shown);
			this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.KillUploadDlg_FormClosing);
			((System.ComponentModel.ISupportInitialize)(this.pbKillUpload)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.pbExpUpload)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.pbValidate)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.pbHoldings)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.pbExceptions)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.pbPurge)).EndInit();
			this.ResumeLayout(false);
			this.PerformLayout();
		}
	}
}
