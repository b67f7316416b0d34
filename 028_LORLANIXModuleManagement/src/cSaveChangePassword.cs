/*
 * Saves a user's new password by building two update statements for the current user's record and
 * running them together through ExecuteStatements. The first writes the new password and resets
 * PasswordAttempt to 0. The second sets the FirstPasswordAccess element to "False". Both
 * statements read the record ID from CoreControlDetail.User.UserID, so a user must be loaded
 * before this is called.
 */
using System;
using System.Data;
using LORLANIX.ClassInterfaces;
using LORLANIX.Common;
using LORLANIX.DataAccess;
using LORLANIX.Utility;

namespace LORLANIX.ModuleManagement
{
    internal static class cSaveChangePassword
    {
        internal static void Execute(ICoreController coreController, string newPassword)
        {
            ICommands commands = new cCommands();

            // The commands are included in this order: the password update first, then the
            // first-access flag.
            commands.Include(AuthenticationSQL(coreController, newPassword));
            commands.Include(FirstPasswordAccessSQL(coreController));

            cDataAccess.GetInstance().ExecuteStatements(commands);
        }

        private static ICommand AuthenticationSQL(ICoreController coreController, string newPassword)
        {
            // The attempt counter and the password are written in one statement, so neither update
            // can apply without the other.
            var command = new cCommand(eCommandType.TextStatement, @"update USER_Authenticate set PasswordAttempt = @attempt, UserPassword = @newPassword where RecordID = @recordID");
            command.Parameters.Include(new cParameter("@attempt", DbType.Int32, 0, 0));
            // The password parameter is declared with a size of 50.
            command.Parameters.Include(new cParameter("@newPassword", DbType.String, 50, newPassword));
            command.Parameters.Include(new cParameter("@recordID", DbType.Int32, 0, coreController.CoreControlDetail.User.UserID));

            return command;
        }

        private static ICommand FirstPasswordAccessSQL(ICoreController coreController)
        {
            var command = new cCommand(eCommandType.TextStatement, @"update USER_Elements set KeyValue = @keyValue where KeyCode = @keyCode and RecordID = @recordID");
            // The element value is stored as the string "False", not as a boolean.
            command.Parameters.Include(new cParameter("@keyValue", DbType.String, 50, "False"));
            command.Parameters.Include(new cParameter("@keyCode", DbType.String, 50, "FirstPasswordAccess"));
            // This uses the same record ID as the password update, so both changes land on the
            // same user.
            command.Parameters.Include(new cParameter("@recordID", DbType.Int32, 0, coreController.CoreControlDetail.User.UserID));

            return command;
        }
    }
}
