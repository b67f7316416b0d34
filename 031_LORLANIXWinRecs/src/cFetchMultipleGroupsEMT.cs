/*
 * Lists the visible fields with GroupType 3 that one user has set up for one application module.
 * It returns the field ID, the user's header and the field's MultipleIndex, sorted by header.
 */
using System;
using System.Data;
using System.Text;
using LORLANIX.ClassInterfaces;
using LORLANIX.DataAccess;

namespace LORLANIX.WinRecs
{
    internal static class cFetchMultipleGroupsEMT
    {
        public static DataSet Execute(eModuleID moduleID, long userID)
        {
            // Returns null without querying when no module is given or the user ID is 0 or
            // negative, so callers must handle a null DataSet.
            if (moduleID == eModuleID.None || userID <= 0)
            {
                return null;
            }

            return cDataAccess.GetInstance().RetrieveStatement(Command(moduleID, userID));
        }

        private static ICommand Command(eModuleID moduleID, long userID)
        {
            var sql = new StringBuilder();
            // The inner join drops user field rows whose FieldID has no FLD_Fields row.
            sql.Append(" select u.FieldID, u.UserHeader, f.MultipleIndex from FLD_Fields f with(nolock) inner join FLD_UsersFields u with(nolock) on f.FieldID = u.FieldID ");
            sql.Append(" where f.GroupType = 3 and u.FieldVisible = 1 and UserID = ");
            sql.Append(userID);
            sql.Append(" and u.AppID = ");
            sql.Append(Convert.ToInt32(moduleID));
            sql.Append(" order by u.UserHeader ASC");

            return new cCommand(eCommandType.StoredProcedure, sql.ToString());
        }
    }
}
