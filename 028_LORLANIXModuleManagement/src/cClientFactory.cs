/*
 * Reads the first RecordID from CLNT_LookUp and turns it into an eClientProfile. Returns UnKnown
 * when the query yields no data set or no rows.
 */
using System.Data;
using LORLANIX.ClassInterfaces;
using LORLANIX.Common;
using LORLANIX.DataAccess;
using System.Linq;

namespace LORLANIX.ModuleManagement;

internal static class cClientFactory
{
    internal static eClientProfile Create()
    {
        using DataSet dataSet =
            cDataAccess.GetInstance().RetrieveStatement(new cCommand(eCommandType.TextStatement,"select [RecordID] from CLNT_LookUp with (nolock) "));
        if (dataSet == null || dataSet.Tables[0].Rows.Count == 0)
        {
            return eClientProfile.UnKnown;
        }

        // Only the first row counts, and the 0 is the fallback passed to ParseEnum when the text
        // does not parse.
        return (eClientProfile)cCommonMethods.ParseEnum(typeof(eClientProfile),
            dataSet.Tables[0].Rows[0][0].ToString(), 0);
    }
}
