/*
 * Shows the shared user settings in a tabbed dialog and writes them back. LoadSettings copies
 * UserSettings.Instance.CurrentSettings into the controls when the dialog is built. SaveSettings
 * copies them back and calls Save; OK and Apply both call it. Colour choices are held in the three
 * button back colours. SetColour pushes them into the static ColourControl properties and repaints
 * this form and the form given through ParentWindow, so the user sees a live preview that Cancel
 * can undo from a snapshot. Validation profiles appear as four grid rows that are loaded from and
 * saved under the name in comboValidationProfiles.
 */
using System;
using System.Collections;
using System.Drawing;
using System.IO;
using System.Windows.Forms;
using NLISConnect.Common;

/// <summary>
/// Application Namespace
/// </summary>
namespace NLISConnect
{
	/// <summary>
	/// Dialog for editing the advanced application settings
	/// </summary>
	public partial class SettingsAdvancedDlg : BaseForm
	{
		/// <summary>
		/// The settings singleton. Every load and save goes through its CurrentSettings, so values
		/// written here are seen by the rest of the program even before Save persists them.
		/// </summary>
		UserSettings					_settings		  = UserSettings.Instance;
		Net.Common.ColourControl 		_colours 		  = new Net.Common.ColourControl();
		ValidationControl				_validationControl = new ValidationControl();
		/// <summary>
		/// Name of a colour scheme written by Save Colour. When it is not empty, SaveSettings uses
		/// it as the scheme name in place of the combo text. It is reset to empty each time the
		/// save dialog opens.
		/// </summary>
		string							_savedColourScheme = "";
		/// <summary>
		/// Database location recorded when the dialog was built. vbOK_Click compares the saved
		/// location against it to decide whether a restart is needed.
		/// </summary>
		string							_oldDBLocation = "";
		/// <summary>
		/// Colours and shading in effect when the dialog opened. LoadSettings fills these in and
		/// vbCancel_Click restores them.
		/// </summary>
		Color							_oldWindowColour;
		Color							_oldMenuPanelColour;
		Color							_oldMenuGroupColour;
		bool							_oldWindowShading;
		/// <summary>
		/// Set only through ParentWindow. SetColour and cbColourSchemes_SelectedIndexChanged skip
		/// it when it is null.
		/// </summary>
		Form							_parentForm;

		public SettingsAdvancedDlg()
		{
			// Must run first, because LoadSettings reads and writes the designer's controls.
			InitializeComponent();
			//
			// Ensure that we have recorded the original settings. These will be needed if we cancel
			Net.Common.ColourControl.SetControlColours(this);
			// Set after SetControlColours has styled the dialog, so the grid text is black
			// whatever scheme was applied.
			dgvValidation.ForeColor = Color.Black;
			LoadSettings();
			// Taken after LoadSettings so it matches what the Database tab shows.
			_oldDBLocation = _settings.CurrentSettings.DatabaseLocation;
		}


		/// <summary>
		/// Write-only. Set it before the colour buttons, Cancel or OK are used, since they pass the
		/// value on to SetColour or call Refresh on it.
		/// </summary>
		public Form ParentWindow
		{
			set
			{
				_parentForm = value;
			}
		}


		private void SettingsAdvancedDlg_FormClosing(object sender, FormClosingEventArgs e)
		{
		}


