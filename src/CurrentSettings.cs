/*
 * Holds user-adjustable options as a plain in-memory object. Each private field carries a starting
 * value, and a matching public property reads and writes it with no checks or side effects.
 * Nothing in the class loads, saves or validates the values, so whatever sets them owns range and
 * format checking. A null assigned through a string property replaces the empty-string default.
 * Many property names repeat those in FactorySettings and in the Settings profile, but this class
 * copies nothing between them.
 */
using System;

namespace NLISConnect
{
	public class CurrentSettings
	{
		/// <summary>
		/// String fields start as empty strings rather than null, so reading a property before
		/// anything sets it never yields null.
		/// </summary>
		private string _userName="";
		private string _passWord="";
		private string _pIC="";
		private string _estabNo="";
		private string _procName="";
		private string _procState="";
		/// <summary>
		/// Starts as "E", the same value UserSettings.Load gives ProcType in a new Standard
		/// profile.
		/// </summary>
		private string _procType="E";
		private string _readerType="";
		private string _readerPort="";
		private bool _useDBLookup=false;
		private string _nLISAddress="";
		/// <summary>
		/// DateTime.MinValue is the starting value, so any real date compares later than an unset
		/// one.
		/// </summary>
		private DateTime _lastHoldingsDate=System.DateTime.MinValue;
		private bool _startInSleepMode=false;
		private bool _scheduleUpload=false;
		/// <summary>
		/// Kept as text rather than a DateTime, so the setter accepts any string without checking
		/// that it is a time.
		/// </summary>
		private string _scheduledUploadTime="12:00 PM";
		/// <summary>
		/// Starts at 0, and the setter accepts any int, including negatives.
		/// </summary>
		private int _scheduledHoldingsFrequency=0;
		/// <summary>
		/// Also starts at DateTime.MinValue, and the three counters below all start at 0.
		/// </summary>
		private DateTime _lastUploadDate=System.DateTime.MinValue;
		private int _lastUploadCountOK=0;
		private int _lastUploadCountFail=0;
		private int _lastUploadCountWarnings=0;
		private bool _duplicatePICs=false;
		private bool _allowMissingBodiesInDownload=false;
		private bool _ignoreEDIBadFormat=false;
		private bool _exceptionDownloadStreamMode=false;
		/// <summary>
		/// These five day counts start at 0 here, whereas FactorySettings starts the same-named
		/// values at 60, 30, 30, 2 and 30.
		/// </summary>
		private int _killRetainPeriod=0;
		private int _maxExceptionRetrieveDays=0;
		private int _maxHoldingsRetrieveDays=0;
		private int _daySpanDeceasedHoldings=0;
		private int _daySpanFullDeceasedHoldings=0;
		private string _colourScheme="Standard";
		private bool _killManagerLogging=false;
		private bool _holdingsManagerLogging=false;
		private bool _exceptionsManagerLogging=false;
		private bool _scannerLogging=false;
		private bool _allowResend=false;
		private string _holdingsPIC="";
		/// <summary>
		/// Proxy settings are plain strings; the port is text, not an int, so any characters are
		/// accepted.
		/// </summary>
		private string _proxyURL="";
		private string _proxyUserName="";
		private string _proxyPassword="";
		private string _proxyPort="";
		/// <summary>
		/// These are two of the three flags that start true, along with _windowShading; every other
		/// boolean here starts false.
		/// </summary>
		private bool _warnIfWrongPIC=true;
		private bool _allowEnterAsCommit=true;
		private bool _extendedKillDisplay=false;
		private bool _refreshHoldingsOnStartup=false;
		private bool _showWarningsInHoldings=false;
		private bool _RFIDAddsBody=false;
		private string _species="";
		private bool _uploadErrors=false;
		private bool _canOverideHoldingsPIC=false;
		private string _chain="";
		private bool _enterWeights=false;
		private string _databaseLocation="";
		private string _connectionString="";
		/// <summary>
		/// Window shading starts on and the three colour strings start empty, while FactorySettings
		/// gives the same names three comma-separated numbers each.
		/// </summary>
		private bool _windowShading=true;
		private string _windowColour="";
		private string _menuPanelColour="";
		private string _menuGroupColour="";
		private bool _singleWeightOnly=false;
		/// <summary>
		/// Starts at 0, as the uninitialized _fontSize in FactorySettings does.
		/// </summary>
		private float _fontSize=0;
		/// <summary>
		/// Starts as lowercase "default", while UserSettings.Load writes "Standard" into
		/// ValidationProfile for a new profile; the two defaults are different strings.
		/// </summary>
		private string _validationProfile="default";
		private bool _enableEUChecking=false;




