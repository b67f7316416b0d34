/*
 * Builds a user's recent-entry collection from the USER_RecentMenu rows whose RecordID equals the
 * user's ID. The rows are replayed through Include in descending MenuOrder, so the relative
 * ranking survives and is renumbered from 0. For example, saved orders 0, 2 and 3 are read as 3,
 * 2, 0 and end up as 2, 1 and 0. A null result or an empty first table gives an empty collection.
 */
using System;
using System.Linq;
using System.Data;
using LORLANIX.ClassInterfaces;
using LORLANIX.DataAccess;
using LORLANIX.Common;

namespace LORLANIX.WinRecs
{
    static class cRecentMenuItemsFactory
    {
        public static cRecentMenuItems Create(IUser user)
        {
            cRecentMenuItems returnValue = new cRecentMenuItems();
            using (DataSet ds = cDataAccess.GetInstance().RetrieveStatement(Command(user)))
            {
                // When the result is not null, the query is expected to return at least one table,
                // because Tables[0] is read without a check.
                if ((ds == null) || (ds.Tables[0].Rows.Count == 0))
                {
                    return returnValue;
                }
                // Each Include pushes earlier rows back by one, so the last row read, the one with
                // the lowest MenuOrder, ends at 0. The cap of 10 is also applied as the rows are
                // added.
                foreach (DataRow dr in ds.Tables[0].Rows)
                {
                    returnValue.Include(CreateObject(dr));
                }
            }
            return returnValue;
        }
        /// <summary>
        /// 1. Select all of the most recent rows for the user
        /// </summary>
        private static ICommand Command(IUser user)
        {
            // The RecordID column holds the user's ID, matching what cRecentMenuItemsSaver writes
            // into it.
            cCommand command = new cCommand(eCommandType.ParameterizedQuery, "select RecordID,ModuleID,RecordKey,MenuCaption,MenuOrder from USER_RecentMenu with(nolock) where RecordID = @userID order by MenuOrder desc ", "");
            command.Parameters.Include(new cParameter("@userID", System.Data.DbType.Int32, 0, user.UserID));
            return command;
        }
        private static cRecentMenuItem CreateObject(DataRow dataRow)
        {
            // A ModuleID that does not parse becomes eModuleID.None, and RecordID is used as the
            // entry's user ID.
            return new cRecentMenuItem(cCommonMethods.ParseLong(dataRow["RecordID"].ToString()),
                                cCommonMethods.ParseEnum<eModuleID>(dataRow["ModuleID"].ToString(), eModuleID.None),
                                cCommonMethods.ParseLong(dataRow["RecordKey"].ToString()),
                                dataRow["MenuCaption"].ToString(),
                                cCommonMethods.ParseInteger(dataRow["MenuOrder"].ToString()));
        }
    }
}
