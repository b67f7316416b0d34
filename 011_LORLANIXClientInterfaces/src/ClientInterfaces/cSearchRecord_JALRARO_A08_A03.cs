/*
 * Finds the visit record ID for a chart and institution code whose admit time equals the given
 * time and whose admit date is not after the given date. Execute runs the command that Command
 * builds on the shared data-access instance and returns the DataSet.
 */
using System.Data;
using LORLANIX.ClassInterfaces;
using LORLANIX.DataAccess;

namespace LORLANIX.ClientInterfaces;

public static class cSearchRecord_JALRARO_A08_A03
{
    /// <summary>
    /// The admit time must match exactly, while the admit date may be on or before the given date.
    /// The latest such admission wins.
    /// </summary>
    public static DataSet Execute(string chartNumber, string institutionNumber, string admitdate, string admitTime)
    {
        var query = cDataAccess.GetInstance();
        return query.RetrieveStatement(Command(chartNumber, institutionNumber, admitdate, admitTime));
    }

    private static ICommand Command(string chartNumber, string institutionNumber, string admitdate, string admitTime)
    {
        // AdmitDate <= @admitdate compares against a string parameter, so it orders correctly only
        // when both sides use the same sortable format. Among the admissions that qualify, the
        // descending order takes the one with the latest admit date.
        var cmd = new cCommand(eCommandType.ParameterizedQuery, @"
select top 1 VH_Record.RecordID 
from VH_Record with (nolock) 
inner join VH_Visit with (nolock) on VH_Record.RecordID = VH_Visit.RecordID 
inner join CPI_Record with (nolock) on VH_Record.PatientID = CPI_Record.RecordID 
inner join INST_LookUp with (nolock) on INST_LookUp.RecordID = VH_Visit.InstitutionNumber 
inner join INST_Interchange with (nolock) on INST_LookUp.RecordID = INST_Interchange.RecordID 
where CPI_Record.ChartNumber = @chartNumber 
and INST_Interchange.InterchangeCode = @institutionNumber 
and VH_Visit.AdmitDate <= @admitdate 
and VH_Visit.AdmitTime = @admitTime 
and VH_Record.AppType in (10000, 30000)
order by VH_Visit.AdmitDate desc");

        cmd.Parameters.Include(new cParameter("@chartNumber", DbType.String, 50, chartNumber));
        cmd.Parameters.Include(new cParameter("@institutionNumber", DbType.String, 50, institutionNumber));
        cmd.Parameters.Include(new cParameter("@admitdate", DbType.String, 50, admitdate));
        cmd.Parameters.Include(new cParameter("@admitTime", DbType.String, 50, admitTime));

        return cmd;
    }
}
