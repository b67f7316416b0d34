/*
 * Resolves an incoming MHRS assessment code to its ValidateCode: Command builds the parameterized
 * lookup query, GetRow runs it on the shared data-access instance, and GetAssessmentType reads the
 * first column of the first row.
 */
using System.Data;
using LORLANIX.ClassInterfaces;
using LORLANIX.DataAccess;

namespace LORLANIX.ClientInterfaces;

public static class Get_MHRS_AssessmentType
{
    /// <summary>
    /// Resolves the interchange code against lookup 300111 for today's date. It returns "" if
    /// nothing matches.
    /// </summary>
    public static string GetAssessmentType(string assessmentype)
    {
        var assessmentype_VAL = "";
        var row = GetRow(Command(assessmentype));
        // The query has no ORDER BY, so if several lookup rows match, which one comes first and is
        // returned is not fixed.
        if (row!= null && row.Table.Rows.Count > 0)
        {
            assessmentype_VAL = row.Table.Rows[0][0].ToString();
        }
        return assessmentype_VAL;
    }

    static DataRow? GetRow(ICommand query)
    {
        var cmd = cDataAccess.GetInstance();
        return cmd.ExecuteQuerySingleton(query);
    }

    private static ICommand Command(string assessmentype)
    {
        var cmd =  new cCommand(eCommandType.ParameterizedQuery, @"
select u.ValidateCode 
from LU_LookUps u
    join LU_LookUp_Interchange i on i.LookUpID = u.LookUpID and u.RecordID = i.RecordID
where u.LookUpID = 300111
and getdate() between u.ValidFrom and u.validto
and i.InterchangeCode = @assessmentype
", "");
        cmd.Parameters.Include(new cParameter("@assessmentype", DbType.String, 50, assessmentype));
        return cmd;
    }
}
