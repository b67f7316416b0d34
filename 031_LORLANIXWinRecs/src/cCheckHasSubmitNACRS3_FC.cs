/*
 * Answers whether the given institution has any record in an admit-date range that carries this
 * file's status code together with the same type and care-group codes. Execute validates its
 * input, runs the count query that Command builds through the shared data-access instance, and
 * reports true only when the count is positive. The status literal is the only difference from the
 * sibling check in this namespace.
 */
using System.Data;
using System.Text;

using LORLANIX.ClassInterfaces;
using LORLANIX.Common;
using LORLANIX.DataAccess;

namespace LORLANIX.WinRecs; 

/// <summary>
///     cCheckHasSubmitNACRS3_FC
/// </summary>
internal static class cCheckHasSubmitNACRS3_FC
{
    /// <summary>
    ///     Execute
    /// </summary>
    public static bool Execute(int institutionNumber, string dateFrom, string dateTo)
    {
        // A zero institution or a non-date bound returns false without touching the database.
        if (institutionNumber == 0 || !cCommonMethods.IsDate(dateFrom) || !cCommonMethods.IsDate(dateTo))
        {
            return false;
        }

        DataSet aDrGroup = cDataAccess.GetInstance().RetrieveStatement(Command(institutionNumber, dateFrom, dateTo));
        using DataSet aDR = aDrGroup;
        // For example, a first cell of "1" gives true, and a cell of "0" or no rows at all gives
        // false.
        if (aDR != null && aDR.Tables[0].Rows.Count > 0 && cCommonMethods.ParseLong(aDR.Tables[0].Rows[0][0].ToString()) > 0)
        {
            return true;
        }

        return false;
    }

    private static ICommand Command(int institutionNumber, string dateFrom, string dateTo)
    {
        var sqlStmt = new StringBuilder();
        sqlStmt.Append(" select count(r.RecordID) from VH_Record r with (nolock) inner join VH_Status s with (nolock) on r.RecordID = s.RecordID inner join VH_Visit v with (nolock) on r.RecordID = v.RecordID left join LU_MISCodes m with (nolock) on v.MISCode = m.RecordID ");
        // The institution is bound as Int32, and the dates are bound as strings of length 10 that
        // the query compares inclusively.
        sqlStmt.Append(" where r.AppType = 30000 and m.AmCareGroup = 'ED' and s.IsFileCreate = 4002 and v.InstitutionNumber = @institution and v.AdmitDate between @dateFrom and @dateTo ");

        cCommand aCommand = new(eCommandType.ParameterizedQuery, sqlStmt.ToString());
        aCommand.Parameters.Include(new cParameter("@institution", ParameterDirection.Input, DbType.Int32, 0, institutionNumber));
        aCommand.Parameters.Include(new cParameter("@dateFrom", ParameterDirection.Input, DbType.String, 10, dateFrom));
        aCommand.Parameters.Include(new cParameter("@dateTo", ParameterDirection.Input, DbType.String, 10, dateTo));

        return aCommand;
    }
}
