/*
 * Loads tag IDs into a Downloads table, keyed by a yyyyMMdd download date, from an RFID reader or
 * from a text file. It shows them in a grid where the user edits, inserts, deletes, renumbers and
 * validates body records, then copies them into the kill file through _killManager and removes
 * them from Downloads. A background thread repeatedly calls CheckReader to keep the reader status
 * and buttons current. Three ManualResetEvents coordinate that thread: _evtTaskGo lets it loop,
 * _evtTaskPausable is set between polls so the UI can wait for a quiet point, and _quit is set
 * when it exits. The events are created in the Shown handler, so StartScannerThread must not run
 * before it. Grid edits change _oleDownload's DataSet and are written with _storage.Update and
 * then re-filled, while counts, inserts and the clear-all delete run as SQL against the same
 * table.
 */
using System;
using System.ComponentModel;
using System.Collections;
using System.Data;
using System.IO;
using System.Text;
using System.Windows.Forms;
using System.Drawing;
using System.Threading;
using Net.Common;

namespace NLISConnect
{
	public class DownloadDlg : NLISConnect.Common.BaseForm
	{
		/// <summary>
		/// Supplies the database location, validation profile, default chain, the weights flag and
		/// the flags read by RenumberBodies and DoCharProcessing.
		/// </summary>
		private UserSettings _settings = UserSettings.Instance;
		private	HoldingsManager _holdingsManager = new HoldingsManager();
		private	KillManager _killManager = new KillManager();
		/// <summary>
		/// Shared by the UI thread and the scanner thread. UI-side operations on it (download,
		/// clear, reconfigure) call StopScannerThread first so the background poll is paused while
		/// they run.
		/// </summary>
		private	RFIDReader _rdr = new RFIDReader();
		/// <summary>
		/// Written by CheckReader, from either thread. It decides whether Download and Clear Reader
		/// do anything.
		/// </summary>
		private	bool _scannerOK = false;
		/// <summary>
		/// Decides whether the weight columns are selected in GetDownload, so every later access to
		/// CarcHSCWLeft/CarcHSCWRight must be guarded by the same flag.
		/// </summary>
		private	bool _useWeights = false;
		private	ValidationProfile _valProfile;
		/// <summary>
		/// Sits between the grid and the table's DefaultView. Bulk loops switch off its change
		/// events and call ResetBindings when they finish, so the grid does not repaint for every
		/// row.
		/// </summary>
		private	BindingSource _bs = new BindingSource();
		private	StorageManager _storage;
		/// <summary>
		/// Rows of Downloads for the selected download date. It is replaced by each
		/// LoadGridDownload and stays null if that query failed.
		/// </summary>
		private	OleObject _oleDownload;
		/// <summary>
		/// Created once and reused by pausing and resuming it through _evtTaskGo. It is set back to
		/// null only after an abort, so StartScannerThread then builds a new one.
		/// </summary>
		private	Thread _scannerThread=null;
		/// <summary>
		/// Set only when the form closes. The scanner loop checks it once per cycle.
		/// </summary>
		private	bool  _taskAbort = false;
		/// <summary>
		/// Set by the scanner thread as its last step, so FormClosing can tell it has closed the
		/// reader.
		/// </summary>
		private	ManualResetEvent _quit;
		/// <summary>
		/// Reset while the scanner thread is talking to the reader and set between polls.
		/// StopScannerThread waits on it.
		/// </summary>
		private	ManualResetEvent _evtTaskPausable;
		/// <summary>
		/// While reset, the scanner thread blocks at the end of its current cycle.
		/// </summary>
		private	ManualResetEvent _evtTaskGo;
		private int _lastStartBody = 0;
		/// <summary>
		/// Holds the storage error text when GetBodyNumber cannot query the table.
		/// </summary>
		private	string _lastError="";
		private System.ComponentModel.IContainer components = null;
		#region Form Stuff
		private DataGridView dgDownloadData;
		private Label label5;
		private Label label1;
		private Label lbDownloadDate2;
		private DateTimePicker dtpDownloadDate;
		private TextBox tbPIC;
		private TextBox tbBody;
		private Label label12;
		private Label label11;
		private GroupBox gbSummary;
		private ToolTip tt;
		private TextBox tbNLISID;
		private Label label3;
		private TextBox tbRFID;
		private Label label2;
		private Label lbHoldingsInfo;
		private TextBox tbStartBody;
		private Label lTagsLoaded;
		private Label label6;
		private DateTimePicker dtpKillDate;
		private Panel panel1;
		private CodeVendor.Controls.Grouper grpReader;
		private VistaButton.VistaButton vbClearReader;
		private VistaButton.VistaButton vbDownload;
		private GroupBox gbDownloadDetails;
		private ContextMenuStrip cmMenu;
		private GroupBox gbWeights;
		private Label label7;
		private Label label4;
		private TextBox tbRightWeight;
		private TextBox tbLeftWeight;
		private TextBox tbMgmntTag;
		private Label label8;
		private TextBox tbNVD;
		private Label label9;
		private TextBox tbChain;
		private Label label10;
		private CodeVendor.Controls.Grouper grp;
		private VistaButton.VistaButton vbImport;
		private VistaButton.VistaButton vbDelete;
		private VistaButton.VistaButton vbBodyInsert;
		private VistaButton.VistaButton vbClearTags;
		private VistaButton.VistaButton vbDo;
		private VistaButton.VistaButton vbSaveTags;
		private VistaButton.VistaButton vbValidate;
		private ToolStripMenuItem tsCopy;
		private VistaButton.VistaButton vbScanner;
		#endregion Form Stuff
		/// <summary>
		/// Used to marshal SetUI onto the UI thread when CheckReader runs on the scanner thread.
		/// </summary>
		public delegate void SetUICallback(bool _scannerOK);

		/// <summary>
		/// Storage must exist before GetLastDownloadDate queries it. The date handler is attached
		/// only after the initial value is set, so that first assignment does not trigger a reload.
		/// </summary>
		public DownloadDlg()
		{

			InitializeComponent();

			ColourControl.SetControlColours(this);
			_storage	= new StorageManager(_settings.CurrentSettings.DatabaseLocation + "nlis-Main.mdb",
				_settings.CurrentSettings.ConnectionString,_settings.FactorySettings.FileLocation);
			_valProfile = new ValidationControl().Load(_settings.CurrentSettings.ValidationProfile);
			_useWeights = _settings.CurrentSettings.EnterWeights;
			gbWeights.Visible = _useWeights;
			// Opens on the most recent download date in the table, or on now when the table is
			// empty.
			dtpDownloadDate.Value = GetLastDownloadDate();
			dtpDownloadDate.ValueChanged += new System.EventHandler(this.dtpDownloadDate_CloseUp);
			tbChain.Text = _settings.CurrentSettings.Chain;
			// tbChain is not in DisableAll, so it stays editable with no row selected.
			DisableAll();
			Util.SetVistaButtonEnable(vbBodyInsert,false);
			Util.SetVistaButtonEnable(vbDelete,false);
			Util.SetVistaButtonEnable(vbValidate, false);

		}
		/// <summary>
		/// Setting the go event first resumes a thread that StopScannerThread paused. A new thread
		/// is created only on first use or after an abort has cleared the field.
		/// </summary>
		private void StartScannerThread()
		{
			//Start the pull task in a worker thread.
			_evtTaskGo.Set();
			if(_scannerThread == null)
			{
				_scannerThread = new Thread (new ThreadStart(this.ScannerThread));
				_scannerThread.Start();
			}
		}
		/// <summary>
		/// Waits up to 100 tries of 100 ms (about ten seconds) for the thread to reach its pausable
		/// point, then resets the go event so it blocks after that cycle.
		/// </summary>
		private void StopScannerThread()
		{
			//Pause the pull task
			bool bPaused = false;
			for(int ctr = 0; ctr < 100; ctr++)
			{
				// Messages are pumped between waits because the scanner thread may be blocked
				// inside Invoke to SetUI, which cannot finish until the UI thread processes
				// messages.
				bPaused = _evtTaskPausable.WaitOne(100);
				if(bPaused)
					break;
				Application.DoEvents();
			}
			// If the thread never paused, it is aborted and the field is cleared so the next
			// StartScannerThread builds a fresh thread.
			if(!bPaused)
			{
				NLISCommon.LogError(_settings.FactorySettings,"Stop Scanner Thread","Cannot kill Reader Task");
				_scannerThread.Abort();
				_scannerThread = null;
			}
			_evtTaskGo.Reset();
		}
		/// <summary>
		/// Runs on the worker thread. Each cycle marks itself busy, polls the reader without any
		/// dialog, marks itself pausable, sleeps 100 ms, then waits for the go event. It leaves the
		/// loop only when _taskAbort is seen at the top of a cycle.
		/// </summary>
		public void ScannerThread() 
		{
			_quit.Reset();

			while (!_taskAbort)
			{
				_evtTaskPausable.Reset();
				// The poll happens only when a reader is configured. Passing true keeps
				// CheckReader from opening the settings dialog on this thread.
				if(_rdr.IsReaderConfigured()) 
					CheckReader(true);
				_evtTaskPausable.Set();
				Thread.Sleep(100);
				_evtTaskGo.WaitOne();
			} 

			//Cleanup.
			_rdr.Close();

			_quit.Set();
		}

