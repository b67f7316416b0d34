/*
 * Copies patient-level data from VH_Demographic and the IRRS_Visit, IRRS_SecA and IRRS_SecB tables
 * into an IRRS module's fields. Execute requires both a link key and an encounter key, then runs
 * four Update steps. Each step builds a select through its Command_ method, reads only the first
 * row, and writes the columns by position into field element 1 under the System key. Every query
 * here filters RecordID by the LinkKey, and the encounter key is only checked, not used. Names and
 * identifiers only fill empty fields, while the postal code, Section B values and patient ID
 * always overwrite.
 */
using System.Data;
using LORLANIX.ClassInterfaces;
using LORLANIX.Common;
using LORLANIX.DataAccess;

namespace LORLANIX.ModuleManagement
{
    /// <summary>
    /// Handles the Patient Sync
    /// </summary>
    internal static class cLoadSyncPatientIRRS
    {
        /// <summary>
        /// Imports patient data from VH_Demographic to the IRRS_Visit Record
        /// </summary>
        /// <param name="module"></param>
        public static void Execute(IModule module)
        {
            // Returns without changes unless both keys are positive, even though the queries below
            // use only LinkKey.
            if (module.ModuleDataAccess.LinkKey <= 0 || module.ModuleDataAccess.EnctrKey <= 0)
                return;
            // The four steps write separate fields, and an empty result in one step does not stop
            // the rest.
            UpdateVH_Demographic(module);
            UpdateIRRS_SecA(module);
            UpdateIRRS_SecB(module);
            UpdateIRRS_VisitP(module);
        }

        #region Updates

        /// <summary>
        /// Updates the VH_Demographic
        /// </summary>
        /// <param name="module"></param>
        private static void UpdateVH_Demographic(IModule module)
        {
            // Columns are read by position 0 to 9, in the order of Command_VH_Demographic's select
            // list.
            using (DataSet data = cDataAccess.GetInstance().RetrieveStatement(Command_VH_Demographic(module)))
            {
                // A null DataSet or a first table with no rows leaves every field as it is; rows
                // beyond the first are ignored.
                if (data == null || data.Tables[0].Rows.Count == 0)
                    return;

                // For example, if FK700152 is already filled on the form, FirstName is ignored. If
                // the field is empty and FirstName is NULL, DBNull.ToString() gives an empty
                // string and nothing is written.
                AssignInputValue(module, "FK700152", data.Tables[0].Rows[0][0].ToString()); // FirstName
                AssignInputValue(module, "FK700153", data.Tables[0].Rows[0][1].ToString()); // MiddleName
                AssignInputValue(module, "FK700154", data.Tables[0].Rows[0][2].ToString()); // LastName
                AssignInputValue(module, "FK700156", data.Tables[0].Rows[0][3].ToString()); // MaidenName
                AssignInputValue(module, "FK700202", data.Tables[0].Rows[0][4].ToString()); // Gender
                AssignInputValue(module, "FK700252", data.Tables[0].Rows[0][5].ToString()); // BirthDate
                AssignInputValue(module, "FK700302", data.Tables[0].Rows[0][6].ToString()); // HealthCareNumber
                AssignInputValue(module, "FK700303", data.Tables[0].Rows[0][7].ToString()); // HCNVersion
                AssignInputValue(module, "FK700304", data.Tables[0].Rows[0][8].ToString()); // HCNProvince
                // PostalCode is forced, so it replaces any form value and clears the field when
                // the column is NULL.
                ForceInputValue(module, "FK700752", data.Tables[0].Rows[0][9].ToString()); // PostalCode

            }
        }

        /// <summary>
        /// Updates the Visit Form Section P
        /// </summary>
        /// <param name="module"></param>
        private static void UpdateIRRS_VisitP(IModule module)
        {
            using (DataSet data = cDataAccess.GetInstance().RetrieveStatement(Command_IRRS_VisitP(module)))
            {
                if (data == null || data.Tables[0].Rows.Count == 0)
                    return;
                // Column 0 is cihiPatientID from IRRS_Visit, read with the LinkKey rather than the
                // encounter key.
                ForceInputValue(module, "FK704409", data.Tables[0].Rows[0][0].ToString());
            }
        }


        /// <summary>
        /// Updates the Record Form Section A
        /// </summary>
        /// <param name="module"></param>
        private static void UpdateIRRS_SecA(IModule module)
        {
            using (DataSet data = cDataAccess.GetInstance().RetrieveStatement(Command_IRRS_SecA(module)))
            {
                if (data == null || data.Tables[0].Rows.Count == 0)
                    return;
                // Column 0 (A4) fills FK700254 and column 1 (Suffix) fills FK700155, each only
                // when the field is empty.
                AssignInputValue(module, "FK700254", data.Tables[0].Rows[0][0].ToString());
                AssignInputValue(module, "FK700155", data.Tables[0].Rows[0][1].ToString());
            }
        }

