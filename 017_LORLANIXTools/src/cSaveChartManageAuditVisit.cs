/*
 * Writes one AUD_ChartManageVisit row that links an audit ID to a visit record, its clone and a
 * file type. It is sent as a single text statement through the shared data access instance.
 */
using System.Text;
using LORLANIX.Common;
using LORLANIX.ClassInterfaces;
using LORLANIX.DataAccess;
using System;

namespace LORLANIX.Tools
{
    internal static class cSaveChartManageAuditVisit
    {
        public static void Execute(Guid auditID, long recordID, long cloneID, int fileType)
        {
            cDataAccess.GetInstance().ExecuteStatement(Command(auditID, recordID, cloneID, fileType));
        }

        private static ICommand Command(Guid auditID, long recordID, long cloneID, int fileType)
        {
            StringBuilder c = new StringBuilder();

            // The audit ID is quoted as a string, while record, clone and file type are bare
            // numbers, in the order the columns are listed.
            c.Append("insert into AUD_ChartManageVisit ([AuditID],[RecordID],[CloneID],[FileType]) values ('");
            c.Append(auditID);
            c.Append("',");
            c.Append(recordID);
            c.Append(",");
            c.Append(cloneID);
            c.Append(",");
            c.Append(fileType);
            c.Append(")");

            return new cCommand(eCommandType.TextStatement, c.ToString());
        }
    }
}