		/// <summary>
		/// Like every property in this class, the setter stores the value as given and raises no
		/// change notification, so readers see a new value only when they next read it.
		/// </summary>
		public string Species
		{
			get
			{
				return _species;
			}
			set
			{
				_species=value;
			}
		
		}

		public bool UploadErrors
		{
			get
			{
				return _uploadErrors;
			}
			set
			{
				_uploadErrors=value;
			}
		
		}

		public string Chain
		{
			get
			{
				return _chain;
			}
			set
			{
				_chain=value;
			}
		
		}

		public bool EnterWeights
		{
			get
			{
				return _enterWeights;
			}
			set
			{
				_enterWeights=value;
			}
		
		}

		public string DatabaseLocation
		{
			get
			{
				return _databaseLocation;
			}
			set
			{
				_databaseLocation=value;
			}
		
		}

		public string ConnectionString
		{
			get
			{
				return _connectionString;
			}
			set
			{
				_connectionString=value;
			}
		
		}

		public bool CanOverideHoldingsPIC
		{
			get
			{
				return _canOverideHoldingsPIC;
			}
			set
			{
				_canOverideHoldingsPIC=value;
			}
		
		}

		public bool WindowShading
		{
			get
			{
				return _windowShading;
			}
			set
			{
				_windowShading=value;
			}
		
		}

		public string WindowColour
		{
			get
			{
				return _windowColour;
			}
			set
			{
				_windowColour=value;
			}
		
		}

		public string MenuPanelColour
		{
			get
			{
				return _menuPanelColour;
			}
			set
			{
				_menuPanelColour=value;
			}
		
		}

		public string MenuGroupColour
		{
			get
			{
				return _menuGroupColour;
			}
			set
			{
				_menuGroupColour=value;
			}
		
		}

		public string ValidationProfile
		{
			get
			{
				return _validationProfile;
			}
			set
			{
				_validationProfile=value;
			}
		
		}

		/// <summary>
		/// This object is separate from the Settings profile that UserSettings holds, so setting
		/// UserName here does not change that profile or anything Save writes.
		/// </summary>
		public string UserName
		{
		 get
		 {
			return _userName;
		 }
		 set
		 {
			_userName=value;
		 }
		}

		/// <summary>
		/// Stores whatever text it is given; no encryption or decryption happens in this class.
		/// </summary>
		public string PassWord
		{
			get
			{
				return _passWord;
			}
			set	
			{
				_passWord=value;	
			}
		}

		public string PIC
		{
			get
			{
				return _pIC;
			}
			set
			{
			   _pIC=value;
			}
		}
		
		public  string HoldingsPIC 
		{
			get
			{
				return _holdingsPIC;
			}
			set
			{
				_holdingsPIC=value;
			}
		}

		public string EstabNo
		{
			get
			{
				return _estabNo;
			}
			set 
			{
				_estabNo=value;
			}
		}

		public string ProcName
		{
			get
			{
				return _procName;
			}
			set
			{
				_procName=value;
			}
		}
	
		public string ProcState
		{
			get
			{
				return _procState;
			}
			set
			{
				_procState=value;
			}
		}

		public string ProcType
		{
			get
			{
				return _procType;
			}
			set
			{
				_procType=value;
			}
		}

