/*
 * Inserts one row through the adapter's InsertCommand by binding forty-eight string arguments to
 * the command's parameters by position, turning each null into a database NULL. It then opens the
 * command's connection only if it is not already open, runs the command once, and closes the
 * connection afterwards only if it was closed when the method began. Adapter.InsertCommand must
 * already have a connection and at least forty-eight parameters ordered like the arguments,
 * because this method creates neither and reaches each parameter by index alone. Parameter values
 * stay on the shared command after the call, and the next call overwrites all of them.
 */
namespace NLISConnect.Data.BodiesTableAdapters {
    public partial class UploadTableAdapter : global::System.ComponentModel.Component {

        /// <summary>
        /// Binds every argument, runs the insert and returns the value ExecuteNonQuery reports,
        /// which for an insert is the number of rows affected. The DataObjectMethod attribute with
        /// true marks this as the default Insert method for design-time data binding.
        /// DebuggerNonUserCode makes the debugger step over the body. It is virtual, so a subclass
        /// can replace the binding or execution while keeping the signature.
        /// </summary>
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "4.0.0.0")]
        [global::System.ComponentModel.DataObjectMethodAttribute(global::System.ComponentModel.DataObjectMethodType.Insert, true)]
        [global::System.ComponentModel.Design.HelpKeywordAttribute("vs.data.TableAdapter")]
        public virtual int Insert(string IndexKey, string Species, string PIC, string ProcChain, string RFIdentity, string NLISIdentity, string MgmntTag, string KillDate, string KillTime, string BodyNumber, string CarcHSCWLeft, string CarcBruiseLeft, string CarcCategoryLeft, string CarcCategoryRight, string CarcCondemnLeft, string CarcCondAreaLeft, string CarcDamageLeft, string CarcGradeLeft, string CarcHSCWRight, string CarcBruiseRight, string CarcCondemnRight, string CarcCondAreaRight, string CarcDamageRight, string CarcGradeRight, string LiveWeight, string LiveWeightQual, string CarcSex, string CarcDent, string CarcMsclScore, string MsclScoreQual, string FatMM, string FatScore, string FatScoreQual, string QualFatSite, string LotNumber, string Hold, string TargetMarket, string ValClient, string ValServer, string ValErrorsPresent, string ValWarningsPresent, string Exceptions, string NVD, string UploadFlag, string UploadDate, string UploadID, string Operator, string ButtShape) {
            // Each argument is matched to a parameter by index, not by name, so the argument order
            // and the command's parameter order must agree: IndexKey goes to index 0 and ButtShape
            // to index 47. In ADO.NET a parameter whose Value is C# null counts as not supplied,
            // so DBNull.Value is assigned to send an actual NULL.
            if ((IndexKey == null)) {
                this.Adapter.InsertCommand.Parameters[0].Value = global::System.DBNull.Value;
            }
            else {
                // The cast to string changes nothing because the argument is already a string. An
                // empty string is not null, so it is stored as an empty string rather than as
                // NULL.
                this.Adapter.InsertCommand.Parameters[0].Value = ((string)(IndexKey));
            }
            if ((Species == null)) {
                this.Adapter.InsertCommand.Parameters[1].Value = global::System.DBNull.Value;
            }
            else {
                this.Adapter.InsertCommand.Parameters[1].Value = ((string)(Species));
            }
            if ((PIC == null)) {
                this.Adapter.InsertCommand.Parameters[2].Value = global::System.DBNull.Value;
            }
            else {
                this.Adapter.InsertCommand.Parameters[2].Value = ((string)(PIC));
            }
            if ((ProcChain == null)) {
                this.Adapter.InsertCommand.Parameters[3].Value = global::System.DBNull.Value;
            }
            else {
                this.Adapter.InsertCommand.Parameters[3].Value = ((string)(ProcChain));
            }
            if ((RFIdentity == null)) {
                this.Adapter.InsertCommand.Parameters[4].Value = global::System.DBNull.Value;
            }
            else {
                this.Adapter.InsertCommand.Parameters[4].Value = ((string)(RFIdentity));
            }
            if ((NLISIdentity == null)) {
                this.Adapter.InsertCommand.Parameters[5].Value = global::System.DBNull.Value;
            }
            else {
                this.Adapter.InsertCommand.Parameters[5].Value = ((string)(NLISIdentity));
            }
            if ((MgmntTag == null)) {
                this.Adapter.InsertCommand.Parameters[6].Value = global::System.DBNull.Value;
            }
            else {
                this.Adapter.InsertCommand.Parameters[6].Value = ((string)(MgmntTag));
            }
            // Dates and times arrive as text and are bound unchanged, with no parsing or format
            // check here, so whatever string the caller passes is what the command receives.
            if ((KillDate == null)) {
                this.Adapter.InsertCommand.Parameters[7].Value = global::System.DBNull.Value;
            }
            else {
                this.Adapter.InsertCommand.Parameters[7].Value = ((string)(KillDate));
            }
            if ((KillTime == null)) {
                this.Adapter.InsertCommand.Parameters[8].Value = global::System.DBNull.Value;
            }
            else {
                this.Adapter.InsertCommand.Parameters[8].Value = ((string)(KillTime));
            }
            if ((BodyNumber == null)) {
                this.Adapter.InsertCommand.Parameters[9].Value = global::System.DBNull.Value;
            }
            else {
                this.Adapter.InsertCommand.Parameters[9].Value = ((string)(BodyNumber));
            }
            // Weights, scores and measurements are also strings. No numeric conversion or range
            // check happens in this method, so a value such as an empty string or a non-number
            // passes through to the command as given.
            if ((CarcHSCWLeft == null)) {
                this.Adapter.InsertCommand.Parameters[10].Value = global::System.DBNull.Value;
            }
            else {
                this.Adapter.InsertCommand.Parameters[10].Value = ((string)(CarcHSCWLeft));
            }
            if ((CarcBruiseLeft == null)) {
                this.Adapter.InsertCommand.Parameters[11].Value = global::System.DBNull.Value;
            }
            else {
                this.Adapter.InsertCommand.Parameters[11].Value = ((string)(CarcBruiseLeft));
            }
            if ((CarcCategoryLeft == null)) {
                this.Adapter.InsertCommand.Parameters[12].Value = global::System.DBNull.Value;
            }
            else {
                this.Adapter.InsertCommand.Parameters[12].Value = ((string)(CarcCategoryLeft));
            }
            // CarcCategoryRight sits at index 13, between the left-side fields, while the other
            // right-side fields occupy indexes 18 to 23. Positions follow the argument list rather
            // than any left or right grouping, so reordering arguments requires the same change to
            // the parameter collection.
            if ((CarcCategoryRight == null)) {
                this.Adapter.InsertCommand.Parameters[13].Value = global::System.DBNull.Value;
            }
            else {
                this.Adapter.InsertCommand.Parameters[13].Value = ((string)(CarcCategoryRight));
            }
            if ((CarcCondemnLeft == null)) {
                this.Adapter.InsertCommand.Parameters[14].Value = global::System.DBNull.Value;
            }
            else {
                this.Adapter.InsertCommand.Parameters[14].Value = ((string)(CarcCondemnLeft));
            }
            if ((CarcCondAreaLeft == null)) {
                this.Adapter.InsertCommand.Parameters[15].Value = global::System.DBNull.Value;
            }
            else {
                this.Adapter.InsertCommand.Parameters[15].Value = ((string)(CarcCondAreaLeft));
            }
            if ((CarcDamageLeft == null)) {
                this.Adapter.InsertCommand.Parameters[16].Value = global::System.DBNull.Value;
            }
            else {
                this.Adapter.InsertCommand.Parameters[16].Value = ((string)(CarcDamageLeft));
            }
            if ((CarcGradeLeft == null)) {
                this.Adapter.InsertCommand.Parameters[17].Value = global::System.DBNull.Value;
            }
            else {
                this.Adapter.InsertCommand.Parameters[17].Value = ((string)(CarcGradeLeft));
            }
            // This starts the run of right-side values at indexes 18 to 23, which mirrors the
            // left-side run at 10 and 14 to 17 but in its own order.
            if ((CarcHSCWRight == null)) {
                this.Adapter.InsertCommand.Parameters[18].Value = global::System.DBNull.Value;
            }
            else {
                this.Adapter.InsertCommand.Parameters[18].Value = ((string)(CarcHSCWRight));
            }
            if ((CarcBruiseRight == null)) {
                this.Adapter.InsertCommand.Parameters[19].Value = global::System.DBNull.Value;
            }
            else {
                this.Adapter.InsertCommand.Parameters[19].Value = ((string)(CarcBruiseRight));
            }
            if ((CarcCondemnRight == null)) {
                this.Adapter.InsertCommand.Parameters[20].Value = global::System.DBNull.Value;
            }
            else {
                this.Adapter.InsertCommand.Parameters[20].Value = ((string)(CarcCondemnRight));
            }
            if ((CarcCondAreaRight == null)) {
                this.Adapter.InsertCommand.Parameters[21].Value = global::System.DBNull.Value;
            }
            else {
                this.Adapter.InsertCommand.Parameters[21].Value = ((string)(CarcCondAreaRight));
            }
            if ((CarcDamageRight == null)) {
                this.Adapter.InsertCommand.Parameters[22].Value = global::System.DBNull.Value;
            }
            else {
                this.Adapter.InsertCommand.Parameters[22].Value = ((string)(CarcDamageRight));
            }
            if ((CarcGradeRight == null)) {
                this.Adapter.InsertCommand.Parameters[23].Value = global::System.DBNull.Value;
            }
            else {
                this.Adapter.InsertCommand.Parameters[23].Value = ((string)(CarcGradeRight));
            }
            // Live weight and its qualifier take indexes 24 and 25, immediately after the last
            // right-side carcass value at 23.
            if ((LiveWeight == null)) {
                this.Adapter.InsertCommand.Parameters[24].Value = global::System.DBNull.Value;
            }
            else {
                this.Adapter.InsertCommand.Parameters[24].Value = ((string)(LiveWeight));
            }
            if ((LiveWeightQual == null)) {
                this.Adapter.InsertCommand.Parameters[25].Value = global::System.DBNull.Value;
            }
            else {
                this.Adapter.InsertCommand.Parameters[25].Value = ((string)(LiveWeightQual));
            }
            if ((CarcSex == null)) {
                this.Adapter.InsertCommand.Parameters[26].Value = global::System.DBNull.Value;
            }
            else {
                this.Adapter.InsertCommand.Parameters[26].Value = ((string)(CarcSex));
            }
            if ((CarcDent == null)) {
                this.Adapter.InsertCommand.Parameters[27].Value = global::System.DBNull.Value;
            }
            else {
                this.Adapter.InsertCommand.Parameters[27].Value = ((string)(CarcDent));
            }
            if ((CarcMsclScore == null)) {
                this.Adapter.InsertCommand.Parameters[28].Value = global::System.DBNull.Value;
            }
            else {
                this.Adapter.InsertCommand.Parameters[28].Value = ((string)(CarcMsclScore));
            }
            if ((MsclScoreQual == null)) {
                this.Adapter.InsertCommand.Parameters[29].Value = global::System.DBNull.Value;
            }
            else {
                this.Adapter.InsertCommand.Parameters[29].Value = ((string)(MsclScoreQual));
            }
            if ((FatMM == null)) {
                this.Adapter.InsertCommand.Parameters[30].Value = global::System.DBNull.Value;
            }
            else {
                this.Adapter.InsertCommand.Parameters[30].Value = ((string)(FatMM));
            }
            if ((FatScore == null)) {
                this.Adapter.InsertCommand.Parameters[31].Value = global::System.DBNull.Value;
            }
            else {
                this.Adapter.InsertCommand.Parameters[31].Value = ((string)(FatScore));
            }
            if ((FatScoreQual == null)) {
                this.Adapter.InsertCommand.Parameters[32].Value = global::System.DBNull.Value;
            }
            else {
                this.Adapter.InsertCommand.Parameters[32].Value = ((string)(FatScoreQual));
            }
            if ((QualFatSite == null)) {
                this.Adapter.InsertCommand.Parameters[33].Value = global::System.DBNull.Value;
            }
            else {
                this.Adapter.InsertCommand.Parameters[33].Value = ((string)(QualFatSite));
            }
            if ((LotNumber == null)) {
                this.Adapter.InsertCommand.Parameters[34].Value = global::System.DBNull.Value;
            }
            else {
                this.Adapter.InsertCommand.Parameters[34].Value = ((string)(LotNumber));
            }
            if ((Hold == null)) {
                this.Adapter.InsertCommand.Parameters[35].Value = global::System.DBNull.Value;
            }
            else {
                this.Adapter.InsertCommand.Parameters[35].Value = ((string)(Hold));
            }
            if ((TargetMarket == null)) {
                this.Adapter.InsertCommand.Parameters[36].Value = global::System.DBNull.Value;
            }
            else {
                this.Adapter.InsertCommand.Parameters[36].Value = ((string)(TargetMarket));
            }
            // The validation fields, from ValClient at 37 to ValWarningsPresent at 40, are plain
            // strings like the rest. Any flag meaning is left to the caller and the command, and
            // none is checked here.
            if ((ValClient == null)) {
                this.Adapter.InsertCommand.Parameters[37].Value = global::System.DBNull.Value;
            }
            else {
                this.Adapter.InsertCommand.Parameters[37].Value = ((string)(ValClient));
            }
            if ((ValServer == null)) {
                this.Adapter.InsertCommand.Parameters[38].Value = global::System.DBNull.Value;
            }
            else {
                this.Adapter.InsertCommand.Parameters[38].Value = ((string)(ValServer));
            }
            if ((ValErrorsPresent == null)) {
                this.Adapter.InsertCommand.Parameters[39].Value = global::System.DBNull.Value;
            }
            else {
                this.Adapter.InsertCommand.Parameters[39].Value = ((string)(ValErrorsPresent));
            }
            if ((ValWarningsPresent == null)) {
                this.Adapter.InsertCommand.Parameters[40].Value = global::System.DBNull.Value;
            }
            else {
                this.Adapter.InsertCommand.Parameters[40].Value = ((string)(ValWarningsPresent));
            }
            if ((Exceptions == null)) {
                this.Adapter.InsertCommand.Parameters[41].Value = global::System.DBNull.Value;
            }
            else {
                this.Adapter.InsertCommand.Parameters[41].Value = ((string)(Exceptions));
            }
            if ((NVD == null)) {
                this.Adapter.InsertCommand.Parameters[42].Value = global::System.DBNull.Value;
            }
            else {
                this.Adapter.InsertCommand.Parameters[42].Value = ((string)(NVD));
            }
            // Upload flag, date and identifier take indexes 43 to 45. Like the other fields, they
            // are bound exactly as given, and null becomes NULL.
            if ((UploadFlag == null)) {
                this.Adapter.InsertCommand.Parameters[43].Value = global::System.DBNull.Value;
            }
            else {
                this.Adapter.InsertCommand.Parameters[43].Value = ((string)(UploadFlag));
            }
            if ((UploadDate == null)) {
                this.Adapter.InsertCommand.Parameters[44].Value = global::System.DBNull.Value;
            }
            else {
                this.Adapter.InsertCommand.Parameters[44].Value = ((string)(UploadDate));
            }
            if ((UploadID == null)) {
                this.Adapter.InsertCommand.Parameters[45].Value = global::System.DBNull.Value;
            }
            else {
                this.Adapter.InsertCommand.Parameters[45].Value = ((string)(UploadID));
            }
            if ((Operator == null)) {
                this.Adapter.InsertCommand.Parameters[46].Value = global::System.DBNull.Value;
            }
            else {
                this.Adapter.InsertCommand.Parameters[46].Value = ((string)(Operator));
            }
            // ButtShape is the last argument at index 47, so the command needs at least
            // forty-eight parameters. If it has fewer, the indexer throws at the first missing
            // index before any database work. The values already assigned at lower indexes stay on
            // the command.
            if ((ButtShape == null)) {
                this.Adapter.InsertCommand.Parameters[47].Value = global::System.DBNull.Value;
            }
            else {
                this.Adapter.InsertCommand.Parameters[47].Value = ((string)(ButtShape));
            }
            // The state is captured before any Open call so the finally block can tell whether
            // this method or the caller opened the connection.
            global::System.Data.ConnectionState previousConnectionState = this.Adapter.InsertCommand.Connection.State;
            // ConnectionState is a flags enum, so the Open bit is tested with a mask rather than
            // an equality check. For example, Open plus Executing is 1 | 4 = 5, and 5 & 1 = 1, so
            // the connection counts as open and is not reopened.
            if (((this.Adapter.InsertCommand.Connection.State & global::System.Data.ConnectionState.Open) 
                        != global::System.Data.ConnectionState.Open)) {
                // Open is called before the try block, so if opening throws, the finally block
                // never runs and no Close is attempted on a connection that did not open.
                this.Adapter.InsertCommand.Connection.Open();
            }
            // It is declared outside the try block so it can be returned after the finally block
            // has run.
            int returnValue;
            try {
                // The command runs once. Any exception from the database passes on to the caller
                // after the finally block has restored the connection state.
                returnValue = this.Adapter.InsertCommand.ExecuteNonQuery();
            }
            finally {
                // The connection is closed only if it was Closed on entry, which means this method
                // opened it. A caller that opened the connection beforehand, for example to run
                // several inserts on one connection, finds it still open afterwards.
                if ((previousConnectionState == global::System.Data.ConnectionState.Closed)) {
                    this.Adapter.InsertCommand.Connection.Close();
                }
            }
            // The row count is returned exactly as ExecuteNonQuery reported it. The method does no
            // interpretation, so a caller wanting to confirm the insert must check the value
            // itself.
            return returnValue;
        }
    }
}