		/// <summary>
		/// Displays the current Settings
		/// </summary>
		private void LoadSettings()
		{
			cbUseDBLookup.Checked				= _settings.CurrentSettings.UseDBLookup;
			cbRFIDAddsBody.Checked				= _settings.CurrentSettings.RFIDAddsBody;
			cbLoggingHM.Checked					= _settings.CurrentSettings.HoldingsManagerLogging;
			cbLoggingEM.Checked					= _settings.CurrentSettings.ExceptionsManagerLogging;
			cbLoggingKM.Checked					= _settings.CurrentSettings.KillManagerLogging;
			cbLoggingScanner.Checked			= _settings.CurrentSettings.ScannerLogging;
			cbStartInSleepMode.Checked			= _settings.CurrentSettings.StartInSleepMode;
			cbScheduleUpload.Checked			= _settings.CurrentSettings.ScheduleUpload;
			cbDuplicatePIC.Checked				= _settings.CurrentSettings.DuplicatePICs;
			cbAllowMissingBodies.Checked		= _settings.CurrentSettings.AllowMissingBodiesInDownload;
			cbExtendedKill.Checked				= _settings.CurrentSettings.ExtendedKillDisplay;
			cbRefreshHoldingsOnStartup.Checked	= _settings.CurrentSettings.RefreshHoldingsOnStartup;
			cbShowWarningsInHoldings.Checked	= _settings.CurrentSettings.ShowWarningsInHoldings;
			cbAllowResend.Checked				= _settings.CurrentSettings.AllowResend;
			cbEnterWeights.Checked				= _settings.CurrentSettings.EnterWeights;
			tbChain.Text						= _settings.CurrentSettings.Chain;
			tbDatabaseLocation.Text				= _settings.CurrentSettings.DatabaseLocation;
			tbConnectionString.Text				= _settings.CurrentSettings.ConnectionString;
			//
			// Font size
			this.fontSizes.Text					= _settings.CurrentSettings.FontSize.ToString();
			// Holdings refresh
			this.comboHoldingsHours.Text		= _settings.CurrentSettings.ScheduledHoldingsFrequency.ToString();
			// Species is stored as a single letter. The loop compares the first letter of each
			// item without regard to case, so "s" selects "Sheep". If no item matches, the combo
			// keeps its designer text.
			string s							= _settings.CurrentSettings.Species;
			for(int i = 0; i < this.comboSpecies.Items.Count; i++)
			{
				string x						= this.comboSpecies.Items[i].ToString().Substring(0,1);

				if(string.Compare(x, s, true) == 0)
					this.comboSpecies.Text		= this.comboSpecies.Items[i].ToString();
			}

			//
			// Scheduled Upload Time
			string 				timeofday		= _settings.CurrentSettings.ScheduledUploadTime;

			// The stored time has the form "hh:mm AM", for example "07:30 PM", which splits into
			// "07", "30" and "PM". Any other length leaves the designer defaults of 12:00 PM.
			if(timeofday.Length == 8)
			{
				cbHour.Text						= timeofday.Substring(0,2);
				cbMinute.Text					= timeofday.Substring(3,2);
				cbAMPM.Text						= timeofday.Substring(6,2);
			}

			// The time pickers are usable only while scheduled upload is ticked, following the
			// same rule as cbScheduleUpload_CheckedChanged.
			cbHour.Enabled						= cbScheduleUpload.Checked;
			cbMinute.Enabled					= cbScheduleUpload.Checked;
			cbAMPM.Enabled						= cbScheduleUpload.Checked;
			//
			// Colour scheme and current colours
			bColourWSet.BackColor				= Net.Common.ColourControl.WindowColour;
			bColourGSet.BackColor				= Net.Common.ColourControl.MenuGroupColour;
			bColourPSet.BackColor				= Net.Common.ColourControl.MenuPanelColour;
			// A background with brightness below 0.5 gets white text and a lighter one gets black,
			// so "Change" stays readable.
			bColourWSet.ForeColor				= bColourWSet.BackColor.GetBrightness() < 0.5f ? Color.White : Color.Black;
			bColourGSet.ForeColor				= bColourGSet.BackColor.GetBrightness() < 0.5f ? Color.White : Color.Black;
			bColourPSet.ForeColor				= bColourPSet.BackColor.GetBrightness() < 0.5f ? Color.White : Color.Black;
			cbWindowShading.Checked				= _settings.CurrentSettings.WindowShading;
			// Snapshot taken from the buttons after they were filled from ColourControl, so it
			// holds the colours active when the dialog opened.
			_oldWindowColour					= bColourWSet.BackColor;
			_oldMenuPanelColour					= bColourPSet.BackColor;
			_oldMenuGroupColour					= bColourGSet.BackColor;
			_oldWindowShading					= cbWindowShading.Checked;
			// The scheme combo text is set while the form is not yet visible, so
			// cbColourSchemes_SelectedIndexChanged returns without loading a scheme at this point.
			cbColourSchemes.Items.AddRange(_colours.GetSchemeNames());
			cbColourSchemes.Text				= _settings.CurrentSettings.ColourScheme;

			//
			// Validation profiles and current profile name
			comboValidationProfiles.Items.AddRange(_validationControl.GetProfileNames());
			comboValidationProfiles.Text		= _settings.CurrentSettings.ValidationProfile;
			cbSingleWeightOnly.Checked			= _settings.CurrentSettings.SingleWeightOnly;

			// Fills the grid for the profile name just placed in the combo.
			LoadValidationProfile();

		}