		public string ReaderType
		{
			get
			{
				return _readerType;
			}
			set
			{
				_readerType=value;
			}
		}

		public string ReaderPort
		{
			get
			{
				return _readerPort;
			}
			set
			{
				_readerPort=value;
			}
		}
	
		public string NLISAddress
		{
			get
			{
				return _nLISAddress;
			}
			set
			{
				_nLISAddress=value;
			}
		}

		public bool UseDBLookup
		{
			get
			{
				return _useDBLookup;
			}
			set
			{
				_useDBLookup=value;
			}
		}

		/// <summary>
		/// Returns DateTime.MinValue until something assigns a date.
		/// </summary>
		public DateTime LastHoldingsDate
		{
			get
			{
				return _lastHoldingsDate;
			}
			set
			{
				_lastHoldingsDate=value;
			}
		}



		public string ColourScheme
		{
			get
			{
				return _colourScheme;
			}
			set
			{
				_colourScheme=value;
			}
		}

		public bool ScheduleUpload
		{
			get
			{
				return _scheduleUpload;
			}
			set
			{
				_scheduleUpload=value;
			}
		}

		public bool StartInSleepMode
		{
			get
			{
				return _startInSleepMode;
			}
			set
			{
				_startInSleepMode=value;
			}
		}

		
		/// <summary>
		/// Any string is stored, including one that is not a time or is empty; nothing here rejects
		/// it.
		/// </summary>
		public string ScheduledUploadTime
		{
			get
			{
				return _scheduledUploadTime;
			}
			set
			{
				_scheduledUploadTime=value;
			}
		}

		/// <summary>
		/// There is no range check, so 0 (the starting value) and negative numbers are both
		/// accepted.
		/// </summary>
		public int ScheduledHoldingsFrequency
		{
			get
			{
				return _scheduledHoldingsFrequency;
			}
			set
			{
				_scheduledHoldingsFrequency=value;
			}
		}

		public DateTime LastUploadDate
		{
			get
			{
				return _lastUploadDate;
			}
			set
			{
				_lastUploadDate=value;
			}
		}

		/// <summary>
		/// The three upload counters are set independently; nothing here keeps them in step with
		/// LastUploadDate or with each other.
		/// </summary>
		public int LastUploadCountOK
		{
			get
			{
				return _lastUploadCountOK;
			}
			set
			{
				_lastUploadCountOK=value;
			}
		}

		public int LastUploadCountFail
		{
			get
			{
				return _lastUploadCountFail;
			}
			set
			{
				_lastUploadCountFail=value;
			}
		}

		public int LastUploadCountWarnings
		{
			get
			{
				return _lastUploadCountWarnings;
			}
			set
			{
				_lastUploadCountWarnings=value;
			}
		}

		public bool DuplicatePICs
		{
			get
			{
				return _duplicatePICs;
			}
			set
			{
				_duplicatePICs=value;
			}
		}

		public bool AllowMissingBodiesInDownload
		{
			get
			{
				return _allowMissingBodiesInDownload;
			}
			set
			{
				_allowMissingBodiesInDownload=value;
			}
		}

		public bool KillManagerLogging
		{
			get
			{
				return _killManagerLogging;
			}
			set
			{
				_killManagerLogging=value;
			}
		}

		public bool HoldingsManagerLogging
		{
			get
			{
				return _holdingsManagerLogging;
			}
			set
			{
				_holdingsManagerLogging=value;
			}	
		}

		public bool ExceptionsManagerLogging
		{
			get
			{
				return _exceptionsManagerLogging;
			}
			set
			{
				_exceptionsManagerLogging=value;
			}	
		}
	
		public bool ScannerLogging
		{	
			get
			{
				return _scannerLogging;
			}
			set
			{
				_scannerLogging=value;
			}
		}

		public bool AllowResend
		{
			get
			{
				return _allowResend;
			}
			set
			{
				_allowResend=value;
			}
		}

