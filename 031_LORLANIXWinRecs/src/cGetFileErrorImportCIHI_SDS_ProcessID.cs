/*
 * Finds the ProcessID stored for a given file name in SDS_ImportErrorCIHI and returns 0 when the
 * query yields no DataSet or no rows.
 */
using LORLANIX.ClassInterfaces;
using System.Data;

using System.Text;
using LORLANIX.Common;
using LORLANIX.DataAccess;

namespace LORLANIX.WinRecs;

internal static class cGetFileErrorImportCIHI_SDS_ProcessID
{
    public static long Execute(string fileName)
    {
        using DataSet ds = cDataAccess.GetInstance().RetrieveStatement(Command(fileName));
        // When several rows match, only the first returned row's ProcessID is used, and the query
        // sets no order.
        if (ds == null || ds.Tables[0].Rows.Count == 0)
            return 0;

        return cCommonMethods.ParseLong(ds.Tables[0].Rows[0][0].ToString());
    } 

    static ICommand Command(string fileName)
    {
        var sql = new StringBuilder();
        sql.Append(" select ProcessID from SDS_ImportErrorCIHI with(nolock) where FileName = ");
        sql.Append(cCommonMethods.FormatVarchar(fileName));
        return new cCommand(eCommandType.StoredProcedure, sql.ToString(), "");
    }
}
