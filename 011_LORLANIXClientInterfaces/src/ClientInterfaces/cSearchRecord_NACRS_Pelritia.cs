/*
 * Finds a visit record ID by chart number, institution interchange code and encounter number, with
 * no AppType or date restriction. Execute runs the query that Command builds on the shared
 * data-access instance and returns the DataSet.
 */
using System.Data;
using LORLANIX.ClassInterfaces;
using LORLANIX.DataAccess;

namespace LORLANIX.ClientInterfaces;

public static class cSearchRecord_NACRS_Pelritia
{
    /// <summary>
    /// Matches a NACRS visit on chart, institution interchange code and encounter number. If
    /// several match, the highest visit record ID wins.
    /// </summary>
    public static DataSet Execute(string chartNumber, string institutionNumber, string encounterNumber)
    {
        var query = cDataAccess.GetInstance();
        return query.RetrieveStatement(Command(chartNumber, institutionNumber, encounterNumber));
    }

    private static ICommand Command(string chartNumber, string institutionNumber, string encounterNumber)
    {
        // Ordering by RecordID rather than AdmitDate means the admit date plays no part in the
        // choice. Because of the inner joins, a visit never matches if its institution has no
        // INST_Interchange row or its patient has no CPI_Record row.
        var cmd = new cCommand(eCommandType.ParameterizedQuery, @"
select top 1 VH_Record.RecordID from VH_Record with (nolock) 
inner join VH_Visit with (nolock) on VH_Record.RecordID = VH_Visit.RecordID 
inner join CPI_Record with (nolock) on VH_Record.PatientID = CPI_Record.RecordID 
inner join INST_LookUp with (nolock) on INST_LookUp.RecordID = VH_Visit.InstitutionNumber 
inner join INST_Interchange with (nolock) on INST_LookUp.RecordID = INST_Interchange.RecordID 
where CPI_Record.ChartNumber = @chartNumber 
and VH_Visit.EncounterNumber = @encounterNumber 
and INST_Interchange.InterchangeCode = @institutionNumber 
order by VH_Visit.recordid desc");

        cmd.Parameters.Include(new cParameter("@chartNumber", DbType.String, 50, chartNumber));
        cmd.Parameters.Include(new cParameter("@encounterNumber", DbType.String, 50, encounterNumber));
        cmd.Parameters.Include(new cParameter("@institutionNumber", DbType.String, 50, institutionNumber));

        return cmd;
    }
}
