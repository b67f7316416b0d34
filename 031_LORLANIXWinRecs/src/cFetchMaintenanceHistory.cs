using LORLANIX.ClassInterfaces;
using System.Text;
using System.Data;
using LORLANIX.Common;
using LORLANIX.DataAccess;

namespace LORLANIX.WinRecs
{
    /// <summary>
    /// Fetches the maintenance history audit trail.
    /// </summary>
    internal static class cFetchMaintenanceHistory
    {
        /// <summary>
        /// Determines the maintenance history audit trail.
        /// </summary>
        /// <param name="workType">Supplies the maintenance modules work type.</param>
        /// <param name="recordID">Supplies the maintenance record ID.</param>
        /// <param name="filterKey">Supplies the filter key.</param>
        /// <returns>A <see cref="DataSet"/> of the results.</returns>
        public static DataSet Execute(eMaintenanceWorkType workType, long recordID, string filterKey)
        {
            return cDataAccess.GetInstance().RetrieveStatement(Command(workType, recordID, filterKey));
        }

        /// <summary>
        /// Defines the command configuration.
        /// </summary>
        private static ICommand Command(eMaintenanceWorkType workType, long recordID, string filterKey)
        {
            StringBuilder stringBuilder;

            stringBuilder = new StringBuilder();

            // Only successful updates are listed, newest first, with the user ID replaced by that
            // user's profile description.
            stringBuilder.Append("select (select l.UserDescription from USER_Profile l  with(nolock) where l.RecordID = a.UserID) as UserID, a.OperationTime from AUD_MaintenanceAudit a  with(nolock) where a.Successful = 1 and a.Operation = ");
            stringBuilder.Append((int)eOperation.Save);
            stringBuilder.Append(" and a.MaintID = ");
            stringBuilder.Append((int)workType);
            stringBuilder.Append(" and a.RecordID = ");
            stringBuilder.Append(recordID);
            // Only LookUp and ControlFile records are also told apart by filter key; for other
            // work types the filter key is ignored.
            if (workType == eMaintenanceWorkType.LookUp || workType == eMaintenanceWorkType.ControlFile)
            {
                stringBuilder.Append(" and a.FilterKey = ");
                stringBuilder.Append(cCommonMethods.FormatVarchar(filterKey));
            }
            stringBuilder.Append(" order by a.OperationTime desc ");

            return new cCommand(eCommandType.TextStatement, stringBuilder.ToString());
        }
    }
}
