/*
 * Finds the visit at a given institution whose admit-to-discharge span contains an intervention
 * date, for the patient with the given chart number. Execute passes the query to
 * RetrieveStatement, so the caller gets a DataSet rather than a single row and must read the
 * RecordID from its first table.
 */
using System.Data;
using LORLANIX.ClassInterfaces;
using LORLANIX.DataAccess;

namespace LORLANIX.ClientInterfaces
{
    public static class cSearchRecord_CjrrForDadInterventionDate
    {
        public static DataSet Execute(string chartNumber, string institutionNumber, string interventionDate)
        {
            return cDataAccess.GetInstance().RetrieveStatement(Command(chartNumber,institutionNumber,interventionDate));
        }

        private static ICommand Command(
            string chartNumber, 
            string institutionNumber,
            string interventionDate)
        {
            // A null or empty DischargeDate is replaced by today's date as yyyy/mm/dd text (style
            // 111), so a visit that is still open covers any intervention date up to today. If an
            // open visit and an older visit both qualify, the order by latest AdmitDate and then
            // AdmitTime puts the open visit first.
            var cmd = new cCommand(eCommandType.ParameterizedQuery,
                @"
select top 1 VH_Record.RecordID 
from VH_Record with (nolock) 
inner join VH_Visit with (nolock) on VH_Record.RecordID = VH_Visit.RecordID 
inner join CPI_Record with (nolock) on VH_Record.PatientID = CPI_Record.RecordID 
inner join INST_LookUp with (nolock) on INST_LookUp.RecordID = VH_Visit.InstitutionNumber 
inner join INST_Interchange with (nolock) on INST_LookUp.RecordID = INST_Interchange.RecordID 
where CPI_Record.ChartNumber = @chartNumber 
and INST_Interchange.InterchangeCode = @institutionNumber 
and VH_Visit.AdmitDate <= @interventionDate 
and isnull(nullif(VH_Visit.DischargeDate, ''), convert(varchar(20), getdate(), 111)) >= @interventionDate 
order by VH_Visit.AdmitDate desc, VH_Visit.AdmitTime desc",
                "");
            cmd.Parameters.Include(new cParameter("@chartNumber", DbType.String, 50, chartNumber));
            cmd.Parameters.Include(new cParameter("@institutionNumber", DbType.String, 50, institutionNumber));
            cmd.Parameters.Include(new cParameter("@interventionDate", DbType.String, 50, interventionDate));
            return cmd;
        }
    }
}
