/*
 * Deletes every row for one RecordID from a fixed list of VH_ and NACRS_ tables. Execute issues
 * one DELETE per table, in the order listed, each through its own ExecuteStatement call. Command
 * builds the text for a single table. A table with no rows for the ID simply has nothing deleted.
 * The audit classes in this document read VH_Record and VH_Visit, so any audit of the record must
 * run before this.
 */
using LORLANIX.ClassInterfaces;
using LORLANIX.DataAccess;
using System.Text;

namespace LORLANIX.WinRecs
{
    /// <summary>
    /// Summary description for cPurgeNACRS.
    /// </summary>
    public static class cPurgeNACRS
    {
        /// <summary>
        /// Execute
        /// </summary>
        /// <param name="recordID">recordID</param>
        public static void Execute(long recordID)
        {
            // One data-access instance is fetched and reused for every DELETE below.
            IDataAccess dataAccess = cDataAccess.GetInstance();
            //delete the record from each table
            dataAccess.ExecuteStatement(Command("VH_Profile", recordID));
            // VH_Record and VH_Visit are cleared here. Once they are gone, the AUD_Purge insert
            // statements in this document find no source row for the ID.
            dataAccess.ExecuteStatement(Command("VH_Record", recordID));
            dataAccess.ExecuteStatement(Command("VH_Demographic", recordID));
            dataAccess.ExecuteStatement(Command("VH_Visit", recordID));
            dataAccess.ExecuteStatement(Command("VH_Status", recordID));
            dataAccess.ExecuteStatement(Command("VH_FileCreateHistory", recordID));
            dataAccess.ExecuteStatement(Command("VH_InterchangeHistory", recordID));
            // The three CJRR tables are cleared alongside the other VH_ tables before the NACRS_
            // tables.
            dataAccess.ExecuteStatement(Command("VH_CJRR", recordID));
            dataAccess.ExecuteStatement(Command("VH_CJRR_Deleted", recordID));
            dataAccess.ExecuteStatement(Command("VH_CJRR_Parts", recordID));
            // From here on, every NACRS_ table holding rows keyed by RecordID is cleared, one
            // statement each.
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
            dataAccess.ExecuteStatement(Command("NACRS_Intervention_Replicate", recordID));
            dataAccess.ExecuteStatement(Command("NACRS_MentalHealth", recordID));
            dataAccess.ExecuteStatement(Command("NACRS_MIS", recordID));
            dataAccess.ExecuteStatement(Command("NACRS_PresentingComplaints", recordID));
            dataAccess.ExecuteStatement(Command("NACRS_Project", recordID));
            dataAccess.ExecuteStatement(Command("NACRS_Provider", recordID));
            dataAccess.ExecuteStatement(Command("NACRS_ReproductiveCare", recordID));
            dataAccess.ExecuteStatement(Command("NACRS_CancerCare", recordID));
            dataAccess.ExecuteStatement(Command("NACRS_Radiation", recordID));
            dataAccess.ExecuteStatement(Command("NACRS_SystemicDrug", recordID));
            dataAccess.ExecuteStatement(Command("NACRS_RecordNotes", recordID));
            dataAccess.ExecuteStatement(Command("NACRS_UserDefinedSet1", recordID));
            dataAccess.ExecuteStatement(Command("NACRS_UserDefinedSet2", recordID));
            dataAccess.ExecuteStatement(Command("NACRS_UserDefinedSet3", recordID));
            dataAccess.ExecuteStatement(Command("NACRS_UserDefinedSet4", recordID));
            // A new table keyed by RecordID must be added to this list to be purged, since the
            // list is the only place the table names appear.
            dataAccess.ExecuteStatement(Command("NACRS_UserDefinedSet5", recordID));
        }

        /// <summary>
        /// Command
        /// </summary>
        /// <param name="tableName">tableName</param>
        /// <param name="recordID">recordID</param>
        private static ICommand Command(string tableName, long recordID)
        {
            // The result is " delete <table> where RecordID = <id>", relying on T-SQL allowing
            // DELETE without FROM. For example, ("NACRS_MIS", 42) gives " delete NACRS_MIS where
            // RecordID = 42".
            System.Text.StringBuilder sb = new StringBuilder();
            sb.Append(" delete ");
            // The table name is appended as given. In this class Command is private and called
            // only with the literal names in Execute.
            sb.Append(tableName);
            sb.Append(" where RecordID = ");
            // recordID is a long, so it is appended as plain digits.
            sb.Append(recordID);

            return new cCommand(eCommandType.TextStatement, sb.ToString(), "");
        }
    }
}
