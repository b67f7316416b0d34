/*
 * Returns the id of one visit record that matches a chart number, hospital interchange code, admit
 * date and admit time exactly, limited to AppType 10000 or 30000. Execute runs the command from
 * Command through RetrieveStatement and returns a DataSet with at most one row. The institution is
 * resolved through HOSP_Lookup and HOSP_Interchange via VH_Record.HospitalID, rather than through
 * VH_Visit.InstitutionNumber.
 */
using System;
using System.Data;
using System.Linq;
using LORLANIX.ClassInterfaces;
using LORLANIX.DataAccess;

namespace LORLANIX.ClientInterfaces
{
    public static class cSearchRecord_Mitator_A01
    {
        public static DataSet Execute(string chartNumber, string institution, string admitdate, string admitTime)
        {
            return cDataAccess.GetInstance().RetrieveStatement(Command(chartNumber, institution, admitdate, admitTime));
        }

        private static ICommand Command(string chartNumber, string institution, string admitdate, string admitTime)
        {
            // Every criterion is required and none has an empty-value check, so each argument must
            // equal the stored value for a row to qualify.
            cCommand command = new cCommand(eCommandType.ParameterizedQuery, @"
select top 1 VH_Record.RecordID 
from VH_Record with (nolock) 
    inner join HOSP_Lookup with (nolock) on VH_Record.HospitalID = HOSP_Lookup.RecordID 
    inner join HOSP_Interchange with (nolock) on HOSP_Interchange.RecordID = HOSP_Lookup.RecordID 
    inner join VH_Visit with (nolock) on VH_Record.RecordID = VH_Visit.RecordID 
    inner join CPI_Record with (nolock) on VH_Record.PatientID = CPI_Record.RecordID 
where CPI_Record.ChartNumber = @chartNumber 
and VH_Visit.AdmitDate = @admitdate 
and VH_Visit.AdmitTime = @admitTime 
and VH_Record.AppType in (10000, 30000)
and HOSP_Interchange.InterchangeCode = @institution
order by VH_Visit.AdmitDate desc");

            command.Parameters.Include(new cParameter("@chartNumber", DbType.String, 50, chartNumber));
            command.Parameters.Include(new cParameter("@admitdate", DbType.String, 50, admitdate));
            command.Parameters.Include(new cParameter("@admitTime", DbType.String, 50, admitTime));
            command.Parameters.Include(new cParameter("@institution", DbType.String, 50, institution));

            return command;
        }
    }
}
