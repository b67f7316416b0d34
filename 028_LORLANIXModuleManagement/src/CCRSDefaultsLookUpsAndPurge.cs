/*
 * Prefills assessment modules and looks up and purges assessment records stored under a link ID.
 * Two prefill routines open a second module through the caller's CoreController, set its
 * RecordKey, Fill it, copy field values across, and then Close it and hand it back to CloseModule.
 * The lookups each build a parameterized SqlCommand and run it through the shared cDataAccess
 * instance. All but one read only the first row; the exception hands back the whole DataSet. Every
 * lookup and prefill entry returns early, with 0, an empty string, null or no action, when its ID
 * is zero or less, but the purge routine has no such check.
 */
namespace LORLANIX.ModuleManagement {
    /// <summary>
    /// Prefills a module from an earlier record on the same link.
    /// </summary>
    internal static class cDefaultCCRS17 {
        /// <summary>
        /// Picks the source record first. If cGetRecordReEntryCCRS finds a record for this link,
        /// that record is opened as a CurrentCCRS_09 module. Otherwise the record keyed by the link
        /// ID itself is opened as a CurrentCCRS_0A module. The System value of element 1 of each
        /// listed key is then copied into the target. Example: link 12 with a matching record 57
        /// copies from record 57, while link 12 with none copies from record 12.
        /// </summary>
        public static void Execute(LORLANIX.ClassInterfaces.IModule module, long linkID) {
            if (linkID <= 0L) {
                return;
            }
            LORLANIX.ClassInterfaces.IModule source = null;
            // A result of 0 means no matching record was found. The lookup also returns 0 for a
            // non-positive link, which the guard above has already ruled out.
            long reEntryID = cGetRecordReEntryCCRS.Execute(linkID);
            if (reEntryID > 0L) {
                source = module.CoreController.GetModule(LORLANIX.ClassInterfaces.eModuleOwner.System, LORLANIX.ClassInterfaces.eModuleID.CurrentCCRS_09);
                source.ModuleDataAccess.RecordKey = reEntryID;
            } else {
                source = module.CoreController.GetModule(LORLANIX.ClassInterfaces.eModuleOwner.System, LORLANIX.ClassInterfaces.eModuleID.CurrentCCRS_0A);
                source.ModuleDataAccess.RecordKey = linkID;
            }
            // Fill runs only after RecordKey is set, so the source holds that record's values
            // before any field is read from it.
            source.Fill();
            // FK200006 is not copied from the source but set to the link ID as text, e.g. "12".
            // Every later line indexes the same key on both modules, so each key must exist in
            // both Fields collections.
            module.Fields["FK200006"].FieldElements[1][LORLANIX.ClassInterfaces.eFieldValueKey.System] = linkID.ToString();
            module.Fields["FK200211"].FieldElements[1][LORLANIX.ClassInterfaces.eFieldValueKey.System] = source.Fields["FK200211"].FieldElements[1][LORLANIX.ClassInterfaces.eFieldValueKey.System];
            module.Fields["FK200205"].FieldElements[1][LORLANIX.ClassInterfaces.eFieldValueKey.System] = source.Fields["FK200205"].FieldElements[1][LORLANIX.ClassInterfaces.eFieldValueKey.System];
            module.Fields["FK200202"].FieldElements[1][LORLANIX.ClassInterfaces.eFieldValueKey.System] = source.Fields["FK200202"].FieldElements[1][LORLANIX.ClassInterfaces.eFieldValueKey.System];
            module.Fields["FK200203"].FieldElements[1][LORLANIX.ClassInterfaces.eFieldValueKey.System] = source.Fields["FK200203"].FieldElements[1][LORLANIX.ClassInterfaces.eFieldValueKey.System];
            module.Fields["FK200204"].FieldElements[1][LORLANIX.ClassInterfaces.eFieldValueKey.System] = source.Fields["FK200204"].FieldElements[1][LORLANIX.ClassInterfaces.eFieldValueKey.System];
            module.Fields["FK200120"].FieldElements[1][LORLANIX.ClassInterfaces.eFieldValueKey.System] = source.Fields["FK200120"].FieldElements[1][LORLANIX.ClassInterfaces.eFieldValueKey.System];
            module.Fields["FK200210"].FieldElements[1][LORLANIX.ClassInterfaces.eFieldValueKey.System] = source.Fields["FK200210"].FieldElements[1][LORLANIX.ClassInterfaces.eFieldValueKey.System];
            module.Fields["FK200121"].FieldElements[1][LORLANIX.ClassInterfaces.eFieldValueKey.System] = source.Fields["FK200121"].FieldElements[1][LORLANIX.ClassInterfaces.eFieldValueKey.System];
            module.Fields["FK200122"].FieldElements[1][LORLANIX.ClassInterfaces.eFieldValueKey.System] = source.Fields["FK200122"].FieldElements[1][LORLANIX.ClassInterfaces.eFieldValueKey.System];
            module.Fields["FK200130"].FieldElements[1][LORLANIX.ClassInterfaces.eFieldValueKey.System] = source.Fields["FK200130"].FieldElements[1][LORLANIX.ClassInterfaces.eFieldValueKey.System];
            module.Fields["FK200132"].FieldElements[1][LORLANIX.ClassInterfaces.eFieldValueKey.System] = source.Fields["FK200132"].FieldElements[1][LORLANIX.ClassInterfaces.eFieldValueKey.System];
            module.Fields["FK200131"].FieldElements[1][LORLANIX.ClassInterfaces.eFieldValueKey.System] = source.Fields["FK200131"].FieldElements[1][LORLANIX.ClassInterfaces.eFieldValueKey.System];
            module.Fields["FK200156"].FieldElements[1][LORLANIX.ClassInterfaces.eFieldValueKey.System] = source.Fields["FK200156"].FieldElements[1][LORLANIX.ClassInterfaces.eFieldValueKey.System];
            module.Fields["FK200110"].FieldElements[1][LORLANIX.ClassInterfaces.eFieldValueKey.System] = source.Fields["FK200110"].FieldElements[1][LORLANIX.ClassInterfaces.eFieldValueKey.System];
            module.Fields["FK200140"].FieldElements[1][LORLANIX.ClassInterfaces.eFieldValueKey.System] = source.Fields["FK200140"].FieldElements[1][LORLANIX.ClassInterfaces.eFieldValueKey.System];
            module.Fields["FK200154"].FieldElements[1][LORLANIX.ClassInterfaces.eFieldValueKey.System] = source.Fields["FK200154"].FieldElements[1][LORLANIX.ClassInterfaces.eFieldValueKey.System];
            module.Fields["FK200212"].FieldElements[1][LORLANIX.ClassInterfaces.eFieldValueKey.System] = source.Fields["FK200212"].FieldElements[1][LORLANIX.ClassInterfaces.eFieldValueKey.System];
            module.Fields["FK200123"].FieldElements[1][LORLANIX.ClassInterfaces.eFieldValueKey.System] = source.Fields["FK200123"].FieldElements[1][LORLANIX.ClassInterfaces.eFieldValueKey.System];
            module.Fields["FK200124"].FieldElements[1][LORLANIX.ClassInterfaces.eFieldValueKey.System] = source.Fields["FK200124"].FieldElements[1][LORLANIX.ClassInterfaces.eFieldValueKey.System];
            module.Fields["FK200125"].FieldElements[1][LORLANIX.ClassInterfaces.eFieldValueKey.System] = source.Fields["FK200125"].FieldElements[1][LORLANIX.ClassInterfaces.eFieldValueKey.System];
            module.Fields["FK200302"].FieldElements[1][LORLANIX.ClassInterfaces.eFieldValueKey.System] = source.Fields["FK200302"].FieldElements[1][LORLANIX.ClassInterfaces.eFieldValueKey.System];
            // The source is closed and handed back to the controller only after the last value has
            // been read from it.
            source.Close();
            module.CoreController.CloseModule(source);
        }
    }
    /// <summary>
    /// Prefills a visit module's demographic fields from the patient index record without
    /// overwriting a field that already has a validated value.
    /// </summary>
    internal static class cDefaultChartCCRS0A {
        /// <summary>
        /// Loads the CentralPatientIndex module for the given patient ID and writes that ID into
        /// FK200211. It then copies each mapped patient field into the Input value of the visit
        /// field paired with it. FK200306 is copied only when the target is a CurrentCCRS_0A or
        /// CurrentCCRS_09 module. A patient ID of zero or less does nothing.
        /// </summary>
        public static void Execute(LORLANIX.ClassInterfaces.IModule module, long patientID) {
            if (patientID <= 0L) {
                return;
            }
            LORLANIX.ClassInterfaces.IModule patient = module.CoreController.GetModule(LORLANIX.ClassInterfaces.eModuleOwner.System, LORLANIX.ClassInterfaces.eModuleID.CentralPatientIndex);
            patient.ModuleDataAccess.RecordKey = patientID;
            patient.Fill();
            // FK200211 goes straight into the System value with no check, unlike the fields below,
            // which each pass through the empty-Validate test.
            module.Fields["FK200211"].FieldElements[1][LORLANIX.ClassInterfaces.eFieldValueKey.System] = patientID.ToString();
            AssignInputValue(module, patient, "FK200205", "FK1106");
            AssignInputValue(module, patient, "FK200202", "FK1103");
            AssignInputValue(module, patient, "FK200203", "FK1104");
            AssignInputValue(module, patient, "FK200204", "FK1105");
            if (module.ModuleElement.ModuleID == LORLANIX.ClassInterfaces.eModuleID.CurrentCCRS_0A || module.ModuleElement.ModuleID == LORLANIX.ClassInterfaces.eModuleID.CurrentCCRS_09) {
                AssignInputValue(module, patient, "FK200306", "FK1509");
            }
            AssignInputValue(module, patient, "FK200120", "FK1113");
            AssignInputValue(module, patient, "FK200121", "FK1109");
            AssignInputValue(module, patient, "FK200122", "FK1110");
            AssignInputValue(module, patient, "FK200130", "FK1202");
            AssignInputValue(module, patient, "FK200131", "FK1203");
            AssignInputValue(module, patient, "FK200132", "FK1204");
            AssignInputValue(module, patient, "FK200156", "FK1021");
            // Marital status goes through its own helper because its code is remapped between the
            // two modules rather than copied as display text.
            AssignInputValueMarital(module, patient, "FK200210", "FK1115");
            patient.Close();
            module.CoreController.CloseModule(patient);
        }
        /// <summary>
        /// Copies the patient field's Display value into the visit field's Input value only when
        /// the visit field's Validate value is empty. A value already validated on the visit
        /// therefore survives a second call. Example: if FK200202 already validates as "X", the
        /// patient's FK1103 is ignored for it.
        /// </summary>
        private static void AssignInputValue(LORLANIX.ClassInterfaces.IModule visit, LORLANIX.ClassInterfaces.IModule cpi, string visitKey, string cpiKey) {
            if (visit.Fields[visitKey].FieldElements[1][LORLANIX.ClassInterfaces.eFieldValueKey.Validate].Length == 0) {
                visit.Fields[visitKey].FieldElements[1][LORLANIX.ClassInterfaces.eFieldValueKey.Input] = cpi.Fields[cpiKey].FieldElements[1][LORLANIX.ClassInterfaces.eFieldValueKey.Display];
            }
        }
        /// <summary>
        /// Follows the same empty-Validate rule as AssignInputValue, but copies the patient's
        /// Validate value rather than its Display text, and remaps three codes: 4 becomes 5, 5
        /// becomes 4, and 7 becomes 9. Any other code passes through unchanged, so "2" stays "2".
        /// </summary>
        private static void AssignInputValueMarital(LORLANIX.ClassInterfaces.IModule visit, LORLANIX.ClassInterfaces.IModule cpi, string visitKey, string cpiKey) {
            if (visit.Fields[visitKey].FieldElements[1][LORLANIX.ClassInterfaces.eFieldValueKey.Validate].Length == 0) {
                string value = cpi.Fields[cpiKey].FieldElements[1][LORLANIX.ClassInterfaces.eFieldValueKey.Validate];
                switch (value) {
                case "4":
                    value = "5";
                    break;
                case "5":
                    value = "4";
                    break;
                case "7":
                    value = "9";
                    break;
                }
                visit.Fields[visitKey].FieldElements[1][LORLANIX.ClassInterfaces.eFieldValueKey.Input] = value;
            }
        }
    }
    internal static class cGetLastAssessmentCCRSNextDate {
        /// <summary>
        /// Picks the link's record with the latest visit date among six assessment types. The left
        /// join keeps that record even when it has no CCRS_Abstract row, and isnull then yields an
        /// empty string. The nolock hints let the read proceed without waiting on locks held by
        /// other transactions.
        /// </summary>
        private const string select = "select top 1 isnull(n.[NextAssessmentDate], '')\r\nfrom VH_Record r with (nolock) \r\n    inner join VH_Visit v with (nolock) on r.RecordID = v.RecordID \r\n    left join CCRS_Abstract n with (nolock) on r.RecordID = n.RecordID \r\nwhere r.LinkID = @lID and r.AssessmentType in (26043, 26044, 26045, 26046, 26047, 26048) \r\norder by v.VisitDate desc\r\n";
        /// <summary>
        /// Returns the first cell as text. It returns an empty string when the link ID is not
        /// positive, when the data layer returns null, or when no record matches.
        /// </summary>
        public static string Execute(long linkID) {
            if (linkID <= 0L) {
                return "";
            }
            Microsoft.Data.SqlClient.SqlCommand command = new Microsoft.Data.SqlClient.SqlCommand(select);
            command.Parameters.Add(new Microsoft.Data.SqlClient.SqlParameter("@lID", (object)linkID));
            // The DataSet is disposed when the using block ends, after its single value has been
            // turned into a string.
            using (System.Data.DataSet data = LORLANIX.DataAccess.cDataAccess.GetInstance().RetrieveStatement(command)) {
                if (data == null || data.Tables[0].Rows.Count == 0) {
                    return "";
                }
                return data.Tables[0].Rows[0][0].ToString();
            }
        }
    }
    internal static class cGetLastValueCAPS {
        /// <summary>
        /// Returns one CAPS column, parsed as a long, from the link's latest earlier record of type
        /// 26043 or 26044. "Earlier" means a different record ID and a visit date strictly before
        /// visitDate, so a record on the same date is skipped. It returns 0 for a non-positive
        /// link, a rejected column, or no match.
        /// </summary>
        public static long Execute(long linkID, long recordID, string visitDate, string column) {
            if (linkID <= 0L) {
                return 0L;
            }
            // The column name is spliced into the statement text rather than passed as a
            // parameter. Only names made of letters, digits, underscores, dots and square brackets
            // are accepted; a name with a space, comma or quote returns 0 before any query runs.
            if (string.IsNullOrEmpty(column) || !System.Text.RegularExpressions.Regex.IsMatch(column, @"^[A-Za-z0-9_\.\[\]]+$")) {
                return 0L;
            }
            System.Text.StringBuilder sql = new System.Text.StringBuilder();
            sql.Append("select ");
            sql.Append(column);
            // There is no top 1 here, so every matching row comes back and only the first, the
            // latest by visit date, is read.
            sql.Append(" from CCRS_CAPS c inner join VH_Record r on c.RecordID = r.RecordID inner join VH_Visit v on c.RecordID = v.RecordID where r.LinkID = @lID and r.RecordID <> @rID and v.VisitDate < @vDate and (r.AssessmentType = 26043 or r.AssessmentType = 26044) order by v.VisitDate desc");
            Microsoft.Data.SqlClient.SqlCommand command = new Microsoft.Data.SqlClient.SqlCommand(sql.ToString());
            command.Parameters.Add(new Microsoft.Data.SqlClient.SqlParameter("@lID", (object)linkID));
            command.Parameters.Add(new Microsoft.Data.SqlClient.SqlParameter("@rID", (object)recordID));
            command.Parameters.Add(new Microsoft.Data.SqlClient.SqlParameter("@vDate", (object)visitDate));
            using (System.Data.DataSet data = LORLANIX.DataAccess.cDataAccess.GetInstance().RetrieveStatement(command)) {
                if (data == null || data.Tables[0].Rows.Count == 0) {
                    return 0L;
                }
                return LORLANIX.Common.cCommonMethods.ParseLong(data.Tables[0].Rows[0][0].ToString());
            }
        }
    }
    internal static class cGetRecordLastAssessmentCCRS {
        /// <summary>
        /// Finds the link's latest record, other than recordID, whose visit date is on or before
        /// visitDate, an inclusive bound unlike the strict one in cGetLastValueCAPS. The record
        /// must have one of six listed types, or type 26041 with an admit date on or after a fixed
        /// cutoff. Returns null when the link is not positive or nothing matches.
        /// </summary>
        public static LORLANIX.Utility.cSearchResult Execute(long linkID, long recordID, string visitDate) {
            if (linkID <= 0L) {
                return null;
            }
            Microsoft.Data.SqlClient.SqlCommand command = new Microsoft.Data.SqlClient.SqlCommand("select top 1 r.AppID, r.RecordID from VH_Record r with (nolock) inner join VH_Visit v with (nolock) on r.RecordID = v.RecordID where r.LinkID = @lID and r.RecordID <> @rID and v.VisitDate <= @vDate and (r.AssessmentType in (26043, 26044, 26045, 26046, 26047, 26048) or (r.AssessmentType = 26041 and v.AdmitDate >= '2012/04/01')) order by v.VisitDate desc ");
            command.Parameters.Add(new Microsoft.Data.SqlClient.SqlParameter("@lID", (object)linkID));
            command.Parameters.Add(new Microsoft.Data.SqlClient.SqlParameter("@rID", (object)recordID));
            command.Parameters.Add(new Microsoft.Data.SqlClient.SqlParameter("@vDate", (object)visitDate));
            using (System.Data.DataSet data = LORLANIX.DataAccess.cDataAccess.GetInstance().RetrieveStatement(command)) {
                if (data == null || data.Tables[0].Rows.Count == 0) {
                    return null;
                }
                // The AppID in column 0 is parsed into an eModuleID, with None passed as the
                // fallback value. The record ID is read from column 1.
                LORLANIX.ClassInterfaces.eModuleID moduleID = LORLANIX.Common.cCommonMethods.ParseEnum<LORLANIX.ClassInterfaces.eModuleID>(data.Tables[0].Rows[0][0].ToString(), LORLANIX.ClassInterfaces.eModuleID.None);
                // The result is built from the record ID, the parsed module ID, the caller's link
                // ID, and 0 as the fourth argument.
                return new LORLANIX.Utility.cSearchResult(LORLANIX.Common.cCommonMethods.ParseLong(data.Tables[0].Rows[0][1].ToString()), moduleID, linkID, 0L);
            }
        }
    }
    internal static class cGetRecordLastFullAssessmentCCRS {
        private const string full = "\r\nselect top 1 r.AppID, r.RecordID, v.VisitDate,\r\n    MaritalStatus = isnull(MaritalStatus, 0), \r\n    A7a = isnull(A7a, 0), \r\n    A7b = isnull(A7b, 0), \r\n    A7c = isnull(A7c, 0), \r\n    A7d = isnull(A7d, 0), \r\n    A7e = isnull(A7e, 0), \r\n    A7f = isnull(A7f, 0), \r\n    A7g = isnull(A7g, 0), \r\n    A7h = isnull(A7h, 0), \r\n    A7i = isnull(A7I, 0),  \r\n    A7j = isnull(A7j, 0), \r\n    A7k = isnull(A7k, 0)\r\nfrom VH_Record r with (nolock) \r\n    inner join VH_Visit v with (nolock) on r.RecordID = v.RecordID\r\n    inner join CCRS_SecA a with (nolock) on r.RecordID = a.RecordID\r\nwhere r.LinkID = @lID and r.AssessmentType in (26043, 26044, 26045, 26046) and v.AdmitDate >= @admitDate order by v.VisitDate desc ";
        /// <summary>
        /// Returns the record ID of the link's newest record of types 26043 to 26046, or of type
        /// 26041 past the fixed admit-date cutoff. Unlike cGetRecordLastAssessmentCCRS, it excludes
        /// no record and applies no visit-date bound. Returns 0 when the link is not positive or
        /// nothing matches.
        /// </summary>
        public static long Execute(long linkID) {
            if (linkID <= 0L) {
                return 0L;
            }
            Microsoft.Data.SqlClient.SqlCommand command = new Microsoft.Data.SqlClient.SqlCommand("select top 1 r.AppID, r.RecordID from VH_Record r with (nolock) inner join VH_Visit v with (nolock) on r.RecordID = v.RecordID where r.LinkID = @lID and (r.AssessmentType in (26043, 26044, 26045, 26046) or (r.AssessmentType = 26041 and v.AdmitDate >= '2012/04/01')) order by v.VisitDate desc ");
            command.Parameters.Add(new Microsoft.Data.SqlClient.SqlParameter("@lID", (object)linkID));
            using (System.Data.DataSet data = LORLANIX.DataAccess.cDataAccess.GetInstance().RetrieveStatement(command)) {
                if (data == null || data.Tables[0].Rows.Count == 0) {
                    return 0L;
                }
                // Column 1 holds RecordID. Column 0, AppID, is selected but not read here.
                return LORLANIX.Common.cCommonMethods.ParseLong(data.Tables[0].Rows[0][1].ToString());
            }
        }
        /// <summary>
        /// Runs the full query and returns the data layer's DataSet as is; its table may have no
        /// rows. Unlike the other lookups, it does not dispose the result, so the caller owns it.
        /// Returns null for a non-positive link.
        /// </summary>
        public static System.Data.DataSet Execute(long linkID, string admitDate) {
            if (linkID <= 0L) {
                return null;
            }
            Microsoft.Data.SqlClient.SqlCommand command = new Microsoft.Data.SqlClient.SqlCommand(full);
            command.Parameters.Add(new Microsoft.Data.SqlClient.SqlParameter("@lID", (object)linkID));
            command.Parameters.Add(new Microsoft.Data.SqlClient.SqlParameter("@admitDate", (object)admitDate));
            return LORLANIX.DataAccess.cDataAccess.GetInstance().RetrieveStatement(command);
        }
    }
    internal static class cGetRecordReEntryCCRS {
        /// <summary>
        /// Returns the RecordID of the link's type 26042 record with the latest visit date, or 0
        /// when the link is not positive or there is none. cDefaultCCRS17 uses a non-zero result to
        /// choose its source record.
        /// </summary>
        public static long Execute(long linkID) {
            if (linkID <= 0L) {
                return 0L;
            }
            Microsoft.Data.SqlClient.SqlCommand command = new Microsoft.Data.SqlClient.SqlCommand("select r.RecordID from VH_Record r with (nolock) inner join VH_Visit v with (nolock) on r.RecordID = v.RecordID where r.AssessmentType = 26042 and r.LinkID = @lID order by v.VisitDate desc ");
            command.Parameters.Add(new Microsoft.Data.SqlClient.SqlParameter("@lID", (object)linkID));
            using (System.Data.DataSet data = LORLANIX.DataAccess.cDataAccess.GetInstance().RetrieveStatement(command)) {
                if (data == null || data.Tables[0].Rows.Count == 0) {
                    return 0L;
                }
                return LORLANIX.Common.cCommonMethods.ParseLong(data.Tables[0].Rows[0][0].ToString());
            }
        }
    }
    public static class cPurgeCCRS {
        /// <summary>
        /// Equal record and link IDs purge the whole link; any other pair purges just the one
        /// record. Example: Execute(57, 12) deletes record 57 and then repairs the current flag for
        /// link 12. Execute(12, 12) deletes every AppType 200000 record linked to 12.
        /// </summary>
        public static void Execute(long recordID, long linkID) {
            if (recordID != linkID) {
                PurgeSingle(recordID, linkID);
                return;
            }
            PurgeAll(linkID);
        }
        /// <summary>
        /// Issues one delete per table, each as a separate statement, keyed only on the record ID;
        /// nothing here checks the record's AppType. The table list must stay in step with
        /// PurgeAll, or rows in a table named in only one list survive the other path.
        /// </summary>
        private static void PurgeSingle(long recordID, long linkID) {
            LORLANIX.ClassInterfaces.IDataAccess dataAccess = LORLANIX.DataAccess.cDataAccess.GetInstance();
            dataAccess.ExecuteStatement(Command("VH_Profile", recordID));
            dataAccess.ExecuteStatement(Command("VH_Demographic", recordID));
            dataAccess.ExecuteStatement(Command("VH_Visit", recordID));
            dataAccess.ExecuteStatement(Command("VH_Status", recordID));
            dataAccess.ExecuteStatement(Command("VH_FileCreateHistory", recordID));
            dataAccess.ExecuteStatement(Command("VH_InterchangeHistory", recordID));
            dataAccess.ExecuteStatement(Command("VH_Record", recordID));
            dataAccess.ExecuteStatement(Command("CCRS_Abstract", recordID));
            dataAccess.ExecuteStatement(Command("CCRS_Ancillary", recordID));
            dataAccess.ExecuteStatement(Command("CCRS_BasicOption", recordID));
            dataAccess.ExecuteStatement(Command("CCRS_CAPS", recordID));
            dataAccess.ExecuteStatement(Command("CCRS_Hobic", recordID));
            dataAccess.ExecuteStatement(Command("CCRS_OutcomeScale", recordID));
            dataAccess.ExecuteStatement(Command("CCRS_Project", recordID));
            dataAccess.ExecuteStatement(Command("CCRS_RAPS", recordID));
            dataAccess.ExecuteStatement(Command("CCRS_RecordNotes", recordID));
            dataAccess.ExecuteStatement(Command("CCRS_RUGS_34", recordID));
            dataAccess.ExecuteStatement(Command("CCRS_RUGS_44", recordID));
            dataAccess.ExecuteStatement(Command("CCRS_SecA", recordID));
            dataAccess.ExecuteStatement(Command("CCRS_SecAA", recordID));
            dataAccess.ExecuteStatement(Command("CCRS_SecAB", recordID));
            dataAccess.ExecuteStatement(Command("CCRS_SecAC", recordID));
            dataAccess.ExecuteStatement(Command("CCRS_SecAD", recordID));
            dataAccess.ExecuteStatement(Command("CCRS_SecB", recordID));
            dataAccess.ExecuteStatement(Command("CCRS_SecCD", recordID));
            dataAccess.ExecuteStatement(Command("CCRS_SecE", recordID));
            dataAccess.ExecuteStatement(Command("CCRS_SecF", recordID));
            dataAccess.ExecuteStatement(Command("CCRS_SecG", recordID));
            dataAccess.ExecuteStatement(Command("CCRS_SecH", recordID));
            dataAccess.ExecuteStatement(Command("CCRS_SecI", recordID));
            dataAccess.ExecuteStatement(Command("CCRS_SecI3_Diagnosis", recordID));
            dataAccess.ExecuteStatement(Command("CCRS_SecJ", recordID));
            dataAccess.ExecuteStatement(Command("CCRS_SecK", recordID));
            dataAccess.ExecuteStatement(Command("CCRS_SecLO", recordID));
            dataAccess.ExecuteStatement(Command("CCRS_SecM", recordID));
            dataAccess.ExecuteStatement(Command("CCRS_SecN", recordID));
            dataAccess.ExecuteStatement(Command("CCRS_SecP", recordID));
            dataAccess.ExecuteStatement(Command("CCRS_SecQR", recordID));
            dataAccess.ExecuteStatement(Command("CCRS_SecU_Medication", recordID));
            dataAccess.ExecuteStatement(Command("CCRS_SecU_MedicationDeleted", recordID));
            dataAccess.ExecuteStatement(Command("CCRS_Signature", recordID));
            dataAccess.ExecuteStatement(Command("CCRS_UserDefinedSet1", recordID));
            dataAccess.ExecuteStatement(Command("CCRS_UserDefinedSet2", recordID));
            dataAccess.ExecuteStatement(Command("CCRS_UserDefinedSet3", recordID));
            dataAccess.ExecuteStatement(Command("CCRS_UserDefinedSet4", recordID));
            dataAccess.ExecuteStatement(Command("CCRS_UserDefinedSet5", recordID));
            // The current-flag reset runs last, after the VH_Record row is gone, so its existence
            // check sees only the records that remain.
            dataAccess.ExecuteStatement(CommandResetIsCurrent(linkID));
        }
        /// <summary>
        /// Sends one batch that walks a cursor over every VH_Record row with this link ID and
        /// AppType 200000, highest record ID first. For each record it deletes rows from the same
        /// tables as PurgeSingle. No current-flag reset follows, since the cursor removes every
        /// record that reset would examine.
        /// </summary>
        private static void PurgeAll(long linkID) {
            LORLANIX.ClassInterfaces.IDataAccess dataAccess = LORLANIX.DataAccess.cDataAccess.GetInstance();
            System.Text.StringBuilder sql = new System.Text.StringBuilder();
            sql.AppendLine("declare @recordID int ");
            sql.AppendLine("declare cur_purge cursor for ");
            // The link ID is written into the text directly rather than as a parameter. Being a
            // long, it can only render as digits with an optional minus sign.
            sql.AppendLine($"    select recordid from vh_record where linkID = {linkID} and AppType = 200000 order by recordid desc");
            sql.AppendLine("open cur_purge");
            sql.AppendLine("fetch next from cur_purge into @recordID ");
            sql.AppendLine("while(@@fetch_status = 0)");
            sql.AppendLine("begin");
            sql.AppendLine("    delete from VH_Profile where RecordID = @recordID");
            sql.AppendLine("    delete from VH_Demographic where RecordID = @recordID");
            sql.AppendLine("    delete from VH_Visit where RecordID = @recordID");
            sql.AppendLine("    delete from VH_Status where RecordID = @recordID");
            sql.AppendLine("    delete from VH_FileCreateHistory where RecordID = @recordID");
            sql.AppendLine("    delete from VH_InterchangeHistory where RecordID = @recordID");
            sql.AppendLine("    delete from VH_Record where RecordID = @recordID");
            sql.AppendLine("    delete from CCRS_Abstract where RecordID = @recordID");
            sql.AppendLine("    delete from CCRS_Ancillary where RecordID = @recordID");
            sql.AppendLine("    delete from CCRS_BasicOption where RecordID = @recordID");
            sql.AppendLine("    delete from CCRS_CAPS where RecordID = @recordID");
            sql.AppendLine("    delete from CCRS_Hobic where RecordID = @recordID");
            sql.AppendLine("    delete from CCRS_OutcomeScale where RecordID = @recordID");
            sql.AppendLine("    delete from CCRS_Project where RecordID = @recordID");
            sql.AppendLine("    delete from CCRS_RAPS where RecordID = @recordID");
            sql.AppendLine("    delete from CCRS_RecordNotes where RecordID = @recordID");
            sql.AppendLine("    delete from CCRS_RUGS_34 where RecordID = @recordID");
            sql.AppendLine("    delete from CCRS_RUGS_44 where RecordID = @recordID");
            sql.AppendLine("    delete from CCRS_SecA where RecordID = @recordID");
            sql.AppendLine("    delete from CCRS_SecAA where RecordID = @recordID");
            sql.AppendLine("    delete from CCRS_SecAB where RecordID = @recordID");
            sql.AppendLine("    delete from CCRS_SecAC where RecordID = @recordID");
            sql.AppendLine("    delete from CCRS_SecAD where RecordID = @recordID");
            sql.AppendLine("    delete from CCRS_SecB where RecordID = @recordID");
            sql.AppendLine("    delete from CCRS_SecCD where RecordID = @recordID");
            sql.AppendLine("    delete from CCRS_SecE where RecordID = @recordID");
            sql.AppendLine("    delete from CCRS_SecF where RecordID = @recordID");
            sql.AppendLine("    delete from CCRS_SecG where RecordID = @recordID");
            sql.AppendLine("    delete from CCRS_SecH where RecordID = @recordID");
            sql.AppendLine("    delete from CCRS_SecI where RecordID = @recordID");
            sql.AppendLine("    delete from CCRS_SecI3_Diagnosis where RecordID = @recordID");
            sql.AppendLine("    delete from CCRS_SecJ where RecordID = @recordID");
            sql.AppendLine("    delete from CCRS_SecK where RecordID = @recordID");
            sql.AppendLine("    delete from CCRS_SecLO where RecordID = @recordID");
            sql.AppendLine("    delete from CCRS_SecM where RecordID = @recordID");
            sql.AppendLine("    delete from CCRS_SecN where RecordID = @recordID");
            sql.AppendLine("    delete from CCRS_SecP where RecordID = @recordID");
            sql.AppendLine("    delete from CCRS_SecQR where RecordID = @recordID");
            sql.AppendLine("    delete from CCRS_SecU_Medication where RecordID = @recordID");
            sql.AppendLine("    delete from CCRS_SecU_MedicationDeleted where RecordID = @recordID");
            sql.AppendLine("    delete from CCRS_Signature where RecordID = @recordID");
            sql.AppendLine("    delete from CCRS_UserDefinedSet1 where RecordID = @recordID");
            sql.AppendLine("    delete from CCRS_UserDefinedSet2 where RecordID = @recordID");
            sql.AppendLine("    delete from CCRS_UserDefinedSet3 where RecordID = @recordID");
            sql.AppendLine("    delete from CCRS_UserDefinedSet4 where RecordID = @recordID");
            sql.AppendLine("    delete from CCRS_UserDefinedSet5 where RecordID = @recordID");
            // The fetch at the end of each pass advances the cursor, and @@fetch_status turns
            // non-zero once rows run out, which ends the loop.
            sql.AppendLine("    fetch next from cur_purge into @recordID ");
            sql.AppendLine("end");
            // Closing and deallocating releases the cursor name cur_purge, which the next run of
            // this batch declares again.
            sql.AppendLine("close cur_purge");
            sql.AppendLine("deallocate cur_purge");
            dataAccess.ExecuteStatement(new LORLANIX.DataAccess.cCommand(LORLANIX.ClassInterfaces.eCommandType.TextStatement, sql.ToString(), ""));
        }
        /// <summary>
        /// Builds a text delete for one table and record. For example, ("VH_Visit", 57) gives "
        /// delete VH_Visit where RecordID = 57". The table name comes from the fixed list in
        /// PurgeSingle and is appended directly, as is the record ID.
        /// </summary>
        private static LORLANIX.ClassInterfaces.ICommand Command(string tableName, long recordID) {
            System.Text.StringBuilder sql = new System.Text.StringBuilder();
            sql.Append(" delete ");
            sql.Append(tableName);
            sql.Append(" where RecordID = ");
            sql.Append(recordID);
            return new LORLANIX.DataAccess.cCommand(LORLANIX.ClassInterfaces.eCommandType.TextStatement, sql.ToString(), "");
        }
        /// <summary>
        /// Builds a conditional update for the link. When no AppType 200000 record on the link has
        /// iscurrent = 1, the record ordered first by usercode descending, then recordid
        /// descending, is set current. Example: remaining records 10 and 12 with equal usercode
        /// make 12 current. If a current record still exists, or none remain, nothing changes.
        /// </summary>
        private static LORLANIX.ClassInterfaces.ICommand CommandResetIsCurrent(long linkID) {
            System.Text.StringBuilder sql = new System.Text.StringBuilder();
            sql.AppendLine($" if not exists (select * from VH_Record where LinkID = {linkID} and AppType = 200000 and iscurrent = 1) ");
            sql.AppendLine("Update v set iscurrent = 1 from VH_Record v inner join ");
            sql.AppendLine($" (select top 1 * from VH_Record where LinkID = {linkID} and AppType = 200000 order by usercode desc, recordid desc) x on v.recordid = x.recordid");
            return new LORLANIX.DataAccess.cCommand(LORLANIX.ClassInterfaces.eCommandType.TextStatement, sql.ToString(), "");
        }
    }
}
