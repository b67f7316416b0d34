/*
 * Removes the rows tied to one visit-history record by issuing a separate delete, keyed on
 * RecordID, against each of thirteen tables. The deletes run through the shared data access
 * instance.
 */
using System.Text;
using C = LORLANIX.ClassInterfaces;
using DB = LORLANIX.DataAccess;

namespace LORLANIX.ModuleManagement
{
    public static class cPurgeVHST
    {
        public static void Execute(long recordID)
        {
            C.IDataAccess dataAccess = DB.cDataAccess.GetInstance();

            dataAccess.ExecuteStatement(Command("VH_Profile", recordID));
            dataAccess.ExecuteStatement(Command("VH_Demographic", recordID));
            dataAccess.ExecuteStatement(Command("VH_Visit", recordID));
            dataAccess.ExecuteStatement(Command("VH_Status", recordID));
            dataAccess.ExecuteStatement(Command("VH_FileCreateHistory", recordID));
            dataAccess.ExecuteStatement(Command("VH_InterchangeHistory", recordID));

            dataAccess.ExecuteStatement(Command("VH_Record", recordID));
            dataAccess.ExecuteStatement(Command("VH_RecordNotes", recordID));
            dataAccess.ExecuteStatement(Command("VH_UserDefinedSet1", recordID));
            dataAccess.ExecuteStatement(Command("VH_UserDefinedSet2", recordID));
            dataAccess.ExecuteStatement(Command("VH_UserDefinedSet3", recordID));
            dataAccess.ExecuteStatement(Command("VH_UserDefinedSet4", recordID));
            dataAccess.ExecuteStatement(Command("VH_UserDefinedSet5", recordID));
        }
        private static C.ICommand Command(string tableName, long recordID)
        {
            // Builds plain statement text. Example: VH_Visit and recordID 42 give " delete
            // VH_Visit where RecordID = 42". Because recordID is a long, only digits and possibly
            // a minus sign reach the text.
            StringBuilder command = new StringBuilder();
            command.Append(" delete ");
            command.Append(tableName);
            command.Append(" where RecordID = ");
            command.Append(recordID);

            return new DB.cCommand(C.eCommandType.TextStatement, command.ToString(), "");
        }
    }
}
