namespace NLISConnect
{ 
    partial class KillEntryDlg
     {
         private readonly NLISConnect.HoldingsManager _holdingsManager = new NLISConnect.HoldingsManager();
         private readonly NLISConnect.UserSettings _settings = NLISConnect.UserSettings.Instance;
         private readonly NLISConnect.KillManager _killManager = new NLISConnect.KillManager();

         private readonly bool _duplicatePICs;
         private readonly bool _useWeights;
         private readonly NLISConnect.ValidationProfile _valProfile;
         private readonly NLISConnect.Validator _validator;
         private System.Threading.ManualResetEvent _evtTaskGo;
         private System.Threading.ManualResetEvent _evtTaskPausable;
         private bool _isScannedRFID;
         private int _nextBody;
         private System.Threading.ManualResetEvent _quit;
         private bool _scannerOK;
         private System.Threading.Thread _scannerThread;
         private bool _searchMode;
         private bool _searchModeStore;
         private bool _showNotificationsMode;
         private bool _startInshowNotificationsMode;
         private bool _taskAbort;

             //Edit One or more bodies
         private System.Collections.Generic.List<System.Windows.Forms.Control> commonControls;
         //The only controls valid in Search
         private System.Collections.Generic.List<System.Windows.Forms.Control> searchControls;
         //All controls
         private System.Collections.Generic.List<System.Windows.Forms.Control> allControls;

         private System.Collections.Generic.Dictionary<string, System.Windows.Forms.Control> bindings;

         private System.Collections.Generic.Dictionary<string, string> keyFilterRegex;

      
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        #region Windows Form Designer generated code

