/*
 * Deletes every row tied to one record ID from a fixed list of tables, the VH tables first and
 * then the NACRS tables. Execute walks the list in order. For each table it asks Command for a
 * delete statement and runs it through the shared data access instance, one call per table,
 * without looking at any result.
 */
using System.Text;
using LORLANIX.ClassInterfaces;
using LORLANIX.DataAccess;


namespace LORLANIX.ModuleManagement
{
    public static class cPurgeNACRS
    {
        /// <summary>
        /// The calls run one after another with no try or catch, so if one throws, the tables later
        /// in the list are not reached. A new table is added by placing its line at the point in
        /// this sequence where it must be deleted.
        /// </summary>
        public static void Execute(long recordID)
        {

            // One data access instance is fetched once and reused for every delete.
            IDataAccess dataAccess = cDataAccess.GetInstance();

            // NACRS in order (special for NACRS)
            dataAccess.ExecuteStatement(Command("VH_Profile", recordID));
            dataAccess.ExecuteStatement(Command("VH_Demographic", recordID));
            dataAccess.ExecuteStatement(Command("VH_Visit", recordID));
            dataAccess.ExecuteStatement(Command("VH_Status", recordID));
            dataAccess.ExecuteStatement(Command("VH_FileCreateHistory", recordID));
            dataAccess.ExecuteStatement(Command("VH_InterchangeHistory", recordID));
            dataAccess.ExecuteStatement(Command("VH_Record", recordID));
            dataAccess.ExecuteStatement(Command("VH_CJRR", recordID));
            dataAccess.ExecuteStatement(Command("VH_CJRR_Parts", recordID));

            // The NACRS tables follow all the VH tables and are matched on the same RecordID
            // column.
            dataAccess.ExecuteStatement(Command("NACRS_Abstract", recordID));
            dataAccess.ExecuteStatement(Command("NACRS_Assessment", recordID));
            dataAccess.ExecuteStatement(Command("NACRS_Visit", recordID));
            dataAccess.ExecuteStatement(Command("NACRS_Demographic", recordID));
            dataAccess.ExecuteStatement(Command("NACRS_Admission", recordID));
            dataAccess.ExecuteStatement(Command("NACRS_Discharge", recordID));             
            dataAccess.ExecuteStatement(Command("NACRS_Calculated", recordID));                           
            dataAccess.ExecuteStatement(Command("NACRS_Injury", recordID));
            dataAccess.ExecuteStatement(Command("NACRS_ClinicalDecision", recordID));
            dataAccess.ExecuteStatement(Command("NACRS_Specialist", recordID));
            dataAccess.ExecuteStatement(Command("NACRS_Ancillary", recordID));
            dataAccess.ExecuteStatement(Command("NACRS_BasicOption", recordID));
            dataAccess.ExecuteStatement(Command("NACRS_Blood", recordID));
            dataAccess.ExecuteStatement(Command("NACRS_Consults", recordID));
            dataAccess.ExecuteStatement(Command("NACRS_Death", recordID));                 
            dataAccess.ExecuteStatement(Command("NACRS_Diagnosis", recordID));
            dataAccess.ExecuteStatement(Command("NACRS_DischargeDiagnosis", recordID));
            dataAccess.ExecuteStatement(Command("NACRS_Intervention", recordID));
            dataAccess.ExecuteStatement(Command("NACRS_MentalHealth", recordID));
            dataAccess.ExecuteStatement(Command("NACRS_MIS", recordID));
            dataAccess.ExecuteStatement(Command("NACRS_PresentingComplaints", recordID));
            dataAccess.ExecuteStatement(Command("NACRS_Project", recordID));
            dataAccess.ExecuteStatement(Command("NACRS_Provider", recordID));             
            dataAccess.ExecuteStatement(Command("NACRS_ReproductiveCare", recordID));
            dataAccess.ExecuteStatement(Command("NACRS_CancerCare", recordID));
            dataAccess.ExecuteStatement(Command("NACRS_Radiation", recordID));
            dataAccess.ExecuteStatement(Command("NACRS_SystemicDrug", recordID));
            dataAccess.ExecuteStatement(Command("NACRS_UserDefinedSet1", recordID));
            dataAccess.ExecuteStatement(Command("NACRS_UserDefinedSet2", recordID));
            dataAccess.ExecuteStatement(Command("NACRS_UserDefinedSet3", recordID));
            dataAccess.ExecuteStatement(Command("NACRS_UserDefinedSet4", recordID));
            dataAccess.ExecuteStatement(Command("NACRS_UserDefinedSet5", recordID));
            // Record notes are the last table cleared, so everything above runs before them.
            dataAccess.ExecuteStatement(Command("NACRS_RecordNotes", recordID));


        }

        /// <summary>
        /// Builds the statement by plain string concatenation. For example, Command("VH_Visit", 42)
        /// yields " delete VH_Visit where RecordID = 42", the T-SQL form of delete written without
        /// from.
        /// </summary>
        private static ICommand Command(string tableName, long recordID)
        {
            StringBuilder sqlCommand = new StringBuilder();
            sqlCommand.Append(" delete ");
            sqlCommand.Append(tableName);
            sqlCommand.Append(" where RecordID = ");
            // The record ID is a long, so it is appended as plain digits. A negative ID keeps its
            // minus sign, and nothing here rejects zero or negative values.
            sqlCommand.Append(recordID);
            return new cCommand(eCommandType.TextStatement, sqlCommand.ToString());
        }

    }
}