		/// <summary>
		/// Column names used here must match the select list in GetDownload. Column 0 is IndexKey
		/// because it is first in that list.
		/// </summary>
		private void LoadGridDownload()
		{
			//	Show the contents of the Download file for the selected download date

			string queryDate = dtpDownloadDate.Value.ToString("yyyyMMdd");
			_oleDownload  = GetDownload(queryDate);
			if(_oleDownload == null) return;

			// Binding the table's DefaultView rather than the table lets grid rows map back to
			// DataRows through DataRowView, which vbDo_Click and DeleteRecord rely on.
			_bs.DataSource = _oleDownload.DataSet.Tables[0].DefaultView;
			dgDownloadData.DataSource = _bs;
			dgDownloadData.Columns[0].Visible = false;						//Hide IndexKey column
			dgDownloadData.Columns[ "ValClient"].Visible=false;
			dgDownloadData.Columns["Validated"].Visible=false;
			dgDownloadData.Columns["KillDate"].HeaderText="Kill Date";
			dgDownloadData.Columns["BodyNumber"].HeaderText="Body";
			dgDownloadData.Columns["NLISIdentity"].HeaderText="NLISID";
			dgDownloadData.Columns["RFIdentity"].HeaderText="RFID";
			dgDownloadData.Columns["MgmntTag"].HeaderText = "Mngmnt Tag";
			dgDownloadData.Columns["ProcChain"].HeaderText="Chain";
			if(_useWeights)
			{
				dgDownloadData.Columns["CarcHSCWLeft"].HeaderText="Left Wgt";
				dgDownloadData.Columns["CarcHSCWRight"].HeaderText="Right Wgt";
			}
			// Validate is available only when rows are loaded.
			Util.SetVistaButtonEnable(vbValidate, (dgDownloadData.RowCount > 0));
			ShowValidation();
		}
		public void ShowValidation()
		{
			_killManager.ShowValidation(dgDownloadData,true);
		}
		/// <summary>
		/// The first selected row fills the edit fields. Each further row blanks any shared field
		/// whose value differs, and always blanks NLISID, RFID, Body and weights, which are
		/// per-row. For example, two rows with PIC A and A and NVD X and Y leave PIC showing A and
		/// NVD blank. Differing kill dates disable the picker, and vbDo_Click writes KillDate only
		/// while it is enabled.
		/// </summary>
		private void ShowRecord()
		{
			//	Display the selected record for changes
			bool first=true;

			Util.SetVistaButtonEnable(vbDo, false);
			string kd="";

			Validator v;
			DateTime chkDate;
			foreach(DataGridViewRow r in dgDownloadData.SelectedRows)
			{
				if(first)
				{
					tbPIC.Text			= r.Cells["PIC"].Value.ToString();
					tbNLISID.Text		= r.Cells["NLISIdentity"].Value.ToString();
					tbRFID.Text			= r.Cells["RFIdentity"].Value.ToString();
					tbBody.Text			= r.Cells["BodyNumber"].Value.ToString();
					tbMgmntTag.Text			= r.Cells["MgmntTag"].Value.ToString();
					tbNVD.Text			= r.Cells["NVD"].Value.ToString();
					tbChain.Text		= r.Cells["ProcChain"].Value.ToString();
					v = new Validator();
					kd = r.Cells["KillDate"].Value.ToString();
					// The picker keeps its previous value when the stored kill date does not
					// convert.
					if(Util.ConvertDBDateToDate(kd,out chkDate))
						dtpKillDate.Value	= chkDate;
					dtpKillDate.Enabled = true;
					if(_useWeights)
					{
						tbLeftWeight.Text	= r.Cells["CarcHSCWLeft"].Value.ToString();
						tbRightWeight.Text	= r.Cells["CarcHSCWRight"].Value.ToString();
					}
					
					tbNLISID.Enabled	= true;
					tbRFID.Enabled		= true;
					tbBody.Enabled		= true;
					first=false;
				}
				else
				{
					if(kd != r.Cells["KillDate"].Value.ToString())
					{
						dtpKillDate.Text = "";
						dtpKillDate.Enabled = false;
					}
					if(tbPIC.Text != r.Cells["PIC"].Value.ToString())
							tbPIC.Text = "";
					if(tbNVD.Text != r.Cells["NVD"].Value.ToString())
						tbNVD.Text = "";
					if(tbChain.Text != r.Cells["ProcChain"].Value.ToString())
						tbChain.Text = "";
					if(tbMgmntTag.Text != r.Cells["MgmntTag"].Value.ToString())
						tbMgmntTag.Text = "";
					tbNLISID.Text		= "";
					tbRFID.Text			= "";
					tbBody.Text			= "";
					if(_useWeights)
					{
						tbLeftWeight.Text	= "";
						tbRightWeight.Text	= "";
					}
				}
			}
			// Filling the text boxes above fires their TextChanged handlers, which enable Save. It
			// is switched off again so that merely showing a record does not offer a save.
			Util.SetVistaButtonEnable(vbDo, false);
			Util.SetVistaButtonEnable(vbBodyInsert,dgDownloadData.SelectedRows.Count == 1);
			Util.SetVistaButtonEnable(vbDelete, (dgDownloadData.RowCount>0));

			// Identity and weight fields can be edited only for a single row. Shared fields such
			// as PIC, NVD, chain and body can be edited across a multi-row selection.
			tbNLISID.Enabled	= dgDownloadData.SelectedRows.Count == 1;
			tbRFID.Enabled		= dgDownloadData.SelectedRows.Count == 1;
			tbBody.Enabled		= dgDownloadData.SelectedRows.Count > 0;
			tbMgmntTag.Enabled	= dgDownloadData.SelectedRows.Count > 0;
			tbLeftWeight.Enabled= dgDownloadData.SelectedRows.Count == 1;
			tbRightWeight.Enabled= dgDownloadData.SelectedRows.Count == 1;
			tbNVD.Enabled		= dgDownloadData.SelectedRows.Count > 0;
			tbChain.Enabled		= dgDownloadData.SelectedRows.Count > 0;
			tbPIC.Enabled		= dgDownloadData.SelectedRows.Count > 0;
		}
		/// <summary>
		/// Leaves the chain, management tag and kill date as they are, so those values carry over
		/// to the next edit.
		/// </summary>
		private void ClearRecord()
		{
			//	Clear the contents of the change record

			lbHoldingsInfo.Visible=false;
			tbPIC.Text			= "";
			tbNVD.Text			= "";
			tbNLISID.Text		= "";
			tbRFID.Text			= "";
			tbBody.Text			= "";
			tbLeftWeight.Text	= "";
			tbRightWeight.Text	= "";
		}
		/// <summary>
		/// Doubles single quotes, so O'Brien becomes O''Brien inside the quoted literal. A null
		/// value becomes an empty string.
		/// </summary>
		private static string SqlText(string value)
		{
			//Double any single quotes so the value stays inside its SQL string literal
			return (value == null) ? "" : value.Replace("'","''");
		}
		/// <summary>
		/// Body numbers are stored as text, so CLng makes them sort numerically (2 before 10). Rows
		/// with the same kill date and body are ordered by IndexKey descending. The result is null
		/// when the query fails, after the error has been reported and logged.
		/// </summary>
		private OleObject GetDownload(string date)
		{
			//	Select all the Bodies we've downloaded for the selected date

			string q = "SELECT IndexKey,ValClient,Validated,BodyNumber,KillDate,NLISIdentity,RFIdentity,PIC,Exceptions,NVD,MgmntTag,";
			// The weight columns are selected only when weights are in use. The rest of the form
			// reads them under the same flag.
			if(_useWeights) q += "CarcHSCWLeft,CarcHSCWRight,";
			q += "ProcChain from Downloads where DownloadDate = '"+date+"' order by Killdate,CLng(BodyNumber),IndexKey desc";
			OleObject ole = _storage.RunQuery(q);
			if(ole == null)
			{
				_storage.ReportError("Get Downloaded Tags");
				NLISCommon.LogError(_settings.FactorySettings,"Get Downloaded Tags",_storage.LastError);
			}
			return ole;
		}
		/// <summary>
		/// Refreshes the tag count, the start-body box and the grid for the picker's download date,
		/// and enables Clear and Save only when there are tags.
		/// </summary>
		private void ShowDownload()
		{
			//	Show the download grid for the Download Date

			int tagCount = GetTagCount();
			lTagsLoaded.Text = tagCount.ToString();

			//Calculate the next free Body number
			int startBody;
			// The return value is ignored. On failure startBody stays 0 and becomes 1 below, as it
			// does for an empty date.
			GetFirstBodyNumber(dtpDownloadDate.Value.ToString("yyyyMMdd"),out startBody);
			if(startBody == 0) startBody = 1;
			tbStartBody.Text = startBody.ToString();
			
			LoadGridDownload();
			Util.SetVistaButtonEnable(vbClearTags, !(tagCount==0));
			Util.SetVistaButtonEnable(vbSaveTags,!(tagCount==0));
			Util.SetVistaButtonEnable(vbDo,false);
		}
		/// <summary>
		/// RFID is cleared first so the holdings lookup by NLISID can fill in the matching RFID.
		/// </summary>
		private void tbNLISID_Leave(object sender, System.EventArgs e)
		{
			//	User has completed entry of ID. Check it against Holdings
			tbRFID.Text="";
			ShowDownloadDetails(_holdingsManager.GetHoldingsInfo("",tbNLISID.Text));
		}
		/// <summary>
		/// Expects a comma list of PIC, NLISID and RFID in that order. An empty string only clears
		/// the PIC box.
		/// </summary>
		private void ShowDownloadDetails(string Details)
		{
			//	Details of Tag from Holdings
			tbPIC.Text	="";
			if(Details.Length == 0) return;
			string[] d = Details.Split(new char[]{','});
			tbPIC.Text	= d[0];
			tbNLISID.Text= d[1];
			tbRFID.Text	= d[2];
		}
		/// <summary>
		/// In the foreground, the settings dialog is shown repeatedly until a reader is configured
		/// or the user cancels. In the background, no dialog appears. The scanner counts as OK only
		/// when it is configured, has a remembered COM port and FindReader returns a non-empty
		/// result. The method returns false only when the user cancelled the dialog.
		/// </summary>
		private bool CheckReader(bool BackGround)
		{
			//Check that we have a reader for operations on this screen
			DialogResult r = DialogResult.OK;
			SettingsReaderDlg d;
			while(!_rdr.IsReaderConfigured() && r != DialogResult.Cancel && !BackGround)
			{
				d = new SettingsReaderDlg();
				r = d.ShowDialog();
			}
			if(_rdr.IsReaderConfigured())
			{
				if(_rdr.LastComPort.Length == 0) 
				{
					_scannerOK = false;
				}
				else 
				{
					string result = _rdr.FindReader(_rdr.LastComPort,BackGround);
					_scannerOK = (result.Length != 0);
				}
			}
			else _scannerOK = false;

			// A local copy is passed to SetUI so the value shown matches this check, even if the
			// field changes before the invoked call runs.
			bool ok = _scannerOK;
			// When called from the scanner thread, the control updates are marshalled with a
			// blocking Invoke. This is why StopScannerThread and FormClosing pump messages while
			// they wait.
			if(this.InvokeRequired)
			{
				SetUICallback d1 = new SetUICallback(SetUI);
				this.Invoke(d1,new object[]{ok});
			}
			else 
			{
				SetUI(ok);
			}

			return (r != DialogResult.Cancel);


		}
		/// <summary>
		/// The icon reads the field and the buttons read the parameter. Both come from the same
		/// CheckReader result.
		/// </summary>
		private void SetUI(bool ScannerOK)
		{
			Util.SetVistaButtonEnable(vbScanner,true);
			vbScanner.Image = (_scannerOK) ? Properties.Resources.stick37 : Properties.Resources.stick37no;
			Util.SetVistaButtonEnable(vbDownload,ScannerOK);
			Util.SetVistaButtonEnable(vbClearReader,ScannerOK);
		}
		/// <summary>
		/// Counts the rows stored for the picker's download date and reads the single cell the
		/// aggregate query returns.
		/// </summary>
		private int GetTagCount()
		{
			//return the number of Bodies downloaded
			string q = "SELECT count (BodyNumber)  from Downloads where DownloadDate = '"
				+dtpDownloadDate.Value.ToString("yyyyMMdd")+"'";
			OleObject ole = _storage.RunQuery(q);
			int ctr=0;
			if(ole.DataSet != null)	ctr = int.Parse(ole.DataSet.Tables[0].Rows[0][0].ToString());
			return ctr;
		}
		/// <summary>
		/// Takes the newest DownloadDate and inserts dashes into its yyyyMMdd text, so that
		/// DateTime.Parse reads it as year, month and day.
		/// </summary>
		private DateTime GetLastDownloadDate()
		{
			//Get the last download date so it appears on entry - the most popular way to do it
			string q = "SELECT * from Downloads order by DownloadDate desc";
			OleObject ole = _storage.RunQuery(q);
			if(ole.DataSet != null && ole.DataSet.Tables[0].Rows.Count > 0)
			{
				string date = ole.DataSet.Tables[0].Rows[0]["DownloadDate"].ToString();
				date = date.Substring(0,4)+"-"+date.Substring(4,2)+"-"+date.Substring(6,2);
				return DateTime.Parse(date);
			}
			else return DateTime.Now;
		}

