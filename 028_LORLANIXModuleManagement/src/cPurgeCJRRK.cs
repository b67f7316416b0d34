using System.Text;
using LORLANIX.ClassInterfaces;
using LORLANIX.DataAccess;

namespace LORLANIX.ModuleManagement
{
    /// <summary>
    /// This class will purge all data related to a specific patient in a Chart Module (CJRRK).
    /// Gathered all affected table queries from Chart Module class definition.
    /// </summary>
    public static class cPurgeCJRRK
    {
        /// <summary>
        /// Deletes, one table at a time, every row whose RecordID matches across the VH_ and CJRRK_
        /// tables. Each delete runs as its own statement, so a failure partway leaves the tables
        /// already purged empty and the rest untouched. A record with no rows in a table simply
        /// deletes nothing there.
        /// </summary>
        public static void Execute(long recordID)
        {
            IDataAccess da = cDataAccess.GetInstance();
            da.ExecuteStatement(Command("VH_Profile", recordID));
            da.ExecuteStatement(Command("VH_Demographic", recordID));
            da.ExecuteStatement(Command("VH_Visit", recordID));
            da.ExecuteStatement(Command("VH_Status", recordID));
            da.ExecuteStatement(Command("VH_FileCreateHistory", recordID));
            da.ExecuteStatement(Command("VH_InterchangeHistory", recordID));
            da.ExecuteStatement(Command("VH_Record", recordID));
            da.ExecuteStatement(Command("CJRRK_Abstract", recordID));
            da.ExecuteStatement(Command("CJRRK_FemoralComponent", recordID));
            da.ExecuteStatement(Command("CJRRK_TibialComponent", recordID));
            da.ExecuteStatement(Command("CJRRK_TibialInsert", recordID));
            da.ExecuteStatement(Command("CJRRK_PatellarComponent", recordID));
            da.ExecuteStatement(Command("CJRRK_Cement", recordID));
            da.ExecuteStatement(Command("CJRRK_UserDefinedSet1", recordID));
            da.ExecuteStatement(Command("CJRRK_UserDefinedSet2", recordID));
            da.ExecuteStatement(Command("CJRRK_UserDefinedSet3", recordID));
            da.ExecuteStatement(Command("CJRRK_UserDefinedSet4", recordID));
            da.ExecuteStatement(Command("CJRRK_UserDefinedSet5", recordID));
        }

        /// <summary>
        /// Build and return a command that will delete data from a table where recordID equals to @param.
        /// </summary>
        private static ICommand Command(string tableName, long recordID)
        {
            // The ID is appended as text rather than passed as a parameter. This relies on
            // recordID being a long: the SQL can only ever contain digits and a sign. For example,
            // 42 gives " delete CJRRK_Cement where RecordID = 42".
            StringBuilder sb = new();
            sb.Append(" delete ");
            sb.Append(tableName);
            sb.Append(" where RecordID = ");
            sb.Append(recordID);
            return new LORLANIX.DataAccess.cCommand(
                commandType: eCommandType.TextStatement,
                commandText: sb.ToString(),
                tableName: "");
        }
    }
}
