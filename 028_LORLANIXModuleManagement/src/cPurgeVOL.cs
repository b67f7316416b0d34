/*
 * Deletes a volume's data: first ten VOL tables keyed on RecordID, then activity and pull-list
 * rows in LOC tables that point at the volume through a VolumeID column. Each table gets its own
 * text statement from one of three Command overloads, which differ only in their where clause. All
 * statements run through the shared data access instance.
 */
using System.Text;
using C = LORLANIX.ClassInterfaces;
using DB = LORLANIX.DataAccess;

namespace LORLANIX.ModuleManagement
{
    public static class cPurgeVOL
    {
        public static void Execute(long recordID)
        {
            C.IDataAccess dataAccess = DB.cDataAccess.GetInstance();
            dataAccess.ExecuteStatement(Command("VOL_Record", recordID));
            dataAccess.ExecuteStatement(Command("VOL_Content", recordID));
            dataAccess.ExecuteStatement(Command("VOL_Management", recordID));
            dataAccess.ExecuteStatement(Command("VOL_PrintQueue", recordID));
            dataAccess.ExecuteStatement(Command("VOL_RecordNotes", recordID));
            dataAccess.ExecuteStatement(Command("VOL_UserDefinedSet1", recordID));
            dataAccess.ExecuteStatement(Command("VOL_UserDefinedSet2", recordID));
            dataAccess.ExecuteStatement(Command("VOL_UserDefinedSet3", recordID));
            dataAccess.ExecuteStatement(Command("VOL_UserDefinedSet4", recordID));
            dataAccess.ExecuteStatement(Command("VOL_UserDefinedSet5", recordID));
            // This must run before LOC_Activity is cleared, because it finds the pull-list rows
            // through LOC_Activity rows whose VolumeID matches; after that delete the subquery
            // would match nothing.
            dataAccess.ExecuteStatement(Command("LOC_Activity_PullList", recordID, "VolumeID", "LOC_Activity"));
            dataAccess.ExecuteStatement(Command("LOC_Activity", recordID, "VolumeID"));
            dataAccess.ExecuteStatement(Command("LOC_PullList", recordID, "VolumeID"));
        }
        private static C.ICommand Command(string tableName, long recordID)
        {
            StringBuilder command = new StringBuilder();
            command.Append(" delete ");
            command.Append(tableName);
            command.Append(" where RecordID = ");
            command.Append(recordID);

            return new DB.cCommand(C.eCommandType.TextStatement, command.ToString(), "");
        }
        /// <summary>
        /// Example: LOC_PullList, 42 and VolumeID give " delete LOC_PullList where VolumeID = 42".
        /// </summary>
        private static C.ICommand Command(string tableName, long recordID, string columnName)
        {
            StringBuilder command = new StringBuilder();
            command.Append($" delete {tableName} where {columnName} = {recordID}");

            return new DB.cCommand(C.eCommandType.TextStatement, command.ToString(), "");
        }
        private static C.ICommand Command(string tableName, long recordID, string columnName, string masterTable)
        {
            StringBuilder command = new StringBuilder();
            // The subquery selects the RecordIDs in masterTable whose columnName equals recordID,
            // and the rows of tableName with those RecordIDs are deleted.
            command.Append($" delete {tableName} where RecordID in (select RecordID from {masterTable} where {columnName} = {recordID})");

            return new DB.cCommand(C.eCommandType.TextStatement, command.ToString(), "");
        }
    }
}
