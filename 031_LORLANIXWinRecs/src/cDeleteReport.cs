/*
 * Deletes a report layout record and its dependent rows in a single text batch, writing an audit
 * row first. Execute reports false when the batch throws an exception and swallows it.
 */
using LORLANIX.ClassInterfaces;
using LORLANIX.DataAccess;
using System.Text;

namespace LORLANIX.WinRecs
{
    internal static class cDeleteReport
    {
        //Change Start 03760
        public static bool Execute(long UserID, long RecordID)
        {
            // Stays false unless ExecuteStatement returns without throwing.
            bool succeeded = false;
            try
            {
                cDataAccess.GetInstance().ExecuteStatement(Command(UserID, RecordID));
                succeeded = true;
            }
            catch { }
            return succeeded;
        }
        //Change End 03760

        private static ICommand Command(long UserID, long RecordID)
        {
            StringBuilder sql = new StringBuilder();
            //Create in AUD_ReportViewer before deleting form LU_Reports
            sql.AppendLine("insert[dbo].[AUD_ReportViewer](ReportName, UserID, ReportDate, ActionType, ActionLocation) ");
            // The audit row copies ReportPath into ReportName, stamps the current time and stores
            // the record id as ActionLocation. If no LU_Reports row exists, the insert adds
            // nothing.
            sql.AppendLine("select [ReportPath], " + UserID + ", getdate(), 'Deleted', " + RecordID + " ");
            sql.AppendLine("from [dbo].[LU_Reports] where[RecordID] = " + RecordID + " ");
            // delete main report layout record
            sql.AppendLine("Delete from LU_Reports where recordid = " + RecordID + "");
            // delete report distribution records
            sql.AppendLine("Delete from LU_ReportDistribution where recordid = " + RecordID + "");
            // Hospital and region link rows keyed by the same record id are removed as well.
            sql.AppendLine("Delete from LU_Reports_HospitalLink where recordid = " + RecordID + "");
            sql.AppendLine("Delete from LU_Reports_RegionLink where recordid = " + RecordID + "");
            // Only maintenance audit rows with FilterKey 'LU_Reports' for this record id are
            // deleted.
            sql.AppendLine("delete from AUD_MaintenanceAudit where Recordid = " + RecordID + " and FilterKey = 'LU_Reports'");

            return new cCommand(eCommandType.TextStatement, sql.ToString());
        }
    }
}
