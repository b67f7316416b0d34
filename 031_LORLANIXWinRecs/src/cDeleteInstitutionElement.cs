/*
 * Deletes every INST_Elements row for one institution record and key code with a parameterised
 * statement; unlike the settings delete, it runs even for record 0 or a blank key.
 */
namespace LORLANIX.WinRecs;

using System.Data;
using LORLANIX.ClassInterfaces;
using LORLANIX.DataAccess;

static internal class cDeleteInstitutionElement
{
    public static void Execute(long recordID, string keyCode) {
        var command = new cCommand(eCommandType.TextStatement, " delete INST_Elements where RecordID = @rID and KeyCode = @kc ", "");
        command.Parameters.Include(new cParameter("@rID", DbType.Int64, 0, recordID));
        command.Parameters.Include(new cParameter("@kc", DbType.String, 50, keyCode));
        cDataAccess.GetInstance().ExecuteStatement(command);
    }
}
