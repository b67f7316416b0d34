/*
 * Builds an IUser for one user ID by batching six select statements into one cCommands, retrieving
 * them together as a DataSet and passing that whole set to cUser. The statements read
 * authentication data, the profile, region links, hospital links, per-module operation flags and
 * key/value settings, each filtered on the same record ID. All reads use nolock.
 */
using System.Data;

using LORLANIX.ClassInterfaces;
using LORLANIX.DataAccess;


namespace LORLANIX.ModuleManagement
{
	public static class cUserFactory
	{
        /// <summary>
        /// Whatever the batch returns goes straight to cUser with no checks here.
        /// </summary>
        public static IUser Create(eLogInType logType, long userID)
        {
            var datasSet = Fetch(userID);

            return new cUser(datasSet);
        }

        private static DataSet Fetch(long userID)
        {
            // No table names are assigned here, so the order of these includes is the only thing
            // telling the result sets apart. Keep the order in step with how cUser reads the
            // DataSet.
            var commands = new cCommands();

            commands.Include(AuthenticateCommand(userID));
            commands.Include(LookUpCommand(userID));
            commands.Include(RegionLinksCommand(userID));
            commands.Include(HospitalLinksCommand(userID));
            commands.Include(OperationsCommand(userID));
            commands.Include(SettingsCommand(userID));

            return cDataAccess.GetInstance().RetrieveStatements(commands);
        }

        private static ICommand AuthenticateCommand(long userID)
        {
            // The isnull turns a missing expiry date into a fixed literal date, so this column is
            // never null in the result.
            var result = new cCommand(eCommandType.TextStatement, "select u.RecordID, u.UserName, u.UserPassword, u.PasswordAttempt, u.PasswordChangeDays, isnull(u.PasswordExpiryDate, '2199/04/01') as PasswordExpiryDate from USER_Authenticate u with (nolock) where u.RecordID = @recordID");
            result.Parameters.Include(new cParameter("@recordID", DbType.Int32, 0, userID));
            return result;
        }

        private static ICommand LookUpCommand(long userID)
        {
            // These columns match the ones cUserProfile reads by name, including the
            // SensitvityLevel spelling and UserCode.
            var result = new cCommand(eCommandType.TextStatement, "select u.[RecordID], u.[RegionID], u.[HospitalID], u.[RoleID], u.[IsAdmin], u.[ChartPrefix], u.[SensitvityLevel], u.[LastName], u.[MiddleName], u.[FirstName], u.[CoderNumber], u.[UserDescription], u.[ValidFrom], u.[ValidTo], u.UserCode from USER_Profile u with (nolock) where u.[RecordID] = @recordID");
            result.Parameters.Include(new cParameter("@recordID", DbType.Int32, 0, userID));
            return result;
        }

        private static ICommand RegionLinksCommand(long userID)
        {
            var result = new cCommand(eCommandType.TextStatement, "select u.[RecordID], u.[RegionLink] from USER_RegionLink u  with (nolock) where u.[RecordID] = @recordID");
            result.Parameters.Include(new cParameter("@recordID", DbType.Int32, 0, userID));
            return result;
        }

        private static ICommand HospitalLinksCommand(long userID)
        {
            var result = new cCommand(eCommandType.TextStatement, "select u.[RecordID], u.[HospitalLink] from USER_HospitalLink u with (nolock) where u.[RecordID] = @recordID");
            result.Parameters.Include(new cParameter("@recordID", DbType.Int32, 0, userID));
            return result;
        }

        private static ICommand OperationsCommand(long userID)
        {
            // Each returned row holds one AppID and its Read through Correct operation flags for
            // this user.
            var result = new cCommand(eCommandType.TextStatement, "select u.[AppID], u.[Read], u.[New], u.[Edit], u.[Delete], u.[Purge], u.[Print], u.[Submit], u.[Correct] from USER_ModuleOperations u with (nolock) where u.[RecordID] = @recordID");
            result.Parameters.Include(new cParameter("@recordID", DbType.Int32, 0, userID));
            return result;
        }

        private static ICommand SettingsCommand(long userID)
        {
            // These rows have the KeyCode/KeyValue shape that cUserSettings reads.
            var result = new cCommand(eCommandType.TextStatement, "select u.KeyCode, u.KeyValue from USER_Settings u with (nolock) where u.[RecordID] = @recordID");
            result.Parameters.Include(new cParameter("@recordID", DbType.Int32, 0, userID));
            return result;
        }

    }
}
