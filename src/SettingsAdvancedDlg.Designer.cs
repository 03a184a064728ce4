namespace NLISConnect
{
	partial class SettingsAdvancedDlg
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
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(SettingsAdvancedDlg));
			this.tt = new System.Windows.Forms.ToolTip(this.components);
			this.cbRFIDAddsBody = new System.Windows.Forms.CheckBox();
			this.cbShowWarningsInHoldings = new System.Windows.Forms.CheckBox();
			this.cbRefreshHoldingsOnStartup = new System.Windows.Forms.CheckBox();
			this.cbExtendedKill = new System.Windows.Forms.CheckBox();
			this.cbEnterWeights = new System.Windows.Forms.CheckBox();
			this.cbAllowMissingBodies = new System.Windows.Forms.CheckBox();
			this.cbAllowResend = new System.Windows.Forms.CheckBox();
			this.tbChain = new System.Windows.Forms.TextBox();
			this.cbDuplicatePIC = new System.Windows.Forms.CheckBox();
			this.cbLoggingScanner = new System.Windows.Forms.CheckBox();
			this.cbLoggingEM = new System.Windows.Forms.CheckBox();
			this.cbLoggingHM = new System.Windows.Forms.CheckBox();
			this.cbLoggingKM = new System.Windows.Forms.CheckBox();
			this.cbStartInSleepMode = new System.Windows.Forms.CheckBox();
			this.comboHoldingsHours = new System.Windows.Forms.ComboBox();
			this.cbScheduleUpload = new System.Windows.Forms.CheckBox();
			this.cbAMPM = new System.Windows.Forms.ComboBox();
			this.cbMinute = new System.Windows.Forms.ComboBox();
			this.cbHour = new System.Windows.Forms.ComboBox();
			this.cbUseDBLookup = new System.Windows.Forms.CheckBox();
			this.tbConnectionString = new System.Windows.Forms.TextBox();
			this.tbDatabaseLocation = new System.Windows.Forms.TextBox();
			this.vbSaveProfile = new VistaButton.VistaButton();
			this.comboValidationProfiles = new System.Windows.Forms.ComboBox();
			this.cbWindowShading = new System.Windows.Forms.CheckBox();
			this.cbColourSchemes = new System.Windows.Forms.ComboBox();
			this.bColourWSet = new System.Windows.Forms.Button();
			this.bColourGSet = new System.Windows.Forms.Button();
			this.bColourPSet = new System.Windows.Forms.Button();
			this.vbCancel = new VistaButton.VistaButton();
			this.vbApply = new VistaButton.VistaButton();
			this.vbOK = new VistaButton.VistaButton();
			this.cbSingleWeightOnly = new System.Windows.Forms.CheckBox();
			this.ctMain = new Net.Common.CustomTabControl();
			this.tpGeneral = new System.Windows.Forms.TabPage();
			this.label28 = new System.Windows.Forms.Label();
			this.fontSizes = new System.Windows.Forms.ComboBox();
			this.label27 = new System.Windows.Forms.Label();
			this.comboSpecies = new System.Windows.Forms.ComboBox();
			this.label26 = new System.Windows.Forms.Label();
			this.label25 = new System.Windows.Forms.Label();
			this.label24 = new System.Windows.Forms.Label();
			this.label23 = new System.Windows.Forms.Label();
			this.label21 = new System.Windows.Forms.Label();
			this.label20 = new System.Windows.Forms.Label();
			this.label19 = new System.Windows.Forms.Label();
			this.label16 = new System.Windows.Forms.Label();
			this.label4 = new System.Windows.Forms.Label();
			this.label14 = new System.Windows.Forms.Label();
			this.tpLogging = new System.Windows.Forms.TabPage();
			this.label15 = new System.Windows.Forms.Label();
			this.label9 = new System.Windows.Forms.Label();
			this.label3 = new System.Windows.Forms.Label();
			this.label10 = new System.Windows.Forms.Label();
			this.tpScheduled = new System.Windows.Forms.TabPage();
			this.groupBox7 = new System.Windows.Forms.GroupBox();
			this.label17 = new System.Windows.Forms.Label();
			this.label18 = new System.Windows.Forms.Label();
			this.groupBox5 = new System.Windows.Forms.GroupBox();
			this.label8 = new System.Windows.Forms.Label();
			this.label7 = new System.Windows.Forms.Label();
			this.tpChecking = new System.Windows.Forms.TabPage();
			this.tpDatabase = new System.Windows.Forms.TabPage();
			this.label6 = new System.Windows.Forms.Label();
			this.label5 = new System.Windows.Forms.Label();
			this.tpValidation = new System.Windows.Forms.TabPage();
			this.dgvValidation = new System.Windows.Forms.DataGridView();
			this.Column1 = new System.Windows.Forms.DataGridViewTextBoxColumn();
			this.Column5 = new System.Windows.Forms.DataGridViewComboBoxColumn();
			this.column2 = new System.Windows.Forms.DataGridViewComboBoxColumn();
			this.Column3 = new System.Windows.Forms.DataGridViewComboBoxColumn();
			this.Column4 = new System.Windows.Forms.DataGridViewCheckBoxColumn();
			this.label22 = new System.Windows.Forms.Label();
			this.tpColours = new System.Windows.Forms.TabPage();
			this.label2 = new System.Windows.Forms.Label();
			this.vbSaveColor = new VistaButton.VistaButton();
			this.label1 = new System.Windows.Forms.Label();
			this.label11 = new System.Windows.Forms.Label();
			this.label13 = new System.Windows.Forms.Label();
			this.label12 = new System.Windows.Forms.Label();
			this.ctMain.SuspendLayout();
			this.tpGeneral.SuspendLayout();
			this.tpLogging.SuspendLayout();
			this.tpScheduled.SuspendLayout();
			this.groupBox7.SuspendLayout();
			this.groupBox5.SuspendLayout();
			this.tpChecking.SuspendLayout();
			this.tpDatabase.SuspendLayout();
			this.tpValidation.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.dgvValidation)).BeginInit();
			this.tpColours.SuspendLayout();
			this.SuspendLayout();
			// 
			// tt
			// 
			this.tt.AutoPopDelay = 10000;
			this.tt.InitialDelay = 500;
			this.tt.IsBalloon = true;
			this.tt.ReshowDelay = 100;
			// 
			// cbRFIDAddsBody
			// 
			this.cbRFIDAddsBody.AccessibleRole = System.Windows.Forms.AccessibleRole.None;
			this.cbRFIDAddsBody.AutoSize = true;
			this.cbRFIDAddsBody.Location = new System.Drawing.Point(491, 123);
			this.cbRFIDAddsBody.Name = "cbRFIDAddsBody";
			this.cbRFIDAddsBody.Size = new System.Drawing.Size(15, 14);
			this.cbRFIDAddsBody.TabIndex = 39;
			this.tt.SetToolTip(this.cbRFIDAddsBody, "Check this Box to automatically add a body when an RFID is scanned");
			this.cbRFIDAddsBody.UseVisualStyleBackColor = true;
			// 
			// cbShowWarningsInHoldings
			// 
			this.cbShowWarningsInHoldings.AccessibleRole = System.Windows.Forms.AccessibleRole.None;
			this.cbShowWarningsInHoldings.AutoSize = true;
			this.cbShowWarningsInHoldings.Location = new System.Drawing.Point(491, 102);
			this.cbShowWarningsInHoldings.Name = "cbShowWarningsInHoldings";
			this.cbShowWarningsInHoldings.Size = new System.Drawing.Size(15, 14);
			this.cbShowWarningsInHoldings.TabIndex = 37;
			this.tt.SetToolTip(this.cbShowWarningsInHoldings, "Check this Box to show all Warnings in Holdings. You will need to reload your Holdings for this to take effect");
			this.cbShowWarningsInHoldings.UseVisualStyleBackColor = true;
			// 
			// cbRefreshHoldingsOnStartup
			// 
			this.cbRefreshHoldingsOnStartup.AutoSize = true;
			this.cbRefreshHoldingsOnStartup.Location = new System.Drawing.Point(491, 81);
			this.cbRefreshHoldingsOnStartup.Name = "cbRefreshHoldingsOnStartup";
			this.cbRefreshHoldingsOnStartup.Size = new System.Drawing.Size(15, 14);
			this.cbRefreshHoldingsOnStartup.TabIndex = 35;
			this.tt.SetToolTip(this.cbRefreshHoldingsOnStartup, "Check this Box to refresh your Holdings when starting NLIS Connect");
			this.cbRefreshHoldingsOnStartup.UseVisualStyleBackColor = true;
			// 
			// cbExtendedKill
			// 
			this.cbExtendedKill.AutoSize = true;
			this.cbExtendedKill.Location = new System.Drawing.Point(180, 123);
			this.cbExtendedKill.Name = "cbExtendedKill";
			this.cbExtendedKill.Size = new System.Drawing.Size(15, 14);
			this.cbExtendedKill.TabIndex = 33;
			this.tt.SetToolTip(this.cbExtendedKill, "Check this Box to display additional fiields in the Kill Display Grid");
			this.cbExtendedKill.UseVisualStyleBackColor = true;
			// 
			// cbEnterWeights
			// 
			this.cbEnterWeights.AutoSize = true;
			this.cbEnterWeights.Location = new System.Drawing.Point(180, 102);
			this.cbEnterWeights.Name = "cbEnterWeights";
			this.cbEnterWeights.Size = new System.Drawing.Size(15, 14);
			this.cbEnterWeights.TabIndex = 31;
			this.tt.SetToolTip(this.cbEnterWeights, "Check this Box to enable weights to be entered in the Maintain Kill screen and the Download screen");
			this.cbEnterWeights.UseVisualStyleBackColor = true;
			// 
			// cbAllowMissingBodies
			// 
			this.cbAllowMissingBodies.AutoSize = true;
			this.cbAllowMissingBodies.Location = new System.Drawing.Point(491, 58);
			this.cbAllowMissingBodies.Name = "cbAllowMissingBodies";
			this.cbAllowMissingBodies.Size = new System.Drawing.Size(15, 14);
			this.cbAllowMissingBodies.TabIndex = 29;
			this.tt.SetToolTip(this.cbAllowMissingBodies, "Check this Box to enable you to have missing Body numbers in the Tag Download Screen\r\n");
			this.cbAllowMissingBodies.UseVisualStyleBackColor = true;
			// 
			// cbAllowResend
			// 
			this.cbAllowResend.AutoSize = true;
			this.cbAllowResend.Location = new System.Drawing.Point(180, 80);
			this.cbAllowResend.Name = "cbAllowResend";
			this.cbAllowResend.Size = new System.Drawing.Size(15, 14);
			this.cbAllowResend.TabIndex = 27;
			this.tt.SetToolTip(this.cbAllowResend, "Check this Box to enable you to change the Sent flag on the records  you select in the Manage Kill screen. This enables Kill records to resent even after they have been received by NLIS\r\n");
			this.cbAllowResend.UseVisualStyleBackColor = true;
			// 
			// tbChain
			// 
			this.tbChain.Location = new System.Drawing.Point(110, 13);
			this.tbChain.Name = "tbChain";
			this.tbChain.Size = new System.Drawing.Size(25, 20);
			this.tbChain.TabIndex = 5;
			this.tbChain.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
			this.tt.SetToolTip(this.tbChain, "Enter your default Chain No");
			// 
			// cbDuplicatePIC
			// 
			this.cbDuplicatePIC.AutoSize = true;
			this.cbDuplicatePIC.Location = new System.Drawing.Point(180, 58);
			this.cbDuplicatePIC.Name = "cbDuplicatePIC";
			this.cbDuplicatePIC.Size = new System.Drawing.Size(15, 14);
			this.cbDuplicatePIC.TabIndex = 25;
			this.tt.SetToolTip(this.cbDuplicatePIC, "Check this Box to duplicate the PIC from Body to Body when entering your Kill in the Manage Kill screen\r\n");
			this.cbDuplicatePIC.UseVisualStyleBackColor = true;
			// 
			// cbLoggingScanner
			// 
			this.cbLoggingScanner.AutoSize = true;
			this.cbLoggingScanner.Location = new System.Drawing.Point(318, 104);
			this.cbLoggingScanner.Name = "cbLoggingScanner";
			this.cbLoggingScanner.Size = new System.Drawing.Size(15, 14);
			this.cbLoggingScanner.TabIndex = 27;
			this.tt.SetToolTip(this.cbLoggingScanner, "Check this Box to log all activity by the Kill Manager. This is used for debugging purposes");
			this.cbLoggingScanner.UseVisualStyleBackColor = true;
			// 
			// cbLoggingEM
			// 
			this.cbLoggingEM.AutoSize = true;
			this.cbLoggingEM.Location = new System.Drawing.Point(318, 62);
			this.cbLoggingEM.Name = "cbLoggingEM";
			this.cbLoggingEM.Size = new System.Drawing.Size(15, 14);
			this.cbLoggingEM.TabIndex = 25;
			this.tt.SetToolTip(this.cbLoggingEM, "Check this Box to log all activity by the Exception Manager. This is used for debugging purposes");
			this.cbLoggingEM.UseVisualStyleBackColor = true;
			// 
			// cbLoggingHM
			// 
			this.cbLoggingHM.AutoSize = true;
			this.cbLoggingHM.Location = new System.Drawing.Point(318, 43);
			this.cbLoggingHM.Name = "cbLoggingHM";
			this.cbLoggingHM.Size = new System.Drawing.Size(15, 14);
			this.cbLoggingHM.TabIndex = 24;
			this.tt.SetToolTip(this.cbLoggingHM, "Check this Box to log all activity by the Holdings Manager. This is used for debugging purposes\r\n");
			this.cbLoggingHM.UseVisualStyleBackColor = true;
			// 
			// cbLoggingKM
			// 
			this.cbLoggingKM.AutoSize = true;
			this.cbLoggingKM.Location = new System.Drawing.Point(318, 85);
			this.cbLoggingKM.Name = "cbLoggingKM";
			this.cbLoggingKM.Size = new System.Drawing.Size(15, 14);
			this.cbLoggingKM.TabIndex = 23;
			this.tt.SetToolTip(this.cbLoggingKM, "Check this Box to log all activity by the Kill Manager. This is used for debugging purposes");
			this.cbLoggingKM.UseVisualStyleBackColor = true;
			// 
			// cbStartInSleepMode
			// 
			this.cbStartInSleepMode.AutoSize = true;
			this.cbStartInSleepMode.Location = new System.Drawing.Point(6, 126);
			this.cbStartInSleepMode.Name = "cbStartInSleepMode";
			this.cbStartInSleepMode.Size = new System.Drawing.Size(189, 17);
			this.cbStartInSleepMode.TabIndex = 25;
			this.cbStartInSleepMode.Text = "Start NLIS Connect in Sleep Mode";
			this.tt.SetToolTip(this.cbStartInSleepMode, "NLIS Connect will start in Sleep Mode. This will enable the scheduled jobs to run at the required time");
			this.cbStartInSleepMode.UseVisualStyleBackColor = true;
			// 
			// comboHoldingsHours
			// 
			this.comboHoldingsHours.FormattingEnabled = true;
			this.comboHoldingsHours.Items.AddRange(new object[] {
			"0",
			"1",
			"2",
			"3",
			"4",
			"5",
			"6",
			"7",
			"8",
			"9",
			"10",
			"11",
			"12"});
			this.comboHoldingsHours.Location = new System.Drawing.Point(101, 20);
			this.comboHoldingsHours.Name = "comboHoldingsHours";
			this.comboHoldingsHours.Size = new System.Drawing.Size(41, 21);
			this.comboHoldingsHours.TabIndex = 14;
			this.comboHoldingsHours.Text = "0";
			this.tt.SetToolTip(this.comboHoldingsHours, "Enter the number of hours between each Holdings refresh");
			// 
			// cbScheduleUpload
			// 
			this.cbScheduleUpload.AutoSize = true;
			this.cbScheduleUpload.Location = new System.Drawing.Point(42, 18);
			this.cbScheduleUpload.Name = "cbScheduleUpload";
			this.cbScheduleUpload.Size = new System.Drawing.Size(108, 17);
			this.cbScheduleUpload.TabIndex = 26;
			this.cbScheduleUpload.Text = "Schedule Upload";
			this.tt.SetToolTip(this.cbScheduleUpload, "NLIS Connect will Check this box to set a scheduled time for your Upload to be performed");
			this.cbScheduleUpload.UseVisualStyleBackColor = true;
			this.cbScheduleUpload.CheckedChanged += new System.EventHandler(this.cbScheduleUpload_CheckedChanged);
			// 
			// cbAMPM
			// 
			this.cbAMPM.FormattingEnabled = true;
			this.cbAMPM.Items.AddRange(new object[] {
			"AM",
			"PM"});
			this.cbAMPM.Location = new System.Drawing.Point(145, 48);
			this.cbAMPM.Name = "cbAMPM";
			this.cbAMPM.Size = new System.Drawing.Size(41, 21);
			this.cbAMPM.TabIndex = 16;
			this.cbAMPM.Text = "PM";
			this.tt.SetToolTip(this.cbAMPM, "Enter AM or PM of the scheduled Upload");
			// 
			// cbMinute
			// 
			this.cbMinute.FormattingEnabled = true;
			this.cbMinute.Items.AddRange(new object[] {
			"00",
			"05",
			"10",
			"15",
			"20",
			"25",
			"30",
			"35",
			"40",
			"45",
			"50",
			"55",
			""});
			this.cbMinute.Location = new System.Drawing.Point(98, 48);
			this.cbMinute.Name = "cbMinute";
			this.cbMinute.Size = new System.Drawing.Size(41, 21);
			this.cbMinute.TabIndex = 15;
			this.cbMinute.Text = "00";
			this.tt.SetToolTip(this.cbMinute, "Enter the hour of the scheduled Upload");
			// 
			// cbHour
			// 
			this.cbHour.FormattingEnabled = true;
			this.cbHour.Items.AddRange(new object[] {
			"01",
			"02",
			"03",
			"04",
			"05",
			"06",
			"07",
			"08",
			"09",
			"10",
			"11",
			"12"});
			this.cbHour.Location = new System.Drawing.Point(40, 48);
			this.cbHour.Name = "cbHour";
			this.cbHour.Size = new System.Drawing.Size(41, 21);
			this.cbHour.TabIndex = 14;
			this.cbHour.Text = "12";
			this.tt.SetToolTip(this.cbHour, "Enter the hour of the scheduled Upload");
			// 
			// cbUseDBLookup
			// 
			this.cbUseDBLookup.AutoSize = true;
			this.cbUseDBLookup.Location = new System.Drawing.Point(150, 86);
			this.cbUseDBLookup.Name = "cbUseDBLookup";
			this.cbUseDBLookup.Size = new System.Drawing.Size(276, 17);
			this.cbUseDBLookup.TabIndex = 24;
			this.cbUseDBLookup.Text = "Use NLIS On-Line for Exception and Holdings Check";
			this.tt.SetToolTip(this.cbUseDBLookup, "Check this box to force all Exception and Holdings checking to be performed by checking the NLIS database On-Line. An Internet connection is required for this option");
			this.cbUseDBLookup.UseVisualStyleBackColor = true;
			// 
			// tbConnectionString
			// 
			this.tbConnectionString.Location = new System.Drawing.Point(109, 51);
			this.tbConnectionString.Name = "tbConnectionString";
			this.tbConnectionString.Size = new System.Drawing.Size(222, 20);
			this.tbConnectionString.TabIndex = 6;
			this.tt.SetToolTip(this.tbConnectionString, "Change this string if you wish to use your own Database");
			// 
			// tbDatabaseLocation
			// 
			this.tbDatabaseLocation.Location = new System.Drawing.Point(110, 22);
			this.tbDatabaseLocation.Name = "tbDatabaseLocation";
			this.tbDatabaseLocation.Size = new System.Drawing.Size(222, 20);
			this.tbDatabaseLocation.TabIndex = 6;
			this.tt.SetToolTip(this.tbDatabaseLocation, "Enter the location of the NLIS Connect Databases");
			// 
			// vbSaveProfile
			// 
			this.vbSaveProfile.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(221)))), ((int)(((byte)(235)))), ((int)(((byte)(228)))));
			this.vbSaveProfile.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
			this.vbSaveProfile.BaseColor = System.Drawing.Color.White;
			this.vbSaveProfile.ButtonColor = System.Drawing.Color.White;
			this.vbSaveProfile.ButtonText = "Save Profile";
			this.vbSaveProfile.ForeColor = System.Drawing.Color.Black;
			this.vbSaveProfile.GlowColor = System.Drawing.Color.Lime;
			this.vbSaveProfile.HighlightColor = System.Drawing.Color.Teal;
			this.vbSaveProfile.Location = new System.Drawing.Point(321, 7);
			this.vbSaveProfile.Name = "vbSaveProfile";
			this.vbSaveProfile.Size = new System.Drawing.Size(86, 26);
			this.vbSaveProfile.TabIndex = 38;
			this.tt.SetToolTip(this.vbSaveProfile, "Save the current settings as a new Validation Profile");
			this.vbSaveProfile.Click += new System.EventHandler(this.vbSaveProfile_Click);
			// 
			// comboValidationProfiles
			// 
			this.comboValidationProfiles.FormattingEnabled = true;
			this.comboValidationProfiles.Location = new System.Drawing.Point(215, 8);
			this.comboValidationProfiles.Name = "comboValidationProfiles";
			this.comboValidationProfiles.Size = new System.Drawing.Size(90, 21);
			this.comboValidationProfiles.TabIndex = 39;
			this.tt.SetToolTip(this.comboValidationProfiles, "Select the Validation Profile you would like to use");
			this.comboValidationProfiles.SelectedIndexChanged += new System.EventHandler(this.comboValidationProfiles_SelectedIndexChanged);
			// 
			// cbWindowShading
			// 
			this.cbWindowShading.AutoSize = true;
			this.cbWindowShading.ForeColor = System.Drawing.SystemColors.ControlText;
			this.cbWindowShading.Location = new System.Drawing.Point(136, 113);
			this.cbWindowShading.Name = "cbWindowShading";
			this.cbWindowShading.Size = new System.Drawing.Size(15, 14);
			this.cbWindowShading.TabIndex = 37;
			this.tt.SetToolTip(this.cbWindowShading, "Check this Box if you want the main window colour to be shaded\r\n");
			this.cbWindowShading.UseVisualStyleBackColor = true;
			this.cbWindowShading.CheckedChanged += new System.EventHandler(this.cbWindowShading_CheckedChanged);
			// 
			// cbColourSchemes
			// 
			this.cbColourSchemes.FormattingEnabled = true;
			this.cbColourSchemes.Location = new System.Drawing.Point(374, 16);
			this.cbColourSchemes.Name = "cbColourSchemes";
			this.cbColourSchemes.Size = new System.Drawing.Size(155, 21);
			this.cbColourSchemes.TabIndex = 34;
			this.tt.SetToolTip(this.cbColourSchemes, "Select the Colour Scheme you would like to use");
			this.cbColourSchemes.SelectedIndexChanged += new System.EventHandler(this.cbColourSchemes_SelectedIndexChanged);
			// 
			// bColourWSet
			// 
			this.bColourWSet.BackColor = System.Drawing.SystemColors.ControlLight;
			this.bColourWSet.ForeColor = System.Drawing.SystemColors.ControlText;
			this.bColourWSet.Location = new System.Drawing.Point(99, 18);
			this.bColourWSet.Margin = new System.Windows.Forms.Padding(0);
			this.bColourWSet.Name = "bColourWSet";
			this.bColourWSet.Size = new System.Drawing.Size(52, 22);
			this.bColourWSet.TabIndex = 24;
			this.bColourWSet.Tag = "ColourControl";
			this.bColourWSet.Text = "Change";
			this.tt.SetToolTip(this.bColourWSet, "Set the colour you would llike for the NLIS Connect Windows");
			this.bColourWSet.UseVisualStyleBackColor = false;
			this.bColourWSet.Click += new System.EventHandler(this.bColourWSet_Click);
			// 
			// bColourGSet
			// 
			this.bColourGSet.BackColor = System.Drawing.SystemColors.ControlLight;
			this.bColourGSet.ForeColor = System.Drawing.SystemColors.ControlText;
			this.bColourGSet.Location = new System.Drawing.Point(99, 77);
			this.bColourGSet.Margin = new System.Windows.Forms.Padding(0);
			this.bColourGSet.Name = "bColourGSet";
			this.bColourGSet.Size = new System.Drawing.Size(52, 22);
			this.bColourGSet.TabIndex = 27;
			this.bColourGSet.Tag = "ColourControl";
			this.bColourGSet.Text = "Change";
			this.tt.SetToolTip(this.bColourGSet, "Set the colour you would like for the Menu Groups");
			this.bColourGSet.UseVisualStyleBackColor = false;
			this.bColourGSet.Click += new System.EventHandler(this.bColourGSet_Click);
			// 
			// bColourPSet
			// 
			this.bColourPSet.ForeColor = System.Drawing.SystemColors.ControlText;
			this.bColourPSet.Location = new System.Drawing.Point(99, 48);
			this.bColourPSet.Margin = new System.Windows.Forms.Padding(0);
			this.bColourPSet.Name = "bColourPSet";
			this.bColourPSet.Size = new System.Drawing.Size(52, 22);
			this.bColourPSet.TabIndex = 30;
			this.bColourPSet.Tag = "ColourControl";
			this.bColourPSet.Text = "Change";
			this.tt.SetToolTip(this.bColourPSet, "Set the colour you would llike for the Menu Panels");
			this.bColourPSet.UseVisualStyleBackColor = true;
			this.bColourPSet.Click += new System.EventHandler(this.bColourPSet_Click);
			// 
			// vbCancel
			// 
			this.vbCancel.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(221)))), ((int)(((byte)(235)))), ((int)(((byte)(228)))));
			this.vbCancel.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
			this.vbCancel.BaseColor = System.Drawing.Color.White;
			this.vbCancel.ButtonColor = System.Drawing.Color.White;
			this.vbCancel.ButtonText = "Cancel";
			this.vbCancel.ForeColor = System.Drawing.Color.Black;
			this.vbCancel.GlowColor = System.Drawing.Color.Lime;
			this.vbCancel.HighlightColor = System.Drawing.Color.Teal;
			this.vbCancel.Location = new System.Drawing.Point(256, 206);
			this.vbCancel.Name = "vbCancel";
			this.vbCancel.Size = new System.Drawing.Size(67, 29);
			this.vbCancel.TabIndex = 21;
			this.tt.SetToolTip(this.vbCancel, "Cancel your changes");
			this.vbCancel.Click += new System.EventHandler(this.vbCancel_Click);
			// 
			// vbApply
			// 
			this.vbApply.BackColor = System.Drawing.Color.Transparent;
			this.vbApply.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
			this.vbApply.BaseColor = System.Drawing.Color.White;
			this.vbApply.ButtonColor = System.Drawing.Color.White;
			this.vbApply.ButtonText = "Apply";
			this.vbApply.ForeColor = System.Drawing.Color.Black;
			this.vbApply.GlowColor = System.Drawing.Color.Lime;
			this.vbApply.HighlightColor = System.Drawing.Color.Teal;
			this.vbApply.Location = new System.Drawing.Point(329, 206);
			this.vbApply.Name = "vbApply";
			this.vbApply.Size = new System.Drawing.Size(67, 29);
			this.vbApply.TabIndex = 20;
			this.tt.SetToolTip(this.vbApply, "Apply your changes but stay on this screen");
			this.vbApply.Click += new System.EventHandler(this.vbApply_Click);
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
			this.vbOK.Location = new System.Drawing.Point(185, 206);
			this.vbOK.Name = "vbOK";
			this.vbOK.Size = new System.Drawing.Size(67, 29);
			this.vbOK.TabIndex = 19;
			this.tt.SetToolTip(this.vbOK, "Save your changes");
			this.vbOK.Click += new System.EventHandler(this.vbOK_Click);
			// 
			// cbSingleWeightOnly
			// 
			this.cbSingleWeightOnly.AutoSize = true;
			this.cbSingleWeightOnly.Location = new System.Drawing.Point(180, 144);
			this.cbSingleWeightOnly.Name = "cbSingleWeightOnly";
			this.cbSingleWeightOnly.Size = new System.Drawing.Size(15, 14);
			this.cbSingleWeightOnly.TabIndex = 45;
			this.tt.SetToolTip(this.cbSingleWeightOnly, "Check this Box to fill in only one total weight instead of left and right HSCW");
			this.cbSingleWeightOnly.UseVisualStyleBackColor = true;
			// 
			// ctMain
			// 
			this.ctMain.BackColor = System.Drawing.Color.LightBlue;
			this.ctMain.BorderThickness = 1F;
			this.ctMain.Controls.Add(this.tpGeneral);
			this.ctMain.Controls.Add(this.tpLogging);
			this.ctMain.Controls.Add(this.tpScheduled);
			this.ctMain.Controls.Add(this.tpChecking);
			this.ctMain.Controls.Add(this.tpDatabase);
			this.ctMain.Controls.Add(this.tpValidation);
			this.ctMain.Controls.Add(this.tpColours);
			this.ctMain.DrawMode = System.Windows.Forms.TabDrawMode.OwnerDrawFixed;
			this.ctMain.ForeColor = System.Drawing.Color.LightSkyBlue;
			this.ctMain.Location = new System.Drawing.Point(1, 1);
			this.ctMain.Name = "ctMain";
			this.ctMain.RoundCorners = 5;
			this.ctMain.SelectedIndex = 0;
			this.ctMain.Size = new System.Drawing.Size(557, 203);
			this.ctMain.TabIndex = 25;
			// 
			// tpGeneral
			// 
			this.tpGeneral.BackColor = System.Drawing.Color.Transparent;
			this.tpGeneral.Controls.Add(this.cbSingleWeightOnly);
			this.tpGeneral.Controls.Add(this.label28);
			this.tpGeneral.Controls.Add(this.fontSizes);
			this.tpGeneral.Controls.Add(this.label27);
			this.tpGeneral.Controls.Add(this.comboSpecies);
			this.tpGeneral.Controls.Add(this.label26);
			this.tpGeneral.Controls.Add(this.cbRFIDAddsBody);
			this.tpGeneral.Controls.Add(this.label25);
			this.tpGeneral.Controls.Add(this.cbShowWarningsInHoldings);
			this.tpGeneral.Controls.Add(this.label24);
			this.tpGeneral.Controls.Add(this.cbRefreshHoldingsOnStartup);
			this.tpGeneral.Controls.Add(this.label23);
			this.tpGeneral.Controls.Add(this.cbExtendedKill);
			this.tpGeneral.Controls.Add(this.label21);
			this.tpGeneral.Controls.Add(this.cbEnterWeights);
			this.tpGeneral.Controls.Add(this.label20);
			this.tpGeneral.Controls.Add(this.cbAllowMissingBodies);
			this.tpGeneral.Controls.Add(this.label19);
			this.tpGeneral.Controls.Add(this.cbAllowResend);
			this.tpGeneral.Controls.Add(this.label16);
			this.tpGeneral.Controls.Add(this.tbChain);
			this.tpGeneral.Controls.Add(this.cbDuplicatePIC);
			this.tpGeneral.Controls.Add(this.label4);
			this.tpGeneral.Controls.Add(this.label14);
			this.tpGeneral.ForeColor = System.Drawing.SystemColors.ControlText;
			this.tpGeneral.Location = new System.Drawing.Point(4, 25);
			this.tpGeneral.Name = "tpGeneral";
			this.tpGeneral.Padding = new System.Windows.Forms.Padding(3);
			this.tpGeneral.Size = new System.Drawing.Size(549, 174);
			this.tpGeneral.TabIndex = 1;
			this.tpGeneral.Text = "General";
			this.tpGeneral.UseVisualStyleBackColor = true;
			// 
			// label28
			// 
			this.label28.AutoSize = true;
			this.label28.Location = new System.Drawing.Point(21, 144);
			this.label28.Name = "label28";
			this.label28.Size = new System.Drawing.Size(155, 13);
			this.label28.TabIndex = 44;
			this.label28.Text = "Single weight only (no left/right)";
			// 
			// fontSizes
			// 
			this.fontSizes.FormattingEnabled = true;
			this.fontSizes.Items.AddRange(new object[] {
			"8",
			"8.25",
			"9",
			"10",
			"11",
			"12",
			"13",
			"14",
			"15",
			"16",
			"17",
			"18"});
			this.fontSizes.Location = new System.Drawing.Point(384, 141);
			this.fontSizes.Name = "fontSizes";
			this.fontSizes.Size = new System.Drawing.Size(121, 21);
			this.fontSizes.TabIndex = 43;
			// 
			// label27
			// 
			this.label27.AutoSize = true;
			this.label27.Location = new System.Drawing.Point(225, 141);
			this.label27.Name = "label27";
			this.label27.Size = new System.Drawing.Size(49, 13);
			this.label27.TabIndex = 42;
			this.label27.Text = "Font size";
			// 
			// comboSpecies
			// 
			this.comboSpecies.FormattingEnabled = true;
			this.comboSpecies.Items.AddRange(new object[] {
			"Cattle",
			"Sheep",
			"Goat",
			"Pigs",
			"Unknown"});
			this.comboSpecies.Location = new System.Drawing.Point(279, 10);
			this.comboSpecies.Name = "comboSpecies";
			this.comboSpecies.Size = new System.Drawing.Size(121, 21);
			this.comboSpecies.TabIndex = 41;
			// 
			// label26
			// 
			this.label26.AutoSize = true;
			this.label26.Location = new System.Drawing.Point(225, 13);
			this.label26.Name = "label26";
			this.label26.Size = new System.Drawing.Size(45, 13);
			this.label26.TabIndex = 40;
			this.label26.Text = "Species";
			// 
			// label25
			// 
			this.label25.AutoSize = true;
			this.label25.Location = new System.Drawing.Point(224, 124);
			this.label25.Name = "label25";
			this.label25.Size = new System.Drawing.Size(86, 13);
			this.label25.TabIndex = 38;
			this.label25.Text = "RFID Adds Body";
			// 
			// label24
			// 
			this.label24.AutoSize = true;
			this.label24.Location = new System.Drawing.Point(225, 103);
			this.label24.Name = "label24";
			this.label24.Size = new System.Drawing.Size(194, 13);
			this.label24.TabIndex = 36;
			this.label24.Text = "Show Non-Critical Warnings in Holdings";
			// 
			// label23
			// 
			this.label23.AutoSize = true;
			this.label23.Location = new System.Drawing.Point(224, 81);
			this.label23.Name = "label23";
			this.label23.Size = new System.Drawing.Size(140, 13);
			this.label23.TabIndex = 34;
			this.label23.Text = "Refresh Holdings on Startup";
			// 
			// label21
			// 
			this.label21.AutoSize = true;
			this.label21.Location = new System.Drawing.Point(21, 124);
			this.label21.Name = "label21";
			this.label21.Size = new System.Drawing.Size(147, 13);
			this.label21.TabIndex = 32;
			this.label21.Text = "Display extended Kill Records";
			// 
			// label20
			// 
			this.label20.AutoSize = true;
			this.label20.Location = new System.Drawing.Point(21, 102);
			this.label20.Name = "label20";
			this.label20.Size = new System.Drawing.Size(74, 13);
			this.label20.TabIndex = 30;
			this.label20.Text = "Enter Weights";
			// 
			// label19
			// 
			this.label19.AutoSize = true;
			this.label19.Location = new System.Drawing.Point(224, 58);
			this.label19.Name = "label19";
			this.label19.Size = new System.Drawing.Size(244, 13);
			this.label19.TabIndex = 28;
			this.label19.Text = "Allow missing Body numbers in Scanner Download";
			// 
			// label16
			// 
			this.label16.AutoSize = true;
			this.label16.Location = new System.Drawing.Point(21, 80);
			this.label16.Name = "label16";
			this.label16.Size = new System.Drawing.Size(133, 13);
			this.label16.TabIndex = 26;
			this.label16.Text = "Allow Resending of Bodies";
			// 
			// label4
			// 
			this.label4.AutoSize = true;
			this.label4.Location = new System.Drawing.Point(21, 15);
			this.label4.Name = "label4";
			this.label4.Size = new System.Drawing.Size(74, 13);
			this.label4.TabIndex = 4;
			this.label4.Text = "Chain Number";
			// 
			// label14
			// 
			this.label14.AutoSize = true;
			this.label14.Location = new System.Drawing.Point(21, 58);
			this.label14.Name = "label14";
			this.label14.Size = new System.Drawing.Size(143, 13);
			this.label14.TabIndex = 6;
			this.label14.Text = "Duplicate PICs Body to Body";
			// 
			// tpLogging
			// 
			this.tpLogging.BackColor = System.Drawing.Color.Transparent;
			this.tpLogging.Controls.Add(this.cbLoggingScanner);
			this.tpLogging.Controls.Add(this.label15);
			this.tpLogging.Controls.Add(this.label9);
			this.tpLogging.Controls.Add(this.cbLoggingEM);
			this.tpLogging.Controls.Add(this.label3);
			this.tpLogging.Controls.Add(this.cbLoggingHM);
			this.tpLogging.Controls.Add(this.label10);
			this.tpLogging.Controls.Add(this.cbLoggingKM);
			this.tpLogging.ForeColor = System.Drawing.Color.Black;
			this.tpLogging.Location = new System.Drawing.Point(4, 25);
			this.tpLogging.Name = "tpLogging";
			this.tpLogging.Padding = new System.Windows.Forms.Padding(3);
			this.tpLogging.Size = new System.Drawing.Size(549, 174);
			this.tpLogging.TabIndex = 2;
			this.tpLogging.Text = "Logging";
			this.tpLogging.UseVisualStyleBackColor = true;
			// 
			// label15
			// 
			this.label15.AutoSize = true;
			this.label15.Location = new System.Drawing.Point(204, 104);
			this.label15.Name = "label15";
			this.label15.Size = new System.Drawing.Size(47, 13);
			this.label15.TabIndex = 26;
			this.label15.Text = "Scanner";
			// 
			// label9
			// 
			this.label9.AutoSize = true;
			this.label9.Location = new System.Drawing.Point(204, 43);
			this.label9.Name = "label9";
			this.label9.Size = new System.Drawing.Size(93, 13);
			this.label9.TabIndex = 7;
			this.label9.Text = "Holdings Manager";
			// 
			// label3
			// 
			this.label3.AutoSize = true;
			this.label3.Location = new System.Drawing.Point(204, 85);
			this.label3.Name = "label3";
			this.label3.Size = new System.Drawing.Size(65, 13);
			this.label3.TabIndex = 6;
			this.label3.Text = "Kill Manager";
			// 
			// label10
			// 
			this.label10.AutoSize = true;
			this.label10.Location = new System.Drawing.Point(204, 63);
			this.label10.Name = "label10";
			this.label10.Size = new System.Drawing.Size(99, 13);
			this.label10.TabIndex = 8;
			this.label10.Text = "Exception Manager";
			// 
			// tpScheduled
			// 
			this.tpScheduled.BackColor = System.Drawing.Color.Transparent;
			this.tpScheduled.Controls.Add(this.cbStartInSleepMode);
			this.tpScheduled.Controls.Add(this.groupBox7);
			this.tpScheduled.Controls.Add(this.groupBox5);
			this.tpScheduled.ForeColor = System.Drawing.Color.Black;
			this.tpScheduled.Location = new System.Drawing.Point(4, 25);
			this.tpScheduled.Name = "tpScheduled";
			this.tpScheduled.Padding = new System.Windows.Forms.Padding(3);
			this.tpScheduled.Size = new System.Drawing.Size(549, 174);
			this.tpScheduled.TabIndex = 3;
			this.tpScheduled.Text = "Schedules";
			this.tpScheduled.UseVisualStyleBackColor = true;
			// 
			// groupBox7
			// 
			this.groupBox7.Controls.Add(this.comboHoldingsHours);
			this.groupBox7.Controls.Add(this.label17);
			this.groupBox7.Controls.Add(this.label18);
			this.groupBox7.Location = new System.Drawing.Point(272, 14);
			this.groupBox7.Name = "groupBox7";
			this.groupBox7.Size = new System.Drawing.Size(211, 57);
			this.groupBox7.TabIndex = 24;
			this.groupBox7.TabStop = false;
			this.groupBox7.Text = "Holdings Refresh";
			// 
			// label17
			// 
			this.label17.AutoSize = true;
			this.label17.Location = new System.Drawing.Point(148, 24);
			this.label17.Name = "label17";
			this.label17.Size = new System.Drawing.Size(41, 13);
			this.label17.TabIndex = 7;
			this.label17.Text = "Hour(s)";
			// 
			// label18
			// 
			this.label18.AutoSize = true;
			this.label18.Location = new System.Drawing.Point(16, 24);
			this.label18.Name = "label18";
			this.label18.Size = new System.Drawing.Size(72, 13);
			this.label18.TabIndex = 5;
			this.label18.Text = "Perform every";
			// 
			// groupBox5
			// 
			this.groupBox5.Controls.Add(this.cbScheduleUpload);
			this.groupBox5.Controls.Add(this.cbAMPM);
			this.groupBox5.Controls.Add(this.cbMinute);
			this.groupBox5.Controls.Add(this.cbHour);
			this.groupBox5.Controls.Add(this.label8);
			this.groupBox5.Controls.Add(this.label7);
			this.groupBox5.Location = new System.Drawing.Point(9, 11);
			this.groupBox5.Name = "groupBox5";
			this.groupBox5.Size = new System.Drawing.Size(200, 86);
			this.groupBox5.TabIndex = 22;
			this.groupBox5.TabStop = false;
			this.groupBox5.Text = "Uploads";
			// 
			// label8
			// 
			this.label8.AutoSize = true;
			this.label8.Location = new System.Drawing.Point(87, 22);
			this.label8.Name = "label8";
			this.label8.Size = new System.Drawing.Size(10, 13);
			this.label8.TabIndex = 7;
			this.label8.Text = ":";
			// 
			// label7
			// 
			this.label7.AutoSize = true;
			this.label7.Location = new System.Drawing.Point(4, 51);
			this.label7.Name = "label7";
			this.label7.Size = new System.Drawing.Size(30, 13);
			this.label7.TabIndex = 5;
			this.label7.Text = "Time";
			// 
			// tpChecking
			// 
			this.tpChecking.BackColor = System.Drawing.Color.Transparent;
			this.tpChecking.Controls.Add(this.cbUseDBLookup);
			this.tpChecking.ForeColor = System.Drawing.Color.Black;
			this.tpChecking.Location = new System.Drawing.Point(4, 25);
			this.tpChecking.Name = "tpChecking";
			this.tpChecking.Padding = new System.Windows.Forms.Padding(3);
			this.tpChecking.Size = new System.Drawing.Size(549, 174);
			this.tpChecking.TabIndex = 4;
			this.tpChecking.Text = "On-Line Checking";
			this.tpChecking.UseVisualStyleBackColor = true;
			// 
			// tpDatabase
			// 
			this.tpDatabase.BackColor = System.Drawing.Color.Transparent;
			this.tpDatabase.Controls.Add(this.tbConnectionString);
			this.tpDatabase.Controls.Add(this.tbDatabaseLocation);
			this.tpDatabase.Controls.Add(this.label6);
			this.tpDatabase.Controls.Add(this.label5);
			this.tpDatabase.ForeColor = System.Drawing.Color.Black;
			this.tpDatabase.Location = new System.Drawing.Point(4, 25);
			this.tpDatabase.Name = "tpDatabase";
			this.tpDatabase.Padding = new System.Windows.Forms.Padding(3);
			this.tpDatabase.Size = new System.Drawing.Size(549, 174);
			this.tpDatabase.TabIndex = 5;
			this.tpDatabase.Text = "Database";
			this.tpDatabase.UseVisualStyleBackColor = true;
			// 
			// label6
			// 
			this.label6.AutoSize = true;
			this.label6.Location = new System.Drawing.Point(7, 53);
			this.label6.Name = "label6";
			this.label6.Size = new System.Drawing.Size(77, 13);
			this.label6.TabIndex = 5;
			this.label6.Text = "Connect String";
			// 
			// label5
			// 
			this.label5.AutoSize = true;
			this.label5.Location = new System.Drawing.Point(7, 25);
			this.label5.Name = "label5";
			this.label5.Size = new System.Drawing.Size(97, 13);
			this.label5.TabIndex = 5;
			this.label5.Text = "Database Location";
			// 
			// tpValidation
			// 
			this.tpValidation.Controls.Add(this.dgvValidation);
			this.tpValidation.Controls.Add(this.label22);
			this.tpValidation.Controls.Add(this.vbSaveProfile);
			this.tpValidation.Controls.Add(this.comboValidationProfiles);
			this.tpValidation.Location = new System.Drawing.Point(4, 25);
			this.tpValidation.Name = "tpValidation";
			this.tpValidation.Padding = new System.Windows.Forms.Padding(3);
			this.tpValidation.Size = new System.Drawing.Size(549, 174);
			this.tpValidation.TabIndex = 6;
			this.tpValidation.Text = "Validation";
			this.tpValidation.UseVisualStyleBackColor = true;
			// 
			// dgvValidation
			// 
			this.dgvValidation.AllowUserToAddRows = false;
			this.dgvValidation.ColumnHeadersBorderStyle = System.Windows.Forms.DataGridViewHeaderBorderStyle.None;
			this.dgvValidation.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
			this.Column1,
			this.Column5,
			this.column2,
			this.Column3,
			this.Column4});
			this.dgvValidation.Location = new System.Drawing.Point(64, 39);
			this.dgvValidation.MultiSelect = false;
			this.dgvValidation.Name = "dgvValidation";
			this.dgvValidation.RowHeadersBorderStyle = System.Windows.Forms.DataGridViewHeaderBorderStyle.None;
			this.dgvValidation.RowHeadersVisible = false;
			this.dgvValidation.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.CellSelect;
			this.dgvValidation.Size = new System.Drawing.Size(414, 116);
			this.dgvValidation.TabIndex = 41;
			// 
			// Column1
			// 
			this.Column1.HeaderText = "Item";
			this.Column1.Name = "Column1";
			this.Column1.Width = 70;
			// 
			// Column5
			// 
			this.Column5.HeaderText = "If Blank";
			this.Column5.Items.AddRange(new object[] {
			"Error",
			"Warning",
			"Ignore"});
			this.Column5.Name = "Column5";
			this.Column5.Resizable = System.Windows.Forms.DataGridViewTriState.True;
			this.Column5.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.Automatic;
			this.Column5.Width = 70;
			// 
			// column2
			// 
			this.column2.HeaderText = "Invalid Length";
			this.column2.Items.AddRange(new object[] {
			"Error",
			"Warning",
			"Ignore"});
			this.column2.Name = "column2";
			this.column2.Resizable = System.Windows.Forms.DataGridViewTriState.True;
			this.column2.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.Automatic;
			this.column2.Width = 80;
			// 
			// Column3
			// 
			this.Column3.HeaderText = "Invalid Contents";
			this.Column3.Items.AddRange(new object[] {
			"Error",
			"Warning",
			"Ignore"});
			this.Column3.Name = "Column3";
			this.Column3.Resizable = System.Windows.Forms.DataGridViewTriState.True;
			this.Column3.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.Automatic;
			this.Column3.Width = 90;
			// 
			// Column4
			// 
			this.Column4.HeaderText = "Upload if in Error";
			this.Column4.Name = "Column4";
			this.Column4.Resizable = System.Windows.Forms.DataGridViewTriState.True;
			this.Column4.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.Automatic;
			// 
			// label22
			// 
			this.label22.AutoSize = true;
			this.label22.ForeColor = System.Drawing.Color.Black;
			this.label22.Location = new System.Drawing.Point(83, 14);
			this.label22.Name = "label22";
			this.label22.Size = new System.Drawing.Size(116, 13);
			this.label22.TabIndex = 40;
			this.label22.Text = "Validation Profile Name";
			// 
			// tpColours
			// 
			this.tpColours.BackColor = System.Drawing.Color.Transparent;
			this.tpColours.Controls.Add(this.cbWindowShading);
			this.tpColours.Controls.Add(this.label2);
			this.tpColours.Controls.Add(this.vbSaveColor);
			this.tpColours.Controls.Add(this.label1);
			this.tpColours.Controls.Add(this.label11);
			this.tpColours.Controls.Add(this.cbColourSchemes);
			this.tpColours.Controls.Add(this.bColourWSet);
			this.tpColours.Controls.Add(this.label13);
			this.tpColours.Controls.Add(this.bColourGSet);
			this.tpColours.Controls.Add(this.bColourPSet);
			this.tpColours.Controls.Add(this.label12);
			this.tpColours.ForeColor = System.Drawing.Color.LightSkyBlue;
			this.tpColours.Location = new System.Drawing.Point(4, 25);
			this.tpColours.Name = "tpColours";
			this.tpColours.Padding = new System.Windows.Forms.Padding(3);
			this.tpColours.Size = new System.Drawing.Size(549, 174);
			this.tpColours.TabIndex = 0;
			this.tpColours.Text = "Colours";
			this.tpColours.UseVisualStyleBackColor = true;
			// 
			// label2
			// 
			this.label2.AutoSize = true;
			this.label2.ForeColor = System.Drawing.SystemColors.ControlText;
			this.label2.Location = new System.Drawing.Point(18, 113);
			this.label2.Name = "label2";
			this.label2.Size = new System.Drawing.Size(114, 13);
			this.label2.TabIndex = 36;
			this.label2.Text = "Main Window Shading";
			// 
			// vbSaveColor
			// 
			this.vbSaveColor.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(221)))), ((int)(((byte)(235)))), ((int)(((byte)(228)))));
			this.vbSaveColor.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
			this.vbSaveColor.BaseColor = System.Drawing.Color.White;
			this.vbSaveColor.ButtonColor = System.Drawing.Color.White;
			this.vbSaveColor.ButtonText = "Save Colour";
			this.vbSaveColor.ForeColor = System.Drawing.Color.Black;
			this.vbSaveColor.GlowColor = System.Drawing.Color.Lime;
			this.vbSaveColor.HighlightColor = System.Drawing.Color.Teal;
			this.vbSaveColor.Location = new System.Drawing.Point(443, 48);
			this.vbSaveColor.Name = "vbSaveColor";
			this.vbSaveColor.Size = new System.Drawing.Size(86, 26);
			this.vbSaveColor.TabIndex = 24;
			this.vbSaveColor.Click += new System.EventHandler(this.vbSaveColor_Click);
			// 
			// label1
			// 
			this.label1.AutoSize = true;
			this.label1.ForeColor = System.Drawing.SystemColors.ControlText;
			this.label1.Location = new System.Drawing.Point(262, 21);
			this.label1.Name = "label1";
			this.label1.Size = new System.Drawing.Size(104, 13);
			this.label1.TabIndex = 35;
			this.label1.Text = "Select New Scheme";
			// 
			// label11
			// 
			this.label11.AutoSize = true;
			this.label11.ForeColor = System.Drawing.SystemColors.ControlText;
			this.label11.Location = new System.Drawing.Point(19, 24);
			this.label11.Name = "label11";
			this.label11.Size = new System.Drawing.Size(46, 13);
			this.label11.TabIndex = 25;
			this.label11.Text = "Window";
			// 
			// label13
			// 
			this.label13.AutoSize = true;
			this.label13.ForeColor = System.Drawing.SystemColors.ControlText;
			this.label13.Location = new System.Drawing.Point(18, 52);
			this.label13.Name = "label13";
			this.label13.Size = new System.Drawing.Size(64, 13);
			this.label13.TabIndex = 31;
			this.label13.Text = "Menu Panel";
			// 
			// label12
			// 
			this.label12.AutoSize = true;
			this.label12.ForeColor = System.Drawing.SystemColors.ControlText;
			this.label12.Location = new System.Drawing.Point(19, 81);
			this.label12.Name = "label12";
			this.label12.Size = new System.Drawing.Size(66, 13);
			this.label12.TabIndex = 28;
			this.label12.Text = "Menu Group";
			// 
			// SettingsAdvancedDlg
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.ClientSize = new System.Drawing.Size(556, 243);
			this.Controls.Add(this.ctMain);
			this.Controls.Add(this.vbCancel);
			this.Controls.Add(this.vbApply);
			this.Controls.Add(this.vbOK);
			this.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
			this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "SettingsAdvancedDlg";
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
			this.Tag = "NoShading";
			this.Text = "Advanced Settings";
			this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.SettingsAdvancedDlg_FormClosing);
			this.ctMain.ResumeLayout(false);
			this.tpGeneral.ResumeLayout(false);
			this.tpGeneral.PerformLayout();
			this.tpLogging.ResumeLayout(false);
			this.tpLogging.PerformLayout();
			this.tpScheduled.ResumeLayout(false);
			this.tpScheduled.PerformLayout();
			this.groupBox7.ResumeLayout(false);
			this.groupBox7.PerformLayout();
			this.groupBox5.ResumeLayout(false);
			this.groupBox5.PerformLayout();
			this.tpChecking.ResumeLayout(false);
			this.tpChecking.PerformLayout();
			this.tpDatabase.ResumeLayout(false);
			this.tpDatabase.PerformLayout();
			this.tpValidation.ResumeLayout(false);
			this.tpValidation.PerformLayout();
			((System.ComponentModel.ISupportInitialize)(this.dgvValidation)).EndInit();
			this.tpColours.ResumeLayout(false);
			this.tpColours.PerformLayout();
			this.ResumeLayout(false);

		}

		#endregion

		private System.Windows.Forms.ToolTip tt;
		private VistaButton.VistaButton vbCancel;
		private VistaButton.VistaButton vbApply;
		private VistaButton.VistaButton vbOK;
		private System.Windows.Forms.TabPage tpValidation;
		private System.Windows.Forms.DataGridView dgvValidation;
		private System.Windows.Forms.Label label22;
		private VistaButton.VistaButton vbSaveProfile;
		private System.Windows.Forms.ComboBox comboValidationProfiles;
		private System.Windows.Forms.TabPage tpDatabase;
		private System.Windows.Forms.TextBox tbConnectionString;
		private System.Windows.Forms.TextBox tbDatabaseLocation;
		private System.Windows.Forms.Label label6;
		private System.Windows.Forms.Label label5;
		private System.Windows.Forms.TabPage tpChecking;
		private System.Windows.Forms.CheckBox cbUseDBLookup;
		private System.Windows.Forms.TabPage tpScheduled;
		private System.Windows.Forms.CheckBox cbStartInSleepMode;
		private System.Windows.Forms.GroupBox groupBox7;
		private System.Windows.Forms.ComboBox comboHoldingsHours;
		private System.Windows.Forms.Label label17;
		private System.Windows.Forms.Label label18;
		private System.Windows.Forms.GroupBox groupBox5;
		private System.Windows.Forms.CheckBox cbScheduleUpload;
		private System.Windows.Forms.ComboBox cbAMPM;
		private System.Windows.Forms.ComboBox cbMinute;
		private System.Windows.Forms.ComboBox cbHour;
		private System.Windows.Forms.Label label8;
		private System.Windows.Forms.Label label7;
		private System.Windows.Forms.TabPage tpLogging;
		private System.Windows.Forms.CheckBox cbLoggingScanner;
		private System.Windows.Forms.Label label15;
		private System.Windows.Forms.Label label9;
		private System.Windows.Forms.CheckBox cbLoggingEM;
		private System.Windows.Forms.Label label3;
		private System.Windows.Forms.CheckBox cbLoggingHM;
		private System.Windows.Forms.Label label10;
		private System.Windows.Forms.CheckBox cbLoggingKM;
		private System.Windows.Forms.TabPage tpGeneral;
		private System.Windows.Forms.CheckBox cbAllowResend;
		private System.Windows.Forms.Label label16;
		private System.Windows.Forms.TextBox tbChain;
		private System.Windows.Forms.CheckBox cbDuplicatePIC;
		private System.Windows.Forms.Label label4;
		private System.Windows.Forms.Label label14;
		private System.Windows.Forms.TabPage tpColours;
		private VistaButton.VistaButton vbSaveColor;
		private System.Windows.Forms.Label label1;
		private System.Windows.Forms.Label label11;
		private System.Windows.Forms.ComboBox cbColourSchemes;
		private System.Windows.Forms.Button bColourWSet;
		private System.Windows.Forms.Label label13;
		private System.Windows.Forms.Button bColourGSet;
		private System.Windows.Forms.Button bColourPSet;
		private System.Windows.Forms.Label label12;
		private Net.Common.CustomTabControl ctMain;
		private System.Windows.Forms.DataGridViewTextBoxColumn Column1;
		private System.Windows.Forms.DataGridViewComboBoxColumn Column5;
		private System.Windows.Forms.DataGridViewComboBoxColumn column2;
		private System.Windows.Forms.DataGridViewComboBoxColumn Column3;
		private System.Windows.Forms.DataGridViewCheckBoxColumn Column4;
		private System.Windows.Forms.CheckBox cbWindowShading;
		private System.Windows.Forms.Label label2;
		private System.Windows.Forms.CheckBox cbAllowMissingBodies;
		private System.Windows.Forms.Label label19;
		private System.Windows.Forms.CheckBox cbEnterWeights;
		private System.Windows.Forms.Label label20;
		private System.Windows.Forms.CheckBox cbExtendedKill;
		private System.Windows.Forms.Label label21;
		private System.Windows.Forms.CheckBox cbRefreshHoldingsOnStartup;
		private System.Windows.Forms.Label label23;
		private System.Windows.Forms.CheckBox cbShowWarningsInHoldings;
		private System.Windows.Forms.Label label24;
		private System.Windows.Forms.CheckBox cbRFIDAddsBody;
		private System.Windows.Forms.Label label25;
		private System.Windows.Forms.Label label26;
		private System.Windows.Forms.ComboBox comboSpecies;
		private System.Windows.Forms.ComboBox fontSizes;
		private System.Windows.Forms.Label label27;
		private System.Windows.Forms.CheckBox cbSingleWeightOnly;
		private System.Windows.Forms.Label label28;
	}
}