		/// <summary>
		/// Displays the currently saved validation items
		/// </summary>
		private void LoadValidationProfile()
		{
			// Rows are cleared before loading, so switching profiles replaces the grid instead of
			// appending to it.
			ValidationControl 	vc				= new ValidationControl();
			ValidationProfile 	vp				= vc.Load(comboValidationProfiles.Text);

			dgvValidation.Rows.Clear();
			LoadValidationView(vp.RFID, "RFID");
			LoadValidationView(vp.NLISID, "NLIS ID");
			LoadValidationView(vp.PIC, "PIC");
			LoadValidationView(vp.NVD, "NVD");
		}


		/// <summary>
		/// Loads the validation settings for a single item into the grid boxes
		/// </summary>
		private void LoadValidationView(ValidationItem Vi, string Value)
		{
			// Cell order matches the grid columns: Item, If Blank, Invalid Length, Invalid
			// Contents, Upload if in Error. UploadIfError is stored as text, and
			// SaveValidationProfile compares that text to "true" without regard to case.
			Object[] 	row					= new object[]{Value,
														   Vi.ValidateBlank,
														   Vi.ValidateLength,
														   Vi.ValidateContents,
														   Vi.UploadIfError.ToString()
														  };
			dgvValidation.Rows.Add(row);
		}


		/// <summary>
		/// Saves a validation profile
		/// </summary>
		private void SaveValidationProfile()
		{
			ValidationProfile 	vp				= new ValidationProfile();
			ValidationControl	vc				= new ValidationControl();

			// Each row becomes a ValidationItem, and its upper-cased Item cell picks the profile
			// property to fill. The labels match those used by LoadValidationProfile. A row with
			// any other label is dropped.
			foreach(DataGridViewRow row in dgvValidation.Rows)
			{
				ValidationItem 	vi				= new ValidationItem(row.Cells[1].Value.ToString(),
																	 row.Cells[2].Value.ToString(),
																	 row.Cells[3].Value.ToString(),
																	 string.Compare(row.Cells[4].Value.ToString(), "true", true) == 0);
				switch(row.Cells[0].Value.ToString().ToUpper())
				{
					case "RFID" 	: vp.RFID		= vi;
									  break;
					case "NLIS ID" 	: vp.NLISID		= vi;
									  break;
					case "PIC" 		: vp.PIC		= vi;
									  break;
					case "NVD"		: vp.NVD		= vi;
									  break;

				}
			}

			// Saved under whatever name the combo currently shows, which is why
			// vbSaveProfile_Click sets the text before calling this method.
			vc.Save(comboValidationProfiles.Text, vp);
		}


