/*
 * Reads the KeyValue stored in INST_Elements for a record id and key code and returns it as a
 * string.
 */
using System.Data;
using System.Text;
using LORLANIX.ClassInterfaces;
using LORLANIX.Common;
using LORLANIX.DataAccess;

namespace LORLANIX.FileCreate;

internal static class cSelectInstitutionElement
{
    public static string Execute(long recordID, string keyCode)
    {
        StringBuilder stringBuilder = new StringBuilder();
        // with (nolock) reads without taking shared locks, so the read can see uncommitted rows.
        stringBuilder.Append(" select KeyValue from INST_Elements with (nolock) where RecordID = ");
        stringBuilder.Append(recordID);
        stringBuilder.Append(" and KeyCode = ");
        stringBuilder.Append(cCommonMethods.FormatVarchar(keyCode));

        using DataSet dataSet = cDataAccess.GetInstance().RetrieveStatement(new cCommand(eCommandType.TextAdHocQuery, stringBuilder.ToString(), ""));
        // A null DataSet or no matching row yields an empty string, and with several rows only the
        // first one returned is used.
        if (dataSet == null || dataSet.Tables[0].Rows.Count == 0)
        {
            return "";
        }

        return dataSet.Tables[0].Rows[0][0].ToString();
    }
}
