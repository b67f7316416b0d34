/*
 * Loads every row of the layout's interchange table whose record key column equals the given id.
 * The table and key column come from attributes that cFetchLookUpLayout copies in.
 */
using LORLANIX.ClassInterfaces;
using LORLANIX.DataAccess;
using System.Data;
using System.Text;

namespace LORLANIX.WinRecs
{
    internal static class cFetchInterchangeList
    {
        //Change Start 03760
        public static DataSet Execute(cMaintenanceWorkAreaTypeAttributes lookUpLayout, long recordID)
        {
            // No null or zero checks are made, so the layout must already be loaded.
            return cDataAccess.GetInstance().RetrieveStatement(Command(lookUpLayout, recordID));
        }
        //Change End 03760

        private static ICommand Command(cMaintenanceWorkAreaTypeAttributes lookUpLayout, long recordID)
        {
            StringBuilder sql = new StringBuilder();
            sql.Append("select * from ");
            sql.Append(lookUpLayout["InterchangeTableName"]);
            sql.Append("  with(nolock) where ");
            sql.Append(lookUpLayout["RecordKeyColumn"]);
            sql.Append(" = ");
            sql.Append(recordID);
            return new cCommand(eCommandType.TextStatement, sql.ToString());
        }
    }
}
