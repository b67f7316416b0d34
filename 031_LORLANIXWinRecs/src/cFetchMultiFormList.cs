/*
 * Fetches the visible fields of group type 3 that the given user has in the module's application.
 * It returns the field ID, the user header and MultipleIndex, ordered by header. The module enum's
 * integer text fills AppID, and userID goes in as a number.
 */
using System.Text;

using LORLANIX.ClassInterfaces;
using LORLANIX.DataAccess;

namespace LORLANIX.WinRecs
{
    static class cFetchMultiFormList
    {

        public static System.Data.DataSet Execute(eModuleID moduleID, long userID)
        {
            string sAppID = ((int)moduleID).ToString();
            if(sAppID.Length == 0)
                return null;

            return cDataAccess.GetInstance().RetrieveStatement(Command(sAppID, userID));
        }

        private static ICommand Command(string appID, long userID)
        {
            StringBuilder sb = new StringBuilder();

            sb.Append($"select u.FieldID, u.UserHeader, f.MultipleIndex from FLD_Fields f  with(nolock) inner join FLD_UsersFields u  with(nolock) on f.FieldID = u.FieldID  where f.GroupType = 3 and UserID = {userID} and u.AppID = {appID} and u.FieldVisible = 1 order by u.UserHeader ASC");

            return new cCommand(eCommandType.TextStatement, sb.ToString());
        }
    }
}
