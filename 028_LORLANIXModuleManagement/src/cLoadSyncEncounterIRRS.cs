/*
 * Copies encounter-level data from the VH_Record, VH_Visit and IRRS_* tables into the fields of an
 * IRRS module. Execute first checks that the module has both a link key and an encounter key, then
 * runs a series of Update steps. Each step builds a parameterised select through its matching
 * Command_ method, reads only the first returned row, and writes the columns by position into
 * field element 1 under the System key. Two write rules are used: ForceInputValue always
 * overwrites an existing field, while AssignInputValue fills a field only when it is still empty
 * and the source value is not blank. The steps write separate sets of fields, and the VisitR step
 * runs only for one module ID.
 */
using System.Data;
using LORLANIX.ClassInterfaces;
using LORLANIX.Common;
using LORLANIX.DataAccess;

namespace LORLANIX.ModuleManagement
{
    /// <summary>
    /// Handles Encounter sync
    /// </summary>
    internal static class cLoadSyncEncounterIRRS
    {
        /// <summary>
        /// Imports encounter data from VH_Visit and VH_VisitLog to the IRRS_Visit Record
        /// </summary>
        /// <param name="module"></param>
        public static void Execute(IModule module)
        {
            // Both keys must be positive, because the Command_ methods pass LinkKey or EnctrKey
            // straight into the RecordID filter; a zero or negative key leaves every field as it
            // is.
            if (module.ModuleDataAccess.LinkKey <= 0 || module.ModuleDataAccess.EnctrKey <= 0)
                return;

            // Each step runs its own query and returns quietly when there is no data, so a missing
            // row in one table does not stop the later steps from running.
            UpdateRecordLinks(module);
            UpdateVH_VisitL(module);
            UpdateVH_VisitE(module);
            UpdateIRRS_VisitE(module);
            UpdateIRRS_SecA(module);
            UpdateIRRS_SecB(module);
            UpdateIRRS_SecAD(module);
            // Referral data from IRRS_Visit is loaded only for the CurrentIRRS_0R module; for any
            // other module FK704413 is not touched.
            if (module.ModuleElement.ModuleID == eModuleID.CurrentIRRS_0R)
                UpdateIRRS_VisitR(module);
        }

        #region Updates

        /// <summary>
        /// Updates the Record Links
        /// </summary>
        /// <param name="module"></param>
        private static void UpdateRecordLinks(IModule module)
        {
            // The record-link query filters VH_Record by the LinkKey, not by the encounter key.
            using (DataSet data = cDataAccess.GetInstance().RetrieveStatement(Command_VH_Record(module)))
            {
                // A null DataSet or an empty first table leaves the fields unchanged; only Rows[0]
                // is read, so any further rows are ignored.
                if (data == null || data.Tables[0].Rows.Count == 0)
                    return;
                // Column indexes follow the select list in Command_VH_Record, with 0 as RegionID
                // and 1 as HospitalID. Both are forced, so a database NULL becomes an empty string
                // through DBNull.ToString() and clears the field.
                ForceInputValue(module, "FK700104", data.Tables[0].Rows[0][0].ToString());
                ForceInputValue(module, "FK700105", data.Tables[0].Rows[0][1].ToString());
            }
        }

        /// <summary>
        /// Updates the VisitL
        /// </summary>
        /// <param name="module"></param>
        private static void UpdateVH_VisitL(IModule module)
        {
            // Reads AdmitDate from VH_Visit keyed by the LinkKey, unlike the other VH_Visit query,
            // which is keyed by the encounter key.
            using (DataSet data = cDataAccess.GetInstance().RetrieveStatement(Command_VH_VisitL(module)))
            {
                if (data == null || data.Tables[0].Rows.Count == 0)
                    return;
                // The value is written as the column value's default ToString() text, and no
                // format is applied here.
                ForceInputValue(module, "FK700603", data.Tables[0].Rows[0][0].ToString());
            }
        }

