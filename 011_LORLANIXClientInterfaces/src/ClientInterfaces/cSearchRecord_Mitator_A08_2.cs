/*
 * Builds one parameterized query from a chart number, institution interchange code and encounter
 * number, then runs it through the shared data access instance.
 */
using System;
using System.Data;
using System.Linq;
using LORLANIX.ClassInterfaces;
using LORLANIX.DataAccess;

namespace LORLANIX.ClientInterfaces
{
    /// <summary>
    /// Finds a visit by encounter number within AppType 10000 or 30000. When several share the
    /// encounter, the one with the latest admit date is returned.
    /// </summary>
    public static class cSearchRecord_Mitator_A08_2
    {
        public static DataSet Execute(string chartNumber, string institutionNumber, string enc)
        {
            // Because of top 1, the returned set holds at most one row, with only the RecordID.
            return cDataAccess.GetInstance().RetrieveStatement(Command(chartNumber, institutionNumber, enc));
        }

        private static ICommand Command(string chartNumber, string institutionNumber, string enc)
        {
            // Chart and institution are matched through their interchange codes, so a visit whose
            // institution has no interchange row is never found. RecordID is not in the ordering,
            // so the database picks between visits that tie on admit date.
            cCommand command = new cCommand(eCommandType.ParameterizedQuery, @"
select top 1 VH_Record.RecordID 
from VH_Record with (nolock) 
inner join VH_Visit with (nolock) on VH_Record.RecordID = VH_Visit.RecordID 
inner join CPI_Record with (nolock) on VH_Record.PatientID = CPI_Record.RecordID 
inner join INST_LookUp with (nolock) on INST_LookUp.RecordID = VH_Visit.InstitutionNumber 
inner join INST_Interchange with (nolock) on INST_LookUp.RecordID = INST_Interchange.RecordID 
where CPI_Record.ChartNumber = @chartNumber 
and INST_Interchange.InterchangeCode = @institutionNumber 
and VH_Visit.EncounterNumber = @enc 
and VH_Record.AppType in (10000, 30000)
order by VH_Visit.AdmitDate desc");

            command.Parameters.Include(new cParameter("@chartNumber", DbType.String, 50, chartNumber));
            command.Parameters.Include(new cParameter("@institutionNumber", DbType.String, 50, institutionNumber));
            // The encounter has no empty-string guard, so an empty value matches visits stored
            // with an empty encounter number.
            command.Parameters.Include(new cParameter("@enc", DbType.String, 50, enc));

            return command;
        }
    }
}