		/// <summary>
		/// The new row gets the selected row's body number, the picker's kill date, the chain and
		/// blank identity fields. ShowNewDownload then reloads and renumbers, so the new row and
		/// the selected one end up with consecutive numbers in grid order.
		/// </summary>
		private void InsertRecord()
		{
			//Insert a record with a blank RFID and NLISID - used to create records for the 
			//tags that are not readable

			if (dgDownloadData.SelectedRows.Count != 1)
			{
				Util.MessageBox("You must select a Body. Your new Body will be inserted prior to the Body you select",
					"No Body Selected",MessageBoxButtons.OK,MessageBoxIcon.Hand);
				return;
			}

			EnableUI(false);
			//get the selected Body number and Kill date
			int bn = int.Parse(_oleDownload.DataSet.Tables[0].Rows[dgDownloadData.SelectedRows[0].Index]["BodyNumber"].ToString());
			// An empty chain falls back to the configured default before it is written.
			if(tbChain.Text.Length == 0) tbChain.Text = _settings.CurrentSettings.Chain;
			// After the kill date come seven empty values, for NLISIdentity through CarcHSCWRight,
			// and then the chain and the download date, in the order of the column list.
			string q = "insert into Downloads (BodyNumber,KillDate,NLISIdentity,RFIdentity,PIC,NVD,MgmntTag,CarcHSCWLeft,CarcHSCWRight,ProcChain,DownloadDate) values "
				+"('"+bn.ToString()
				+"','"+dtpKillDate.Value.ToString("yyyyMMdd")
				+"','" + "','" + "','" + "','" + "','" + "','" + "','" + "','"
				+SqlText(tbChain.Text) 
				+"','"+dtpDownloadDate.Value.ToString("yyyyMMdd")+"')";
			// The grid is refreshed even after a failed insert, so it always reflects the table.
			if(!_storage.RunNonQuery(q))
			{
				Util.MessageBox("An error has occurred adding a Body ("+_storage.LastError+")",
					"Error Adding Body",MessageBoxButtons.OK,MessageBoxIcon.Hand);
			}
			ShowNewDownload();
			EnableUI(true);

		}
		/// <summary>
		/// Reloads after an insert or delete while keeping the scroll position. It renumbers,
		/// refreshes the start body and clears the edit fields.
		/// </summary>
		private void ShowNewDownload()
		{
			//Refresh after a change
			if(dgDownloadData.RowCount > 0)
			{
				int i = dgDownloadData.FirstDisplayedScrollingRowIndex;
				LoadGridDownload();
				dgDownloadData.FirstDisplayedScrollingRowIndex = i;
				RenumberBodies();
				ClearRecord();
				ShowDownload();
				// Deselects the first row after the reload so the closing ShowRecord starts
				// without a selection.
				dgDownloadData.Rows[0].Selected=false;
				dgDownloadData.Rows[0].Cells[1].Selected=false;
			}
			else
			{
				ClearRecord();
				ShowDownload();

			}
			ShowRecord();
		}
		/// <summary>
		/// Uses the lowest-ordered body already in Downloads for this date. If there is none, it
		/// uses the kill file's last body for the picker's kill date plus one; for example, a last
		/// body of 57 gives 58. When both are empty it returns 0, which ShowDownload turns into 1.
		/// </summary>
		public bool GetFirstBodyNumber(string Date,out int BodyNumber)
		{
			BodyNumber=0;
			//See if this date already has started
			if(!GetBodyNumber(Date,out BodyNumber,true)) return false;
			if(BodyNumber == 0)
			{
				//Use the highest Body in the Kill File if earlier download dates have been loaded but not saved
				if(!_killManager.GetLastBodyNumber(dtpKillDate.Value.ToString("yyyyMMdd"),out BodyNumber)) return false;
				if(BodyNumber != 0) BodyNumber = BodyNumber+1;
			}
			return true;
		}
		/// <summary>
		/// Returns the body on the last row in kill-date-then-body order, which AddTag increments
		/// for the next tag.
		/// </summary>
		public bool GetLastBodyNumber(string Date,out int BodyNumber)
		{
			//Find the last Body number downloaded for the specific Download date
			return GetBodyNumber(Date,out BodyNumber,false);
		}
		/// <summary>
		/// Orders by kill date and then numeric body, and takes the first row when First is true or
		/// the last row otherwise. Rows with bodies 5, 6 and 7 give 5 or 7. With several kill
		/// dates, the last row belongs to the latest kill date, so it need not be the largest body.
		/// </summary>
		public bool GetBodyNumber(string date,out int BodyNumber, bool First)
		{
			BodyNumber=0;
			//order by ALL three factors. The actual download might be mixed up
			string q = "SELECT CLng(BodyNumber)as Body from Downloads where downloaddate = '"
				+date+"' order by Killdate,CLng(BodyNumber)";
			OleObject ole = _storage.RunQuery(q);
			if(ole ==null)
			{
				//Major Error if we can't access the file
				_storage.ReportError("Get Body Number");
				_lastError = _storage.LastError;
				return false;
			}
			// No rows leaves BodyNumber at 0 and still returns true. Only a failed query returns
			// false.
			int result=ole.DataSet.Tables[0].Rows.Count;
			int start = (First) ? 0:(result-1);
			if(result>0) BodyNumber = int.Parse(ole.DataSet.Tables[0].Rows[start][0].ToString());
			return true;
		}
		/// <summary>
		/// Fields are trimmed in place first, so both the validators and the later save see the
		/// trimmed text. For each check, an Error result stops the save and a Warning is shown but
		/// allowed. Blank PIC, RFID and NLISID are accepted.
		/// </summary>
		private bool ValidateDownloadRecord()
		{
			bool ok = true;
			string utxt;
			tbRFID.Text = tbRFID.Text.Trim();
			tbNLISID.Text = tbNLISID.Text.Trim();
			tbNVD.Text = tbNVD.Text.Trim();
			tbPIC.Text = tbPIC.Text.Trim();
			tbChain.Text = tbChain.Text.Trim();
			int err;
			Validator v = new Validator();
			err = v.ValidatePIC(tbPIC.Text,out utxt,_valProfile.PIC);
			// A blank PIC or the default PIC skips the PIC result entirely, even though the
			// validator has already run.
			if (tbPIC.Text != "" && !Validator.IsDefaultPIC(tbPIC.Text) && err != ValidationControl.OK)
			{
				Util.MessageBox(utxt,"Invalid PIC",MessageBoxButtons.OK,
					(err == ValidationControl.Error)?MessageBoxIcon.Hand:MessageBoxIcon.Warning);
				if (err == ValidationControl.Error) return false;
			}
			if(_useWeights)
			{
				double l=0.0;
				double r=0.0;
				ok = true;
				// A blank weight is allowed. Any text that does not convert to a number blocks the
				// save.
				if(tbLeftWeight.Text.Length != 0)
				{
					try{l = Convert.ToDouble(tbLeftWeight.Text);}
					catch{ok = false;}
				}
				if(tbRightWeight.Text.Length != 0)
				{
					try{r = Convert.ToDouble(tbRightWeight.Text);}
					catch{ok = false;}
				}
				if(!ok)
				{
					Util.MessageBox("Weight(s) entered are Invalid","Invalid Weight",MessageBoxButtons.OK,MessageBoxIcon.Hand);
					return false;
				}
			}
			ok = true;
			// several rows of different chains show a blank chain, which changes none of them
			try{int c = (tbChain.Text.Length == 0 && dgDownloadData.SelectedRows.Count > 1) ? 0 : Convert.ToInt32(tbChain.Text);}
			catch{ok = false;}
			if(!ok)
			{
				Util.MessageBox("Chain entered is Invalid","Invalid Chain",MessageBoxButtons.OK,MessageBoxIcon.Hand);
				return false;
			}
		
			//User can select blanks
			err = v.ValidateRFID(tbRFID.Text,out utxt,_valProfile.RFID);
			if (tbRFID.Text.Length != 0 && err != ValidationControl.OK)
			{
				Util.MessageBox(utxt,"RFID is Invalid",MessageBoxButtons.OK,
					(err == ValidationControl.Error)?MessageBoxIcon.Hand:MessageBoxIcon.Warning);
				if (err == ValidationControl.Error) return false;
			}
			err = v.ValidateNLISID(tbNLISID.Text,out utxt,_valProfile.NLISID);
			if(tbNLISID.Text.Length != 0 && err != ValidationControl.OK)
			{
				Util.MessageBox(utxt,"NLIS ID "+((err == ValidationControl.Error)?"Error":"Warning"),MessageBoxButtons.OK,
					(err == ValidationControl.Error)?MessageBoxIcon.Hand:MessageBoxIcon.Warning);
				// The NLISID check is the last one, so its result decides the return: false for an
				// error, true for a warning.
				return !(err == ValidationControl.Error);
			}

			return true;
		}
		/// <summary>
		/// Returns 1 when the tag is added, 0 for a duplicate (or when the duplicate query fails),
		/// and -1 when the insert fails. The body number is the date's last body plus one, or the
		/// start-body box when the date has no rows yet.
		/// </summary>
		private int AddTag(string RFID,string NLISID,string PIC,string LWeight, string RWeight)
		{
			string mt="";
			int Body =0;
			GetLastBodyNumber(dtpDownloadDate.Value.ToString("yyyyMMdd"),out Body);
			if(Body == 0) Body = int.Parse(tbStartBody.Text);
			else Body++;
			//See if this Tag has been loaded previously for the date range
			string q = "";
			// The duplicate check looks in the whole Downloads table, not just this download date.
			// It matches on RFID when one is given and on NLISID otherwise.
			if(RFID.Length != 0) q = "SELECT * from Downloads where RFIdentity = '"+SqlText(RFID) +"'";
			else q = "SELECT * from Downloads where NLISIdentity = '"+SqlText(NLISID) +"'";

			OleObject ole = _storage.RunQuery(q);
			if(ole==null || ole.DataSet.Tables[0].Rows.Count != 0)
			{
				//This Tag already exists. Return a duplicate notification

				return 0;
			}
			
			// The kill date comes from the picker and the chain from the chain box. NVD and
			// management tag are written empty.
			q = "insert into Downloads (BodyNumber,KillDate,NLISIdentity,RFIdentity,PIC,NVD,MgmntTag,CarcHSCWLeft,CarcHSCWRight,ProcChain,DownloadDate) values "
				+"('"+Body.ToString()+"','"+dtpKillDate.Value.ToString("yyyyMMdd")
				+"','"+SqlText(NLISID)+"','"+SqlText(RFID)+"','"+SqlText(PIC)+"','"+mt+"','','"+SqlText(LWeight)+"','"+SqlText(RWeight)+"','"
				+SqlText(tbChain.Text) +"','"+dtpDownloadDate.Value.ToString("yyyyMMdd")+"')";
			if(!_storage.RunNonQuery(q))
			{
				Util.MessageBox("An error has occurred adding the Tag "+RFID+"  to your Database("+
					_storage.LastError+")","Error Adding Tag",MessageBoxButtons.OK,MessageBoxIcon.Hand);
				return -1;
			}
			return 1;
		}
		/// <summary>
		/// Returns false only when the user declines. With nothing selected it shows a hint and
		/// returns true.
		/// </summary>
		private bool DeleteRecord()
		{
			if (dgDownloadData.SelectedRows.Count == 0)
			{
				Util.MessageBox("No Bodies Selected. Select by clicking on the first column",
					"No Bodies Selected",MessageBoxButtons.OK,MessageBoxIcon.Asterisk);
				return true;
			}
			string st = (dgDownloadData.SelectedRows.Count == 1) ? "Body" : "Bodies";

			DialogResult result = Util.MessageBox("Really Delete "+st+"?","Delete "+st,MessageBoxButtons.YesNo,MessageBoxIcon.Question);
			if(result != DialogResult.Yes)
			{
				return false;
			}
			EnableUI(false);
			// The selection is copied before deleting, because deleting rows changes SelectedRows
			// while it is being enumerated.
			foreach(DataGridViewRow r in new ArrayList(dgDownloadData.SelectedRows))
			{
				((DataRowView)r.DataBoundItem).Row.Delete();
			}

			// Row.Delete only marks the rows. This Update removes them from the database before
			// the reload.
			_storage.Update(_oleDownload,false);
			ShowNewDownload();
			EnableUI(true);
			return true;
		}
		/// <summary>
		/// Walks the grid in display order and gives consecutive numbers, starting from the
		/// start-body box, only to rows whose kill date equals the picker's. For example, with a
		/// start of 10 and kill dates A, B, A while the picker shows A, the rows become 10,
		/// unchanged, 11. The table is cleared and refilled at the end so it matches the database.
		/// </summary>
		private bool RenumberBodies()
		{
			//Renumber all of the records in the datagrid to be sequential
			//from the Start Body number, as long as the kill date is the same
			if(dgDownloadData.RowCount == 0) return true;
			// When missing bodies are allowed, existing numbers are kept as they are.
			if(_settings.CurrentSettings.AllowMissingBodiesInDownload) return true;
			
			int body = int.Parse(tbStartBody.Text);
			PleaseWaitDlg w = new PleaseWaitDlg("Renumbering Bodies");
			int ctr=0;
			while(ctr < dgDownloadData.RowCount)
			{   w.SetProgress(dgDownloadData.RowCount,ctr);
				if(ctr % 100 == 0)
				{
					Application.DoEvents();
				}
				int iRow = dgDownloadData.Rows[ctr].Index;
				// Both sides are yyyyMMdd text, so plain string equality compares the dates.
				if(_oleDownload.DataSet.Tables[0].Rows[iRow]["KillDate"].ToString().CompareTo(dtpKillDate.Value.ToString("yyyyMMdd")) != 0)
				{
					ctr++;
					continue;
				}
				_oleDownload.DataSet.Tables[0].Rows[iRow]["BodyNumber"]=body.ToString();
				body++;
				_storage.Update(_oleDownload,false);
				ctr++;
			}
			_oleDownload.DataSet.Tables[0].Clear();
			_oleDownload.Adapter.Fill(_oleDownload.DataSet);
			w.Close();
			return true;
		}
		/// <summary>
		/// Counts rows in all download dates, not just the selected one, whose Validated value is
		/// null or not 'y'. Saving is allowed only when this is zero.
		/// </summary>
		private int GetValidatedCount()
		{
			//return the number of Bodies NOT validated 
			string q = "SELECT count (BodyNumber)  from Downloads where validated is null or Validated <> 'y'";
			OleObject ole = _storage.RunQuery(q);
			int ctr=0;
			if(ole.DataSet != null) ctr = int.Parse(ole.DataSet.Tables[0].Rows[0][0].ToString());
			else 
			{
				_storage.ReportError("Get Validated Count in Downloads");
				NLISCommon.LogError(_settings.FactorySettings,"Validating Tags",_storage.LastError);
			}
			return ctr;
		}
		/// <summary>
		/// Copies each loaded row into the kill file in table order. Before each copy it checks
		/// that the body and kill date are not already in the kill file, then carries the row's
		/// validation results over. When every row is copied, the Downloads rows are deleted and
		/// the grid is refilled.
		/// </summary>
		private void vbSaveTags_Click(object sender, System.EventArgs e)
		{
			if(GetValidatedCount() != 0)
			{
				Util.MessageBox("You must perform a Validate before you can save these Bodies!",
					"Validation Required",MessageBoxButtons.OK,MessageBoxIcon.Hand);
				return;
			}

			PleaseWaitDlg p = new PleaseWaitDlg("Saving Bodies to your Kill File");
			EnableUI(false);
			int rows_orig = _oleDownload.DataSet.Tables[0].Rows.Count;
			// Grid change notifications are suspended for the loop. Every exit path below turns
			// them back on.
			_bs.RaiseListChangedEvents = false;
			
			for (int i = 0; i < _oleDownload.DataSet.Tables[0].Rows.Count; i++)
			{
				p.SetProgress(_oleDownload.DataSet.Tables[0].Rows.Count,i);
				if(i % 100 == 0)
				{
					Application.DoEvents();
				}
				DataRow dr = _oleDownload.DataSet.Tables[0].Rows[i];
				string body = dr["BodyNumber"].ToString();
				string kd = dr["KillDate"].ToString();
				//See if the Body already exists in our KillFile
				OleObject ole = _killManager.GetBody("","","",body,kd);
				// On a duplicate body, the rows copied so far (indices below i) are deleted from
				// Downloads so they are not saved twice, and the remaining rows stay for the user
				// to fix.
				if(ole != null && ole.DataSet.Tables[0].Rows.Count != 0)
				{
					Util.MessageBox("Body "+body+" already exists in Kill File for Date of "+
						Util.ConvertDBDateToSlash(kd)+
						"\n\nThe Save Bodies option is being Aborted!",
						"Body Already Exists",MessageBoxButtons.OK,MessageBoxIcon.Hand);
					// the bodies saved before this one are in the Kill File: they leave the downloads
					for (int j = 0; j < i; j++)
						_oleDownload.DataSet.Tables[0].Rows[j].Delete();
					_storage.Update(_oleDownload,false);
					ShowDownload();
					p.Close();
					EnableUI(true);
					_bs.RaiseListChangedEvents = true;
					_bs.ResetBindings(false);
					return;
				}
				string leftW = (_useWeights) ? dr["CarcHSCWLeft"].ToString() : "" ;
				string rightW =(_useWeights) ? dr["CarcHSCWRight"].ToString(): "" ;

				//Save the record
				bool result = _killManager.AddBody(dr["RFIdentity"].ToString(),dr["NLISIdentity"].ToString(),
					dr["PIC"].ToString(),body,kd,
					DateTime.Now.ToString("HHmmss"), dr["ProcChain"].ToString(),
					"", leftW, rightW,
					"","","","MI",
					"","","","","",
					"","","",
					dr["NVD"].ToString(), dr["MgmntTag"].ToString(),
					_settings.CurrentSettings.Species, "", "", "", "");
				// A failed AddBody stops the save without deleting any download rows.
				if(!result)
				{
					NLISCommon.LogError(_settings.FactorySettings,"AddBody",_killManager.LastError);
					EnableUI(true);
					Util.MessageBox("An error has occurred adding Body "+body+
						"  to your Kill File("+_killManager.LastError+")\n\nThe Save Tags option is being Aborted!",
						"Error Adding Body",MessageBoxButtons.OK,MessageBoxIcon.Asterisk);
					p.Close();
					EnableUI(true);
					_bs.RaiseListChangedEvents = true;
					return;
				}
				
				//Save validation errors in the new Kill record

				ole = _killManager.GetBody("","","",dr["BodyNumber"].ToString(),dr["KillDate"].ToString());
				if(ole!=null && ole.DataSet.Tables[0].Rows.Count != 0)
				{
					DataRow r = ole.DataSet.Tables[0].Rows[0];
					r["Exceptions"]=dr["Exceptions"].ToString();
					r["ValClient"]=dr["ValClient"].ToString();
					_killManager.Update(ole);
				}
				_storage.Update(_oleDownload,false);			
			}
			//Delete all the records in the datagrid
			string s = (_oleDownload.DataSet.Tables[0].Rows.Count == 1) ? "Body" : "Bodies";
			// These rows were filled from the database, so Delete only marks them. The count stays
			// the same and the index loop reaches every row.
			for (int i = 0; i < _oleDownload.DataSet.Tables[0].Rows.Count; i++)
			{
				_oleDownload.DataSet.Tables[0].Rows[i].Delete();
			}
			_storage.Update(_oleDownload,false);
			_oleDownload.Adapter.Fill(_oleDownload.DataSet);
			_bs.RaiseListChangedEvents=true;
			_bs.ResetBindings(false);
			p.Close();
			EnableUI(true);
			Util.MessageBox(rows_orig.ToString()+" "+s+" added to your Kill File",s+" Added to your Kill File",
				MessageBoxButtons.OK,MessageBoxIcon.Asterisk);

			DialogResult res = Util.MessageBox("Do you wish to clear your Reader now?",
				"Clear Reader",MessageBoxButtons.YesNo,MessageBoxIcon.None);

			// Clearing the reader is offered only after a full save.
			if(res == DialogResult.Yes) ClearReader();
			dgDownloadData.Refresh();
			ShowDownload();
		}

		/// <summary>
		/// Keeps the grid scrolled to the same place across the insert and reload.
		/// </summary>
		private void vbBodyInsert_Click(object sender, System.EventArgs e)
		{
			int i = dgDownloadData.FirstDisplayedScrollingRowIndex;
			InsertRecord();
			dgDownloadData.FirstDisplayedScrollingRowIndex = i;
		}


		/// <summary>
		/// Every edit box enables Save when its text changes, including changes made by ShowRecord
		/// itself.
		/// </summary>
		private void tbBody_TextChanged(object sender, System.EventArgs e)
		{
			Util.SetVistaButtonEnable(vbDo,true);
		}

		private void tbPIC_TextChanged(object sender, System.EventArgs e)
		{
			Util.SetVistaButtonEnable(vbDo,true);
		}