        /// <summary>
        /// Updates the VisitE
        /// </summary>
        /// <param name="module"></param>
        private static void UpdateVH_VisitE(IModule module)
        {
            using (DataSet data = cDataAccess.GetInstance().RetrieveStatement(Command_VH_VisitE(module)))
            {
                if (data == null || data.Tables[0].Rows.Count == 0)
                    return;
                // Column positions come from Command_VH_VisitE. Index 0 (MISCode) is forced, while
                // 1 (RegisterNumber), 2 (EncounterNumber) and 3 (VisitNurseArea) only fill fields
                // the form has left empty.
                ForceInputValue(module, "FK700504", data.Tables[0].Rows[0][0].ToString());
                // For example, if FK700410 is empty and RegisterNumber is "12345", the field
                // becomes "12345". If the form already holds a value, or RegisterNumber is blank
                // or NULL, the field keeps its current value.
                AssignInputValue(module, "FK700410", data.Tables[0].Rows[0][1].ToString());
                AssignInputValue(module, "FK700411", data.Tables[0].Rows[0][2].ToString());
                AssignInputValue(module, "FK700416", data.Tables[0].Rows[0][3].ToString());
            }
        }

        /// <summary>
        /// Updates the Visit Form Section E
        /// </summary>
        /// <param name="module"></param>
        private static void UpdateIRRS_VisitE(IModule module)
        {
            // Both IRRS_Visit queries in this file filter by the encounter key.
            using (DataSet data = cDataAccess.GetInstance().RetrieveStatement(Command_IRRS_VisitE(module)))
            {
                if (data == null || data.Tables[0].Rows.Count == 0)
                    return;
                // Column 0 is cihiEncounterID, which is forced; column 1 is SensitivityLevel,
                // which is written only when FK700408 is empty.
                ForceInputValue(module, "FK704410", data.Tables[0].Rows[0][0].ToString());
                AssignInputValue(module, "FK700408", data.Tables[0].Rows[0][1].ToString());
            }
        }

        /// <summary>
        /// Updates the Visit Form Section R
        /// </summary>
        /// <param name="module"></param>
        private static void UpdateIRRS_VisitR(IModule module)
        {
            using (DataSet data = cDataAccess.GetInstance().RetrieveStatement(Command_IRRS_VisitR(module)))
            {
                if (data == null || data.Tables[0].Rows.Count == 0)
                    return;
                // Forced even when cihiReferralID is NULL, in which case FK704413 is cleared to an
                // empty string.
                ForceInputValue(module, "FK704413", data.Tables[0].Rows[0][0].ToString());
            }
        }

