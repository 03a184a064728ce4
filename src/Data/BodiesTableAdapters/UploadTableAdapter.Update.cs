/*
 * Runs Adapter.UpdateCommand for one record whose columns all arrive as strings. The caller passes
 * 48 new values and then 48 original values. The new values fill command parameters 0 to 47 and
 * the original IndexKey fills 48. Each of the other 47 originals fills a pair of parameters, a 1/0
 * null flag followed by the value, from 49 to 142. Once all 143 values are set, the method opens
 * the command's connection if needed, runs the command, closes the connection again only if it
 * started closed, and returns ExecuteNonQuery's count.
 */
namespace NLISConnect.Data.BodiesTableAdapters {
    
    
    /// <summary>
    ///Represents the connection and commands used to retrieve and save data.
    ///</summary>
    public partial class UploadTableAdapter : global::System.ComponentModel.Component {
        
            /// <summary>
            /// DebuggerNonUserCode makes the debugger step over this method.
            /// DataObjectMethodAttribute with Update and true marks it as the default update method
            /// that data-source designers offer for this component. The method is virtual, so a
            /// subclass can replace it. The body relies only on the positions of
            /// Adapter.UpdateCommand's parameters, so that collection must hold at least 143
            /// entries. If it holds fewer, the indexer throws at the first missing position and the
            /// command is never executed.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "4.0.0.0")]
            [global::System.ComponentModel.Design.HelpKeywordAttribute("vs.data.TableAdapter")]
            [global::System.ComponentModel.DataObjectMethodAttribute(global::System.ComponentModel.DataObjectMethodType.Update, true)]
            public virtual int Update(
                        string IndexKey, 
                        string Species, 
                        string PIC, 
                        string ProcChain, 
                        string RFIdentity, 
                        string NLISIdentity, 
                        string MgmntTag, 
                        string KillDate, 
                        string KillTime, 
                        string BodyNumber, 
                        string CarcHSCWLeft, 
                        string CarcBruiseLeft, 
                        string CarcCategoryLeft, 
                        string CarcCategoryRight, 
                        string CarcCondemnLeft, 
                        string CarcCondAreaLeft, 
                        string CarcDamageLeft, 
                        string CarcGradeLeft, 
                        string CarcHSCWRight, 
                        string CarcBruiseRight, 
                        string CarcCondemnRight, 
                        string CarcCondAreaRight, 
                        string CarcDamageRight, 
                        string CarcGradeRight, 
                        string LiveWeight, 
                        string LiveWeightQual, 
                        string CarcSex, 
                        string CarcDent, 
                        string CarcMsclScore, 
                        string MsclScoreQual, 
                        string FatMM, 
                        string FatScore, 
                        string FatScoreQual, 
                        string QualFatSite, 
                        string LotNumber, 
                        string Hold, 
                        string TargetMarket, 
                        string ValClient, 
                        string ValServer, 
                        string ValErrorsPresent, 
                        string ValWarningsPresent, 
                        string Exceptions, 
                        string NVD, 
                        string UploadFlag, 
                        string UploadDate, 
                        string UploadID, 
                        string Operator, 
                        string ButtShape, 
                        string Original_IndexKey, 
                        string Original_Species, 
                        string Original_PIC, 
                        string Original_ProcChain, 
                        string Original_RFIdentity, 
                        string Original_NLISIdentity, 
                        string Original_MgmntTag, 
                        string Original_KillDate, 
                        string Original_KillTime, 
                        string Original_BodyNumber, 
                        string Original_CarcHSCWLeft, 
                        string Original_CarcBruiseLeft, 
                        string Original_CarcCategoryLeft, 
                        string Original_CarcCategoryRight, 
                        string Original_CarcCondemnLeft, 
                        string Original_CarcCondAreaLeft, 
                        string Original_CarcDamageLeft, 
                        string Original_CarcGradeLeft, 
                        string Original_CarcHSCWRight, 
                        string Original_CarcBruiseRight, 
                        string Original_CarcCondemnRight, 
                        string Original_CarcCondAreaRight, 
                        string Original_CarcDamageRight, 
                        string Original_CarcGradeRight, 
                        string Original_LiveWeight, 
                        string Original_LiveWeightQual, 
                        string Original_CarcSex, 
                        string Original_CarcDent, 
                        string Original_CarcMsclScore, 
                        string Original_MsclScoreQual, 
                        string Original_FatMM, 
                        string Original_FatScore, 
                        string Original_FatScoreQual, 
                        string Original_QualFatSite, 
                        string Original_LotNumber, 
                        string Original_Hold, 
                        string Original_TargetMarket, 
                        string Original_ValClient, 
                        string Original_ValServer, 
                        string Original_ValErrorsPresent, 
                        string Original_ValWarningsPresent, 
                        string Original_Exceptions, 
                        string Original_NVD, 
                        string Original_UploadFlag, 
                        string Original_UploadDate, 
                        string Original_UploadID, 
                        string Original_Operator, 
                        string Original_ButtShape) {
                // A null argument becomes DBNull.Value. An ADO.NET parameter whose Value is null
                // counts as having no value supplied, while DBNull.Value sends a database NULL. An
                // empty string is not null, so "" goes to the command as an empty string rather
                // than as NULL. The same null check repeats for each of the 48 new values below.
                if ((IndexKey == null)) {
                    // Index 0 is the first parameter of UpdateCommand. Indices are positional, so
                    // the order of the command's Parameters collection must match this method's
                    // argument order exactly. A parameter added or removed anywhere in the command
                    // shifts every later index used below.
                    this.Adapter.UpdateCommand.Parameters[0].Value = ((object)(global::System.DBNull.Value));
                }
                else {
                    // The string goes in unchanged, with no trimming, length check or conversion.
                    // Whatever the caller passes reaches the command exactly as given.
                    this.Adapter.UpdateCommand.Parameters[0].Value = ((object)(IndexKey));
                }
                // Each new value takes the next index in argument order. Species is the second
                // argument, so it lands at index 1, PIC at 2, ProcChain at 3, and so on up to
                // ButtShape at 47.
                if ((Species == null)) {
                    this.Adapter.UpdateCommand.Parameters[1].Value = ((object)(global::System.DBNull.Value));
                }
                else {
                    // Only Value is replaced here. The parameter's name, direction and type stay
                    // as UpdateCommand already holds them, so every call reuses the same parameter
                    // objects with fresh values.
                    this.Adapter.UpdateCommand.Parameters[1].Value = ((object)(Species));
                }
                if ((PIC == null)) {
                    this.Adapter.UpdateCommand.Parameters[2].Value = ((object)(global::System.DBNull.Value));
                }
                else {
                    this.Adapter.UpdateCommand.Parameters[2].Value = ((object)(PIC));
                }
                if ((ProcChain == null)) {
                    this.Adapter.UpdateCommand.Parameters[3].Value = ((object)(global::System.DBNull.Value));
                }
                else {
                    this.Adapter.UpdateCommand.Parameters[3].Value = ((object)(ProcChain));
                }
                if ((RFIdentity == null)) {
                    this.Adapter.UpdateCommand.Parameters[4].Value = ((object)(global::System.DBNull.Value));
                }
                else {
                    this.Adapter.UpdateCommand.Parameters[4].Value = ((object)(RFIdentity));
                }
                // NLISIdentity is the sixth argument, so it takes index 5. As with RFIdentity at
                // 4, the value is sent as text, so a tag number keeps any leading zeros or spacing
                // the caller gives it.
                if ((NLISIdentity == null)) {
                    this.Adapter.UpdateCommand.Parameters[5].Value = ((object)(global::System.DBNull.Value));
                }
                else {
                    this.Adapter.UpdateCommand.Parameters[5].Value = ((object)(NLISIdentity));
                }
                if ((MgmntTag == null)) {
                    this.Adapter.UpdateCommand.Parameters[6].Value = ((object)(global::System.DBNull.Value));
                }
                else {
                    this.Adapter.UpdateCommand.Parameters[6].Value = ((object)(MgmntTag));
                }
                // KillDate (7) and KillTime (8) are text like every other column. Nothing here
                // parses them as a date or time, so a malformed value is only noticed, if at all,
                // when the command runs.
                if ((KillDate == null)) {
                    this.Adapter.UpdateCommand.Parameters[7].Value = ((object)(global::System.DBNull.Value));
                }
                else {
                    this.Adapter.UpdateCommand.Parameters[7].Value = ((object)(KillDate));
                }
                if ((KillTime == null)) {
                    this.Adapter.UpdateCommand.Parameters[8].Value = ((object)(global::System.DBNull.Value));
                }
                else {
                    this.Adapter.UpdateCommand.Parameters[8].Value = ((object)(KillTime));
                }
                // BodyNumber at index 9 is the last of the identifying columns before the carcass
                // measurements start at 10.
                if ((BodyNumber == null)) {
                    this.Adapter.UpdateCommand.Parameters[9].Value = ((object)(global::System.DBNull.Value));
                }
                else {
                    this.Adapter.UpdateCommand.Parameters[9].Value = ((object)(BodyNumber));
                }
                // The carcass columns begin here at index 10. Their indices follow the argument
                // order rather than a left/right grouping, which matters for the next few entries.
                if ((CarcHSCWLeft == null)) {
                    this.Adapter.UpdateCommand.Parameters[10].Value = ((object)(global::System.DBNull.Value));
                }
                else {
                    this.Adapter.UpdateCommand.Parameters[10].Value = ((object)(CarcHSCWLeft));
                }
                if ((CarcBruiseLeft == null)) {
                    this.Adapter.UpdateCommand.Parameters[11].Value = ((object)(global::System.DBNull.Value));
                }
                else {
                    this.Adapter.UpdateCommand.Parameters[11].Value = ((object)(CarcBruiseLeft));
                }
                if ((CarcCategoryLeft == null)) {
                    this.Adapter.UpdateCommand.Parameters[12].Value = ((object)(global::System.DBNull.Value));
                }
                else {
                    this.Adapter.UpdateCommand.Parameters[12].Value = ((object)(CarcCategoryLeft));
                }
                // CarcCategoryRight sits at index 13, between CarcCategoryLeft (12) and
                // CarcCondemnLeft (14), because it is the 14th argument. The remaining right-side
                // columns only start at index 18. Regrouping the arguments by side would need the
                // command's parameters moved in step, or values would land in the wrong columns.
                if ((CarcCategoryRight == null)) {
                    this.Adapter.UpdateCommand.Parameters[13].Value = ((object)(global::System.DBNull.Value));
                }
                else {
                    this.Adapter.UpdateCommand.Parameters[13].Value = ((object)(CarcCategoryRight));
                }
                if ((CarcCondemnLeft == null)) {
                    this.Adapter.UpdateCommand.Parameters[14].Value = ((object)(global::System.DBNull.Value));
                }
                else {
                    this.Adapter.UpdateCommand.Parameters[14].Value = ((object)(CarcCondemnLeft));
                }
                if ((CarcCondAreaLeft == null)) {
                    this.Adapter.UpdateCommand.Parameters[15].Value = ((object)(global::System.DBNull.Value));
                }
                else {
                    this.Adapter.UpdateCommand.Parameters[15].Value = ((object)(CarcCondAreaLeft));
                }
                if ((CarcDamageLeft == null)) {
                    this.Adapter.UpdateCommand.Parameters[16].Value = ((object)(global::System.DBNull.Value));
                }
                else {
                    this.Adapter.UpdateCommand.Parameters[16].Value = ((object)(CarcDamageLeft));
                }
                // CarcGradeLeft at 17 closes the left-side run. That run covers 10 to 17, except
                // for 13, which holds the right-side category.
                if ((CarcGradeLeft == null)) {
                    this.Adapter.UpdateCommand.Parameters[17].Value = ((object)(global::System.DBNull.Value));
                }
                else {
                    this.Adapter.UpdateCommand.Parameters[17].Value = ((object)(CarcGradeLeft));
                }
                // CarcHSCWRight is the 19th argument, so it takes index 18. The right-side run
                // from CarcHSCWRight to CarcGradeRight fills 18 to 23. Each new value takes a
                // single slot with no flag, since flags are used only for original values.
                if ((CarcHSCWRight == null)) {
                    this.Adapter.UpdateCommand.Parameters[18].Value = ((object)(global::System.DBNull.Value));
                }
                else {
                    this.Adapter.UpdateCommand.Parameters[18].Value = ((object)(CarcHSCWRight));
                }
                if ((CarcBruiseRight == null)) {
                    this.Adapter.UpdateCommand.Parameters[19].Value = ((object)(global::System.DBNull.Value));
                }
                else {
                    this.Adapter.UpdateCommand.Parameters[19].Value = ((object)(CarcBruiseRight));
                }
                if ((CarcCondemnRight == null)) {
                    this.Adapter.UpdateCommand.Parameters[20].Value = ((object)(global::System.DBNull.Value));
                }
                else {
                    this.Adapter.UpdateCommand.Parameters[20].Value = ((object)(CarcCondemnRight));
                }
                if ((CarcCondAreaRight == null)) {
                    this.Adapter.UpdateCommand.Parameters[21].Value = ((object)(global::System.DBNull.Value));
                }
                else {
                    this.Adapter.UpdateCommand.Parameters[21].Value = ((object)(CarcCondAreaRight));
                }
                if ((CarcDamageRight == null)) {
                    this.Adapter.UpdateCommand.Parameters[22].Value = ((object)(global::System.DBNull.Value));
                }
                else {
                    this.Adapter.UpdateCommand.Parameters[22].Value = ((object)(CarcDamageRight));
                }
                if ((CarcGradeRight == null)) {
                    this.Adapter.UpdateCommand.Parameters[23].Value = ((object)(global::System.DBNull.Value));
                }
                else {
                    this.Adapter.UpdateCommand.Parameters[23].Value = ((object)(CarcGradeRight));
                }
                // LiveWeight at index 24 is passed as text. A numeric-looking value such as
                // "512.5" is not converted, so the string form the caller builds is exactly what
                // the command receives.
                if ((LiveWeight == null)) {
                    this.Adapter.UpdateCommand.Parameters[24].Value = ((object)(global::System.DBNull.Value));
                }
                else {
                    this.Adapter.UpdateCommand.Parameters[24].Value = ((object)(LiveWeight));
                }
                if ((LiveWeightQual == null)) {
                    this.Adapter.UpdateCommand.Parameters[25].Value = ((object)(global::System.DBNull.Value));
                }
                else {
                    this.Adapter.UpdateCommand.Parameters[25].Value = ((object)(LiveWeightQual));
                }
                // CarcSex (26) and CarcDent (27) go through the same null-to-DBNull check. An
                // empty string still counts as a value here, not as NULL.
                if ((CarcSex == null)) {
                    this.Adapter.UpdateCommand.Parameters[26].Value = ((object)(global::System.DBNull.Value));
                }
                else {
                    this.Adapter.UpdateCommand.Parameters[26].Value = ((object)(CarcSex));
                }
                if ((CarcDent == null)) {
                    this.Adapter.UpdateCommand.Parameters[27].Value = ((object)(global::System.DBNull.Value));
                }
                else {
                    this.Adapter.UpdateCommand.Parameters[27].Value = ((object)(CarcDent));
                }
                if ((CarcMsclScore == null)) {
                    this.Adapter.UpdateCommand.Parameters[28].Value = ((object)(global::System.DBNull.Value));
                }
                else {
                    this.Adapter.UpdateCommand.Parameters[28].Value = ((object)(CarcMsclScore));
                }
                if ((MsclScoreQual == null)) {
                    this.Adapter.UpdateCommand.Parameters[29].Value = ((object)(global::System.DBNull.Value));
                }
                else {
                    this.Adapter.UpdateCommand.Parameters[29].Value = ((object)(MsclScoreQual));
                }
                // FatMM takes index 30 and is text like the rest. Unit and precision are whatever
                // the caller's string carries.
                if ((FatMM == null)) {
                    this.Adapter.UpdateCommand.Parameters[30].Value = ((object)(global::System.DBNull.Value));
                }
                else {
                    this.Adapter.UpdateCommand.Parameters[30].Value = ((object)(FatMM));
                }
                if ((FatScore == null)) {
                    this.Adapter.UpdateCommand.Parameters[31].Value = ((object)(global::System.DBNull.Value));
                }
                else {
                    this.Adapter.UpdateCommand.Parameters[31].Value = ((object)(FatScore));
                }
                if ((FatScoreQual == null)) {
                    this.Adapter.UpdateCommand.Parameters[32].Value = ((object)(global::System.DBNull.Value));
                }
                else {
                    this.Adapter.UpdateCommand.Parameters[32].Value = ((object)(FatScoreQual));
                }
                if ((QualFatSite == null)) {
                    this.Adapter.UpdateCommand.Parameters[33].Value = ((object)(global::System.DBNull.Value));
                }
                else {
                    this.Adapter.UpdateCommand.Parameters[33].Value = ((object)(QualFatSite));
                }
                if ((LotNumber == null)) {
                    this.Adapter.UpdateCommand.Parameters[34].Value = ((object)(global::System.DBNull.Value));
                }
                else {
                    this.Adapter.UpdateCommand.Parameters[34].Value = ((object)(LotNumber));
                }
                if ((Hold == null)) {
                    this.Adapter.UpdateCommand.Parameters[35].Value = ((object)(global::System.DBNull.Value));
                }
                else {
                    this.Adapter.UpdateCommand.Parameters[35].Value = ((object)(Hold));
                }
                if ((TargetMarket == null)) {
                    this.Adapter.UpdateCommand.Parameters[36].Value = ((object)(global::System.DBNull.Value));
                }
                else {
                    this.Adapter.UpdateCommand.Parameters[36].Value = ((object)(TargetMarket));
                }
                // The validation columns ValClient (37) and ValServer (38) follow TargetMarket
                // (36) and are passed through unchanged.
                if ((ValClient == null)) {
                    this.Adapter.UpdateCommand.Parameters[37].Value = ((object)(global::System.DBNull.Value));
                }
                else {
                    this.Adapter.UpdateCommand.Parameters[37].Value = ((object)(ValClient));
                }
                if ((ValServer == null)) {
                    this.Adapter.UpdateCommand.Parameters[38].Value = ((object)(global::System.DBNull.Value));
                }
                else {
                    this.Adapter.UpdateCommand.Parameters[38].Value = ((object)(ValServer));
                }
                // ValErrorsPresent (39) and ValWarningsPresent (40) are strings as well. Whatever
                // representation the caller uses for present or absent is sent without mapping to
                // a boolean.
                if ((ValErrorsPresent == null)) {
                    this.Adapter.UpdateCommand.Parameters[39].Value = ((object)(global::System.DBNull.Value));
                }
                else {
                    this.Adapter.UpdateCommand.Parameters[39].Value = ((object)(ValErrorsPresent));
                }
                if ((ValWarningsPresent == null)) {
                    this.Adapter.UpdateCommand.Parameters[40].Value = ((object)(global::System.DBNull.Value));
                }
                else {
                    this.Adapter.UpdateCommand.Parameters[40].Value = ((object)(ValWarningsPresent));
                }
                if ((Exceptions == null)) {
                    this.Adapter.UpdateCommand.Parameters[41].Value = ((object)(global::System.DBNull.Value));
                }
                else {
                    this.Adapter.UpdateCommand.Parameters[41].Value = ((object)(Exceptions));
                }
                if ((NVD == null)) {
                    this.Adapter.UpdateCommand.Parameters[42].Value = ((object)(global::System.DBNull.Value));
                }
                else {
                    this.Adapter.UpdateCommand.Parameters[42].Value = ((object)(NVD));
                }
                // UploadFlag (43), UploadDate (44) and UploadID (45) are set like any other
                // column. This method does not fill them in itself, so the caller decides their
                // new values.
                if ((UploadFlag == null)) {
                    this.Adapter.UpdateCommand.Parameters[43].Value = ((object)(global::System.DBNull.Value));
                }
                else {
                    this.Adapter.UpdateCommand.Parameters[43].Value = ((object)(UploadFlag));
                }
                if ((UploadDate == null)) {
                    this.Adapter.UpdateCommand.Parameters[44].Value = ((object)(global::System.DBNull.Value));
                }
                else {
                    this.Adapter.UpdateCommand.Parameters[44].Value = ((object)(UploadDate));
                }
                if ((UploadID == null)) {
                    this.Adapter.UpdateCommand.Parameters[45].Value = ((object)(global::System.DBNull.Value));
                }
                else {
                    this.Adapter.UpdateCommand.Parameters[45].Value = ((object)(UploadID));
                }
                // Operator takes index 46, one before the final new value.
                if ((Operator == null)) {
                    this.Adapter.UpdateCommand.Parameters[46].Value = ((object)(global::System.DBNull.Value));
                }
                else {
                    this.Adapter.UpdateCommand.Parameters[46].Value = ((object)(Operator));
                }
                // ButtShape is the 48th and last new value, at index 47. Index 48 starts the
                // original values.
                if ((ButtShape == null)) {
                    this.Adapter.UpdateCommand.Parameters[47].Value = ((object)(global::System.DBNull.Value));
                }
                else {
                    this.Adapter.UpdateCommand.Parameters[47].Value = ((object)(ButtShape));
                }
                // Original_IndexKey is the only original given a single parameter with no null
                // flag. That is why the flag/value pairs that follow start at odd index 49 rather
                // than 48. A null key is still sent as DBNull.Value.
                if ((Original_IndexKey == null)) {
                    this.Adapter.UpdateCommand.Parameters[48].Value = ((object)(global::System.DBNull.Value));
                }
                else {
                    this.Adapter.UpdateCommand.Parameters[48].Value = ((object)(Original_IndexKey));
                }
                // Every other original sends its null state in a flag parameter as well as in the
                // value. Original_Species uses flag 49 and value 50. In general, a column at
                // new-value index n (n ≥ 1) has its original flag at 2n + 47 and its value at 2n +
                // 48; for Species, n = 1 gives 49 and 50.
                if ((Original_Species == null)) {
                    // Flag 1 means the caller passed null for this original, and the value slot
                    // then carries DBNull.Value so the pair agrees. The flag is a boxed int, so
                    // how it is typed on the wire depends on how the command's parameter was
                    // declared.
                    this.Adapter.UpdateCommand.Parameters[49].Value = ((object)(1));
                    this.Adapter.UpdateCommand.Parameters[50].Value = ((object)(global::System.DBNull.Value));
                }
                else {
                    // Flag 0 means an original value is present. This includes an empty string,
                    // which is not null and so gets flag 0 with "" in the value slot.
                    this.Adapter.UpdateCommand.Parameters[49].Value = ((object)(0));
                    this.Adapter.UpdateCommand.Parameters[50].Value = ((object)(Original_Species));
                }
                // Original_PIC has new-value index 2, so by 2n + 47 its flag is 51 and its value
                // 52. New and original values are independent arguments, and nothing here compares
                // them, so passing identical strings for both is accepted.
                if ((Original_PIC == null)) {
                    this.Adapter.UpdateCommand.Parameters[51].Value = ((object)(1));
                    this.Adapter.UpdateCommand.Parameters[52].Value = ((object)(global::System.DBNull.Value));
                }
                else {
                    this.Adapter.UpdateCommand.Parameters[51].Value = ((object)(0));
                    this.Adapter.UpdateCommand.Parameters[52].Value = ((object)(Original_PIC));
                }
                if ((Original_ProcChain == null)) {
                    this.Adapter.UpdateCommand.Parameters[53].Value = ((object)(1));
                    this.Adapter.UpdateCommand.Parameters[54].Value = ((object)(global::System.DBNull.Value));
                }
                else {
                    this.Adapter.UpdateCommand.Parameters[53].Value = ((object)(0));
                    this.Adapter.UpdateCommand.Parameters[54].Value = ((object)(Original_ProcChain));
                }
                if ((Original_RFIdentity == null)) {
                    this.Adapter.UpdateCommand.Parameters[55].Value = ((object)(1));
                    this.Adapter.UpdateCommand.Parameters[56].Value = ((object)(global::System.DBNull.Value));
                }
                else {
                    this.Adapter.UpdateCommand.Parameters[55].Value = ((object)(0));
                    this.Adapter.UpdateCommand.Parameters[56].Value = ((object)(Original_RFIdentity));
                }
                // Original_NLISIdentity: new index 5 gives flag 2·5 + 47 = 57 and value 58.
                if ((Original_NLISIdentity == null)) {
                    this.Adapter.UpdateCommand.Parameters[57].Value = ((object)(1));
                    this.Adapter.UpdateCommand.Parameters[58].Value = ((object)(global::System.DBNull.Value));
                }
                else {
                    this.Adapter.UpdateCommand.Parameters[57].Value = ((object)(0));
                    this.Adapter.UpdateCommand.Parameters[58].Value = ((object)(Original_NLISIdentity));
                }
                if ((Original_MgmntTag == null)) {
                    this.Adapter.UpdateCommand.Parameters[59].Value = ((object)(1));
                    this.Adapter.UpdateCommand.Parameters[60].Value = ((object)(global::System.DBNull.Value));
                }
                else {
                    this.Adapter.UpdateCommand.Parameters[59].Value = ((object)(0));
                    this.Adapter.UpdateCommand.Parameters[60].Value = ((object)(Original_MgmntTag));
                }
                // Original_KillDate: new index 7 gives flag 61 and value 62. The original date is
                // also sent as text, so it is compared in whatever form the caller read it.
                if ((Original_KillDate == null)) {
                    this.Adapter.UpdateCommand.Parameters[61].Value = ((object)(1));
                    this.Adapter.UpdateCommand.Parameters[62].Value = ((object)(global::System.DBNull.Value));
                }
                else {
                    this.Adapter.UpdateCommand.Parameters[61].Value = ((object)(0));
                    this.Adapter.UpdateCommand.Parameters[62].Value = ((object)(Original_KillDate));
                }
                if ((Original_KillTime == null)) {
                    this.Adapter.UpdateCommand.Parameters[63].Value = ((object)(1));
                    this.Adapter.UpdateCommand.Parameters[64].Value = ((object)(global::System.DBNull.Value));
                }
                else {
                    this.Adapter.UpdateCommand.Parameters[63].Value = ((object)(0));
                    this.Adapter.UpdateCommand.Parameters[64].Value = ((object)(Original_KillTime));
                }
                // Original_BodyNumber: new index 9 gives 2·9 + 47 = 65 for the flag and 66 for the
                // value, matching the two assignments in each branch below.
                if ((Original_BodyNumber == null)) {
                    this.Adapter.UpdateCommand.Parameters[65].Value = ((object)(1));
                    this.Adapter.UpdateCommand.Parameters[66].Value = ((object)(global::System.DBNull.Value));
                }
                else {
                    this.Adapter.UpdateCommand.Parameters[65].Value = ((object)(0));
                    this.Adapter.UpdateCommand.Parameters[66].Value = ((object)(Original_BodyNumber));
                }
                // Original_CarcHSCWLeft: new index 10 gives flag 67 and value 68, the first pair
                // of the carcass block.
                if ((Original_CarcHSCWLeft == null)) {
                    this.Adapter.UpdateCommand.Parameters[67].Value = ((object)(1));
                    this.Adapter.UpdateCommand.Parameters[68].Value = ((object)(global::System.DBNull.Value));
                }
                else {
                    this.Adapter.UpdateCommand.Parameters[67].Value = ((object)(0));
                    this.Adapter.UpdateCommand.Parameters[68].Value = ((object)(Original_CarcHSCWLeft));
                }
                if ((Original_CarcBruiseLeft == null)) {
                    this.Adapter.UpdateCommand.Parameters[69].Value = ((object)(1));
                    this.Adapter.UpdateCommand.Parameters[70].Value = ((object)(global::System.DBNull.Value));
                }
                else {
                    this.Adapter.UpdateCommand.Parameters[69].Value = ((object)(0));
                    this.Adapter.UpdateCommand.Parameters[70].Value = ((object)(Original_CarcBruiseLeft));
                }
                if ((Original_CarcCategoryLeft == null)) {
                    this.Adapter.UpdateCommand.Parameters[71].Value = ((object)(1));
                    this.Adapter.UpdateCommand.Parameters[72].Value = ((object)(global::System.DBNull.Value));
                }
                else {
                    this.Adapter.UpdateCommand.Parameters[71].Value = ((object)(0));
                    this.Adapter.UpdateCommand.Parameters[72].Value = ((object)(Original_CarcCategoryLeft));
                }
                // Original_CarcCategoryRight keeps the same out-of-side position as its new value.
                // New index 13 gives flag 73 and value 74. The original block mirrors the
                // new-value order exactly, with each index mapped by the 2n + 47 rule.
                if ((Original_CarcCategoryRight == null)) {
                    this.Adapter.UpdateCommand.Parameters[73].Value = ((object)(1));
                    this.Adapter.UpdateCommand.Parameters[74].Value = ((object)(global::System.DBNull.Value));
                }
                else {
                    this.Adapter.UpdateCommand.Parameters[73].Value = ((object)(0));
                    this.Adapter.UpdateCommand.Parameters[74].Value = ((object)(Original_CarcCategoryRight));
                }
                if ((Original_CarcCondemnLeft == null)) {
                    this.Adapter.UpdateCommand.Parameters[75].Value = ((object)(1));
                    this.Adapter.UpdateCommand.Parameters[76].Value = ((object)(global::System.DBNull.Value));
                }
                else {
                    this.Adapter.UpdateCommand.Parameters[75].Value = ((object)(0));
                    this.Adapter.UpdateCommand.Parameters[76].Value = ((object)(Original_CarcCondemnLeft));
                }
                if ((Original_CarcCondAreaLeft == null)) {
                    this.Adapter.UpdateCommand.Parameters[77].Value = ((object)(1));
                    this.Adapter.UpdateCommand.Parameters[78].Value = ((object)(global::System.DBNull.Value));
                }
                else {
                    this.Adapter.UpdateCommand.Parameters[77].Value = ((object)(0));
                    this.Adapter.UpdateCommand.Parameters[78].Value = ((object)(Original_CarcCondAreaLeft));
                }
                if ((Original_CarcDamageLeft == null)) {
                    this.Adapter.UpdateCommand.Parameters[79].Value = ((object)(1));
                    this.Adapter.UpdateCommand.Parameters[80].Value = ((object)(global::System.DBNull.Value));
                }
                else {
                    this.Adapter.UpdateCommand.Parameters[79].Value = ((object)(0));
                    this.Adapter.UpdateCommand.Parameters[80].Value = ((object)(Original_CarcDamageLeft));
                }
                if ((Original_CarcGradeLeft == null)) {
                    this.Adapter.UpdateCommand.Parameters[81].Value = ((object)(1));
                    this.Adapter.UpdateCommand.Parameters[82].Value = ((object)(global::System.DBNull.Value));
                }
                else {
                    this.Adapter.UpdateCommand.Parameters[81].Value = ((object)(0));
                    this.Adapter.UpdateCommand.Parameters[82].Value = ((object)(Original_CarcGradeLeft));
                }
                // Original_CarcHSCWRight: new index 18 gives flag 83 and value 84, starting the
                // right-side run that ends with CarcGradeRight at 93 and 94.
                if ((Original_CarcHSCWRight == null)) {
                    this.Adapter.UpdateCommand.Parameters[83].Value = ((object)(1));
                    this.Adapter.UpdateCommand.Parameters[84].Value = ((object)(global::System.DBNull.Value));
                }
                else {
                    this.Adapter.UpdateCommand.Parameters[83].Value = ((object)(0));
                    this.Adapter.UpdateCommand.Parameters[84].Value = ((object)(Original_CarcHSCWRight));
                }
                if ((Original_CarcBruiseRight == null)) {
                    this.Adapter.UpdateCommand.Parameters[85].Value = ((object)(1));
                    this.Adapter.UpdateCommand.Parameters[86].Value = ((object)(global::System.DBNull.Value));
                }
                else {
                    this.Adapter.UpdateCommand.Parameters[85].Value = ((object)(0));
                    this.Adapter.UpdateCommand.Parameters[86].Value = ((object)(Original_CarcBruiseRight));
                }
                if ((Original_CarcCondemnRight == null)) {
                    this.Adapter.UpdateCommand.Parameters[87].Value = ((object)(1));
                    this.Adapter.UpdateCommand.Parameters[88].Value = ((object)(global::System.DBNull.Value));
                }
                else {
                    this.Adapter.UpdateCommand.Parameters[87].Value = ((object)(0));
                    this.Adapter.UpdateCommand.Parameters[88].Value = ((object)(Original_CarcCondemnRight));
                }
                if ((Original_CarcCondAreaRight == null)) {
                    this.Adapter.UpdateCommand.Parameters[89].Value = ((object)(1));
                    this.Adapter.UpdateCommand.Parameters[90].Value = ((object)(global::System.DBNull.Value));
                }
                else {
                    this.Adapter.UpdateCommand.Parameters[89].Value = ((object)(0));
                    this.Adapter.UpdateCommand.Parameters[90].Value = ((object)(Original_CarcCondAreaRight));
                }
                if ((Original_CarcDamageRight == null)) {
                    this.Adapter.UpdateCommand.Parameters[91].Value = ((object)(1));
                    this.Adapter.UpdateCommand.Parameters[92].Value = ((object)(global::System.DBNull.Value));
                }
                else {
                    this.Adapter.UpdateCommand.Parameters[91].Value = ((object)(0));
                    this.Adapter.UpdateCommand.Parameters[92].Value = ((object)(Original_CarcDamageRight));
                }
                if ((Original_CarcGradeRight == null)) {
                    this.Adapter.UpdateCommand.Parameters[93].Value = ((object)(1));
                    this.Adapter.UpdateCommand.Parameters[94].Value = ((object)(global::System.DBNull.Value));
                }
                else {
                    this.Adapter.UpdateCommand.Parameters[93].Value = ((object)(0));
                    this.Adapter.UpdateCommand.Parameters[94].Value = ((object)(Original_CarcGradeRight));
                }
                // Original_LiveWeight: new index 24 gives flag 2·24 + 47 = 95 and value 96.
                if ((Original_LiveWeight == null)) {
                    this.Adapter.UpdateCommand.Parameters[95].Value = ((object)(1));
                    this.Adapter.UpdateCommand.Parameters[96].Value = ((object)(global::System.DBNull.Value));
                }
                else {
                    this.Adapter.UpdateCommand.Parameters[95].Value = ((object)(0));
                    this.Adapter.UpdateCommand.Parameters[96].Value = ((object)(Original_LiveWeight));
                }
                // Original_LiveWeightQual: new index 25 gives flag 97 and value 98.
                if ((Original_LiveWeightQual == null)) {
                    this.Adapter.UpdateCommand.Parameters[97].Value = ((object)(1));
                    this.Adapter.UpdateCommand.Parameters[98].Value = ((object)(global::System.DBNull.Value));
                }
                else {
                    this.Adapter.UpdateCommand.Parameters[97].Value = ((object)(0));
                    this.Adapter.UpdateCommand.Parameters[98].Value = ((object)(Original_LiveWeightQual));
                }
                // Original_CarcSex: new index 26 gives flag 99 and value 100. From here the
                // indices have three digits, but the pairing rule is unchanged.
                if ((Original_CarcSex == null)) {
                    this.Adapter.UpdateCommand.Parameters[99].Value = ((object)(1));
                    this.Adapter.UpdateCommand.Parameters[100].Value = ((object)(global::System.DBNull.Value));
                }
                else {
                    this.Adapter.UpdateCommand.Parameters[99].Value = ((object)(0));
                    this.Adapter.UpdateCommand.Parameters[100].Value = ((object)(Original_CarcSex));
                }
                if ((Original_CarcDent == null)) {
                    this.Adapter.UpdateCommand.Parameters[101].Value = ((object)(1));
                    this.Adapter.UpdateCommand.Parameters[102].Value = ((object)(global::System.DBNull.Value));
                }
                else {
                    this.Adapter.UpdateCommand.Parameters[101].Value = ((object)(0));
                    this.Adapter.UpdateCommand.Parameters[102].Value = ((object)(Original_CarcDent));
                }
                if ((Original_CarcMsclScore == null)) {
                    this.Adapter.UpdateCommand.Parameters[103].Value = ((object)(1));
                    this.Adapter.UpdateCommand.Parameters[104].Value = ((object)(global::System.DBNull.Value));
                }
                else {
                    this.Adapter.UpdateCommand.Parameters[103].Value = ((object)(0));
                    this.Adapter.UpdateCommand.Parameters[104].Value = ((object)(Original_CarcMsclScore));
                }
                if ((Original_MsclScoreQual == null)) {
                    this.Adapter.UpdateCommand.Parameters[105].Value = ((object)(1));
                    this.Adapter.UpdateCommand.Parameters[106].Value = ((object)(global::System.DBNull.Value));
                }
                else {
                    this.Adapter.UpdateCommand.Parameters[105].Value = ((object)(0));
                    this.Adapter.UpdateCommand.Parameters[106].Value = ((object)(Original_MsclScoreQual));
                }
                // Original_FatMM: new index 30 gives flag 107 and value 108.
                if ((Original_FatMM == null)) {
                    this.Adapter.UpdateCommand.Parameters[107].Value = ((object)(1));
                    this.Adapter.UpdateCommand.Parameters[108].Value = ((object)(global::System.DBNull.Value));
                }
                else {
                    this.Adapter.UpdateCommand.Parameters[107].Value = ((object)(0));
                    this.Adapter.UpdateCommand.Parameters[108].Value = ((object)(Original_FatMM));
                }
                if ((Original_FatScore == null)) {
                    this.Adapter.UpdateCommand.Parameters[109].Value = ((object)(1));
                    this.Adapter.UpdateCommand.Parameters[110].Value = ((object)(global::System.DBNull.Value));
                }
                else {
                    this.Adapter.UpdateCommand.Parameters[109].Value = ((object)(0));
                    this.Adapter.UpdateCommand.Parameters[110].Value = ((object)(Original_FatScore));
                }
                if ((Original_FatScoreQual == null)) {
                    this.Adapter.UpdateCommand.Parameters[111].Value = ((object)(1));
                    this.Adapter.UpdateCommand.Parameters[112].Value = ((object)(global::System.DBNull.Value));
                }
                else {
                    this.Adapter.UpdateCommand.Parameters[111].Value = ((object)(0));
                    this.Adapter.UpdateCommand.Parameters[112].Value = ((object)(Original_FatScoreQual));
                }
                if ((Original_QualFatSite == null)) {
                    this.Adapter.UpdateCommand.Parameters[113].Value = ((object)(1));
                    this.Adapter.UpdateCommand.Parameters[114].Value = ((object)(global::System.DBNull.Value));
                }
                else {
                    this.Adapter.UpdateCommand.Parameters[113].Value = ((object)(0));
                    this.Adapter.UpdateCommand.Parameters[114].Value = ((object)(Original_QualFatSite));
                }
                // Original_LotNumber: new index 34 gives flag 115 and value 116. If a column were
                // inserted before it in the command, both numbers and every later pair would have
                // to grow by 2, not by 1.
                if ((Original_LotNumber == null)) {
                    this.Adapter.UpdateCommand.Parameters[115].Value = ((object)(1));
                    this.Adapter.UpdateCommand.Parameters[116].Value = ((object)(global::System.DBNull.Value));
                }
                else {
                    this.Adapter.UpdateCommand.Parameters[115].Value = ((object)(0));
                    this.Adapter.UpdateCommand.Parameters[116].Value = ((object)(Original_LotNumber));
                }
                if ((Original_Hold == null)) {
                    this.Adapter.UpdateCommand.Parameters[117].Value = ((object)(1));
                    this.Adapter.UpdateCommand.Parameters[118].Value = ((object)(global::System.DBNull.Value));
                }
                else {
                    this.Adapter.UpdateCommand.Parameters[117].Value = ((object)(0));
                    this.Adapter.UpdateCommand.Parameters[118].Value = ((object)(Original_Hold));
                }
                if ((Original_TargetMarket == null)) {
                    this.Adapter.UpdateCommand.Parameters[119].Value = ((object)(1));
                    this.Adapter.UpdateCommand.Parameters[120].Value = ((object)(global::System.DBNull.Value));
                }
                else {
                    this.Adapter.UpdateCommand.Parameters[119].Value = ((object)(0));
                    this.Adapter.UpdateCommand.Parameters[120].Value = ((object)(Original_TargetMarket));
                }
                // Original_ValClient: new index 37 gives flag 121 and value 122.
                if ((Original_ValClient == null)) {
                    this.Adapter.UpdateCommand.Parameters[121].Value = ((object)(1));
                    this.Adapter.UpdateCommand.Parameters[122].Value = ((object)(global::System.DBNull.Value));
                }
                else {
                    this.Adapter.UpdateCommand.Parameters[121].Value = ((object)(0));
                    this.Adapter.UpdateCommand.Parameters[122].Value = ((object)(Original_ValClient));
                }
                if ((Original_ValServer == null)) {
                    this.Adapter.UpdateCommand.Parameters[123].Value = ((object)(1));
                    this.Adapter.UpdateCommand.Parameters[124].Value = ((object)(global::System.DBNull.Value));
                }
                else {
                    this.Adapter.UpdateCommand.Parameters[123].Value = ((object)(0));
                    this.Adapter.UpdateCommand.Parameters[124].Value = ((object)(Original_ValServer));
                }
                if ((Original_ValErrorsPresent == null)) {
                    this.Adapter.UpdateCommand.Parameters[125].Value = ((object)(1));
                    this.Adapter.UpdateCommand.Parameters[126].Value = ((object)(global::System.DBNull.Value));
                }
                else {
                    this.Adapter.UpdateCommand.Parameters[125].Value = ((object)(0));
                    this.Adapter.UpdateCommand.Parameters[126].Value = ((object)(Original_ValErrorsPresent));
                }
                if ((Original_ValWarningsPresent == null)) {
                    this.Adapter.UpdateCommand.Parameters[127].Value = ((object)(1));
                    this.Adapter.UpdateCommand.Parameters[128].Value = ((object)(global::System.DBNull.Value));
                }
                else {
                    this.Adapter.UpdateCommand.Parameters[127].Value = ((object)(0));
                    this.Adapter.UpdateCommand.Parameters[128].Value = ((object)(Original_ValWarningsPresent));
                }
                if ((Original_Exceptions == null)) {
                    this.Adapter.UpdateCommand.Parameters[129].Value = ((object)(1));
                    this.Adapter.UpdateCommand.Parameters[130].Value = ((object)(global::System.DBNull.Value));
                }
                else {
                    this.Adapter.UpdateCommand.Parameters[129].Value = ((object)(0));
                    this.Adapter.UpdateCommand.Parameters[130].Value = ((object)(Original_Exceptions));
                }
                // The flag is set in both branches. After any call, each flag holds 0 or 1 for
                // that call, never a value left over from an earlier call on the shared command.
                if ((Original_NVD == null)) {
                    this.Adapter.UpdateCommand.Parameters[131].Value = ((object)(1));
                    this.Adapter.UpdateCommand.Parameters[132].Value = ((object)(global::System.DBNull.Value));
                }
                else {
                    this.Adapter.UpdateCommand.Parameters[131].Value = ((object)(0));
                    this.Adapter.UpdateCommand.Parameters[132].Value = ((object)(Original_NVD));
                }
                // Original_UploadFlag: new index 43 gives flag 133 and value 134.
                if ((Original_UploadFlag == null)) {
                    this.Adapter.UpdateCommand.Parameters[133].Value = ((object)(1));
                    this.Adapter.UpdateCommand.Parameters[134].Value = ((object)(global::System.DBNull.Value));
                }
                else {
                    this.Adapter.UpdateCommand.Parameters[133].Value = ((object)(0));
                    this.Adapter.UpdateCommand.Parameters[134].Value = ((object)(Original_UploadFlag));
                }
                if ((Original_UploadDate == null)) {
                    this.Adapter.UpdateCommand.Parameters[135].Value = ((object)(1));
                    this.Adapter.UpdateCommand.Parameters[136].Value = ((object)(global::System.DBNull.Value));
                }
                else {
                    this.Adapter.UpdateCommand.Parameters[135].Value = ((object)(0));
                    this.Adapter.UpdateCommand.Parameters[136].Value = ((object)(Original_UploadDate));
                }
                // Original_UploadID: new index 45 gives flag 137 and value 138.
                if ((Original_UploadID == null)) {
                    this.Adapter.UpdateCommand.Parameters[137].Value = ((object)(1));
                    this.Adapter.UpdateCommand.Parameters[138].Value = ((object)(global::System.DBNull.Value));
                }
                else {
                    this.Adapter.UpdateCommand.Parameters[137].Value = ((object)(0));
                    this.Adapter.UpdateCommand.Parameters[138].Value = ((object)(Original_UploadID));
                }
                // Original_Operator: new index 46 gives flag 139 and value 140.
                if ((Original_Operator == null)) {
                    this.Adapter.UpdateCommand.Parameters[139].Value = ((object)(1));
                    this.Adapter.UpdateCommand.Parameters[140].Value = ((object)(global::System.DBNull.Value));
                }
                else {
                    this.Adapter.UpdateCommand.Parameters[139].Value = ((object)(0));
                    this.Adapter.UpdateCommand.Parameters[140].Value = ((object)(Original_Operator));
                }
                // Original_ButtShape is the last pair: new index 47 gives flag 141 and value 142.
                // The command therefore uses parameters 0 through 142, 143 in all, and this method
                // assigns every one of them on each call.
                if ((Original_ButtShape == null)) {
                    this.Adapter.UpdateCommand.Parameters[141].Value = ((object)(1));
                    this.Adapter.UpdateCommand.Parameters[142].Value = ((object)(global::System.DBNull.Value));
                }
                else {
                    this.Adapter.UpdateCommand.Parameters[141].Value = ((object)(0));
                    this.Adapter.UpdateCommand.Parameters[142].Value = ((object)(Original_ButtShape));
                }
                // The state is saved before anything opens the connection, so the finally block
                // can leave it as the caller had it. A connection the caller already opened stays
                // open after the update.
                global::System.Data.ConnectionState previousConnectionState = this.Adapter.UpdateCommand.Connection.State;
                // ConnectionState is a flags enum, so the Open bit is tested with a mask rather
                // than by equality. Any state without that bit, such as Closed, leads to the
                // Open() call below.
                if (((this.Adapter.UpdateCommand.Connection.State & global::System.Data.ConnectionState.Open) 
                            != global::System.Data.ConnectionState.Open)) {
                    // If Open() throws, the try block has not started, so the finally does not
                    // run. The exception reaches the caller and no command is executed.
                    this.Adapter.UpdateCommand.Connection.Open();
                }
                // returnValue is declared outside the try so the return after the finally can read
                // it. It is definitely assigned, because the only path to the return is a
                // successful assignment inside the try.
                int returnValue;
                try {
                    // ExecuteNonQuery returns the number of rows the statement affected. A result
                    // of 0 means the command changed no row, which the caller can use to tell that
                    // nothing was updated.
                    returnValue = ((int)(this.Adapter.UpdateCommand.ExecuteNonQuery()));
                }
                finally {
                    // Only a connection that was Closed before the call is closed again. Because
                    // this runs in finally, it also happens when ExecuteNonQuery throws, so a
                    // failed update does not leave open a connection this method opened.
                    if ((previousConnectionState == global::System.Data.ConnectionState.Closed)) {
                        this.Adapter.UpdateCommand.Connection.Close();
                    }
                }
                // The count goes back unchanged. The method does not check it, so handling 0 or an
                // unexpected count is up to the caller.
                return returnValue;
            }
    }
}
