/*
 * Purges one DAD record by issuing a separate delete against each listed VH_ and DAD_ table for
 * the given RecordID. Execute walks a fixed table list in order, and Command builds the text of
 * each delete. The statements go one at a time through the shared data access instance. If a call
 * throws, the deletes after it do not run, while the tables earlier in the list are already
 * cleared.
 */
using System.Text;
using LORLANIX.ClassInterfaces;
using LORLANIX.DataAccess;   

namespace LORLANIX.ModuleManagement
{
    public static class cPurgeDAD
    {
        public static void Execute(long recordID)
        {
            // One data access instance is fetched and reused for every delete.
            IDataAccess da = cDataAccess.GetInstance();

            // Tables are purged in the order written; reordering them changes which tables end up
            // cleared when a delete partway through throws.
            da.ExecuteStatement(Command("VH_Profile", recordID));
            da.ExecuteStatement(Command("VH_Demographic", recordID));
            da.ExecuteStatement(Command("VH_Visit", recordID));
            da.ExecuteStatement(Command("VH_Status", recordID));
            da.ExecuteStatement(Command("VH_FileCreateHistory", recordID));
            da.ExecuteStatement(Command("VH_InterchangeHistory", recordID));
            da.ExecuteStatement(Command("VH_Record", recordID));
            da.ExecuteStatement(Command("VH_CJRR", recordID));
            da.ExecuteStatement(Command("VH_CJRR_Parts", recordID));
            da.ExecuteStatement(Command("DAD_Abstract", recordID));
            da.ExecuteStatement(Command("DAD_Visit", recordID));
            da.ExecuteStatement(Command("DAD_Demographic", recordID));
            da.ExecuteStatement(Command("DAD_Admission", recordID));
            da.ExecuteStatement(Command("DAD_Discharge", recordID));
            da.ExecuteStatement(Command("DAD_Calculated", recordID));
            da.ExecuteStatement(Command("DAD_Ancillary", recordID));
            da.ExecuteStatement(Command("DAD_PatientService", recordID));
            da.ExecuteStatement(Command("DAD_Provider", recordID));
            da.ExecuteStatement(Command("DAD_Diagnosis", recordID));
            da.ExecuteStatement(Command("DAD_CancerStaging", recordID));
            da.ExecuteStatement(Command("DAD_Intervention", recordID));
            da.ExecuteStatement(Command("DAD_Intervention_Replicate", recordID));
            da.ExecuteStatement(Command("DAD_SpecialCare", recordID));
            da.ExecuteStatement(Command("DAD_BasicOption", recordID));
            da.ExecuteStatement(Command("DAD_MentalHealth", recordID));
            da.ExecuteStatement(Command("DAD_Project", recordID));
            da.ExecuteStatement(Command("DAD_Blood", recordID));
            da.ExecuteStatement(Command("DAD_ReproductiveCare", recordID));
            da.ExecuteStatement(Command("DAD_Death", recordID));
            da.ExecuteStatement(Command("DAD_MADE_Abstract", recordID));
            da.ExecuteStatement(Command("DAD_MADE_Demographic", recordID));
            da.ExecuteStatement(Command("DAD_MADE_Obstetrical", recordID));
            da.ExecuteStatement(Command("DAD_MADE_Newborn", recordID));
            da.ExecuteStatement(Command("DAD_MADE_ALC", recordID));
            da.ExecuteStatement(Command("DAD_MADE_FacilityStudy", recordID));
            da.ExecuteStatement(Command("DAD_MADE_NonALC", recordID));
            da.ExecuteStatement(Command("DAD_MADE_TransferService", recordID));
            da.ExecuteStatement(Command("DAD_RecordNotes", recordID));
            da.ExecuteStatement(Command("DAD_UserDefinedSet1", recordID));
            da.ExecuteStatement(Command("DAD_UserDefinedSet2", recordID));
            da.ExecuteStatement(Command("DAD_UserDefinedSet3", recordID));
            da.ExecuteStatement(Command("DAD_UserDefinedSet4", recordID));
            da.ExecuteStatement(Command("DAD_UserDefinedSet5", recordID));
        }

        /// <summary>
        /// Builds text such as " delete DAD_Visit where RecordID = 42". The table name is inserted
        /// as given and the ID is appended as the long's text rather than bound as a parameter, so
        /// callers must pass a plain table name.
        /// </summary>
        private static ICommand Command(string tableName, long recordID)
        {
            StringBuilder sb = new StringBuilder();
            sb.Append(" delete ");
            sb.Append(tableName);
            sb.Append(" where RecordID = ");
            // An ID with no matching rows simply deletes nothing from that table.
            sb.Append(recordID);

            return new cCommand(eCommandType.TextStatement, sb.ToString());
        }
    }
}
