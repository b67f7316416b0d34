/*
 * Saves one control-file field for a single user and applies the group visibility and enabling
 * rules to that user's other rows. Execute queues six builders' results: the field update, four
 * conditional group statements and the access-level disable. It runs them as one batch through
 * cDataAccess. Every statement, including the count guards, is bounded by UserID, so other users'
 * rows are neither changed nor counted. The conditions match those in cSaveAllControlFile, which
 * applies the same rules across many users.
 */
using LORLANIX.ClassInterfaces;
using LORLANIX.Common;
using LORLANIX.DataAccess;
using System.Text;

namespace LORLANIX.WinRecs
{

    static class cSaveFieldControlFile
    {
        /// <summary>
        /// Group builders whose conditions do not apply return null, so fewer than six statements
        /// are generated for most fields.
        /// </summary>
        public static void Execute(long userID, eModuleID moduleID, cControlFileField field, IUser user)
        {
            cCommands statements = new cCommands();

            statements.Include(UpdateField(userID, moduleID, field));
            statements.Include(UpdateHeaderFieldsDisable(userID, moduleID, field));
            statements.Include(UpdateHeaderFieldsEnable(userID, moduleID, field));
            statements.Include(UpdateFieldHeaderDisable(userID, moduleID, field));
            statements.Include(UpdateFieldHeaderEnable(userID, moduleID, field));
            statements.Include(UpdateFieldDisable(userID, moduleID, field));

            cDataAccess.GetInstance().ExecuteStatements(statements);
        }


        /// <summary>
        /// Updates this user's row for the field with the header, note, the Original* status and
        /// enabled values, FieldVisible and the default value. GroupID, sort order and the search
        /// flags are left as they are.
        /// </summary>
        private static ICommand UpdateField(long userID, eModuleID moduleID, cControlFileField field)
        {
            StringBuilder statement = new StringBuilder();

            statement.Append(" update FLD_UsersFields set [UserHeader] = ");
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
            statement.Append(" where AppID = ");
            statement.Append((int)moduleID);
            statement.Append(" and FieldID = ");
            statement.Append(field.FieldID);
            statement.Append(" and UserID = ");
            statement.Append(userID);

            return new cCommand(eCommandType.TextStatement, statement.ToString());
        }

        private static ICommand UpdateHeaderFieldsDisable(long userID, eModuleID moduleID, cControlFileField field)
        {
            // Fires for a grouped field that is neither Enable nor VISIBLE, and sets both flags to
            // 2 on every row of its GroupID for this user.
            if (field.GroupType == eGroupType.NONE || (field.OriginalFieldEnabled == eFieldEnabled.Enable || field.FieldVisible == eFieldVisible.VISIBLE))
                return null;


            StringBuilder statement = new StringBuilder();

            statement.Append(" update FLD_UsersFields set FieldVisible = 2, FieldEnabled = 2 where AppID = ");
            statement.Append((int)moduleID);
            statement.Append(" and GroupID = ");
            statement.Append(field.GroupID);
            statement.Append(" and UserID = ");
            statement.Append(userID);

            return new cCommand(eCommandType.TextStatement, statement.ToString());
        }

        private static ICommand UpdateHeaderFieldsEnable(long userID, eModuleID moduleID, cControlFileField field)
        {
            // Fires for a grouped field that is neither Disable nor INVISIBLE. The whole group
            // goes to 1/1 only if this user has at most one row in the group already at 1/1.
            if (field.GroupType == eGroupType.NONE || (field.OriginalFieldEnabled == eFieldEnabled.Disable || field.FieldVisible == eFieldVisible.INVISIBLE))
                return null;


            StringBuilder statement = new StringBuilder();

            statement.Append(" if (select count(FieldID) from FLD_UsersFields where FieldVisible = 1 and FieldEnabled = 1 and AppID = ");
            statement.Append((int)moduleID);
            statement.Append(" and GroupID = ");
            statement.Append(field.GroupID);
            statement.Append(" and UserID = ");
            statement.Append(userID);
            statement.Append(") <= 1 ");
            statement.Append(" update FLD_UsersFields set FieldEnabled = 1, FieldVisible = 1 where AppID = ");
            statement.Append((int)moduleID);
            statement.Append(" and GroupID = ");
            statement.Append(field.GroupID);
            statement.Append(" and UserID = ");
            statement.Append(userID);

            return new cCommand(eCommandType.TextStatement, statement.ToString());
        }

