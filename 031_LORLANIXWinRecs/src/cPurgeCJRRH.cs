/*
 * Deletes all rows for one RecordID from the VH_ tables and the CJRRH tables, one DELETE per
 * table. Each statement is sent in list order through the shared cDataAccess instance with its own
 * ExecuteStatement call.
 */
using LORLANIX.ClassInterfaces;
using LORLANIX.DataAccess;
using System.Text;

namespace LORLANIX.WinRecs
{
    public static class cPurgeCJRRH
    {       
        public static void Execute(long recordID)
        {
            IDataAccess da = cDataAccess.GetInstance();
            da.ExecuteStatement(Command("VH_Profile", recordID));
            // cAuditPurgeCJRRH reads VH_Record, VH_Visit and the audit table for this RecordID. It
            // must run before these deletes, or its insert selects no row.
            da.ExecuteStatement(Command("VH_Record", recordID));
            da.ExecuteStatement(Command("VH_Demographic", recordID));
            da.ExecuteStatement(Command("VH_Visit", recordID));
            da.ExecuteStatement(Command("VH_Status", recordID));
            da.ExecuteStatement(Command("VH_FileCreateHistory", recordID));
            da.ExecuteStatement(Command("VH_InterchangeHistory", recordID));
            da.ExecuteStatement(Command("CJRRH_Abstract", recordID));

            da.ExecuteStatement(Command("CJRRH_FemoralComponent", recordID));
            da.ExecuteStatement(Command("CJRRH_FemoralHead", recordID));
            da.ExecuteStatement(Command("CJRRH_AcetabularComponent", recordID));
            da.ExecuteStatement(Command("CJRRH_AcetabularInsert", recordID));
            da.ExecuteStatement(Command("CJRRH_Cement", recordID));

            // The table list is fixed in code. A new CJRRH table holding rows for the record must
            // be added here to be cleared.
            da.ExecuteStatement(Command("CJRRH_UserDefinedSet1", recordID));
            da.ExecuteStatement(Command("CJRRH_UserDefinedSet2", recordID));
            da.ExecuteStatement(Command("CJRRH_UserDefinedSet3", recordID));
            da.ExecuteStatement(Command("CJRRH_UserDefinedSet4", recordID));
            da.ExecuteStatement(Command("CJRRH_UserDefinedSet5", recordID));
        }
        /// <summary>
        /// Create command to delete records in table using given recordID
        /// </summary>
        /// <param name="tableName"></param>
        /// <param name="recordID"></param>
        /// <returns></returns>
        private static ICommand Command(string tableName, long recordID)
        {
            // Builds ' delete <table> where RecordID = <id>', for example ' delete CJRRH_Cement
            // where RecordID = 7'.
            StringBuilder sbSelect = new StringBuilder();
            sbSelect.Append(" delete ");
            sbSelect.Append(tableName);
            sbSelect.Append(" where RecordID = ");
            sbSelect.Append(recordID);
            return new cCommand(eCommandType.TextStatement, sbSelect.ToString(), "");
        }
    }
}
