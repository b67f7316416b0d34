/*
 * Saves a user's recent entries by replacing them. It first deletes every USER_RecentMenu row
 * whose RecordID is the user's ID, then inserts one row for each entry. The inserts follow the
 * collection's ascending Order, with the current Order written to MenuOrder.
 * cRecentMenuItemsFactory reads the same columns back, so a save followed by a load keeps the
 * ranking.
 */
using System;
using System.Linq;
using System.Text;
using LORLANIX.ClassInterfaces;
using LORLANIX.DataAccess;
using System.Data;

namespace LORLANIX.WinRecs
{
    static class cRecentMenuItemsSaver
    {
        public static void Execute(IUser user, cRecentMenuItems recentMenuItems)
        {
            // The delete has to come first. Otherwise rows from the previous save would remain,
            // and removed or trimmed entries would reappear on the next load.
            Delete(user);
            // The collection caps itself at 10 on every Include, so this loop inserts at most 10
            // rows.
            foreach(cRecentMenuItem recentMenuItem in recentMenuItems)
            {
                Insert(recentMenuItem);
            }
        }

        /// <summary>
        /// 1. Delete existing rows
        /// </summary>
        private static void Delete(IUser user)
        {
            // The delete uses the user passed to Execute, while each insert uses the UserID stored
            // on its entry.
            cDataAccess.GetInstance().ExecuteStatement(DeleteSQL(user));
        }

        /// <summary>
        /// 1. Insert new rows
        /// </summary>
        private static void Insert(cRecentMenuItem recentMenuItem)
        {
            cDataAccess.GetInstance().ExecuteStatement(InsertSQL(recentMenuItem));
        }

        private static ICommand DeleteSQL(IUser user)
        {
            cCommand command = new cCommand(eCommandType.ParameterizedQuery, "delete USER_RecentMenu where RecordID = @userID", "");
            command.Parameters.Include(new cParameter("@userID", System.Data.DbType.Int32, 0, user.UserID));
            return command;
        }

        private static ICommand InsertSQL(cRecentMenuItem recentMenuItem)
        {
            StringBuilder SQL = new StringBuilder();
            // These columns match the factory's select. MenuOrder stores Order, which the factory
            // reads back in descending order to rebuild the same ranking.
            SQL.Append(" insert into USER_RecentMenu (RecordID,ModuleID,RecordKey,MenuCaption,MenuOrder) ");
            SQL.Append(" values (@userID, @moduleID, @recordKey, @menuCaption, @order) ");
            cCommand command = new cCommand(eCommandType.ParameterizedQuery, SQL.ToString(), "");
            command.Parameters.Include(new cParameter("@userID", System.Data.DbType.Int32, 0, recentMenuItem.UserID));
            command.Parameters.Include(new cParameter("@moduleID", System.Data.DbType.Int32, 0, (Int32)recentMenuItem.ModuleID));
            command.Parameters.Include(new cParameter("@recordKey", System.Data.DbType.Int32, 0, recentMenuItem.RecordKey));
            // The caption is sent as a string parameter declared with size 255.
            command.Parameters.Include(new cParameter("@menuCaption", System.Data.DbType.String, 255, recentMenuItem.MenuCaption));
            command.Parameters.Include(new cParameter("@order", System.Data.DbType.Int32, 0, recentMenuItem.Order));
            return command;
        }
    }
}