		private void tbNLISID_TextChanged(object sender, System.EventArgs e)
		{
			Util.SetVistaButtonEnable(vbDo,true);
		}

		private void tbRFID_TextChanged(object sender, System.EventArgs e)
		{
			Util.SetVistaButtonEnable(vbDo,true);
		}

		/// <summary>
		/// Sets the abort flag and waits up to about ten seconds for _quit, pumping messages so a
		/// pending Invoke from the worker can finish. If the worker does not finish, it is aborted.
		/// </summary>
		private void DownloadDlg_FormClosing(object sender, FormClosingEventArgs e)
		{
			//Back from Download Dlg - stop the pull thread
			
			_taskAbort = true;
			PleaseWaitDlg pw = new PleaseWaitDlg("Returning to Main Screen");
			bool bQuit = false;
			for(int ctr = 0; ctr < 100; ctr++)
			{
				bQuit = _quit.WaitOne(100);
				if(bQuit)
					break;
				Application.DoEvents();
			}
			if(!bQuit)
			{
				NLISCommon.LogError(_settings.FactorySettings,"Stop Scanner Thread on Close","Cannot kill Reader Task");
				_scannerThread.Abort();
			}
			pw.Close();
		}

		/// <summary>
		/// Compares only the first ten characters, so both "Delete Body" and "Delete Bodies" match.
		/// </summary>
		private void cmMenu_ItemClicked(object sender, ToolStripItemClickedEventArgs e)
		{
			if(string.Compare(e.ClickedItem.Text,0,"Delete Bod)",0,10,true) == 0)
				DeleteRecord();
			if(string.Compare(e.ClickedItem.Text,"Insert Body",true)==0)
				InsertRecord();
			if(string.Compare(e.ClickedItem.Text, "Copy", true) == 0)
			{
				// Copies the grid's selected cells in the grid's own clipboard formats. Nothing is
				// copied when there is no selection.
				DataObject dobj = dgDownloadData.GetClipboardContent();
				if(dobj != null)
					Clipboard.SetDataObject(dobj);
			}
		}

		/// <summary>
		/// Applies the edit fields to every selected row. With one row, every field is written even
		/// when blank. With several rows, only non-blank fields are written, and KillDate only when
		/// all rows shared one. Each changed row is revalidated and saved, then the table is
		/// refilled.
		/// </summary>
		private void vbDo_Click(object sender, System.EventArgs e)
		{
			// The Enter-key path calls this directly, so the button state is checked here and not
			// only by the click.
			if(!vbDo.Enabled) return;
			if(!ValidateDownloadRecord())return;

			int firstRow=0;
			int firstBody=0;
			EnableUI(false);
			PleaseWaitDlg p = new PleaseWaitDlg("Applying Changes");
			//Save the changes to every selected row
			_bs.RaiseListChangedEvents = false;
			int r = dgDownloadData.FirstDisplayedScrollingRowIndex;
			for (int i = 0; i < dgDownloadData.SelectedRows.Count; i++)
			{
				p.SetProgress(dgDownloadData.SelectedRows.Count,i);
				if(i % 100 == 0)
				{
					Application.DoEvents();
				}

				// the grid may be sorted: the selected row's own data row
				int row = _oleDownload.DataSet.Tables[0].Rows.IndexOf(((DataRowView)dgDownloadData.SelectedRows[i].DataBoundItem).Row);
				if(i==0)
				{
					// The body from the first selected row seeds the numbering for a multi-row
					// change.
					if(tbBody.Text != "") firstBody = int.Parse(tbBody.Text);
					firstRow = row;
				}
				//only fields that have data or are the only row become part of the change

				if(dtpKillDate.Enabled)
					_oleDownload.DataSet.Tables[0].Rows[row]["KillDate"]    = dtpKillDate.Value.ToString("yyyyMMdd");
				if(tbPIC.Text != "" || dgDownloadData.SelectedRows.Count == 1)
					_oleDownload.DataSet.Tables[0].Rows[row]["PIC"]         = tbPIC.Text;
				if(tbRFID.Text != "" || dgDownloadData.SelectedRows.Count == 1)
					_oleDownload.DataSet.Tables[0].Rows[row]["RFIdentity"]  = tbRFID.Text;
				if(tbNLISID.Text != "" || dgDownloadData.SelectedRows.Count == 1)
					_oleDownload.DataSet.Tables[0].Rows[row]["NLISIdentity"]= tbNLISID.Text;
				if(tbNVD.Text != "" || dgDownloadData.SelectedRows.Count == 1)
					_oleDownload.DataSet.Tables[0].Rows[row]["NVD"]= tbNVD.Text;
				if(tbChain.Text != "" || dgDownloadData.SelectedRows.Count == 1)
					_oleDownload.DataSet.Tables[0].Rows[row]["ProcChain"]= tbChain.Text;
				// With several rows and a body given, numbers go up from it in selection order, so
				// three rows with body 20 become 20, 21 and 22.
				if(dgDownloadData.SelectedRows.Count == 1)
					_oleDownload.DataSet.Tables[0].Rows[row]["BodyNumber"]= tbBody.Text;
				else if(tbBody.Text != "")_oleDownload.DataSet.Tables[0].Rows[row]["BodyNumber"] = (firstBody++).ToString();
				if(_useWeights)
				{
					if(tbLeftWeight.Text != "" || dgDownloadData.SelectedRows.Count == 1)
						_oleDownload.DataSet.Tables[0].Rows[row]["CarcHSCWLeft"] = tbLeftWeight.Text;
					if(tbRightWeight.Text != "" || dgDownloadData.SelectedRows.Count == 1)
						_oleDownload.DataSet.Tables[0].Rows[row]["CarcHSCWRight"] = tbRightWeight.Text;
				}
				if(tbMgmntTag.Text != "" || dgDownloadData.SelectedRows.Count == 1)
					_oleDownload.DataSet.Tables[0].Rows[row]["MgmntTag"] = tbMgmntTag.Text;

				int err=0; int wrn=0; int exc=0;
				// The error counts are discarded. Only a failure of the validator itself is
				// logged.
				if(!_killManager.ValidateKillRecord(_oleDownload.DataSet.Tables[0].Rows[row],ref err, ref wrn, ref exc))
				{
					NLISCommon.LogError(_settings.FactorySettings,"Validate",_killManager.LastError);
				}
				// Each row is written straight away, so an interrupted loop keeps the rows already
				// changed.
				_storage.Update(_oleDownload,false);
			}
			_oleDownload.Adapter.Fill(_oleDownload.DataSet);
			_bs.RaiseListChangedEvents=true;
			_bs.ResetBindings(false);
			ShowDownload();
			ClearRecord();
			DisableAll();
			Util.SetVistaButtonEnable(vbDo,false);
			dgDownloadData.FirstDisplayedScrollingRowIndex=r;
			ShowRecord();
			EnableUI(true);
			p.Close();
		}

		/// <summary>
		/// NLISID is cleared first so the holdings lookup by RFID can fill in the matching NLISID.
		/// </summary>
		private void tbRFID_Leave(object sender, System.EventArgs e)
		{
			//User has completed entry of ID. Check it against holdings
			tbNLISID.Text="";
			ShowDownloadDetails(_holdingsManager.GetHoldingsInfo(tbRFID.Text,""));
		}

		/// <summary>
		/// Pauses the poll and closes the reader before the settings dialog reconfigures it, then
		/// resumes the poll. After a confirmed re-find, the scanner status is rechecked on the next
		/// background cycle.
		/// </summary>
		private void vbScanner_Click(object sender, System.EventArgs e)
		{
			if(_scannerOK)
			{
				if(Util.MessageBox("The Scanner has already been found (or is undetectable)!\n Are your sure you wish to change the Settings?",
					"ScannerFound",MessageBoxButtons.YesNo,MessageBoxIcon.Question) == DialogResult.No)
					return;
			}
			Util.SetVistaButtonEnable(vbScanner,false);
			StopScannerThread();

			Util.SetVistaButtonEnable(vbScanner,false);
			_rdr.Close();
			SettingsReaderDlg dlg = new SettingsReaderDlg();
			dlg.SetReaderObject(ref _rdr);
			dlg.ShowDialog();
			StartScannerThread();
		}

		private void vbClearReader_Click(object sender, System.EventArgs e)
		{
			//	Clear the Reader

			if(Util.MessageBox("Are you sure you want to clear all the Tags from the Reader?","Clear Reader",
					MessageBoxButtons.YesNo,MessageBoxIcon.Question) != DialogResult.Yes)
				return;
			this.Refresh();
			ClearReader();
		}
		/// <summary>
		/// Does nothing without a working scanner. The background poll is paused for the duration
		/// of the clear.
		/// </summary>
		private void ClearReader()
		{
			if(!_scannerOK) return;
			StopScannerThread();

			PleaseWaitDlg p = new PleaseWaitDlg("Reader Being Cleared");
			_rdr.ClearReader(_rdr.LastComPort);
			p.Close();
			this.Refresh();
			Util.MessageBox("Reader Cleared","Clear Reader",MessageBoxButtons.OK,MessageBoxIcon.Asterisk);
			StartScannerThread();
		}

		/// <summary>
		/// Deletes the Downloads rows for the selected download date only. The reader's stored tags
		/// are left alone.
		/// </summary>
		private void vbClearTags_Click(object sender, System.EventArgs e)
		{
			//	Clear the Downloads file and all the download details on the screen

			if(Util.MessageBox("Are you sure you want to remove all the Tags that you have Downloaded?",
				"Clear Tags",MessageBoxButtons.YesNo,MessageBoxIcon.Question) != DialogResult.Yes)
				return;
			string q = "delete from Downloads where DownloadDate = '"+dtpDownloadDate.Value.ToString("yyyyMMdd")+"'";
			_storage.RunDeleteQuery(q);
			ShowDownload();
			ClearRecord();
		}


		/// <summary>
		/// Pauses the poll, reads every stored tag and adds each as an RFID, so each new tag takes
		/// the next body number. It then renumbers, reports duplicates and, when tags arrived,
		/// validates them all. The poll resumes on both paths.
		/// </summary>
		private void vbDownload_Click(object sender, System.EventArgs e)
		{
			if(!_scannerOK) return;
			StopScannerThread();

			PleaseWaitDlg p = new PleaseWaitDlg("Downloading Tags");
			ArrayList al;
			_rdr.GetTags(_rdr.LastComPort, out al);
			string[] tagList = (String[])al.ToArray(typeof(String));
			int dupCount=0;
			int tagActual=0;
			foreach(string id in tagList)
			{
				tagActual++;
				p.SetMessage("Downloading Tags ("+tagActual.ToString()+")");
				p.Refresh();
				// Failed inserts (-1) are counted neither as added nor as duplicates.
				int result = AddTag(id,"","","","");
				if(result == 0) dupCount++;
			}
			p.Close();
			RenumberBodies();
			if(dupCount != 0)
			{
				Util.MessageBox(dupCount.ToString()+" Tag(s) were dropped because they have been previously loaded",
					"Tags Already Loaded",MessageBoxButtons.OK,MessageBoxIcon.Exclamation);
			}
			if(tagList.Length == 0)
			{
				ShowValidation();
				Util.MessageBox(" No Tags found in Reader",
					"No Tags Found",MessageBoxButtons.OK,MessageBoxIcon.Exclamation);
				StartScannerThread();
			}
			else
			{
				ShowDownload();
				vbValidate_Click(null,null);
				Application.DoEvents();
				StartScannerThread();
			}
			
		}

		private void tbNVD_TextChanged(object sender, System.EventArgs e)
		{
			Util.SetVistaButtonEnable(vbDo,true);
		}

		private void tbChain_TextChanged(object sender, System.EventArgs e)
		{
			Util.SetVistaButtonEnable(vbDo,true);
		}

		private void tbMgmntTag_TextChanged(object sender, System.EventArgs e)
		{
			Util.SetVistaButtonEnable(vbDo,true);
		}

		private void tbLeftWeight_TextChanged(object sender, System.EventArgs e)
		{
			Util.SetVistaButtonEnable(vbDo,true);
		}

		private void tbRightWeight_TextChanged(object sender, System.EventArgs e)
		{
			Util.SetVistaButtonEnable(vbDo,true);
		}

		/// <summary>
		/// A click on a row header (column index -1) is handled like a mouse click, loading the
		/// selected rows into the edit fields. A click on a cell deselects that cell and shows its
		/// validation details.
		/// </summary>
		private void dgDownloadData_CellClick(object sender, DataGridViewCellEventArgs e)
		{
			if(e.ColumnIndex < 0)
			{
				dgDownloadData_MouseClick(sender,null);
				return;
			}
			dgDownloadData.Rows[dgDownloadData.CurrentCell.RowIndex].Cells[dgDownloadData.CurrentCell.ColumnIndex].Selected=false;

			_killManager.ShowValidationCell(sender,dgDownloadData,e,true);
		}

		/// <summary>
		/// Also called from CellClick with a null event argument, which is never read here.
		/// </summary>
		private void dgDownloadData_MouseClick(object sender, MouseEventArgs e)
		{
			ClearRecord();
			if(dgDownloadData.SelectedRows.Count > 0)
			{
				ShowRecord();
			}
			else DisableAll();
			Util.SetVistaButtonEnable(vbDo,false);
		}
		private void DisableAll()
		{
			tbNLISID.Enabled	= false;
			tbRFID.Enabled		= false;
			tbBody.Enabled		= false;
			tbMgmntTag.Enabled	= false;
			tbLeftWeight.Enabled= false;
			tbRightWeight.Enabled= false;
			tbNVD.Enabled		= false;
			tbPIC.Enabled		= false;
		}
		/// <summary>
		/// Validates every loaded row, accumulating error, warning and exception counts across rows
		/// through the ref parameters. It marks each row Validated, saves it, then refills and
		/// reports the totals. Download and Import call it with null arguments.
		/// </summary>
		private void vbValidate_Click(object sender, System.EventArgs e)
		{
			int err,wrn,exc; err=0; wrn=0; exc=0;
			string Recstring = (_oleDownload.DataSet.Tables[0].Rows.Count == 1) ? "Tag" : "Tags";
			PleaseWaitDlg p = new PleaseWaitDlg("Validating "+Recstring);
			_bs.RaiseListChangedEvents=false;
			for (int i = 0; i < _oleDownload.DataSet.Tables[0].Rows.Count; i++)
			{
				p.SetProgress(_oleDownload.DataSet.Tables[0].Rows.Count,i);
				if(i % 100 == 0)
				{
					Application.DoEvents();
				}
				_oleDownload.Row = _oleDownload.DataSet.Tables[0].Rows[i];
				if(!_killManager.ValidateKillRecord(_oleDownload.Row,ref err, ref wrn, ref exc))
				{
					NLISCommon.LogError(_settings.FactorySettings,"Validate",_killManager.LastError);
				}
				// The row is marked 'y' whatever the validation found. This mark is what
				// GetValidatedCount checks before Save All.
				_oleDownload.Row["Validated"]="y";
				if(!_storage.Update(_oleDownload,false))
				{
					_storage.ReportError("Validate Downloaded Tags");
					NLISCommon.LogError(_settings.FactorySettings,"Validate",_storage.LastError);
				}
			}
			_oleDownload.Adapter.Fill(_oleDownload.DataSet);
			_bs.RaiseListChangedEvents=true;
			_bs.ResetBindings(false);
			p.Close();
			ShowDownload();
			if(err != 0 || wrn != 0 || exc != 0)
			{
				string errmess = "Validation completed with \r\n" + err + " error(s), " + 
					exc + " Exception(s) and " + wrn + " warning(s)";
				Util.MessageBox(errmess,"Validation Complete",MessageBoxButtons.OK,
					(err != 0)?MessageBoxIcon.Warning:MessageBoxIcon.Information);
			}
			else Util.MessageBox("Validation completed with no Notifications detected","Validation Complete",
					 MessageBoxButtons.OK,MessageBoxIcon.Asterisk);
		}

