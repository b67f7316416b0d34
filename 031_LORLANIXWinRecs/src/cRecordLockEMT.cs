/*
 * Keeps per-user lock rows in LOCK_EditUDE, keyed by user, rule type and record ID and holding a
 * state. Insert replaces the caller's own row for a record; Delete removes that row and Clear
 * removes all of the user's rows. CheckRecord and ListRecord read only rows held by other users,
 * through the shared RecordClause filter. Each public method returns early on a null user, and
 * every method except Clear also returns early on record ID 0.
 */
using System;
using System.Data;
using System.Text;
using LORLANIX.ClassInterfaces;
using LORLANIX.Common;
using LORLANIX.DataAccess;

namespace LORLANIX.WinRecs
{
    public static class cRecordLockEMT
    {
        /// <summary>
        /// Removes all of this user's lock rows, whatever the rule type or record. It returns false
        /// only for a null user; otherwise it returns true without checking how many rows were
        /// deleted.
        /// </summary>
        public static bool Clear(IUser user)
        {
            if (user == null)
            {
                return false;
            }

            var data = cDataAccess.GetInstance();

            data.ExecuteStatement(ClearSQL(user));
            return true;
        }

        public static bool Insert(IUser user, eEngineRuleType ruleType, Int64 recordID, eRecordState recordState)
        {
            if (user == null || recordID == 0)
            {
                return false;
            }

            var data = cDataAccess.GetInstance();

            // Deleting first means a second Insert for the same user, rule type and record
            // replaces the earlier state instead of adding a row beside it.
            data.ExecuteStatement(DeleteSQL(user, ruleType, recordID));
            data.ExecuteStatement(InsertSQL(user, ruleType, recordID, recordState));
            return true;
        }

        //Add this logic to facilitate releasing lock when error occurs during save the edit record in edit maintenace
        public static bool Delete(IUser user, eEngineRuleType ruleType, Int64 recordID)
        {
            if (user == null || recordID == 0)
            {
                return false;
            }

            var data = cDataAccess.GetInstance();

            data.ExecuteStatement(DeleteSQL(user, ruleType, recordID));
            return true;
        }

        /// <summary>
        /// Returns the state of another user's lock on the record. It returns Idle for a null user,
        /// record ID 0, a null DataSet or no rows, and passes Idle to ParseEnum as its fallback.
        /// When several other users hold rows, the first row returned decides.
        /// </summary>
        public static eRecordState CheckRecord(IUser user, Int64 recordID, eEngineRuleType ruleType)
        {
            if (user == null || recordID == 0)
            {
                return eRecordState.Idle;
            }

            var data = cDataAccess.GetInstance();

            using (var ds = data.RetrieveStatement(CheckRecordSQL(user, recordID, ruleType)))
            {
                if (ds == null || ds.Tables[0].Rows.Count == 0)
                {
                    return eRecordState.Idle;
                }

                return cCommonMethods.ParseEnum(ds.Tables[0].Rows[0]["State"].ToString(), eRecordState.Idle);
            }
        }

        /// <summary>
        /// Returns one row per other user locking the record, with a display name and an Edit or
        /// Read label; it returns null for a null user or record ID 0.
        /// </summary>
        public static DataSet ListRecord(IUser user, Int64 recordID, eEngineRuleType ruleType)
        {
            if (user == null || recordID == 0)
            {
                return null;
            }

            var data = cDataAccess.GetInstance();

            return data.RetrieveStatement(ListRecordSQL(user, recordID, ruleType));
        }

        private static ICommand ClearSQL(IUser user)
        {
            var sb = new StringBuilder();
            sb.Append("delete [dbo].[LOCK_EditUDE] where [UserID] = ");
            sb.Append(user.UserID);

            return new cCommand(eCommandType.StoredProcedure, sb.ToString());
        }

        private static ICommand InsertSQL(IUser user, eEngineRuleType ruleType, Int64 recordID, eRecordState recordState)
        {
            var sb = new StringBuilder();
            sb.Append("insert into [dbo].[LOCK_EditUDE] ([UserID],[RuleType],[RecordID],[State]) values (");
            sb.Append(user.UserID);
            sb.Append($" , {(int)ruleType}, ");
            sb.Append(recordID);
            sb.Append(" , ");
            sb.Append((int)recordState);
            sb.Append(" ) ");

            return new cCommand(eCommandType.StoredProcedure, sb.ToString());
        }

        private static ICommand DeleteSQL(IUser user, eEngineRuleType ruleType, Int64 recordID)
        {
            var sb = new StringBuilder();
            // Matches all three key columns, so locks on other records or rule types are left
            // alone.
            sb.Append($"delete [dbo].[LOCK_EditUDE] where [UserID] = {user.UserID}");
            sb.Append($" and [RuleType] = {(int)ruleType} and [RecordID] = {recordID}");

            return new cCommand(eCommandType.StoredProcedure, sb.ToString());
        }

        private static ICommand CheckRecordSQL(IUser user, Int64 recordID, eEngineRuleType ruleType)
        {
            var sb = new StringBuilder();

            sb.Append("select [State] from [dbo].[LOCK_EditUDE] with(nolock)  ");
            sb.Append(RecordClause(user, recordID, ruleType));

            return new cCommand(eCommandType.StoredProcedure, sb.ToString());
        }

        private static ICommand ListRecordSQL(IUser user, Int64 recordID, eEngineRuleType ruleType)
        {
            var sb = new StringBuilder();
            // Builds "UserName: UserDescription". If either subquery finds no row, the + yields
            // null and the outer isnull turns the whole label into an empty string.
            sb.Append("select isnull(((select isnull(UserName, '') from USER_Authenticate with(nolock)  where RecordID = UserID) + ");
            sb.Append(" ': ' + (select isnull(UserDescription, '') from USER_Profile  with(nolock) where RecordID = UserID)), '') as [User] ");
            sb.Append(" ,(case when State = 3 then 'Edit' else 'Read' end) as [State] ");//Edit(3) or Read(1,2)
            sb.Append(" from [dbo].[LOCK_EditUDE]  with(nolock) ");
            sb.Append(RecordClause(user, recordID, ruleType));

            return new cCommand(eCommandType.StoredProcedure, sb.ToString());
        }

        private static string RecordClause(IUser user, Int64 recordID, eEngineRuleType ruleType)
        {
            var sb = new StringBuilder();
            // <> leaves out the caller's own rows, so both reads report only locks that other
            // users hold on this record and rule type.
            sb.Append($" where [UserID] <> {user.UserID}");
            sb.Append($" and [RecordID] = {recordID}");
            sb.Append($" and [RuleType] = {(int)ruleType} ");

            return sb.ToString();
        }
    }
}
