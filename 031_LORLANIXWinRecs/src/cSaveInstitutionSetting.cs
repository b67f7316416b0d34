/*
 * Adds one key/value row for a record to INST_Settings, skipping input that cannot identify a
 * setting.
 */
using System.Data;
using LORLANIX.ClassInterfaces;
using LORLANIX.DataAccess;

#nullable disable
namespace LORLANIX.WinRecs;

internal static class cSaveInstitutionSetting
{
  public static void Execute(long recordID, string keyCode, string keyValue)
  {
    // A zero record ID or a blank or whitespace key makes the call do nothing. A null key throws
    // on Trim instead.
    if (recordID == 0L || keyCode.Trim().Length == 0)
      return;
    cCommand command = new cCommand(eCommandType.TextStatement, " insert into INST_Settings (RecordID, KeyCode, KeyValue) values (@rID, @kc, @kv) ", "");
    command.Parameters.Include(new cParameter("@rID", DbType.Int64, 0, recordID));
    command.Parameters.Include(new cParameter("@kc", DbType.String, 50, keyCode));
    command.Parameters.Include(new cParameter("@kv", DbType.String, 50, keyValue));
    cDataAccess.GetInstance().ExecuteStatement(command);
  }
}
