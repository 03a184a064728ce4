/*
 * Keeps a kill's bodies in memory as one typed table, Upload, inside a DataSet named Bodies. The
 * table's constructor makes a string column for each name in ColumnNames, makes IndexKey a
 * non-null primary key, and adds a computed integer column, BodyNumberSort, for numeric ordering.
 * The overrides make the table create UploadRow objects, so NewUploadRow and the indexer can cast
 * safely, and Clone or Copy return the same typed table. UploadRow reads and writes each column by
 * name through the table that built it, and a null value reads as an empty string.
 */
namespace NLISConnect.Data {
    
    
    /// <summary>
    ///Represents a strongly typed in-memory cache of data.
    ///</summary>
    [global::System.Serializable()]
    [global::System.ComponentModel.DesignerCategoryAttribute("code")]
    [global::System.Xml.Serialization.XmlRootAttribute("Bodies")]
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "4.0.0.0")]
    public partial class Bodies : global::System.Data.DataSet {
        
        /// <summary>
        /// The set's only table. It is created once in the constructor, and Upload returns this
        /// same instance on every call.
        /// </summary>
        private UploadDataTable tableUpload;
        
        /// <summary>
        /// DataSetName matches the XmlRoot name above, so XML written from the set has Bodies as
        /// its root element.
        /// </summary>
        public Bodies() {
            this.DataSetName = "Bodies";
            this.tableUpload = new UploadDataTable();
            this.Tables.Add(this.tableUpload);
        }
        
        public UploadDataTable Upload {
            get { return this.tableUpload; }
        }
        
        /// <summary>
        ///The kill: one row a body. BodyNumberSort is the body number as a number, for sorting.
        ///</summary>
        [global::System.Serializable()]
        public partial class UploadDataTable : global::System.Data.TypedTableBase<UploadRow> {
            
            /// <summary>The columns of table Upload, in table order.</summary>
            public static readonly string[] ColumnNames = new string[] {
                "IndexKey",
                "Species",
                "PIC",
                "ProcChain",
                "RFIdentity",
                "NLISIdentity",
                "MgmntTag",
                "KillDate",
                "KillTime",
                "BodyNumber",
                "CarcHSCWLeft",
                "CarcBruiseLeft",
                "CarcCategoryLeft",
                "CarcCategoryRight",
                "CarcCondemnLeft",
                "CarcCondAreaLeft",
                "CarcDamageLeft",
                "CarcGradeLeft",
                "CarcHSCWRight",
                "CarcBruiseRight",
                "CarcCondemnRight",
                "CarcCondAreaRight",
                "CarcDamageRight",
                "CarcGradeRight",
                "LiveWeight",
                "LiveWeightQual",
                "CarcSex",
                "CarcDent",
                "CarcMsclScore",
                "MsclScoreQual",
                "FatMM",
                "FatScore",
                "FatScoreQual",
                "QualFatSite",
                "LotNumber",
                "Hold",
                "TargetMarket",
                "ValClient",
                "ValServer",
                "ValErrorsPresent",
                "ValWarningsPresent",
                "Exceptions",
                "NVD",
                "UploadFlag",
                "UploadDate",
                "UploadID",
                "Operator",
                "ButtShape"};
            
            /// <summary>
            /// Each of the 48 names becomes a string column in array order, so column 0 is IndexKey
            /// and column 47 is ButtShape. Reordering ColumnNames changes the index of each column
            /// for any code that reads columns by position. MappingType.Element makes each column a
            /// child element in XML.
            /// </summary>
            public UploadDataTable() {
                this.TableName = "Upload";
                foreach (string name in ColumnNames) {
                    this.Columns.Add(new global::System.Data.DataColumn(name, typeof(string), null, global::System.Data.MappingType.Element));
                }
                // IndexKey is the only column that may not be null. Because it is also the primary
                // key, it must be unique. A row with no IndexKey, or with one already in the
                // table, throws when it is added, not when it is created.
                this.Columns["IndexKey"].AllowDBNull = false;
                this.PrimaryKey = new global::System.Data.DataColumn[] { this.Columns["IndexKey"] };
                // This column is added after the primary key, so it is column 48, after every name
                // in ColumnNames. It is computed and read-only: a null or empty BodyNumber gives
                // 0, and any other text is converted to an integer. BodyNumber must therefore hold
                // integer text or be empty. Sorting on this column puts 9 before 10 and treats
                // 0123 as 123, while sorting the string BodyNumber puts "10" before "9".
                this.Columns.Add("BodyNumberSort", typeof(int), "IIF(ISNULL(BodyNumber, '') = '', 0, Convert(BodyNumber, 'System.Int32'))");
            }
            
            /// <summary>
            /// Rows.Count also counts rows marked deleted until their changes are accepted, so
            /// Count can be larger than the number of rows a bound grid shows.
            /// </summary>
            public int Count {
                get { return this.Rows.Count; }
            }
            
            /// <summary>
            /// The index runs from 0 to Count-1, and an index outside that range throws. The cast
            /// works because NewRowFromBuilder makes every row of this table an UploadRow.
            /// </summary>
            public UploadRow this[int index] {
                get { return ((UploadRow)(this.Rows[index])); }
            }
            
            /// <summary>
            /// The new row is detached and every column is null. It joins the table only through
            /// AddUploadRow, and IndexKey must be set before that call.
            /// </summary>
            public UploadRow NewUploadRow() {
                return ((UploadRow)(this.NewRow()));
            }
            
            /// <summary>
            /// The IndexKey null and uniqueness checks run here. The row must come from
            /// NewUploadRow of this same table, because a row that belongs to another table cannot
            /// be added.
            /// </summary>
            public void AddUploadRow(UploadRow row) {
                this.Rows.Add(row);
            }
            
            /// <summary>
            /// Rows.Remove takes the row out at once instead of marking it deleted, so no deletion
            /// remains for a data adapter to send.
            /// </summary>
            public void RemoveUploadRow(UploadRow row) {
                this.Rows.Remove(row);
            }
            
            /// <summary>
            /// Clone and Copy call this method, so the copy is an UploadDataTable rather than a
            /// plain DataTable.
            /// </summary>
            protected override global::System.Data.DataTable CreateInstance() {
                return new UploadDataTable();
            }
            
            /// <summary>
            /// Every row the table creates passes through here, which makes the casts in
            /// NewUploadRow and the indexer hold.
            /// </summary>
            protected override global::System.Data.DataRow NewRowFromBuilder(global::System.Data.DataRowBuilder builder) {
                return new UploadRow(builder);
            }
            
            /// <summary>
            /// This tells the base class which row type the table holds, and it matches
            /// NewRowFromBuilder.
            /// </summary>
            protected override global::System.Type GetRowType() {
                return typeof(UploadRow);
            }
        }
        
        /// <summary>
        ///Represents strongly named DataRow class; a null column reads as "".
        ///</summary>
        public partial class UploadRow : global::System.Data.DataRow {
            
            /// <summary>
            /// The owning table, cast once in the constructor so that each property below can reach
            /// its column without casting again.
            /// </summary>
            private UploadDataTable tableUpload;
            
            internal UploadRow(global::System.Data.DataRowBuilder rb) : 
                    base(rb) {
                this.tableUpload = ((UploadDataTable)(this.Table));
            }
            
            public string IndexKey {
                // Every property below follows this pattern. The column is looked up by name on
                // each access, and a DBNull value read "as string" gives null, which is returned
                // as an empty string. A name that matches no column makes the lookup return null,
                // and then the access throws.
                get { return this[this.tableUpload.Columns["IndexKey"]] as string ?? ""; }
                set { this[this.tableUpload.Columns["IndexKey"]] = value; }
            }

            public string Species {
                // An empty string read back cannot be told apart from a null value. Only ValClient
                // and ValServer have null checks, further down.
                get { return this[this.tableUpload.Columns["Species"]] as string ?? ""; }
                set { this[this.tableUpload.Columns["Species"]] = value; }
            }

            public string PIC {
                get { return this[this.tableUpload.Columns["PIC"]] as string ?? ""; }
                set { this[this.tableUpload.Columns["PIC"]] = value; }
            }

            public string ProcChain {
                get { return this[this.tableUpload.Columns["ProcChain"]] as string ?? ""; }
                set { this[this.tableUpload.Columns["ProcChain"]] = value; }
            }

            public string RFIdentity {
                get { return this[this.tableUpload.Columns["RFIdentity"]] as string ?? ""; }
                set { this[this.tableUpload.Columns["RFIdentity"]] = value; }
            }

            public string NLISIdentity {
                get { return this[this.tableUpload.Columns["NLISIdentity"]] as string ?? ""; }
                set { this[this.tableUpload.Columns["NLISIdentity"]] = value; }
            }

            public string MgmntTag {
                get { return this[this.tableUpload.Columns["MgmntTag"]] as string ?? ""; }
                set { this[this.tableUpload.Columns["MgmntTag"]] = value; }
            }

            public string KillDate {
                get { return this[this.tableUpload.Columns["KillDate"]] as string ?? ""; }
                set { this[this.tableUpload.Columns["KillDate"]] = value; }
            }

            public string KillTime {
                get { return this[this.tableUpload.Columns["KillTime"]] as string ?? ""; }
                set { this[this.tableUpload.Columns["KillTime"]] = value; }
            }

            /// <summary>
            /// BodyNumberSort is computed from this value. Setting text that is not an integer,
            /// such as 12A, makes that conversion fail when the expression is evaluated.
            /// </summary>
            public string BodyNumber {
                get { return this[this.tableUpload.Columns["BodyNumber"]] as string ?? ""; }
                set { this[this.tableUpload.Columns["BodyNumber"]] = value; }
            }

            /// <summary>
            /// The carcass columns come in Left and Right pairs of separate strings. Writing one
            /// side leaves the other side unchanged.
            /// </summary>
            public string CarcHSCWLeft {
                get { return this[this.tableUpload.Columns["CarcHSCWLeft"]] as string ?? ""; }
                set { this[this.tableUpload.Columns["CarcHSCWLeft"]] = value; }
            }

            public string CarcBruiseLeft {
                get { return this[this.tableUpload.Columns["CarcBruiseLeft"]] as string ?? ""; }
                set { this[this.tableUpload.Columns["CarcBruiseLeft"]] = value; }
            }

            public string CarcCategoryLeft {
                get { return this[this.tableUpload.Columns["CarcCategoryLeft"]] as string ?? ""; }
                set { this[this.tableUpload.Columns["CarcCategoryLeft"]] = value; }
            }

            /// <summary>
            /// In ColumnNames, CarcCategoryRight comes straight after CarcCategoryLeft at index 13,
            /// ahead of the other Right columns. Code that reads by position must not assume all
            /// Left columns come first.
            /// </summary>
            public string CarcCategoryRight {
                get { return this[this.tableUpload.Columns["CarcCategoryRight"]] as string ?? ""; }
                set { this[this.tableUpload.Columns["CarcCategoryRight"]] = value; }
            }

            public string CarcCondemnLeft {
                get { return this[this.tableUpload.Columns["CarcCondemnLeft"]] as string ?? ""; }
                set { this[this.tableUpload.Columns["CarcCondemnLeft"]] = value; }
            }

            public string CarcCondAreaLeft {
                get { return this[this.tableUpload.Columns["CarcCondAreaLeft"]] as string ?? ""; }
                set { this[this.tableUpload.Columns["CarcCondAreaLeft"]] = value; }
            }

            public string CarcDamageLeft {
                get { return this[this.tableUpload.Columns["CarcDamageLeft"]] as string ?? ""; }
                set { this[this.tableUpload.Columns["CarcDamageLeft"]] = value; }
            }

            public string CarcGradeLeft {
                get { return this[this.tableUpload.Columns["CarcGradeLeft"]] as string ?? ""; }
                set { this[this.tableUpload.Columns["CarcGradeLeft"]] = value; }
            }

            public string CarcHSCWRight {
                get { return this[this.tableUpload.Columns["CarcHSCWRight"]] as string ?? ""; }
                set { this[this.tableUpload.Columns["CarcHSCWRight"]] = value; }
            }

            public string CarcBruiseRight {
                get { return this[this.tableUpload.Columns["CarcBruiseRight"]] as string ?? ""; }
                set { this[this.tableUpload.Columns["CarcBruiseRight"]] = value; }
            }

            public string CarcCondemnRight {
                get { return this[this.tableUpload.Columns["CarcCondemnRight"]] as string ?? ""; }
                set { this[this.tableUpload.Columns["CarcCondemnRight"]] = value; }
            }

            public string CarcCondAreaRight {
                get { return this[this.tableUpload.Columns["CarcCondAreaRight"]] as string ?? ""; }
                set { this[this.tableUpload.Columns["CarcCondAreaRight"]] = value; }
            }

            public string CarcDamageRight {
                get { return this[this.tableUpload.Columns["CarcDamageRight"]] as string ?? ""; }
                set { this[this.tableUpload.Columns["CarcDamageRight"]] = value; }
            }

            public string CarcGradeRight {
                get { return this[this.tableUpload.Columns["CarcGradeRight"]] as string ?? ""; }
                set { this[this.tableUpload.Columns["CarcGradeRight"]] = value; }
            }

            /// <summary>
            /// This value is stored as text like every column here, so sorting it as a string puts
            /// 1000 before 950. Unlike BodyNumber, it has no computed numeric column.
            /// </summary>
            public string LiveWeight {
                get { return this[this.tableUpload.Columns["LiveWeight"]] as string ?? ""; }
                set { this[this.tableUpload.Columns["LiveWeight"]] = value; }
            }

            public string LiveWeightQual {
                get { return this[this.tableUpload.Columns["LiveWeightQual"]] as string ?? ""; }
                set { this[this.tableUpload.Columns["LiveWeightQual"]] = value; }
            }

            public string CarcSex {
                get { return this[this.tableUpload.Columns["CarcSex"]] as string ?? ""; }
                set { this[this.tableUpload.Columns["CarcSex"]] = value; }
            }

            public string CarcDent {
                get { return this[this.tableUpload.Columns["CarcDent"]] as string ?? ""; }
                set { this[this.tableUpload.Columns["CarcDent"]] = value; }
            }

            public string CarcMsclScore {
                get { return this[this.tableUpload.Columns["CarcMsclScore"]] as string ?? ""; }
                set { this[this.tableUpload.Columns["CarcMsclScore"]] = value; }
            }

            public string MsclScoreQual {
                get { return this[this.tableUpload.Columns["MsclScoreQual"]] as string ?? ""; }
                set { this[this.tableUpload.Columns["MsclScoreQual"]] = value; }
            }

            public string FatMM {
                get { return this[this.tableUpload.Columns["FatMM"]] as string ?? ""; }
                set { this[this.tableUpload.Columns["FatMM"]] = value; }
            }

            public string FatScore {
                get { return this[this.tableUpload.Columns["FatScore"]] as string ?? ""; }
                set { this[this.tableUpload.Columns["FatScore"]] = value; }
            }

            public string FatScoreQual {
                get { return this[this.tableUpload.Columns["FatScoreQual"]] as string ?? ""; }
                set { this[this.tableUpload.Columns["FatScoreQual"]] = value; }
            }

            public string QualFatSite {
                get { return this[this.tableUpload.Columns["QualFatSite"]] as string ?? ""; }
                set { this[this.tableUpload.Columns["QualFatSite"]] = value; }
            }

            public string LotNumber {
                get { return this[this.tableUpload.Columns["LotNumber"]] as string ?? ""; }
                set { this[this.tableUpload.Columns["LotNumber"]] = value; }
            }

            public string Hold {
                get { return this[this.tableUpload.Columns["Hold"]] as string ?? ""; }
                set { this[this.tableUpload.Columns["Hold"]] = value; }
            }

            public string TargetMarket {
                get { return this[this.tableUpload.Columns["TargetMarket"]] as string ?? ""; }
                set { this[this.tableUpload.Columns["TargetMarket"]] = value; }
            }

            /// <summary>
            /// The getter returns an empty string for both a null and an empty value.
            /// IsValClientNull below tells the two apart.
            /// </summary>
            public string ValClient {
                get { return this[this.tableUpload.Columns["ValClient"]] as string ?? ""; }
                set { this[this.tableUpload.Columns["ValClient"]] = value; }
            }

            public string ValServer {
                get { return this[this.tableUpload.Columns["ValServer"]] as string ?? ""; }
                set { this[this.tableUpload.Columns["ValServer"]] = value; }
            }

            public string ValErrorsPresent {
                get { return this[this.tableUpload.Columns["ValErrorsPresent"]] as string ?? ""; }
                set { this[this.tableUpload.Columns["ValErrorsPresent"]] = value; }
            }

            public string ValWarningsPresent {
                get { return this[this.tableUpload.Columns["ValWarningsPresent"]] as string ?? ""; }
                set { this[this.tableUpload.Columns["ValWarningsPresent"]] = value; }
            }

            public string Exceptions {
                get { return this[this.tableUpload.Columns["Exceptions"]] as string ?? ""; }
                set { this[this.tableUpload.Columns["Exceptions"]] = value; }
            }

            public string NVD {
                get { return this[this.tableUpload.Columns["NVD"]] as string ?? ""; }
                set { this[this.tableUpload.Columns["NVD"]] = value; }
            }

            public string UploadFlag {
                get { return this[this.tableUpload.Columns["UploadFlag"]] as string ?? ""; }
                set { this[this.tableUpload.Columns["UploadFlag"]] = value; }
            }

            public string UploadDate {
                get { return this[this.tableUpload.Columns["UploadDate"]] as string ?? ""; }
                set { this[this.tableUpload.Columns["UploadDate"]] = value; }
            }

            public string UploadID {
                get { return this[this.tableUpload.Columns["UploadID"]] as string ?? ""; }
                set { this[this.tableUpload.Columns["UploadID"]] = value; }
            }

            public string Operator {
                get { return this[this.tableUpload.Columns["Operator"]] as string ?? ""; }
                set { this[this.tableUpload.Columns["Operator"]] = value; }
            }

            /// <summary>
            /// ButtShape is the last name in ColumnNames, at index 47. BodyNumberSort follows it at
            /// 48.
            /// </summary>
            public string ButtShape {
                get { return this[this.tableUpload.Columns["ButtShape"]] as string ?? ""; }
                set { this[this.tableUpload.Columns["ButtShape"]] = value; }
            }

            /// <summary>
            /// Because the ValClient getter turns null into an empty string, this is the only way
            /// to tell a value that was never written from an empty one.
            /// </summary>
            public bool IsValClientNull() {
                return this.IsNull(this.tableUpload.Columns["ValClient"]);
            }
            
            /// <summary>
            /// Same check as IsValClientNull, for the ValServer column.
            /// </summary>
            public bool IsValServerNull() {
                return this.IsNull(this.tableUpload.Columns["ValServer"]);
            }
        }
    }
}
