/*
 * Replaces the user's stored dock layout by deleting any existing row for the user ID and then
 * inserting the new bytes. This keeps at most one row per user.
 */
using System;
using System.Data;

using LORLANIX.DataAccess;
using LORLANIX.ClassInterfaces;

namespace LORLANIX.WinRecs
{
  internal static class cSaveDockLayout
  {
    public static void Execute(IUser user, byte[] fileStream)
    {
      cDataAccess.GetInstance().ExecuteStatement(DeleteSQL(user.UserID));
      // The two statements run separately. If the insert fails, the delete has already removed the
      // previous layout, so the user is left with no stored row.
      cDataAccess.GetInstance().ExecuteStatement(InsertSQL(user.UserID, fileStream));
    }

    private static ICommand DeleteSQL(long userID)
    {
      cCommand command = new cCommand(eCommandType.TextStatement,
                                      " delete USER_XceedDockLayout where [RecordID] = @rID "
                                     );
      command.Parameters.Include(new cParameter("@rID", DbType.Int32, 0, userID));

      return command;
    }

    private static ICommand InsertSQL(long userID, byte[] fileStream)
    {
      cCommand command = new cCommand(eCommandType.TextStatement,
                                      " insert into USER_XceedDockLayout([RecordID],[XceedDock]) values (@rID, @xdock) "
                                     );
      command.Parameters.Include(new cParameter("@rID", DbType.Int32, 0, userID));
      command.Parameters.Include(new cParameter("@xdock", DbType.Binary, 0, fileStream));

      return command;
    }
  }
}
