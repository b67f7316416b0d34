/*
 * Deletes the INST_Settings rows that match a record id and key code by running a built text
 * statement.
 */
using System.Text;
using LORLANIX.ClassInterfaces;
using LORLANIX.Common;
using LORLANIX.DataAccess;

namespace LORLANIX.FileCreate;

internal static class cDeleteInstitutionSetting
{
    public static void Execute(long recordID, string keyCode)
    {
        StringBuilder stringBuilder = new StringBuilder();
        // Every row with this key is removed, so cUpdateBatchSettings can then insert a single
        // replacement.
        stringBuilder.Append(" delete INST_Settings where RecordID = ");
        stringBuilder.Append(recordID);
        stringBuilder.Append(" and KeyCode = ");
        stringBuilder.Append(cCommonMethods.FormatVarchar(keyCode));
        cDataAccess.GetInstance().ExecuteStatement(new cCommand(eCommandType.TextStatement, stringBuilder.ToString(), ""));
    }
}
