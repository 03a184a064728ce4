/*
 * Loads and keeps the program's settings in a single lazily created instance. The constructor runs
 * in a set order. It reads factory settings from a fixed folder first, because their FileLocation
 * is the root for the working folders and the current settings file. It then creates those folders
 * and loads the current settings from XML, or builds new ones seeded from the registry. Last, it
 * fills gaps from the factory values and saves if anything changed. Failures are logged, kept in
 * LastError and, when Global.ShowDialog is set, shown in a message box rather than thrown.
 */
using System;
using System.Configuration;
using System.IO;
using System.Xml.Serialization;
using Microsoft.Win32;
using Net.Common;

namespace NLISConnect
{
	public sealed class UserSettings
	{
		private CurrentSettings _currentSettings=null;
		private FactorySettings _factorySettings=null;
		private string _lastError="";

		/// <summary>
		/// Built on the first read of Instance. The lock guards the null check, so concurrent first
		/// callers still get one instance.
		/// </summary>
		private static UserSettings _instance=null;
		private static readonly object _padlock = new object ();

		private UserSettings()
		{
			_factorySettings=LoadFactorySettings();
			string fl=_factorySettings.FileLocation;
			// A failure is reported but construction goes on, so later loads and saves may fail
			// and report on their own.
			if (CreateFolders()==false)
			{
				_lastError="Cannot create folders at " +fl;
				NLISCommon.LogError(new FactorySettings(),"Create NLIS Connect Folders",_lastError);
				if (Global.ShowDialog)
					System.Windows.Forms.MessageBox.Show(_lastError,"Load Factory Settings",System.Windows.Forms.MessageBoxButtons.OK,System.Windows.Forms.MessageBoxIcon.Error);
			}

			bool UseRegistry=false;
			// Set to true when no usable settings file existed. LoadFromFactory then copies the
			// factory defaults and saves.
			_currentSettings=LoadCurrentSettings(out UseRegistry);

			LoadFromFactory(UseRegistry);
		}

		public static UserSettings Instance 
		{
			get 
			{
				lock (_padlock)
				{
					if (_instance == null)
					{
						_instance = new UserSettings();
					}
					return _instance;
				}
			}
		}

		public CurrentSettings CurrentSettings 
		{
			get
			{
				return _currentSettings;
			}
			set 
			{
				_currentSettings=value;
			}
		}

		public FactorySettings FactorySettings 
		{
			get
			{
				return _factorySettings;
			}
			set 
			{
				_factorySettings=value;
			}
		}

		public CurrentSettings LoadCurrentSettings(out bool NewCurrent)
		{
			NewCurrent=false;
			CurrentSettings curSettings=new CurrentSettings();
			string cl=_factorySettings.FileLocation;
			// FileLocation is joined by plain concatenation, so it must end with a slash. With the
			// "./" fallback, the path becomes "./settings/CurrentSettings.xml".
			string Filename=cl+"settings/CurrentSettings.xml";
			

			if (!File.Exists(Filename))
			{
				if (Global.ShowDialog)
					System.Windows.Forms.MessageBox.Show("Current Settings being initialized","No Current Settings",System.Windows.Forms.MessageBoxButtons.OK,System.Windows.Forms.MessageBoxIcon.Information);

				curSettings=new CurrentSettings();
				LoadFromRegistry(curSettings);
				NewCurrent=true;
				return curSettings;
			}

			//load the class
			System.IO.FileStream fr=null;
			try
			{
				System.Xml.Serialization.XmlSerializer x;
				x = new System.Xml.Serialization.XmlSerializer(typeof(CurrentSettings));
				fr = new FileStream(Filename,System.IO.FileMode.Open);
				curSettings=(CurrentSettings)x.Deserialize(fr);
				fr.Close();
				fr=null;

				return curSettings;
			}
			catch (System.Exception e)
			{
				if (fr!=null)
					fr.Close();
				_lastError=e.Message;
				if (e.InnerException!=null)
					_lastError+="  "+e.InnerException.Message;

				NLISCommon.LogError(new FactorySettings(),"LoadCurrentSettings",_lastError);
				if (Global.ShowDialog)
					System.Windows.Forms.MessageBox.Show(_lastError,"Load Current Settings",System.Windows.Forms.MessageBoxButtons.OK,System.Windows.Forms.MessageBoxIcon.Error);
				// An unreadable file is replaced in memory by registry-seeded settings. Because
				// NewCurrent is true, LoadFromFactory then saves them over the bad file.
				curSettings=new CurrentSettings();
				LoadFromRegistry(curSettings);
				NewCurrent=true;
				return curSettings ;
			}


		}

