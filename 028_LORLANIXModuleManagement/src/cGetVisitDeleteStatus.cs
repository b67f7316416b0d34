/*
 * Returns a record's IsDelete value as an integer. It returns 0 when the value is NULL or the
 * record has no row.
 */
using System.Data;
using LORLANIX.ClassInterfaces;
using LORLANIX.Common;
using LORLANIX.DataAccess;

namespace LORLANIX.ModuleManagement;

internal static class cGetVisitDeleteStatus
{
    public static int Execute(long recordID)
    {
        using (DataSet ds = cDataAccess.GetInstance().RetrieveStatement(Command(recordID)))
        {
            if (ds == null || ds.Tables[0].Rows.Count == 0)
                return 0;
            
            return cCommonMethods.ParseInteger(ds.Tables[0].Rows[0][0].ToString());
        }
    }

    private static ICommand Command(long recordID)
    {
        // isnull maps a NULL IsDelete to 0, so callers cannot tell it apart from a stored 0.
        cCommand sql = new cCommand(eCommandType.TextStatement, "select isnull(IsDelete, 0) from VH_Record with (nolock) where RecordID = @recordID", "");
        sql.Parameters.Include(new cParameter("@recordID", DbType.Int64, 0, recordID));
        return sql;
    }
}