		/// <summary>
		/// Sorting repaints the rows, so the validation display is applied again.
		/// </summary>
		private void dgDownloadData_Sorted(object sender, EventArgs e)
		{
			ShowValidation();
		}

		/// <summary>
		/// Attached to ValueChanged in the constructor. A future date is reset to today, which
		/// fires this handler once more with the corrected date. The grid is then reloaded for the
		/// new date.
		/// </summary>
		private void dtpDownloadDate_CloseUp(object sender, System.EventArgs e)
		{
			if(dtpDownloadDate.Value.Date > DateTime.Today)
			{
				Util.MessageBox("Download date cannot be in the future","Invalid Download Date",MessageBoxButtons.OK,MessageBoxIcon.Asterisk);
				dtpDownloadDate.Value = DateTime.Today;
			}
			ShowDownload();
			if(dgDownloadData.SelectedRows.Count>0)dgDownloadData.Rows[0].Selected=false;
			Util.SetVistaButtonEnable(vbBodyInsert,false);
		}

		private void DownloadDlg_VisibleChanged(object sender, System.EventArgs e)
		{
			ShowDownload();
		}

		private void dgDownloadData_KeyUp(object sender, System.Windows.Forms.KeyEventArgs e)
		{
			//Permit user to select a whole bunch of rows and delete them.
			if(e.KeyCode == Keys.Delete &&  dgDownloadData.SelectedRows.Count != 0)
			{
				DeleteRecord();
			}
		}

		/// <summary>
		/// The restore can throw when the saved index is beyond the rows left after deleting, so
		/// any exception is ignored.
		/// </summary>
		private void vbDelete_Click(object sender, System.EventArgs e)
		{
			int i = dgDownloadData.FirstDisplayedScrollingRowIndex;
			DeleteRecord();
			try
			{
				dgDownloadData.FirstDisplayedScrollingRowIndex = i;
			}
			catch{}
		}

		/// <summary>
		/// With a selection, a new kill date is an edit to save. Without one, the start body
		/// depends on the kill date, so the view is reloaded.
		/// </summary>
		private void dtpKillDate_ValueChanged(object sender, System.EventArgs e)
		{
			if(dgDownloadData.SelectedRows.Count > 0) Util.SetVistaButtonEnable(vbDo,true);
			else ShowDownload();
		}

		/// <summary>
		/// The reader is checked before the worker exists, with no settings dialog. The three
		/// events must be created before StartScannerThread, which sets the go event.
		/// </summary>
		private void DownloadDlg_Shown(object sender, System.EventArgs e)
		{
			
			this.Refresh();

			PleaseWaitDlg p = new PleaseWaitDlg();
			p.SetMessage("Checking RFID Reader");

			//Check that we have a reader for operations on this screen
			CheckReader(true);

			Util.SetVistaButtonEnable(vbDownload,_scannerOK);
			Util.SetVistaButtonEnable(vbClearReader,_scannerOK);

			_quit = new ManualResetEvent(false);
			_evtTaskPausable = new ManualResetEvent(false);
			_evtTaskGo = new ManualResetEvent(false);


			StartScannerThread();
			p.Close();
		}

		/// <summary>
		/// Shortcut keys pass through, and Enter (marked handled) moves focus to the left weight.
		/// Otherwise only digits and '.' are accepted.
		/// </summary>
		private void tbRightWeight_KeyPress(object sender, System.Windows.Forms.KeyPressEventArgs e)
		{
			if(DoCharProcessing(e))
			{
				if(e.Handled) tbLeftWeight.Focus();
				else tbRightWeight.Focus();
			}
			else e.Handled = !(char.IsDigit(e.KeyChar) || e.KeyChar == '.');
		}

		private void tbLeftWeight_KeyPress(object sender, System.Windows.Forms.KeyPressEventArgs e)
		{
			if(DoCharProcessing(e)) tbLeftWeight.Focus();
			else e.Handled = !(char.IsDigit(e.KeyChar) || e.KeyChar == '.');
		}

		private void tbMgmntTag_KeyPress(object sender, System.Windows.Forms.KeyPressEventArgs e)
		{
			if(DoCharProcessing(e)) tbMgmntTag.Focus();
			else e.Handled = !(char.IsLetterOrDigit(e.KeyChar));
		}

		/// <summary>
		/// Only digits and the shortcut keys are accepted. The box is also limited to four
		/// characters.
		/// </summary>
		private void tbStartBody_KeyPress(object sender, System.Windows.Forms.KeyPressEventArgs e)
		{
			if(DoCharProcessing(e))	return;
			e.Handled = !char.IsDigit(e.KeyChar);
		}

		private void tbNVD_KeyPress(object sender, System.Windows.Forms.KeyPressEventArgs e)
		{
			if(DoCharProcessing(e)) tbNVD.Focus();
			else e.Handled = !(char.IsLetterOrDigit(e.KeyChar));
		}

		private void tbPIC_KeyPress(object sender, System.Windows.Forms.KeyPressEventArgs e)
		{
			if(DoCharProcessing(e)) tbPIC.Focus();
			else e.Handled = !(char.IsLetterOrDigit(e.KeyChar));
		}

		private void DownloadDlg_KeyPress(object sender, System.Windows.Forms.KeyPressEventArgs e)
		{
			DoCharProcessing(e);
		}

		private void tbBody_KeyPress(object sender, System.Windows.Forms.KeyPressEventArgs e)
		{
			if(DoCharProcessing(e)) tbBody.Focus();
			else e.Handled = !(char.IsDigit(e.KeyChar));
		}

		private void dgDownloadData_KeyPress(object sender, System.Windows.Forms.KeyPressEventArgs e)
		{
			DoCharProcessing(e);
		}

		/// <summary>
		/// Only digits, spaces and the shortcut keys are accepted.
		/// </summary>
		private void tbRFID_KeyPress(object sender, System.Windows.Forms.KeyPressEventArgs e)
		{
			if(DoCharProcessing(e)) return;
			e.Handled = !(char.IsDigit(e.KeyChar) || e.KeyChar == ' ');
		}

		private void tbNLISID_KeyPress(object sender, System.Windows.Forms.KeyPressEventArgs e)
		{
			if(DoCharProcessing(e)) return;
			e.Handled = !(char.IsLetterOrDigit(e.KeyChar));
		}

		private void tbChain_KeyPress(object sender, System.Windows.Forms.KeyPressEventArgs e)
		{
			if(DoCharProcessing(e)) return;
			e.Handled = !(char.IsDigit(e.KeyChar));
		}
		/// <summary>
		/// Returns true for the shortcut keys below and for Enter and Backspace, so the callers let
		/// them through instead of filtering them as characters. Enter is always consumed. When
		/// AllowEnterAsCommit is on, Enter also saves and moves to the next row.
		/// </summary>
		private bool DoCharProcessing(System.Windows.Forms.KeyPressEventArgs e)
		{
			//Keyboard shortcuts
			if(e.KeyChar == 03)
			{
				//	Ctrl-C  Copy
				return true;
			}
			if(e.KeyChar == 22)
			{
				//	Ctrl-V Paste
				return true;
			}
			if(e.KeyChar ==24)
			{
				//	Ctrl-X Cut
				return true;
			}
			if(e.KeyChar == '\r')
			{	
				//	Hitting Enter already a keyboard shortcut. Use the Downloads data grid
				e.Handled = true;

				// To allow global shortcut, we need this
				if(_settings.CurrentSettings.AllowEnterAsCommit)
				{
					// The selected index is taken before the save, because vbDo_Click reloads the
					// grid. It is -1 when zero or several rows are selected.
					int i = dgDownloadData.SelectedRows.Count == 1 ?
						dgDownloadData.SelectedRows[0].Index : -1;
					vbDo_Click(null,null);
					SetNextRecord(i);

				}
				return true;
			}
			if(e.KeyChar == 08) 
			{	
				//	BackSpace always ok
				return true;
			}
			return false;
		}
		/// <summary>
		/// Moves the selection one row down after an Enter commit. It returns when the row was the
		/// last one: with 5 rows, index 4 stops here, and with no rows -1 is not below -1. An index
		/// of -1 selects the first row instead.
		/// </summary>
		private void SetNextRecord(int SelIdx)
		{
			//	Process the [Enter] Key added to commit the changes made

			if(!(SelIdx < dgDownloadData.RowCount - 1))
				return;			
			if(SelIdx < 0)
			{
				dgDownloadData.Rows[0].Selected=true;
				dgDownloadData.Refresh();
				ShowRecord();
			}
			else
			{
				// The first row is deselected as well, because the reload in vbDo_Click may leave
				// it selected beside the intended row.
				if(SelIdx != 0)
				{
					dgDownloadData.Rows[0].Selected=false;
					dgDownloadData.Rows[0].Cells[1].Selected=false;
				}
				dgDownloadData.Rows[SelIdx].Selected=false;
				dgDownloadData.Rows[SelIdx].Cells[1].Selected=false;
				dgDownloadData.Rows[SelIdx+1].Selected=true;
				dgDownloadData.Refresh();
				ShowRecord();
				dgDownloadData.FirstDisplayedScrollingRowIndex += 1;
			}
		}
		/// <summary>
		/// Disables only the button panel and shows the wait cursor. The grid and edit fields stay
		/// enabled.
		/// </summary>
		private void EnableUI(bool Enable)
		{
			panel1.Enabled = Enable;
			this.Cursor = (Enable) ? Cursors.Default : Cursors.WaitCursor;
		}

		/// <summary>
		/// Attached to ValueChanged by the designer. A future date is reset to today, which fires
		/// both ValueChanged handlers again.
		/// </summary>
		private void dtpKillDate_CloseUp(object sender, System.EventArgs e)
		{
			if(dtpKillDate.Value.Date > DateTime.Today)
			{
				Util.MessageBox("Kill date cannot be in the future","Invalid Kill Date",MessageBoxButtons.OK,MessageBoxIcon.Asterisk);
				dtpKillDate.Value = DateTime.Today;
			}
		}

		private void dgDownloadData_SelectionChanged(object sender, System.EventArgs e)
		{
			ShowRecord();
		}

		/// <summary>
		/// Each line is ID,PIC,LeftWeight,RightWeight. The ID counts as an RFID when
		/// Validator.IsRFID accepts it and as an NLISID otherwise. Lines with no ID are skipped. On
		/// a line with more than four fields, Yes skips it, No stops reading but still renumbers
		/// and validates, and Cancel abandons the import with no renumbering.
		/// </summary>
		private void vbImport_Click(object sender, EventArgs e)
		{
			OpenFileDialog loadTags = new OpenFileDialog();
			loadTags.InitialDirectory=(_settings.FactorySettings.FileLocation + "files/").Replace(@"/","\\");
			loadTags.Filter = "Text files (*.txt)|*.txt|All Files (*.*)|*.*";
			loadTags.Title = "Open Tag File";

			if(loadTags.ShowDialog() == DialogResult.Cancel) return;
			System.Windows.Forms.Application.DoEvents();
			
			PleaseWaitDlg p = new PleaseWaitDlg("Importing Tags");

			StreamReader sr = new StreamReader(loadTags.FileName,Encoding.ASCII);
			sr.Close();
			sr = new StreamReader(loadTags.FileName,Encoding.ASCII);
			string rowIn;
			int dupCount = 0;
			bool invalidWeight = false;
			int rowCount=0;
			while(true)
			{
				if((rowCount %100) == 0)
					{
						Application.DoEvents();
					}
				Application.DoEvents();
				// Counts lines read, blank ones included. The count is the record number shown in
				// the format error.
				rowCount++;
				rowIn = sr.ReadLine();
				if(rowIn == null)
				{
					sr.Close();
					break;
				}
				string[] f = rowIn.Split(new char[]{','});
				string rf = "";
				string nl = "";
				string pc = "";
				string lw = "";
				string rw = "";
				// Split always returns at least one element, so blank lines are caught by the
				// empty-ID check below.
				if(f.Length == 0)
				{
					continue;
				}
				if(f.Length > 4)
				{
					DialogResult answer = Util.MessageBox("Record "+rowCount+" has an invalid format\n\nDo you wish to continue?","File Error",
						MessageBoxButtons.YesNoCancel,MessageBoxIcon.Hand );
					if(answer == DialogResult.Cancel)
					{
						sr.Close();
						p.Close();
						return;
					}
					if(answer == DialogResult.No)
					{
						sr.Close();
						break;
					}
					continue;
				}
				if(f.Length > 0) 
					{
					if(Validator.IsRFID(f[0])) rf = f[0]; else nl = f[0];
					}
				if(rf.Trim().Length == 0 && nl.Trim().Length == 0) continue;
				if(f.Length > 1) pc = f[1];
				if(f.Length > 2) lw = f[2];
				if(f.Length > 3) rw = f[3];
				//check weights
				double l=0.0; double r =0.0;
				if(lw.Length != 0)
				{
					// An unparsable weight is stored blank and reported once after the import.
					try{l = Convert.ToDouble(lw);}
					catch{invalidWeight=true;lw="";}
				}
				if(rw.Length != 0)
				{
					try{r = Convert.ToDouble(rw);}
					catch{invalidWeight=true;rw="";}
				}
				//add Tags
				int result = AddTag(rf,nl,pc,lw,rw);
				//track dupes
				if(result == 0) dupCount++;
				if(result == -1) rowCount--;
			}
			p.Close();
			// Imported rows are renumbered, reported and validated just as reader downloads are.
			RenumberBodies();
			if(dupCount != 0)
			{
				Util.MessageBox(dupCount.ToString()+" Tag(s) were dropped because they have been previously loaded",
					"Tags Already Loaded",MessageBoxButtons.OK,MessageBoxIcon.Exclamation);
			}
			if(invalidWeight)
			{
				Util.MessageBox("Some imported records have invalid weights",
					"Invalid Weights",MessageBoxButtons.OK,MessageBoxIcon.Exclamation);
			}
			ShowDownload();
			vbValidate_Click(null,null);
			Application.DoEvents();
		}