        /// <summary>
        /// Updates the Record Form Section B
        /// </summary>
        /// <param name="module"></param>
        private static void UpdateIRRS_SecB(IModule module)
        {
            using (DataSet data = cDataAccess.GetInstance().RetrieveStatement(Command_IRRS_SecB(module)))
            {
                if (data == null || data.Tables[0].Rows.Count == 0)
                    return;
                // All fourteen Section B columns are forced in select order: B4, then
                // ResidenceCode, then B11a to B11l at indexes 2 to 13, which go to FK700862
                // through FK700873.
                ForceInputValue(module, "FK700604", data.Tables[0].Rows[0][0].ToString());
                ForceInputValue(module, "FK700753", data.Tables[0].Rows[0][1].ToString());
                ForceInputValue(module, "FK700862", data.Tables[0].Rows[0][2].ToString());
                ForceInputValue(module, "FK700863", data.Tables[0].Rows[0][3].ToString());
                ForceInputValue(module, "FK700864", data.Tables[0].Rows[0][4].ToString());
                ForceInputValue(module, "FK700865", data.Tables[0].Rows[0][5].ToString());
                ForceInputValue(module, "FK700866", data.Tables[0].Rows[0][6].ToString());
                ForceInputValue(module, "FK700867", data.Tables[0].Rows[0][7].ToString());
                ForceInputValue(module, "FK700868", data.Tables[0].Rows[0][8].ToString());
                ForceInputValue(module, "FK700869", data.Tables[0].Rows[0][9].ToString());
                ForceInputValue(module, "FK700870", data.Tables[0].Rows[0][10].ToString());
                ForceInputValue(module, "FK700871", data.Tables[0].Rows[0][11].ToString());
                ForceInputValue(module, "FK700872", data.Tables[0].Rows[0][12].ToString());
                ForceInputValue(module, "FK700873", data.Tables[0].Rows[0][13].ToString());
            }

        }

        #endregion

        #region Command Creation

        /// <summary>
        /// Command to Retrieves the VH_Demographic row via registration key
        /// </summary>
        /// <param name="module"></param>
        /// <returns></returns>
        private static ICommand Command_VH_Demographic(IModule module)
        {
            long linkKey = module.ModuleDataAccess.LinkKey;
            // Selects ten columns. PostalCode must stay last, because UpdateVH_Demographic forces
            // index 9 while it only assigns indexes 0 to 8.
            cCommand command = new cCommand(eCommandType.TextStatement, 
                " select " +
                " FirstName " +
                ",MiddleName " +
                ",LastName " +
                ",MaidenName " +
                ",Gender " +
                ",BirthDate " +
                ",HealthCareNumber " +
                ",HCNVersion " +
                ",HCNProvince " +
                ",PostalCode " +
                " from VH_Demographic " +
                " where RecordID = @lID ");
            // The link key is bound as the Int64 parameter @lID instead of being placed in the SQL
            // text.
            command.Parameters.Include(new cParameter("@lID", DbType.Int64, 0, linkKey));
            return command;
        }

        /// <summary>
        /// Retrieves IRRS_Visit data for Visit P
        /// </summary>
        /// <param name="module"></param>
        /// <returns></returns>
        private static ICommand Command_IRRS_VisitP(IModule module)
        {
            long linkKey = module.ModuleDataAccess.LinkKey;
            // Only cihiPatientID is selected, and the filter uses LinkKey through @lID.
            cCommand command = new cCommand(eCommandType.TextStatement, 
                " select " +
                " cihiPatientID " +
                " from IRRS_Visit " +
                " where RecordID = @lID ");
            command.Parameters.Include(new cParameter("@lID", DbType.Int64, 0, linkKey));
            return command;
        }

        /// <summary>
        /// Command to retrieve section A data for the IRRS Record
        /// </summary>
        /// <param name="module"></param>
        /// <returns></returns>
        private static ICommand Command_IRRS_SecA(IModule module)
        {
            long linkKey = module.ModuleDataAccess.LinkKey;
            // UpdateIRRS_SecA reads A4 and Suffix as indexes 0 and 1.
            cCommand command = new cCommand(eCommandType.TextStatement,
                " select " +
                " A4 " +
                ",Suffix " +
                " from IRRS_SecA " +
                " where RecordID = @lID ");
            command.Parameters.Include(new cParameter("@lID", DbType.Int64, 0, linkKey));
            return command;
        }

        /// <summary>
        /// Command to retrieve Section B data for the IRRS_Record
        /// </summary>
        /// <param name="module"></param>
        /// <returns></returns>
        private static ICommand Command_IRRS_SecB(IModule module)
        {
            long linkKey = module.ModuleDataAccess.LinkKey;
            // Fourteen columns are read by index 0 to 13, so reordering them changes which FK
            // field each value is forced into.
            cCommand command = new cCommand(eCommandType.TextStatement,
                " select " +
                " B4 " +
                ",ResidenceCode " +
                ",B11a " +
                ",B11b " +
                ",B11c " +
                ",B11d " +
                ",B11e " +
                ",B11f " +
                ",B11g " +
                ",B11h " +
                ",B11i " +
                ",B11j " +
                ",B11k " +
                ",B11l " +
                " from IRRS_SecB " +
                " where RecordID = @lID ");
            command.Parameters.Include(new cParameter("@lID", DbType.Int64, 0, linkKey));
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
            // Fills the element-1 System value only when the field exists, is currently empty, and
            // the new text is not blank after trimming. The untrimmed text is stored, so " Smith "
            // is written as is.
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
            // Overwrites whenever the field exists, even with the empty string that a NULL column
            // produces; fields not in the module are skipped.
            if (module.Fields.FieldExists(fKey))
                module.Fields[fKey].FieldElements[1][eFieldValueKey.System] = parent;
        }

        #endregion
    }
}
