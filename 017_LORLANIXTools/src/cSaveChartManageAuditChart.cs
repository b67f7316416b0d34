/*
 * Records a chart management operation in a batch run through ExecuteStatements. The first
 * statement inserts an AUD_ChartManageCPI row from the cChartManage fields, with the current user
 * as coder, UnDoState 1 and the server date. For merge and relocate operations, a second insert
 * adds a CPI_ChartLocked row linking the source record to the audit ID and target. That second
 * insert is added only when the profile's LockForMergeRelocate element parses as true.
 */
using System.Text;
using LORLANIX.Common;
using LORLANIX.ClassInterfaces;
using LORLANIX.DataAccess;

namespace LORLANIX.Tools
{
    internal static class cSaveChartManageAuditChart
    {
        public static void Execute(cChartManage chartManage)
        {
            cDataAccess.GetInstance().ExecuteStatements(Command(chartManage));
        }

        private static ICommands Command(cChartManage chartManage)
        {
            ICommands commands = new cCommands();

            StringBuilder sc = new StringBuilder();

            // The column list must match the order of the values appended below. The audit ID is
            // quoted, IDs are written as bare numbers, and chart numbers go through FormatVarchar.
            sc.Append("insert into AUD_ChartManageCPI ([AuditID],[SourcePatientID],[SourceChartNumber],[TargetPatientID],[TargetChartNumber],[ClonePatientID],[MasterChart],[CoderNumber],[UnDoState],[AuditDate],[ManageType]) values ('");
            sc.Append(chartManage.AuditID);
            sc.Append("',");
            sc.Append(chartManage.SourceID);
            sc.Append(",");
            sc.Append(cCommonMethods.FormatVarchar(chartManage.SourceChart));
            sc.Append(",");
            sc.Append(chartManage.TargetID);
            sc.Append(",");
            sc.Append(cCommonMethods.FormatVarchar(chartManage.TargetChart));
            sc.Append(",");
            sc.Append(chartManage.CloneID);
            sc.Append(",");
            sc.Append(chartManage.MasterID);
            sc.Append(",");
            sc.Append(chartManage.CoreController.CoreControlDetail.User.UserID);
            // UnDoState starts at 1, and AuditDate comes from the database server's GetDate rather
            // than the client clock.
            sc.Append(", 1, GetDate(), ");
            // ChartManageType is written into ManageType as its integer value.
            sc.Append((int)chartManage.ChartManageType);
            sc.Append(")");

            commands.Include(new cCommand(eCommandType.TextStatement, sc.ToString()));

            // Manage types other than merge and relocate get only the audit row.
            if ((chartManage.ChartManageType == eChartManageType.Merge) || (chartManage.ChartManageType == eChartManageType.Relocate))
            {
                if (cCommonMethods.ParseBoolean(chartManage.CoreController.CoreControlDetail.Profile.GetProfileElement(eProfileElement.LockForMergeRelocate)))
                {
                    sc = new StringBuilder();
                    sc.Append("insert into [dbo].[CPI_ChartLocked](RecordID, MergeID, TargetID) values(");
                    sc.Append(chartManage.SourceID);
                    sc.Append(",'");
                    sc.Append(chartManage.AuditID);
                    sc.Append("',");
                    sc.Append(chartManage.TargetID);
                    sc.Append(")");
                    // Both inserts go in the same command list, with the audit row first.
                    commands.Include(new cCommand(eCommandType.TextStatement, sc.ToString()));
                }
            }

            return commands;
        }
    }
}