		/// <summary>
		/// The menu is rebuilt on every opening. Clearing it also removes the designer's Copy item,
		/// which is added back only when a row is selected.
		/// </summary>
		private void cmMenu_Opened(object sender, EventArgs e)
		{
			cmMenu.Items.Clear();
			if(dgDownloadData.SelectedRows.Count == 1) cmMenu.Items.Add("Insert Body");
			if(dgDownloadData.SelectedRows.Count == 1) cmMenu.Items.Add("Delete Body");
			if(dgDownloadData.SelectedRows.Count > 1) cmMenu.Items.Add("Delete Bodies");
			if(dgDownloadData.SelectedRows.Count >= 1) cmMenu.Items.Add("Copy");
		}

		/// <summary>
		/// Disposes designer components before the base form.
		/// </summary>
		protected override void Dispose(bool disposing)
		{
			if(disposing && components != null)
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		#region Windows Form Designer generated code
		/// <summary>
		/// Wires controls to the handlers above. Both kill-date handlers are attached to
		/// ValueChanged. The grid is edited only from code and uses virtual mode. The chain box
		/// takes one character and the start-body box four.
		/// </summary>
		private void InitializeComponent()
		{
			this.components = new System.ComponentModel.Container();
			System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle1 = new System.Windows.Forms.DataGridViewCellStyle();
			System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle2 = new System.Windows.Forms.DataGridViewCellStyle();
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(DownloadDlg));
			this.cmMenu = new System.Windows.Forms.ContextMenuStrip(this.components);
			this.tsCopy = new System.Windows.Forms.ToolStripMenuItem();
			this.tt = new System.Windows.Forms.ToolTip(this.components);
			this.gbDownloadDetails = new System.Windows.Forms.GroupBox();
			this.gbWeights = new System.Windows.Forms.GroupBox();
			this.label7 = new System.Windows.Forms.Label();
			this.label4 = new System.Windows.Forms.Label();
			this.tbRightWeight = new System.Windows.Forms.TextBox();
			this.tbLeftWeight = new System.Windows.Forms.TextBox();
			this.tbMgmntTag = new System.Windows.Forms.TextBox();
			this.label8 = new System.Windows.Forms.Label();
			this.tbNVD = new System.Windows.Forms.TextBox();
			this.label9 = new System.Windows.Forms.Label();
			this.dgDownloadData = new System.Windows.Forms.DataGridView();
			this.dtpKillDate = new System.Windows.Forms.DateTimePicker();
			this.gbSummary = new System.Windows.Forms.GroupBox();
			this.tbChain = new System.Windows.Forms.TextBox();
			this.label10 = new System.Windows.Forms.Label();
			this.tbStartBody = new System.Windows.Forms.TextBox();
			this.lbDownloadDate2 = new System.Windows.Forms.Label();
			this.dtpDownloadDate = new System.Windows.Forms.DateTimePicker();
			this.lTagsLoaded = new System.Windows.Forms.Label();
			this.label11 = new System.Windows.Forms.Label();
			this.label12 = new System.Windows.Forms.Label();
			this.label6 = new System.Windows.Forms.Label();
			this.label1 = new System.Windows.Forms.Label();
			this.lbHoldingsInfo = new System.Windows.Forms.Label();
			this.label5 = new System.Windows.Forms.Label();
			this.tbNLISID = new System.Windows.Forms.TextBox();
			this.tbBody = new System.Windows.Forms.TextBox();
			this.label3 = new System.Windows.Forms.Label();
			this.tbPIC = new System.Windows.Forms.TextBox();
			this.tbRFID = new System.Windows.Forms.TextBox();
			this.label2 = new System.Windows.Forms.Label();
			this.panel1 = new System.Windows.Forms.Panel();
			this.grpReader = new CodeVendor.Controls.Grouper();
			this.vbClearReader = new VistaButton.VistaButton();
			this.vbDownload = new VistaButton.VistaButton();
			this.vbDo = new VistaButton.VistaButton();
			this.grp = new CodeVendor.Controls.Grouper();
			this.vbImport = new VistaButton.VistaButton();
			this.vbDelete = new VistaButton.VistaButton();
			this.vbBodyInsert = new VistaButton.VistaButton();
			this.vbClearTags = new VistaButton.VistaButton();
			this.vbSaveTags = new VistaButton.VistaButton();
			this.vbValidate = new VistaButton.VistaButton();
			this.vbScanner = new VistaButton.VistaButton();
			this.cmMenu.SuspendLayout();
			this.gbDownloadDetails.SuspendLayout();
			this.gbWeights.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.dgDownloadData)).BeginInit();
			this.gbSummary.SuspendLayout();
			this.panel1.SuspendLayout();
			this.grpReader.SuspendLayout();
			this.grp.SuspendLayout();
			this.SuspendLayout();
			// 
			// cmMenu
			// 
			this.cmMenu.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
			this.tsCopy});
			this.cmMenu.Name = "cmMenu";
			this.cmMenu.Size = new System.Drawing.Size(103, 26);
			this.cmMenu.Opened += new System.EventHandler(this.cmMenu_Opened);
			this.cmMenu.ItemClicked += new System.Windows.Forms.ToolStripItemClickedEventHandler(this.cmMenu_ItemClicked);
			// 
			// tsCopy
			// 
			this.tsCopy.Name = "tsCopy";
			this.tsCopy.Size = new System.Drawing.Size(102, 22);
			this.tsCopy.Text = "Copy";
			// 
			// gbDownloadDetails
			// 
			this.gbDownloadDetails.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
			| System.Windows.Forms.AnchorStyles.Left) 
			| System.Windows.Forms.AnchorStyles.Right)));
			this.gbDownloadDetails.Controls.Add(this.gbWeights);
			this.gbDownloadDetails.Controls.Add(this.tbMgmntTag);
			this.gbDownloadDetails.Controls.Add(this.label8);
			this.gbDownloadDetails.Controls.Add(this.tbNVD);
			this.gbDownloadDetails.Controls.Add(this.label9);
			this.gbDownloadDetails.Controls.Add(this.dgDownloadData);
			this.gbDownloadDetails.Controls.Add(this.dtpKillDate);
			this.gbDownloadDetails.Controls.Add(this.gbSummary);
			this.gbDownloadDetails.Controls.Add(this.label6);
			this.gbDownloadDetails.Controls.Add(this.label1);
			this.gbDownloadDetails.Controls.Add(this.lbHoldingsInfo);
			this.gbDownloadDetails.Controls.Add(this.label5);
			this.gbDownloadDetails.Controls.Add(this.tbNLISID);
			this.gbDownloadDetails.Controls.Add(this.tbBody);
			this.gbDownloadDetails.Controls.Add(this.label3);
			this.gbDownloadDetails.Controls.Add(this.tbPIC);
			this.gbDownloadDetails.Controls.Add(this.tbRFID);
			this.gbDownloadDetails.Controls.Add(this.label2);
			this.gbDownloadDetails.Location = new System.Drawing.Point(5, 80);
			this.gbDownloadDetails.Name = "gbDownloadDetails";
			this.gbDownloadDetails.Size = new System.Drawing.Size(759, 412);
			this.gbDownloadDetails.TabIndex = 31;
			this.gbDownloadDetails.TabStop = false;
			this.gbDownloadDetails.Text = "Download Details";
			// 
			// gbWeights
			// 
			this.gbWeights.Controls.Add(this.label7);
			this.gbWeights.Controls.Add(this.label4);
			this.gbWeights.Controls.Add(this.tbRightWeight);
			this.gbWeights.Controls.Add(this.tbLeftWeight);
			this.gbWeights.Location = new System.Drawing.Point(243, 135);
			this.gbWeights.Name = "gbWeights";
			this.gbWeights.Size = new System.Drawing.Size(262, 53);
			this.gbWeights.TabIndex = 37;
			this.gbWeights.TabStop = false;
			this.gbWeights.Text = "Weights";
			// 
			// label7
			// 
			this.label7.AutoSize = true;
			this.label7.Location = new System.Drawing.Point(207, 7);
			this.label7.Name = "label7";
			this.label7.Size = new System.Drawing.Size(32, 13);
			this.label7.TabIndex = 14;
			this.label7.Text = "Right";
			// 
			// label4
			// 
			this.label4.AutoSize = true;
			this.label4.Location = new System.Drawing.Point(114, 7);
			this.label4.Name = "label4";
			this.label4.Size = new System.Drawing.Size(25, 13);
			this.label4.TabIndex = 13;
			this.label4.Text = "Left";
			// 
			// tbRightWeight
			// 
			this.tbRightWeight.Location = new System.Drawing.Point(183, 21);
			this.tbRightWeight.Name = "tbRightWeight";
			this.tbRightWeight.Size = new System.Drawing.Size(73, 20);
			this.tbRightWeight.TabIndex = 7;
			this.tbRightWeight.TextChanged += new System.EventHandler(this.tbRightWeight_TextChanged);
			this.tbRightWeight.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.tbRightWeight_KeyPress);
			// 
			// tbLeftWeight
			// 
			this.tbLeftWeight.Location = new System.Drawing.Point(92, 21);
			this.tbLeftWeight.Name = "tbLeftWeight";
			this.tbLeftWeight.Size = new System.Drawing.Size(72, 20);
			this.tbLeftWeight.TabIndex = 6;
			this.tbLeftWeight.TextChanged += new System.EventHandler(this.tbLeftWeight_TextChanged);
			this.tbLeftWeight.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.tbLeftWeight_KeyPress);
			// 
			// tbMgmntTag
			// 
			this.tbMgmntTag.AcceptsTab = true;
			this.tbMgmntTag.Location = new System.Drawing.Point(596, 83);
			this.tbMgmntTag.MaxLength = 6;
			this.tbMgmntTag.Name = "tbMgmntTag";
			this.tbMgmntTag.Size = new System.Drawing.Size(102, 20);
			this.tbMgmntTag.TabIndex = 5;
			this.tbMgmntTag.TextChanged += new System.EventHandler(this.tbMgmntTag_TextChanged);
			this.tbMgmntTag.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.tbMgmntTag_KeyPress);
			// 
			// label8
			// 
			this.label8.AutoSize = true;
			this.label8.Location = new System.Drawing.Point(520, 85);
			this.label8.Name = "label8";
			this.label8.Size = new System.Drawing.Size(67, 13);
			this.label8.TabIndex = 35;
			this.label8.Text = "Mngmnt Tag";
			// 
			// tbNVD
			// 
			this.tbNVD.Location = new System.Drawing.Point(596, 25);
			this.tbNVD.Name = "tbNVD";
			this.tbNVD.Size = new System.Drawing.Size(102, 20);
			this.tbNVD.TabIndex = 3;
			this.tbNVD.TextChanged += new System.EventHandler(this.tbNVD_TextChanged);
			this.tbNVD.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.tbNVD_KeyPress);
			// 
			// label9
			// 
			this.label9.AutoSize = true;
			this.label9.Location = new System.Drawing.Point(520, 29);
			this.label9.Name = "label9";
			this.label9.Size = new System.Drawing.Size(69, 13);
			this.label9.TabIndex = 33;
			this.label9.Text = "NVD/Waybill";
			// 
			// dgDownloadData
			// 
			this.dgDownloadData.AllowUserToAddRows = false;
			this.dgDownloadData.AllowUserToDeleteRows = false;
			this.dgDownloadData.AllowUserToResizeRows = false;
			this.dgDownloadData.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
			| System.Windows.Forms.AnchorStyles.Left) 
			| System.Windows.Forms.AnchorStyles.Right)));
			this.dgDownloadData.AutoSizeColumnsMode = System.Windows.Forms.DataGridViewAutoSizeColumnsMode.AllCells;
			this.dgDownloadData.BackgroundColor = System.Drawing.Color.White;
			dataGridViewCellStyle1.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
			dataGridViewCellStyle1.BackColor = System.Drawing.SystemColors.Control;
			dataGridViewCellStyle1.ForeColor = System.Drawing.SystemColors.WindowText;
			dataGridViewCellStyle1.SelectionBackColor = System.Drawing.SystemColors.Highlight;
			dataGridViewCellStyle1.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
			dataGridViewCellStyle1.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
			this.dgDownloadData.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle1;
			this.dgDownloadData.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
			this.dgDownloadData.ContextMenuStrip = this.cmMenu;
			dataGridViewCellStyle2.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
			dataGridViewCellStyle2.BackColor = System.Drawing.SystemColors.Window;
			dataGridViewCellStyle2.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			dataGridViewCellStyle2.ForeColor = System.Drawing.SystemColors.ControlText;
			dataGridViewCellStyle2.Padding = new System.Windows.Forms.Padding(1);
			dataGridViewCellStyle2.SelectionBackColor = System.Drawing.Color.SeaGreen;
			dataGridViewCellStyle2.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
			dataGridViewCellStyle2.WrapMode = System.Windows.Forms.DataGridViewTriState.False;
			this.dgDownloadData.DefaultCellStyle = dataGridViewCellStyle2;
			this.dgDownloadData.EditMode = System.Windows.Forms.DataGridViewEditMode.EditProgrammatically;
			this.dgDownloadData.GridColor = System.Drawing.SystemColors.Control;
			this.dgDownloadData.Location = new System.Drawing.Point(6, 224);
			this.dgDownloadData.Name = "dgDownloadData";
			this.dgDownloadData.RowHeadersWidthSizeMode = System.Windows.Forms.DataGridViewRowHeadersWidthSizeMode.AutoSizeToDisplayedHeaders;
			this.dgDownloadData.Size = new System.Drawing.Size(747, 181);
			this.dgDownloadData.TabIndex = 0;
			this.tt.SetToolTip(this.dgDownloadData, "\"Select a record by clicking on the first column. Right-Click to Delete\");");
			this.dgDownloadData.VirtualMode = true;
			this.dgDownloadData.CellClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.dgDownloadData_CellClick);
			this.dgDownloadData.SelectionChanged += new System.EventHandler(this.dgDownloadData_SelectionChanged);
			this.dgDownloadData.Sorted += new System.EventHandler(this.dgDownloadData_Sorted);
			this.dgDownloadData.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.dgDownloadData_KeyPress);
			this.dgDownloadData.KeyUp += new System.Windows.Forms.KeyEventHandler(this.dgDownloadData_KeyUp);
			this.dgDownloadData.MouseClick += new System.Windows.Forms.MouseEventHandler(this.dgDownloadData_MouseClick);
			// 
			// dtpKillDate
			// 
			this.dtpKillDate.Format = System.Windows.Forms.DateTimePickerFormat.Short;
			this.dtpKillDate.Location = new System.Drawing.Point(334, 27);
			this.dtpKillDate.Name = "dtpKillDate";
			this.dtpKillDate.Size = new System.Drawing.Size(87, 20);
			this.dtpKillDate.TabIndex = 12;
			this.tt.SetToolTip(this.dtpKillDate, "Select the date when these Bodies were Downloaded");
			this.dtpKillDate.ValueChanged += new System.EventHandler(this.dtpKillDate_CloseUp);
			this.dtpKillDate.ValueChanged += new System.EventHandler(this.dtpKillDate_ValueChanged);
			// 
			// gbSummary
			// 
			this.gbSummary.Controls.Add(this.tbChain);
			this.gbSummary.Controls.Add(this.label10);
			this.gbSummary.Controls.Add(this.tbStartBody);
			this.gbSummary.Controls.Add(this.lbDownloadDate2);
			this.gbSummary.Controls.Add(this.dtpDownloadDate);
			this.gbSummary.Controls.Add(this.lTagsLoaded);
			this.gbSummary.Controls.Add(this.label11);
			this.gbSummary.Controls.Add(this.label12);
			this.gbSummary.Location = new System.Drawing.Point(31, 19);
			this.gbSummary.Name = "gbSummary";
			this.gbSummary.Size = new System.Drawing.Size(200, 127);
			this.gbSummary.TabIndex = 19;
			this.gbSummary.TabStop = false;
			// 
			// tbChain
			// 
			this.tbChain.Location = new System.Drawing.Point(105, 69);
			this.tbChain.MaxLength = 1;
			this.tbChain.Name = "tbChain";
			this.tbChain.Size = new System.Drawing.Size(57, 20);
			this.tbChain.TabIndex = 13;
			this.tbChain.Text = "1";
			this.tbChain.TextChanged += new System.EventHandler(this.tbChain_TextChanged);
			this.tbChain.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.tbChain_KeyPress);
			// 
			// label10
			// 
			this.label10.Anchor = System.Windows.Forms.AnchorStyles.None;
			this.label10.AutoSize = true;
			this.label10.Location = new System.Drawing.Point(21, 72);
			this.label10.Name = "label10";
			this.label10.Size = new System.Drawing.Size(34, 13);
			this.label10.TabIndex = 12;
			this.label10.Text = "Chain";
			// 
			// tbStartBody
			// 
			this.tbStartBody.Location = new System.Drawing.Point(105, 42);
			this.tbStartBody.MaxLength = 4;
			this.tbStartBody.Name = "tbStartBody";
			this.tbStartBody.Size = new System.Drawing.Size(57, 20);
			this.tbStartBody.TabIndex = 11;
			this.tbStartBody.Text = "1";
			this.tbStartBody.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.tbStartBody_KeyPress);
			// 
			// lbDownloadDate2
			// 
			this.lbDownloadDate2.AutoSize = true;
			this.lbDownloadDate2.Location = new System.Drawing.Point(21, 22);
			this.lbDownloadDate2.Name = "lbDownloadDate2";
			this.lbDownloadDate2.Size = new System.Drawing.Size(81, 13);
			this.lbDownloadDate2.TabIndex = 3;
			this.lbDownloadDate2.Text = "Download Date";
			// 
			// dtpDownloadDate
			// 
			this.dtpDownloadDate.Format = System.Windows.Forms.DateTimePickerFormat.Short;
			this.dtpDownloadDate.Location = new System.Drawing.Point(105, 16);
			this.dtpDownloadDate.Name = "dtpDownloadDate";
			this.dtpDownloadDate.Size = new System.Drawing.Size(87, 20);
			this.dtpDownloadDate.TabIndex = 2;
			this.tt.SetToolTip(this.dtpDownloadDate, "Select the date when these Bodies were Downloaded");
			// 
			// lTagsLoaded
			// 
			this.lTagsLoaded.Anchor = System.Windows.Forms.AnchorStyles.None;
			this.lTagsLoaded.AutoSize = true;
			this.lTagsLoaded.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.lTagsLoaded.Location = new System.Drawing.Point(103, 93);
			this.lTagsLoaded.Name = "lTagsLoaded";
			this.lTagsLoaded.Size = new System.Drawing.Size(19, 20);
			this.lTagsLoaded.TabIndex = 4;
			this.lTagsLoaded.Text = "5";
			// 
			// label11
			// 
			this.label11.Anchor = System.Windows.Forms.AnchorStyles.None;
			this.label11.AutoSize = true;
			this.label11.Location = new System.Drawing.Point(21, 45);
			this.label11.Name = "label11";
			this.label11.Size = new System.Drawing.Size(56, 13);
			this.label11.TabIndex = 2;
			this.label11.Text = "Start Body";
			// 
			// label12
			// 
			this.label12.Anchor = System.Windows.Forms.AnchorStyles.None;
			this.label12.AutoSize = true;
			this.label12.Location = new System.Drawing.Point(19, 96);
			this.label12.Name = "label12";
			this.label12.Size = new System.Drawing.Size(73, 13);
			this.label12.TabIndex = 3;
			this.label12.Text = "Tags Loaded.";
			// 
			// label6
			// 
			this.label6.AutoSize = true;
			this.label6.Location = new System.Drawing.Point(247, 32);
			this.label6.Name = "label6";
			this.label6.Size = new System.Drawing.Size(46, 13);
			this.label6.TabIndex = 32;
			this.label6.Text = "Kill Date";
			// 
			// label1
			// 
			this.label1.AutoSize = true;
			this.label1.Location = new System.Drawing.Point(246, 59);
			this.label1.Name = "label1";
			this.label1.Size = new System.Drawing.Size(71, 13);
			this.label1.TabIndex = 6;
			this.label1.Text = "Body Number";
			// 
			// lbHoldingsInfo
			// 
			this.lbHoldingsInfo.AutoSize = true;
			this.lbHoldingsInfo.Location = new System.Drawing.Point(348, 208);
			this.lbHoldingsInfo.Name = "lbHoldingsInfo";
			this.lbHoldingsInfo.Size = new System.Drawing.Size(103, 13);
			this.lbHoldingsInfo.TabIndex = 26;
			this.lbHoldingsInfo.Text = "Holdings Information";
			this.lbHoldingsInfo.Visible = false;
			// 
			// label5
			// 
			this.label5.AutoSize = true;
			this.label5.Location = new System.Drawing.Point(521, 55);
			this.label5.Name = "label5";
			this.label5.Size = new System.Drawing.Size(24, 13);
			this.label5.TabIndex = 9;
			this.label5.Text = "PIC";
			// 
			// tbNLISID
			// 
			this.tbNLISID.Location = new System.Drawing.Point(334, 109);
			this.tbNLISID.Name = "tbNLISID";
			this.tbNLISID.Size = new System.Drawing.Size(171, 20);
			this.tbNLISID.TabIndex = 2;
			this.tt.SetToolTip(this.tbNLISID, "Enter the PIC to be applied to all the selected Tags");
			this.tbNLISID.TextChanged += new System.EventHandler(this.tbNLISID_TextChanged);
			this.tbNLISID.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.tbNLISID_KeyPress);
			// 
			// tbBody
			// 
			this.tbBody.Location = new System.Drawing.Point(334, 56);
			this.tbBody.Name = "tbBody";
			this.tbBody.Size = new System.Drawing.Size(87, 20);
			this.tbBody.TabIndex = 1;
			this.tt.SetToolTip(this.tbBody, "Enter the new Body Number");
			this.tbBody.TextChanged += new System.EventHandler(this.tbBody_TextChanged);
			this.tbBody.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.tbBody_KeyPress);
			// 
			// label3
			// 
			this.label3.AutoSize = true;
			this.label3.Location = new System.Drawing.Point(247, 111);
			this.label3.Name = "label3";
			this.label3.Size = new System.Drawing.Size(45, 13);
			this.label3.TabIndex = 24;
			this.label3.Text = "NLIS ID";
			// 
			// tbPIC
			// 
			this.tbPIC.Location = new System.Drawing.Point(596, 53);
			this.tbPIC.Name = "tbPIC";
			this.tbPIC.Size = new System.Drawing.Size(102, 20);
			this.tbPIC.TabIndex = 4;
			this.tt.SetToolTip(this.tbPIC, "Enter the PIC to be applied to all the selected Tags");
			this.tbPIC.TextChanged += new System.EventHandler(this.tbPIC_TextChanged);
			this.tbPIC.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.tbPIC_KeyPress);
			// 
			// tbRFID
			// 
			this.tbRFID.Location = new System.Drawing.Point(334, 83);
			this.tbRFID.Name = "tbRFID";
			this.tbRFID.Size = new System.Drawing.Size(171, 20);
			this.tbRFID.TabIndex = 23;
			this.tt.SetToolTip(this.tbRFID, "Enter the PIC to be applied to all the selected Tags");
			this.tbRFID.TextChanged += new System.EventHandler(this.tbRFID_TextChanged);
			this.tbRFID.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.tbRFID_KeyPress);
			// 
			// label2
			// 
			this.label2.AutoSize = true;
			this.label2.Location = new System.Drawing.Point(247, 85);
			this.label2.Name = "label2";
			this.label2.Size = new System.Drawing.Size(32, 13);
			this.label2.TabIndex = 22;
			this.label2.Text = "RFID";
			// 
			// panel1
			// 
			this.panel1.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
			| System.Windows.Forms.AnchorStyles.Right)));
			this.panel1.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.panel1.Controls.Add(this.grpReader);
			this.panel1.Controls.Add(this.grp);
			this.panel1.Location = new System.Drawing.Point(0, 0);
			this.panel1.Name = "panel1";
			this.panel1.Size = new System.Drawing.Size(770, 74);
			this.panel1.TabIndex = 30;
			// 
			// grpReader
			// 
			this.grpReader.BackgroundColor = System.Drawing.Color.White;
			this.grpReader.BackgroundGradientColor = System.Drawing.SystemColors.ButtonFace;
			this.grpReader.BackgroundGradientMode = CodeVendor.Controls.Grouper.GroupBoxGradientMode.Vertical;
			this.grpReader.BorderColor = System.Drawing.Color.LightGray;
			this.grpReader.BorderThickness = 1F;
			this.grpReader.Controls.Add(this.vbClearReader);
			this.grpReader.Controls.Add(this.vbDownload);
			this.grpReader.Controls.Add(this.vbDo);
			this.grpReader.CustomGroupBoxColor = System.Drawing.Color.White;
			this.grpReader.ForeColor = System.Drawing.Color.White;
			this.grpReader.GroupImage = null;
			this.grpReader.GroupTitle = "Reader Functions";
			this.grpReader.Location = new System.Drawing.Point(5, 1);
			this.grpReader.Name = "grpReader";
			this.grpReader.Padding = new System.Windows.Forms.Padding(20);
			this.grpReader.PaintGroupBox = false;
			this.grpReader.RoundCorners = 5;
			this.grpReader.ShadowColor = System.Drawing.Color.DarkGray;
			this.grpReader.ShadowControl = false;
			this.grpReader.ShadowThickness = 3;
			this.grpReader.Size = new System.Drawing.Size(239, 68);
			this.grpReader.TabIndex = 33;
			// 
			// vbClearReader
			// 
			this.vbClearReader.BackColor = System.Drawing.Color.Transparent;
			this.vbClearReader.BaseColor = System.Drawing.Color.Transparent;
			this.vbClearReader.ButtonColor = System.Drawing.Color.Transparent;
			this.vbClearReader.ButtonStyle = VistaButton.VistaButton.Style.Flat;
			this.vbClearReader.ButtonText = "Clear Reader";
			this.vbClearReader.Cursor = System.Windows.Forms.Cursors.Hand;
			this.vbClearReader.Enabled = false;
			this.vbClearReader.ForeColor = System.Drawing.Color.Black;
			this.vbClearReader.GlowColor = System.Drawing.Color.Transparent;
			this.vbClearReader.HighlightColor = System.Drawing.Color.Transparent;
			this.vbClearReader.Image = ((System.Drawing.Image)(resources.GetObject("vbClearReader.Image")));
			this.vbClearReader.Location = new System.Drawing.Point(117, 5);
			this.vbClearReader.Name = "vbClearReader";
			this.vbClearReader.ShowSelected = false;
			this.vbClearReader.Size = new System.Drawing.Size(113, 27);
			this.vbClearReader.TabIndex = 22;
			this.vbClearReader.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			this.tt.SetToolTip(this.vbClearReader, "Clear all Tags from your Tag Reader");
			this.vbClearReader.Click += new System.EventHandler(this.vbClearReader_Click);
			// 
			// vbDownload
			// 
			this.vbDownload.BackColor = System.Drawing.Color.Transparent;
			this.vbDownload.BaseColor = System.Drawing.Color.Transparent;
			this.vbDownload.ButtonColor = System.Drawing.Color.Transparent;
			this.vbDownload.ButtonStyle = VistaButton.VistaButton.Style.Flat;
			this.vbDownload.ButtonText = "Download Tags";
			this.vbDownload.Cursor = System.Windows.Forms.Cursors.Hand;
			this.vbDownload.Enabled = false;
			this.vbDownload.ForeColor = System.Drawing.Color.Black;
			this.vbDownload.GlowColor = System.Drawing.Color.Transparent;
			this.vbDownload.HighlightColor = System.Drawing.Color.Transparent;
			this.vbDownload.Image = ((System.Drawing.Image)(resources.GetObject("vbDownload.Image")));
			this.vbDownload.Location = new System.Drawing.Point(5, 2);
			this.vbDownload.Name = "vbDownload";
			this.vbDownload.ShowSelected = false;
			this.vbDownload.Size = new System.Drawing.Size(119, 31);
			this.vbDownload.TabIndex = 21;
			this.vbDownload.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			this.tt.SetToolTip(this.vbDownload, "Download all stored Tags from your Tag Reader  ");
			this.vbDownload.Click += new System.EventHandler(this.vbDownload_Click);
			// 
			// vbDo
			// 
			this.vbDo.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
			this.vbDo.BackColor = System.Drawing.Color.Transparent;
			this.vbDo.BaseColor = System.Drawing.Color.Transparent;
			this.vbDo.ButtonColor = System.Drawing.Color.Transparent;
			this.vbDo.ButtonStyle = VistaButton.VistaButton.Style.Flat;
			this.vbDo.ButtonText = "         Save Changes";
			this.vbDo.Cursor = System.Windows.Forms.Cursors.Hand;
			this.vbDo.Enabled = false;
			this.vbDo.ForeColor = System.Drawing.Color.Black;
			this.vbDo.GlowColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(227)))), ((int)(((byte)(140)))));
			this.vbDo.HighlightColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(227)))), ((int)(((byte)(140)))));
			this.vbDo.Image = ((System.Drawing.Image)(resources.GetObject("vbDo.Image")));
			this.vbDo.Location = new System.Drawing.Point(9, 35);
			this.vbDo.Margin = new System.Windows.Forms.Padding(0);
			this.vbDo.Name = "vbDo";
			this.vbDo.ShowSelected = false;
			this.vbDo.Size = new System.Drawing.Size(123, 31);
			this.vbDo.TabIndex = 8;
			this.vbDo.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			this.tt.SetToolTip(this.vbDo, "Save the changes you have made to the downloaded Tags");
			this.vbDo.Click += new System.EventHandler(this.vbDo_Click);
			// 
			// grp
			// 
			this.grp.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
			| System.Windows.Forms.AnchorStyles.Right)));
			this.grp.BackgroundColor = System.Drawing.Color.White;
			this.grp.BackgroundGradientColor = System.Drawing.SystemColors.ButtonFace;
			this.grp.BackgroundGradientMode = CodeVendor.Controls.Grouper.GroupBoxGradientMode.Vertical;
			this.grp.BorderColor = System.Drawing.Color.LightGray;
			this.grp.BorderThickness = 1F;
			this.grp.Controls.Add(this.vbScanner);
			this.grp.Controls.Add(this.vbImport);
			this.grp.Controls.Add(this.vbDelete);
			this.grp.Controls.Add(this.vbBodyInsert);
			this.grp.Controls.Add(this.vbClearTags);
			this.grp.Controls.Add(this.vbSaveTags);
			this.grp.Controls.Add(this.vbValidate);
			this.grp.CustomGroupBoxColor = System.Drawing.Color.White;
			this.grp.ForeColor = System.Drawing.Color.White;
			this.grp.GroupImage = null;
			this.grp.GroupTitle = "Manage Kill Details";
			this.grp.Location = new System.Drawing.Point(247, 1);
			this.grp.Name = "grp";
			this.grp.Padding = new System.Windows.Forms.Padding(20);
			this.grp.PaintGroupBox = false;
			this.grp.RoundCorners = 5;
			this.grp.ShadowColor = System.Drawing.Color.DarkGray;
			this.grp.ShadowControl = false;
			this.grp.ShadowThickness = 3;
			this.grp.Size = new System.Drawing.Size(516, 68);
			this.grp.TabIndex = 28;
			// 
			// vbImport
			// 
			this.vbImport.BackColor = System.Drawing.Color.Transparent;
			this.vbImport.BaseColor = System.Drawing.Color.Transparent;
			this.vbImport.ButtonColor = System.Drawing.Color.Transparent;
			this.vbImport.ButtonStyle = VistaButton.VistaButton.Style.Flat;
			this.vbImport.ButtonText = "         Import File";
			this.vbImport.Cursor = System.Windows.Forms.Cursors.Hand;
			this.vbImport.ForeColor = System.Drawing.Color.Black;
			this.vbImport.GlowColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(227)))), ((int)(((byte)(140)))));
			this.vbImport.HighlightColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(227)))), ((int)(((byte)(140)))));
			this.vbImport.Image = ((System.Drawing.Image)(resources.GetObject("vbImport.Image")));
			this.vbImport.ImageSize = new System.Drawing.Size(20, 20);
			this.vbImport.Location = new System.Drawing.Point(141, 26);
			this.vbImport.Name = "vbImport";
			this.vbImport.ShowSelected = false;
			this.vbImport.Size = new System.Drawing.Size(98, 31);
			this.vbImport.TabIndex = 37;
			this.vbImport.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			this.tt.SetToolTip(this.vbImport, "Import Tags from file in the format ID,PIC,LeftWeight,RightWeight. ");
			this.vbImport.Click += new System.EventHandler(this.vbImport_Click);
			// 
			// vbDelete
			// 
			this.vbDelete.BackColor = System.Drawing.Color.Transparent;
			this.vbDelete.BaseColor = System.Drawing.Color.Transparent;
			this.vbDelete.ButtonColor = System.Drawing.Color.Transparent;
			this.vbDelete.ButtonStyle = VistaButton.VistaButton.Style.Flat;
			this.vbDelete.ButtonText = "Delete Body(s)";
			this.vbDelete.Cursor = System.Windows.Forms.Cursors.Hand;
			this.vbDelete.Enabled = false;
			this.vbDelete.ForeColor = System.Drawing.Color.Black;
			this.vbDelete.GlowColor = System.Drawing.Color.Transparent;
			this.vbDelete.HighlightColor = System.Drawing.Color.Transparent;
			this.vbDelete.Image = ((System.Drawing.Image)(resources.GetObject("vbDelete.Image")));
			this.vbDelete.Location = new System.Drawing.Point(138, -1);
			this.vbDelete.Name = "vbDelete";
			this.vbDelete.ShowSelected = false;
			this.vbDelete.Size = new System.Drawing.Size(118, 32);
			this.vbDelete.TabIndex = 36;
			this.vbDelete.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			this.tt.SetToolTip(this.vbDelete, "Delete all selected Bodies");
			this.vbDelete.Click += new System.EventHandler(this.vbDelete_Click);
			// 
			// vbBodyInsert
			// 
			this.vbBodyInsert.BackColor = System.Drawing.Color.Transparent;
			this.vbBodyInsert.BaseColor = System.Drawing.Color.Transparent;
			this.vbBodyInsert.ButtonColor = System.Drawing.Color.Transparent;
			this.vbBodyInsert.ButtonStyle = VistaButton.VistaButton.Style.Flat;
			this.vbBodyInsert.ButtonText = "         Insert Body";
			this.vbBodyInsert.Cursor = System.Windows.Forms.Cursors.Hand;
			this.vbBodyInsert.Enabled = false;
			this.vbBodyInsert.ForeColor = System.Drawing.Color.Black;
			this.vbBodyInsert.GlowColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(227)))), ((int)(((byte)(140)))));
			this.vbBodyInsert.HighlightColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(227)))), ((int)(((byte)(140)))));
			this.vbBodyInsert.Image = ((System.Drawing.Image)(resources.GetObject("vbBodyInsert.Image")));
			this.vbBodyInsert.Location = new System.Drawing.Point(11, 0);
			this.vbBodyInsert.Margin = new System.Windows.Forms.Padding(0);
			this.vbBodyInsert.Name = "vbBodyInsert";
			this.vbBodyInsert.ShowSelected = false;
			this.vbBodyInsert.Size = new System.Drawing.Size(105, 28);
			this.vbBodyInsert.TabIndex = 35;
			this.vbBodyInsert.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			this.tt.SetToolTip(this.vbBodyInsert, "Insert an untagged Body BEFORE the selected Body");
			this.vbBodyInsert.Click += new System.EventHandler(this.vbBodyInsert_Click);
			// 
			// vbClearTags
			// 
			this.vbClearTags.BackColor = System.Drawing.Color.Transparent;
			this.vbClearTags.BaseColor = System.Drawing.Color.Transparent;
			this.vbClearTags.ButtonColor = System.Drawing.Color.Transparent;
			this.vbClearTags.ButtonStyle = VistaButton.VistaButton.Style.Flat;
			this.vbClearTags.ButtonText = "   Clear All";
			this.vbClearTags.Cursor = System.Windows.Forms.Cursors.Hand;
			this.vbClearTags.Enabled = false;
			this.vbClearTags.ForeColor = System.Drawing.Color.Black;
			this.vbClearTags.GlowColor = System.Drawing.Color.Transparent;
			this.vbClearTags.HighlightColor = System.Drawing.Color.Transparent;
			this.vbClearTags.Image = ((System.Drawing.Image)(resources.GetObject("vbClearTags.Image")));
			this.vbClearTags.Location = new System.Drawing.Point(11, 28);
			this.vbClearTags.Name = "vbClearTags";
			this.vbClearTags.ShowSelected = false;
			this.vbClearTags.Size = new System.Drawing.Size(99, 29);
			this.vbClearTags.TabIndex = 34;
			this.tt.SetToolTip(this.vbClearTags, "Clear all downloaded Tags from this screen. This will not clear the Tags from your Tag Reader");
			this.vbClearTags.Click += new System.EventHandler(this.vbClearTags_Click);
			// 
			// vbSaveTags
			// 
			this.vbSaveTags.BackColor = System.Drawing.Color.Transparent;
			this.vbSaveTags.BaseColor = System.Drawing.Color.Transparent;
			this.vbSaveTags.ButtonColor = System.Drawing.Color.Transparent;
			this.vbSaveTags.ButtonStyle = VistaButton.VistaButton.Style.Flat;
			this.vbSaveTags.ButtonText = "         Save All";
			this.vbSaveTags.Cursor = System.Windows.Forms.Cursors.Hand;
			this.vbSaveTags.Enabled = false;
			this.vbSaveTags.ForeColor = System.Drawing.Color.Black;
			this.vbSaveTags.GlowColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(227)))), ((int)(((byte)(140)))));
			this.vbSaveTags.HighlightColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(227)))), ((int)(((byte)(140)))));
			this.vbSaveTags.Image = ((System.Drawing.Image)(resources.GetObject("vbSaveTags.Image")));
			this.vbSaveTags.Location = new System.Drawing.Point(274, 26);
			this.vbSaveTags.Margin = new System.Windows.Forms.Padding(0);
			this.vbSaveTags.Name = "vbSaveTags";
			this.vbSaveTags.ShowSelected = false;
			this.vbSaveTags.Size = new System.Drawing.Size(105, 29);
			this.vbSaveTags.TabIndex = 29;
			this.vbSaveTags.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			this.tt.SetToolTip(this.vbSaveTags, "Save all downloaded Tags for Uploading to NLIS");
			this.vbSaveTags.Click += new System.EventHandler(this.vbSaveTags_Click);
			// 
			// vbValidate
			// 
			this.vbValidate.BackColor = System.Drawing.Color.Transparent;
			this.vbValidate.BaseColor = System.Drawing.Color.Transparent;
			this.vbValidate.ButtonColor = System.Drawing.Color.Transparent;
			this.vbValidate.ButtonStyle = VistaButton.VistaButton.Style.Flat;
			this.vbValidate.ButtonText = "     Validate Tags";
			this.vbValidate.Cursor = System.Windows.Forms.Cursors.Hand;
			this.vbValidate.Enabled = false;
			this.vbValidate.ForeColor = System.Drawing.Color.Black;
			this.vbValidate.GlowColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(227)))), ((int)(((byte)(140)))));
			this.vbValidate.HighlightColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(227)))), ((int)(((byte)(140)))));
			this.vbValidate.Image = ((System.Drawing.Image)(resources.GetObject("vbValidate.Image")));
			this.vbValidate.Location = new System.Drawing.Point(272, 0);
			this.vbValidate.Name = "vbValidate";
			this.vbValidate.ShowSelected = false;
			this.vbValidate.Size = new System.Drawing.Size(111, 31);
			this.vbValidate.TabIndex = 28;
			this.vbValidate.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			this.tt.SetToolTip(this.vbValidate, "Check all unsent Kill records for any Validation Errors");
			this.vbValidate.Click += new System.EventHandler(this.vbValidate_Click);
			// 
			// vbScanner
			// 
			this.vbScanner.BackColor = System.Drawing.Color.Transparent;
			this.vbScanner.BaseColor = System.Drawing.Color.Transparent;
			this.vbScanner.ButtonColor = System.Drawing.Color.Transparent;
			this.vbScanner.ButtonStyle = VistaButton.VistaButton.Style.Flat;
			this.vbScanner.ButtonText = "Configure";
			this.vbScanner.Cursor = System.Windows.Forms.Cursors.Hand;
			this.vbScanner.ForeColor = System.Drawing.Color.Black;
			this.vbScanner.GlowColor = System.Drawing.Color.Transparent;
			this.vbScanner.HighlightColor = System.Drawing.Color.Transparent;
			this.vbScanner.Image = global::NLISConnect.Properties.Resources.stick37no;
			this.vbScanner.Location = new System.Drawing.Point(401, 10);
			this.vbScanner.Name = "vbScanner";
			this.vbScanner.ShowSelected = false;
			this.vbScanner.Size = new System.Drawing.Size(92, 32);
			this.vbScanner.TabIndex = 38;
			this.vbScanner.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			this.tt.SetToolTip(this.vbScanner, "Configure your Tag Reader");
			this.vbScanner.Click += new System.EventHandler(this.vbScanner_Click);
			// 
			// DownloadDlg
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.BackColor = System.Drawing.SystemColors.Control;
			this.ClientSize = new System.Drawing.Size(769, 493);
			this.Controls.Add(this.gbDownloadDetails);
			this.Controls.Add(this.panel1);
			this.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
			this.Name = "DownloadDlg";
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
			this.Text = "Download from Reader";
			this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.DownloadDlg_FormClosing);
			this.Shown += new System.EventHandler(this.DownloadDlg_Shown);
			this.VisibleChanged += new System.EventHandler(this.DownloadDlg_VisibleChanged);
			this.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.DownloadDlg_KeyPress);
			this.cmMenu.ResumeLayout(false);
			this.gbDownloadDetails.ResumeLayout(false);
			this.gbDownloadDetails.PerformLayout();
			this.gbWeights.ResumeLayout(false);
			this.gbWeights.PerformLayout();
			((System.ComponentModel.ISupportInitialize)(this.dgDownloadData)).EndInit();
			this.gbSummary.ResumeLayout(false);
			this.gbSummary.PerformLayout();
			this.panel1.ResumeLayout(false);
			this.grpReader.ResumeLayout(false);
			this.grp.ResumeLayout(false);
			this.ResumeLayout(false);

		}
		#endregion
	}
}