		/// <summary>
		/// Uses a fixed folder rather than FileLocation, since FileLocation itself comes from this
		/// file. A missing file is created from defaults with a trailing version-and-time comment.
		/// An unreadable one yields defaults and is left as it is.
		/// </summary>
		public FactorySettings LoadFactorySettings()
		{
			FactorySettings fs=null;
			string InitDirectory="c:/NLIS Connect/";
			string Filename=InitDirectory+"FactorySettings.xml";

			if (!File.Exists(Filename))
			{
				fs=new FactorySettings();

				System.Xml.Serialization.XmlSerializer x = new System.Xml.Serialization.XmlSerializer(typeof(FactorySettings));
				//set file to write to, in a folder made on first run
				Util.CreateFolder(InitDirectory);
				StreamWriter writer = new StreamWriter(Filename);
				x.Serialize(writer,fs);
				writer.WriteLine("\n\n<!-- Factory Settings created by " + Global.Version + " at " + System.DateTime.Now.ToString() + " -->");
				writer.Close();

				return fs;
			}

			//load the class
			try
			{
				System.Xml.Serialization.XmlSerializer x;
				x = new System.Xml.Serialization.XmlSerializer(typeof(FactorySettings));
				FileStream fr = new FileStream(Filename,System.IO.FileMode.Open);
				fs=(FactorySettings)x.Deserialize(fr);
				fr.Close();
				return fs ;
			}
			catch (System.Exception e)
			{
				_lastError=e.Message;
				if (e.InnerException!=null)
					_lastError+="  "+e.InnerException.Message;
				NLISCommon.LogError(new FactorySettings(),"LoadFactorySettings",_lastError);
				if (Global.ShowDialog)
					System.Windows.Forms.MessageBox.Show(_lastError,"NLIS Connect Error",System.Windows.Forms.MessageBoxButtons.OK,System.Windows.Forms.MessageBoxIcon.Error);
				return new FactorySettings();
			}

		}

