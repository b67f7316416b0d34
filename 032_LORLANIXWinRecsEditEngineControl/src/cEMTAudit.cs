using System;
using LORLANIX.ClassInterfaces;
using LORLANIX.DataAccess;

namespace LORLANIX.WinRecs.EditEngineControls
{
    /// <summary>
    /// Class to insert into the audit file.
    /// </summary>
    public static class cEMTAudit
    {

        /// <summary>
        /// Inserts the information into the audit file.
        /// </summary>
        /// <param name="coreControlDetail">Current core control detail</param>
        /// <param name="ruleType">Type of rule that is being saved</param>
        /// <param name="appID">Application ID from where it is being accessed</param>
        /// <param name="recordID">Record ID</param>
        /// <param name="successful">1 if completed successfully</param>
        /// <param name="functionAttempt">Type of function attempted</param>
        /// <returns>True if the auditing was successful</returns>
        public static bool Insert(ICoreControlDetail coreControlDetail, eEngineRuleType ruleType, eModuleID appID, long recordID, int successful, eOperation functionAttempt)
        {
            // Returns false without writing anything when there is no user or the rule type is 0.
            // An exception from the database call is not caught here and reaches the caller.
            if (coreControlDetail == null || coreControlDetail.User == null || ruleType == 0)
            {
                return false;
            }
            //
            ICommand cmd = Command(coreControlDetail.User, ruleType, appID, recordID, successful, functionAttempt);
            cDataAccess.GetInstance().ExecuteStatement(cmd);
            return true;
        }


        /// <summary>
        /// Builds the command to the database.
        /// </summary>
        /// <param name="user">Current user.</param>
        /// <param name="ruleType">Rule type</param>
        /// <param name="appID">Application ID</param>
        /// <param name="recordID">Record ID</param>
        /// <param name="successful">Success in completing the task</param>
        /// <param name="operation">Operation performed</param>
        /// <returns>The database command</returns>
        private static ICommand Command(IUser user, eEngineRuleType ruleType, eModuleID appID, long recordID, int successful, eOperation operation)
        {
            //
            var sb = new System.Text.StringBuilder();
            //
            sb.Append(@"insert into [dbo].[AUD_EMTOperation] ([AuditID],[EngineRuleType],[AppID],[RecordID],[UserID],[Successful],[Operation],[OperationTime]) values ('");
            // Each audit row gets a new GUID as AuditID, written as a quoted string literal.
            sb.Append(Guid.NewGuid());
            sb.Append(@"', ");
            sb.Append((int)ruleType);
            sb.Append(@", ");
            // Convert.ToInt32 on the enum gives its underlying number, the same as the casts used
            // for the other columns.
            sb.Append(Convert.ToInt32(appID));
            sb.Append(@", ");
            sb.Append(recordID);
            sb.Append(@", ");
            sb.Append(user.UserID);
            sb.Append(@", ");
            // Stored as given. The history only lists rows where this value is 1.
            sb.Append(successful);
            sb.Append(@", ");
            sb.Append((int)operation);
            // OperationTime comes from the database server clock, not the client clock. The
            // history is ordered by it.
            sb.Append(@", GetDate()) ");
            //
            return new cCommand(eCommandType.Sql, sb.ToString());
        }



    }
}
