using LORLANIX.ClassInterfaces;
using System;
using System.Text;
using LORLANIX.Common;
using LORLANIX.DataAccess;

namespace LORLANIX.WinRecs
{
    /// <summary>
    /// Represents the audit trail of every maintenance function attempt.
    /// </summary>
    /// <remarks>All activity is recorded.</remarks>
    public static class cMaintenanceAudit
    {
        /// <summary>
        /// Inserts a maintenance audit record.
        /// </summary>
        /// <param name="coreControlDetail">Supplies core control detail functionality, predominantly for user authentication.</param>
        /// <param name="workType">Supplies the maintenance modules work type.</param>
        /// <param name="recordID">Supplies the maintenance record ID.</param>
        /// <param name="filterKey">Supplies the filter key.</param>
        /// <param name="successful">Supplies whether the operation was successful.</param>
        /// <param name="functionAttempt">Supplies the requested maintenance function regarding inserting, updating and deleting of data.</param>
        /// <returns>A <see cref="bool"/> indicating <see langword="true"/> if the insert is successful, otherwise <see langword="false"/>.</returns>
        public static bool Insert(ICoreControlDetail coreControlDetail, eMaintenanceWorkType workType, long recordID, string filterKey, int successful, eOperation functionAttempt)
        {
            // Without a user there is no UserID to record, so the audit row is skipped and false
            // is returned. A true result means only that the statement was issued.
            if (coreControlDetail == null || coreControlDetail.User == null)
            {
                return false;
            }

            cDataAccess.GetInstance().ExecuteStatement(Command(coreControlDetail.User, workType, recordID, filterKey, successful, functionAttempt));

            return true;
        }

        /// <summary>
        /// Command
        /// </summary>
        /// <param name="user">User</param>
        /// <param name="workType">Work type</param>
        /// <param name="recordID">Record ID</param>
        /// <param name="filterKey">Filter Key</param>
        /// <param name="successful">successful operation</param>
        /// <param name="operation">operation done</param>
        /// <returns>command</returns>
        private static ICommand Command(IUser user, eMaintenanceWorkType workType, long recordID, string filterKey, int successful, eOperation operation)
        {
            StringBuilder stringBuilder;

            stringBuilder = new StringBuilder();
            // AuditID is a new GUID for each row, so repeated attempts on the same record are
            // never merged. OperationTime comes from the database clock, not the client's.
            stringBuilder.Append("insert into [AUD_MaintenanceAudit] ([AuditID],[MaintID],[RecordID],[FilterKey],[UserID],[Successful],[Operation],[OperationTime]) values ('");
            stringBuilder.Append(Guid.NewGuid());
            stringBuilder.Append("', ");
            stringBuilder.Append((int)workType);
            stringBuilder.Append(", ");
            stringBuilder.Append(recordID);
            stringBuilder.Append(", ");
            stringBuilder.Append(cCommonMethods.FormatVarchar(filterKey));
            stringBuilder.Append(", ");
            stringBuilder.Append(user.UserID);
            stringBuilder.Append(", ");
            // Successful is written as given. The history query reads only rows where it equals 1.
            stringBuilder.Append(successful);
            stringBuilder.Append(", ");
            stringBuilder.Append((int)operation);
            stringBuilder.Append(", GetDate()) ");

            return new cCommand(eCommandType.TextStatement, stringBuilder.ToString());
        }
    }
}
