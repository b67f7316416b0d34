/*
 * Finds the record ID of the latest visit admitted on or before a discharge date for a chart, a
 * register number and an institution code. Execute builds the query in Command and runs it through
 * RetrieveStatement on the shared data-access instance.
 */
using System.Data;
using LORLANIX.ClassInterfaces;
using LORLANIX.DataAccess;

namespace LORLANIX.ClientInterfaces;

public static class cSearchRecord_PelriTia_A03
{
    public static DataSet Execute(string chartNumber, string institutionNumber, string registerNumber, string dischargeDate)
    {
        var query = cDataAccess.GetInstance();
        return query.RetrieveStatement(Command(chartNumber, institutionNumber, registerNumber, dischargeDate));
    }

    private static ICommand Command(string chartNumber, string institutionNumber, string registerNumber, string dischargeDate)
    {
        // Ordering by AdmitDate descending with top 1 returns the most recent admission not after
        // dischargeDate. An admit date equal to dischargeDate still qualifies, and when two visits
        // share an AdmitDate the database decides which one is returned.
        var cmd = new cCommand(eCommandType.ParameterizedQuery, @"
select top 1 VH_Record.RecordID 
from VH_Record with (nolock) 
inner join VH_Visit with (nolock) on VH_Record.RecordID = VH_Visit.RecordID 
inner join CPI_Record with (nolock) on VH_Record.PatientID = CPI_Record.RecordID 
inner join INST_LookUp with (nolock) on INST_LookUp.RecordID = VH_Visit.InstitutionNumber 
inner join INST_Interchange with (nolock) on INST_LookUp.RecordID = INST_Interchange.RecordID 
where CPI_Record.ChartNumber = @chartNumber 
and VH_Visit.RegisterNumber = @registerNumber 
and INST_Interchange.InterchangeCode = @institutionNumber 
and VH_Visit.AdmitDate <= @dischargeDate 
order by VH_Visit.AdmitDate desc");

        cmd.Parameters.Include(new cParameter("@chartNumber", DbType.String, 50, chartNumber));
        cmd.Parameters.Include(new cParameter("@registerNumber", DbType.String, 50, registerNumber));
        cmd.Parameters.Include(new cParameter("@institutionNumber", DbType.String, 50, institutionNumber));
        cmd.Parameters.Include(new cParameter("@dischargeDate", DbType.String, 50, dischargeDate));

        return cmd;
    }
}
