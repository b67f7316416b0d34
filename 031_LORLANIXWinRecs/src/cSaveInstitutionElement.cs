/*
 * Adds one key/value row for a record to INST_Elements through the shared data-access instance.
 */
using System.Data;
using LORLANIX.ClassInterfaces;
using LORLANIX.DataAccess;

#nullable disable
namespace LORLANIX.WinRecs;

internal static class cSaveInstitutionElement
{
  public static void Execute(long recordID, string keyCode, string keyValue)
  {
    // Every call inserts a new row, whatever the record ID or key, and nothing here updates an
    // existing row for the same pair; strings are sent as 50-length parameters.
    cCommand command = new cCommand(eCommandType.TextStatement, " insert into INST_Elements (RecordID, KeyCode, KeyValue) values (@rID, @kc, @kv) ", "");
    command.Parameters.Include(new cParameter("@rID", DbType.Int64, 0, recordID));
    command.Parameters.Include(new cParameter("@kc", DbType.String, 50, keyCode));
    command.Parameters.Include(new cParameter("@kv", DbType.String, 50, keyValue));
    cDataAccess.GetInstance().ExecuteStatement(command);
  }
}
