namespace NLISConnect
{
    partial class MainForm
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

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(MainForm));
            this.tt = new System.Windows.Forms.ToolTip(this.components);
            this.vbManageBodies = new VistaButton.VistaButton();
            this.vbUpload = new VistaButton.VistaButton();
            this.vbDownload = new VistaButton.VistaButton();
            this.vbValidateKill = new VistaButton.VistaButton();
            this.vbSleepMode = new VistaButton.VistaButton();
            this.vbExceptionShow = new VistaButton.VistaButton();
            this.vbExceptionsRetrieveChanges = new VistaButton.VistaButton();
            this.vbExceptionsRetrieve = new VistaButton.VistaButton();
            this.vbShowHoldings = new VistaButton.VistaButton();
            this.vbHoldingsRetrieveChanges = new VistaButton.VistaButton();
            this.vbHoldingsRetrieve = new VistaButton.VistaButton();
            this.vbRetrieveEU = new VistaButton.VistaButton();
            this.vbProcessEUFile = new VistaButton.VistaButton();
            this.cbEnableEU = new System.Windows.Forms.CheckBox();
            this.vbSettingsAdvanced = new VistaButton.VistaButton();
            this.vbSettingsUser = new VistaButton.VistaButton();
            this.vbSettingsInternet = new VistaButton.VistaButton();
            this.vbSettingsReader = new VistaButton.VistaButton();
            this.vbRepairDB = new VistaButton.VistaButton();
            this.vbSearchTag = new VistaButton.VistaButton();
            this.vbSearchKill = new VistaButton.VistaButton();
            this.vbCreateCSV = new VistaButton.VistaButton();
            this.vbEUStats = new VistaButton.VistaButton();
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.label13 = new System.Windows.Forms.Label();
            this.lbUploadWarnings = new System.Windows.Forms.Label();
            this.lbDateNotUploaded = new System.Windows.Forms.Label();
            this.label11 = new System.Windows.Forms.Label();
            this.vbViewResults = new VistaButton.VistaButton();
            this.label7 = new System.Windows.Forms.Label();
            this.lbUploadFail = new System.Windows.Forms.Label();
            this.label5 = new System.Windows.Forms.Label();
            this.lbUploadOK = new System.Windows.Forms.Label();
            this.label3 = new System.Windows.Forms.Label();
            this.lbDateUpload = new System.Windows.Forms.Label();
            this.gbExceptionsMain = new System.Windows.Forms.GroupBox();
            this.pExceptions = new System.Windows.Forms.Panel();
            this.label9 = new System.Windows.Forms.Label();
            this.lbLastPICExceptionsDate = new System.Windows.Forms.Label();
            this.label6 = new System.Windows.Forms.Label();
            this.lbLastExceptionDescriptionsDate = new System.Windows.Forms.Label();
            this.label1 = new System.Windows.Forms.Label();
            this.lbLastDeviceExceptionsDate = new System.Windows.Forms.Label();
            this.lbOnLineExceptions = new System.Windows.Forms.Label();
            this.lbOnLineHoldings = new System.Windows.Forms.Label();
            this.gbHoldingsMain = new System.Windows.Forms.GroupBox();
            this.pHoldings = new System.Windows.Forms.Panel();
            this.lbExceptionCount = new System.Windows.Forms.Label();
            this.label8 = new System.Windows.Forms.Label();
            this.label12 = new System.Windows.Forms.Label();
            this.lbLastHoldingsDate = new System.Windows.Forms.Label();
            this.label10 = new System.Windows.Forms.Label();
            this.lbTotalHoldings = new System.Windows.Forms.Label();
            this.gbRunningKill = new System.Windows.Forms.GroupBox();
            this.lbLastBody = new System.Windows.Forms.Label();
            this.dtpKillDate = new System.Windows.Forms.DateTimePicker();
            this.label4 = new System.Windows.Forms.Label();
            this.label2 = new System.Windows.Forms.Label();
            this.lbKillDate = new System.Windows.Forms.Label();
            this.lbBodiesSoFar = new System.Windows.Forms.Label();
            this.lbStatusLabel = new System.Windows.Forms.Label();
            this.flStatusPanel = new System.Windows.Forms.Panel();
            this.pbProgress = new Net.Common.ProgressBar();
            this.tcMain = new Net.Common.CustomTabControl();
            this.tpMenu1 = new System.Windows.Forms.TabPage();
            this.flPanel1 = new System.Windows.Forms.FlowLayoutPanel();
            this.pmMain = new CodeVendor.Controls.Grouper();
            this.pmEOD = new CodeVendor.Controls.Grouper();
            this.pmExceptions = new CodeVendor.Controls.Grouper();
            this.pmHoldings = new CodeVendor.Controls.Grouper();
            this.dtpRetrieveHoldingsFrom = new System.Windows.Forms.DateTimePicker();
            this.tpMenu2 = new System.Windows.Forms.TabPage();
            this.flPanel2 = new System.Windows.Forms.FlowLayoutPanel();
            this.pmEU = new CodeVendor.Controls.Grouper();
            this.pmSettings = new CodeVendor.Controls.Grouper();
            this.pmAdvanced = new CodeVendor.Controls.Grouper();
            this.vbUploadKillXML = new VistaButton.VistaButton();
            this.gbInvalidBodies = new System.Windows.Forms.GroupBox();
            this.pnlBodiesWitheld = new System.Windows.Forms.Panel();
            this.vbCorrectBodies = new VistaButton.VistaButton();
            this.lblInvalidBodies = new System.Windows.Forms.Label();
            this.lblInvalidCount = new System.Windows.Forms.Label();
            this.lblNoInvalidBodies = new System.Windows.Forms.Label();
            this.groupBox1.SuspendLayout();
            this.gbExceptionsMain.SuspendLayout();
            this.pExceptions.SuspendLayout();
            this.gbHoldingsMain.SuspendLayout();
            this.pHoldings.SuspendLayout();
            this.gbRunningKill.SuspendLayout();
            this.flStatusPanel.SuspendLayout();
            this.tcMain.SuspendLayout();
            this.tpMenu1.SuspendLayout();
            this.flPanel1.SuspendLayout();
            this.pmMain.SuspendLayout();
            this.pmEOD.SuspendLayout();
            this.pmExceptions.SuspendLayout();
            this.pmHoldings.SuspendLayout();
            this.tpMenu2.SuspendLayout();
            this.flPanel2.SuspendLayout();
            this.pmEU.SuspendLayout();
            this.pmSettings.SuspendLayout();
            this.pmAdvanced.SuspendLayout();
            this.gbInvalidBodies.SuspendLayout();
            this.pnlBodiesWitheld.SuspendLayout();
            this.SuspendLayout();
            // 
            // tt
            // 
            this.tt.UseAnimation = false;
            // 
            // vbManageBodies
            // 
            this.vbManageBodies.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.vbManageBodies.BackColor = System.Drawing.Color.Transparent;
            this.vbManageBodies.BaseColor = System.Drawing.Color.Transparent;
            this.vbManageBodies.ButtonColor = System.Drawing.Color.Transparent;
            this.vbManageBodies.ButtonStyle = VistaButton.VistaButton.Style.Flat;
            this.vbManageBodies.ButtonText = "Manage Kill";
            this.vbManageBodies.Cursor = System.Windows.Forms.Cursors.Hand;
            this.vbManageBodies.ForeColor = System.Drawing.Color.Black;
            this.vbManageBodies.GlowColor = System.Drawing.Color.Transparent;
            this.vbManageBodies.HighlightColor = System.Drawing.Color.Transparent;
            this.vbManageBodies.Image = ((System.Drawing.Image)(resources.GetObject("vbManageBodies.Image")));
            this.vbManageBodies.Location = new System.Drawing.Point(13, 11);
            this.vbManageBodies.Name = "vbManageBodies";
            this.vbManageBodies.ShowSelected = false;
            this.vbManageBodies.Size = new System.Drawing.Size(104, 40);
            this.vbManageBodies.TabIndex = 7;
            this.vbManageBodies.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.tt.SetToolTip(this.vbManageBodies, "Enter/Maintain Kill records");
            this.vbManageBodies.Click += new System.EventHandler(this.vbManageBodies_Click);
            // 
            // vbUpload
            // 
            this.vbUpload.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.vbUpload.BackColor = System.Drawing.Color.Transparent;
            this.vbUpload.BaseColor = System.Drawing.Color.Transparent;
            this.vbUpload.ButtonColor = System.Drawing.Color.DarkGray;
            this.vbUpload.ButtonStyle = VistaButton.VistaButton.Style.Flat;
            this.vbUpload.ButtonText = "Upload";
            this.vbUpload.Cursor = System.Windows.Forms.Cursors.Hand;
            this.vbUpload.ForeColor = System.Drawing.Color.Black;
            this.vbUpload.GlowColor = System.Drawing.Color.Transparent;
            this.vbUpload.HighlightColor = System.Drawing.Color.DarkRed;
            this.vbUpload.Image = ((System.Drawing.Image)(resources.GetObject("vbUpload.Image")));
            this.vbUpload.Location = new System.Drawing.Point(109, 11);
            this.vbUpload.Name = "vbUpload";
            this.vbUpload.ShowSelected = false;
            this.vbUpload.Size = new System.Drawing.Size(90, 40);
            this.vbUpload.TabIndex = 6;
            this.vbUpload.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.tt.SetToolTip(this.vbUpload, "Upload Kill records to the NLIS Database");
            this.vbUpload.Click += new System.EventHandler(this.vbUpload_Click);
            // 
            // vbDownload
            // 
            this.vbDownload.BackColor = System.Drawing.Color.Transparent;
            this.vbDownload.BaseColor = System.Drawing.Color.Transparent;
            this.vbDownload.ButtonColor = System.Drawing.Color.DarkGray;
            this.vbDownload.ButtonStyle = VistaButton.VistaButton.Style.Flat;
            this.vbDownload.ButtonText = "Download";
            this.vbDownload.Cursor = System.Windows.Forms.Cursors.Hand;
            this.vbDownload.ForeColor = System.Drawing.Color.Black;
            this.vbDownload.GlowColor = System.Drawing.Color.Transparent;
            this.vbDownload.HighlightColor = System.Drawing.Color.Maroon;
            this.vbDownload.Image = global::NLISConnect.Properties.Resources.stick371;
            this.vbDownload.Location = new System.Drawing.Point(108, 3);
            this.vbDownload.Name = "vbDownload";
            this.vbDownload.ShowSelected = false;
            this.vbDownload.Size = new System.Drawing.Size(88, 26);
            this.vbDownload.TabIndex = 7;
            this.vbDownload.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.tt.SetToolTip(this.vbDownload, "Display the Download Screen - Download Tags from the Reader");
            this.vbDownload.Click += new System.EventHandler(this.vbDownload_Click);
            // 
            // vbValidateKill
            // 
            this.vbValidateKill.BackColor = System.Drawing.Color.Transparent;
            this.vbValidateKill.BaseColor = System.Drawing.Color.Transparent;
            this.vbValidateKill.ButtonColor = System.Drawing.Color.Transparent;
            this.vbValidateKill.ButtonStyle = VistaButton.VistaButton.Style.Flat;
            this.vbValidateKill.ButtonText = "Validate Kill";
            this.vbValidateKill.Cursor = System.Windows.Forms.Cursors.Hand;
            this.vbValidateKill.ForeColor = System.Drawing.Color.Black;
            this.vbValidateKill.GlowColor = System.Drawing.Color.Transparent;
            this.vbValidateKill.HighlightColor = System.Drawing.Color.Transparent;
            this.vbValidateKill.Image = ((System.Drawing.Image)(resources.GetObject("vbValidateKill.Image")));
            this.vbValidateKill.Location = new System.Drawing.Point(5, 29);
            this.vbValidateKill.Name = "vbValidateKill";
            this.vbValidateKill.ShowSelected = false;
            this.vbValidateKill.Size = new System.Drawing.Size(99, 26);
            this.vbValidateKill.TabIndex = 3;
            this.vbValidateKill.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.tt.SetToolTip(this.vbValidateKill, "Check Kill for any Notifications");
            this.vbValidateKill.Click += new System.EventHandler(this.vbValidateKill_Click);
            // 
            // vbSleepMode
            // 
            this.vbSleepMode.BackColor = System.Drawing.Color.Transparent;
            this.vbSleepMode.BaseColor = System.Drawing.Color.Transparent;
            this.vbSleepMode.ButtonColor = System.Drawing.Color.Transparent;
            this.vbSleepMode.ButtonStyle = VistaButton.VistaButton.Style.Flat;
            this.vbSleepMode.ButtonText = "Sleep Mode";
            this.vbSleepMode.Cursor = System.Windows.Forms.Cursors.Hand;
            this.vbSleepMode.ForeColor = System.Drawing.Color.Black;
            this.vbSleepMode.GlowColor = System.Drawing.Color.Transparent;
            this.vbSleepMode.HighlightColor = System.Drawing.Color.Transparent;
            this.vbSleepMode.Image = ((System.Drawing.Image)(resources.GetObject("vbSleepMode.Image")));
            this.vbSleepMode.Location = new System.Drawing.Point(3, -4);
            this.vbSleepMode.Margin = new System.Windows.Forms.Padding(0);
            this.vbSleepMode.Name = "vbSleepMode";
            this.vbSleepMode.ShowSelected = false;
            this.vbSleepMode.Size = new System.Drawing.Size(104, 37);
            this.vbSleepMode.TabIndex = 6;
            this.vbSleepMode.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.tt.SetToolTip(this.vbSleepMode, "Allow NLIS Connect to perform your scheduled tasks");
            this.vbSleepMode.Click += new System.EventHandler(this.vbSleepMode_Click);
            // 
            // vbExceptionShow
            // 
            this.vbExceptionShow.BackColor = System.Drawing.Color.Transparent;
            this.vbExceptionShow.BaseColor = System.Drawing.Color.Transparent;
            this.vbExceptionShow.ButtonColor = System.Drawing.Color.Transparent;
            this.vbExceptionShow.ButtonStyle = VistaButton.VistaButton.Style.Flat;
            this.vbExceptionShow.ButtonText = "        Summary";
            this.vbExceptionShow.Cursor = System.Windows.Forms.Cursors.Hand;
            this.vbExceptionShow.ForeColor = System.Drawing.Color.Black;
            this.vbExceptionShow.GlowColor = System.Drawing.Color.FromArgb(255, 227, 140);
            this.vbExceptionShow.HighlightColor = System.Drawing.Color.FromArgb(255, 227, 140);
            this.vbExceptionShow.Image = ((System.Drawing.Image)(resources.GetObject("vbExceptionShow.Image")));
            this.vbExceptionShow.Location = new System.Drawing.Point(114, 1);
            this.vbExceptionShow.Name = "vbExceptionShow";
            this.vbExceptionShow.ShowSelected = false;
            this.vbExceptionShow.Size = new System.Drawing.Size(96, 29);
            this.vbExceptionShow.TabIndex = 10;
            this.vbExceptionShow.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.tt.SetToolTip(this.vbExceptionShow, "Display a summary of all Exceptions loaded");
            this.vbExceptionShow.Click += new System.EventHandler(this.vbExceptionShow_Click);
            // 
            // vbExceptionsRetrieveChanges
            // 
            this.vbExceptionsRetrieveChanges.BackColor = System.Drawing.Color.Transparent;
            this.vbExceptionsRetrieveChanges.BaseColor = System.Drawing.Color.Transparent;
            this.vbExceptionsRetrieveChanges.ButtonColor = System.Drawing.Color.Transparent;
            this.vbExceptionsRetrieveChanges.ButtonStyle = VistaButton.VistaButton.Style.Flat;
            this.vbExceptionsRetrieveChanges.ButtonText = "Synchronize";
            this.vbExceptionsRetrieveChanges.Cursor = System.Windows.Forms.Cursors.Hand;
            this.vbExceptionsRetrieveChanges.ForeColor = System.Drawing.Color.Black;
            this.vbExceptionsRetrieveChanges.GlowColor = System.Drawing.Color.FromArgb(255, 227, 140);
            this.vbExceptionsRetrieveChanges.HighlightColor = System.Drawing.Color.FromArgb(255, 227, 140);
            this.vbExceptionsRetrieveChanges.Image = ((System.Drawing.Image)(resources.GetObject("vbExceptionsRetrieveChanges.Image")));
            this.vbExceptionsRetrieveChanges.Location = new System.Drawing.Point(-4, 27);
            this.vbExceptionsRetrieveChanges.Margin = new System.Windows.Forms.Padding(0);
            this.vbExceptionsRetrieveChanges.Name = "vbExceptionsRetrieveChanges";
            this.vbExceptionsRetrieveChanges.ShowSelected = false;
            this.vbExceptionsRetrieveChanges.Size = new System.Drawing.Size(146, 29);
            this.vbExceptionsRetrieveChanges.TabIndex = 4;
            this.tt.SetToolTip(this.vbExceptionsRetrieveChanges, "Retrieve all Exception changes made since last synchronized");
            this.vbExceptionsRetrieveChanges.Click += new System.EventHandler(this.vbExceptionsRetrieveChanges_Click);
            // 
            // vbExceptionsRetrieve
            // 
            this.vbExceptionsRetrieve.BackColor = System.Drawing.Color.Transparent;
            this.vbExceptionsRetrieve.BaseColor = System.Drawing.Color.Transparent;
            this.vbExceptionsRetrieve.ButtonColor = System.Drawing.Color.Transparent;
            this.vbExceptionsRetrieve.ButtonStyle = VistaButton.VistaButton.Style.Flat;
            this.vbExceptionsRetrieve.ButtonText = "Retrieve All";
            this.vbExceptionsRetrieve.Cursor = System.Windows.Forms.Cursors.Hand;
            this.vbExceptionsRetrieve.ForeColor = System.Drawing.Color.Black;
            this.vbExceptionsRetrieve.GlowColor = System.Drawing.Color.FromArgb(255, 227, 140);
            this.vbExceptionsRetrieve.HighlightColor = System.Drawing.Color.FromArgb(255, 227, 140);
            this.vbExceptionsRetrieve.Image = ((System.Drawing.Image)(resources.GetObject("vbExceptionsRetrieve.Image")));
            this.vbExceptionsRetrieve.Location = new System.Drawing.Point(-3, 2);
            this.vbExceptionsRetrieve.Name = "vbExceptionsRetrieve";
            this.vbExceptionsRetrieve.ShowSelected = false;
            this.vbExceptionsRetrieve.Size = new System.Drawing.Size(107, 29);
            this.vbExceptionsRetrieve.TabIndex = 3;
            this.vbExceptionsRetrieve.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.tt.SetToolTip(this.vbExceptionsRetrieve, "Retrieve all PIC and Device Exceptions from the NLIS Database");
            this.vbExceptionsRetrieve.Click += new System.EventHandler(this.vbExceptionsRetrieve_Click);
            // 
            // vbShowHoldings
            // 
            this.vbShowHoldings.BackColor = System.Drawing.Color.Transparent;
            this.vbShowHoldings.BaseColor = System.Drawing.Color.Transparent;
            this.vbShowHoldings.ButtonColor = System.Drawing.Color.Transparent;
            this.vbShowHoldings.ButtonStyle = VistaButton.VistaButton.Style.Flat;
            this.vbShowHoldings.ButtonText = "Show";
            this.vbShowHoldings.Cursor = System.Windows.Forms.Cursors.Hand;
            this.vbShowHoldings.ForeColor = System.Drawing.Color.Black;
            this.vbShowHoldings.GlowColor = System.Drawing.Color.FromArgb(255, 227, 140);
            this.vbShowHoldings.HighlightColor = System.Drawing.Color.FromArgb(255, 227, 140);
            this.vbShowHoldings.Image = ((System.Drawing.Image)(resources.GetObject("vbShowHoldings.Image")));
            this.vbShowHoldings.Location = new System.Drawing.Point(121, 3);
            this.vbShowHoldings.Name = "vbShowHoldings";
            this.vbShowHoldings.ShowSelected = false;
            this.vbShowHoldings.Size = new System.Drawing.Size(75, 26);
            this.vbShowHoldings.TabIndex = 9;
            this.vbShowHoldings.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.tt.SetToolTip(this.vbShowHoldings, "Show your Current Holdings");
            this.vbShowHoldings.Click += new System.EventHandler(this.vbShowHoldings_Click);
            // 
            // vbHoldingsRetrieveChanges
            // 
            this.vbHoldingsRetrieveChanges.BackColor = System.Drawing.Color.Transparent;
            this.vbHoldingsRetrieveChanges.BaseColor = System.Drawing.Color.Transparent;
            this.vbHoldingsRetrieveChanges.ButtonColor = System.Drawing.Color.Transparent;
            this.vbHoldingsRetrieveChanges.ButtonStyle = VistaButton.VistaButton.Style.Flat;
            this.vbHoldingsRetrieveChanges.ButtonText = "Changes Since";
            this.vbHoldingsRetrieveChanges.Cursor = System.Windows.Forms.Cursors.Hand;
            this.vbHoldingsRetrieveChanges.ForeColor = System.Drawing.Color.Black;
            this.vbHoldingsRetrieveChanges.GlowColor = System.Drawing.Color.FromArgb(255, 227, 140);
            this.vbHoldingsRetrieveChanges.HighlightColor = System.Drawing.Color.FromArgb(255, 227, 140);
            this.vbHoldingsRetrieveChanges.Image = ((System.Drawing.Image)(resources.GetObject("vbHoldingsRetrieveChanges.Image")));
            this.vbHoldingsRetrieveChanges.Location = new System.Drawing.Point(0, 27);
            this.vbHoldingsRetrieveChanges.Margin = new System.Windows.Forms.Padding(0);
            this.vbHoldingsRetrieveChanges.Name = "vbHoldingsRetrieveChanges";
            this.vbHoldingsRetrieveChanges.ShowSelected = false;
            this.vbHoldingsRetrieveChanges.Size = new System.Drawing.Size(121, 29);
            this.vbHoldingsRetrieveChanges.TabIndex = 2;
            this.vbHoldingsRetrieveChanges.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.tt.SetToolTip(this.vbHoldingsRetrieveChanges, "Retrieve all changes to your Current Holdings that have occurred since the specified date");
            this.vbHoldingsRetrieveChanges.Click += new System.EventHandler(this.vbHoldingsRetrieveChanges_Click);
            // 
            // vbHoldingsRetrieve
            // 
            this.vbHoldingsRetrieve.BackColor = System.Drawing.Color.Transparent;
            this.vbHoldingsRetrieve.BaseColor = System.Drawing.Color.Transparent;
            this.vbHoldingsRetrieve.ButtonColor = System.Drawing.Color.Transparent;
            this.vbHoldingsRetrieve.ButtonStyle = VistaButton.VistaButton.Style.Flat;
            this.vbHoldingsRetrieve.ButtonText = "Retrieve All";
            this.vbHoldingsRetrieve.Cursor = System.Windows.Forms.Cursors.Hand;
            this.vbHoldingsRetrieve.ForeColor = System.Drawing.Color.Black;
            this.vbHoldingsRetrieve.GlowColor = System.Drawing.Color.FromArgb(255, 227, 140);
            this.vbHoldingsRetrieve.HighlightColor = System.Drawing.Color.FromArgb(255, 227, 140);
            this.vbHoldingsRetrieve.Image = ((System.Drawing.Image)(resources.GetObject("vbHoldingsRetrieve.Image")));
            this.vbHoldingsRetrieve.Location = new System.Drawing.Point(1, 2);
            this.vbHoldingsRetrieve.Name = "vbHoldingsRetrieve";
            this.vbHoldingsRetrieve.ShowSelected = false;
            this.vbHoldingsRetrieve.Size = new System.Drawing.Size(105, 26);
            this.vbHoldingsRetrieve.TabIndex = 1;
            this.vbHoldingsRetrieve.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.tt.SetToolTip(this.vbHoldingsRetrieve, "Retrieve all your Current Holdings from the NLIS Database");
            this.vbHoldingsRetrieve.Click += new System.EventHandler(this.vbHoldingsRetrieve_Click);
            // 
            // vbRetrieveEU
            // 
            this.vbRetrieveEU.BackColor = System.Drawing.Color.Transparent;
            this.vbRetrieveEU.BaseColor = System.Drawing.Color.Transparent;
            this.vbRetrieveEU.ButtonColor = System.Drawing.Color.Transparent;
            this.vbRetrieveEU.ButtonStyle = VistaButton.VistaButton.Style.Flat;
            this.vbRetrieveEU.ButtonText = "Retrieve Tags";
            this.vbRetrieveEU.Cursor = System.Windows.Forms.Cursors.Hand;
            this.vbRetrieveEU.ForeColor = System.Drawing.Color.Black;
            this.vbRetrieveEU.GlowColor = System.Drawing.Color.FromArgb(255, 227, 140);
            this.vbRetrieveEU.HighlightColor = System.Drawing.Color.FromArgb(255, 227, 140);
            this.vbRetrieveEU.Image = ((System.Drawing.Image)(resources.GetObject("vbRetrieveEU.Image")));
            this.vbRetrieveEU.Location = new System.Drawing.Point(104, 25);
            this.vbRetrieveEU.Name = "vbRetrieveEU";
            this.vbRetrieveEU.ShowSelected = false;
            this.vbRetrieveEU.Size = new System.Drawing.Size(111, 30);
            this.vbRetrieveEU.TabIndex = 11;
            this.vbRetrieveEU.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.tt.SetToolTip(this.vbRetrieveEU, "Retrieve all EU Eligible Tags for the supplied PICs");
            this.vbRetrieveEU.Click += new System.EventHandler(this.vbRetrieveEU_Click);
            // 
            // vbProcessEUFile
            // 
            this.vbProcessEUFile.BackColor = System.Drawing.Color.Transparent;
            this.vbProcessEUFile.BaseColor = System.Drawing.Color.Transparent;
            this.vbProcessEUFile.ButtonColor = System.Drawing.Color.Transparent;
            this.vbProcessEUFile.ButtonStyle = VistaButton.VistaButton.Style.Flat;
            this.vbProcessEUFile.ButtonText = "         Process List";
            this.vbProcessEUFile.Cursor = System.Windows.Forms.Cursors.Hand;
            this.vbProcessEUFile.ForeColor = System.Drawing.Color.Black;
            this.vbProcessEUFile.GlowColor = System.Drawing.Color.FromArgb(255, 227, 140);
            this.vbProcessEUFile.HighlightColor = System.Drawing.Color.FromArgb(255, 227, 140);
            this.vbProcessEUFile.Image = ((System.Drawing.Image)(resources.GetObject("vbProcessEUFile.Image")));
            this.vbProcessEUFile.Location = new System.Drawing.Point(-3, 27);
            this.vbProcessEUFile.Name = "vbProcessEUFile";
            this.vbProcessEUFile.ShowSelected = false;
            this.vbProcessEUFile.Size = new System.Drawing.Size(110, 26);
            this.vbProcessEUFile.TabIndex = 10;
            this.vbProcessEUFile.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.tt.SetToolTip(this.vbProcessEUFile, "Load the PIC file received from NLIS into NLIS Connect");
            this.vbProcessEUFile.Click += new System.EventHandler(this.vbProcessEUFile_Click);
            // 
            // cbEnableEU
            // 
            this.cbEnableEU.AutoSize = true;
            this.cbEnableEU.Cursor = System.Windows.Forms.Cursors.Hand;
            this.cbEnableEU.ForeColor = System.Drawing.SystemColors.ControlText;
            this.cbEnableEU.Location = new System.Drawing.Point(7, 6);
            this.cbEnableEU.Name = "cbEnableEU";
            this.cbEnableEU.Size = new System.Drawing.Size(111, 17);
            this.cbEnableEU.TabIndex = 0;
            this.cbEnableEU.Text = "Enable EU Check";
            this.tt.SetToolTip(this.cbEnableEU, "Enable or Disable EU checking when manually entering Tags");
            this.cbEnableEU.UseVisualStyleBackColor = true;
            this.cbEnableEU.CheckedChanged += new System.EventHandler(this.cbEnableEU_CheckedChanged);
            // 
            // vbSettingsAdvanced
            // 
            this.vbSettingsAdvanced.BackColor = System.Drawing.Color.Transparent;
            this.vbSettingsAdvanced.BaseColor = System.Drawing.Color.Transparent;
            this.vbSettingsAdvanced.ButtonColor = System.Drawing.Color.Transparent;
            this.vbSettingsAdvanced.ButtonStyle = VistaButton.VistaButton.Style.Flat;
            this.vbSettingsAdvanced.ButtonText = "Advanced";
            this.vbSettingsAdvanced.Cursor = System.Windows.Forms.Cursors.Hand;
            this.vbSettingsAdvanced.ForeColor = System.Drawing.Color.Black;
            this.vbSettingsAdvanced.GlowColor = System.Drawing.Color.FromArgb(255, 227, 140);
            this.vbSettingsAdvanced.HighlightColor = System.Drawing.Color.FromArgb(255, 227, 140);
            this.vbSettingsAdvanced.Image = ((System.Drawing.Image)(resources.GetObject("vbSettingsAdvanced.Image")));
            this.vbSettingsAdvanced.Location = new System.Drawing.Point(102, 28);
            this.vbSettingsAdvanced.Name = "vbSettingsAdvanced";
            this.vbSettingsAdvanced.ShowSelected = false;
            this.vbSettingsAdvanced.Size = new System.Drawing.Size(98, 25);
            this.vbSettingsAdvanced.TabIndex = 3;
            this.vbSettingsAdvanced.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.tt.SetToolTip(this.vbSettingsAdvanced, "Manage the Advanced Settings");
            this.vbSettingsAdvanced.Click += new System.EventHandler(this.vbSettingsAdvanced_Click);
            // 
            // vbSettingsUser
            // 
            this.vbSettingsUser.BackColor = System.Drawing.Color.Transparent;
            this.vbSettingsUser.BaseColor = System.Drawing.Color.Transparent;
            this.vbSettingsUser.ButtonColor = System.Drawing.Color.Transparent;
            this.vbSettingsUser.ButtonStyle = VistaButton.VistaButton.Style.Flat;
            this.vbSettingsUser.ButtonText = "User";
            this.vbSettingsUser.Cursor = System.Windows.Forms.Cursors.Hand;
            this.vbSettingsUser.ForeColor = System.Drawing.Color.Black;
            this.vbSettingsUser.GlowColor = System.Drawing.Color.FromArgb(255, 227, 140);
            this.vbSettingsUser.HighlightColor = System.Drawing.Color.FromArgb(255, 227, 140);
            this.vbSettingsUser.Image = ((System.Drawing.Image)(resources.GetObject("vbSettingsUser.Image")));
            this.vbSettingsUser.Location = new System.Drawing.Point(105, 2);
            this.vbSettingsUser.Name = "vbSettingsUser";
            this.vbSettingsUser.ShowSelected = false;
            this.vbSettingsUser.Size = new System.Drawing.Size(98, 26);
            this.vbSettingsUser.TabIndex = 2;
            this.tt.SetToolTip(this.vbSettingsUser, "Manage your NLIS Database User Settings");
            this.vbSettingsUser.Click += new System.EventHandler(this.vbSettingsUser_Click);
            // 
            // vbSettingsInternet
            // 
            this.vbSettingsInternet.BackColor = System.Drawing.Color.Transparent;
            this.vbSettingsInternet.BaseColor = System.Drawing.Color.Transparent;
            this.vbSettingsInternet.ButtonColor = System.Drawing.Color.Transparent;
            this.vbSettingsInternet.ButtonStyle = VistaButton.VistaButton.Style.Flat;
            this.vbSettingsInternet.ButtonText = "Internet";
            this.vbSettingsInternet.Cursor = System.Windows.Forms.Cursors.Hand;
            this.vbSettingsInternet.ForeColor = System.Drawing.Color.Black;
            this.vbSettingsInternet.GlowColor = System.Drawing.Color.FromArgb(255, 227, 140);
            this.vbSettingsInternet.HighlightColor = System.Drawing.Color.FromArgb(255, 227, 140);
            this.vbSettingsInternet.Image = ((System.Drawing.Image)(resources.GetObject("vbSettingsInternet.Image")));
            this.vbSettingsInternet.Location = new System.Drawing.Point(3, 29);
            this.vbSettingsInternet.Name = "vbSettingsInternet";
            this.vbSettingsInternet.ShowSelected = false;
            this.vbSettingsInternet.Size = new System.Drawing.Size(87, 25);
            this.vbSettingsInternet.TabIndex = 1;
            this.vbSettingsInternet.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.tt.SetToolTip(this.vbSettingsInternet, "Manage your Internet Settings");
            this.vbSettingsInternet.Click += new System.EventHandler(this.vbSettingsInternet_Click);
            // 
            // vbSettingsReader
            // 
            this.vbSettingsReader.BackColor = System.Drawing.Color.Transparent;
            this.vbSettingsReader.BaseColor = System.Drawing.Color.Transparent;
            this.vbSettingsReader.ButtonColor = System.Drawing.Color.Transparent;
            this.vbSettingsReader.ButtonStyle = VistaButton.VistaButton.Style.Flat;
            this.vbSettingsReader.ButtonText = "RFID Reader";
            this.vbSettingsReader.Cursor = System.Windows.Forms.Cursors.Hand;
            this.vbSettingsReader.ForeColor = System.Drawing.Color.Black;
            this.vbSettingsReader.GlowColor = System.Drawing.Color.FromArgb(255, 227, 140);
            this.vbSettingsReader.HighlightColor = System.Drawing.Color.FromArgb(255, 227, 140);
            this.vbSettingsReader.Image = ((System.Drawing.Image)(resources.GetObject("vbSettingsReader.Image")));
            this.vbSettingsReader.Location = new System.Drawing.Point(0, 1);
            this.vbSettingsReader.Name = "vbSettingsReader";
            this.vbSettingsReader.ShowSelected = false;
            this.vbSettingsReader.Size = new System.Drawing.Size(111, 26);
            this.vbSettingsReader.TabIndex = 0;
            this.vbSettingsReader.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.tt.SetToolTip(this.vbSettingsReader, "Manage the settings for your RFID Reader");
            this.vbSettingsReader.Click += new System.EventHandler(this.vbSettingsReader_Click);
            // 
            // vbRepairDB
            // 
            this.vbRepairDB.BackColor = System.Drawing.Color.Transparent;
            this.vbRepairDB.BaseColor = System.Drawing.Color.Transparent;
            this.vbRepairDB.ButtonColor = System.Drawing.Color.Transparent;
            this.vbRepairDB.ButtonStyle = VistaButton.VistaButton.Style.Flat;
            this.vbRepairDB.ButtonText = "        Compact DB";
            this.vbRepairDB.Cursor = System.Windows.Forms.Cursors.Hand;
            this.vbRepairDB.ForeColor = System.Drawing.Color.Black;
            this.vbRepairDB.GlowColor = System.Drawing.Color.FromArgb(255, 227, 140);
            this.vbRepairDB.HighlightColor = System.Drawing.Color.FromArgb(255, 227, 140);
            this.vbRepairDB.Image = ((System.Drawing.Image)(resources.GetObject("vbRepairDB.Image")));
            this.vbRepairDB.Location = new System.Drawing.Point(99, 23);
            this.vbRepairDB.Name = "vbRepairDB";
            this.vbRepairDB.ShowSelected = false;
            this.vbRepairDB.Size = new System.Drawing.Size(108, 30);
            this.vbRepairDB.TabIndex = 6;
            this.vbRepairDB.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.tt.SetToolTip(this.vbRepairDB, "Repair/Compress NLIS Connect Databases");
            this.vbRepairDB.Click += new System.EventHandler(this.vbRepairDB_Click);
            // 
            // vbSearchTag
            // 
            this.vbSearchTag.BackColor = System.Drawing.Color.Transparent;
            this.vbSearchTag.BaseColor = System.Drawing.Color.Transparent;
            this.vbSearchTag.ButtonColor = System.Drawing.Color.Transparent;
            this.vbSearchTag.ButtonStyle = VistaButton.VistaButton.Style.Flat;
            this.vbSearchTag.ButtonText = "Search for Tag";
            this.vbSearchTag.Cursor = System.Windows.Forms.Cursors.Hand;
            this.vbSearchTag.ForeColor = System.Drawing.Color.Black;
            this.vbSearchTag.GlowColor = System.Drawing.Color.FromArgb(255, 227, 140);
            this.vbSearchTag.HighlightColor = System.Drawing.Color.FromArgb(255, 227, 140);
            this.vbSearchTag.Image = ((System.Drawing.Image)(resources.GetObject("vbSearchTag.Image")));
            this.vbSearchTag.Location = new System.Drawing.Point(97, 1);
            this.vbSearchTag.Name = "vbSearchTag";
            this.vbSearchTag.ShowSelected = false;
            this.vbSearchTag.Size = new System.Drawing.Size(117, 29);
            this.vbSearchTag.TabIndex = 5;
            this.vbSearchTag.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.tt.SetToolTip(this.vbSearchTag, "Find the present status of a Tag");
            this.vbSearchTag.Click += new System.EventHandler(this.vbSearchTag_Click);
            // 
            // vbSearchKill
            // 
            this.vbSearchKill.BackColor = System.Drawing.Color.Transparent;
            this.vbSearchKill.BaseColor = System.Drawing.Color.Transparent;
            this.vbSearchKill.ButtonColor = System.Drawing.Color.Transparent;
            this.vbSearchKill.ButtonStyle = VistaButton.VistaButton.Style.Flat;
            this.vbSearchKill.ButtonText = "Search Kill";
            this.vbSearchKill.Cursor = System.Windows.Forms.Cursors.Hand;
            this.vbSearchKill.ForeColor = System.Drawing.Color.Black;
            this.vbSearchKill.GlowColor = System.Drawing.Color.FromArgb(255, 227, 140);
            this.vbSearchKill.HighlightColor = System.Drawing.Color.FromArgb(255, 227, 140);
            this.vbSearchKill.Image = ((System.Drawing.Image)(resources.GetObject("vbSearchKill.Image")));
            this.vbSearchKill.Location = new System.Drawing.Point(-2, 1);
            this.vbSearchKill.Name = "vbSearchKill";
            this.vbSearchKill.ShowSelected = false;
            this.vbSearchKill.Size = new System.Drawing.Size(100, 29);
            this.vbSearchKill.TabIndex = 4;
            this.vbSearchKill.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.tt.SetToolTip(this.vbSearchKill, "Search your Kill for a Tag");
            this.vbSearchKill.Click += new System.EventHandler(this.vbSearchKill_Click);
            // 
            // vbCreateCSV
            // 
            this.vbCreateCSV.BackColor = System.Drawing.Color.Transparent;
            this.vbCreateCSV.BaseColor = System.Drawing.Color.Transparent;
            this.vbCreateCSV.ButtonColor = System.Drawing.Color.Transparent;
            this.vbCreateCSV.ButtonStyle = VistaButton.VistaButton.Style.Flat;
            this.vbCreateCSV.ButtonText = "         Create CSV";
            this.vbCreateCSV.Cursor = System.Windows.Forms.Cursors.Hand;
            this.vbCreateCSV.ForeColor = System.Drawing.Color.Black;
            this.vbCreateCSV.GlowColor = System.Drawing.Color.FromArgb(255, 227, 140);
            this.vbCreateCSV.HighlightColor = System.Drawing.Color.FromArgb(255, 227, 140);
            this.vbCreateCSV.Image = ((System.Drawing.Image)(resources.GetObject("vbCreateCSV.Image")));
            this.vbCreateCSV.Location = new System.Drawing.Point(-4, 26);
            this.vbCreateCSV.Name = "vbCreateCSV";
            this.vbCreateCSV.ShowSelected = false;
            this.vbCreateCSV.Size = new System.Drawing.Size(109, 28);
            this.vbCreateCSV.TabIndex = 3;
            this.tt.SetToolTip(this.vbCreateCSV, "Create a CSV of your Kill based on supplied criteria");
            this.vbCreateCSV.Click += new System.EventHandler(this.vbCreateCSV_Click);
            // 
            // vbEUStats
            // 
            this.vbEUStats.BackColor = System.Drawing.Color.Transparent;
            this.vbEUStats.BaseColor = System.Drawing.Color.Transparent;
            this.vbEUStats.ButtonColor = System.Drawing.Color.Transparent;
            this.vbEUStats.ButtonStyle = VistaButton.VistaButton.Style.Flat;
            this.vbEUStats.ButtonText = "         Statistics";
            this.vbEUStats.Cursor = System.Windows.Forms.Cursors.Hand;
            this.vbEUStats.ForeColor = System.Drawing.Color.Black;
            this.vbEUStats.GlowColor = System.Drawing.Color.FromArgb(255, 227, 140);
            this.vbEUStats.HighlightColor = System.Drawing.Color.FromArgb(255, 227, 140);
            this.vbEUStats.Image = ((System.Drawing.Image)(resources.GetObject("vbEUStats.Image")));
            this.vbEUStats.Location = new System.Drawing.Point(110, 1);
            this.vbEUStats.Margin = new System.Windows.Forms.Padding(0, 3, 3, 3);
            this.vbEUStats.Name = "vbEUStats";
            this.vbEUStats.ShowSelected = false;
            this.vbEUStats.Size = new System.Drawing.Size(90, 26);
            this.vbEUStats.TabIndex = 12;
            this.vbEUStats.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.tt.SetToolTip(this.vbEUStats, "Load the PIC file received from NLIS into NLIS Connect");
            this.vbEUStats.Click += new System.EventHandler(this.vbEUStats_Click);
            // 
            // groupBox1
            // 
            this.groupBox1.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.groupBox1.Controls.Add(this.label13);
            this.groupBox1.Controls.Add(this.lbUploadWarnings);
            this.groupBox1.Controls.Add(this.lbDateNotUploaded);
            this.groupBox1.Controls.Add(this.label11);
            this.groupBox1.Controls.Add(this.vbViewResults);
            this.groupBox1.Controls.Add(this.label7);
            this.groupBox1.Controls.Add(this.lbUploadFail);
            this.groupBox1.Controls.Add(this.label5);
            this.groupBox1.Controls.Add(this.lbUploadOK);
            this.groupBox1.Controls.Add(this.label3);
            this.groupBox1.Controls.Add(this.lbDateUpload);
            this.groupBox1.ForeColor = System.Drawing.Color.MediumBlue;
            this.groupBox1.Location = new System.Drawing.Point(211, 317);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new System.Drawing.Size(488, 107);
            this.groupBox1.TabIndex = 13;
            this.groupBox1.TabStop = false;
            this.groupBox1.Text = "Uploads";
            this.groupBox1.UseCompatibleTextRendering = true;
            // 
            // label13
            // 
            this.label13.AutoSize = true;
            this.label13.ForeColor = System.Drawing.Color.Black;
            this.label13.Location = new System.Drawing.Point(168, 68);
            this.label13.Name = "label13";
            this.label13.Size = new System.Drawing.Size(52, 13);
            this.label13.TabIndex = 14;
            this.label13.Text = "Warnings";
            // 
            // lbUploadWarnings
            // 
            this.lbUploadWarnings.AutoSize = true;
            this.lbUploadWarnings.ForeColor = System.Drawing.SystemColors.ControlText;
            this.lbUploadWarnings.Location = new System.Drawing.Point(286, 68);
            this.lbUploadWarnings.Name = "lbUploadWarnings";
            this.lbUploadWarnings.Size = new System.Drawing.Size(13, 13);
            this.lbUploadWarnings.TabIndex = 15;
            this.lbUploadWarnings.Text = "0";
            // 
            // lbDateNotUploaded
            // 
            this.lbDateNotUploaded.AutoSize = true;
            this.lbDateNotUploaded.ForeColor = System.Drawing.SystemColors.ControlText;
            this.lbDateNotUploaded.Location = new System.Drawing.Point(285, 85);
            this.lbDateNotUploaded.Name = "lbDateNotUploaded";
            this.lbDateNotUploaded.Size = new System.Drawing.Size(67, 13);
            this.lbDateNotUploaded.TabIndex = 13;
            this.lbDateNotUploaded.Text = "All Uploaded";
            // 
            // label11
            // 
            this.label11.AutoSize = true;
            this.label11.ForeColor = System.Drawing.Color.Black;
            this.label11.Location = new System.Drawing.Point(167, 85);
            this.label11.Name = "label11";
            this.label11.Size = new System.Drawing.Size(120, 13);
            this.label11.TabIndex = 12;
            this.label11.Text = "Last Date not Uploaded";
            // 
            // vbViewResults
            // 
            this.vbViewResults.BackColor = System.Drawing.Color.FromArgb(221, 235, 228);
            this.vbViewResults.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.vbViewResults.BaseColor = System.Drawing.Color.White;
            this.vbViewResults.ButtonColor = System.Drawing.Color.White;
            this.vbViewResults.ButtonText = "View Results";
            this.vbViewResults.ForeColor = System.Drawing.Color.Black;
            this.vbViewResults.GlowColor = System.Drawing.Color.Lime;
            this.vbViewResults.HighlightColor = System.Drawing.Color.Teal;
            this.vbViewResults.Location = new System.Drawing.Point(374, 36);
            this.vbViewResults.Name = "vbViewResults";
            this.vbViewResults.Size = new System.Drawing.Size(87, 27);
            this.vbViewResults.TabIndex = 11;
            this.vbViewResults.Click += new System.EventHandler(this.vbViewResults_Click);
            // 
            // label7
            // 
            this.label7.AutoSize = true;
            this.label7.ForeColor = System.Drawing.Color.Black;
            this.label7.Location = new System.Drawing.Point(167, 51);
            this.label7.Name = "label7";
            this.label7.Size = new System.Drawing.Size(38, 13);
            this.label7.TabIndex = 7;
            this.label7.Text = "Failed ";
            // 
            // lbUploadFail
            // 
            this.lbUploadFail.AutoSize = true;
            this.lbUploadFail.ForeColor = System.Drawing.SystemColors.ControlText;
            this.lbUploadFail.Location = new System.Drawing.Point(285, 51);
            this.lbUploadFail.Name = "lbUploadFail";
            this.lbUploadFail.Size = new System.Drawing.Size(13, 13);
            this.lbUploadFail.TabIndex = 8;
            this.lbUploadFail.Text = "0";
            // 
            // label5
            // 
            this.label5.AutoSize = true;
            this.label5.ForeColor = System.Drawing.Color.Black;
            this.label5.Location = new System.Drawing.Point(167, 34);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(71, 13);
            this.label5.TabIndex = 5;
            this.label5.Text = "Uploaded OK";
            // 
            // lbUploadOK
            // 
            this.lbUploadOK.AutoSize = true;
            this.lbUploadOK.ForeColor = System.Drawing.SystemColors.ControlText;
            this.lbUploadOK.Location = new System.Drawing.Point(285, 34);
            this.lbUploadOK.Name = "lbUploadOK";
            this.lbUploadOK.Size = new System.Drawing.Size(13, 13);
            this.lbUploadOK.TabIndex = 6;
            this.lbUploadOK.Text = "0";
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.ForeColor = System.Drawing.Color.Black;
            this.label3.Location = new System.Drawing.Point(167, 18);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(30, 13);
            this.label3.TabIndex = 3;
            this.label3.Text = "Date";
            // 
            // lbDateUpload
            // 
            this.lbDateUpload.AutoSize = true;
            this.lbDateUpload.ForeColor = System.Drawing.SystemColors.ControlText;
            this.lbDateUpload.Location = new System.Drawing.Point(285, 18);
            this.lbDateUpload.Name = "lbDateUpload";
            this.lbDateUpload.Size = new System.Drawing.Size(36, 13);
            this.lbDateUpload.TabIndex = 4;
            this.lbDateUpload.Text = "Never";
            // 
            // gbExceptionsMain
            // 
            this.gbExceptionsMain.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.gbExceptionsMain.Controls.Add(this.pExceptions);
            this.gbExceptionsMain.Controls.Add(this.lbOnLineExceptions);
            this.gbExceptionsMain.ForeColor = System.Drawing.Color.MediumBlue;
            this.gbExceptionsMain.Location = new System.Drawing.Point(211, 430);
            this.gbExceptionsMain.Name = "gbExceptionsMain";
            this.gbExceptionsMain.Size = new System.Drawing.Size(488, 77);
            this.gbExceptionsMain.TabIndex = 12;
            this.gbExceptionsMain.TabStop = false;
            this.gbExceptionsMain.Text = "Exceptions Refreshed";
            // 
            // pExceptions
            // 
            this.pExceptions.Controls.Add(this.label9);
            this.pExceptions.Controls.Add(this.lbLastPICExceptionsDate);
            this.pExceptions.Controls.Add(this.label6);
            this.pExceptions.Controls.Add(this.lbLastExceptionDescriptionsDate);
            this.pExceptions.Controls.Add(this.label1);
            this.pExceptions.Controls.Add(this.lbLastDeviceExceptionsDate);
            this.pExceptions.Location = new System.Drawing.Point(150, 14);
            this.pExceptions.Name = "pExceptions";
            this.pExceptions.Size = new System.Drawing.Size(290, 60);
            this.pExceptions.TabIndex = 9;
            // 
            // label9
            // 
            this.label9.AutoSize = true;
            this.label9.ForeColor = System.Drawing.Color.Black;
            this.label9.Location = new System.Drawing.Point(18, 23);
            this.label9.Name = "label9";
            this.label9.Size = new System.Drawing.Size(24, 13);
            this.label9.TabIndex = 7;
            this.label9.Text = "PIC";
            // 
            // lbLastPICExceptionsDate
            // 
            this.lbLastPICExceptionsDate.AutoSize = true;
            this.lbLastPICExceptionsDate.ForeColor = System.Drawing.SystemColors.ControlText;
            this.lbLastPICExceptionsDate.Location = new System.Drawing.Point(133, 23);
            this.lbLastPICExceptionsDate.Name = "lbLastPICExceptionsDate";
            this.lbLastPICExceptionsDate.Size = new System.Drawing.Size(36, 13);
            this.lbLastPICExceptionsDate.TabIndex = 8;
            this.lbLastPICExceptionsDate.Text = "Never";
            // 
            // label6
            // 
            this.label6.AutoSize = true;
            this.label6.ForeColor = System.Drawing.Color.Black;
            this.label6.Location = new System.Drawing.Point(18, 39);
            this.label6.Name = "label6";
            this.label6.Size = new System.Drawing.Size(61, 13);
            this.label6.TabIndex = 5;
            this.label6.Text = "Instructions";
            // 
            // lbLastExceptionDescriptionsDate
            // 
            this.lbLastExceptionDescriptionsDate.AutoSize = true;
            this.lbLastExceptionDescriptionsDate.ForeColor = System.Drawing.SystemColors.ControlText;
            this.lbLastExceptionDescriptionsDate.Location = new System.Drawing.Point(134, 39);
            this.lbLastExceptionDescriptionsDate.Name = "lbLastExceptionDescriptionsDate";
            this.lbLastExceptionDescriptionsDate.Size = new System.Drawing.Size(36, 13);
            this.lbLastExceptionDescriptionsDate.TabIndex = 6;
            this.lbLastExceptionDescriptionsDate.Text = "Never";
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.ForeColor = System.Drawing.Color.Black;
            this.label1.Location = new System.Drawing.Point(18, 7);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(46, 13);
            this.label1.TabIndex = 3;
            this.label1.Text = "Devices";
            // 
            // lbLastDeviceExceptionsDate
            // 
            this.lbLastDeviceExceptionsDate.AutoSize = true;
            this.lbLastDeviceExceptionsDate.ForeColor = System.Drawing.SystemColors.ControlText;
            this.lbLastDeviceExceptionsDate.Location = new System.Drawing.Point(133, 7);
            this.lbLastDeviceExceptionsDate.Name = "lbLastDeviceExceptionsDate";
            this.lbLastDeviceExceptionsDate.Size = new System.Drawing.Size(36, 13);
            this.lbLastDeviceExceptionsDate.TabIndex = 4;
            this.lbLastDeviceExceptionsDate.Text = "Never";
            // 
            // lbOnLineExceptions
            // 
            this.lbOnLineExceptions.AutoSize = true;
            this.lbOnLineExceptions.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lbOnLineExceptions.ForeColor = System.Drawing.SystemColors.ControlText;
            this.lbOnLineExceptions.Location = new System.Drawing.Point(15, 23);
            this.lbOnLineExceptions.Name = "lbOnLineExceptions";
            this.lbOnLineExceptions.Size = new System.Drawing.Size(135, 20);
            this.lbOnLineExceptions.TabIndex = 7;
            this.lbOnLineExceptions.Text = "Internet Checking";
            // 
            // lbOnLineHoldings
            // 
            this.lbOnLineHoldings.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.lbOnLineHoldings.AutoSize = true;
            this.lbOnLineHoldings.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lbOnLineHoldings.ForeColor = System.Drawing.SystemColors.ControlText;
            this.lbOnLineHoldings.Location = new System.Drawing.Point(14, 30);
            this.lbOnLineHoldings.Name = "lbOnLineHoldings";
            this.lbOnLineHoldings.Size = new System.Drawing.Size(135, 20);
            this.lbOnLineHoldings.TabIndex = 8;
            this.lbOnLineHoldings.Text = "Internet Checking";
            this.lbOnLineHoldings.Visible = false;
            // 
            // gbHoldingsMain
            // 
            this.gbHoldingsMain.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.gbHoldingsMain.Controls.Add(this.pHoldings);
            this.gbHoldingsMain.Controls.Add(this.lbOnLineHoldings);
            this.gbHoldingsMain.ForeColor = System.Drawing.Color.MediumBlue;
            this.gbHoldingsMain.Location = new System.Drawing.Point(211, 520);
            this.gbHoldingsMain.Name = "gbHoldingsMain";
            this.gbHoldingsMain.Size = new System.Drawing.Size(488, 77);
            this.gbHoldingsMain.TabIndex = 11;
            this.gbHoldingsMain.TabStop = false;
            this.gbHoldingsMain.Text = " Holdings Refreshed";
            // 
            // pHoldings
            // 
            this.pHoldings.Controls.Add(this.lbExceptionCount);
            this.pHoldings.Controls.Add(this.label8);
            this.pHoldings.Controls.Add(this.label12);
            this.pHoldings.Controls.Add(this.lbLastHoldingsDate);
            this.pHoldings.Controls.Add(this.label10);
            this.pHoldings.Controls.Add(this.lbTotalHoldings);
            this.pHoldings.Location = new System.Drawing.Point(155, 12);
            this.pHoldings.Name = "pHoldings";
            this.pHoldings.Size = new System.Drawing.Size(292, 60);
            this.pHoldings.TabIndex = 18;
            // 
            // lbExceptionCount
            // 
            this.lbExceptionCount.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.lbExceptionCount.AutoSize = true;
            this.lbExceptionCount.ForeColor = System.Drawing.SystemColors.ControlText;
            this.lbExceptionCount.Location = new System.Drawing.Point(130, 39);
            this.lbExceptionCount.Name = "lbExceptionCount";
            this.lbExceptionCount.Size = new System.Drawing.Size(13, 13);
            this.lbExceptionCount.TabIndex = 8;
            this.lbExceptionCount.Text = "0";
            // 
            // label8
            // 
            this.label8.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.label8.AutoSize = true;
            this.label8.ForeColor = System.Drawing.Color.Black;
            this.label8.Location = new System.Drawing.Point(12, 39);
            this.label8.Name = "label8";
            this.label8.Size = new System.Drawing.Size(84, 13);
            this.label8.TabIndex = 7;
            this.label8.Text = "With Exceptions";
            // 
            // label12
            // 
            this.label12.AutoSize = true;
            this.label12.ForeColor = System.Drawing.SystemColors.ControlText;
            this.label12.Location = new System.Drawing.Point(11, 24);
            this.label12.Name = "label12";
            this.label12.Size = new System.Drawing.Size(75, 13);
            this.label12.TabIndex = 3;
            this.label12.Text = "Total Holdings";
            // 
            // lbLastHoldingsDate
            // 
            this.lbLastHoldingsDate.AutoSize = true;
            this.lbLastHoldingsDate.ForeColor = System.Drawing.SystemColors.ControlText;
            this.lbLastHoldingsDate.Location = new System.Drawing.Point(130, 8);
            this.lbLastHoldingsDate.Name = "lbLastHoldingsDate";
            this.lbLastHoldingsDate.Size = new System.Drawing.Size(36, 13);
            this.lbLastHoldingsDate.TabIndex = 5;
            this.lbLastHoldingsDate.Text = "Never";
            // 
            // label10
            // 
            this.label10.AutoSize = true;
            this.label10.ForeColor = System.Drawing.SystemColors.ControlText;
            this.label10.Location = new System.Drawing.Point(12, 8);
            this.label10.Name = "label10";
            this.label10.Size = new System.Drawing.Size(79, 13);
            this.label10.TabIndex = 1;
            this.label10.Text = "Last Refreshed";
            // 
            // lbTotalHoldings
            // 
            this.lbTotalHoldings.AutoSize = true;
            this.lbTotalHoldings.ForeColor = System.Drawing.SystemColors.ControlText;
            this.lbTotalHoldings.Location = new System.Drawing.Point(130, 24);
            this.lbTotalHoldings.Name = "lbTotalHoldings";
            this.lbTotalHoldings.Size = new System.Drawing.Size(13, 13);
            this.lbTotalHoldings.TabIndex = 4;
            this.lbTotalHoldings.Text = "0";
            // 
            // gbRunningKill
            // 
            this.gbRunningKill.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.gbRunningKill.BackColor = System.Drawing.Color.Transparent;
            this.gbRunningKill.Controls.Add(this.lbLastBody);
            this.gbRunningKill.Controls.Add(this.dtpKillDate);
            this.gbRunningKill.Controls.Add(this.label4);
            this.gbRunningKill.Controls.Add(this.label2);
            this.gbRunningKill.Controls.Add(this.lbKillDate);
            this.gbRunningKill.Controls.Add(this.lbBodiesSoFar);
            this.gbRunningKill.ForeColor = System.Drawing.Color.MediumBlue;
            this.gbRunningKill.Location = new System.Drawing.Point(211, 171);
            this.gbRunningKill.Name = "gbRunningKill";
            this.gbRunningKill.Size = new System.Drawing.Size(488, 66);
            this.gbRunningKill.TabIndex = 10;
            this.gbRunningKill.TabStop = false;
            this.gbRunningKill.Text = " Current Kill Information ";
            // 
            // lbLastBody
            // 
            this.lbLastBody.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.lbLastBody.AutoSize = true;
            this.lbLastBody.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lbLastBody.ForeColor = System.Drawing.SystemColors.ControlText;
            this.lbLastBody.Location = new System.Drawing.Point(433, 28);
            this.lbLastBody.Name = "lbLastBody";
            this.lbLastBody.Size = new System.Drawing.Size(19, 20);
            this.lbLastBody.TabIndex = 5;
            this.lbLastBody.Text = "0";
            // 
            // dtpKillDate
            // 
            this.dtpKillDate.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.dtpKillDate.Format = System.Windows.Forms.DateTimePickerFormat.Short;
            this.dtpKillDate.Location = new System.Drawing.Point(127, 25);
            this.dtpKillDate.Name = "dtpKillDate";
            this.dtpKillDate.Size = new System.Drawing.Size(87, 20);
            this.dtpKillDate.TabIndex = 0;
            this.dtpKillDate.CloseUp += new System.EventHandler(this.dtpKillDate_CloseUp);
            // 
            // label4
            // 
            this.label4.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.label4.AutoSize = true;
            this.label4.ForeColor = System.Drawing.Color.Black;
            this.label4.Location = new System.Drawing.Point(362, 29);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(73, 13);
            this.label4.TabIndex = 3;
            this.label4.Text = "Last body No.";
            // 
            // label2
            // 
            this.label2.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.label2.AutoSize = true;
            this.label2.ForeColor = System.Drawing.Color.Black;
            this.label2.Location = new System.Drawing.Point(231, 29);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(68, 13);
            this.label2.TabIndex = 2;
            this.label2.Text = "Bodies so far";
            // 
            // lbKillDate
            // 
            this.lbKillDate.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.lbKillDate.AutoSize = true;
            this.lbKillDate.BackColor = System.Drawing.Color.Transparent;
            this.lbKillDate.ForeColor = System.Drawing.Color.Black;
            this.lbKillDate.Location = new System.Drawing.Point(66, 29);
            this.lbKillDate.Name = "lbKillDate";
            this.lbKillDate.Size = new System.Drawing.Size(46, 13);
            this.lbKillDate.TabIndex = 1;
            this.lbKillDate.Text = "Kill Date";
            // 
            // lbBodiesSoFar
            // 
            this.lbBodiesSoFar.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.lbBodiesSoFar.AutoSize = true;
            this.lbBodiesSoFar.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lbBodiesSoFar.ForeColor = System.Drawing.SystemColors.ControlText;
            this.lbBodiesSoFar.Location = new System.Drawing.Point(312, 28);
            this.lbBodiesSoFar.Name = "lbBodiesSoFar";
            this.lbBodiesSoFar.Size = new System.Drawing.Size(19, 20);
            this.lbBodiesSoFar.TabIndex = 4;
            this.lbBodiesSoFar.Text = "0";
            // 
            // lbStatusLabel
            // 
            this.lbStatusLabel.AutoSize = true;
            this.lbStatusLabel.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lbStatusLabel.Location = new System.Drawing.Point(3, 0);
            this.lbStatusLabel.Name = "lbStatusLabel";
            this.lbStatusLabel.Size = new System.Drawing.Size(0, 20);
            this.lbStatusLabel.TabIndex = 28;
            // 
            // flStatusPanel
            // 
            this.flStatusPanel.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.flStatusPanel.BackColor = System.Drawing.Color.Transparent;
            this.flStatusPanel.Controls.Add(this.lbStatusLabel);
            this.flStatusPanel.Controls.Add(this.pbProgress);
            this.flStatusPanel.Location = new System.Drawing.Point(5, 763);
            this.flStatusPanel.Name = "flStatusPanel";
            this.flStatusPanel.Size = new System.Drawing.Size(875, 20);
            this.flStatusPanel.TabIndex = 29;
            // 
            // pbProgress
            // 
            this.pbProgress.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.pbProgress.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.pbProgress.BackColor = System.Drawing.Color.Transparent;
            this.pbProgress.BackgroundColor = System.Drawing.Color.Transparent;
            this.pbProgress.EndColor = System.Drawing.Color.Blue;
            this.pbProgress.ForeColor = System.Drawing.Color.Black;
            this.pbProgress.GlowColor = System.Drawing.Color.White;
            this.pbProgress.Location = new System.Drawing.Point(572, 6);
            this.pbProgress.Margin = new System.Windows.Forms.Padding(0);
            this.pbProgress.Name = "pbProgress";
            this.pbProgress.RightToLeft = System.Windows.Forms.RightToLeft.Yes;
            this.pbProgress.Size = new System.Drawing.Size(293, 10);
            this.pbProgress.StartColor = System.Drawing.Color.BlueViolet;
            this.pbProgress.TabIndex = 27;
            this.pbProgress.Visible = false;
            // 
            // tcMain
            // 
            this.tcMain.BackColor = System.Drawing.Color.LightSkyBlue;
            this.tcMain.BorderThickness = 1F;
            this.tcMain.Controls.Add(this.tpMenu1);
            this.tcMain.Controls.Add(this.tpMenu2);
            this.tcMain.DrawMode = System.Windows.Forms.TabDrawMode.OwnerDrawFixed;
            this.tcMain.ForeColor = System.Drawing.Color.LightSkyBlue;
            this.tcMain.Location = new System.Drawing.Point(0, 0);
            this.tcMain.Name = "tcMain";
            this.tcMain.RoundCorners = 5;
            this.tcMain.SelectedIndex = 0;
            this.tcMain.Size = new System.Drawing.Size(892, 103);
            this.tcMain.TabIndex = 26;
            // 
            // tpMenu1
            // 
            this.tpMenu1.BackColor = System.Drawing.Color.Transparent;
            this.tpMenu1.Controls.Add(this.flPanel1);
            this.tpMenu1.Location = new System.Drawing.Point(4, 25);
            this.tpMenu1.Name = "tpMenu1";
            this.tpMenu1.Padding = new System.Windows.Forms.Padding(1);
            this.tpMenu1.Size = new System.Drawing.Size(884, 74);
            this.tpMenu1.TabIndex = 0;
            this.tpMenu1.Text = "Main Menu";
            this.tpMenu1.UseVisualStyleBackColor = true;
            // 
            // flPanel1
            // 
            this.flPanel1.Controls.Add(this.pmMain);
            this.flPanel1.Controls.Add(this.pmEOD);
            this.flPanel1.Controls.Add(this.pmExceptions);
            this.flPanel1.Controls.Add(this.pmHoldings);
            this.flPanel1.Location = new System.Drawing.Point(0, 0);
            this.flPanel1.Margin = new System.Windows.Forms.Padding(1);
            this.flPanel1.Name = "flPanel1";
            this.flPanel1.Size = new System.Drawing.Size(874, 75);
            this.flPanel1.TabIndex = 0;
            // 
            // pmMain
            // 
            this.pmMain.BackgroundColor = System.Drawing.Color.White;
            this.pmMain.BackgroundGradientColor = System.Drawing.Color.LightSkyBlue;
            this.pmMain.BackgroundGradientMode = CodeVendor.Controls.Grouper.GroupBoxGradientMode.Vertical;
            this.pmMain.BorderColor = System.Drawing.Color.LightGray;
            this.pmMain.BorderThickness = 1F;
            this.pmMain.Controls.Add(this.vbManageBodies);
            this.pmMain.Controls.Add(this.vbUpload);
            this.pmMain.CustomGroupBoxColor = System.Drawing.Color.White;
            this.pmMain.ForeColor = System.Drawing.Color.White;
            this.pmMain.GroupImage = null;
            this.pmMain.GroupTitle = "Main";
            this.pmMain.Location = new System.Drawing.Point(1, 3);
            this.pmMain.Margin = new System.Windows.Forms.Padding(1, 3, 3, 3);
            this.pmMain.Name = "pmMain";
            this.pmMain.Padding = new System.Windows.Forms.Padding(3);
            this.pmMain.PaintGroupBox = false;
            this.pmMain.RoundCorners = 5;
            this.pmMain.ShadowColor = System.Drawing.Color.DarkGray;
            this.pmMain.ShadowControl = false;
            this.pmMain.ShadowThickness = 3;
            this.pmMain.Size = new System.Drawing.Size(212, 68);
            this.pmMain.TabIndex = 0;
            // 
            // pmEOD
            // 
            this.pmEOD.BackgroundColor = System.Drawing.Color.White;
            this.pmEOD.BackgroundGradientColor = System.Drawing.Color.LightSkyBlue;
            this.pmEOD.BackgroundGradientMode = CodeVendor.Controls.Grouper.GroupBoxGradientMode.Vertical;
            this.pmEOD.BorderColor = System.Drawing.Color.LightGray;
            this.pmEOD.BorderThickness = 1F;
            this.pmEOD.Controls.Add(this.vbDownload);
            this.pmEOD.Controls.Add(this.vbValidateKill);
            this.pmEOD.Controls.Add(this.vbSleepMode);
            this.pmEOD.CustomGroupBoxColor = System.Drawing.Color.White;
            this.pmEOD.ForeColor = System.Drawing.Color.White;
            this.pmEOD.GroupImage = null;
            this.pmEOD.GroupTitle = "End of Day";
            this.pmEOD.Location = new System.Drawing.Point(219, 3);
            this.pmEOD.Name = "pmEOD";
            this.pmEOD.Padding = new System.Windows.Forms.Padding(1, 3, 3, 3);
            this.pmEOD.PaintGroupBox = false;
            this.pmEOD.RoundCorners = 5;
            this.pmEOD.ShadowColor = System.Drawing.Color.DarkGray;
            this.pmEOD.ShadowControl = false;
            this.pmEOD.ShadowThickness = 3;
            this.pmEOD.Size = new System.Drawing.Size(212, 68);
            this.pmEOD.TabIndex = 7;
            // 
            // pmExceptions
            // 
            this.pmExceptions.BackgroundColor = System.Drawing.Color.White;
            this.pmExceptions.BackgroundGradientColor = System.Drawing.Color.LightSkyBlue;
            this.pmExceptions.BackgroundGradientMode = CodeVendor.Controls.Grouper.GroupBoxGradientMode.Vertical;
            this.pmExceptions.BorderColor = System.Drawing.Color.LightGray;
            this.pmExceptions.BorderThickness = 1F;
            this.pmExceptions.Controls.Add(this.vbExceptionShow);
            this.pmExceptions.Controls.Add(this.vbExceptionsRetrieveChanges);
            this.pmExceptions.Controls.Add(this.vbExceptionsRetrieve);
            this.pmExceptions.CustomGroupBoxColor = System.Drawing.Color.White;
            this.pmExceptions.ForeColor = System.Drawing.Color.White;
            this.pmExceptions.GroupImage = null;
            this.pmExceptions.GroupTitle = "Exceptions";
            this.pmExceptions.Location = new System.Drawing.Point(437, 3);
            this.pmExceptions.Name = "pmExceptions";
            this.pmExceptions.Padding = new System.Windows.Forms.Padding(3);
            this.pmExceptions.PaintGroupBox = false;
            this.pmExceptions.RoundCorners = 5;
            this.pmExceptions.ShadowColor = System.Drawing.Color.DarkGray;
            this.pmExceptions.ShadowControl = false;
            this.pmExceptions.ShadowThickness = 1;
            this.pmExceptions.Size = new System.Drawing.Size(212, 68);
            this.pmExceptions.TabIndex = 1;
            // 
            // pmHoldings
            // 
            this.pmHoldings.BackgroundColor = System.Drawing.Color.White;
            this.pmHoldings.BackgroundGradientColor = System.Drawing.Color.LightSkyBlue;
            this.pmHoldings.BackgroundGradientMode = CodeVendor.Controls.Grouper.GroupBoxGradientMode.Vertical;
            this.pmHoldings.BorderColor = System.Drawing.Color.LightGray;
            this.pmHoldings.BorderThickness = 1F;
            this.pmHoldings.Controls.Add(this.vbShowHoldings);
            this.pmHoldings.Controls.Add(this.dtpRetrieveHoldingsFrom);
            this.pmHoldings.Controls.Add(this.vbHoldingsRetrieveChanges);
            this.pmHoldings.Controls.Add(this.vbHoldingsRetrieve);
            this.pmHoldings.CustomGroupBoxColor = System.Drawing.Color.White;
            this.pmHoldings.ForeColor = System.Drawing.Color.White;
            this.pmHoldings.GroupImage = null;
            this.pmHoldings.GroupTitle = "Holdings";
            this.pmHoldings.Location = new System.Drawing.Point(655, 3);
            this.pmHoldings.Name = "pmHoldings";
            this.pmHoldings.Padding = new System.Windows.Forms.Padding(3);
            this.pmHoldings.PaintGroupBox = false;
            this.pmHoldings.RoundCorners = 5;
            this.pmHoldings.ShadowColor = System.Drawing.Color.DarkGray;
            this.pmHoldings.ShadowControl = false;
            this.pmHoldings.ShadowThickness = 3;
            this.pmHoldings.Size = new System.Drawing.Size(212, 68);
            this.pmHoldings.TabIndex = 2;
            // 
            // dtpRetrieveHoldingsFrom
            // 
            this.dtpRetrieveHoldingsFrom.Cursor = System.Windows.Forms.Cursors.Hand;
            this.dtpRetrieveHoldingsFrom.Format = System.Windows.Forms.DateTimePickerFormat.Short;
            this.dtpRetrieveHoldingsFrom.Location = new System.Drawing.Point(117, 29);
            this.dtpRetrieveHoldingsFrom.Name = "dtpRetrieveHoldingsFrom";
            this.dtpRetrieveHoldingsFrom.Size = new System.Drawing.Size(93, 20);
            this.dtpRetrieveHoldingsFrom.TabIndex = 5;
            // 
            // tpMenu2
            // 
            this.tpMenu2.BackColor = System.Drawing.Color.Transparent;
            this.tpMenu2.Controls.Add(this.flPanel2);
            this.tpMenu2.Location = new System.Drawing.Point(4, 25);
            this.tpMenu2.Name = "tpMenu2";
            this.tpMenu2.Padding = new System.Windows.Forms.Padding(1);
            this.tpMenu2.Size = new System.Drawing.Size(884, 74);
            this.tpMenu2.TabIndex = 2;
            this.tpMenu2.Text = "Extended Menu";
            this.tpMenu2.UseVisualStyleBackColor = true;
            // 
            // flPanel2
            // 
            this.flPanel2.Controls.Add(this.pmEU);
            this.flPanel2.Controls.Add(this.pmSettings);
            this.flPanel2.Controls.Add(this.pmAdvanced);
            this.flPanel2.Location = new System.Drawing.Point(0, 0);
            this.flPanel2.Margin = new System.Windows.Forms.Padding(1);
            this.flPanel2.Name = "flPanel2";
            this.flPanel2.Size = new System.Drawing.Size(872, 75);
            this.flPanel2.TabIndex = 1;
            // 
            // pmEU
            // 
            this.pmEU.BackgroundColor = System.Drawing.Color.White;
            this.pmEU.BackgroundGradientColor = System.Drawing.Color.LightSkyBlue;
            this.pmEU.BackgroundGradientMode = CodeVendor.Controls.Grouper.GroupBoxGradientMode.Vertical;
            this.pmEU.BorderColor = System.Drawing.Color.LightGray;
            this.pmEU.BorderThickness = 1F;
            this.pmEU.Controls.Add(this.vbEUStats);
            this.pmEU.Controls.Add(this.cbEnableEU);
            this.pmEU.Controls.Add(this.vbRetrieveEU);
            this.pmEU.Controls.Add(this.vbProcessEUFile);
            this.pmEU.CustomGroupBoxColor = System.Drawing.Color.White;
            this.pmEU.ForeColor = System.Drawing.Color.White;
            this.pmEU.GroupImage = null;
            this.pmEU.GroupTitle = "EU Processing";
            this.pmEU.Location = new System.Drawing.Point(1, 3);
            this.pmEU.Margin = new System.Windows.Forms.Padding(1, 3, 3, 3);
            this.pmEU.Name = "pmEU";
            this.pmEU.Padding = new System.Windows.Forms.Padding(3);
            this.pmEU.PaintGroupBox = false;
            this.pmEU.RoundCorners = 5;
            this.pmEU.ShadowColor = System.Drawing.Color.DarkGray;
            this.pmEU.ShadowControl = false;
            this.pmEU.ShadowThickness = 3;
            this.pmEU.Size = new System.Drawing.Size(212, 68);
            this.pmEU.TabIndex = 5;
            // 
            // pmSettings
            // 
            this.pmSettings.BackgroundColor = System.Drawing.Color.White;
            this.pmSettings.BackgroundGradientColor = System.Drawing.Color.LightSkyBlue;
            this.pmSettings.BackgroundGradientMode = CodeVendor.Controls.Grouper.GroupBoxGradientMode.Vertical;
            this.pmSettings.BorderColor = System.Drawing.Color.LightGray;
            this.pmSettings.BorderThickness = 1F;
            this.pmSettings.Controls.Add(this.vbSettingsAdvanced);
            this.pmSettings.Controls.Add(this.vbSettingsUser);
            this.pmSettings.Controls.Add(this.vbSettingsInternet);
            this.pmSettings.Controls.Add(this.vbSettingsReader);
            this.pmSettings.CustomGroupBoxColor = System.Drawing.Color.White;
            this.pmSettings.ForeColor = System.Drawing.Color.White;
            this.pmSettings.GroupImage = null;
            this.pmSettings.GroupTitle = "Settings";
            this.pmSettings.Location = new System.Drawing.Point(219, 3);
            this.pmSettings.Name = "pmSettings";
            this.pmSettings.Padding = new System.Windows.Forms.Padding(3);
            this.pmSettings.PaintGroupBox = false;
            this.pmSettings.RoundCorners = 5;
            this.pmSettings.ShadowColor = System.Drawing.Color.DarkGray;
            this.pmSettings.ShadowControl = false;
            this.pmSettings.ShadowThickness = 3;
            this.pmSettings.Size = new System.Drawing.Size(212, 68);
            this.pmSettings.TabIndex = 5;
            // 
            // pmAdvanced
            // 
            this.pmAdvanced.BackgroundColor = System.Drawing.Color.White;
            this.pmAdvanced.BackgroundGradientColor = System.Drawing.Color.LightSkyBlue;
            this.pmAdvanced.BackgroundGradientMode = CodeVendor.Controls.Grouper.GroupBoxGradientMode.Vertical;
            this.pmAdvanced.BorderColor = System.Drawing.Color.LightGray;
            this.pmAdvanced.BorderThickness = 1F;
            this.pmAdvanced.Controls.Add(this.vbRepairDB);
            this.pmAdvanced.Controls.Add(this.vbSearchTag);
            this.pmAdvanced.Controls.Add(this.vbSearchKill);
            this.pmAdvanced.Controls.Add(this.vbCreateCSV);
            this.pmAdvanced.CustomGroupBoxColor = System.Drawing.Color.White;
            this.pmAdvanced.ForeColor = System.Drawing.Color.White;
            this.pmAdvanced.GroupImage = null;
            this.pmAdvanced.GroupTitle = "Advanced ";
            this.pmAdvanced.Location = new System.Drawing.Point(437, 3);
            this.pmAdvanced.Margin = new System.Windows.Forms.Padding(3, 3, 10, 3);
            this.pmAdvanced.Name = "pmAdvanced";
            this.pmAdvanced.Padding = new System.Windows.Forms.Padding(3);
            this.pmAdvanced.PaintGroupBox = false;
            this.pmAdvanced.RoundCorners = 5;
            this.pmAdvanced.ShadowColor = System.Drawing.Color.DarkGray;
            this.pmAdvanced.ShadowControl = false;
            this.pmAdvanced.ShadowThickness = 3;
            this.pmAdvanced.Size = new System.Drawing.Size(212, 68);
            this.pmAdvanced.TabIndex = 0;
            // 
            // vbUploadKillXML
            // 
            this.vbUploadKillXML.BackColor = System.Drawing.Color.Transparent;
            this.vbUploadKillXML.BaseColor = System.Drawing.Color.Transparent;
            this.vbUploadKillXML.ButtonText = null;
            this.vbUploadKillXML.Location = new System.Drawing.Point(755, 118);
            this.vbUploadKillXML.Name = "vbUploadKillXML";
            this.vbUploadKillXML.Size = new System.Drawing.Size(100, 32);
            this.vbUploadKillXML.TabIndex = 14;
            this.vbUploadKillXML.Visible = false;
            this.vbUploadKillXML.Click += new System.EventHandler(this.vbUploadKillXML_Click);
            // 
            // gbInvalidBodies
            // 
            this.gbInvalidBodies.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.gbInvalidBodies.BackColor = System.Drawing.Color.Transparent;
            this.gbInvalidBodies.Controls.Add(this.pnlBodiesWitheld);
            this.gbInvalidBodies.Controls.Add(this.lblNoInvalidBodies);
            this.gbInvalidBodies.ForeColor = System.Drawing.Color.MediumBlue;
            this.gbInvalidBodies.Location = new System.Drawing.Point(211, 245);
            this.gbInvalidBodies.Name = "gbInvalidBodies";
            this.gbInvalidBodies.Size = new System.Drawing.Size(488, 66);
            this.gbInvalidBodies.TabIndex = 30;
            this.gbInvalidBodies.TabStop = false;
            this.gbInvalidBodies.Text = "Invalid Bodies";
            // 
            // pnlBodiesWitheld
            // 
            this.pnlBodiesWitheld.Controls.Add(this.vbCorrectBodies);
            this.pnlBodiesWitheld.Controls.Add(this.lblInvalidBodies);
            this.pnlBodiesWitheld.Controls.Add(this.lblInvalidCount);
            this.pnlBodiesWitheld.Location = new System.Drawing.Point(136, 13);
            this.pnlBodiesWitheld.Name = "pnlBodiesWitheld";
            this.pnlBodiesWitheld.Size = new System.Drawing.Size(371, 47);
            this.pnlBodiesWitheld.TabIndex = 16;
            // 
            // vbCorrectBodies
            // 
            this.vbCorrectBodies.BackColor = System.Drawing.Color.Transparent;
            this.vbCorrectBodies.BaseColor = System.Drawing.Color.Transparent;
            this.vbCorrectBodies.ButtonColor = System.Drawing.Color.DarkGray;
            this.vbCorrectBodies.ButtonText = "Correct Bodies";
            this.vbCorrectBodies.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.vbCorrectBodies.ForeColor = System.Drawing.Color.Red;
            this.vbCorrectBodies.Location = new System.Drawing.Point(229, 6);
            this.vbCorrectBodies.Name = "vbCorrectBodies";
            this.vbCorrectBodies.Size = new System.Drawing.Size(96, 32);
            this.vbCorrectBodies.TabIndex = 18;
            this.vbCorrectBodies.Click += new System.EventHandler(this.vbCorrectBodies_Click);
            // 
            // lblInvalidBodies
            // 
            this.lblInvalidBodies.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.lblInvalidBodies.AutoSize = true;
            this.lblInvalidBodies.BackColor = System.Drawing.Color.Transparent;
            this.lblInvalidBodies.ForeColor = System.Drawing.Color.Red;
            this.lblInvalidBodies.Location = new System.Drawing.Point(35, 17);
            this.lblInvalidBodies.Name = "lblInvalidBodies";
            this.lblInvalidBodies.Size = new System.Drawing.Size(134, 13);
            this.lblInvalidBodies.TabIndex = 17;
            this.lblInvalidBodies.Text = "Total invalid bodies witheld";
            // 
            // lblInvalidCount
            // 
            this.lblInvalidCount.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.lblInvalidCount.AutoSize = true;
            this.lblInvalidCount.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblInvalidCount.ForeColor = System.Drawing.Color.Red;
            this.lblInvalidCount.Location = new System.Drawing.Point(181, 12);
            this.lblInvalidCount.Name = "lblInvalidCount";
            this.lblInvalidCount.Size = new System.Drawing.Size(19, 20);
            this.lblInvalidCount.TabIndex = 16;
            this.lblInvalidCount.Text = "0";
            // 
            // lblNoInvalidBodies
            // 
            this.lblNoInvalidBodies.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.lblNoInvalidBodies.AutoSize = true;
            this.lblNoInvalidBodies.BackColor = System.Drawing.Color.Transparent;
            this.lblNoInvalidBodies.ForeColor = System.Drawing.Color.Black;
            this.lblNoInvalidBodies.Location = new System.Drawing.Point(70, 29);
            this.lblNoInvalidBodies.Name = "lblNoInvalidBodies";
            this.lblNoInvalidBodies.Size = new System.Drawing.Size(90, 13);
            this.lblNoInvalidBodies.TabIndex = 1;
            this.lblNoInvalidBodies.Text = "No Invalid Bodies";
            // 
            // MainForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.ClientSize = new System.Drawing.Size(880, 784);
            this.Controls.Add(this.gbInvalidBodies);
            this.Controls.Add(this.flStatusPanel);
            this.Controls.Add(this.tcMain);
            this.Controls.Add(this.vbUploadKillXML);
            this.Controls.Add(this.groupBox1);
            this.Controls.Add(this.gbExceptionsMain);
            this.Controls.Add(this.gbHoldingsMain);
            this.Controls.Add(this.gbRunningKill);
            this.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.KeyPreview = true;
            this.MaximizeBox = false;
            this.Name = "MainForm";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "NLIS Connect";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.MainForm_FormClosing);
            this.Shown += new System.EventHandler(this.MainForm_Shown);
            this.groupBox1.ResumeLayout(false);
            this.groupBox1.PerformLayout();
            this.gbExceptionsMain.ResumeLayout(false);
            this.gbExceptionsMain.PerformLayout();
            this.pExceptions.ResumeLayout(false);
            this.pExceptions.PerformLayout();
            this.gbHoldingsMain.ResumeLayout(false);
            this.gbHoldingsMain.PerformLayout();
            this.pHoldings.ResumeLayout(false);
            this.pHoldings.PerformLayout();
            this.gbRunningKill.ResumeLayout(false);
            this.gbRunningKill.PerformLayout();
            this.flStatusPanel.ResumeLayout(false);
            this.flStatusPanel.PerformLayout();
            this.tcMain.ResumeLayout(false);
            this.tpMenu1.ResumeLayout(false);
            this.flPanel1.ResumeLayout(false);
            this.pmMain.ResumeLayout(false);
            this.pmEOD.ResumeLayout(false);
            this.pmExceptions.ResumeLayout(false);
            this.pmHoldings.ResumeLayout(false);
            this.tpMenu2.ResumeLayout(false);
            this.flPanel2.ResumeLayout(false);
            this.pmEU.ResumeLayout(false);
            this.pmEU.PerformLayout();
            this.pmSettings.ResumeLayout(false);
            this.pmAdvanced.ResumeLayout(false);
            this.gbInvalidBodies.ResumeLayout(false);
            this.gbInvalidBodies.PerformLayout();
            this.pnlBodiesWitheld.ResumeLayout(false);
            this.pnlBodiesWitheld.PerformLayout();
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.ToolTip tt;
        private VistaButton.VistaButton vbUploadKillXML;
        private System.Windows.Forms.GroupBox groupBox1;
        private System.Windows.Forms.Label label7;
        private System.Windows.Forms.Label lbUploadFail;
        private System.Windows.Forms.Label label5;
        private System.Windows.Forms.Label lbUploadOK;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.Label lbDateUpload;
        private System.Windows.Forms.GroupBox gbExceptionsMain;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Label lbLastDeviceExceptionsDate;
        private System.Windows.Forms.GroupBox gbHoldingsMain;
        private System.Windows.Forms.Label lbLastHoldingsDate;
        private System.Windows.Forms.Label label12;
        private System.Windows.Forms.Label label10;
        private System.Windows.Forms.Label lbTotalHoldings;
        private System.Windows.Forms.GroupBox gbRunningKill;
        private System.Windows.Forms.Label lbLastBody;
        private System.Windows.Forms.DateTimePicker dtpKillDate;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.Label lbKillDate;
        private System.Windows.Forms.Label lbBodiesSoFar;
        private System.Windows.Forms.Label lbOnLineHoldings;
        private System.Windows.Forms.Label lbOnLineExceptions;
        private System.Windows.Forms.Panel pHoldings;
        private System.Windows.Forms.Panel pExceptions;
        private System.Windows.Forms.Label label6;
        private System.Windows.Forms.Label lbLastExceptionDescriptionsDate;
        private System.Windows.Forms.Label lbExceptionCount;
        private System.Windows.Forms.Label label8;
        private System.Windows.Forms.TabPage tpMenu2;
        private System.Windows.Forms.FlowLayoutPanel flPanel2;
        private CodeVendor.Controls.Grouper pmEU;
        private VistaButton.VistaButton vbRetrieveEU;
        private VistaButton.VistaButton vbProcessEUFile;
        private System.Windows.Forms.CheckBox cbEnableEU;
        private CodeVendor.Controls.Grouper pmSettings;
        private VistaButton.VistaButton vbSettingsAdvanced;
        private VistaButton.VistaButton vbSettingsUser;
        private VistaButton.VistaButton vbSettingsInternet;
        private VistaButton.VistaButton vbSettingsReader;
        private CodeVendor.Controls.Grouper pmAdvanced;
        private VistaButton.VistaButton vbSearchTag;
        private VistaButton.VistaButton vbSearchKill;
        private VistaButton.VistaButton vbCreateCSV;
        private System.Windows.Forms.TabPage tpMenu1;
        private System.Windows.Forms.FlowLayoutPanel flPanel1;
        private CodeVendor.Controls.Grouper pmEOD;
        private VistaButton.VistaButton vbDownload;
        private VistaButton.VistaButton vbValidateKill;
        private VistaButton.VistaButton vbSleepMode;
        private CodeVendor.Controls.Grouper pmHoldings;
        private VistaButton.VistaButton vbShowHoldings;
        private System.Windows.Forms.DateTimePicker dtpRetrieveHoldingsFrom;
        private VistaButton.VistaButton vbHoldingsRetrieveChanges;
        private VistaButton.VistaButton vbHoldingsRetrieve;
        private CodeVendor.Controls.Grouper pmMain;
        private VistaButton.VistaButton vbManageBodies;
        private VistaButton.VistaButton vbUpload;
        private CodeVendor.Controls.Grouper pmExceptions;
        private VistaButton.VistaButton vbExceptionShow;
        private VistaButton.VistaButton vbExceptionsRetrieveChanges;
        private VistaButton.VistaButton vbExceptionsRetrieve;
        private Net.Common.CustomTabControl tcMain;
        private VistaButton.VistaButton vbRepairDB;
        private Net.Common.ProgressBar pbProgress;
        private System.Windows.Forms.Label lbStatusLabel;
        private System.Windows.Forms.Panel flStatusPanel;
        private System.Windows.Forms.Label label9;
        private System.Windows.Forms.Label lbLastPICExceptionsDate;
        private VistaButton.VistaButton vbViewResults;
        private System.Windows.Forms.Label lbDateNotUploaded;
        private System.Windows.Forms.Label label11;
        private System.Windows.Forms.Label label13;
        private System.Windows.Forms.Label lbUploadWarnings;
        private VistaButton.VistaButton vbEUStats;
        private System.Windows.Forms.GroupBox gbInvalidBodies;
        private System.Windows.Forms.Panel pnlBodiesWitheld;
        private VistaButton.VistaButton vbCorrectBodies;
        private System.Windows.Forms.Label lblInvalidBodies;
        private System.Windows.Forms.Label lblInvalidCount;
        private System.Windows.Forms.Label lblNoInvalidBodies;
    }
}
