/*
 * Runs a six-stage kill upload while the dialog is open and shows each stage's progress as a label
 * plus an OK or fail icon. The Shown handler calls Upload, which runs the stages in order: refresh
 * holdings, refresh exceptions, validate, upload the header file, upload kills as XML, then purge.
 * Each stage calls SetStage to reveal its row and SetStageOK to set its icon. Closing the dialog
 * any way other than the OK button or the "fix first" path is refused and sets _cancel instead.
 * Upload checks _cancel after each stage and marks the remaining rows as failed.
 */
using System;
using System.Windows.Forms;

namespace NLISConnect
{
	public partial class KillUploadDlg : Common.BaseForm
	{
		/// <summary>
		/// Last stage number; ShowAllFail marks every stage from the failing one up to this value.
		/// </summary>
		private const int _maxStages = 6;

		private KillManager _killManager = new KillManager();
		private HoldingsManager _holdingsManager = new HoldingsManager();
		private UserSettings _settings = UserSettings.Instance;

		private bool _cancel = false;
		/// <summary>
		/// Set only on paths that may really close the dialog; while false, FormClosing blocks the
		/// close.
		/// </summary>
		private bool _fromOKButton = false;


		public KillUploadDlg()
		{
			InitializeComponent();
			Net.Common.ColourControl.SetControlColours(this);
		}

