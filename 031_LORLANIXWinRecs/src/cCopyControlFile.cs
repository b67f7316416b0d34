/*
 * Copies one user's field settings in FLD_UsersFields onto another user, for one module or, when
 * moduleID is None, for every module. Execute queues a delete of the target user's rows and an
 * insert that copies the source user's rows, then hands both to the data access singleton as one
 * ICommands batch.
 */
namespace LORLANIX.WinRecs
{
    using ClassInterfaces;
    using DataAccess;
    using System.Text;

    internal static class cCopyControlFile
    {
        public static void Execute(eModuleID moduleID, long userID, long copyID)
        {
            ICommands cmd = new cCommands();

            // The delete has to be queued first, because its UserID filter would also remove the
            // freshly copied rows if it ran after the insert. If userID equals copyID, the delete
            // removes the source rows before the insert reads them, so nothing is copied.
            cmd.Include(DeleteUserFieldList(moduleID, userID));
            cmd.Include(InsertUserFieldList(moduleID, userID, copyID));

            cDataAccess.GetInstance().ExecuteStatements(cmd);
        }

        private static ICommand DeleteUserFieldList(eModuleID moduleID, long userID)
        {
            StringBuilder sb = new();

            sb.Append("delete FLD_UsersFields where [UserID] = ");
            sb.Append(userID);

            if (moduleID != eModuleID.None)
            {
                sb.Append(" and AppID = ");
                sb.Append((int)moduleID);
            }

            return new cCommand(eCommandType.TextStatement, sb.ToString(), "");
        }

        private static ICommand InsertUserFieldList(eModuleID moduleID, long userID, long copyID)
        {
            StringBuilder sb = new();

            // Each copied row keeps its source AppID and every setting column. Only UserID
            // changes, to the target user's ID, which is written as a literal into the select
            // list.
            sb.Append(" insert into FLD_UsersFields ([AppID],[UserID],[FieldID],[GroupID],[SortOrder],[UserHeader],[UserNote],[FieldStatus],[FieldEnabled],[FieldVisible],[DefaultField],[DefaultValue],[InheritValue],[SearchField],[RecordInfoField]) select AppID,");
            sb.Append(userID);
            sb.Append(",[FieldID],[GroupID],[SortOrder],[UserHeader],[UserNote],[FieldStatus],[FieldEnabled],[FieldVisible],[DefaultField],[DefaultValue],[InheritValue],[SearchField],[RecordInfoField] from FLD_UsersFields where UserID = ");
            sb.Append(copyID);

            if (moduleID != eModuleID.None)
            {
                sb.Append(" and AppID = ");
                sb.Append((int)moduleID);
            }

            return new cCommand(eCommandType.TextStatement, sb.ToString(), "");
        }
    }
}
