/*
 * Deletes one MHRS record's data from a fixed list of tables: the shared VH_ tables and each MHRS
 * section, diagnosis, DSM, medication, abstract, legacy and user-defined set table. Each table
 * gets its own DELETE keyed on RecordID, sent one at a time through the shared cDataAccess
 * instance. No audit row is written here. cAuditPurgeMHRS reads VH_Record, VH_Visit and the audit
 * row for the record, so it has to run before this purge to record anything.
 */
using System.Text;
using LORLANIX.ClassInterfaces;
using LORLANIX.DataAccess;

namespace LORLANIX.WinRecs
{
    public static class cPurgeMHRS
    {
        public static void Execute(long recordID)
        {
            IDataAccess dataAccess = cDataAccess.GetInstance();

            // The statements have no joins, so each deletes independently, and a table holding no
            // row for recordID is left unchanged. A new MHRS table has to be added to this list,
            // or its rows stay behind after a purge.
            dataAccess.ExecuteStatement(Command("VH_Profile", recordID));
            // Once VH_Record is gone, the record also drops out of cFecthDeleted_MHRS, whose inner
            // join requires it.
            dataAccess.ExecuteStatement(Command("VH_Record", recordID));
            dataAccess.ExecuteStatement(Command("VH_Demographic", recordID));
            dataAccess.ExecuteStatement(Command("VH_Visit", recordID));
            dataAccess.ExecuteStatement(Command("VH_Status", recordID));
            dataAccess.ExecuteStatement(Command("VH_FileCreateHistory", recordID));
            dataAccess.ExecuteStatement(Command("VH_InterchangeHistory", recordID));
            dataAccess.ExecuteStatement(Command("MHRS_SecAA", recordID));
            dataAccess.ExecuteStatement(Command("MHRS_SecBB", recordID));
            dataAccess.ExecuteStatement(Command("MHRS_SecCC", recordID));
            dataAccess.ExecuteStatement(Command("MHRS_SecDD", recordID));
            dataAccess.ExecuteStatement(Command("MHRS_SecA", recordID));
            dataAccess.ExecuteStatement(Command("MHRS_SecB", recordID));
            dataAccess.ExecuteStatement(Command("MHRS_SecC", recordID));
            dataAccess.ExecuteStatement(Command("MHRS_SecD", recordID));
            dataAccess.ExecuteStatement(Command("MHRS_SecE", recordID));
            dataAccess.ExecuteStatement(Command("MHRS_SecF", recordID));
            dataAccess.ExecuteStatement(Command("MHRS_SecG", recordID));
            dataAccess.ExecuteStatement(Command("MHRS_SecH", recordID));
            dataAccess.ExecuteStatement(Command("MHRS_SecI", recordID));
            dataAccess.ExecuteStatement(Command("MHRS_Diagnosis", recordID));
            dataAccess.ExecuteStatement(Command("MHRS_SecJ", recordID));
            dataAccess.ExecuteStatement(Command("MHRS_SecK", recordID));
            dataAccess.ExecuteStatement(Command("MHRS_SecL", recordID));
            dataAccess.ExecuteStatement(Command("MHRS_SecM", recordID));
            dataAccess.ExecuteStatement(Command("MHRS_SecN", recordID));
            dataAccess.ExecuteStatement(Command("MHRS_SecO", recordID));
            dataAccess.ExecuteStatement(Command("MHRS_SecP", recordID));
            dataAccess.ExecuteStatement(Command("MHRS_SecQ", recordID));
            dataAccess.ExecuteStatement(Command("MHRS_DSM4I", recordID));
            dataAccess.ExecuteStatement(Command("MHRS_DSM4II", recordID));
            dataAccess.ExecuteStatement(Command("MHRS_DSM5", recordID));
            dataAccess.ExecuteStatement(Command("MHRS_SecR", recordID));
            dataAccess.ExecuteStatement(Command("MHRS_Medication", recordID));
            dataAccess.ExecuteStatement(Command("MHRS_SecS", recordID));
            dataAccess.ExecuteStatement(Command("MHRS_SecT", recordID));
            dataAccess.ExecuteStatement(Command("MHRS_Abstract", recordID));
            dataAccess.ExecuteStatement(Command("MHRS_Legacy", recordID));
            dataAccess.ExecuteStatement(Command("MHRS_UserDefinedSet1", recordID));
            dataAccess.ExecuteStatement(Command("MHRS_UserDefinedSet2", recordID));
            dataAccess.ExecuteStatement(Command("MHRS_UserDefinedSet3", recordID));
            dataAccess.ExecuteStatement(Command("MHRS_UserDefinedSet4", recordID));
            dataAccess.ExecuteStatement(Command("MHRS_UserDefinedSet5", recordID));
        }

        /// <summary>
        /// Produces a statement such as ' delete MHRS_SecA where RecordID = 1001'. The table name
        /// is inserted verbatim and the long id is written as plain digits.
        /// </summary>
        private static ICommand Command(string tableName, long recordID)
        {
            StringBuilder sb = new StringBuilder();
            sb.Append(" delete ");
            sb.Append(tableName);
            sb.Append(" where RecordID = ");
            sb.Append(recordID);

            return new cCommand(eCommandType.TextStatement, sb.ToString());
        }
    }
}