		/// <summary>
		/// Counts each change that needs persisting and calls Save once at the end if the count is
		/// above zero. When FirstTime is true, the count is at least one, so a new settings file is
		/// always written.
		/// </summary>
		private void LoadFromFactory(bool FirstTime)
		{
			//load or create current settings from factory settings
			// need to perform a count to see if saving is required

			int NumSaves=0;
			int Saved=0;

			// this will be a first time run - or
			// the files have been deleted
			if (FirstTime==true)
			{
				NumSaves++;

				// A chain read from the registry is kept; the factory chain only fills an empty
				// one.
				if (_currentSettings.Chain.Length==0)
					_currentSettings.Chain=_factorySettings.Chain;
				_currentSettings.DatabaseLocation=_factorySettings.DatabaseLocation;
				_currentSettings.ConnectionString=_factorySettings.ConnectionString;
				_currentSettings.WindowShading=_factorySettings.WindowShading;
				_currentSettings.WindowColour=_factorySettings.WindowColour;
				_currentSettings.MenuPanelColour=_factorySettings.MenuPanelColour;
				_currentSettings.MenuGroupColour=_factorySettings.MenuGroupColour;
				_currentSettings.ValidationProfile=_factorySettings.ValidationProfile;
				// ORed so that the true value LoadFromRegistry sets for NSW or VIC is not lost.
				_currentSettings.EnterWeights=_currentSettings.EnterWeights || _factorySettings.EnterWeights;
				_currentSettings.FontSize=_factorySettings.FontSize;
				_currentSettings.SingleWeightOnly=_factorySettings.SingleWeightOnly;
				_currentSettings.EnableEUChecking=_factorySettings.EnableEUChecking;
				_currentSettings.Species=_factorySettings.Species;
				_currentSettings.UploadErrors=_factorySettings.UploadErrors;
				_currentSettings.CanOverideHoldingsPIC=_factorySettings.CanOverideHoldingsPIC;

			}
		
			// Zero counts as unset for each of these periods, and each fill adds to the save
			// count.
			_currentSettings.KillRetainPeriod=CheckIfZero(out Saved,_currentSettings.KillRetainPeriod,_factorySettings.KillRetainPeriod);
			NumSaves+=Saved;
			_currentSettings.MaxExceptionRetrieveDays=CheckIfZero(out Saved,_currentSettings.MaxExceptionRetrieveDays,_factorySettings.MaxExceptionRetrieveDays);
			NumSaves+=Saved;
			_currentSettings.MaxHoldingsRetrieveDays=CheckIfZero(out Saved,_currentSettings.MaxHoldingsRetrieveDays,_factorySettings.MaxHoldingsRetrieveDays);
			NumSaves+=Saved;
			_currentSettings.DaySpanDeceasedHoldings=CheckIfZero(out Saved,_currentSettings.DaySpanDeceasedHoldings,_factorySettings.DaySpanDeceasedHoldings);
			NumSaves+=Saved;
			_currentSettings.DaySpanFullDeceasedHoldings=CheckIfZero(out Saved,_currentSettings.DaySpanFullDeceasedHoldings,_factorySettings.DaySpanFullDeceasedHoldings);
			NumSaves+=Saved;

			
			// Only the first comma-separated entry is used, so "a,b" gives "a", and only when the
			// current address is empty.
			string[] NLISAddress=_factorySettings.NLISAddress.Split(new Char[] {','});
			if (_currentSettings.NLISAddress.Length==0)
			{
				_currentSettings.NLISAddress=NLISAddress[0];
				NumSaves++;
			}

			// AllowResend always follows the factory value, and a mismatch forces a save.
			if (_currentSettings.AllowResend!=_factorySettings.AllowResend)
			{
				_currentSettings.AllowResend=_factorySettings.AllowResend;
				NumSaves++;
			}

			// Filled from the factory value but not counted, so a zero font size alone never
			// triggers a save.
			if (_currentSettings.FontSize==0)
			{
				_currentSettings.FontSize=_factorySettings.FontSize;
			}

			if (NumSaves>0)
				Save();

		}

		/// <summary>
		/// Returns Factory and sets Save to 1 only when Current is zero. For example, (0, 30) gives
		/// 30 with Save 1, and (7, 30) gives 7 with Save 0.
		/// </summary>
		private int CheckIfZero(out int Save, int Current, int Factory)
		{
			Save=0;
			if (Current==0)
			{
				Current=Factory;
				Save++;
			}

			return Current;

		}

		private bool CreateFolders()
		{
			// create sub folders in the file location
			string conPath=_factorySettings.FileLocation;
			if (Util.CreateFolder(conPath)==false)
			{
				// Changes FileLocation only on the factory object held in memory, so every later
				// path resolves against the working directory.
				conPath=_factorySettings.FileLocation="./";
			}

			// Subfolders are created in order, and the method stops at the first one that fails.
			if (Util.CreateFolder(conPath)==false)
				return false;
			if (Util.CreateFolder(_factorySettings.FileLocation+"files")==false)
				return false;
			if (Util.CreateFolder(_factorySettings.FileLocation+"http")==false)
				return false;
			if (Util.CreateFolder(_factorySettings.FileLocation+"logs")==false)
				return false;
			if (Util.CreateFolder(_factorySettings.FileLocation+"reports")==false)
				return false;
			if (Util.CreateFolder(_factorySettings.FileLocation+"settings")==false)
				return false;

			return true;
		}

