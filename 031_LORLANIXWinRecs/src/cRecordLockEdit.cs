/*
 * Keeps per-user entries in LOCK_EditUDE that record which rule record a user holds and in what
 * state. Insert deletes the caller's entry for that rule type and record before adding a new one,
 * and Delete and Clear remove entries. CheckRecord and ListRecord share a where clause that skips
 * the caller's own entries. With a null user, or record ID 0 where one is taken, the methods
 * return false, New or null without touching the database.
 */
using System.Text;

using LORLANIX.ClassInterfaces;
using LORLANIX.DataAccess;
using LORLANIX.Common;

namespace LORLANIX.WinRecs
{
    static public class cRecordLockEdit
    {
        public static bool Clear(IUser user)
        {
            if(user == null)
                return false;

            cDataAccess.GetInstance().ExecuteStatement(ClearSQL(user));

            return true;
        }

        public static bool Insert(IUser user, eEngineRuleType ruleType, long recordID, eRecordState recordState)
        {
            if(user == null || recordID == 0)
                return false;

            // Deleting first means a repeated Insert for the same user, rule type and record
            // replaces the entry instead of adding a second one. The two statements run as
            // separate calls.
            cDataAccess.GetInstance().ExecuteStatement(DeleteSQL(user, ruleType, recordID));
            cDataAccess.GetInstance().ExecuteStatement(InsertSQL(user, ruleType, recordID, recordState));

            return true;
        }

        public static bool Delete(IUser user, eEngineRuleType ruleType, long recordID)
        {
            if(user == null || recordID == 0)
                return false;

            cDataAccess.GetInstance().ExecuteStatement(DeleteSQL(user, ruleType, recordID));

            return true;
        }

        public static eRecordState CheckRecord(IUser user, long recordID, eEngineRuleType ruleType)
        {
            System.Data.DataSet dataSet;

            // With no user or record ID 0, the record is treated as New, the same result as when
            // no other user holds it.
            if(user == null || recordID == 0)
                return eRecordState.New;

            dataSet = cDataAccess.GetInstance().RetrieveStatement(CheckRecordSQL(user, recordID, ruleType));
            // The using disposes the DataSet after it is read, and it also accepts a null DataSet.
            using(dataSet)
            {
                if(dataSet == null || dataSet.Tables[0].Rows.Count == 0)
                    return eRecordState.New;
                // Only the first returned row's State is read, even when several other users hold
                // entries; New is given as the fallback for text that ParseEnum cannot turn into
                // an eRecordState.
                return cCommonMethods.ParseEnum<LORLANIX.ClassInterfaces.eRecordState>(dataSet.Tables[0].Rows[0]["State"].ToString(), eRecordState.New);
            }
        }

        public static System.Data.DataSet ListRecord(IUser user, long recordID, eEngineRuleType ruleType)
        {
            if(user == null || recordID == 0)
                return null;

            return cDataAccess.GetInstance().RetrieveStatement(ListRecordSQL(user, recordID, ruleType));
        }

        private static ICommand ClearSQL(IUser user)
        {
            StringBuilder sb = new StringBuilder();

            sb.Append("delete [dbo].[LOCK_EditUDE] where [UserID] = ");
            sb.Append(user.UserID);

            return new cCommand(eCommandType.TextStatement, sb.ToString());
        }

        private static ICommand InsertSQL(IUser user, eEngineRuleType ruleType, long recordID, eRecordState recordState)
        {
            StringBuilder sb = new StringBuilder();

            sb.Append("insert into [dbo].[LOCK_EditUDE] ([UserID],[RuleType],[RecordID],[State]) values (");
            sb.Append(user.UserID);
            sb.Append($" , {(int)ruleType}, ");
            sb.Append(recordID);
            sb.Append(" , ");
            sb.Append((int)recordState);
            sb.Append(" ) ");

            return new cCommand(eCommandType.TextStatement, sb.ToString());
        }

        private static ICommand DeleteSQL(IUser user, eEngineRuleType ruleType, long recordID)
        {
            StringBuilder sb = new StringBuilder();

            sb.Append($"delete [dbo].[LOCK_EditUDE] where [UserID] = {user.UserID}");
            sb.Append($" and [RuleType] = {(int)ruleType} and [RecordID] = {recordID}");

            return new cCommand(eCommandType.TextStatement, sb.ToString());
        }

        private static ICommand CheckRecordSQL(IUser user, long recordID, eEngineRuleType ruleType)
        {
            StringBuilder sb = new StringBuilder();

            sb.Append("select [State] from [dbo].[LOCK_EditUDE] with(nolock)  ");
            sb.Append(RecordClause(user, recordID, ruleType));

            return new cCommand(eCommandType.TextStatement, sb.ToString());
        }

        private static ICommand ListRecordSQL(IUser user, long recordID, eEngineRuleType ruleType)
        {
            StringBuilder sb = new StringBuilder();

            // Shows the other user as UserName and UserDescription joined by ": ". If either
            // lookup finds no row, the concatenation is null and the outer isnull turns it into an
            // empty string.
            sb.Append("select isnull(((select isnull(UserName, '') from USER_Authenticate with(nolock)  where RecordID = UserID) + ");
            sb.Append(" ': ' + (select isnull(UserDescription, '') from USER_Profile  with(nolock) where RecordID = UserID)), '') as [User] ");
            // State 3 is shown as "Edit" and every other value as "Read".
            sb.Append(" ,(case when State = 3 then 'Edit' else 'Read' end) as [State] ");
            sb.Append(" from [dbo].[LOCK_EditUDE]  with(nolock) ");
            sb.Append(RecordClause(user, recordID, ruleType));

            return new cCommand(eCommandType.TextStatement, sb.ToString());
        }

        private static string RecordClause(IUser user, long recordID, eEngineRuleType ruleType)
        {
            StringBuilder sb = new StringBuilder();

            // For example, user 7 asking about record 40 sees entries for record 40 and this rule
            // type held by any user except 7.
            sb.Append($" where [UserID] <> {user.UserID}");
            sb.Append($" and [RecordID] = {recordID}");
            sb.Append($" and [RuleType] = {(int)ruleType} ");

            return sb.ToString();
        }
    }
}