        System.Windows.Forms.TextBox tbNVD;
        System.Windows.Forms.Label label9;
        System.Windows.Forms.TextBox tbUploadFlag;
        System.Windows.Forms.Label label5;
        System.Windows.Forms.Label label4;
        System.Windows.Forms.Label label3;
        System.Windows.Forms.Label label1;
        System.Windows.Forms.Label lbKillDate2;
        System.Windows.Forms.DateTimePicker dtpKillDate;
        System.Windows.Forms.Label lbSent;
        System.Windows.Forms.GroupBox gbKillDetails;
        System.Windows.Forms.TextBox tbPIC;
        System.Windows.Forms.TextBox tbNLISIdentity;
        System.Windows.Forms.TextBox tbRFIdentity;
        System.Windows.Forms.TextBox tbBodyNumber;
        System.Windows.Forms.Label lBodiesSoFar;
        System.Windows.Forms.Label label12;
        System.Windows.Forms.Label label11;
        System.Windows.Forms.Label lLastBody;
        System.Windows.Forms.Label lbHoldingsInfo;
        System.Windows.Forms.GroupBox gbSummary;
        System.Windows.Forms.GroupBox gbWeights;
        System.Windows.Forms.TextBox tbMgmntTag;
        System.Windows.Forms.Label label2;
        System.Windows.Forms.Label label7;
        System.Windows.Forms.Label lblWeight;
        System.Windows.Forms.TextBox tbCarcHSCWRight;
        System.Windows.Forms.TextBox tbCarcHSCWLeft;
        CodeVendor.Controls.Grouper grp;
        private System.Windows.Forms.Panel panel1;
        private VistaButton.VistaButton vbShowNotifications;
        private VistaButton.VistaButton vbCancel;
        private VistaButton.VistaButton vbDo;
        private VistaButton.VistaButton vbValidate;
        private VistaButton.VistaButton vbScanner;
        private System.Windows.Forms.ContextMenuStrip cmMenu;
        private System.Windows.Forms.ToolTip tt;
        private VistaButton.VistaButton vbDelete;
        private System.Windows.Forms.PictureBox pbEU;
        private System.Windows.Forms.TextBox tbHold;
        private System.Windows.Forms.Label lbHold;
        private System.Windows.Forms.ToolStripMenuItem tsCopy;
        private System.Windows.Forms.GroupBox gbExtendedKill;
        private System.Windows.Forms.TextBox tbCarcSex;
        private System.Windows.Forms.Label label13;
        private System.Windows.Forms.Label label8;
        private System.Windows.Forms.TextBox tbCarcDent;
        private System.Windows.Forms.TextBox tbMsclScoreQual;
        private System.Windows.Forms.Label label15;
        private System.Windows.Forms.TextBox tbCarcMsclScore;
        private System.Windows.Forms.TextBox tbLiveWeightQual;
        private System.Windows.Forms.Label label17;
        private System.Windows.Forms.TextBox tbLiveWeight;
        private System.Windows.Forms.Label label19;
        private System.Windows.Forms.TextBox tbFatMM;
        private System.Windows.Forms.TextBox tbFatScoreQual;
        private System.Windows.Forms.Label label20;
        private System.Windows.Forms.TextBox tbFatScore;
        private System.Windows.Forms.GroupBox groupBox1;
        private System.Windows.Forms.Label label16;
        private System.Windows.Forms.TextBox tbCarcBruiseLeft;
        private System.Windows.Forms.Label label22;
        private System.Windows.Forms.TextBox tbCarcGradeLeft;
        private System.Windows.Forms.Label label21;
        private System.Windows.Forms.TextBox tbCarcDamageLeft;
        private System.Windows.Forms.Label label18;
        private System.Windows.Forms.TextBox tbCarcCondemnLeft;
        private System.Windows.Forms.GroupBox groupBox2;
        private System.Windows.Forms.Label label25;
        private System.Windows.Forms.TextBox tbCarcCondAreaRight;
        private System.Windows.Forms.Label label27;
        private System.Windows.Forms.TextBox tbCarcGradeRight;
        private System.Windows.Forms.Label label28;
        private System.Windows.Forms.TextBox tbCarcDamageRight;
        private System.Windows.Forms.Label label29;
        private System.Windows.Forms.TextBox tbCarcCondemnRight;
        private System.Windows.Forms.Label label30;
        private System.Windows.Forms.TextBox tbCarcBruiseRight;
        private System.Windows.Forms.Label label24;
        private System.Windows.Forms.TextBox tbCarcCondAreaLeft;
        private System.Windows.Forms.Label label31;
        private System.Windows.Forms.TextBox tbQualFatSite;
        private System.Windows.Forms.Label lbUploadID;
        private System.Windows.Forms.Label label10;
        private System.Windows.Forms.TextBox tbSpecies;
        private System.Windows.Forms.Timer ShowNotificationsTimer;
        private System.Windows.Forms.Label label14;
        private System.Windows.Forms.TextBox tbTargetMarket;
        private System.Windows.Forms.Panel pnlWeightRight;
        private System.Windows.Forms.TextBox tbButtShape;
        private System.Windows.Forms.Label label23;
        private System.Windows.Forms.Label label6;
        private System.Windows.Forms.TextBox tbOperator;
        private NLISConnect.Data.BodiesTableAdapters.UploadTableAdapter uploadTableAdapter;
        private System.Windows.Forms.BindingSource uploadBindingSource;
        private NLISConnect.Data.Bodies bodies;
        private System.Windows.Forms.DataGridView dgKillData;
        private System.Windows.Forms.DataGridViewTextBoxColumn BodyNumberSortx;
        #endregion
        private VistaButton.VistaButton vbAddBody;
        private  System.Collections.Generic.List<System.Data.DataRow> _selectedRows;
        private VistaButton.VistaButton vbSearch;
        private System.Windows.Forms.DataGridViewTextBoxColumn indexKeyDataGridViewTextBoxColumn;
        private System.Windows.Forms.DataGridViewTextBoxColumn bodyNumberDataGridViewTextBoxColumn;
        private System.Windows.Forms.DataGridViewTextBoxColumn BodyNumberSort;
        private System.Windows.Forms.DataGridViewTextBoxColumn killDateDataGridViewTextBoxColumn;
        private System.Windows.Forms.DataGridViewTextBoxColumn rFIdentityDataGridViewTextBoxColumn;
        private System.Windows.Forms.DataGridViewTextBoxColumn nLISIdentityDataGridViewTextBoxColumn;
        private System.Windows.Forms.DataGridViewTextBoxColumn pICDataGridViewTextBoxColumn;
        private System.Windows.Forms.DataGridViewTextBoxColumn carcHSCWLeftDataGridViewTextBoxColumn;
        private System.Windows.Forms.DataGridViewTextBoxColumn carcHSCWRightDataGridViewTextBoxColumn;
        private System.Windows.Forms.DataGridViewTextBoxColumn exceptionsDataGridViewTextBoxColumn;
        private System.Windows.Forms.DataGridViewCheckBoxColumn uploadFlagDataGridViewTextBoxColumn;
        private System.Windows.Forms.DataGridViewTextBoxColumn nVDDataGridViewTextBoxColumn;
        private System.Windows.Forms.DataGridViewTextBoxColumn mgmntTagDataGridViewTextBoxColumn;
        private System.Windows.Forms.DataGridViewTextBoxColumn holdDataGridViewTextBoxColumn;
        private System.Windows.Forms.DataGridViewTextBoxColumn targetMarketDataGridViewTextBoxColumn;
        private System.Windows.Forms.DataGridViewTextBoxColumn operatorDataGridViewTextBoxColumn;
        private System.Windows.Forms.DataGridViewTextBoxColumn carcSexDataGridViewTextBoxColumn;
        private System.Windows.Forms.DataGridViewTextBoxColumn carcDentDataGridViewTextBoxColumn;
        private System.Windows.Forms.DataGridViewTextBoxColumn speciesDataGridViewTextBoxColumn;
        private System.Windows.Forms.DataGridViewTextBoxColumn liveWeightDataGridViewTextBoxColumn;
        private System.Windows.Forms.DataGridViewTextBoxColumn liveWeightQualDataGridViewTextBoxColumn;
        private System.Windows.Forms.DataGridViewTextBoxColumn carcMsclScoreDataGridViewTextBoxColumn;
        private System.Windows.Forms.DataGridViewTextBoxColumn msclScoreQualDataGridViewTextBoxColumn;
        private System.Windows.Forms.DataGridViewTextBoxColumn procChainDataGridViewTextBoxColumn;
        private System.Windows.Forms.DataGridViewTextBoxColumn fatMMDataGridViewTextBoxColumn;
        private System.Windows.Forms.DataGridViewTextBoxColumn buttShapeDataGridViewTextBoxColumn;
        private System.Windows.Forms.DataGridViewTextBoxColumn fatScoreDataGridViewTextBoxColumn;
        private System.Windows.Forms.DataGridViewTextBoxColumn fatScoreQualDataGridViewTextBoxColumn;
        private System.Windows.Forms.DataGridViewTextBoxColumn killTimeDataGridViewTextBoxColumn;
        private System.Windows.Forms.DataGridViewTextBoxColumn carcBruiseLeftDataGridViewTextBoxColumn;
        private System.Windows.Forms.DataGridViewTextBoxColumn carcBruiseRightDataGridViewTextBoxColumn;
        private System.Windows.Forms.DataGridViewTextBoxColumn qualFatSiteDataGridViewTextBoxColumn;
        private System.Windows.Forms.DataGridViewTextBoxColumn carcCategoryLeftDataGridViewTextBoxColumn;
        private System.Windows.Forms.DataGridViewTextBoxColumn carcCategoryRightDataGridViewTextBoxColumn;
        private System.Windows.Forms.DataGridViewTextBoxColumn carcCondemnLeftDataGridViewTextBoxColumn;
        private System.Windows.Forms.DataGridViewTextBoxColumn carcCondemnRightDataGridViewTextBoxColumn;
        private System.Windows.Forms.DataGridViewTextBoxColumn carcCondAreaLeftDataGridViewTextBoxColumn;
        private System.Windows.Forms.DataGridViewTextBoxColumn carcCondAreaRightDataGridViewTextBoxColumn;
        private System.Windows.Forms.DataGridViewTextBoxColumn carcDamageLeftDataGridViewTextBoxColumn;
        private System.Windows.Forms.DataGridViewTextBoxColumn carcDamageRightDataGridViewTextBoxColumn;
        private System.Windows.Forms.DataGridViewTextBoxColumn carcGradeLeftDataGridViewTextBoxColumn;
        private System.Windows.Forms.DataGridViewTextBoxColumn carcGradeRightDataGridViewTextBoxColumn;
        private System.Windows.Forms.DataGridViewTextBoxColumn lotNumberDataGridViewTextBoxColumn;
        private System.Windows.Forms.DataGridViewTextBoxColumn valClientDataGridViewTextBoxColumn;
        private System.Windows.Forms.DataGridViewTextBoxColumn valServerDataGridViewTextBoxColumn;
        private System.Windows.Forms.DataGridViewTextBoxColumn valErrorsPresentDataGridViewTextBoxColumn;
        private System.Windows.Forms.DataGridViewTextBoxColumn valWarningsPresentDataGridViewTextBoxColumn;
        private System.Windows.Forms.DataGridViewTextBoxColumn uploadDateDataGridViewTextBoxColumn;
        private System.Windows.Forms.DataGridViewTextBoxColumn uploadIDDataGridViewTextBoxColumn;
        private System.Windows.Forms.Label lbNewBody;
    }
}
