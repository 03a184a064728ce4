namespace NLISConnect
{
    partial class SleepDlg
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(SleepDlg));
            this.label1 = new System.Windows.Forms.Label();
            this.lbInfo1 = new System.Windows.Forms.Label();
            this.lbInfo2 = new System.Windows.Forms.Label();
            this.vbDo = new VistaButton.VistaButton();
            this.SuspendLayout();
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Font = new System.Drawing.Font("Microsoft Sans Serif", 14.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label1.ForeColor = System.Drawing.SystemColors.ControlDark;
            this.label1.Location = new System.Drawing.Point(93, 174);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(295, 24);
            this.label1.TabIndex = 21;
            this.label1.Text = "Press Resume to exit Sleep Mode";
            // 
            // lbInfo1
            // 
            this.lbInfo1.AutoSize = true;
            this.lbInfo1.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lbInfo1.ForeColor = System.Drawing.SystemColors.ControlDarkDark;
            this.lbInfo1.Location = new System.Drawing.Point(23, 12);
            this.lbInfo1.Name = "lbInfo1";
            this.lbInfo1.Size = new System.Drawing.Size(72, 20);
            this.lbInfo1.TabIndex = 23;
            this.lbInfo1.Text = "1234567";
            // 
            // lbInfo2
            // 
            this.lbInfo2.AutoSize = true;
            this.lbInfo2.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lbInfo2.ForeColor = System.Drawing.SystemColors.ControlDarkDark;
            this.lbInfo2.Location = new System.Drawing.Point(23, 84);
            this.lbInfo2.Name = "lbInfo2";
            this.lbInfo2.Size = new System.Drawing.Size(72, 20);
            this.lbInfo2.TabIndex = 22;
            this.lbInfo2.Text = "1234567";
            // 
            // vbDo
            // 
            this.vbDo.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(221)))), ((int)(((byte)(235)))), ((int)(((byte)(228)))));
            this.vbDo.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.vbDo.BaseColor = System.Drawing.Color.White;
            this.vbDo.ButtonColor = System.Drawing.Color.White;
            this.vbDo.ButtonText = "Resume";
            this.vbDo.ForeColor = System.Drawing.Color.Black;
            this.vbDo.GlowColor = System.Drawing.Color.Lime;
            this.vbDo.HighlightColor = System.Drawing.Color.Teal;
            this.vbDo.Location = new System.Drawing.Point(201, 213);
            this.vbDo.Name = "vbDo";
            this.vbDo.Size = new System.Drawing.Size(73, 29);
            this.vbDo.TabIndex = 18;
            this.vbDo.Click += new System.EventHandler(this.vbDo_Click);
            // 
            // SleepDlg
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.ControlBox = false;
            this.Controls.Add(this.lbInfo1);
            this.Controls.Add(this.lbInfo2);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.vbDo);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "SleepDlg";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Sleep Mode";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.SleepDlg_FormClosing);
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private VistaButton.VistaButton vbDo;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Label lbInfo1;
        private System.Windows.Forms.Label lbInfo2;
    }
}
