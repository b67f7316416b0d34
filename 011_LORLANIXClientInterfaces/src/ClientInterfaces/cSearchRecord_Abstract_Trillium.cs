/*
 * Looks up the newest record that matches a chart number, an institution interchange code and an
 * exact admit date and time, among records whose AppType is 10000 or 30000. Execute builds a
 * parameterized query and runs it through the shared cDataAccess instance, which returns a single
 * DataRow. The row carries the RecordID and an IsCompleted code. That code is empty text when the
 * record has no status row or no matching lookup entry.
 */
using System.Data;
using LORLANIX.ClassInterfaces;
using LORLANIX.DataAccess;

namespace LORLANIX.ClientInterfaces
{
    public static class cSearchRecord_Abstract_Trillium
    {
        public static DataRow Execute(string chartNumber, string institution, string admitDate, string admitTime, string encounterNumber)
        {
            return GetRow(Command(chartNumber, institution, admitDate, admitTime, encounterNumber));
        }

        private static DataRow GetRow(ICommand query)
            => cDataAccess.GetInstance().ExecuteQuerySingleton(query);

        private static ICommand Command(
            string chartNumber,
            string institution,
            string admitDate,
            string admitTime,
            string encounterNumber) 
        {
            // The left joins keep records that have no VH_Status or LU_LookUps row, and isnull
            // turns their missing ValidateCode into ''. When several records match, ordering by
            // RecordID descending with top 1 picks the highest RecordID.
            var cmd = new cCommand(eCommandType.ParameterizedQuery,
                @"select top 1 r.RecordID, IsCompleted = isnull(x.ValidateCode, '')
from VH_Record r with(nolock)
    inner join CPI_Record c with(nolock) on r.PatientID = c.RecordID
    inner join VH_Visit v with(nolock) on r.RecordID = v.RecordID
    inner join INST_Interchange i with(nolock) on v.InstitutionNumber = i.RecordID
    left join VH_Status s with(nolock) on r.RecordID = s.RecordID
    left join LU_LookUps x with(nolock) on s.IsComplete = x.RecordID
where c.ChartNumber = @ChartNumber
    and i.InterchangeCode = @Institution
    and (v.AdmitDate = @AdmitDate and v.AdmitTime = @AdmitTime)
    and r.AppType in (10000, 30000) 
order by r.RecordID desc ", "");
            // Each value goes in as a string parameter of up to 50 characters, so admit date and
            // time must be passed in the same text form the visit columns are matched against.
            cmd.Parameters.Include(new cParameter("@ChartNumber", DbType.String, 50, chartNumber));
            cmd.Parameters.Include(new cParameter("@Institution", DbType.String, 50, institution));
            cmd.Parameters.Include(new cParameter("@AdmitDate", DbType.String, 50, admitDate));
            cmd.Parameters.Include(new cParameter("@AdmitTime", DbType.String, 50, admitTime));
            return cmd;
        }
    }
}
