/*
 * Finds one visit record id for a chart, institution code and admit time. Depending on the event
 * value, it applies either an exact admit-date match or an on-or-before match. Execute runs the
 * command from Command through RetrieveStatement and returns a DataSet with at most one row.
 * Results are limited to AppType 10000 or 30000 and ordered by latest admit date.
 */
using System;
using System.Data;
using System.Linq;
using LORLANIX.ClassInterfaces;
using LORLANIX.DataAccess;

namespace LORLANIX.ClientInterfaces
{
    public static class cSearchRecord_Mitator_A08_A03
    {
        public static DataSet Execute(string chartNumber, string institutionNumber, string admitdate, string admitTime, string evnValue)
        {
            return cDataAccess.GetInstance().RetrieveStatement(Command(chartNumber, institutionNumber, admitdate, admitTime, evnValue));
        }

        private static ICommand Command(string chartNumber, string institutionNumber, string admitdate, string admitTime, string evnValue)
        {
            // When evnValue is 'A08' or 'A03', the admit date must match exactly. For any other
            // value, every visit admitted on or before the given date qualifies, and ordering by
            // AdmitDate descending picks the latest. Example: evnValue 'A01' with date D: visits
            // on D or earlier with the same admit time qualify, and one dated D comes first if it
            // exists.
            cCommand command = new cCommand(eCommandType.ParameterizedQuery, @"
select top 1 VH_Record.RecordID 
from VH_Record with (nolock) 
inner join VH_Visit with (nolock) on VH_Record.RecordID = VH_Visit.RecordID 
inner join CPI_Record with (nolock) on VH_Record.PatientID = CPI_Record.RecordID 
inner join INST_LookUp with (nolock) on INST_LookUp.RecordID = VH_Visit.InstitutionNumber 
inner join INST_Interchange with (nolock) on INST_LookUp.RecordID = INST_Interchange.RecordID 
where CPI_Record.ChartNumber = @chartNumber 
and INST_Interchange.InterchangeCode = @institutionNumber 
and ((VH_Visit.AdmitDate = @admitdate and @evnValue in ('A08', 'A03')) or (VH_Visit.AdmitDate <= @admitdate and @evnValue not in ('A08', 'A03')))
and VH_Visit.AdmitTime = @admitTime 
and VH_Record.AppType in (10000, 30000)
order by VH_Visit.AdmitDate desc");

            command.Parameters.Include(new cParameter("@chartNumber", DbType.String, 50, chartNumber));
            command.Parameters.Include(new cParameter("@institutionNumber", DbType.String, 50, institutionNumber));
            command.Parameters.Include(new cParameter("@admitdate", DbType.String, 50, admitdate));
            command.Parameters.Include(new cParameter("@admitTime", DbType.String, 50, admitTime));
            command.Parameters.Include(new cParameter("@evnValue", DbType.String, 50, evnValue));

            return command;
        }
    }
}
