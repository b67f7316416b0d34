/*
 * Loads the visit-level audit rows for one audit ID. Each row is joined with its non-profile
 * VH_Record to add application type, application ID and hospital, and the data set is returned as
 * retrieved.
 */
using System.Data;
using System.Text;
using LORLANIX.Common;
using LORLANIX.ClassInterfaces;
using LORLANIX.DataAccess;
using LORLANIX.ModuleManagement;

namespace LORLANIX.Tools
{
    internal static class cFetchAuditMergeVisit
    {
        public static DataSet Execute(System.Guid auditID)
        {
            return cDataAccess.GetInstance().RetrieveStatement(Command(auditID));
        }

        private static ICommand Command(System.Guid auditID)
        {
            StringBuilder command = new StringBuilder();

            command.Append(" select r.AppType, r.AppID, r.HospitalID, a.RecordID, a.CloneID, a.FileType from VH_Record r with (nolock) inner join AUD_ChartManageVisit a with (nolock) on r.RecordID = a.RecordID where (r.IsProfile is null or r.IsProfile = 0) and a.AuditID = '");
            command.Append(auditID);
            // Rows come back in ascending FileType order, so rows of the same file type sit
            // together.
            command.Append("' order by a.FileType ");

            return new cCommand(eCommandType.TextAdHocQuery, command.ToString());
        }
    }
}
