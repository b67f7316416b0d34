/*
 * Records which users hold an edit-engine record open, as rows in LOCK_EditUDE keyed by user, rule
 * type and record ID, each with a numeric state. Insert writes the caller's row, Delete removes
 * one row, and Clear removes all of a user's rows; CheckRecord and ListRecord read only other
 * users' rows for that record and rule type. Database exceptions are caught, so callers get true,
 * Idle or null in their place.
 */
using System.Data;
using System.Text;

using LORLANIX.ClassInterfaces;
using LORLANIX.Common;
using LORLANIX.DataAccess;

namespace LORLANIX.WinRecs.EditEngineControls
{
    public static class cRecordLockUDE
    {
        /// <summary>
        /// A null user gives false before any SQL runs; otherwise true comes back even if the
        /// statement throws.
        /// </summary>
        public static bool Clear(IUser user)
        {
            if (user == null) return false;

            try
            {
                cDataAccess.GetInstance().ExecuteStatement(ClearCommand(user));
            }
            catch {}

            return true;
        }

        public static bool Insert(IUser user, eEngineRuleType ruleType, 
            long recordID, eRecordState recordState)
        {
            // A null user or a zero record ID returns false without touching the database; past
            // that guard the result is true whether or not the batch succeeds.
            if (user == null || recordID == 0) return false;

            try
            {
                var commands = new cCommands();

                // The delete runs before the insert in the same batch, so a repeated call for the
                // same user, rule type and record replaces the earlier state rather than adding a
                // second row.
                commands.Include(DeleteCommand(user, ruleType, recordID));
                commands.Include(InsertCommand(user, ruleType, recordID, recordState));

                cDataAccess.GetInstance().ExecuteStatements(commands);
            }
            catch {}

            return true;
        }

        public static bool Delete(IUser user, eEngineRuleType ruleType, long recordID)
        {
            if (user == null || recordID == 0) return false;

            try
            {
                cDataAccess.GetInstance().ExecuteStatement(
                    DeleteCommand(user, ruleType, recordID));
            }
            catch {}

            return true;
        }

        public static eRecordState CheckRecord(IUser user, long recordID, 
            eEngineRuleType ruleType)
        {
            // Idle also stands for a failed guard, a null or empty dataset, or any exception; when
            // several other users hold the record, only the first row's state is read.
            if (user == null || recordID == 0) return eRecordState.Idle;

            try
            {
                using (var ds = cDataAccess.GetInstance().RetrieveStatement(
                    CheckRecordCommmand(user, recordID, ruleType)))
                {
                    if (ds == null || ds.Tables[0].Rows.Count == 0)
                        return eRecordState.Idle;

                    var state = ds.Tables[0].Rows[0]["State"].ToString();

                    // The State column is read as text and passed to ParseEnum with Idle as the
                    // default.
                    return cCommonMethods.ParseEnum(state, eRecordState.Idle);
                }
            }
            catch {}

            return eRecordState.Idle;
        }

        public static DataSet ListRecord(IUser user, long recordID, 
            eEngineRuleType ruleType)
        {
            // The caller owns the returned dataset; null comes back on a failed guard or an
            // exception.
            if (user == null || recordID == 0) return null;

            try
            {
                return cDataAccess.GetInstance().RetrieveStatement(
                    ListRecordCommand(user, recordID, ruleType));
            }
            catch {}

            return null;
        }

        private static ICommand ClearCommand(IUser user)
        {
            var sb = new StringBuilder();

            sb.Append("delete [dbo].[LOCK_EditUDE] where [UserID] = "); 
            sb.Append(user.UserID);

            return new cCommand(eCommandType.TextStatement, sb.ToString(), "");
        }

        /// <summary>
        /// Enums are written as their integers: user 5, Field and record 42 give "values (5 , 1, 42
        /// , " followed by the state's integer.
        /// </summary>
        private static ICommand InsertCommand(IUser user, eEngineRuleType ruleType, 
            long recordID, eRecordState recordState)
        {
            var sb = new StringBuilder();

            sb.Append("insert into [dbo].[LOCK_EditUDE] ");
            sb.Append("([UserID],[RuleType],[RecordID],[State]) values (");
            sb.Append(user.UserID);
            sb.Append(" , "); sb.Append((int)ruleType);
            sb.Append(", "); sb.Append(recordID);
            sb.Append(" , "); sb.Append((int)recordState); sb.Append(" ) ");

            return new cCommand(eCommandType.TextStatement, sb.ToString(), "");
        }

        private static ICommand DeleteCommand(IUser user, eEngineRuleType ruleType, 
            long recordID)
        {
            var sb = new StringBuilder();

            sb.Append("delete [dbo].[LOCK_EditUDE] where [UserID] = "); 
            sb.Append(user.UserID);

            sb.Append(" and [RuleType] = "); sb.Append((int)ruleType);
            sb.Append(" and [RecordID] = "); sb.Append(recordID);

            return new cCommand(eCommandType.TextStatement, sb.ToString(), "");
        }

        private static ICommand CheckRecordCommmand(IUser user, long recordID, 
            eEngineRuleType ruleType)
        {
            var sb = new StringBuilder();

            sb.Append("select [State] from [dbo].[LOCK_EditUDE] with(nolock) ");
            sb.Append(RecordClause(user, recordID, ruleType));

            return new cCommand(eCommandType.TextStatement, sb.ToString(), "");
        }

        private static ICommand ListRecordCommand(IUser user, long recordID, 
            eEngineRuleType ruleType)
        {
            var sb = new StringBuilder();

            // The User column is the name, a colon and the description from U_Users where Code
            // matches the lock's UserID, or empty text when no user matches; a stored state of 3
            // shows as Edit, any other as Read.
            sb.Append("select isnull((select isnull(UserName, '') + ': ' + ");
            sb.Append("isnull(UserDescription, '') from U_Users with(nolock) ");
            sb.Append("where Code = UserID), '') as [User]");
            sb.Append(" ,(case when State = 3 then 'Edit' else 'Read' end) as [State] "); 
            sb.Append(" from [dbo].[LOCK_EditUDE] with(nolock) ");
            sb.Append(RecordClause(user, recordID, ruleType));

            return new cCommand(eCommandType.TextStatement, sb.ToString(), "");
        }

        /// <summary>
        /// Leaves out the caller's own rows: user 5, record 42 and Logic give " where [UserID]
        /// &lt;&gt; 5 and [RecordID] = 42 and [RuleType] = 2 ".
        /// </summary>
        private static string RecordClause(IUser user, long recordID, 
            eEngineRuleType ruleType)
        {
            var sb = new StringBuilder();

            sb.Append(" where [UserID] <> ");
            sb.Append(user.UserID);
            sb.Append(" and [RecordID] = "); sb.Append(recordID);
            sb.Append(" and [RuleType] = "); sb.Append((int)ruleType);
            sb.Append(" ");

            return sb.ToString();
        }
    }
}
