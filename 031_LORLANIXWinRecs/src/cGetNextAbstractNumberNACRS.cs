/*
 * Chooses the abstract number to continue from for an institution and admit-date range. The result
 * is the larger of the caller's profile value and the highest abstract number already stored.
 * Execute validates its input and runs the max query that Command builds through the shared
 * data-access instance. It falls back to profile when the input is invalid or no row comes back.
 */
using System.Data;
using System.Text;

using LORLANIX.ClassInterfaces;
using LORLANIX.Common;
using LORLANIX.DataAccess;

namespace LORLANIX.WinRecs; 

/// <summary>
///     cGetNextAbstractNumberNACRS
/// </summary>
internal static class cGetNextAbstractNumberNACRS
{
    /// <summary>
    ///     Execute
    /// </summary>
    public static int Execute(int profile, int institution, string batchDateFrom, string batchDateTo)
    {
        if (institution == 0 || !cCommonMethods.IsDate(batchDateFrom) || !cCommonMethods.IsDate(batchDateTo))
        {
            // On invalid input, profile is returned unchanged rather than zero.
            return profile;
        }

        DataSet drGroup = cDataAccess.GetInstance().RetrieveStatement(Command(institution, batchDateFrom, batchDateTo));
        using DataSet drDetail = drGroup;
        if (drDetail == null || drDetail.Tables[0].Rows.Count == 0)
        {
            return profile;
        }

        // Because of isnull in the query, a range with no abstracts reads as 0, so profile wins.
        int maxAbstractNumber = cCommonMethods.ParseInteger(drDetail.Tables[0].Rows[0][0].ToString());
        // With profile 120, a stored max of 135 gives 135, and a stored max of 90 or 120 gives
        // 120.
        if (maxAbstractNumber > profile)
        {
            return maxAbstractNumber;
        }
        else
        {
            return profile;
        }
    }

    private static ICommand Command(int institution, string batchDateFrom, string batchDateTo)
    {
        var sqlStmt = new StringBuilder();
        // Max runs over every abstract joined to a visit at that institution whose admit date lies
        // inclusively within the range.
        sqlStmt.Append(" select isnull(max(a.AbstractNumber), 0) ");
        sqlStmt.Append(" from VH_Visit v with (nolock) inner join NACRS_Abstract a with (nolock) on v.RecordID = a.RecordID  ");
        sqlStmt.Append(" where v.InstitutionNumber = @institution");
        sqlStmt.Append(" and v.AdmitDate between @dateFrom and @dateTo ");

        cCommand aCommand = new(eCommandType.ParameterizedQuery, sqlStmt.ToString());
        aCommand.Parameters.Include(new cParameter("@institution", ParameterDirection.Input, DbType.Int32, 0, institution));
        aCommand.Parameters.Include(new cParameter("@dateFrom", ParameterDirection.Input, DbType.String, 10, batchDateFrom));
        aCommand.Parameters.Include(new cParameter("@dateTo", ParameterDirection.Input, DbType.String, 10, batchDateTo));

        return aCommand;
    }
}