        /// <summary>
        /// Updates the Record Form Section A
        /// </summary>
        /// <param name="module"></param>
        private static void UpdateIRRS_SecA(IModule module)
        {
            // Columns come back in the order A6b, A12, then A7a to A7k, which is why the A7 fields
            // below read indexes 2 through 12.
            using (DataSet data = cDataAccess.GetInstance().RetrieveStatement(Command_IRRS_SecA(module)))
            {
                if (data == null || data.Tables[0].Rows.Count == 0)
                    return;

                AssignInputValue(module, "FK700112", data.Tables[0].Rows[0][0].ToString()); // A6b
                ForceInputValue(module, "FK700405", data.Tables[0].Rows[0][1].ToString()); // A12

                // The A7 fields are overwritten from the database when FK700114 holds the System
                // value 330021 or FK700115 holds 330031; otherwise they only fill empty fields.
                // Each test checks FieldExists first, so a module with neither field falls to the
                // else branch.
                if ((module.Fields.FieldExists("FK700114") && module.Fields["FK700114"].FieldElements[1][eFieldValueKey.System] == "330021")
                    || (module.Fields.FieldExists("FK700115") &&
                        module.Fields["FK700115"].FieldElements[1][eFieldValueKey.System] ==
                        "330031"))
                {
                    // In this branch a NULL or empty column also clears the form value, since
                    // ForceInputValue writes unconditionally.
                    ForceInputValue(module, "FK700352", data.Tables[0].Rows[0][2].ToString()); // A7a
                    ForceInputValue(module, "FK700353", data.Tables[0].Rows[0][3].ToString()); // A7b
                    ForceInputValue(module, "FK700354", data.Tables[0].Rows[0][4].ToString()); // A7c
                    ForceInputValue(module, "FK700355", data.Tables[0].Rows[0][5].ToString()); // A7d
                    ForceInputValue(module, "FK700356", data.Tables[0].Rows[0][6].ToString()); // A7e
                    ForceInputValue(module, "FK700357", data.Tables[0].Rows[0][7].ToString()); // A7f
                    ForceInputValue(module, "FK700358", data.Tables[0].Rows[0][8].ToString()); // A7g
                    ForceInputValue(module, "FK700359", data.Tables[0].Rows[0][9].ToString()); // A7h
                    ForceInputValue(module, "FK700360", data.Tables[0].Rows[0][10].ToString()); // A7i
                    ForceInputValue(module, "FK700361", data.Tables[0].Rows[0][11].ToString()); // A7j
                    ForceInputValue(module, "FK700362", data.Tables[0].Rows[0][12].ToString()); // A7k
                }
                else
                {
                    // Same column-to-field mapping as the branch above, but values already entered
                    // on the form are kept and blank database values are skipped.
                    AssignInputValue(module, "FK700352", data.Tables[0].Rows[0][2].ToString()); // A7a
                    AssignInputValue(module, "FK700353", data.Tables[0].Rows[0][3].ToString()); // A7b
                    AssignInputValue(module, "FK700354", data.Tables[0].Rows[0][4].ToString()); // A7c
                    AssignInputValue(module, "FK700355", data.Tables[0].Rows[0][5].ToString()); // A7d
                    AssignInputValue(module, "FK700356", data.Tables[0].Rows[0][6].ToString()); // A7e
                    AssignInputValue(module, "FK700357", data.Tables[0].Rows[0][7].ToString()); // A7f
                    AssignInputValue(module, "FK700358", data.Tables[0].Rows[0][8].ToString()); // A7g
                    AssignInputValue(module, "FK700359", data.Tables[0].Rows[0][9].ToString()); //A7h
                    AssignInputValue(module, "FK700360", data.Tables[0].Rows[0][10].ToString()); // A7i
                    AssignInputValue(module, "FK700361", data.Tables[0].Rows[0][11].ToString()); // A7j
                    AssignInputValue(module, "FK700362", data.Tables[0].Rows[0][12].ToString()); // A7k
                }
            }
        }

        /// <summary>
        /// Updates the Record From Section B
        /// </summary>
        /// <param name="module"></param>
        private static void UpdateIRRS_SecB(IModule module)
        {
            // Section B is skipped entirely for the CurrentIRRS_06 module when FK700115 holds
            // 330032 or 330033; in every other case the B5 values are loaded.
            eModuleID moduleID = module.ModuleElement.ModuleID;
            // The System value of element 1 of FK700115 is read before any query runs, so the skip
            // test needs no database call.
            string fieldElementSystem = cCommonMethods.GetFieldElementSystem(module.Fields["FK700115"], 1);
            if (moduleID == eModuleID.CurrentIRRS_06 && (fieldElementSystem == "330032" || fieldElementSystem == "330033"))
                return;
            using (DataSet data = cDataAccess.GetInstance().RetrieveStatement(Command_IRRS_SecB(module)))
            {
                if (data == null || data.Tables[0].Rows.Count == 0)
                    return;
                // Column 0 is B5a and column 1 is B5b; both are forced into their fields.
                ForceInputValue(module, "FK700702", data.Tables[0].Rows[0][0].ToString()); // B5a
                ForceInputValue(module, "FK700703", data.Tables[0].Rows[0][1].ToString()); // B5b
            }
        }

        /// <summary>
        /// Updates the Record Form Section AD
        /// </summary>
        /// <param name="module"></param>
        private static void UpdateIRRS_SecAD(IModule module)
        {
            using (DataSet data = cDataAccess.GetInstance().RetrieveStatement(Command_IRRS_SecAD(module)))
            {
                if (data == null || data.Tables[0].Rows.Count == 0)
                    return;
                // Columns map in select order: AD1, AD2, AD4a, AD4b and AD4c go to FK700502,
                // FK700503, FK700505, FK700506 and FK700507. Each one only fills a field that is
                // still empty.
                AssignInputValue(module, "FK700502", data.Tables[0].Rows[0][0].ToString());
                AssignInputValue(module, "FK700503", data.Tables[0].Rows[0][1].ToString());
                AssignInputValue(module, "FK700505", data.Tables[0].Rows[0][2].ToString());
                AssignInputValue(module, "FK700506", data.Tables[0].Rows[0][3].ToString());
                AssignInputValue(module, "FK700507", data.Tables[0].Rows[0][4].ToString());
            }
        }

