/*
 * Pushes one control-file field's settings to the FLD_UsersFields rows of many users at once,
 * optionally narrowed by the caller's hospital and region profile links. Execute builds one SQL
 * filter fragment from those links and hands the same fragment to six statement builders. It then
 * runs the commands they return as one batch through cDataAccess. Each builder limits its update
 * to the module's AppID and UserID > 5, then appends the fragment. The group builders return null
 * unless their GroupType and enabled/visible conditions hold, so a save generates only the
 * statements that fit the field.
 */
using LORLANIX.ClassInterfaces;
using LORLANIX.DataAccess;
using LORLANIX.Common;
using System.Collections.Generic;
using System.Text;
using LORLANIX.WinRecs;

namespace LORLANIX.WinRecs
{
    static class cSaveAllControlFile
    {

        /// <summary>
        /// Builds the profile filter, then queues the field update, the four group statements and
        /// the access-level disable in that order, and executes them together. When the user has no
        /// hospital or region links, the filter is an empty string and every row for the app with
        /// UserID above 5 is updated.
        /// </summary>
        public static void Execute(eModuleID moduleID, cControlFileField field, IUser user)
        {
            ICommands statements = new cCommands();

            StringBuilder profileLink = new StringBuilder();
            // hospital marks whether a link ID has already been written, so a comma goes before
            // every ID except the first; it is reset to false before the region list is written.
            bool hospital = false;
            // region records that a hospital clause was written. That decides whether the region
            // clause is joined with " or " and whether a closing parenthesis is needed at the end.
            bool region = false;

            if (user.UserHospitalProfileLinks.Count > 0)
            {
                region = true;

                profileLink.AppendLine("");
                profileLink.Append(" and ");

                // When both lists exist, the two subqueries are wrapped in parentheses so the OR
                // stays inside the AND. Example: hospital links 3 and 7 plus region link 9 yield "
                // and ( UserID in (...HospitalLink in (3,7))" then, on a new line, " or UserID in
                // (...RegionLink in (9)))".
                if (user.UserRegionProfileLinks.Count > 0)
                    profileLink.Append("( ");

                profileLink.Append("UserID in (select RecordID from USER_HospitalLink where HospitalLink in (");
                foreach (IUserProfileLink link in user.UserHospitalProfileLinks)
                {
                    if (hospital)
                        profileLink.Append(",");
                    profileLink.Append($"{link.LinkID}");
                    hospital = true;
                }
                profileLink.Append("))");
            }

            if (user.UserRegionProfileLinks.Count > 0)
            {
                hospital = false;

                profileLink.AppendLine("");
                // With no hospital clause before it, the region clause is the first added
                // condition and is joined with " and " instead.
                if (region)
                    profileLink.Append(" or ");
                else
                    profileLink.Append(" and ");
                profileLink.Append("UserID in (select RecordID from USER_RegionLink where RegionLink in (");
                foreach (IUserProfileLink link in user.UserRegionProfileLinks)
                {
                    if (hospital)
                        profileLink.Append(",");
                    profileLink.Append($"{link.LinkID}");
                    hospital = true;
                }
                profileLink.Append("))");

                // Closes the "( " opened before the hospital subquery; it was only opened when
                // both lists are non-empty.
                if (region)
                    profileLink.Append(")");
            }

            statements.Include(UpdateField(moduleID, field, profileLink.ToString()));
            statements.Include(UpdateHeaderFieldsDisable(moduleID, field, profileLink.ToString()));
            statements.Include(UpdateHeaderFieldsEnable(moduleID, field, profileLink.ToString()));
            statements.Include(UpdateFieldHeaderDisable(moduleID, field, profileLink.ToString()));
            statements.Include(UpdateFieldHeaderEnable(moduleID, field, profileLink.ToString()));
            statements.Include(UpdateFieldDisable(moduleID, field, profileLink.ToString()));

            cDataAccess.GetInstance().ExecuteStatements(statements);
        }

        
        /// <summary>
        /// Writes the header, note, status, enabled, visible and default value for this FieldID
        /// across matching users. Status and enabled come from the Original* properties, visible
        /// from FieldVisible, and string values pass through FormatVarchar.
        /// </summary>
        private static ICommand UpdateField(eModuleID moduleID, cControlFileField field, string profileLink)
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
            statement.Append(" and UserID > 5 ");
            statement.Append(profileLink);

            return new cCommand(eCommandType.TextStatement, statement.ToString());
        }

        private static ICommand UpdateHeaderFieldsDisable(eModuleID moduleID, cControlFileField field, string profileLink)
        {
            // Produces a statement only for a grouped field (GroupType not NONE) that is neither
            // Enable nor VISIBLE. In that case every row sharing its GroupID gets FieldVisible and
            // FieldEnabled set to 2.
            if (field.GroupType==eGroupType.NONE || (field.OriginalFieldEnabled == eFieldEnabled.Enable || field.FieldVisible == eFieldVisible.VISIBLE))
                return null;


            StringBuilder statement = new StringBuilder();

            statement.Append(" update FLD_UsersFields set FieldVisible = 2, FieldEnabled = 2 where AppID = ");
            statement.Append((int)moduleID);
            statement.Append(" and GroupID = ");
            statement.Append(field.GroupID);
            statement.Append(" and UserID > 5 ");
            statement.Append(profileLink);

            return new cCommand(eCommandType.TextStatement, statement.ToString());
        }

