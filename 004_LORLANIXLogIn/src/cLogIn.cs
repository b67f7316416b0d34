using System.Data;
using LORLANIX.DynamicLoad;
using LORLANIX.ClassInterfaces;
using LORLANIX.DataAccess;

namespace LORLANIX.LogIn
{
    public static class cSaveUserPasswordAttempt
    {
        public static void Execute(long userID, int attempt)
        {
            cDataAccess.GetInstance().ExecuteStatement(Command(userID, attempt));
        }

        private static ICommand Command(long userID, int attempt)
        {
            cCommand cmd = new cCommand(eCommandType.TextStatement, " update [dbo].[USER_Authenticate] set [PasswordAttempt] = @attempt where RecordID = @userID ", "");
            cmd.Parameters.Include(new cParameter("@attempt", ParameterDirection.Input, DbType.Int32, 0, attempt.ToString()));
            cmd.Parameters.Include(new cParameter("@userID", ParameterDirection.Input, DbType.Int32, 0, userID.ToString()));
            return cmd;
        }
    }

    /// <summary>
    /// A "temporary" wrapper that stores the user's password in the new encryption column
    /// </summary>
    internal static class cTEMP_UpdateNewUserPassword
    {
        public static void Execute(long userID, string newPassword)
        {
            cDataAccess.GetInstance().ExecuteStatement(Command(userID, newPassword));
        }

        private static ICommand Command(long userID, string newPassword)
        {
            cCommand cmd = new cCommand(eCommandType.TextStatement, " update [dbo].[USER_Authenticate] set [UserPasswordNew] = @newPswd where RecordID = @userID ", "");
            cmd.Parameters.Include(new cParameter("@userID", ParameterDirection.Input, DbType.Int32, 0, userID.ToString()));
            cmd.Parameters.Include(new cParameter("@newPswd", ParameterDirection.Input, DbType.String, 50, newPassword));
            return cmd;
        }
    }
}
