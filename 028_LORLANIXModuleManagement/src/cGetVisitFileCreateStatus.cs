/*
 * Returns the first character, upper-cased, of the lookup code that the record's
 * VH_Status.IsFileCreate points to. It returns an empty string when nothing matches;
 * cCheckFileCreated treats a "Y" from here as created.
 */
using System.Data;
using LORLANIX.ClassInterfaces;
using LORLANIX.Common;
using LORLANIX.DataAccess;

namespace LORLANIX.ModuleManagement;

internal static class cGetVisitFileCreateStatus
{
    public static string Execute(long recordID)
    {
        using (DataSet ds = cDataAccess.GetInstance().RetrieveStatement(Command(recordID)))
        {
            if (ds == null || ds.Tables[0].Rows.Count == 0)
                return "";

            return cCommonMethods.Left(ds.Tables[0].Rows[0][0].ToString(), 1).ToUpper();
        }
    }

    private static ICommand Command(long recordID)
    {
        // This has the same shape as the correction-status query but joins on IsFileCreate.
        cCommand sql = new cCommand(eCommandType.TextStatement, "select ValidateCode from LU_LookUps l with (nolock) inner join VH_Status s with (nolock) on l.RecordID = s.IsFileCreate where s.RecordID = @recordID", "");
        sql.Parameters.Include(new cParameter("@recordID", DbType.Int64, 0, recordID));
        return sql;
    }
}
