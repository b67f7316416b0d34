/*
 * Runs an ad hoc query and returns the integer in the first column of its first row.
 */
using System.Data;
using LORLANIX.ClassInterfaces;
using LORLANIX.Common;
using LORLANIX.DataAccess;

namespace LORLANIX.FileCreate;

internal static class cFetchBatchGrouperCount
{
    public static int Execute(string sql)
    {
        // An empty query gives -1, which stays distinct from the 0 returned when the query yields
        // no rows.
        if (sql.Length == 0)
        {
            return -1;
        }

        using DataSet dataSet = cDataAccess.GetInstance().RetrieveStatement(new cCommand(eCommandType.TextAdHocQuery, sql, ""));
        if (dataSet == null || dataSet.Tables[0].Rows.Count == 0)
        {
            return 0;
        }

        return cCommonMethods.ParseInteger(dataSet.Tables[0].Rows[0][0].ToString());
    }
}
