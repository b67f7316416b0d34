/*
 * Adds a file-creation entry to VH_FileCreateHistory with the record id, the type, the user, and
 * the database server's current date and time.
 */
using System.Text;
using LORLANIX.ClassInterfaces;
using LORLANIX.DataAccess;

namespace LORLANIX.FileCreate;

internal static class cSaveFileCreateHistory
{
    public static void Execute(eFileCreateType fileCreateType, long recordID, long userID)
    {
        StringBuilder stringBuilder = new StringBuilder();
        stringBuilder.Append(" insert into [VH_FileCreateHistory] ([RecordID],[Type],[ProcessDate],[ProcessTime],[UserID]) values (");
        stringBuilder.Append(recordID);
        stringBuilder.Append(", ");
        // The type is stored as its integer value.
        stringBuilder.Append((int)fileCreateType);
        // SQL Server style 111 gives the date as yyyy/mm/dd, and style 108 gives hh:mi:ss, which
        // left(..., 5) cuts to hh:mi.
        stringBuilder.Append(", convert(varchar, getdate(), 111), left(convert(varchar, getdate(), 108), 5), ");
        stringBuilder.Append(userID);
        stringBuilder.Append(")");
        cDataAccess.GetInstance().ExecuteStatement(new cCommand(eCommandType.TextStatement, stringBuilder.ToString(), ""));
    }
}
