using LORLANIX.DynamicLoad;
using System.Data;

namespace LORLANIX.LogIn
{
    /// <summary>
    /// Sets the password attempt in the USER_Authenticate table
    /// to either 0 (password entered correctly) or the number of
    /// password attempts to date. If the user is not saved yet
    /// then nothing is changed.
    /// </summary>
    public static class cSaveUserPasswordAttempt
    {
        /// <summary>
        /// Sets the password attempt in the USER_Authenticate table
        /// to either 0 (password entered correctly) or the number of
        /// password attempts to date. No action is taken if UserID
        /// is set to -1 which indicates that the user is not saved yet.
        /// </summary>
        public static void Execute(long userID, int attempt)
        {
            cDataAccess.GetInstance().ExecuteStatement(Command(userID, attempt));
        }

        private static ICommand Command(long userID, int attempt)
        {
            //UserID will be -1 if the user is not saved yet.
                const string SQL = @" update [dbo].[USER_Authenticate] set [PasswordAttempt] = @attempt where RecordID = @userID ";

                ICommand command = new cCommand(eCommandType.Execute, SQL);
                command.Parameters.Include(new cParameter("@attempt", ParameterDirection.Input, DbType.Int32, 0, attempt.ToString()));
                command.Parameters.Include(new cParameter("@userID", ParameterDirection.Input, DbType.Int32, 0, userID.ToString()));
            
            return command;
        }
    }
}
