/*
 * Finds the newest record ID for a chart, an institution code and an assessment type, where the
 * date compared depends on the assessment type. Execute builds the parameterized query in Command
 * and runs it through RetrieveStatement on the shared data-access instance, returning the DataSet.
 */
using System.Data;
using LORLANIX.ClassInterfaces;
using LORLANIX.DataAccess;

namespace LORLANIX.ClientInterfaces;

public static class cSearchRecord_IRRS_Standard
{
    public static DataSet Execute(string chartNumber, string institutionNumber, string assessRefDate, string assessmentType, string dischargeDate, string admitDate, string returnDate)
    {
        var query = cDataAccess.GetInstance();
        return query.RetrieveStatement(Command(chartNumber, institutionNumber, assessRefDate, assessmentType, dischargeDate, admitDate, returnDate));
    }

    private static ICommand Command(string chartNumber, string institutionNumber, string assessRefDate, string assessmentType, string dischargeDate, string admitDate, string returnDate)
    {
        // The or-block picks one date per type. Type '1' compares admitDate with the visit admit
        // date, '5' and '6' compare dischargeDate with the discharge date, '2' and '4' compare
        // assessRefDate with A9, and '3' compares returnDate with A12. Any other type matches no
        // row. The left join lets types 1, 5 and 6 match when there is no IRRS_SecA row, and top 1
        // with descending recordid keeps the highest matching ID.
        var cmd = new cCommand(eCommandType.ParameterizedQuery, @"
select top 1 VH_Record.RecordID from VH_Record with (nolock) 
inner join VH_Visit with (nolock) on VH_Record.RecordID = VH_Visit.RecordID 
inner join CPI_Record with (nolock) on VH_Record.PatientID = CPI_Record.RecordID 
inner join INST_LookUp with (nolock) on INST_LookUp.RecordID = VH_Visit.InstitutionNumber 
inner join INST_Interchange with (nolock) on INST_LookUp.RecordID = INST_Interchange.RecordID 
left join IRRS_SecA with (nolock) on IRRS_SecA.RecordID = VH_Record.RecordID
inner join LU_LookUps LU_A8 with (nolock) on VH_Record.AssessmentType = LU_A8.RecordID 
inner join LU_LookUp_Interchange LU_A8_IN with (nolock) on LU_A8_IN.RecordID = LU_A8.RecordID
where CPI_Record.ChartNumber = @chartNumber 
and ((VH_Visit.admitDate = @admitDate and @assessmentType = '1') or 
     (VH_Visit.DischargeDate = @dischargeDate and @assessmentType in ('5', '6')) or
     (IRRS_SecA.A9 = @assessRefDate and @assessmentType in ('2', '4')) or
     (IRRS_SecA.A12 = @returnDate and @assessmentType = '3') )
and INST_Interchange.InterchangeCode = @institutionNumber 
and LU_A8_IN.InterchangeCode = @assessmentType 
order by VH_Visit.recordid desc");

        // All seven parameters are added whatever the type, because the query text references each
        // of them.
        cmd.Parameters.Include(new cParameter("@chartNumber", DbType.String, 50, chartNumber));
        cmd.Parameters.Include(new cParameter("@assessRefDate", DbType.String, 50, assessRefDate));
        cmd.Parameters.Include(new cParameter("@institutionNumber", DbType.String, 50, institutionNumber));
        cmd.Parameters.Include(new cParameter("@assessmentType", DbType.String, 50, assessmentType));
        cmd.Parameters.Include(new cParameter("@dischargeDate", DbType.String, 50, dischargeDate));
        cmd.Parameters.Include(new cParameter("@admitDate", DbType.String, 50, admitDate));
        cmd.Parameters.Include(new cParameter("@returnDate", DbType.String, 50, returnDate));

        return cmd;
    }
}
