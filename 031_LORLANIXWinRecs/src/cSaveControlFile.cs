/*
 * Saves a whole set of control-file fields for one user, turning each field into an update of that
 * user's FLD_UsersFields row. The updates run as one batch through cDataAccess after the loop.
 * Audit rows are written per field by cSaveControlFileAudit with saveAll 0 during the loop, so
 * they execute before the updates do.
 */
using LORLANIX.ClassInterfaces;
using LORLANIX.DataAccess;
using LORLANIX.Common;
using System.Text;

namespace LORLANIX.WinRecs
{
    static class cSaveControlFile
    {
        public static void Execute(long userID, eModuleID moduleID, cControlFileFields fields, long who)
        {
            ICommands statements = new cCommands();

            foreach (cControlFileField field in fields)
            {
                statements.Include(Command(userID, moduleID, field));
                // The audit call executes its own batch straight away and resets the field's
                // Initial* snapshot values after comparing them.
                cSaveControlFileAudit.Execute(userID, moduleID, field, 0, who);
            }

            cDataAccess.GetInstance().ExecuteStatements(statements);
        }

        private static ICommand Command(long userID, eModuleID moduleID, cControlFileField field)
        {
            StringBuilder statement = new StringBuilder();

            statement.Append(" update FLD_UsersFields set [GroupID] = ");
            statement.Append(field.GroupOrder);
            statement.Append(",[SortOrder] = ");
            // SortOrder is stored offset by the group order, while GroupID itself receives
            // GroupOrder. Example: GroupOrder 200 and SortOrder 5 store GroupID 200 and SortOrder
            // 205.
            statement.Append(field.GroupOrder + field.SortOrder);
            statement.Append(",[UserHeader] = ");
            statement.Append(cCommonMethods.FormatVarchar(field.UserHeader));
            statement.Append(",[UserNote] = ");
            statement.Append(cCommonMethods.FormatVarchar(field.UserNote));
            statement.Append(",[FieldStatus] = ");
            statement.Append((int)field.OriginalFieldStatus);
            statement.Append(",[FieldEnabled] = ");
            statement.Append((int)field.OriginalFieldEnabled);
            statement.Append(",[FieldVisible] = ");
            statement.Append((int)field.FieldVisible);
            statement.Append(",[DefaultValue] = ");
            statement.Append(cCommonMethods.FormatVarchar(field.DefaultValue));
            statement.Append(",[SearchField] = ");
            statement.Append(field.SearchField);
            statement.Append(",[RecordInfoField] = ");
            statement.Append(field.RecordInfoField);
            statement.Append(" where AppID = ");
            statement.Append((int)moduleID);
            statement.Append(" and UserID = ");
            statement.Append(userID);
            statement.Append(" and FieldID = ");
            statement.Append(field.FieldID);

            return new cCommand(eCommandType.TextStatement, statement.ToString());
        }
    }
}
