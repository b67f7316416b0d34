/*
 * Loads the chart-level audit entry for one audit ID from AUD_ChartManageCPI. It returns the data
 * set from the shared data access instance as it is, with source and target patient, master chart,
 * coder, audit date and undo state.
 */
using System.Data;
using System.Text;
using LORLANIX.Common;
using LORLANIX.ClassInterfaces;
using LORLANIX.DataAccess;

namespace LORLANIX.Tools
{
    internal static class cFetchAuditMergeCPI
    {
        public static DataSet Execute(System.Guid auditID)
        {
            return cDataAccess.GetInstance().RetrieveStatement(Command(auditID));
        }

        private static ICommand Command(System.Guid auditID)
        {
            StringBuilder command = new StringBuilder();

            // The Guid is written in its default string form between single quotes.
            command.Append(" select SourcePatientID,TargetPatientID,MasterChart,CoderNumber,AuditDate,UnDoState from AUD_ChartManageCPI with (nolock) where AuditID = '");
            command.Append(auditID);
            command.Append("'");

            return new cCommand(eCommandType.TextAdHocQuery, command.ToString());
        }
    }
}
