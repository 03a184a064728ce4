/*
 * Bundles built-in defaults: server host names, URL paths, timeout and retry figures, batch size,
 * database and file locations, colour values and feature flags. Each sits in a private field with
 * an initializer and is exposed through a public property that reads or replaces it. Only
 * MinExceptionDate does more than pass the value through, converting between a stored string and a
 * DateTime. LogError forwards a title and message to NLISCommon.LogError, passing this instance
 * along.
 */
using System;

namespace NLISConnect
{
	public class FactorySettings
	{
		/// <summary>
		/// Two host names in one string, separated by a comma and with no scheme; the scheme is
		/// kept apart in _httpProtocol.
		/// </summary>
		private string _nLISAddress="www.nlis.mla.com.au,newstage.nlis.mla.com.au";
		private string _httpProtocol="HTTPS";
		/// <summary>
		/// Paths start with a slash and are relative to a host; kill and export uploads share the
		/// same path.
		/// </summary>
		private string _killUploadURL="/Ext/ExternalTransactionByXML.aspx";
		private string _expUploadURL="/Ext/ExternalTransactionByXML.aspx";
		/// <summary>
		/// Ends in an open date= query parameter, as _exceptionDownloadStreamURL does; this class
		/// never fills in the date.
		/// </summary>
		private string _expHoldingsURL="/erp/changes.asp?date=";
		private string _uploadURL="/soap/upload.aspx";
		private bool _allowResend=false;
		private int _killRetainPeriod=60;
		private int _maxExceptionRetrieveDays=30;
		private int _maxHoldingsRetrieveDays=30;
		private int _daySpanDeceasedHoldings=2;
		private int _daySpanFullDeceasedHoldings=30;
		/// <summary>
		/// Stored as year-month-day text and converted to a DateTime only when MinExceptionDate is
		/// read.
		/// </summary>
		private string _minExceptionDate="2001-01-01";
		private int _largeReportTimeout=240;
		private int _largeReportWaitTime=5;
		private int _largeReportMaxRetries=10;
		private int _XMLSoapTimeout=1800;
		private int _uploadBatchSize=1500;
		private string _exceptionDownloadStreamURL="/erp/changes.asp?date=";
		private string _exceptionDownloadFullStreamURL="/EasyCheck/MLAEasyCheck.txt";
		private string _species="C";
		private bool _uploadErrors=false;
		private bool _canOverideHoldingsPIC=false;
		private string _chain="1";
		private bool _enterWeights=false;
		/// <summary>
		/// Both locations use forward slashes and end with a slash, so a file name can be appended
		/// directly.
		/// </summary>
		private string _databaseLocation="c:/NLIS Connect/Database/";
		private string _fileLocation="c:/NLIS Connect/";
		/// <summary>
		/// Carries the token %DBNAME% where the data source belongs; this class returns the string
		/// with the token still in place.
		/// </summary>
		private string _connectionString="Provider=Microsoft.Jet.OLEDB.4.0;User ID=Admin;Data Source=%DBNAME%;Password=;";
		private bool _windowShading=true;
		/// <summary>
		/// Each colour is a string of three comma-separated numbers; nothing here parses or
		/// range-checks them.
		/// </summary>
		private string _windowColour="183,183,183";
		private string _menuPanelColour="223,223,223";
		private string _menuGroupColour="209,209,209";
		private string _validationProfile="default";
		/// <summary>
		/// Has no initializer, so it starts at 0.
		/// </summary>
		private float _fontSize;
		private bool _singleWeightOnly=false;
		private bool _enableEuChecking=false;



		/// <summary>
		/// Passes this instance as the first argument, ahead of the title and message.
		/// </summary>
		public void LogError(string Title, string Message)
		{
			NLISCommon.LogError(this,Title,Message);
		}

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

		public string FileLocation
		{
			get
			{
				return _fileLocation;
			}
			set
			{
				_fileLocation=value;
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
		/// Defaults to "HTTPS" in capitals; this class never joins it with a host or path.
		/// </summary>
		public string HTTPProtocol
		{
			get
			{
				return _httpProtocol;
			}
			set
			{
				_httpProtocol=value;
			}
		}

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

		public bool EnableEUChecking
		{
			get
			{
				return _enableEuChecking;
			}
			set
			{
				_enableEuChecking=value;
			}
		}

		public string KillUploadURL
		{
			get
			{
				return _killUploadURL;
			}
			set
			{
				_killUploadURL=value;
			}
		}

		public string ExpUploadURL
		{
			get
			{
				return _expUploadURL;
			}
			set
			{
				_expUploadURL=value;
			}
		}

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

		/// <summary>
		/// Parses the stored string on every read, so the default "2001-01-01" gives 1 January 2001
		/// at midnight. A set stores value.ToString() in the current culture, which DateTime.Parse
		/// reads back if the culture is unchanged, with fractions of a second dropped.
		/// </summary>
		public DateTime MinExceptionDate
		{
			get
			{
				return DateTime.Parse(_minExceptionDate);
			}
			set
			{
				_minExceptionDate=value.ToString();
			}
		}

		public int LargeReportTimeout
		{
			get
			{
				return _largeReportTimeout;
			}
			set
			{
				_largeReportTimeout=value;
			}
		}

		public int LargeReportWaitTime
		{
			get
			{
				return _largeReportWaitTime;
			}
			set
			{
				_largeReportWaitTime=value;
			}
		}

		public int LargeReportMaxRetries
		{
			get
			{
				return _largeReportMaxRetries;
			}
			set
			{
				_largeReportMaxRetries=value;
			}
		}

		public int XMLSoapTimeout
		{
			get
			{
				return _XMLSoapTimeout;
			}
			set
			{
				_XMLSoapTimeout=value;
			}
		}

		public string ExceptionDownloadStreamURL
		{
			get
			{
				return _exceptionDownloadStreamURL;
			}
			set
			{
				_exceptionDownloadStreamURL=value;
			}
		}

		public string ExceptionDownloadFullStreamURL
		{	
			get
			{
				return _exceptionDownloadFullStreamURL;
			}
			set
			{
				_exceptionDownloadFullStreamURL=value;
			}
		}

		public string ExpHoldingsURL
		{
			get
			{
				return _expHoldingsURL;
			}
			set
			{
				_expHoldingsURL=value;
			}
		}

		public string UploadURL
		{
			get
			{
				return _uploadURL;
			}
			set
			{
				_uploadURL=value;
			}
		}

		/// <summary>
		/// Returns the whole comma-separated pair of hosts; splitting it is not done here.
		/// </summary>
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

		/// <summary>
		/// Starts at 1500 and accepts any int; nothing here stops 0 or a negative value.
		/// </summary>
		public int UploadBatchSize
		{
			get
			{
				return _uploadBatchSize;
			}
			set
			{
				_uploadBatchSize=value;
			}
		}


		
		
		
		
		
		
	}
}
