/*
 * Finds the newest record ID with AppType 300000 for a chart, an institution code and an
 * assessment type. It narrows the search by admit date, AA3 or encounter number, depending on
 * which inputs are filled. Command assembles the SQL in pieces along with matching parameters, and
 * Execute runs it on the shared data-access instance and returns the DataSet.
 */
using System.Data;
using System.Text;
using LORLANIX.ClassInterfaces;
using LORLANIX.DataAccess;

namespace LORLANIX.ClientInterfaces;

public static class cSearchRecord_MHRS
{
    public static DataSet Execute(string chartNumber, string institutionNumber, string admitDate, string assessmentType, string a1, string aa3, string enc)
    {
        var query = cDataAccess.GetInstance();
        return query.RetrieveStatement(Command(chartNumber, institutionNumber, admitDate, assessmentType, a1, aa3, enc));
    }

    private static ICommand Command(string chartNumber, string institutionNumber, string admitDate, string assessmentType, string a1, string aa3, string enc)
    {
        var sb = new StringBuilder();

        // The inner join on MHRS_SecAA drops records that have no section AA row, while MHRS_SecA
        // is left joined.
        sb.AppendLine(@"
select top 1 VH_Record.RecordID from VH_Record with (nolock) 
inner join VH_Visit with (nolock) on VH_Record.RecordID = VH_Visit.RecordID 
inner join CPI_Record with (nolock) on VH_Record.PatientID = CPI_Record.RecordID 
inner join INST_LookUp with (nolock) on INST_LookUp.RecordID = VH_Visit.InstitutionNumber 
inner join INST_Interchange with (nolock) on INST_LookUp.RecordID = INST_Interchange.RecordID 
inner join MHRS_SecAA with (nolock) on VH_Record.RecordID = MHRS_SecAA.RecordID 
left  join MHRS_SecA with (nolock) on MHRS_SecA.RecordID = VH_Record.RecordID
inner join LU_LookUps LU_Z1 with (nolock) on VH_Record.AssessmentType = LU_Z1.RecordID
inner join LU_LookUp_Interchange LU_Z1_IN with (nolock) on LU_Z1_IN.RecordID = LU_Z1.RecordID
where CPI_Record.ChartNumber = @chartNumber 
and INST_Interchange.InterchangeCode = @institutionNumber 
and VH_Record.AppType = 300000
and LU_Z1_IN.InterchangeCode = @assessmentType 
");
        sb.AppendLine("and ( LU_Z1.ValidateCode in ('3', '5', '7') ");
        // Validate codes 4 and 6 also need MHRS_SecA.A1 to equal a1. With no MHRS_SecA row, isnull
        // yields '@@', so such a record matches only when a1 is '@@'.
        sb.AppendLine("    or  (LU_Z1.ValidateCode in ('4', '6') and isnull(MHRS_SecA.A1, '@@') = @A1)) ");

        // Exactly one narrowing filter is added: an exact admit date when admitDate is filled,
        // otherwise AA3 when aa3 is filled, otherwise the encounter number. The last two also
        // require an admit date not after a1. For example, an empty admitDate with aa3 filled
        // gives the AA3 filter, and enc is ignored.
        if (!string.IsNullOrEmpty(admitDate))
        {
            sb.AppendLine("and VH_Visit.AdmitDate = @AdmitDate ");
        }
        else
        {
            if (!string.IsNullOrEmpty(aa3))
            {
                sb.AppendLine("and MHRS_SecAA.AA3 = @AA3 and VH_Visit.AdmitDate <= @A1 ");
            }
            else
            {
                sb.AppendLine("and VH_Visit.EncounterNumber = @enc and VH_Visit.AdmitDate <= @A1 ");
            }
        }

        sb.AppendLine("order by VH_Visit.recordid desc ");

        var cmd = new cCommand(eCommandType.ParameterizedQuery, sb.ToString(), "");

        cmd.Parameters.Include(new cParameter("@chartNumber", DbType.String, 50, chartNumber));
        cmd.Parameters.Include(new cParameter("@institutionNumber", DbType.String, 50, institutionNumber));
        cmd.Parameters.Include(new cParameter("@assessmentType", DbType.String, 50, assessmentType));
        cmd.Parameters.Include(new cParameter("@A1", DbType.String, 50, a1));
        // This chain mirrors the filter chain above, so each placeholder in the text gets exactly
        // one parameter. Changing one chain without the other leaves a placeholder unbound or a
        // parameter unused.
        if (!string.IsNullOrEmpty(admitDate))
        {
            cmd.Parameters.Include(new cParameter("@AdmitDate", DbType.String, 50, admitDate));
        }
        else
        {
                if (!string.IsNullOrEmpty(aa3))
                {
                    cmd.Parameters.Include(new cParameter("@AA3", DbType.String, 50, aa3));
                }
                else
                {
                    cmd.Parameters.Include(new cParameter("@enc", DbType.String, 50, enc));
                }
        }

        return cmd;
    }
}
