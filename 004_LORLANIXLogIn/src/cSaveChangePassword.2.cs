/*
 * Saves a changed password by building two update commands, one on USER_Authenticate and one on
 * USER_Elements. They are gathered into a single command list and handed to the data access
 * instance in one ExecuteStatements call.
 */
using LORLANIX.DynamicLoad;
using System.Data;
using System.Text;

namespace LORLANIX.LogIn
{       //Set the password attempts back to 0 so that the user can try again.
        //Also set the password to the new password and reset the first
        //password access flag to false.
        internal static class cSaveChangePassword
        {
            internal static void Execute(long userID, string newPassword)
            {
                ICommands Commands = new cCommands();
                Commands.Include(AuthenticationSQL(userID, newPassword));
                Commands.Include(FirstPasswordAccessSQL(userID));
                cDataAccess.GetInstance().ExecuteStatements(Commands);
            }

            private static ICommand AuthenticationSQL(long userID, string newPassword)
            {
                StringBuilder SQL = new StringBuilder();
                SQL.Append(" update USER_Authenticate set PasswordAttempt = 0, UserPassword = @newPassword");
                SQL.Append(" where RecordID = ");
                SQL.Append(userID);
                ICommand command = new cCommand(eCommandType.Execute, SQL.ToString());
                command.Parameters.Include(new cParameter("@newPassword", ParameterDirection.Input, DbType.String, 0, newPassword));
                return command;
            }

            /// <summary>
            /// Only the row whose KeyCode is FirstPasswordAccess for this user is changed, and its
            /// KeyValue is written as the text 'False'.
            /// </summary>
            private static ICommand FirstPasswordAccessSQL(long userID)
            {
                StringBuilder SQL = new StringBuilder();
                SQL.Append(" update USER_Elements set KeyValue = 'False' where KeyCode = 'FirstPasswordAccess' and RecordID = ");
                SQL.Append(userID);
                return new cCommand(eCommandType.Execute, SQL.ToString());
            }
        }
}
