/*
 * Deletes every row for one RecordID from the VH_ tables and the VALREFEN_ tables, one DELETE
 * statement per table in the listed order. Command builds the text for a single table.
 * cAuditPurgeVALREFEN reads the VH_Record and VH_Visit rows this removes, so the audit insert must
 * run first.
 */
using LORLANIX.ClassInterfaces;
using LORLANIX.DataAccess;
using System.Text;

namespace LORLANIX.WinRecs
{
    /// <summary>
    /// Summary description for cPurgeVALREFEN.
    /// </summary>
    public static class cPurgeVALREFEN
    {
        /// <summary>
        /// Execute
        /// </summary>
        /// <param name="recordID">recordID</param>
        public static void Execute(long recordID)
        {
            // The same data-access instance runs every DELETE that follows.
            IDataAccess dataAccess = cDataAccess.GetInstance();
            //delete the record from each table
            dataAccess.ExecuteStatement(Command("VH_Profile", recordID));
            // After this and the VH_Visit delete, an AUD_Purge insert for this recordID would find
            // no record or visit row and insert nothing.
            dataAccess.ExecuteStatement(Command("VH_Record", recordID));
            dataAccess.ExecuteStatement(Command("VH_Demographic", recordID));
            dataAccess.ExecuteStatement(Command("VH_Visit", recordID));
            dataAccess.ExecuteStatement(Command("VH_Status", recordID));
            dataAccess.ExecuteStatement(Command("VH_FileCreateHistory", recordID));
            dataAccess.ExecuteStatement(Command("VH_InterchangeHistory", recordID));
            // VALREFEN_ClientInfo, which supplies batch fields to cFecthDeleted_VALREFEN, is among
            // the tables cleared below.
            dataAccess.ExecuteStatement(Command("VALREFEN_Activity", recordID));
            dataAccess.ExecuteStatement(Command("VALREFEN_Administrative", recordID));
            dataAccess.ExecuteStatement(Command("VALREFEN_Ancillary", recordID));
            dataAccess.ExecuteStatement(Command("VALREFEN_BasicOption", recordID));
            dataAccess.ExecuteStatement(Command("VALREFEN_ClientInfo", recordID));
            dataAccess.ExecuteStatement(Command("VALREFEN_Demographic", recordID));
            dataAccess.ExecuteStatement(Command("VALREFEN_Diagnosis", recordID));
            dataAccess.ExecuteStatement(Command("VALREFEN_FollowUpAssess", recordID));
            dataAccess.ExecuteStatement(Command("VALREFEN_Health", recordID));
            dataAccess.ExecuteStatement(Command("VALREFEN_Intervention", recordID));
            dataAccess.ExecuteStatement(Command("VALREFEN_Project", recordID));
            dataAccess.ExecuteStatement(Command("VALREFEN_Provider", recordID));
            dataAccess.ExecuteStatement(Command("VALREFEN_ServiceInterupt", recordID));
            dataAccess.ExecuteStatement(Command("VALREFEN_Therapy", recordID));
            dataAccess.ExecuteStatement(Command("VALREFEN_UserDefinedSet1", recordID));
            dataAccess.ExecuteStatement(Command("VALREFEN_UserDefinedSet2", recordID));
            dataAccess.ExecuteStatement(Command("VALREFEN_UserDefinedSet3", recordID));
            dataAccess.ExecuteStatement(Command("VALREFEN_UserDefinedSet4", recordID));
            dataAccess.ExecuteStatement(Command("VALREFEN_UserDefinedSet5", recordID));
        }
        /// <summary>
        /// Command
        /// </summary>
        /// <param name="tableName">tableName</param>
        /// <param name="recordID">recordID</param>
        private static ICommand Command(string tableName, long recordID)
        {
            // The result is " delete <table> where RecordID = <id>"; for example
            // ("VALREFEN_Therapy", 42) gives " delete VALREFEN_Therapy where RecordID = 42".
            System.Text.StringBuilder sb = new StringBuilder();
            sb.Append(" delete ");
            // The table name is inserted unchanged; only the literal names from Execute reach this
            // private method.
            sb.Append(tableName);
            sb.Append(" where RecordID = ");
            sb.Append(recordID);

            return new cCommand(eCommandType.TextStatement, sb.ToString(), "");
        }
    }
}
