/*
 * Reports whether any USER_Profile row has a RoleID equal to the given value, by running a text
 * query through the shared data access instance and treating a null result or zero rows as false.
 */
using System.Linq;
using System.Text;
using LORLANIX.ClassInterfaces;
using LORLANIX.DataAccess;

namespace LORLANIX.WinRecs
{
    internal static class cCheckUserIsRole
    {
        public static bool Execute(long userID)
        {
            // A value of zero returns false without querying.
            if (userID == 0)
            {
                return false;
            }

            var ds = cDataAccess.GetInstance().RetrieveStatement(Command(userID));

            if (ds == null || ds.Tables[0].Rows.Count == 0)
            {
                return false;
            }

            return true;
        }

        private static ICommand Command(long userID)
        {
            var sb = new StringBuilder();
            sb.Append("select RoleID from USER_Profile with(nolock) where RoleID = ");
            sb.Append(userID);
            return new cCommand(eCommandType.TextStatement, sb.ToString(), "");
        }
    }
}