        private static ICommand UpdateFieldHeaderDisable(long userID, eModuleID moduleID, cControlFileField field)
        {
            // For an ungrouped field that is neither Enable nor VISIBLE, the group's header row is
            // set to 2/2. This happens only while this user has at most one group row at 1/1.
            if (field.GroupType != eGroupType.NONE || (field.OriginalFieldEnabled == eFieldEnabled.Enable || field.FieldVisible == eFieldVisible.VISIBLE))
                return null;

            StringBuilder statement = new StringBuilder();
            statement.Append(" if (select count(FieldID) from FLD_UsersFields where FieldVisible = 1 and FieldEnabled = 1 and AppID = ");
            statement.Append((int)moduleID);
            statement.Append(" and GroupID =  ");
            statement.Append(field.GroupID);
            statement.Append(" and UserID = ");
            statement.Append(userID);
            statement.Append(") <= 1");
            statement.Append(" update FLD_UsersFields set FieldVisible = 2, FieldEnabled = 2 where AppID = ");
            statement.Append((int)moduleID);
            // The header is one FieldID from FLD_Fields with GroupType above 0 in the same
            // GroupID.
            statement.Append(" and FieldID = (select top 1 FieldID from FLD_Fields where GroupType > 0 and GroupID = ");
            statement.Append(field.GroupID);
            statement.Append(") and UserID = ");
            statement.Append(userID);

            return new cCommand(eCommandType.TextStatement, statement.ToString());
        }

        private static ICommand UpdateFieldHeaderEnable(long userID, eModuleID moduleID, cControlFileField field)
        {
            // Returns null only when the field is both Disable and INVISIBLE; otherwise the header
            // row goes to 1/1 with no count guard. Example: a field that is Enable but INVISIBLE
            // still enables the header.
            if (field.GroupType != eGroupType.NONE || (field.OriginalFieldEnabled == eFieldEnabled.Disable && field.FieldVisible == eFieldVisible.INVISIBLE))
                return null;

            StringBuilder statement = new StringBuilder();
            statement.Append(" update FLD_UsersFields set FieldVisible = 1, FieldEnabled = 1 where AppID = ");
            statement.Append((int)moduleID);
            statement.Append(" and FieldID = (select top 1 FieldID from FLD_Fields where GroupType > 0 and GroupID = ");
            statement.Append(field.GroupID);
            statement.Append(") and UserID = ");
            statement.Append(userID);

            return new cCommand(eCommandType.TextStatement, statement.ToString());
        }

        private static ICommand UpdateFieldDisable(long userID, eModuleID moduleID, cControlFileField field)
        {
            // Always generated. The subquery keeps the FieldID only when its AccessLevel in
            // FLD_Fields is non-zero, so with AccessLevel 0 nothing is updated. It is queued after
            // UpdateField, so if the batch runs in order, it replaces the FieldEnabled value that
            // UpdateField just wrote.
            StringBuilder statement = new StringBuilder();
            statement.Append(" update FLD_UsersFields set FieldEnabled = 2 where AppID = ");
            statement.Append((int)moduleID);
            statement.Append(" and FieldID in (select FieldID from FLD_Fields where AccessLevel <> 0 and FieldID = ");
            statement.Append(field.FieldID);
            statement.Append(") and UserID = ");
            statement.Append(userID);

            return new cCommand(eCommandType.TextStatement, statement.ToString());
        }
    }
}
