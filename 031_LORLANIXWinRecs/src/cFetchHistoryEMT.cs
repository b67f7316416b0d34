/*
 * Returns the audit trail of one engine-rule record: the user description and time of each
 * successful AUD_EMTOperation row with Operation 4 that matches the rule type, record ID and
 * application module, newest first. Command builds the text and Execute runs it through the shared
 * data-access instance.
 */
using System;
using System.Data;
using System.Text;
using LORLANIX.ClassInterfaces;
using LORLANIX.DataAccess;

namespace LORLANIX.WinRecs
{
    internal static class cFetchHistoryEMT
    {
        public static DataSet Execute(eEMTRuleType engineRuleType, eModuleID appID, long recordID)
        {
            return cDataAccess.GetInstance().RetrieveStatement(Command(engineRuleType, appID, recordID));
        }

        private static ICommand Command(eEMTRuleType engineRuleType, eModuleID appID, long recordID)
        {
            var sql = new StringBuilder();
            sql.Append(" select l.UserDescription as UserID,	a.OperationTime ");
            // The column named UserID holds l.UserDescription, not the numeric ID. The outer join
            // keeps audit rows that have no matching profile, and those rows show null in that
            // column.
            sql.Append(" from AUD_EMTOperation a with(nolock) left outer join USER_Profile l with(nolock) on a.UserID = l.RecordID ");
            sql.Append(" where a.Successful = 1 and a.Operation = ");
            sql.Append(4);
            sql.Append(" and a.EngineRuleType = ");
            sql.Append(Convert.ToInt32(engineRuleType));
            sql.Append(" and a.RecordID = ");
            sql.Append(recordID);
            sql.Append(" and a.AppID = ");
            sql.Append(Convert.ToInt32(appID));
            sql.Append(" order by a.OperationTime desc ");

            return new cCommand(eCommandType.StoredProcedure, sql.ToString());
        }
    }
}
