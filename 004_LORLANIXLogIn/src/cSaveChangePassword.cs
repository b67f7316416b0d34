using System.Data;
using System.Text;
using LORLANIX.DynamicLoad;
using LORLANIX.ClassInterfaces;
using LORLANIX.DataAccess;

namespace LORLANIX.LogIn
{
    internal static class cSaveChangePassword
    {
        internal static void Execute(long userID, string newPasswordOld, string newPasswordNew)
        {
            // !! temporary fix !! 
            // check if new encryption is in use(during dev only) - check if something has been retrieved on the new password - if so then it is using new encryption
            bool hasNew = CheckHasNewEncryption();

            ICommands statements = new cCommands();
            statements.Include(AuthenticationSQL(userID, newPasswordOld, newPasswordNew, hasNew));
            statements.Include(FirstPasswordAccessSQL(userID));

            cDataAccess.GetInstance().ExecuteStatements(statements);
        }

        /// <summary>
        /// A temporary method that checks the differenece in encryption;
        /// During Dev we need to be able to access des structure, and new encryption structure
        /// The problem is, during des structure, the USER_Authenticate table does not have a column for "UserPasswordNew"
        /// This checks the table info schema to see if the column exisits, returning true, false respectively
        /// </summary>
        private static bool CheckHasNewEncryption()
        {
            using DataSet ds = cDataAccess.GetInstance().RetrieveStatement(
                new cCommand(eCommandType.TextAdHocQuery,
                "select column_name from information_schema.columns where table_name = 'USER_Authenticate' and column_name = 'UserPasswordNew'", ""));
            
            if (ds?.Tables[0].Rows.Count == 0) // column not found
            {
                return false;
            }
            return true;
        }

        private static ICommand AuthenticationSQL(long userID, string newPasswordOld, string newPasswordNew, bool hasNew)
        {
            StringBuilder cmdText = new StringBuilder();
            cmdText.Append(" update USER_Authenticate set PasswordAttempt = 0, UserPassword = @pswd");
            if (hasNew)
            {
                cmdText.Append(", UserPasswordNew = @newPswd");
            }
            cmdText.Append(" where RecordID = ");
            cmdText.Append(userID);

            cCommand cmd = new cCommand(eCommandType.TextStatement, cmdText.ToString(), "");
            cmd.Parameters.Include(new cParameter("@pswd", ParameterDirection.Input, DbType.String, 0, newPasswordOld));
            if (hasNew)
            {
                cmd.Parameters.Include(new cParameter("@newPswd", ParameterDirection.Input, DbType.String, 50, newPasswordNew));
            }
            return cmd;
        }

        private static ICommand FirstPasswordAccessSQL(long userID)
        {
            StringBuilder cmdText = new StringBuilder();
            cmdText.Append(" update USER_Elements set KeyValue = 'False' where KeyCode = 'FirstPasswordAccess' and RecordID = ");
            cmdText.Append(userID);

            return new cCommand(eCommandType.TextStatement, cmdText.ToString(), "");
        }
    }
}
