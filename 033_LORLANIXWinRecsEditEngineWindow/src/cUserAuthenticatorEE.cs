/*
 * Maps a user name to that user's numeric Code in U_Users. The name is checked and trimmed before
 * any query runs. Both a bad name and a missing row surface as WinRecsException, which
 * cInitAuthenticateUserEE turns into message text.
 */
using System.Text;
using LORLANIX.ClassInterfaces;
using LORLANIX.Common;
using LORLANIX.DataAccess;

#pragma warning disable 1591

namespace LORLANIX.WinRecs.EditEngineWindow
{
    public static class cUserAuthenticatorEE
    {
        #region interface methods

        public static long Execute(string userName)
        {
            return FetchUserID(userName);
        }

        #endregion

        #region database methods

        private static long FetchUserID(string userName)
        {
            // The -1 start value is never returned: either the Code is parsed, or the throw below
            // ends the call.
            long userID = -1;
            using (var dataSet = cDataAccess.GetInstance().RetrieveStatement(new cCommand(eCommandType.TextStatement, AuthenticateUserNameSQL(userName))))
            {
                if (dataSet == null || dataSet.Tables[0].Rows.Count == 0) throw new WinRecsException(eWinRecsExceptionType.NULL_DATA_SET, "Could not log in because the username was not found");
                // When several rows match, only the first is used.
                userID = cCommonMethods.ParseLong(dataSet.Tables[0].Rows[0]["Code"].ToString());
            }
            return userID;
        }

        #endregion

        #region private methods

        private static string  AuthenticateUserNameSQL(string userName)
        {
            if (userName == null) throw new WinRecsException(eWinRecsExceptionType.NULL_VALUE, "Username can not be null.");
            // Whitespace-only names are rejected here, because trimming would leave nothing to
            // match.
            if (userName.Trim() == string.Empty) throw new WinRecsException(eWinRecsExceptionType.INVALID_VALUE, "Username can not be blank.");

            var sb = new StringBuilder();
            sb.Append("select Code from U_Users where UserName = ");
            sb.Append(cCommonMethods.FormatVarchar(userName.Trim()));
            return sb.ToString();

        }
        #endregion



    }
}
