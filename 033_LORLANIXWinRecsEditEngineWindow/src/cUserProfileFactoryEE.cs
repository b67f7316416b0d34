/*
 * Loads a user's profile by running one U_Users query for the user ID and handing the result to
 * cUserProfileEE.Build, which throws when no row is found.
 */
using System.Text;
using LORLANIX.ClassInterfaces;
using LORLANIX.DataAccess;

namespace LORLANIX.WinRecs.EditEngineWindow
{
    internal static class cUserProfileFactoryEE
    {
        public static IUserProfile Create(long userID)
        {
            var userProfile =new cUserProfileEE();
            userProfile.Build(cDataAccess.GetInstance().RetrieveStatement(Command(userID)));
            return userProfile;
        }

        private static ICommand Command(long userID)
        {
            var sb = new StringBuilder();

            // Build reads fields by these column names, so dropping from this list any name that
            // Build uses makes its row lookup throw.
            sb.Append("select ");

            sb.Append(" [Code] ");
            sb.Append(",[HospitalID] ");

            sb.Append(",[RoleID] ");
            sb.Append(",[IsAdmin] ");
            sb.Append(",[SearchChartPrefix] ");
            sb.Append(",[ShowVIP] ");
            sb.Append(",[LastName] ");
            sb.Append(",[MiddleName] ");
            sb.Append(",[FirstName] ");

            sb.Append(",[CIHIValue] ");
            sb.Append(",[ValidFrom] ");
            sb.Append(",[ValidTo] ");

            sb.Append(" from [dbo].[U_Users] ");
            sb.Append(" where [Code] = ");
            sb.Append(userID.ToString());

            return new cCommand(eCommandType.TextStatement, sb.ToString());
        }
    }
}