		/// <summary>
		/// Saves the current settings to file
		/// </summary>
		private void SaveSettings()
		{
			// The refresh prompt appears only when On-Line checking goes from on to off.
			if(_settings.CurrentSettings.UseDBLookup != cbUseDBLookup.Checked)
			{
				if(cbUseDBLookup.Checked == false)
				{
					if(Net.Common.Util.MessageBox("You have just disabled On-Line Exception Checking.\nYou will need to refresh your Holdings and Exceptions.\n\nDo you wish to do that now?", "On-Line Checking Disabled", MessageBoxButtons.YesNo, MessageBoxIcon.Warning) == DialogResult.Yes)
					{
						DateTime 				dt	= _settings.CurrentSettings.LastHoldingsDate;
						HoldingsManager			tm	= new HoldingsManager();
						Net.Common.PleaseWaitDlg	w	= new Net.Common.PleaseWaitDlg("Refreshing Holdings");

						// The deceased holdings are fetched only if the current holdings succeed,
						// and both use LastHoldingsDate. The exceptions refresh below runs
						// whatever the holdings outcome was.
						bool rVal				= tm.RetrieveCurrentHoldings(dt);
					
						if(rVal == true)
							rVal				= tm.RetrieveDeceasedHoldings(dt);

						if(rVal == false)
							Net.Common.Util.MessageBox("Refresh of Holdings failed " + tm.LastError , "Refresh Failed", MessageBoxButtons.OK, MessageBoxIcon.Hand);
			
						ExceptionManager	em	= new ExceptionManager();
						DateTime 			dte	= em.LastDeviceExceptionsDate;
						DateTime 			dtp	= em.LastPICExceptionsDate;
						w.SetMessage("Refreshing Exceptions");
						rVal					= em.RetrieveExceptions(dte, dtp);

						if(rVal == false)
							Net.Common.Util.MessageBox("Refresh of Exceptions failed " + em.LastError , "Refresh Failed", MessageBoxButtons.OK, MessageBoxIcon.Hand);

						w.Close();
					}
				}
			}

			_settings.CurrentSettings.UseDBLookup				= cbUseDBLookup.Checked;
			// Stores only the first letter, for example "Pigs" becomes "P", which is the form the
			// LoadSettings loop matches.
			_settings.CurrentSettings.Species					= comboSpecies.Text.Substring(0,1);
			_settings.CurrentSettings.RFIDAddsBody				= cbRFIDAddsBody.Checked;
			_settings.CurrentSettings.DuplicatePICs				= cbDuplicatePIC.Checked;
			_settings.CurrentSettings.AllowMissingBodiesInDownload = cbAllowMissingBodies.Checked;
			_settings.CurrentSettings.ExtendedKillDisplay		= cbExtendedKill.Checked;
			_settings.CurrentSettings.RefreshHoldingsOnStartup	= cbRefreshHoldingsOnStartup.Checked;
			//
			// Font size
			float newFontSize									= float.Parse(fontSizes.Text);
			// Open windows are re-fonted only when the parsed size differs from the stored size.
			if(newFontSize != _settings.CurrentSettings.FontSize)
			{
				_settings.CurrentSettings.FontSize				= newFontSize;
				UpdateAllOpenWindows(newFontSize);
			}

			// Compared before the new value is stored below, so the warning shows only on a real
			// change.
			if(_settings.CurrentSettings.ShowWarningsInHoldings != cbShowWarningsInHoldings.Checked)
			{
				Net.Common.Util.MessageBox("You have just changed the display settings of your Holdings.\n\nYou will need to refresh your Holdings to reflect this change.", "Change to Holdings Display", MessageBoxButtons.OK, MessageBoxIcon.Warning);
			}

			_settings.CurrentSettings.ShowWarningsInHoldings	= cbShowWarningsInHoldings.Checked;
			_settings.CurrentSettings.AllowResend				= cbAllowResend.Checked;
			_settings.CurrentSettings.EnterWeights				= cbEnterWeights.Checked;
			// The path is normalised to forward slashes with a trailing slash, so "C:\Data"
			// becomes "C:/Data/".
			tbDatabaseLocation.Text								= tbDatabaseLocation.Text.Replace("\\", "/");
			if(!tbDatabaseLocation.Text.EndsWith("/")) tbDatabaseLocation.Text += "/";
			//
			// The Database Location must be valid and must exist
			bool	isThere										= Net.Common.Util.CreateFolder(tbDatabaseLocation.Text);

			// If CreateFolder reports failure, the old location stays in the settings, so OK sees
			// no change and does not ask to restart.
			if(isThere == false)
			{
				Net.Common.Util.MessageBox("Database Location is Unavailable", "Database Location Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
			}
			else _settings.CurrentSettings.DatabaseLocation		= tbDatabaseLocation.Text;

			// A log file is deleted only when its logging goes from off to on, so a newly enabled
			// log starts empty. These checks must come before the assignments below, which
			// overwrite the old values.
			if(_settings.CurrentSettings.HoldingsManagerLogging != cbLoggingHM.Checked && cbLoggingHM.Checked)
				DeleteLog("logs/HoldingsManager.log");
			if(_settings.CurrentSettings.ExceptionsManagerLogging != cbLoggingEM.Checked && cbLoggingEM.Checked)
				DeleteLog("logs/ExceptionManager.log");
			if(_settings.CurrentSettings.KillManagerLogging != cbLoggingKM.Checked && cbLoggingKM.Checked)
				DeleteLog("logs/KillManager.log");
			if(_settings.CurrentSettings.ScannerLogging != cbLoggingScanner.Checked && cbLoggingScanner.Checked)
				DeleteLog("logs/Scanner.log");

			if(_settings.CurrentSettings.HoldingsManagerLogging != cbLoggingHM.Checked && cbLoggingHM.Checked)
				DeleteLog("logs/HoldingsManager.log");

			_settings.CurrentSettings.HoldingsManagerLogging	= cbLoggingHM.Checked;
			_settings.CurrentSettings.ExceptionsManagerLogging	= cbLoggingEM.Checked;
			_settings.CurrentSettings.KillManagerLogging		= cbLoggingKM.Checked;
			_settings.CurrentSettings.ScannerLogging			= cbLoggingScanner.Checked;
			_settings.CurrentSettings.Chain						= tbChain.Text;
			_settings.CurrentSettings.ConnectionString			= tbConnectionString.Text;
			_settings.CurrentSettings.StartInSleepMode			= cbStartInSleepMode.Checked;
			_settings.CurrentSettings.ScheduleUpload			= cbScheduleUpload.Checked;
			_settings.CurrentSettings.ScheduledHoldingsFrequency = System.Convert.ToInt32(comboHoldingsHours.Text);
			// For example "07" + ":" + "30" + " " + "PM" gives "07:30 PM", the eight-character
			// form LoadSettings parses.
			_settings.CurrentSettings.ScheduledUploadTime		= cbHour.Text + ":" + cbMinute.Text + " " + cbAMPM.Text;
			_settings.CurrentSettings.WindowColour				= Net.Common.ColourControl.ColourToString(bColourWSet.BackColor);
			_settings.CurrentSettings.MenuGroupColour			= Net.Common.ColourControl.ColourToString(bColourGSet.BackColor);
			_settings.CurrentSettings.MenuPanelColour			= Net.Common.ColourControl.ColourToString(bColourPSet.BackColor);
			_settings.CurrentSettings.WindowShading				= cbWindowShading.Checked;
			_settings.CurrentSettings.ColourScheme				= cbColourSchemes.Text;
			if(_savedColourScheme.Length != 0)					_settings.CurrentSettings.ColourScheme = _savedColourScheme;

			// The profile is written under the current combo name before the settings record that
			// name, and Save then persists everything.
			SaveValidationProfile();
			_settings.CurrentSettings.ValidationProfile			= comboValidationProfiles.Text;
			_settings.CurrentSettings.SingleWeightOnly			= cbSingleWeightOnly.Checked;
			_settings.Save();
		}



		/// <summary>
		/// Updates all open windows with new font size
		/// </summary>
		/// <param name="newFontSize"></param>
		private void UpdateAllOpenWindows(float newFontSize)
		{
			// Each open form, including this dialog and its parent, gets a new font from
			// CreateDefaultFontOfSize.
			foreach (Form childForm in Application.OpenForms)
			{
				childForm.Font = CreateDefaultFontOfSize(newFontSize);
			}
		}



		/// <summary>
		/// Deletes the log file specified
		/// </summary>
		/// <param name="LogName"></param>
		private void DeleteLog(string LogName)
		{
			// The log path is built by joining FactorySettings.FileLocation with a relative name
			// such as "logs/Scanner.log".
			File.Delete(_settings.FactorySettings.FileLocation + LogName);
		}


		private void vbOK_Click(object sender, EventArgs e)
		{
			// Settings are saved first, so the comparison below sees the location SaveSettings
			// kept, which is the old one if the folder could not be created.
			SaveSettings();
			//
			// If there is a change to the Database Location. It means that we need to restart the
			// application.
			if(_oldDBLocation != _settings.CurrentSettings.DatabaseLocation)
			{
				if(Net.Common.Util.MessageBox("You have changed the location of the NLIS Connect databases\n\nNLIS Connect will be restarted. Are you sure you wish to do this?",
											  "Database Location Change",
											  MessageBoxButtons.YesNo,
											  MessageBoxIcon.Question
											 ) == DialogResult.No)
				{
					// On No, the old location is put back and saved again. DialogResult is not
					// set, so the dialog stays open.
					tbDatabaseLocation.Text	= _oldDBLocation;
					SaveSettings();
					return;
				}

				// Abort instead of OK tells the caller that the database location changed and the
				// user accepted a restart.
				DialogResult			= DialogResult.Abort;
			}
			else DialogResult			= DialogResult.OK;
			//
			// Refresh the parent window

			_parentForm.Refresh();
		}


		private void vbCancel_Click(object sender, EventArgs e)
		{
			//
			// Need to ensure that the changes are reset to what we had when the window opened.

			bColourWSet.BackColor	= _oldWindowColour;
			bColourPSet.BackColor	= _oldMenuPanelColour;
			bColourGSet.BackColor	= _oldMenuGroupColour;
			cbWindowShading.Checked	= _oldWindowShading;
			SetColour(this);
			SetColour(_parentForm);

			DialogResult			= DialogResult.Cancel;
		}


		/// <summary>
		/// Saves without setting DialogResult, so the dialog stays open. The database-location
		/// restart check exists only in vbOK_Click.
		/// </summary>
		private void vbApply_Click(object sender, EventArgs e)
		{
			SaveSettings();
		}


		private void bColourWSet_Click(object sender, EventArgs e)
		{
			ColorDialog			cd 		= new ColorDialog();

			// Seeded with the button's current colour. The button takes whatever colour the dialog
			// holds afterwards, and both forms are then repainted to preview it.
			cd.Color					= bColourWSet.BackColor;
			cd.ShowDialog();	
			bColourWSet.BackColor		= cd.Color;
			bColourWSet.ForeColor		= bColourWSet.BackColor.GetBrightness() < 0.5f ? Color.White : Color.Black;
			SetColour(this);
			SetColour(_parentForm);
		}


		private void bColourGSet_Click(object sender, EventArgs e)
		{
			ColorDialog			cd 		= new ColorDialog();

			cd.Color					= bColourGSet.BackColor;
			cd.ShowDialog();	
			bColourGSet.BackColor		= cd.Color;
			bColourGSet.ForeColor		= bColourGSet.BackColor.GetBrightness() < 0.5f ? Color.White : Color.Black;
			SetColour(this);
			SetColour(_parentForm);
		}


		private void bColourPSet_Click(object sender, EventArgs e)
		{
			ColorDialog			cd 		= new ColorDialog();

			cd.Color					= bColourPSet.BackColor;
			cd.ShowDialog();	
			bColourPSet.BackColor		= cd.Color;
			bColourPSet.ForeColor		= bColourPSet.BackColor.GetBrightness() < 0.5f ? Color.White : Color.Black;
			SetColour(this);
			SetColour(_parentForm);

		}


		/// <summary>
		/// Sets the colour scheme on the form and the parent form
		/// </summary>
		/// <param name="form"></param>
		private void SetColour(Form form)
		{
			// The static colours are updated before the null check, so the preview reaches
			// ColourControl even when no form is given. The dialog itself is repainted every time.
			Net.Common.ColourControl.WindowColour			= bColourWSet.BackColor;
			Net.Common.ColourControl.MenuPanelColour		= bColourPSet.BackColor;
			Net.Common.ColourControl.MenuGroupColour		= bColourGSet.BackColor;
			Net.Common.ColourControl.Shading				= cbWindowShading.Checked;

			if(form != null)
			{
				Net.Common.ColourControl.SetControlColours(form);
				form.Refresh();
			}

			this.Refresh();
		}



		private void cbColourSchemes_SelectedIndexChanged(object sender, EventArgs e)
		{
			// Skips the load triggered when LoadSettings sets the scheme name during construction.
			if(!Visible) return;
			ArrayList		schemeData						= _colours.Load(cbColourSchemes.Text);

			// A scheme is applied only when it has four entries: the window, panel and group
			// colour strings in that order, followed by the shading flag.
			if(schemeData.Count == 4)
			{
				bColourWSet.BackColor						= Net.Common.ColourControl.StringToColour((string)schemeData[0]);
				bColourPSet.BackColor						= Net.Common.ColourControl.StringToColour((string)schemeData[1]);
				bColourGSet.BackColor						= Net.Common.ColourControl.StringToColour((string)schemeData[2]);
				cbWindowShading.Checked						= (bool)schemeData[3];
				SetColour(this);

				if(_parentForm != null)
				{
					Net.Common.ColourControl.SetControlColours(_parentForm);
					_parentForm.Refresh();
				}
			}
		}


		private void vbSaveColor_Click(object sender, EventArgs e)
		{
			SaveFileDialog		sfd			= new SaveFileDialog();
			sfd.InitialDirectory			= (_settings.FactorySettings.FileLocation + "settings/").Replace("/", "\\");
			sfd.Filter 						= "Colour files (*.col)|*.col";
			sfd.RestoreDirectory			= true;
			// Cleared before the dialog opens, so cancelling leaves no scheme-name override for
			// SaveSettings.
			_savedColourScheme				= "";
			if(sfd.ShowDialog() == DialogResult.OK)
			{
				_savedColourScheme			= Path.GetFileNameWithoutExtension(sfd.FileName);
				// Saved under the chosen file name without its extension. The combo is then
				// reloaded so it lists the new scheme.
				_colours.Save(_savedColourScheme);
				cbColourSchemes.Items.Clear();
				cbColourSchemes.Items.AddRange(_colours.GetSchemeNames());
			}
		}


		private void cbScheduleUpload_CheckedChanged(object sender, EventArgs e)
		{
			cbHour.Enabled = cbScheduleUpload.Checked;
			cbMinute.Enabled = cbScheduleUpload.Checked;
			cbAMPM.Enabled = cbScheduleUpload.Checked;
		}

		private void vbSaveProfile_Click(object sender, EventArgs e)
		{
			SaveFileDialog		sfd				= new SaveFileDialog();
			sfd.InitialDirectory				= (_settings.FactorySettings.FileLocation + "settings/").Replace("/", "\\");
			sfd.Filter 							= "Validation Profile files (*.val)|*.val";
			sfd.RestoreDirectory				= true;

			if(sfd.ShowDialog() == DialogResult.OK)
			{
				// The name is set before SaveValidationProfile, which saves under the combo text.
				// It is set again after the list reload so the new name stays shown.
				comboValidationProfiles.Text	= Path.GetFileNameWithoutExtension(sfd.FileName);
				SaveValidationProfile();
				comboValidationProfiles.Items.Clear();
				comboValidationProfiles.Items.AddRange(_validationControl.GetProfileNames());
				comboValidationProfiles.Text	= Path.GetFileNameWithoutExtension(sfd.FileName);
			}
		}


		/// <summary>
		/// Load the selected validation profile
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		private void comboValidationProfiles_SelectedIndexChanged(object sender, EventArgs e)
		{
			// Reloads the grid from the selected profile, discarding any grid edits that have not
			// been saved.
			LoadValidationProfile();
			this.Refresh();
		}


		/// <summary>
		/// Set colours depending on the checked state
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		private void cbWindowShading_CheckedChanged(object sender, EventArgs e)
		{
			// Previews the shading change on the parent form and on this dialog.
			SetColour(_parentForm);
			this.Refresh();
		}

	}
}