		/// <summary>
		/// Overwrites settings/CurrentSettings.xml with the current object followed by a
		/// version-and-time comment. Errors are logged and optionally shown, so no exception
		/// reaches the caller.
		/// </summary>
		public void Save()
		{
			try
			{
				string cl=_factorySettings.FileLocation;
				string Filename=cl+"settings/CurrentSettings.xml";

				System.Xml.Serialization.XmlSerializer x = new System.Xml.Serialization.XmlSerializer(typeof(CurrentSettings));
				//set file to write to
				StreamWriter writer = new StreamWriter(Filename);
				x.Serialize(writer,_currentSettings);
				writer.WriteLine("\n\n<!-- Current Settings created by " + Global.Version + " at " + System.DateTime.Now.ToString() + " -->");
				writer.Flush();
				writer.Close();

			}
			catch (System.Exception e)
			{
				_lastError=e.Message;
				NLISCommon.LogError(new FactorySettings(),"Save Current Settings",_lastError);
				if (Global.ShowDialog)
					System.Windows.Forms.MessageBox.Show(_lastError,"Save Current Settings",System.Windows.Forms.MessageBoxButtons.OK,System.Windows.Forms.MessageBoxIcon.Error);
			}
		}

		/// <summary>
		/// Fills only the fields the registry supplies, leaving other fields at their defaults. If
		/// either key is missing, it returns early and keeps the values already set. Any failure,
		/// such as a missing value making ToString throw, is swallowed at the point it occurs.
		/// </summary>
		public void LoadFromRegistry(CurrentSettings Settings)
		{
			RegistryKey r=Registry.LocalMachine;
			try
			{
				r=r.OpenSubKey("SOFTWARE\\RenvaVik\\MLAEasyCheck\\Configuration");
				if (r==null)
					return;
			
				// The stored port number gets a "COM" prefix, so 3 becomes "COM3".
				Settings.ReaderPort="COM"+r.GetValue("EIDReaderPort").ToString();
				Settings.ReaderType=r.GetValue("EIDReaderType").ToString();
				Settings.PIC=r.GetValue("ProcPIC").ToString();
				Settings.EstabNo=r.GetValue("ProcCode").ToString();
				Settings.ProcName=r.GetValue("ProcName").ToString();
				Settings.ProcType=r.GetValue("ProcType").ToString();
				Settings.ProcState=r.GetValue("ProcState").ToString();
				Settings.Chain=r.GetValue("ProcChain").ToString();

				// get the state and only set enterW if NSW or VIC

				string st=r.GetValue("ProcState").ToString();
				// Only sets EnterWeights to true, for NSW or VIC in any letter case; it is never
				// set to false here.
				if (String.Compare("NSW",st,true)==0 || String.Compare("VIC",st,true)==0)
					Settings.EnterWeights=true;


				r=Registry.LocalMachine;
				r=r.OpenSubKey("SOFTWARE\\RenvaVik\\HTTP");
				if (r==null)
					return;

				Settings.UserName=r.GetValue("NLISUserId").ToString();
				Settings.PassWord=r.GetValue("NLISPassword").ToString();
				Settings.ProxyPassword=r.GetValue("ProxyPassword").ToString();
				Settings.ProxyPort=r.GetValue("ProxyPort").ToString();
				Settings.ProxyURL=r.GetValue("ProxyServer").ToString();
				Settings.ProxyUserName=r.GetValue("ProxyUserId").ToString();
				
			}
			catch
			{}
		}

		/// <summary>
		/// Holds the most recent error message; a later success does not clear it.
		/// </summary>
		public string LastError
		{
			get
			{
				return _lastError;
			}
		}

	} //end class usersettings
} //end namespace
