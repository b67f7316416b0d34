/*
 * Builds a text SQL query over the AUD_EMTOperation audit table and runs it through the shared
 * data access instance. It returns the successful Save operations for one rule type, app and
 * record, newest first, with each user ID swapped for that user's USER_Profile description.
 */
using LORLANIX.ClassInterfaces;
using LORLANIX.DataAccess;
using System.Data;
using System.Text;

namespace LORLANIX.WinRecs
{
    /// <summary>
    /// fetches the overridden failed edit history for a given rule type/app/recordID
    /// </summary>
    internal static class cFetchEditHistory
    {
        public static DataSet Execute(eEngineRuleType engineRuleType, long recordID, eModuleID appID)
        {
            return cDataAccess.GetInstance().RetrieveStatement(Command(engineRuleType, recordID, appID));
        }

        private static ICommand Command(eEngineRuleType engineRuleType, long recordID, eModuleID appID)
        {
            StringBuilder sb = new StringBuilder();

            // The scalar subquery gives a null UserID column when no USER_Profile row matches the
            // audit row's user.
            sb.Append("select (select l.UserDescription from USER_Profile l  with(nolock) where l.RecordID = a.UserID) as UserID, a.OperationTime ");
            sb.Append("from AUD_EMTOperation a  with(nolock) ");
            sb.Append("where a.Successful = 1 and a.Operation = ");
            // Enum values are compared as integers, matching how cEMTAudit writes them.
            sb.Append((int)eOperation.Save);
            sb.Append(" and a.EngineRuleType = ");
            sb.Append((int)engineRuleType);
            sb.Append(" and a.RecordID = ");
            sb.Append(recordID);
            sb.Append(" and a.AppID = ");
            sb.Append((int)appID);
            sb.Append(" order by a.OperationTime desc ");

            return new cCommand(eCommandType.TextStatement, sb.ToString(), "");
        }
    }
}
