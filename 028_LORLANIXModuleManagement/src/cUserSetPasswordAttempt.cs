/*
 * Overwrites the stored password-attempt count for one user record in USER_Authenticate with a
 * single update statement.
 */
using System.Data;

using LORLANIX.ClassInterfaces;
using LORLANIX.DataAccess;

namespace LORLANIX.ModuleManagement
{
    public static class cUserSetPasswordAttempt
    {
        public static void Execute(long userID, int attempt)
        {
            // Nothing here checks how many rows changed, so an unknown user ID only affects no
            // rows.
            cDataAccess.GetInstance().ExecuteStatement(Command(userID, attempt));
        }

        private static ICommand Command(long userID, int attempt)
        {
            var result = new cCommand(eCommandType.TextStatement, "update [dbo].[USER_Authenticate] set [PasswordAttempt] = @attempt where RecordID = @recordID");
            result.Parameters.Include(new cParameter("@attempt", DbType.Int32, 0, attempt));
            result.Parameters.Include(new cParameter("@recordID", DbType.Int32, 0, userID));
            return result;
        }
    }
}
