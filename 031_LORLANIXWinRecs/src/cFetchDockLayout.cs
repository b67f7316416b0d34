/*
 * Reads the current user's stored dock layout as raw bytes from the USER_XceedDockLayout table,
 * looked up by user ID.
 */
using System;
using System.Linq;
using System.Data;

using LORLANIX.DataAccess;
using LORLANIX.ClassInterfaces;

namespace LORLANIX.WinRecs
{
  internal static class cFetchDockLayout
  {
    public static byte[] Execute(IUser user)
    {
      // The "as" cast yields null when no row matches or the value is not a byte array, so callers
      // must handle null.
      return cDataAccess.GetInstance().ExecuteScalar(Command(user)) as byte[];
    }

    private static ICommand Command(IUser user)
    {
      cCommand command = new cCommand(eCommandType.TextStatement,
                                      " select [XceedDock] " +
                                      "from USER_XceedDockLayout with(nolock) where [RecordID] = @rID "
                                     );
      command.Parameters.Include(new cParameter("@rID", DbType.Int32, 0, user.UserID));

      return command;
    }
  }
}
