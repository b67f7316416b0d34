/*
 * Looks up an assessment type's validate code and lookup record ID for an interchange code. The
 * search covers only lookups valid at the current time within four fixed lookup IDs.
 * GetAssessmentType builds the parameterized query through Command, runs it through GetRow on the
 * shared data-access instance, and reads the first row of the result.
 */
using System.Data;
using System.Text;
using LORLANIX.ClassInterfaces;
using LORLANIX.DataAccess;

namespace LORLANIX.ClientInterfaces;

public static class Get_CCRS_AssessmentType
{
    public static string GetAssessmentType(string assessmentype, bool isFullAdmission, out long recordID)
    {
        var assessmentype_VAL = "";
        recordID = 0;
        // With no match the defaults stand: an empty string is returned and recordID stays 0.
        var row = GetRow(Command(assessmentype, isFullAdmission));
        if (row!= null && row.Table.Rows.Count > 0)
        {
            // Column 0 is ValidateCode and column 1 is RecordID, following the select order in
            // Command.
            assessmentype_VAL = row.Table.Rows[0][0].ToString();
            recordID = LORLANIX.Common.cCommonMethods.ParseLong(row.Table.Rows[0][1].ToString());
        }
        return assessmentype_VAL;
    }

    static DataRow? GetRow(ICommand query)
    {
        var cmd = cDataAccess.GetInstance();
        return cmd.ExecuteQuerySingleton(query);
    }

    private static ICommand Command(string assessmentype, bool isFullAdmission)
    {
        var sb = new StringBuilder();
        sb.AppendLine(@"
select u.ValidateCode, u.RecordID
from LU_LookUps u
    join LU_LookUp_Interchange i on i.LookUpID = u.LookUpID and u.RecordID = i.RecordID
where u.LookUpID in (200150, 200151, 200158, 200152)
and getdate() between u.ValidFrom and u.validto
and i.InterchangeCode = @assessmentype ");
        if (isFullAdmission)
        {
            // Only the codes "1" and "01" narrow a full admission to lookup 200151; "001" does
            // not. Other codes, or any code when isFullAdmission is false, search all four lookup
            // IDs, and the ordering makes the lowest lookup ID win.
            if (assessmentype == "1" || assessmentype == "01")
            {
                sb.AppendLine(@"and u.lookupid = 200151 ");
            }
        }

        sb.AppendLine("order by u.lookupid, u.recordid");

        var cmd =  new cCommand(eCommandType.ParameterizedQuery, sb.ToString(), "");
        cmd.Parameters.Include(new cParameter("@assessmentype", DbType.String, 50, assessmentype));
        return cmd;
    }
}
