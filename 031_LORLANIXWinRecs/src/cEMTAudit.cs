using LORLANIX.ClassInterfaces;
using LORLANIX.DataAccess;
using System;
using System.Text;

namespace LORLANIX.WinRecs
{
    /// <summary>
    /// writes and reads no instance state, so Insert can be called from any form without setup
    /// </summary>
    public static class cEMTAudit
    {
        /// <summary>
        /// inserts into the database an entry for a user function audit
        /// </summary>
        /// <param name="coreControlDetail">the control detail holding the user</param>
        /// <param name="functionAttempt">the action to record (must be a EMT operation message)</param>
        /// <returns>false when there is no user or no rule type, otherwise true</returns>
        public static bool Insert(ICoreControlDetail coreControlDetail, eEngineRuleType ruleType, eModuleID appID, long recordID, int successful, eOperation functionAttempt)
        {
            // a missing control detail, a missing user or an unknown rule type writes no row and
            // returns false; any other input is written and returns true
            if (coreControlDetail == null || coreControlDetail.User == null || ruleType == eEngineRuleType.None)
            {
                return false;
            }

            // ExecuteStatement's result is not checked, so true means the statement was issued,
            // not that a row landed
            cDataAccess.GetInstance().ExecuteStatement(Command(coreControlDetail.User, ruleType, appID, recordID, successful, functionAttempt));

            return true;
        }

        /// <summary>
        /// creates an insert function audit command
        /// </summary>
        /// <param name="user">the user</param>
        /// <param name="operation">the action to record (must be a EMT operation message)</param>
        /// <returns>the insert command</returns>
        private static ICommand Command(IUser user, eEngineRuleType ruleType, eModuleID appID, long recordID, int successful, eOperation operation)
        {
            StringBuilder sb = new StringBuilder();
            sb.Append("insert into [dbo].[AUD_EMTOperation] ([AuditID],[EngineRuleType],[AppID],[RecordID],[UserID],[Successful],[Operation],[OperationTime]) values ('");
            // the audit id is a new guid on every call, so repeating the same action always adds a
            // fresh row
            sb.Append(Guid.NewGuid());
            sb.Append("', ");
            sb.Append((int)ruleType);
            sb.Append(", ");
            sb.Append(Convert.ToInt32(appID));
            sb.Append(", ");
            sb.Append(recordID);
            sb.Append(", ");
            sb.Append(user.UserID);
            sb.Append(", ");
            sb.Append(successful);
            sb.Append(", ");
            sb.Append((int)operation);
            // the time comes from the database server's clock, not the client's
            sb.Append(", GetDate()) ");

            return new cCommand(eCommandType.TextStatement, sb.ToString(), "");
        }

    }
}