        #endregion

        #region Command Creation

        /// <summary>
        /// Command to retrieve the hospital and region links
        /// </summary>
        /// <param name="module"></param>
        /// <returns></returns>
        private static ICommand Command_VH_Record(IModule module)
        {
            long linkKey = module.ModuleDataAccess.LinkKey;
            // The RecordID filter is supplied as the Int64 parameter @lID rather than being joined
            // into the SQL text. The select-list order must match the indexes read in
            // UpdateRecordLinks.
            cCommand command = new cCommand(eCommandType.TextStatement, "select RegionID, HospitalID from VH_Record where RecordID = @lID ", "");
            command.Parameters.Include(new cParameter("@lID", DbType.Int64, 0, linkKey));
            return command;
        }

        /// <summary>
        /// Command to retrieve the admit date for VisitL
        /// </summary>
        /// <param name="module"></param>
        /// <returns></returns>
        private static ICommand Command_VH_VisitL(IModule module)
        {
            long linkKey = module.ModuleDataAccess.LinkKey;
            // Keyed by LinkKey through @lID; the caller uses only the first AdmitDate row.
            cCommand command = new cCommand(eCommandType.TextStatement, " select AdmitDate from VH_Visit where RecordID = @lID ");
            command.Parameters.Include(new cParameter("@lID", DbType.Int64, 0, linkKey));
            return command;
        }

        /// <summary>
        /// Command to retrieve data for VisitE
        /// </summary>
        /// <param name="module"></param>
        /// <returns></returns>
        private static ICommand Command_VH_VisitE(IModule module)
        {
            // Queries the same VH_Visit table as Command_VH_VisitL, but filters by the encounter
            // key through @eID.
            long enctrKey = module.ModuleDataAccess.EnctrKey;
            // UpdateVH_VisitE reads these four columns by index 0 to 3, so adding or reordering
            // columns here changes which field each value lands in.
            cCommand command = new cCommand(eCommandType.TextStatement,
                " select " +
                " MISCode " +
                ",RegisterNumber" +
                ",EncounterNumber " +
                ",VisitNurseArea " +
                " from VH_Visit " +
                " where RecordID = @eID ");
            command.Parameters.Include(new cParameter("@eID", DbType.Int64, 0, enctrKey));
            return command;
        }

        /// <summary>
        /// Command to retrieve data for VisitE
        /// </summary>
        /// <param name="module"></param>
        /// <returns></returns>
        private static ICommand Command_IRRS_VisitE(IModule module)
        {
            // Returns cihiEncounterID and SensitivityLevel, which UpdateIRRS_VisitE reads as
            // indexes 0 and 1.
            long enctrKey = module.ModuleDataAccess.EnctrKey;
            cCommand command = new cCommand(eCommandType.TextStatement,
                " select " +
                " cihiEncounterID " +
                ",SensitivityLevel " +
                " from IRRS_Visit " +
                " where RecordID = @eID ");
            command.Parameters.Include(new cParameter("@eID", DbType.Int64, 0, enctrKey));
            return command;
        }

        /// <summary>
        /// Command to retrieve data for VisitR
        /// </summary>
        /// <param name="module"></param>
        /// <returns></returns>
        private static ICommand Command_IRRS_VisitR(IModule module)
        {
            // Reads the same IRRS_Visit row as Command_IRRS_VisitE but selects only
            // cihiReferralID; the caller runs it only for CurrentIRRS_0R.
            long enctrKey = module.ModuleDataAccess.EnctrKey;
            cCommand command = new cCommand(eCommandType.TextStatement, 
                " select " +
                " cihiReferralID " +
                " from IRRS_Visit " +
                " where RecordID = @eID ");
            command.Parameters.Include(new cParameter("@eID", DbType.Int64, 0, enctrKey));
            return command;
        }

