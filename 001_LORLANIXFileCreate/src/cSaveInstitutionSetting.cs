/*
 * Inserts one key/value row into INST_Settings for a record id, without removing any existing rows
 * that have the same key.
 */
using System.Text;
using LORLANIX.ClassInterfaces;
using LORLANIX.Common;
using LORLANIX.DataAccess;

namespace LORLANIX.FileCreate;

internal static class cSaveInstitutionSetting
{
    public static void Execute(long recordID, string keyCode, string keyValue)
    {
        StringBuilder stringBuilder = new StringBuilder();
        stringBuilder.Append(" insert into INST_Settings (RecordID, KeyCode, KeyValue) values (");
        stringBuilder.Append(recordID);
        stringBuilder.Append(",");
        // Key and value pass through cCommonMethods.FormatVarchar, while the record id goes in
        // unquoted as a number.
        stringBuilder.Append(cCommonMethods.FormatVarchar(keyCode));
        stringBuilder.Append(",");
        stringBuilder.Append(cCommonMethods.FormatVarchar(keyValue));
        stringBuilder.Append(")");
        cDataAccess.GetInstance().ExecuteStatement(new cCommand(eCommandType.TextStatement, stringBuilder.ToString(), ""));
    }
}
