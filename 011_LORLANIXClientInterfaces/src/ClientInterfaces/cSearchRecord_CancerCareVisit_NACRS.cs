/*
 * Finds the most recent visit of an AppID 400000 record for one patient. GetCancerCareVisit
 * matches on the health care number in VH_Demographic, and GetCancerCareVisitByChartNumber matches
 * on the chart number in CPI_Record. Both run their query through the shared cDataAccess instance
 * and return one DataRow holding the visit RecordID.
 */
using System.Data;
using LORLANIX.ClassInterfaces;
using LORLANIX.DataAccess;


namespace LORLANIX.ClientInterfaces
{
    public static class cSearchRecord_CancerCareVisit_NACRS
    {
        public static DataRow GetCancerCareVisit(string hcn)
        {
            return GetRow(Command(hcn));
        }

        public static DataRow GetCancerCareVisitByChartNumber(string chartNumber)
        {
            return GetRow(CommandByCN(chartNumber));
        }

        private static DataRow GetRow(ICommand query)
            => cDataAccess.GetInstance().ExecuteQuerySingleton(query);

        private static ICommand Command(string hcn)
        {
            // Records with IsDelete 1 or 3 are excluded, and a null IsDelete counts as 0, so the
            // record is kept. Ordering by VisitDate descending with top 1 returns the latest
            // visit.
            var cmd = new cCommand(eCommandType.ParameterizedQuery,

                @"
select top 1 VH_Visit.RecordID
from VH_Record with (nolock)
inner join VH_Visit with(nolock) on VH_Record.RecordID = VH_Visit.RecordID
inner join VH_Demographic with(nolock) on VH_Demographic.RecordID = VH_Record.RecordID
where VH_Demographic.HealthCareNumber = @hcn
and VH_Record.AppID = 400000
and isnull(VH_Record.IsDelete, 0) not in (1, 3)
order by VH_Visit.VisitDate desc", "");
            cmd.Parameters.Include(new cParameter("@hcn", DbType.String, 50, hcn));
            return cmd;
        }

        private static ICommand CommandByCN(string chartNumber)
        {
            // Uses the same filters and ordering as the health card query, but reaches the patient
            // through VH_Record.PatientID joined to CPI_Record.
            var cmd = new cCommand(eCommandType.ParameterizedQuery,

                @"
select top 1 VH_Visit.RecordID
from VH_Record with (nolock)
    inner join VH_Visit with(nolock) on VH_Record.RecordID = VH_Visit.RecordID
    inner join CPI_Record with(nolock) on VH_Record.PatientID = CPI_Record.RecordID
where CPI_Record.Chartnumber = @chartNumber
and VH_Record.AppID = 400000
and isnull(VH_Record.IsDelete, 0) not in (1, 3)
order by VH_Visit.VisitDate desc", "");
            cmd.Parameters.Include(new cParameter("@chartNumber", DbType.String, 50, chartNumber));
            return cmd;
        }
    }
}
