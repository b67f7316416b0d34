/*
 * Deletes every row keyed by one RecordID from the 43 VH_ and DAD_ tables that hold a record's
 * data, one DELETE statement per table. Execute walks a fixed list of table names, and Command
 * turns each name into a statement. Any purge audit row has to be written first, because
 * cAuditPurgeDAD reads VH_Record, VH_Visit and the audit rows that this class removes or relies
 * on.
 */
using LORLANIX.ClassInterfaces;
using LORLANIX.DataAccess;
using System.Text;

namespace LORLANIX.WinRecs
{
    public static class cPurgeDAD
    {
        #region public static void Execute(long recordID)
        /// <summary>
        /// Takes one data-access instance and sends 43 separate statements in the listed order.
        /// Each statement is executed on its own call.
        /// </summary>
        public static void Execute(long recordID)
        {
            IDataAccess DataService = cDataAccess.GetInstance();
            // A table that has no row for the record is unaffected, since its delete simply
            // matches nothing.
            DataService.ExecuteStatement(Command("VH_Profile", recordID));
            DataService.ExecuteStatement(Command("VH_Record", recordID));
            DataService.ExecuteStatement(Command("VH_Demographic", recordID));
            DataService.ExecuteStatement(Command("VH_Visit", recordID));
            DataService.ExecuteStatement(Command("VH_Status", recordID));
            DataService.ExecuteStatement(Command("VH_FileCreateHistory", recordID));
            DataService.ExecuteStatement(Command("VH_InterchangeHistory", recordID));
            DataService.ExecuteStatement(Command("VH_CJRR", recordID));
            DataService.ExecuteStatement(Command("VH_CJRR_Deleted", recordID));
            DataService.ExecuteStatement(Command("VH_CJRR_Parts", recordID));
            DataService.ExecuteStatement(Command("DAD_Abstract", recordID));
            DataService.ExecuteStatement(Command("DAD_Visit", recordID));
            DataService.ExecuteStatement(Command("DAD_Demographic", recordID));
            DataService.ExecuteStatement(Command("DAD_Admission", recordID));
            DataService.ExecuteStatement(Command("DAD_Discharge", recordID));
            DataService.ExecuteStatement(Command("DAD_Calculated", recordID));
            DataService.ExecuteStatement(Command("DAD_Ancillary", recordID));
            DataService.ExecuteStatement(Command("DAD_PatientService", recordID));
            DataService.ExecuteStatement(Command("DAD_Provider", recordID));
            DataService.ExecuteStatement(Command("DAD_Diagnosis", recordID));
            DataService.ExecuteStatement(Command("DAD_CancerStaging", recordID));
            DataService.ExecuteStatement(Command("DAD_Intervention", recordID));
            DataService.ExecuteStatement(Command("DAD_SpecialCare", recordID));
            DataService.ExecuteStatement(Command("DAD_BasicOption", recordID));
            DataService.ExecuteStatement(Command("DAD_MentalHealth", recordID));
            DataService.ExecuteStatement(Command("DAD_Project", recordID));
            DataService.ExecuteStatement(Command("DAD_Blood", recordID));
            DataService.ExecuteStatement(Command("DAD_ReproductiveCare", recordID));
            DataService.ExecuteStatement(Command("DAD_Death", recordID));
            DataService.ExecuteStatement(Command("DAD_MADE_Abstract", recordID));
            DataService.ExecuteStatement(Command("DAD_MADE_Demographic", recordID));
            DataService.ExecuteStatement(Command("DAD_MADE_Obstetrical", recordID));
            DataService.ExecuteStatement(Command("DAD_MADE_Newborn", recordID));
            DataService.ExecuteStatement(Command("DAD_MADE_ALC", recordID));
            DataService.ExecuteStatement(Command("DAD_MADE_FacilityStudy", recordID));
            DataService.ExecuteStatement(Command("DAD_MADE_NonALC", recordID));
            DataService.ExecuteStatement(Command("DAD_MADE_TransferService", recordID));
            DataService.ExecuteStatement(Command("DAD_RecordNotes", recordID));
            DataService.ExecuteStatement(Command("DAD_UserDefinedSet1", recordID));
            DataService.ExecuteStatement(Command("DAD_UserDefinedSet2", recordID));
            DataService.ExecuteStatement(Command("DAD_UserDefinedSet3", recordID));
            DataService.ExecuteStatement(Command("DAD_UserDefinedSet4", recordID));
            DataService.ExecuteStatement(Command("DAD_UserDefinedSet5", recordID));
        }
        #endregion

        #region private static ICommand Command(string tableName, long recordID)
        /// <summary>
        /// Builds text such as "delete VH_Visit where RecordID = 123". T-SQL allows the FROM
        /// keyword to be omitted, and the numeric recordID is appended as digits.
        /// </summary>
        private static ICommand Command(string tableName, long recordID)
        {
            StringBuilder sb = new StringBuilder();
            sb.Append(" delete ");
            sb.Append(tableName);
            sb.Append(" where RecordID = ");
            sb.Append(recordID);
            return new cCommand(eCommandType.TextStatement, sb.ToString(), string.Empty);
        }
        #endregion
    }
}
