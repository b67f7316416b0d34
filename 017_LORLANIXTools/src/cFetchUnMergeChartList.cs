/*
 * Lists chart audit entries with ManageType 1 and UnDoState 1 whose TargetPatientID is the given
 * record. Each entry shows the source chart number and the user codes of its region and hospital
 * lookups, with the newest audit first.
 */
using System.Data;
using System.Text;
using LORLANIX.Common;
using LORLANIX.ClassInterfaces;
using LORLANIX.DataAccess;

namespace LORLANIX.Tools
{
    internal static class cFetchUnMergeChartList
    {
        public static DataSet Execute(long recordID)
        {
            return cDataAccess.GetInstance().RetrieveStatement(Command(recordID));
        }

        private static ICommand Command(long recordID)
        {
            StringBuilder command = new StringBuilder();

            command.Append(" select a.AuditID, c.ChartNumber, rl.UserCode as [Region Link], hl.UserCode as [Hosp Link], a.UnDoState from CPI_Record c with (nolock) ");
            command.Append(" inner join AUD_ChartManageCPI a with (nolock) on c.RecordID = a.SourcePatientID ");
            // Left joins keep a chart whose region or hospital has no lookup row; in that case the
            // link columns are null.
            command.Append(" left join REGN_LookUp rl with(nolock) on c.RegionID = rl.RecordID left join HOSP_LookUp hl with(nolock) on c.HospitalID = hl.RecordID ");
            command.Append(" where a.ManageType = 1 and a.UnDoState = 1 and a.TargetPatientID = ");
            command.Append(recordID);
            // Sorting by AuditDate descending puts the most recent audit first.
            command.Append(" order by AuditDate desc ");

            return new cCommand(eCommandType.TextAdHocQuery, command.ToString());
        }
    }
}
