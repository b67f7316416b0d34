/*
 * Returns the first character, upper-cased, of the lookup code that the record's
 * VH_Status.IsCorrect points to. It returns an empty string when no status row or lookup match
 * exists.
 */
using System.Data;
using LORLANIX.ClassInterfaces;
using LORLANIX.Common;
using LORLANIX.DataAccess;

namespace LORLANIX.ModuleManagement;

internal static class cGetVisitCorrectionStatus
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
        // The inner join drops rows whose IsCorrect has no matching LU_LookUps entry, so such
        // records read as "".
        cCommand sql = new cCommand(eCommandType.TextStatement, "select ValidateCode from LU_LookUps l with(nolock) inner join VH_Status s with(nolock) on l.RecordID = s.IsCorrect where s.RecordID = @recordID", "");
        sql.Parameters.Include(new cParameter("@recordID", DbType.Int64, 0, recordID));
        return sql;
    }
}