        /// <summary>
        /// Command to retrieve data for Section A
        /// </summary>
        /// <param name="module"></param>
        /// <returns></returns>
        private static ICommand Command_IRRS_SecA(IModule module)
        {
            long enctrKey = module.ModuleDataAccess.EnctrKey;
            // Selects thirteen columns, read by index 0 to 12 in UpdateIRRS_SecA. A6b and A12 come
            // first, so the A7 block starts at index 2.
            cCommand command = new cCommand(eCommandType.TextStatement,
                " select " +
                " A6b " +
                ",A12 " +
                ",A7a " +
                ",A7b " +
                ",A7c " +
                ",A7d " +
                ",A7e " +
                ",A7f " +
                ",A7g " +
                ",A7h " +
                ",A7i " +
                ",A7j " +
                ",A7k " +
                " from IRRS_SecA " +
                " where RecordID = @eID ");
            command.Parameters.Include(new cParameter("@eID", DbType.Int64, 0, enctrKey));
            return command;
        }

        /// <summary>
        /// Command to retrieve data for Section B
        /// </summary>
        /// <param name="module"></param>
        /// <returns></returns>
        private static ICommand Command_IRRS_SecB(IModule module)
        {
            long enctrKey = module.ModuleDataAccess.EnctrKey;
            // Returns B5a and B5b for the encounter, read as indexes 0 and 1.
            cCommand command = new cCommand(eCommandType.TextStatement, 
                " select " +
                " B5a " +
                ",B5b " +
                " from IRRS_SecB " +
                " where RecordID = @eID ");
            command.Parameters.Include(new cParameter("@eID", DbType.Int64, 0, enctrKey));
            return command;
        }

        /// <summary>
        /// Command to retrieve data for Section AD
        /// </summary>
        /// <param name="module"></param>
        /// <returns></returns>
        private static ICommand Command_IRRS_SecAD(IModule module)
        {
            long enctrKey = module.ModuleDataAccess.EnctrKey;
            // UpdateIRRS_SecAD reads the five returned columns by index 0 to 4, so their order
            // here sets which field each one fills.
            cCommand command = new cCommand(eCommandType.TextStatement,
                " select " +
                " AD1 " +
                ",AD2 " +
                ",AD4a " +
                ",AD4b " +
                ",AD4c " +
                " from IRRS_SecAD " +
                " where RecordID = @eID ");
            command.Parameters.Include(new cParameter("@eID", DbType.Int64, 0, enctrKey));
            return command;
        }

        #endregion

        #region Utilities

        /// <summary>
        /// For Columns that should be populated by to value unless populated by form
        /// </summary>
        /// <param name="module"></param>
        /// <param name="fKey"></param>
        /// <param name="parent"></param>
        private static void AssignInputValue(IModule module, string fKey, string parent)
        {
            // Writes only when the field exists, its element-1 System value has length 0, and the
            // incoming text is not blank after trimming; the untrimmed text is what gets stored.
            // For example, with the field empty, " A " stores " A " and "   " writes nothing,
            // while a field already holding "X" keeps "X".
            if (module.Fields.FieldExists(fKey) && module.Fields[fKey].FieldElements[1][eFieldValueKey.System].Length == 0 && parent.Trim().Length > 0)
                module.Fields[fKey].FieldElements[1][eFieldValueKey.System] = parent;
        }

        /// <summary>
        /// For Columns that should always be populated by the value.
        /// </summary>
        /// <param name="module"></param>
        /// <param name="fKey"></param>
        /// <param name="parent"></param>
        private static void ForceInputValue(IModule module, string fKey, string parent)
        {
            // Overwrites the element-1 System value whenever the field exists, even with an empty
            // string. Fields that are not in the module are skipped without error.
            if (module.Fields.FieldExists(fKey))
                module.Fields[fKey].FieldElements[1][eFieldValueKey.System] = parent;
        }

        #endregion
    }
}