		public bool IgnoreEDIBadFormat
		{
			get
			{
				return _ignoreEDIBadFormat;
			}
			set
			{
				_ignoreEDIBadFormat=value;
			}
		}

		public bool ExceptionDownloadStreamMode
		{
			get
			{
				return _exceptionDownloadStreamMode;
			}
			set
			{
				_exceptionDownloadStreamMode=value;
			}
		}

			
		/// <summary>
		/// Starts at 0 here, while FactorySettings starts KillRetainPeriod at 60.
		/// </summary>
		public int KillRetainPeriod
		{
			get
			{
				return _killRetainPeriod;
			}
			set
			{
				_killRetainPeriod=value;
			}
		}

		public int MaxExceptionRetrieveDays
		{
			get
			{
				return _maxExceptionRetrieveDays;
			}
			set
			{
				_maxExceptionRetrieveDays=value;
			}
		}

		public int MaxHoldingsRetrieveDays
		{
			get
			{
				return _maxHoldingsRetrieveDays;
			}
			set
			{
				_maxHoldingsRetrieveDays=value;
			}
		}

		public int DaySpanDeceasedHoldings
		{
			get
			{
				return _daySpanDeceasedHoldings;
			}
			set
			{
				_daySpanDeceasedHoldings=value;
			}
		}

		public int DaySpanFullDeceasedHoldings
		{
			get
			{
				return _daySpanFullDeceasedHoldings;
			}
			set
			{
				_daySpanFullDeceasedHoldings=value;
			}
		}

		public string ProxyURL
		{
			get
			{
				return _proxyURL;
			}
			set
			{
				_proxyURL=value;
			}
		}

		public string ProxyUserName
		{
			get
			{
				return _proxyUserName;
			}
			set
			{
				_proxyUserName=value;
			}
		}

		public string ProxyPassword
		{
			get
			{
				return _proxyPassword;
			}
			set
			{
				_proxyPassword=value;
			}
		}

		public string ProxyPort
		{
			get
			{
				return _proxyPort;
			}
			set
			{
				_proxyPort=value;
			}
		}

		public bool WarnIfWrongPIC
		{
			get
			{
				return _warnIfWrongPIC;
			}
			set
			{
				_warnIfWrongPIC=value;
			}
		}

		public bool AllowEnterAsCommit
		{
			get
			{
				return _allowEnterAsCommit;
			}
			set
			{
				_allowEnterAsCommit=value;
			}
		}


		public bool ExtendedKillDisplay
		{
			get
			{
				return _extendedKillDisplay;
			}
			set
			{
				_extendedKillDisplay=value;
			}
		}

		public bool RefreshHoldingsOnStartup
		{
			get
			{
				return _refreshHoldingsOnStartup;
			}
			set
			{
				_refreshHoldingsOnStartup=value;
			}
		}

		public bool ShowWarningsInHoldings
		{
			get
			{
				return _showWarningsInHoldings;
			}
			set
			{
				_showWarningsInHoldings=value;
			}
		}

		
		/// <summary>
		/// Starts false and is a plain flag with no other effect inside this class.
		/// </summary>
		public bool RFIDAddsBody
		{
			get
			{
				return _RFIDAddsBody;
			}
			set
			{
				_RFIDAddsBody=value;
			}
		}

		/// <summary>
		/// A float that starts at 0 and accepts any value, including negatives.
		/// </summary>
		public float FontSize
		{
			get
			{
				return _fontSize;
			}
			set
			{
				_fontSize=value;
			}
		}

		public bool SingleWeightOnly
		{
			get
			{
				return _singleWeightOnly;
			}
			set
			{
				_singleWeightOnly=value;
			}
		}

		/// <summary>
		/// Starts false, as the matching EnableEUChecking in FactorySettings does.
		/// </summary>
		public bool EnableEUChecking
		{
			get
			{
				return _enableEUChecking;
			}
			set
			{
				_enableEUChecking=value;
			}
		}


		


	}
}
