using LORLANIX.ClassInterfaces;
using LORLANIX.DataAccess;
using LORLANIX.Common;
using System.Data;
using System.Text;

namespace LORLANIX.WinRecs.EditEngineControls
{
    /// <summary>
    /// Fetches the multiple form field list from the Database
    /// </summary>
    internal static class cFetchMultiFormList
    {

        /// <summary>
        /// Fetches the multiple form field list.
        /// </summary>
        /// <param name="moduleID">Module ID</param>
        /// <returns>The DataSet containing the field list  The caller must dispose of the data set.</returns>  
        public static DataSet Execute(eModuleID moduleID, long userID)
        {
            string appID = cGetConvertModuleID.Execute(moduleID);

            // An unmapped module gives null with no query run, so callers must handle null as well
            // as an empty set.
            if (appID.Length == 0)
            {
                return null;
            }

            return cDataAccess.GetInstance().RetrieveStatement(Command(appID, userID));
        }


        /// <summary>
        /// Builds the database command.
        /// </summary>
        /// <returns>The database command</returns>
        private static ICommand Command(string appID, long userID)
        {
            var sb = new StringBuilder();
            // Only fields with IsGroup 3 that are visible (FieldVisible 1) for this user and app
            // are listed, sorted by the user's header text.
            sb.Append(string.Format("select u.FieldID, u.Header_User, u.MultipleIndex " +
                "from U_Fields f with (nolock) " +
                "inner join U_UsersFields u with (nolock) on f.FieldID = u.FieldID " +
                "where f.IsGroup = 3 and u.UserID = {0} and u.AppID = {1} and u.FieldVisible = 1 " +
                "order by u.Header_User ASC", userID, appID));

            return new cCommand(eCommandType.Sql, sb.ToString());
        }


    } // End Class
}
