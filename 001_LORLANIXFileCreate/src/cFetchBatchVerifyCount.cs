/*
 * Gets the number of records that need verification by running a query whose first cell holds that
 * count.
 */
using System.Data;
using LORLANIX.ClassInterfaces;
using LORLANIX.Common;
using LORLANIX.DataAccess;

namespace LORLANIX.FileCreate;

internal static class cFetchBatchVerifyCount
{
    public static int Execute(string sql, int totalRecordCount)
    {
        // With no query, every record counts: a totalRecordCount of 250 is returned as the verify
        // count.
        if (sql.Length == 0)
        {
            return totalRecordCount;
        }

        using DataSet dataSet = cDataAccess.GetInstance().RetrieveStatement(new cCommand(eCommandType.TextAdHocQuery, sql, ""));
        // A null result or a query with no rows means 0 records to verify.
        if (dataSet == null || dataSet.Tables[0].Rows.Count == 0)
        {
            return 0;
        }

        return cCommonMethods.ParseInteger(dataSet.Tables[0].Rows[0][0].ToString());
    }
}