		/// <summary>
		/// Perform the Kill Upload
		/// </summary>
		/// <returns>True is called OK</returns>
		public bool Upload()
		{
			int cnt = 0, cntError = 0, cntWarnings = 0, cntExceptn = 0;
			int stage = 1;

			// Stage numbers follow the switch cases in SetStage and SetStageOK; stage++ after each
			// SetStageOK moves on to the next row.
			SetStage(stage);

			// Refresh our holdings listing
			bool bOK = true;
			DateTime last = _settings.CurrentSettings.LastHoldingsDate;
			// With database lookup on, only deceased holdings are fetched, and only if the
			// current-holdings fetch did not fail.
			if (!_settings.CurrentSettings.UseDBLookup)
				bOK = _holdingsManager.RetrieveCurrentHoldings(last);

			if (bOK)
			{
				bOK = _holdingsManager.RetrieveDeceasedHoldings(last);
			}

			// Check Cancelled
			if (_cancel)
			{
				ShowAllFail(stage);
				return false;
			}
			else if (!bOK)
			{
				ShowAllFail(stage);
				return false;
			}
			SetStageOK(stage++, bOK);

			//----

			// Refresh our exceptions as well
			ExceptionManager exceptionMan = new ExceptionManager();
			SetStage(stage);
			bOK = exceptionMan.RefreshExceptions();

			// Check Cancelled
			if (_cancel)
			{
				ShowAllFail(stage);
				return false;
			}
			// A failed exception refresh shows its fail icon but does not stop the upload; only
			// cancelling does.
			SetStageOK(stage++, bOK);

			//-----

			// Validate kills first, 
			SetStage(stage);
			bOK = _killManager.Validate(null, out cnt, out cntError, out cntWarnings, out cntExceptn);

			if (_cancel)
			{
				ShowAllFail(stage);
				return false;
			}
			SetStageOK(stage++, bOK);
			// A failed validation is logged, and the upload still continues to the notifications
			// prompt.
			if (!bOK)
				NLISCommon.LogError(_settings.FactorySettings, "Validate", _killManager.LastError);

			//---

			int nNotifications = cntError+cntWarnings+cntExceptn;
			if (nNotifications != 0)
			{
				if (Net.Common.Util.MessageBox(nNotifications+" Notification(s) detected in Validation\n\n( "+
					 cntError+ " Errors(s), "+cntWarnings+ " Warning(s) and "+cntExceptn+ " Exceptions)" +
					 "\n\nDo you wish to fix these Notifications first?" +_killManager.LastError, "Notifications Detected in Validation", MessageBoxButtons.YesNo,
					 MessageBoxIcon.Question) == DialogResult.Yes)
				{
					// Answering Yes closes the dialog with Cancel; the flag lets FormClosing allow
					// it, and true is returned because this is not an error.
					_fromOKButton = true;
					DialogResult = DialogResult.Cancel;
					return true;
				}
			}

			//-----
			int nLive = 0;
			// If counting fails, Upload returns false without marking any stage as failed.
			if (!_killManager.CountUpload(out nLive))
				return false;

			if (nLive == 0)
			{
				Net.Common.Util.MessageBox("There are no Kill records to be Uploaded", "No Upload Records", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
				// Closes the dialog with OK as though the button had been pressed.
				vbOK_Click(null, null); // we're finished
				return true; // we must return no Error, If we return false the system assumes an ERROR occured
			}

			//---

			// Upload the hdr file. 
			SetStage(stage);
			bOK = _killManager.UploadExpFile();

			// Check Cancelled
			if (_cancel)
			{
				ShowAllFail(stage);
				return false;
			}
			SetStageOK(stage++, bOK);
			if (!bOK)
				NLISCommon.LogError(_settings.FactorySettings, "UploadExpFile", _killManager.LastError);
			//------

			// Now upload kills via XML
			SetStage(stage);
			int nOK = 0, nFail = 0, nWarnings = 0;
			bOK = _killManager.UploadKillXML(out nOK, out nFail, out nWarnings, true);

			if (_cancel)
			{
				ShowAllFail(stage);
				return false;
			}


			// Record our Upload Stats
			int nNots = nFail + nWarnings;
			// Stats are saved only when something came back, so a run with nOK=0, nFail=0 and
			// nWarnings=0 keeps the previous upload figures.
			if (nOK > 0 || nNots > 0)
			{
				_settings.CurrentSettings.LastUploadDate = DateTime.Now;
				_settings.CurrentSettings.LastUploadCountOK = nOK;
				_settings.CurrentSettings.LastUploadCountFail = nFail;
				_settings.CurrentSettings.LastUploadCountWarnings = nWarnings;
				_settings.Save();
			}


			// OK we have to show stage OK as lots of fails is okay
			SetStageOK(stage++, bOK);
			if (!bOK && _killManager.LastError.Length != 0)
				NLISCommon.LogError(_settings.FactorySettings, "UploadKill", _killManager.LastError);
			if (_cancel)
			{
				ShowAllFail(stage);
				return false;
			} 
			else if (!bOK)
			{
				ShowAllFail(stage);
				return false;
			}
			// bOK is always true here, so the exceptions row shows OK even if the earlier refresh
			// failed.
			SetStageOK(2, bOK); // This is a work around to force our OK to appear correct in the exception stage


			//----

				// Purge any live kills. Everything else should be left alone.
				SetStage(stage);
				bOK = _holdingsManager.Purge();
				
				// Check Cancelled
				if (_cancel)
				{
					ShowAllFail(stage);
					return false;
				}
				
				// Do Kill Purge
				if (bOK)
				{
					// The kill purge runs only if the holdings purge succeeded.
					bOK = _killManager.Purge();
				}

				// OK Since we haven't XML validated we're going to prevent
				// the user from leaving if we fail
				if (!bOK)
				{
					ShowAllFail(stage);
					return false;
				}

				SetStageOK(stage, bOK);
				if (nNots != 0)
					Net.Common.Util.MessageBox(nNots+" Notification(s) detected from Upload\n\n( "+
					nFail+ " Errors(s) and "+nWarnings+ " Warning(s))", "Notifications detected in Upload", MessageBoxButtons.OK,
					 MessageBoxIcon.Exclamation);
			return true;
		}

		private void ShowAllFail(int Stage)
		{
			// For example, a failure at stage 4 reveals rows 4, 5 and 6 and gives each a fail
			// icon.
			for (int i = Stage; i <= _maxStages; i++)
			{
				SetStage(i);
				SetStageOK(i, false);
			}
			vbOK.Visible = true;
		}

		/// <summary>
		/// Refresh repaints right away because Upload runs on the UI thread inside Shown, which
		/// holds up normal painting until it returns.
		/// </summary>
		public void SetStage(int Stage)
		{
			switch (Stage)
			{
				case 1:
					lbHoldings.Visible = true;
					pbHoldings.Visible = true;
					CentreWindow();
					break;
				case 2:
					lbExceptions.Visible = true;
					pbExceptions.Visible = true;
					break;
				case 3:
					lbValidate.Visible = true;
					pbValidate.Visible = true;
					break;
				case 4:
					lbExpUpload.Visible = true;
					pbExpUpload.Visible = true;
					break;
				case 5:
					lbKillUpload.Visible = true;
					pbKillUpload.Visible = true;
					break;
				case 6:
					lbPurge.Visible = true;
					pbPurge.Visible = true;
					break;
			}
			// For some reason it doesn't refresh without this
			Refresh(); 
		}

		public void SetStageOK(int Stage, bool OK)
		{
			switch (Stage)
			{
				case 1:
					pbHoldings.Visible = true;
					pbHoldings.Image = OK ? Properties.Resources.ok32 : Properties.Resources.fail28;
					break;
				case 2:
					pbExceptions.Visible = true;
					pbExceptions.Image = OK ? Properties.Resources.ok32 : Properties.Resources.fail28;
					break;
				case 3:
					pbValidate.Visible = true;
					pbValidate.Image = OK ? Properties.Resources.ok32 : Properties.Resources.fail28;
					break;
				case 4:
					pbExpUpload.Visible = true;
					pbExpUpload.Image = OK ? Properties.Resources.ok32 : Properties.Resources.fail28;
					break;
				case 5:
					pbKillUpload.Visible = true;
					pbKillUpload.Image = OK ? Properties.Resources.ok32 : Properties.Resources.fail28;
					break;
				case 6:
					pbPurge.Visible = true;
					pbPurge.Image = OK ? Properties.Resources.ok32 : Properties.Resources.fail28;
					break;
			}
			// For some reason it doesn't refresh without this
			Refresh(); 
		}

		/// <summary>
		/// Centre this window on the parent
		/// </summary>
		private void CentreWindow()
		{
			FormCollection mainForms = Application.OpenForms;
			if (mainForms.Count > 0)
			{
				// Centres on the first open form: a form at (100,100) sized 800x600 with a 280x300
				// dialog gives x=100+400-140=360 and y=100+300-150=250.
				Form f = mainForms[0];
				StartPosition = FormStartPosition.Manual;
				int x = f.Location.X + f.Width/2 - Width/2;
				int y = f.Location.Y + f.Height/2 - Height/2;
				Location = new System.Drawing.Point(x,y);
			}
		}

		private void vbOK_Click(object sender, EventArgs e)
		{
			_fromOKButton = true;
			DialogResult = DialogResult.OK;
		}

		private void KillUploadDlg_Shown(object sender, EventArgs e)
		{
			vbOK.Visible = false;
			// The bool returned by Upload is ignored; the OK button reappears whether it succeeded
			// or failed.
			Upload();
			vbOK.Visible = true;
		}

		private void KillUploadDlg_FormClosing(object sender, FormClosingEventArgs e)
		{
			if (!_fromOKButton)
			{
				Net.Common.Util.MessageBox("Kill Upload Aborted\nThe current step will be completed before aborting"+_killManager.LastError, "Kill Upload Aborted", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
				// Keeps the dialog open and sets _cancel, so Upload stops after the stage now
				// running and marks the rest as failed.
				_cancel = true;
				e.Cancel = true;
			}
		}
	}
}
