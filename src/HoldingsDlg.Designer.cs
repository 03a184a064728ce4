namespace NLISConnect
{
    partial class HoldingsDlg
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
            this.components = new System.ComponentModel.Container();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle1 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle2 = new System.Windows.Forms.DataGridViewCellStyle();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(HoldingsDlg));
            this.lbTotalHoldings = new System.Windows.Forms.Label();
            this.label10 = new System.Windows.Forms.Label();
            this.gbHoldings = new System.Windows.Forms.GroupBox();
            this.lbSelected = new System.Windows.Forms.Label();
            this.label3 = new System.Windows.Forms.Label();
            this.lbExceptionCount = new System.Windows.Forms.Label();
            this.label2 = new System.Windows.Forms.Label();
            this.label12 = new System.Windows.Forms.Label();
            this.lbLastHoldingsDate = new System.Windows.Forms.Label();
            this.dgHoldings = new System.Windows.Forms.DataGridView();
            this.tt = new System.Windows.Forms.ToolTip(this.components);
            this.gbHoldings.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dgHoldings)).BeginInit();
            this.SuspendLayout();
            // 
            // lbTotalHoldings
            // 
            this.lbTotalHoldings.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.lbTotalHoldings.AutoSize = true;
            this.lbTotalHoldings.Location = new System.Drawing.Point(442, 20);
            this.lbTotalHoldings.Name = "lbTotalHoldings";
            this.lbTotalHoldings.Size = new System.Drawing.Size(61, 13);
            this.lbTotalHoldings.TabIndex = 4;
            this.lbTotalHoldings.Text = "99/99/99";
            // 
            // label10
            // 
            this.label10.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.label10.AutoSize = true;
            this.label10.Location = new System.Drawing.Point(352, 36);
            this.label10.Name = "label10";
            this.label10.Size = new System.Drawing.Size(76, 13);
            this.label10.TabIndex = 1;
            this.label10.Text = "Last Retrieved";
            // 
            // gbHoldings
            // 
            this.gbHoldings.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.gbHoldings.Controls.Add(this.lbSelected);
            this.gbHoldings.Controls.Add(this.label3);
            this.gbHoldings.Controls.Add(this.lbExceptionCount);
            this.gbHoldings.Controls.Add(this.label2);
            this.gbHoldings.Controls.Add(this.lbTotalHoldings);
            this.gbHoldings.Controls.Add(this.label12);
            this.gbHoldings.Controls.Add(this.lbLastHoldingsDate);
            this.gbHoldings.Controls.Add(this.label10);
            this.gbHoldings.Controls.Add(this.dgHoldings);
            this.gbHoldings.Location = new System.Drawing.Point(12, 5);
            this.gbHoldings.Name = "gbHoldings";
            this.gbHoldings.Size = new System.Drawing.Size(842, 378);
            this.gbHoldings.TabIndex = 6;
            this.gbHoldings.TabStop = false;
            this.gbHoldings.Text = "Holdings";
            // 
            // lbSelected
            // 
            this.lbSelected.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.lbSelected.AutoSize = true;
            this.lbSelected.Location = new System.Drawing.Point(102, 63);
            this.lbSelected.Name = "lbSelected";
            this.lbSelected.Size = new System.Drawing.Size(14, 13);
            this.lbSelected.TabIndex = 8;
            this.lbSelected.Text = "0";
            // 
            // label3
            // 
            this.label3.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.label3.AutoSize = true;
            this.label3.Location = new System.Drawing.Point(8, 63);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(76, 13);
            this.label3.TabIndex = 7;
            this.label3.Text = "Total Selected";
            // 
            // lbExceptionCount
            // 
            this.lbExceptionCount.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.lbExceptionCount.AutoSize = true;
            this.lbExceptionCount.Location = new System.Drawing.Point(443, 52);
            this.lbExceptionCount.Name = "lbExceptionCount";
            this.lbExceptionCount.Size = new System.Drawing.Size(14, 13);
            this.lbExceptionCount.TabIndex = 6;
            this.lbExceptionCount.Text = "0";
            // 
            // label2
            // 
            this.label2.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(349, 52);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(86, 13);
            this.label2.TabIndex = 5;
            this.label2.Text = "Total Exceptions";
            // 
            // label12
            // 
            this.label12.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.label12.AutoSize = true;
            this.label12.Location = new System.Drawing.Point(350, 20);
            this.label12.Name = "label12";
            this.label12.Size = new System.Drawing.Size(75, 13);
            this.label12.TabIndex = 3;
            this.label12.Text = "Total Holdings";
            // 
            // lbLastHoldingsDate
            // 
            this.lbLastHoldingsDate.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.lbLastHoldingsDate.AutoSize = true;
            this.lbLastHoldingsDate.Location = new System.Drawing.Point(442, 36);
            this.lbLastHoldingsDate.Name = "lbLastHoldingsDate";
            this.lbLastHoldingsDate.Size = new System.Drawing.Size(61, 13);
            this.lbLastHoldingsDate.TabIndex = 2;
            this.lbLastHoldingsDate.Text = "99/99/99";
            // 
            // dgHoldings
            // 
            this.dgHoldings.AllowUserToAddRows = false;
            this.dgHoldings.AllowUserToDeleteRows = false;
            this.dgHoldings.AllowUserToOrderColumns = true;
            this.dgHoldings.AllowUserToResizeRows = false;
            this.dgHoldings.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.dgHoldings.AutoSizeColumnsMode = System.Windows.Forms.DataGridViewAutoSizeColumnsMode.AllCells;
            this.dgHoldings.BackgroundColor = System.Drawing.Color.White;
            dataGridViewCellStyle1.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle1.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            dataGridViewCellStyle1.BackColor = System.Drawing.SystemColors.Control;
            dataGridViewCellStyle1.ForeColor = System.Drawing.SystemColors.WindowText;
            dataGridViewCellStyle1.SelectionBackColor = System.Drawing.SystemColors.Control;
            dataGridViewCellStyle1.SelectionForeColor = System.Drawing.SystemColors.WindowText;
            dataGridViewCellStyle1.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.dgHoldings.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle1;
            this.dgHoldings.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            dataGridViewCellStyle2.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle2.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            dataGridViewCellStyle2.BackColor = System.Drawing.SystemColors.Window;
            dataGridViewCellStyle2.ForeColor = System.Drawing.SystemColors.ControlText;
            dataGridViewCellStyle2.SelectionBackColor = System.Drawing.Color.LightBlue;
            dataGridViewCellStyle2.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle2.WrapMode = System.Windows.Forms.DataGridViewTriState.False;
            this.dgHoldings.DefaultCellStyle = dataGridViewCellStyle2;
            this.dgHoldings.GridColor = System.Drawing.SystemColors.Control;
            this.dgHoldings.Location = new System.Drawing.Point(6, 79);
            this.dgHoldings.Name = "dgHoldings";
            this.dgHoldings.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.dgHoldings.Size = new System.Drawing.Size(830, 291);
            this.dgHoldings.TabIndex = 0;
            this.dgHoldings.Sorted += new System.EventHandler(this.dgHoldings_Sorted);
            this.dgHoldings.CellClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.dgHoldings_CellClick);
            this.dgHoldings.SelectionChanged += new System.EventHandler(this.dgHoldings_SelectionChanged);
            // 
            // HoldingsDlg
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.ClientSize = new System.Drawing.Size(859, 392);
            this.Controls.Add(this.gbHoldings);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.MinimizeBox = false;
            this.Name = "HoldingsDlg";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Holdings";
            this.VisibleChanged += new System.EventHandler(this.HoldingsDlg_VisibleChanged);
            this.gbHoldings.ResumeLayout(false);
            this.gbHoldings.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dgHoldings)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.Label lbTotalHoldings;
        private System.Windows.Forms.Label label10;
        private System.Windows.Forms.GroupBox gbHoldings;
        private System.Windows.Forms.Label label12;
        private System.Windows.Forms.Label lbLastHoldingsDate;
        private System.Windows.Forms.DataGridView dgHoldings;
        private System.Windows.Forms.ToolTip tt;
        private System.Windows.Forms.Label lbExceptionCount;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.Label lbSelected;
        private System.Windows.Forms.Label label3;
    }
}
