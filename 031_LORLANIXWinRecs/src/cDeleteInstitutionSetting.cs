/*
 * Deletes every INST_Settings row for one institution record and key code, as the first half of
 * the delete-then-save updates in cBatchFileSettings.
 */
namespace LORLANIX.WinRecs;

using System.Data;
using LORLANIX.ClassInterfaces;
using LORLANIX.DataAccess;

static internal class cDeleteInstitutionSetting
{
    public static void Execute(long recordID, string keyCode)
    {
        // Record 0, or a key that is blank after trimming, deletes nothing.
        if (recordID == 0 || keyCode.Trim().Length == 0)
        {
            return;
        }

        var command = new cCommand(eCommandType.TextStatement, " delete INST_Settings where RecordID = @rID and KeyCode = @kc ", "");
        command.Parameters.Include(new cParameter("@rID", DbType.Int64, 0, recordID));
        command.Parameters.Include(new cParameter("@kc", DbType.String, 50, keyCode));
        cDataAccess.GetInstance().ExecuteStatement(command);
    }
}