        private static ICommand UpdateHeaderFieldsEnable(eModuleID moduleID, cControlFileField field, string profileLink)
        {
            // Produces a statement only for a grouped field that is neither Disable nor INVISIBLE.
            if (field.GroupType==eGroupType.NONE || (field.OriginalFieldEnabled == eFieldEnabled.Disable || field.FieldVisible == eFieldVisible.INVISIBLE))
                return null;


            StringBuilder statement = new StringBuilder();

            // The count is taken over every row of the module and group, with neither the UserID
            // bound nor the profile filter applied inside it. The group is set to 1/1 only when
            // that count is zero or one.
            statement.Append(" if (select count(FieldID) from FLD_UsersFields where FieldVisible = 1 and FieldEnabled = 1 and AppID = ");
            statement.Append((int)moduleID);
            statement.Append(" and GroupID = ");
            statement.Append(field.GroupID);
            statement.Append(") <= 1 ");
            statement.Append(" update FLD_UsersFields set FieldEnabled = 1, FieldVisible = 1 where AppID = ");
            statement.Append((int)moduleID);
            statement.Append(" and GroupID = ");
            statement.Append(field.GroupID);
            statement.Append(" and UserID > 5 ");
            statement.Append(profileLink);

            return new cCommand(eCommandType.TextStatement, statement.ToString());
        }

        private static ICommand UpdateFieldHeaderDisable(eModuleID moduleID, cControlFileField field, string profileLink)
        {
            // The ungrouped case (GroupType NONE) for a field that is neither Enable nor VISIBLE.
            // Here the change lands on the group's header row rather than on all of the group's
            // rows.
            if (field.GroupType != eGroupType.NONE || (field.OriginalFieldEnabled == eFieldEnabled.Enable || field.FieldVisible == eFieldVisible.VISIBLE))
                return null;

            StringBuilder statement = new StringBuilder();
            statement.Append(" if (select count(FieldID) from FLD_UsersFields where FieldVisible = 1 and FieldEnabled = 1 and AppID = ");
            statement.Append((int)moduleID);
            statement.Append(" and GroupID =  ");
            statement.Append(field.GroupID);
            statement.Append(") <= 1");
            statement.Append(" update FLD_UsersFields set FieldVisible = 2, FieldEnabled = 2 where AppID = ");
            statement.Append((int)moduleID);
            // The header row is one FieldID taken from FLD_Fields with GroupType above 0 in the
            // same GroupID. The update runs only while at most one row in the group is at 1/1.
            statement.Append(" and FieldID = (select top 1 FieldID from FLD_Fields where GroupType > 0 and GroupID = ");
            statement.Append(field.GroupID);
            statement.Append(") and UserID > 5 ");
            statement.Append(profileLink);

            return new cCommand(eCommandType.TextStatement, statement.ToString());
        }

        private static ICommand UpdateFieldHeaderEnable(eModuleID moduleID, cControlFileField field, string profileLink)
        {
            // Returns null only when the field is both Disable and INVISIBLE. So an ungrouped
            // field that is enabled or visible sets the header row to 1/1 without the count guard
            // used by the disable case.
            if (field.GroupType != eGroupType.NONE || (field.OriginalFieldEnabled == eFieldEnabled.Disable && field.FieldVisible == eFieldVisible.INVISIBLE))
                return null;

            StringBuilder statement = new StringBuilder();
            statement.Append(" update FLD_UsersFields set FieldVisible = 1, FieldEnabled = 1 where AppID = ");
            statement.Append((int)moduleID);
            statement.Append(" and FieldID = (select top 1 FieldID from FLD_Fields where GroupType > 0 and GroupID = ");
            statement.Append(field.GroupID);
            statement.Append(") and UserID > 5 ");
            statement.Append(profileLink);

            return new cCommand(eCommandType.TextStatement, statement.ToString());
        }

        private static ICommand UpdateFieldDisable(eModuleID moduleID, cControlFileField field, string profileLink)
        {
            // Always produced. The IN subquery keeps the FieldID only when its FLD_Fields
            // AccessLevel is non-zero, so a field with AccessLevel 0 leaves this statement without
            // effect.
            StringBuilder statement = new StringBuilder();
            statement.Append(" update FLD_UsersFields set FieldEnabled = 2 where AppID = ");
            statement.Append((int)moduleID);
            statement.Append(" and FieldID in (select FieldID from FLD_Fields where AccessLevel <> 0 and FieldID = ");
            statement.Append(field.FieldID);
            statement.Append(") and UserID > 5 ");
            statement.Append(profileLink);

            return new cCommand(eCommandType.TextStatement, statement.ToString());
        }
    }
}
