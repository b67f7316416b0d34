/*
 * Looks up a record ID by exact chart number, encounter number, admit date and institution
 * interchange code. Execute passes the query from Command to RetrieveStatement on the shared
 * data-access instance and returns the DataSet.
 */
using System.Data;
using LORLANIX.ClassInterfaces;
using LORLANIX.DataAccess;

namespace LORLANIX.ClientInterfaces;

public static class cSearchRecord_ZENVAFEN_NACRS_Eldevio
{
    public static DataSet Execute(string chartNumber, string institutionNumber, string encounterNumber, string admitdate)
    {
        var query = cDataAccess.GetInstance();
        return query.RetrieveStatement(Command(chartNumber, institutionNumber, encounterNumber,admitdate));
    }

    private static ICommand Command(string chartNumber, string institutionNumber, string encounterNumber, string admitdate)
    {
        // Every filter is an equality, so all four inputs must match. When several records match,
        // descending VH_Visit.recordid with top 1 keeps the highest ID.
        var cmd = new cCommand(eCommandType.ParameterizedQuery, @"
select top 1 VH_Record.RecordID from VH_Record with (nolock) 
inner join VH_Visit with (nolock) on VH_Record.RecordID = VH_Visit.RecordID 
inner join CPI_Record with (nolock) on VH_Record.PatientID = CPI_Record.RecordID 
inner join INST_LookUp with (nolock) on INST_LookUp.RecordID = VH_Visit.InstitutionNumber 
inner join INST_Interchange with (nolock) on INST_LookUp.RecordID = INST_Interchange.RecordID 
where CPI_Record.ChartNumber = @chartNumber 
and VH_Visit.EncounterNumber = @encounterNumber 
and VH_Visit.AdmitDate = @AdmitDate 
and INST_Interchange.InterchangeCode = @institutionNumber 
order by VH_Visit.recordid desc");

        cmd.Parameters.Include(new cParameter("@chartNumber", DbType.String, 50, chartNumber));
        cmd.Parameters.Include(new cParameter("@encounterNumber", DbType.String, 50, encounterNumber));
        cmd.Parameters.Include(new cParameter("@institutionNumber", DbType.String, 50, institutionNumber));
        // The admitdate argument binds to @AdmitDate, the name the query text uses.
        cmd.Parameters.Include(new cParameter("@AdmitDate", DbType.String, 50, admitdate));

        return cmd;
    }
}
