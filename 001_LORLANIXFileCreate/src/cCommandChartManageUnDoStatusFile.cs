using LORLANIX.ClassInterfaces;
using LORLANIX.DataAccess;
using System.Text;

namespace LORLANIX.FileCreate
{
    /// <summary>
    /// This class holds functionality to help create the command that updates chart manage
    /// </summary>
    internal static class cCommandChartManageUnDoStatusFile
    {
        /// <summary>
        /// Sets undo state 1 to 3 on the chart manage CPI audits tied to this record's visit
        /// audits.
        /// </summary>
        public static ICommand Execute(long recordID)
        {
            StringBuilder sb = new StringBuilder();

            sb.Append(" update AUD_ChartManageCPI set UnDoState = 3 where UnDoState = 1 and AuditID in (select AuditID from AUD_ChartManageVisit where RecordID =");
            sb.Append(recordID);
            sb.Append(")");

            return new cCommand(eCommandType.TextStatement, sb.ToString(), "");
        }
    }
}
